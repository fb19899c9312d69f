/*
 * Implements the 2D drawing panel of the form: mouse, keyboard and button handlers drive a small
 * command state machine over dokunmaUzakligi and seciliDilim. The states cover zoom window, window
 * select, move and delete. Mouse handlers record the cursor in baslangicX/Y and farePoz, and store
 * corners or base points in yukseklikler. Drawing_Paint reads those same fields to draw the
 * hand-made cursor and rubber-band feedback. View changes go through Cizdir.SetVisibleArea
 * followed by ToGraphics and CadEdit.Refresh. BuildModel separately turns the wall geometry in
 * DuvarVeri into the glTampon quad and triangle lists and fits the OpenGL view to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Genel;
using static Genel.Tools3D;
using Istinat.Optim.Services;

namespace Istinat
{
    public partial class FIsKonsol : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RedrawHandler(object sender, System.EventArgs e) => this.ZoomToDrawing();

        /// <summary>
        /// Fits the view to the drawing and redraws it. Does nothing while Cizdir has no entities,
        /// so an empty drawing keeps its current view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomToDrawing()
        {
            if (this.Cizdir.Entities.Count <= 0)
                return;
            this.Cizdir.SetVisibleArea(this.CadEdit.g);
            this.Cizdir.ToGraphics(this.CadEdit.g);
            this.CadEdit.Refresh();
        }

        /// <summary>
        /// Shared handler for three option checkboxes, told apart by comparing sender. Senders
        /// other than the three checkboxes are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Option_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender.Equals((object) this.chkTxtBack))
            {
                if (this.chkTxtBack.Checked)
                    this.Cizdir.ArkaFon = DialogBox.Kagit;
                else
                    this.Cizdir.ArkaFon = (Image) null;
                // BlackOnly follows the background: it is true exactly when a paper image is set,
                // and false once the image is cleared.
                this.Cizdir.BlackOnly = this.Cizdir.ArkaFon != null;
                this.ZoomToDrawing();
            }
            else if (sender.Equals((object) this.chkShowLnWdth))
            {
                this.Cizdir.ShowLineWidth = this.chkShowLnWdth.Checked;
                this.ZoomToDrawing();
            }
            else
            {
                // Group selection changes no geometry, so unlike the other two branches it does
                // not redraw.
                if (!sender.Equals((object) this.chkGroupSelect))
                    return;
                this.Cizdir.Entities.GroupSelect = this.chkGroupSelect.Checked;
            }
        }

        /// <summary>
        /// Tracks the cursor for painting and coordinate display, then pans or zooms the view while
        /// dragging. Its stored position in baslangicX/Y is later read by Drawing_MouseDown and
        /// Drawing_Paint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseMove(object sender, MouseEventArgs e)
        {
            this.CadEdit.Focus();
            this.baslangicX = e.X;
            this.baslangicY = e.Y;
            if (this.labDrwnHelp.Visible)
            {
                // Keeps the help label on the side of the cursor facing the panel centre so it
                // stays inside the panel. The label's Top is shifted by panCiz.Height. Example:
                // with a 800-wide panel, a cursor at X=600 puts the label's right edge at 600.
                if (this.baslangicX < this.CadEdit.Width / 2)
                    this.labDrwnHelp.Left = this.baslangicX;
                else
                    this.labDrwnHelp.Left = this.baslangicX - this.labDrwnHelp.Width;
                if (this.baslangicY < this.CadEdit.Height / 2)
                    this.labDrwnHelp.Top = this.baslangicY + 30 + this.panCiz.Height;
                else
                    this.labDrwnHelp.Top = this.baslangicY - 20 + this.panCiz.Height;
            }
            // kaydirma is the cursor converted by Cad2Screen. It feeds the X/Y readout and, during
            // a move, the preview offset in Drawing_Paint.
            this.kaydirma = this.Cizdir.Cad2Screen(new PointF((float) this.baslangicX, (float) this.baslangicY), false);
            this.labXY.Text = "X: " + Genel.Bir.Round4(Units.FromSI(this.kaydirma.X, (Units.DimensionEnum) 1)) + "   Y: " +  Genel.Bir.Round4(Units.FromSI(this.kaydirma.Y, (Units.DimensionEnum) 1));
            this.labXY.Refresh();
            // A middle-button drag changes the visible area relative to farePoz in every state. A
            // left-button drag does the same only in view mode while no command is active.
            if (e.Button == MouseButtons.Middle)
            {
                this.Cizdir.SetVisibleArea(this.CadEdit.g, e, this.farePoz);
                this.Cizdir.ToGraphics(this.CadEdit.g);
            }
            else
            {
                switch (this.dokunmaUzakligi)
                {
                    case FIsKonsol.DragStep.Beginning:
                        break;
                    case FIsKonsol.DragStep.Select:
                        break;
                    case FIsKonsol.DragStep.Move:
                        break;
                    case FIsKonsol.DragStep.MoveDone:
                        break;
                    case FIsKonsol.DragStep.Nothing:
                        if (e.Button == MouseButtons.Left && this.radCadView.Checked)
                        {
                            this.Cizdir.SetVisibleArea(this.CadEdit.g, e, this.farePoz);
                            this.Cizdir.ToGraphics(this.CadEdit.g);
                            break;
                        }
                        break;
                }
            }
            this.CadEdit.Refresh();
        }

        /// <summary>
        /// Draws the software cursor, which replaces the system cursor hidden on MouseEnter,
        /// followed by the feedback for the active command. Colours switch to dark blue on the
        /// paper background, otherwise antique white.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_Paint(object sender, PaintEventArgs e)
        {
            // Resets the transform so every overlay below is drawn in raw control pixels, whatever
            // transform the panel uses.
            e.Graphics.ResetTransform();
            Pen pen;
            if (this.radCadEdit.Checked)
            {
                if (this.chkTxtBack.Checked)
                    pen = Pens.DarkBlue;
                else
                    pen = Pens.AntiqueWhite;
                e.Graphics.DrawRectangle(pen, (float) (this.baslangicX - this.Cizdir.SelectPixel), (float) (this.baslangicY - this.Cizdir.SelectPixel), (float) (2 * this.Cizdir.SelectPixel), (float) (2 * this.Cizdir.SelectPixel));
                // While idle, full-width and full-height crosshair lines are drawn. During a
                // command, a short cross reaching 50 pixels each way is drawn instead, next to the
                // pick box of 2*SelectPixel.
                if (this.dokunmaUzakligi == FIsKonsol.DragStep.Nothing)
                {
                    e.Graphics.DrawLine(pen, 0, this.baslangicY, this.CadEdit.Width, this.baslangicY);
                    e.Graphics.DrawLine(pen, this.baslangicX, 0, this.baslangicX, this.CadEdit.Height);
                }
                else
                {
                    int crossSize = 50;
                    e.Graphics.DrawLine(pen, this.baslangicX - crossSize, this.baslangicY, this.baslangicX + crossSize, this.baslangicY);
                    e.Graphics.DrawLine(pen, this.baslangicX, this.baslangicY - crossSize, this.baslangicX, this.baslangicY + crossSize);
                }
            }
            else
            {
                Brush brush;
                if (this.chkTxtBack.Checked)
                    brush = Brushes.DarkBlue;
                else
                    brush = Brushes.AntiqueWhite;
                e.Graphics.FillEllipse(brush, (float) (this.baslangicX - this.Cizdir.SelectPixel), (float) (this.baslangicY - this.Cizdir.SelectPixel), (float) (2 * this.Cizdir.SelectPixel), (float) (2 * this.Cizdir.SelectPixel));
            }
            switch (this.dokunmaUzakligi)
            {
                case FIsKonsol.DragStep.Beginning:
                    break;
                case FIsKonsol.DragStep.Select:
                    // Zoom-window rubber band. yukseklikler[0..1] holds the first click in raw
                    // control pixels, so it can be compared directly with the cursor.
                    float x1 = this.yukseklikler[0];
                    float y1 = this.yukseklikler[1];
                    float x2 = (float) this.baslangicX;
                    float y2 = (float) this.baslangicY;
                    // Sorting the corners gives a positive width and height for any drag
                    // direction. Example: first point (300,200) with cursor (100,50) draws from
                    // (100,50) with size 200×150.
                    if (x1 > x2)
                        MyM.swap(ref x1, ref x2);
                    if (y1 > y2)
                        MyM.swap(ref y1, ref y2);
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.Yellow)), x1, y1, x2 - x1, y2 - y1);
                    e.Graphics.DrawRectangle(Pens.AntiqueWhite, x1, y1, x2 - x1, y2 - y1);
                    break;
                case FIsKonsol.DragStep.Move:
                    // Window-select rubber band. Here the first corner was stored in page space
                    // from farePoz, so it is converted back to control pixels first.
                    PointF[] corner = new PointF[1]{ new PointF(this.yukseklikler[0], this.yukseklikler[1]) };
                    this.CadEdit.g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, corner);
                    float x3 = corner[0].X;
                    float y3 = corner[0].Y;
                    float x4 = (float) this.baslangicX;
                    float y4 = (float) this.baslangicY;
                    // The direction is taken before sorting. A right-to-left drag gets a green
                    // fill with a dashed outline; a left-to-right drag gets a cyan fill with a
                    // solid outline.
                    bool reversed = x3 > x4;
                    if (x3 > x4)
                        MyM.swap(ref x3, ref x4);
                    if (y3 > y4)
                        MyM.swap(ref y3, ref y4);
                    if (reversed)
                    {
                        GraphicsState gstate = e.Graphics.Save();
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.LightGreen)), x3, y3, x4 - x3, y4 - y3);
                        // Scaling by 3 while dividing the coordinates by 3 keeps the dashed
                        // outline on the filled rectangle. The zero-width pen keeps the line thin
                        // under the scale.
                        e.Graphics.ScaleTransform(3f, 3f);
                        Pen dashPen = new Pen(Brushes.AntiqueWhite, 0.0f);
                        dashPen.DashStyle = DashStyle.Dash;
                        e.Graphics.DrawRectangle(dashPen, x3 / 3f, y3 / 3f, (x4 - x3) / 3f, (y4 - y3) / 3f);
                        e.Graphics.Restore(gstate);
                        break;
                    }
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.Cyan)), x3, y3, x4 - x3, y4 - y3);
                    e.Graphics.DrawRectangle(Pens.AntiqueWhite, x3, y3, x4 - x3, y4 - y3);
                    break;
                case FIsKonsol.DragStep.MoveDone:
                    // Move preview appears only after the base point is picked (seciliDilim 2). In
                    // step 1 nothing extra is drawn.
                    switch (this.seciliDilim)
                    {
                        case 1:
                            break;
                        case 2:
                            GraphicsState state = e.Graphics.Save();
                            this.Cizdir.CopyVisibleArea(e.Graphics);
                            // The preview offset is the current cursor value kaydirma minus the
                            // stored base point. The drawing is re-rendered with that translation
                            // inside a saved graphics state, which is then restored.
                            this.Cizdir.TranslDrw = new Vec2((double)(this.kaydirma.X - this.yukseklikler[0]), (double)(this.kaydirma.Y - this.yukseklikler[1]));
                            this.Cizdir.ToGraphics(e.Graphics, false, true);
                            e.Graphics.Restore(state);
                            break;
                    }
                    break;
                case FIsKonsol.DragStep.Nothing:
                    break;
            }
        }

        /// <summary>
        /// Routes a toolbar button to RunCommand by the button's control name, so button names must
        /// match the command strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommandButton_Click(object sender, System.EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;
            this.RunCommand(button.Name.ToString());
        }

        /// <summary>
        /// Starts a command by name; keyboard shortcuts use the same entry point. Unknown names,
        /// and butCadUndo, change nothing except the cancellation below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunCommand(string command)
        {
            // Starting any command abandons a half-finished zoom window. A pending move or window
            // select is left as it is.
            if (this.dokunmaUzakligi == FIsKonsol.DragStep.Beginning || this.dokunmaUzakligi == FIsKonsol.DragStep.Select)
                this.dokunmaUzakligi = FIsKonsol.DragStep.Nothing;
            switch (command)
            {
                // Move needs a selection. It enters MoveDone with seciliDilim 1, so the next left
                // click picks the base point (see Drawing_MouseDown).
                case "butCadMove":
                    if (this.Cizdir.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtomove, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.dokunmaUzakligi = FIsKonsol.DragStep.MoveDone;
                    this.seciliDilim = 1;
                    this.labDrwnHelp.Text = Dil.MoveSelectbasepoint;
                    this.labDrwnHelp.Visible = true;
                    return;
                case "butCadUndo":
                    return;
                case "butCadDel":
                    if (this.Cizdir.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtodelete, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.Cizdir.Entities.SelectedDelete();
                    this.ResetCommand(true);
                    return;
                case "butZmWin":
                    this.dokunmaUzakligi = FIsKonsol.DragStep.Beginning;
                    this.labDrwnHelp.Text = Dil.ZoomWindowSelectFirstPoint;
                    this.labDrwnHelp.Visible = true;
                    return;
                case "butZmAll":
                    // Zoom all is animated. The page-space position of the bottom-left pixel and
                    // the clip size are read before and after SetVisibleArea, and these two views
                    // are the animation's endpoints.
                    PointF[] oldOrigin = new PointF[1]{ new PointF(0.0f, (float) this.CadEdit.Height) };
                    this.CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, oldOrigin);
                    float oldWidth = this.CadEdit.g.VisibleClipBounds.Width;
                    float oldHeight = this.CadEdit.g.VisibleClipBounds.Height;
                    this.Cizdir.SetVisibleArea(this.CadEdit.g);
                    PointF[] newOrigin = new PointF[1]{ new PointF(0.0f, (float) this.CadEdit.Height) };
                    this.CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, newOrigin);
                    float newWidth = this.CadEdit.g.VisibleClipBounds.Width;
                    float newHeight = this.CadEdit.g.VisibleClipBounds.Height;
                    this.AnimateZoom(oldOrigin[0].X, oldOrigin[0].Y, oldWidth, oldHeight, newOrigin[0].X, newOrigin[0].Y, newWidth, newHeight);
                    return;
            }
        }

        /// <summary>
        /// Wheel zoom is delegated to SetVisibleArea with the mouse event, then the drawing is
        /// re-rendered and shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseWheel(object sender, MouseEventArgs e)
        {
            this.Cizdir.SetVisibleArea(this.CadEdit.g, e);
            this.Cizdir.ToGraphics(this.CadEdit.g);
            this.CadEdit.Refresh();
        }

        /// <summary>
        /// Returns the panel to idle: it hides the help text and clears the command state. With
        /// clearSelection it also deselects all entities and re-renders, so the highlight
        /// disappears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCommand(bool clearSelection)
        {
            if (clearSelection)
            {
                this.Cizdir.SelectAll(false);
                this.Cizdir.ToGraphics(this.CadEdit.g);
            }
            this.labDrwnHelp.Visible = false;
            this.dokunmaUzakligi = FIsKonsol.DragStep.Nothing;
            this.seciliDilim = 0;
            this.CadEdit.Refresh();
        }

        /// <summary>
        /// Animates the visible area linearly from one page-space rectangle to another. It does
        /// this synchronously with repeated SetVisibleArea, ToGraphics and Refresh calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimateZoom(float fromX, float fromY, float fromWidth, float fromHeight, float toX, float toY, float toWidth, float toHeight)
        {
            // Identical start and end rectangles return at once without redrawing.
            if (fromX == toX && fromY == toY && fromWidth == toWidth && fromHeight == toHeight)
                return;
            int steps = 200;
            int duration = 400;
            int startTick = Environment.TickCount;
            for (int step = 1; step <= steps; ++step)
            {
                if (step > 1)
                {
                    // Steps are skipped to keep the animation close to 400 ms on slow redraws.
                    // Example: if 100 ms have passed when step 2 starts, elapsedStep is
                    // 200*100/400 = 50 and the loop jumps to step 50.
                    int elapsedStep = steps * (Environment.TickCount - startTick) / duration;
                    if (elapsedStep > step)
                    {
                        step = elapsedStep;
                        if (step > steps)
                            step = steps;
                    }
                }
                // Weighted average of the endpoints. Step 0 would give the start; step 200 gives
                // exactly the target. Example: fromX 0 and toX 10 at step 50 give (500+0)/200 =
                // 2.5.
                float x = toX * (float) step + fromX * (float) (steps - step);
                float y = toY * (float) step + fromY * (float) (steps - step);
                float width = toWidth * (float) step + fromWidth * (float) (steps - step);
                float height = toHeight * (float) step + fromHeight * (float) (steps - step);
                x /= (float) steps;
                y /= (float) steps;
                width /= (float) steps;
                height /= (float) steps;
                this.Cizdir.SetVisibleArea(this.CadEdit.g, x, y, width, height);
                this.Cizdir.ToGraphics(this.CadEdit.g);
                this.CadEdit.Refresh();
            }
        }

        /// <summary>
        /// Left clicks advance the active command. A right click cancels it and clears the
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseDown(object sender, MouseEventArgs e)
        {
            // The click point is the position last stored by MouseMove, converted to page space,
            // not e.Location. The previous click is kept in oncekiPoz.
            PointF[] cursor = new PointF[1]{ new PointF((float) this.baslangicX, (float) this.baslangicY) };
            this.CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, cursor);
            this.oncekiPoz = this.farePoz;
            this.farePoz = cursor[0];
            switch (e.Button)
            {
                case MouseButtons.Left:
                    switch (this.dokunmaUzakligi)
                    {
                        case FIsKonsol.DragStep.Nothing:
                            if (!this.radCadEdit.Checked)
                                return;
                            // In edit mode an idle click first tries to pick an entity at the
                            // point. Only when that fails does it start a window selection from
                            // this point.
                            if (this.Cizdir.Select((double)this.farePoz.X, (double)this.farePoz.Y, true))
                            {
                                this.Cizdir.ToGraphics(this.CadEdit.g);
                                this.CadEdit.Refresh();
                                return;
                            }
                            // Window selection reuses the Move step, with the first corner in page
                            // space; the next left click completes it in the Move case below.
                            this.dokunmaUzakligi = FIsKonsol.DragStep.Move;
                            this.yukseklikler = new float[4];
                            this.yukseklikler[0] = this.farePoz.X;
                            this.yukseklikler[1] = this.farePoz.Y;
                            this.labDrwnHelp.Text = Dil.SelectwinSelectsecondpoint;
                            this.labDrwnHelp.Visible = true;
                            return;
                        // First zoom-window click stores raw pixels from e, which the Select
                        // rubber band in Drawing_Paint expects.
                        case FIsKonsol.DragStep.Beginning:
                            this.yukseklikler = new float[4];
                            this.yukseklikler[0] = (float) e.X;
                            this.yukseklikler[1] = (float) e.Y;
                            this.labDrwnHelp.Visible = false;
                            this.dokunmaUzakligi = FIsKonsol.DragStep.Select;
                            return;
                        // Second zoom-window click: both corners plus the bottom-left pixel are
                        // converted to page space together in one call.
                        case FIsKonsol.DragStep.Select:
                            this.yukseklikler[2] = (float) e.X;
                            this.yukseklikler[3] = (float) e.Y;
                            PointF[] corners = new PointF[3]{ new PointF(this.yukseklikler[0], this.yukseklikler[1]), new PointF(this.yukseklikler[2], this.yukseklikler[3]), new PointF(0.0f, (float) this.CadEdit.Height) };
                            this.CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, corners);
                            // Sorting puts the smaller X/Y into slots 0/1 and the larger into 2/3.
                            // Example: clicks at page X 8 and 3 give [0]=3 and [2]=8, so the width
                            // is 5.
                            if (corners[0].X < corners[1].X)
                            {
                                this.yukseklikler[0] = corners[0].X;
                                this.yukseklikler[2] = corners[1].X;
                            }
                            else
                            {
                                this.yukseklikler[0] = corners[1].X;
                                this.yukseklikler[2] = corners[0].X;
                            }
                            if (corners[0].Y < corners[1].Y)
                            {
                                this.yukseklikler[1] = corners[0].Y;
                                this.yukseklikler[3] = corners[1].Y;
                            }
                            else
                            {
                                this.yukseklikler[1] = corners[1].Y;
                                this.yukseklikler[3] = corners[0].Y;
                            }
                            this.ResetCommand(false);
                            // The state is reset before animating, so the rubber band is gone
                            // during the zoom. The animation runs from the current view to the
                            // selected window.
                            this.AnimateZoom(corners[2].X, corners[2].Y, this.CadEdit.g.VisibleClipBounds.Width, this.CadEdit.g.VisibleClipBounds.Height, this.yukseklikler[0], this.yukseklikler[1], this.yukseklikler[2] - this.yukseklikler[0], this.yukseklikler[3] - this.yukseklikler[1]);
                            return;
                        // Move command in two clicks. The first stores the base point in page
                        // space; the second moves the selection by the difference and clears it.
                        case FIsKonsol.DragStep.MoveDone:
                            if (!this.radCadEdit.Checked)
                                return;
                            switch (this.seciliDilim)
                            {
                                case 1:
                                    ++this.seciliDilim;
                                    this.yukseklikler = new float[4];
                                    this.yukseklikler[0] = this.farePoz.X;
                                    this.yukseklikler[1] = this.farePoz.Y;
                                    this.labDrwnHelp.Text = Dil.MoveSelectmovepoint;
                                    return;
                                case 2:
                                    // Example: base (2,1) and second click (5,3) move the
                                    // selection by (3,2).
                                    this.Cizdir.Entities.SelectedMove(this.farePoz.X - this.yukseklikler[0], this.farePoz.Y - this.yukseklikler[1]);
                                    this.ResetCommand(true);
                                    return;
                            }
                            return;
                        // Completes a window selection between the stored corner and this click.
                        // The drawing is re-rendered only if Select reports true, and the state is
                        // reset either way without clearing the selection.
                        case FIsKonsol.DragStep.Move:
                            if (this.Cizdir.Select((double) this.yukseklikler[0], (double) this.yukseklikler[1], (double) this.farePoz.X, (double) this.farePoz.Y, true))
                                this.Cizdir.ToGraphics(this.CadEdit.g);
                            this.ResetCommand(false);
                            return;
                    }
                    break;
                case MouseButtons.Right:
                    this.ResetCommand(true);
                    break;
            }
        }
        
        /// <summary>
        /// Saves the CAD mode (0 for view, 1 for edit) and the paper-background choice to user
        /// settings, then disposes the OpenGL control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FIsKonsol_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.radCadView.Checked)
                Istinat.Properties.Settings.Default.CadMode = 0;
            else
                Istinat.Properties.Settings.Default.CadMode = 1;
            ShowZemSevAci(this, false);
            Istinat.Properties.Settings.Default.KagitDoku = this.chkTxtBack.Checked;
            this.OpenGLCont.Dispose();
        }

        /// <summary>
        /// The system cursor is hidden over the drawing because Drawing_Paint draws its own cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseEnter(object sender, System.EventArgs e) => Cursor.Hide();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseLeave(object sender, System.EventArgs e) => Cursor.Show();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Mode_CheckedChanged(object sender, System.EventArgs e) => this.UpdateModeButtons();

        /// <summary>
        /// Switching mode cancels any pending command step. Move and delete are enabled only in
        /// edit mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateModeButtons()
        {
            this.dokunmaUzakligi = FIsKonsol.DragStep.Nothing;
            this.butCadMove.Enabled = this.radCadEdit.Checked;
            this.butCadDel.Enabled = this.radCadEdit.Checked;
        }

        /// <summary>
        /// Keyboard shortcuts map to the same command names as the toolbar: A zoom all, W zoom
        /// window, M move, Delete or D delete, Escape cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    this.RunCommand("butZmAll");
                    break;
                case Keys.W:
                    this.RunCommand("butZmWin");
                    break;
                case Keys.M:
                    this.RunCommand("butCadMove");
                    break;
                case Keys.Delete:
                case Keys.D:
                    this.RunCommand("butCadDel");
                    break;
                case Keys.Escape:
                    this.ResetCommand(true);
                    break;
            }
        }

        /// <summary>
        /// Builds the 3D display buffers from the wall outline, extruding the profile across
        /// DUVARGEN centred on zero. It also adds load, stress, side and water quads, then fits the
        /// OpenGL view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModel()
        {
            PointF[] geomPnts = this.DuvarVeri.GeomPnts;
            int lastIndex = this.DuvarVeri.GeomNoktaSayisi;
            // The outline is read as GeomNoktaSayisi+1 points, indices 0 through GeomNoktaSayisi.
            int length = lastIndex + 1;
            Vec2[] outline = new Vec2[length];
            double halfWidth = this.DuvarVeri.DUVARGEN / 2.0;
            this.glTampon.firstBuff4List = new List<GLBuff4>();
            for (int index = 0; index < length; ++index)
            {
                outline[index] = new Vec2(geomPnts[index]);
                // One side quad per outline edge from point index to index+1, at +halfWidth and
                // −halfWidth. The last point wraps to point 0, closing the profile.
                this.glTampon.firstBuff4List.Add(new GLBuff4((double) geomPnts[index == length - 1 ? 0 : index + 1].X, halfWidth, (double) geomPnts[index == length - 1 ? 0 : index + 1].Y, (double) geomPnts[index].X, halfWidth, (double) geomPnts[index].Y, (double) geomPnts[index].X, -halfWidth, (double) geomPnts[index].Y, (double) geomPnts[index == length - 1 ? 0 : index + 1].X, -halfWidth, (double) geomPnts[index == length - 1 ? 0 : index + 1].Y));
            }
            // The load arrow is anchored at the X midpoint of points 9 and 10, at point 9's
            // height.
            this.glTampon.buffList = FIsAgir.CreateLoadArrow(this.DuvarVeri, new Vec3((geomPnts[9].X + geomPnts[10].X) * 0.5, 0.0, (double) geomPnts[9].Y));
            // BuildStressGeometry fills secondBuff3List and secondBuff4List. Its return value is
            // stored as glTampon.isSet.
            this.glTampon.isSet = FIsAgir.BuildStressGeometry(this.DuvarVeri, new Vec2(geomPnts[1]), new Vec2(geomPnts[6]), geomPnts[3].Y - geomPnts[2].Y, halfWidth, out this.glTampon.secondBuff3List, out this.glTampon.secondBuff4List);
            this.glTampon.thirdBuff4List = new List<GLBuff4>();
            // With no stress quads, two fixed quads are used: one from point 24 to 25, and one
            // from X = −1 to point 19. The 0.1 offsets keep them just clear of those points.
            if (this.glTampon.secondBuff4List.Count == 0)
            {
                this.glTampon.thirdBuff4List.Add(new GLBuff4((double) geomPnts[24].X + 0.1, halfWidth, (double) geomPnts[24].Y, (double) geomPnts[25].X, halfWidth, (double) geomPnts[25].Y, (double) geomPnts[25].X, -halfWidth, (double) geomPnts[25].Y, (double) geomPnts[24].X + 0.1, -halfWidth, (double) geomPnts[24].Y));
                this.glTampon.thirdBuff4List.Add(new GLBuff4(-1.0, halfWidth, (double) geomPnts[18].Y, (double) geomPnts[19].X - 0.1, halfWidth, (double) geomPnts[19].Y, (double) geomPnts[19].X - 0.1, -halfWidth, (double) geomPnts[19].Y, -1.0, -halfWidth, (double) geomPnts[18].Y));
            }
            else
            {
                int index = this.glTampon.secondBuff4List.Count - 1;
                // The end quad joins the last stress quad to point 9 when that quad's V2.Z reaches
                // point 9's height. Otherwise it falls back to the fixed quad between points 24
                // and 25.
                if ((double) this.glTampon.secondBuff4List[index].V2.Z < (double) geomPnts[9].Y)
                    this.glTampon.thirdBuff4List.Add(new GLBuff4((double) geomPnts[24].X + 0.1, halfWidth, (double) geomPnts[24].Y, (double) geomPnts[25].X, halfWidth, (double) geomPnts[25].Y, (double) geomPnts[25].X, -halfWidth, (double) geomPnts[25].Y, (double) geomPnts[24].X + 0.1, -halfWidth, (double) geomPnts[24].Y));
                else
                    this.glTampon.thirdBuff4List.Add(new GLBuff4(new Vec3((double) geomPnts[9].X + 0.1, halfWidth, (double) geomPnts[9].Y), this.glTampon.secondBuff4List[index].V2, this.glTampon.secondBuff4List[index].V3, new Vec3((double) geomPnts[9].X + 0.1, -halfWidth, (double) geomPnts[9].Y)));
                // The opposite end always joins the first stress quad's V1 and V4 edge to point
                // 19.
                this.glTampon.thirdBuff4List.Add(new GLBuff4(this.glTampon.secondBuff4List[0].V1, new Vec3((double) geomPnts[19].X - 0.1, halfWidth, (double) geomPnts[19].Y), new Vec3((double) geomPnts[19].X - 0.1, -halfWidth, (double) geomPnts[19].Y), this.glTampon.secondBuff4List[0].V4));
            }
            this.glTampon.fourthBuff4List = new List<GLBuff4>();
            // Water is drawn only for a positive WL, measured up from point 4's height.
            if (this.DuvarVeri.WL > 0.0)
            {
                double XESI = 0.0;
                double YOET = 0.0;
                double waterLevel = this.DuvarVeri.WL + (double) geomPnts[4].Y;
                // The water line starts where the line through points 8 and 9 meets the horizontal
                // line at waterLevel. It ends at point 24's X plus 1, and is inset 0.1 from both
                // wall faces.
                MyM.KesisimLL((double) geomPnts[8].X, (double) geomPnts[8].Y, (double) geomPnts[9].X, (double) geomPnts[9].Y, 0.0, waterLevel, 10.0, waterLevel, ref XESI, ref YOET, true);
                this.glTampon.fourthBuff4List.Add(new GLBuff4(XESI + 0.1, halfWidth - 0.1f, waterLevel, (double) (geomPnts[24].X + 1f), halfWidth - 0.1f, waterLevel, (double) (geomPnts[24].X + 1f), -halfWidth + 0.1f, waterLevel, XESI + 0.1, -halfWidth + 0.1f, waterLevel));
            }
            List<Vec2> triangles;
            // GraphMesh triangulates the outline into consecutive vertex triples. If it fails,
            // firstBuff3List stays empty and the method returns before noktalar and the view are
            // updated.
            bool meshed = EskiGenel.GraphMesh((IList<Vec2>) outline, out triangles);
            this.glTampon.firstBuff3List = new List<GLBuff3>();
            if (!meshed)
                return;
            for (int index = 0; index < triangles.Count; index += 3)
                this.glTampon.firstBuff3List.Add(new GLBuff3(triangles[index].X, halfWidth, triangles[index].Y, triangles[index + 1].X, halfWidth, triangles[index + 1].Y, triangles[index + 2].X, halfWidth, triangles[index + 2].Y));
            Vec3 offset = new Vec3(0.0, -this.DuvarVeri.DUVARGEN, 0.0);
            // Triangles are first placed on the +halfWidth face, then copied shifted by −DUVARGEN
            // onto the opposite face. Counting down from the original count copies only original
            // triangles, not the copies appended during the loop.
            for (int index = this.glTampon.firstBuff3List.Count - 1; index > -1; --index)
                this.glTampon.firstBuff3List.Add(this.glTampon.firstBuff3List[index].Copy(offset, true));
            // The OpenGL object box is sized from the face triangles. noktalar keeps the
            // triangulation, which FIsKonsol_Shown checks before drawing results.
            WorkVolume workVolume = new WorkVolume();
            workVolume.Add(this.glTampon.firstBuff3List);
            this.noktalar = triangles;
            this.OpenGLCont.GLProp.v.ChangeObjBox(workVolume.WrkVlm);
            // While surukleme is set the current 3D view is kept; otherwise it zooms to fit the
            // model.
            if (this.surukleme)
                return;
            this.OpenGLCont.ZoomAll(true);
        }
        
        /// <summary>
        /// Draws results on first display only when wall data exists and BuildModel has produced a
        /// triangulation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FIsKonsol_Shown(object sender, System.EventArgs e)
        {
            if (this.DuvarVeri == null || this.noktalar == null)
                return;
            this.DrawResults(false);
        }
    }
}

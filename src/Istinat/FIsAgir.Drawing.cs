/*
 * Drives the interactive drawing surface of this form. Mouse moves update mouseX/mouseY and the
 * drawing-space point pointD, pan the view when needed, then call Refresh, so CadEdit_Paint draws
 * its cursor marker and the overlay for the current toolMode from those same fields. Toolbar
 * buttons go through RunCommand by button name, which sets toolMode, moveStep and the help label
 * that later events read. Three checkboxes share one handler that changes display flags on
 * drawing, and a separate set of handlers lets the user drag the ruler label around or resize it
 * from either end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Genel;

namespace Istinat
{
    public partial class FIsAgir : Form
    {
        /// <summary>
        /// Makes the system cursor visible when the pointer leaves the drawing surface; inside the
        /// surface, Paint draws its own marker at mouseX, mouseY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void CadEdit_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Show();
        }

        /// <summary>
        /// Draws the cursor marker and then a mode overlay. Example: with SelectPixel 4 and the
        /// mouse at (100,50), the marker spans (96,46) to (104,54), 8 pixels per side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void CadEdit_Paint(object sender, PaintEventArgs e)
        {
            // mouseX and mouseY are raw control pixels, so any transform left on this Graphics
            // must be cleared first or the marker would be scaled or shifted away from the
            // pointer.
            e.Graphics.ResetTransform();

            if (this.radCadEdit.Checked)
            {
                Pen pen;
                // Uses the same checkbox that sets drawing.ArkaFon, so the marker colour follows
                // the background setting: dark blue when it is checked, antique white when it is
                // not.
                if (this.chkTxtBack.Checked)
                {
                    pen = Pens.DarkBlue;
                }
                else
                {
                    pen = Pens.AntiqueWhite;
                }

                e.Graphics.DrawRectangle(pen, (float)(mouseX - this.drawing.SelectPixel), (float)(mouseY - this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel));

                // In Idle the crosshair spans the whole control; during any tool it shrinks to a
                // cross with 50-pixel arms each side of the pointer.
                if (this.toolMode == ToolMode.Idle)
                {
                    e.Graphics.DrawLine(pen, 0, mouseY, this.CadEdit.Width, mouseY);
                    e.Graphics.DrawLine(pen, mouseX, 0, mouseX, this.CadEdit.Height);
                }
                else
                {
                    int size = 50;
                    e.Graphics.DrawLine(pen, mouseX - size, mouseY, mouseX + size, mouseY);
                    e.Graphics.DrawLine(pen, mouseX, mouseY - size, mouseX, mouseY + size);
                }
            }
            else
            {
                Brush brush;
                if (this.chkTxtBack.Checked)
                {
                    brush = Brushes.DarkBlue;
                }
                else
                {
                    brush = Brushes.AntiqueWhite;
                }
                e.Graphics.FillEllipse(brush, (float)(mouseX - this.drawing.SelectPixel), (float)(mouseY - this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel));
            }

            // Any ToolMode without a case here throws, so a new mode must also be added here and
            // in CadEdit_MouseMove.
            switch (this.toolMode)
            {
                case ToolMode.Idle:
                case ToolMode.ZoomWindow1:
                    break;
                case ToolMode.SelectWindow:
                    {
                        // values holds the first window corner; it is converted with CadEdit.g
                        // from Page to World space so it can be compared with the pixel mouse
                        // position.
                        PointF[] p2 = new PointF[] { new PointF(values[0], values[1]) };
                        this.CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, p2);

                        float x = p2[0].X,
                              y = p2[0].Y,
                              x2 = mouseX,
                              y2 = mouseY;

                        // The direction is captured before the swaps, which would erase it.
                        // Dragging from x 300 to x 120 sets largeToSmall and gives a green box 180
                        // wide starting at 120; dragging the other way gives a cyan box.
                        bool largeToSmall = x > x2;
                        if (x > x2)
                        {
                            MyM.swap(ref x, ref x2);
                        }

                        if (y > y2)
                        {
                            MyM.swap(ref y, ref y2);
                        }

                        if (largeToSmall)
                        {
                            System.Drawing.Drawing2D.GraphicsState drawStart2 = e.Graphics.Save();
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.LightGreen)), x, y, x2 - x, y2 - y);

                            // Coordinates are divided by 3 so that after ScaleTransform(3,3) the
                            // dashed outline sits on the same pixels as the fill; Restore removes
                            // the scale before anything else is drawn.
                            e.Graphics.ScaleTransform(3, 3);

                            Pen toDraw = new Pen(Brushes.AntiqueWhite, 0);
                            toDraw.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            e.Graphics.DrawRectangle(toDraw, x / 3, y / 3, (x2 - x) / 3, (y2 - y) / 3);

                            e.Graphics.Restore(drawStart2);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.Cyan)), x, y, x2 - x, y2 - y);

                            e.Graphics.DrawRectangle(Pens.AntiqueWhite, x, y, x2 - x, y2 - y);
                        }

                        break;
                    }
                case ToolMode.ZoomWindow2:
                    {
                        // Unlike SelectWindow, the first corner is used as pixels with no
                        // conversion. The swaps keep width and height non-negative whichever way
                        // the user drags.
                        float x = values[0],
                              y = values[1],
                              x2 = mouseX,
                              y2 = mouseY;

                        if (x > x2)
                        {
                            MyM.swap(ref x, ref x2);
                        }

                        if (y > y2)
                        {
                            MyM.swap(ref y, ref y2);
                        }

                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.Yellow)), x, y, x2 - x, y2 - y);

                        e.Graphics.DrawRectangle(Pens.AntiqueWhite, x, y, x2 - x, y2 - y);
                        break;
                    }
                case ToolMode.Move:
                    {
                        // Step 1 draws nothing beyond the marker. In step 2 the selection is
                        // previewed shifted by pointD minus the base point: a base of (10,20) with
                        // pointD at (15,26) gives TranslDrw (5,6). Any other step value throws.
                        switch (this.moveStep)
                        {
                            case 1:
                                break;
                            case 2:
                                System.Drawing.Drawing2D.GraphicsState drawStart1 = e.Graphics.Save();
                                this.drawing.CopyVisibleArea(e.Graphics);
                                this.drawing.TranslDrw = new Vec2(pointD.X - values[0], pointD.Y - values[1]);
                                this.drawing.ToGraphics(e.Graphics, false, true);
                                e.Graphics.Restore(drawStart1);
                                break;
                            default:
                                throw new NotImplementedException();
                        }
                        break;
                    }
                default:
                    throw new NotImplementedException();
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void CadEdit_MouseMove(object sender, MouseEventArgs e)
        {
            // Takes focus on each move so keyboard input goes to the drawing surface while the
            // pointer is over it.
            this.CadEdit.Focus();

            mouseX = e.X;
            mouseY = e.Y;

            // Keeps the help label inside the control. In the left half it starts at the cursor
            // and in the right half it ends there; in the top half it sits 30 pixels below the
            // cursor and in the bottom half 20 above, both shifted down by panCiz.Height.
            if (labDrwnHelp.Visible)
            {
                if (mouseX < this.CadEdit.Width / 2)
                {
                    labDrwnHelp.Left = mouseX;
                }
                else
                {
                    labDrwnHelp.Left = mouseX - labDrwnHelp.Width;
                }

                if (mouseY < this.CadEdit.Height / 2)
                {
                    labDrwnHelp.Top = mouseY + 30 + panCiz.Height;
                }
                else
                {
                    labDrwnHelp.Top = mouseY - 20 + panCiz.Height;
                }
            }

            // pointD is the cursor in drawing coordinates. It is read by the move preview in Paint
            // and shown in labXY, rounded to a whole number (halves away from zero) before
            // Bir.Round4.
            pointD = this.drawing.Cad2Screen(new PointF(mouseX, mouseY), false);

            labXY.Text = "X: " + Bir.Round4(Math.Round(pointD.X, MidpointRounding.AwayFromZero)) + "   Y: " + Bir.Round4(Math.Round(pointD.Y, MidpointRounding.AwayFromZero));
            labXY.Refresh();

            // The middle button pans in every mode; the left button pans only when no tool is
            // active and view mode is selected.
            if (e.Button == MouseButtons.Middle)
            {
                PanToMouse();
            }
            else
            {
                switch (this.toolMode)
                {
                    case ToolMode.Idle:
                        if (e.Button == MouseButtons.Left && this.radCadView.Checked)
                        {
                            PanToMouse();
                        }
                        break;
                    case ToolMode.ZoomWindow2:
                        break;
                    case ToolMode.ZoomWindow1:
                        break;
                    case ToolMode.SelectWindow:
                        break;
                    case ToolMode.Move:
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            // Refresh repaints at once, so Paint sees the mouseX, mouseY and pointD just stored.
            this.CadEdit.Refresh();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void PanToMouse()
        {
            // Removes the current pan offset first, so the mouse point is converted against the
            // unpanned view. Converting after applying it would add the old offset again on every
            // move.
            this.drawing.SetVisibleArea(this.CadEdit.g, -pointC.X, -pointC.Y);
            PointF[] p = new PointF[] { new PointF(mouseX, mouseY) };
            this.CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p);
            // pointA, which is not set in this method, is subtracted so the grabbed point stays
            // under the cursor. Example: p at (120,80) and pointA at (100,50) give a pan offset of
            // (20,30).
            pointC.X = p[0].X - pointA.X;
            pointC.Y = p[0].Y - pointA.Y;
            this.drawing.SetVisibleArea(this.CadEdit.g, pointC.X, pointC.Y);

            this.drawing.ToGraphics(this.CadEdit.g);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void ButtonCad_Click(object sender, EventArgs e)
        {
            // Any sender that is not a Button is ignored. The button's Name is the command key, so
            // renaming a button changes which case runs, or makes RunCommand throw.
            Button but = sender as Button;
            if (null == but)
            {
                return;
            }

            this.RunCommand(but.Name.ToString());
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void RunCommand(string commandName)
        {
            // A pending zoom window is dropped whenever another command starts; Move and
            // SelectWindow are left as they are.
            if (toolMode == ToolMode.ZoomWindow1 || toolMode == ToolMode.ZoomWindow2)
            {
                toolMode = ToolMode.Idle;
            }

            switch (commandName)
            {
                case "butCadMove":
                    // Move needs at least one selected entity. With none, an error box is shown
                    // and the mode stays unchanged, apart from the zoom reset above. Otherwise it
                    // enters step 1 and shows the base-point prompt.
                    if (this.drawing.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtomove, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    toolMode = ToolMode.Move;
                    moveStep = 1;
                    labDrwnHelp.Text = Dil.MoveSelectbasepoint;
                    labDrwnHelp.Visible = true;
                    break;
                case "butCadUndo":
                    break;
                case "butCadDel":
                    if (this.drawing.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtodelete, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Deletes the selection and then calls CancelCommand(true).
                    this.drawing.Entities.SelectedDelete();
                    CancelCommand(true);
                    break;
                case "butZmWin":
                    toolMode = ToolMode.ZoomWindow1;
                    labDrwnHelp.Text = Dil.ZoomWindowSelectFirstPoint;
                    labDrwnHelp.Visible = true;
                    break;
                case "butZmAll":
                    // Records the converted bottom-left point and the visible clip size, then
                    // calls SetVisibleArea with no offsets, then records both again. ZoomAnimation
                    // receives the before and after values.
                    PointF[] p = new PointF[] { new PointF(0, this.CadEdit.Height) };
                    this.CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p);

                    float xx = this.CadEdit.g.VisibleClipBounds.Width;
                    float yy = this.CadEdit.g.VisibleClipBounds.Height;

                    this.drawing.SetVisibleArea(this.CadEdit.g);

                    PointF[] p2 = new PointF[] { new PointF(0, this.CadEdit.Height) };
                    this.CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p2);

                    float xx2 = this.CadEdit.g.VisibleClipBounds.Width;
                    float yy2 = this.CadEdit.g.VisibleClipBounds.Height;

                    ZoomAnimation(p[0].X, p[0].Y, xx, yy, p2[0].X, p2[0].Y, xx2, yy2);

                    break;
                default:
                    // Every button wired to ButtonCad_Click needs a case here.
                    throw new NotImplementedException();
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void ChkShowLnWdth_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves three checkboxes and tells them apart by sender. BlackOnly is
            // true exactly when a background is set. The two display options redraw through
            // ZoomToDrawing; group select only changes a flag on Entities.
            if (sender.Equals(this.chkTxtBack))
            {
                if (this.chkTxtBack.Checked)
                {
                    this.drawing.ArkaFon = DialogBox.Kagit;
                }
                else
                {
                    this.drawing.ArkaFon = null;
                }

                this.drawing.BlackOnly = !(this.drawing.ArkaFon == null);
                ZoomToDrawing();
            }
            else if (sender.Equals(this.chkShowLnWdth))
            {
                this.drawing.ShowLineWidth = chkShowLnWdth.Checked;
                ZoomToDrawing();
            }
            else if (sender.Equals(this.chkGroupSelect))
            {
                this.drawing.Entities.GroupSelect = chkGroupSelect.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelMouseDown(object sender, MouseEventArgs e)
        {
            // A press within 5 pixels of the left edge starts a left-edge resize (rulerMode -1),
            // within 5 of the right edge a right-edge resize (1), and anywhere else a drag (0).
            // linePoints[1] keeps the anchor that LabCetvelMouseMove needs for that mode.
            if (e.X < 5)
            {
                rulerMode = -1;
                linePoints[0].X = this.labCetvel.Width;
                linePoints[0].Y = this.labCetvel.Height;
                linePoints[1].X = e.X;
                linePoints[1].Y = e.Y;
            }
            else if (e.X > this.labCetvel.Width - 5)
            {
                rulerMode = 1;
                linePoints[0].X = this.labCetvel.Width;
                linePoints[0].Y = this.labCetvel.Height;
                // Stores the grab's distance from the right edge, so the edge keeps that offset
                // from the pointer while resizing.
                linePoints[1].X = this.labCetvel.Width - e.X;
                linePoints[1].Y = this.labCetvel.Height - e.Y;
            }
            else
            {
                rulerMode = 0;

                linePoints[0].X = e.X;
                linePoints[0].Y = e.Y;

                // Stores the press position in parent coordinates; linePoints[0] keeps it inside
                // the label.
                linePoints[1].X = this.labCetvel.Left + e.X;
                linePoints[1].Y = this.labCetvel.Top + e.Y;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor shape shows which action a press would start. Nothing moves unless the
            // left button is held.
            if (e.X > this.labCetvel.Width - 5 || e.X < 5)
            {
                this.labCetvel.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.labCetvel.Cursor = Cursors.NoMove2D;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (rulerMode < 0)
            {
                // e.X is relative to the label's current Left. Example: width 200, grabbed at X 2,
                // pointer now at -8 gives v = 2 + 8 + 200 = 210. Left is then moved so the right
                // edge stays put.
                int v = (int)(linePoints[1].X - e.X + this.labCetvel.Width);
                // Widths under 20 pixels are refused, and so is an unchanged width, which also
                // skips a resize that would do nothing.
                if (v < 20 || v == this.labCetvel.Width)
                {
                    return;
                }

                float right = this.labCetvel.Left + this.labCetvel.Width;
                this.labCetvel.Width = v;
                this.labCetvel.Left = (int)(right - this.labCetvel.Width);
            }
            else if (rulerMode > 0)
            {
                // Example: width 200 grabbed at X 198 stores 2; at e.X 250 the new width is 252.
                int v = (int)(linePoints[1].X + e.X);
                if (v < 20 || v == this.labCetvel.Width)
                {
                    return;
                }

                this.labCetvel.Width = v;
            }
            else
            {
                // Reduces to Left plus e.X minus the grab offset in linePoints[0]. Example:
                // grabbed at X 30 with the pointer now at X 40, the label moves 10 pixels right,
                // keeping the grab point under the cursor.
                float left = this.labCetvel.Left + e.X - linePoints[1].X;
                float top = this.labCetvel.Top + e.Y - linePoints[1].Y;

                this.labCetvel.Left = (int)(linePoints[1].X + left - linePoints[0].X);
                this.labCetvel.Top = (int)(linePoints[1].Y + top - linePoints[0].Y);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelResize(object sender, EventArgs e)
        {
            // Any size change, including those made by LabCetvelMouseMove, redraws the ruler
            // through UpdateRuler.
            UpdateRuler();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void Butkonv(object sender, EventArgs e)
        {
            // A single calculator is kept in FIsKonsol.hmak. A new one is built when none exists
            // or the old one reports Unloaded: MenuBirimCev is checked and BirimCevAyar is called
            // before Show(this) makes it owned by this form. Otherwise the existing one is only
            // focused.
            if (FIsKonsol.hmak == null)
            {
                FIsKonsol.hmak = new HesapMak(true);
                FIsKonsol.hmak.MenuBirimCev.Checked = true;
                FIsKonsol.hmak.BirimCevAyar();
                FIsKonsol.hmak.Show(this);
                return;
            }

            if (FIsKonsol.hmak.Unloaded)
            {
                FIsKonsol.hmak = new HesapMak(true);
                FIsKonsol.hmak.MenuBirimCev.Checked = true;
                FIsKonsol.hmak.BirimCevAyar();
                FIsKonsol.hmak.Show(this);
                return;
            }

            FIsKonsol.hmak.Focus();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void Texphidry_Enter(object sender, EventArgs e)
        {
            // Paired with Texphidry_Leave: entering the field calls FIsKonsol.ShowZemSevAci with
            // true and leaving calls it with false.
            FIsKonsol.ShowZemSevAci(this, true);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void Texphidry_Leave(object sender, EventArgs e)
        {
            FIsKonsol.ShowZemSevAci(this, false);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose. base.Dispose runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Mouse, paint and option handlers for the form's CAD drawing surface and result figure. Mouse
 * events on CadEdit store the cursor pixel in sayacD/sayacE and the drawing-space points in noktaA
 * (last press), noktaC (pan offset) and noktaD (current position). A press moves a small state
 * machine held in yardimci (tool mode), degerDizisi (stored corner or base point) and sayacC (move
 * stage). CadEdit_Paint then reads that same state to draw the custom cursor and rubber-band or
 * move previews over the rendered drawing. The remaining handlers switch edit/view mode, apply
 * display options, place a user slip circle on the result figure, save settings on close and open
 * helper windows.
 */
#pragma warning disable CS1591
using Genel;
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Istinat.Optim.Services;
using static Istinat.WallGen;

namespace Istinat {
    public partial class FKuyuTemel : Form {

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomAnimation(float fromX, float fromY, float fromW, float fromH, float toX, float toY, float toW, float toH) {
            // Nothing to animate when the start and target rectangles are identical.
            if (fromX == toX && fromY == toY && fromW == toW && fromH == toH) return;
            // The view is interpolated in up to 200 steps spread over about 400 ms of wall-clock
            // time.
            int steps = 200; int time = 400;

            int start = Environment.TickCount; //animasyon başlama zamanı
            for (int i = 1; i <= steps; i++) {
                // From the second step on, the loop skips ahead to the step that elapsed time
                // calls for, so a slow redraw shortens the animation instead of stretching it. For
                // example, if 100 ms have passed, frame = 200*100/400 = 50 and the loop jumps to
                // step 50. It never goes past step 200.
                if (i > 1) {
                    int frame = steps * (Environment.TickCount - start) / time;
                    if (frame > i) {
                        i = frame;
                        if (i > steps) {
                            i = steps;
                        }
                    }
                }
                // Linear blend weighted by i: at i = steps the result is exactly the target, so
                // the last frame always lands on the requested rectangle.
                float ara1 = toX * i + fromX * (steps - i);
                float ara2 = toY * i + fromY * (steps - i);
                float ara3 = toW * i + fromW * (steps - i);
                float ara4 = toH * i + fromH * (steps - i);

                ara1 /= steps;
                ara2 /= steps;
                ara3 /= steps;
                ara4 /= steps;

                // Every step applies the intermediate area, re-renders the drawing and repaints
                // the control.
                cizimTabani.SetVisibleArea(CadEdit.g, ara1, ara2, ara3, ara4);
                cizimTabani.ToGraphics(CadEdit.g);
                CadEdit.Refresh();
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_MouseDown(object sender, MouseEventArgs e) {

            // Maps the last mouse pixel into drawing coordinates, the same values shown in labXY.
            PointF[] gPts; CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(sayacD, sayacE) }));
            // noktaB keeps the previous press point. noktaC is cleared so that a pan starting with
            // this press accumulates its offset from zero.
            noktaB = noktaA; noktaA = gPts[0]; noktaC = new PointF();

            switch (e.Button) {
                case System.Windows.Forms.MouseButtons.Left:
                switch (yardimci) {
                    case ToolMode.Idle:
                    // Picking and window selection only work in edit mode.
                    if (!radCadEdit.Checked) break;
                    // A hit on a single entity under the cursor ends here. Otherwise the press
                    // becomes the first corner of a selection window.
                    if (cizimTabani.Select(noktaA.X, noktaA.Y, true)) {
                        cizimTabani.ToGraphics(CadEdit.g);
                        CadEdit.Refresh();
                        break;
                    }
                    yardimci = ToolMode.SelectWindow;
                    degerDizisi = new float[] { noktaA.X, noktaA.Y, 0, 0 };
                    labDrwnHelp.Text = Dil.SelectwinSelectsecondpoint;
                    labDrwnHelp.Visible = true;
                    break;
                    case ToolMode.SelectWindow:
                    // The second press closes the window using the stored drawing-space corner and
                    // the current point.
                    if (cizimTabani.Select(degerDizisi[0], degerDizisi[1], noktaA.X, noktaA.Y, true)) {
                        cizimTabani.ToGraphics(CadEdit.g);
                    }
                    x7Uo3q9Axs(false);
                    break;
                    case ToolMode.ZoomWindow1:
                    // Zoom-window corners are kept as raw pixels so CadEdit_Paint can draw the
                    // band directly. They are converted only when the second corner arrives.
                    degerDizisi = new float[] { e.X, e.Y, 0, 0 };
                    labDrwnHelp.Visible = false;
                    yardimci = ToolMode.ZoomWindow2;
                    break;
                    case ToolMode.ZoomWindow2:
                    degerDizisi[2] = e.X; degerDizisi[3] = e.Y; //sag alt nokta

                    PointF[] gPts1;
                    // The third point is the control's bottom-left pixel in drawing coordinates.
                    // It serves as the origin of the current view for the animation start.
                    CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, (gPts1 = new PointF[] { new PointF(degerDizisi[0], degerDizisi[1]), new PointF(degerDizisi[2], degerDizisi[3]), new PointF(0, CadEdit.Height) }));


                    // Orders the corners into min/max form, whichever direction was dragged. For
                    // example, converted corners (5,2) and (1,8) give [1,2,5,8], a 4 by 6 target.
                    if (gPts1[0].X < gPts1[1].X) {
                        degerDizisi[0] = gPts1[0].X;
                        degerDizisi[2] = gPts1[1].X;
                    }
                    else {
                        degerDizisi[0] = gPts1[1].X;
                        degerDizisi[2] = gPts1[0].X;
                    }

                    if (gPts1[0].Y < gPts1[1].Y) {
                        degerDizisi[1] = gPts1[0].Y;
                        degerDizisi[3] = gPts1[1].Y;
                    }
                    else {
                        degerDizisi[1] = gPts1[1].Y;
                        degerDizisi[3] = gPts1[0].Y;
                    }

                    x7Uo3q9Axs(false);
                    // Animates from the current view to the normalised window, whose width and
                    // height are max minus min.
                    ZoomAnimation(gPts1[2].X, gPts1[2].Y, CadEdit.g.VisibleClipBounds.Width, CadEdit.g.VisibleClipBounds.Height, degerDizisi[0], degerDizisi[1], degerDizisi[2] - degerDizisi[0], degerDizisi[3] - degerDizisi[1]);
                    break;
                    case ToolMode.Move:
                    if (!radCadEdit.Checked) break;
                    // sayacC is the move stage. Stage 1 records the base point and advances to
                    // stage 2. Stage 2 shifts the selected entities by the offset from the base
                    // point. For example, base (2,3) and press (7,1) move them by (5,-2).
                    switch (sayacC) {
                        case 1:
                        sayacC = sayacC + 1;
                        degerDizisi = new float[] { noktaA.X, noktaA.Y, 0, 0 };
                        labDrwnHelp.Text = Dil.MoveSelectmovepoint;
                        break;
                        case 2:
                        cizimTabani.Entities.SelectedMove(noktaA.X - degerDizisi[0], noktaA.Y - degerDizisi[1]);
                        x7Uo3q9Axs(true);
                        break;
                    }
                    break;
                }

                break;
                case System.Windows.Forms.MouseButtons.Right:
                // A right click calls the same routine that ends a move or zoom window.
                x7Uo3q9Axs(true);
                break;
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_MouseEnter(object sender, EventArgs e) {
            // The system cursor is hidden over the canvas because CadEdit_Paint draws its own
            // cursor. The paired Show on leave restores it.
            Cursor.Hide();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_MouseLeave(object sender, EventArgs e) {
            Cursor.Show();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_MouseMove(object sender, MouseEventArgs e) {
            // Focus follows the mouse, so keyboard input goes to the canvas whenever the pointer
            // is over it.
            CadEdit.Focus();
            sayacD = e.X;
            sayacE = e.Y;
            // The help label follows the cursor. In the left half it starts at the cursor and in
            // the right half it ends there. In the upper half it sits 30 px below the cursor and
            // otherwise 20 px above, both shifted by panCiz's height.
            if (labDrwnHelp.Visible) {
                // sınırı aşmaması için label düzeltme
                if (sayacD < CadEdit.Width / 2) labDrwnHelp.Left = sayacD;
                else labDrwnHelp.Left = sayacD - labDrwnHelp.Width;
                if (sayacE < CadEdit.Height / 2) labDrwnHelp.Top = sayacE + 30 + panCiz.Height;
                else labDrwnHelp.Top = sayacE - 20 + panCiz.Height;
            }

            // noktaD is the live drawing-space cursor. The move preview in CadEdit_Paint measures
            // its offset from this value.
            PointF[] gPts; CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(sayacD, sayacE) }));
            noktaD = gPts[0];

            // The coordinates are stored in SI units and are converted to the current length unit
            // and rounded to 4 places for display.
            labXY.Text = "X: " + Genel.Bir.Round4(Units.FromSI(noktaD.X, Units.DimensionEnum.Length)) + "   Y: " + Genel.Bir.Round4(Units.FromSI(noktaD.Y, Units.DimensionEnum.Length));
            labXY.Refresh();

            // A middle-button drag pans in every mode. A left-button drag pans only when idle in
            // view mode.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                PanToMouse();
            }
            else switch (yardimci) {
                    case ToolMode.Move:
                    case ToolMode.ZoomWindow1:
                    case ToolMode.ZoomWindow2:
                    case ToolMode.SelectWindow:
                    break;
                    case ToolMode.Idle:
                    if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                        if (radCadView.Checked) {
                            PanToMouse();
                        }
                    }

                    break;
                }
            // The repaint runs on every move so the hand-drawn cursor and any rubber band track
            // the pointer.
            CadEdit.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PanToMouse() {
            // Undoes the offset applied on the previous call before converting the cursor. The new
            // offset is then measured against the view as it was at the press, not compounded. For
            // example, press at (10,10) and cursor now at (13,9) gives noktaC = (3,-1).
            cizimTabani.SetVisibleArea(CadEdit.g, -noktaC.X, -noktaC.Y);

            PointF[] gPts4; CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, (gPts4 = new PointF[] { new PointF(sayacD, sayacE) }));
            noktaC.X = gPts4[0].X - noktaA.X;
            noktaC.Y = gPts4[0].Y - noktaA.Y;
            cizimTabani.SetVisibleArea(CadEdit.g, noktaC.X, noktaC.Y);
            cizimTabani.ToGraphics(CadEdit.g);
        }

        //************************************************************************************

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_NeedReDraw(object sender, EventArgs e) {
            // Any redraw request refits the whole drawing.
            ZoomToDrawing();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CadEdit_Paint(object sender, PaintEventArgs e) {
            // Drops any transform so the cursor overlays are drawn in plain control pixels.
            e.Graphics.ResetTransform();
            if (radCadEdit.Checked) {
                Pen pen;
                // The cursor colour follows the background option: dark blue when the paper
                // background is on, antique white otherwise.
                if (chkTxtBack.Checked) {
                    pen = System.Drawing.Pens.DarkBlue;
                }
                else {
                    pen = System.Drawing.Pens.AntiqueWhite;
                }
                // A square of half-size SelectPixel around the cursor marks the pick box.
                e.Graphics.DrawRectangle(pen, sayacD - cizimTabani.SelectPixel, sayacE - cizimTabani.SelectPixel, 2 * cizimTabani.SelectPixel, 2 * cizimTabani.SelectPixel);
                // When idle the cross spans the whole control. In other tools it is a 100 px
                // cross.
                if (yardimci == ToolMode.Idle) {
                    e.Graphics.DrawLine(pen, 0, sayacE, CadEdit.Width, sayacE);
                    e.Graphics.DrawLine(pen, sayacD, 0, sayacD, CadEdit.Height);
                }
                else {
                    int d = 50;
                    e.Graphics.DrawLine(pen, sayacD - d, sayacE, sayacD + d, sayacE);
                    e.Graphics.DrawLine(pen, sayacD, sayacE - d, sayacD, sayacE + d);
                }
            }
            else {
                Brush brush;
                if (chkTxtBack.Checked) {
                    brush = System.Drawing.Brushes.DarkBlue;
                }
                else {
                    brush = System.Drawing.Brushes.AntiqueWhite;
                }
                // In view mode the cursor is a filled circle with radius SelectPixel.
                e.Graphics.FillEllipse(brush, sayacD - cizimTabani.SelectPixel, sayacE - cizimTabani.SelectPixel, 2 * cizimTabani.SelectPixel, 2 * cizimTabani.SelectPixel);
            }

            switch (yardimci) {
                case ToolMode.Move:
                switch (sayacC) {
                    case 1:
                    break;
                    // The stage-2 move preview copies the visible-area transform onto the paint
                    // graphics and sets TranslDrw to the offset from the base point to the live
                    // cursor. It then redraws and restores the graphics state.
                    case 2:
                    GraphicsState state = e.Graphics.Save();
                    cizimTabani.CopyVisibleArea(e.Graphics);
                    cizimTabani.TranslDrw = new Genel.Vec2(noktaD.X - degerDizisi[0], noktaD.Y - degerDizisi[1]);
                    cizimTabani.ToGraphics(e.Graphics, false, true);
                    e.Graphics.Restore(state);
                    return;
                }
                break;
                case ToolMode.ZoomWindow2: {
                    float x1, y1, x2, y2;
                    x1 = degerDizisi[0];
                    y1 = degerDizisi[1];
                    x2 = sayacD;
                    y2 = sayacE;
                    // Both corners here are pixels, ordered so the rectangle has non-negative
                    // width and height.
                    if (x1 > x2) Genel.MyM.swap(ref x1, ref x2);
                    if (y1 > y2) Genel.MyM.swap(ref y1, ref y2);

                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.Yellow)), x1, y1, x2 - x1, y2 - y1);
                    e.Graphics.DrawRectangle(System.Drawing.Pens.AntiqueWhite, x1, y1, x2 - x1, y2 - y1);
                    return;
                }
                case ToolMode.SelectWindow: {

                    // The selection start was stored in drawing coordinates. This call maps it
                    // back to pixels so it can be compared with the cursor.
                    PointF[] gPts; CadEdit.g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, (gPts = new PointF[] { new PointF(degerDizisi[0], degerDizisi[1]) }));
                    float X1, Y1, X2, Y2;
                    X1 = gPts[0].X; X2 = sayacD;
                    Y1 = gPts[0].Y; Y2 = sayacE;
                    // The drag direction is recorded before the swap. A right-to-left drag gets a
                    // green fill and a dashed outline, and a left-to-right drag gets a cyan fill
                    // and a solid outline.
                    bool flagsaa = (X1 > X2);
                    if (X1 > X2) Genel.MyM.swap(ref X1, ref X2);
                    if (Y1 > Y2) Genel.MyM.swap(ref Y1, ref Y2);
                    if (flagsaa) {
                        GraphicsState graphicsstate = e.Graphics.Save();
                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.LightGreen)), X1, Y1, X2 - X1, Y2 - Y1);
                        // The coordinates are divided by 3 to cancel the scale transform, so the
                        // dashed outline lands on the filled rectangle.
                        e.Graphics.ScaleTransform((float)(3), (float)(3));
                        System.Drawing.Pen penzlit = new System.Drawing.Pen(System.Drawing.Brushes.AntiqueWhite, 0);
                        penzlit.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        e.Graphics.DrawRectangle(penzlit, (float)((X1 / 3)), ((float)((Y1 / 3))), (float)((X2 - X1) / 3), (float)((Y2 - Y1) / 3));
                        e.Graphics.Restore(graphicsstate);
                        return;
                    }
                    else {
                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.Cyan)), X1, Y1, X2 - X1, Y2 - Y1);
                        e.Graphics.DrawRectangle(System.Drawing.Pens.AntiqueWhite, X1, Y1, X2 - X1, Y2 - Y1);

                        return;
                    }
                }
                case ToolMode.Idle:
                break;
                case ToolMode.ZoomWindow1:
                break;
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateModeButtons() {
            // Any mode change cancels the active tool. Move and delete are available only in edit
            // mode.
            yardimci = ToolMode.Idle;
            butCadMove.Enabled = radCadEdit.Checked;
            butCadDel.Enabled = radCadEdit.Checked;
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radCadMode_CheckedChanged(object sender, EventArgs e) {
            UpdateModeButtons();
        }


        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkCadOption_CheckedChanged(object sender, EventArgs e) {
            // One handler serves three checkboxes and dispatches on the sender.
            if (sender.Equals(chkTxtBack)) {
                if (chkTxtBack.Checked) {
                    cizimTabani.ArkaFon = DialogBox.Kagit;
                }
                else {
                    cizimTabani.ArkaFon = null;
                }
                // Black-only rendering is tied to the paper background: it is on exactly when
                // ArkaFon is set.
                cizimTabani.BlackOnly = (cizimTabani.ArkaFon == null) ? false : true;
                ZoomToDrawing();
            }
            else {
                if (sender.Equals(chkShowLnWdth)) {
                    cizimTabani.ShowLineWidth = chkShowLnWdth.Checked;
                    ZoomToDrawing();
                }
                else {
                    if (sender.Equals(chkGroupSelect)) {
                        // The group-select option only changes selection behaviour, so nothing is
                        // redrawn.
                        cizimTabani.Entities.GroupSelect = chkGroupSelect.Checked;
                    }
                }
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void drawOut_MouseDown(object sender, MouseEventArgs e) {
            kynowyQDSh(e.Button == MouseButtons.Left, (float)(e.X), (float)(e.Y));
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        void kynowyQDSh(Boolean leftButton, float X, float Y) {
            // Clicks on the result figure matter only while the slip-circle figure is shown.
            if (secilenTip != SekilTuru.SlipCircle) return;
            // A left click sets a user-chosen slip-circle centre and computes its safety factor.
            // Any other button clears the user circle and shows listOut again.
            if (leftButton == true) {
                PointF[] gPts; drawOut.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(X, Y) }));

                duvar.Sonuclar.data.TopGocMerUsr = gPts[0];

                double solSig, sagSig;
                // The left and right stresses from the static adequacy results are passed into the
                // global-stability calculation.
                solSig = duvar.Sonuclar.adequacy.StaticStress.SigSol2; sagSig = duvar.Sonuclar.adequacy.StaticStress.SigSag2;

                // The call fills the user-specific result fields passed by ref. Its return value
                // is stored as the user circle's safety factor.
                double gocme = duvar.CallToptanGocme(duvar.GeomPnts, gPts[0], ref duvar.Sonuclar.data.ROverturnUsr, solSig, sagSig, ref duvar.Sonuclar.data.KritikAcilarUsr, ref duvar.Sonuclar.data.SliceAnglesUsr, ref duvar.Sonuclar.data.SliceWeightsUsr, ref duvar.Sonuclar.data.UnderWLUsr);
                if (listOut.Visible) listOut.Visible = false;
                duvar.Sonuclar.data.TopGocFSafetyUsr = gocme;
                // This flag tells the figure to draw the user circle. Clearing it in the other
                // branch reverts to the figure without it.
                duvar.Sonuclar.data.ToptanGocMerUsrVar = true;

                duvar.SekilCiz(drawOut.g, SekilTuru.SlipCircle);

                drawOut.Refresh();
            }
            else {
                duvar.Sonuclar.data.ToptanGocMerUsrVar = false;
                if (listOut.Visible == false) listOut.Visible = true;

                duvar.SekilCiz(drawOut.g, SekilTuru.SlipCircle);

                drawOut.Refresh();
            }
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radKademe_Click(object sender, EventArgs e) {
            UpdateModel(sender);
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FKuyuTemel_FormClosed(object sender, FormClosedEventArgs e) {
            // The canvas mode is saved as 0 for view and 1 for edit, together with the
            // paper-background choice, for the next session.
            if (radCadView.Checked) Istinat.Properties.Settings.Default.CadMode = 0; else Istinat.Properties.Settings.Default.CadMode = 1;
            FIsKonsol.ShowZemSevAci(this, false);
            Istinat.Properties.Settings.Default.KagitDoku = chkTxtBack.Checked;
            OpenGLCont.Dispose();
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void butConv_Click(object sender, System.EventArgs e) {
            // Keeps a single shared calculator window. A new one with unit conversion enabled is
            // created only when none exists or the previous one has been unloaded. Otherwise the
            // existing window is focused.
            if (FIsKonsol.hmak == null) {
                FIsKonsol.hmak = new HesapMak(true);
                FIsKonsol.hmak.MenuBirimCev.Checked = true;
                FIsKonsol.hmak.BirimCevAyar();
                FIsKonsol.hmak.Show(this);
            }
            else {
                if (FIsKonsol.hmak.Unloaded) {
                    FIsKonsol.hmak = new HesapMak(true);
                    FIsKonsol.hmak.MenuBirimCev.Checked = true;
                    FIsKonsol.hmak.BirimCevAyar();
                    FIsKonsol.hmak.Show(this);
                }
                else {
                    FIsKonsol.hmak.Focus();
                }
            }
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textPhidry_Enter(object sender, EventArgs e) {
            // The soil angle display from FIsKonsol is shown while this text box has focus and
            // hidden again when it loses focus.
            FIsKonsol.ShowZemSevAci(this, true);
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textPhidry_Leave(object sender, EventArgs e) {
            FIsKonsol.ShowZemSevAci(this, false);
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Releases the designer's component container before the base form disposes itself.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}

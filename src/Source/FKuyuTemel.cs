#pragma warning disable CS1591
using Genel;
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Istinat.Optim.Services;
using j4PO4MoQFIvUkL6M1Y;
using WallGen;

namespace Istinat {
    public partial class FKuyuTemel : Form {

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void M1uoNVLb6u(float fromX, float fromY, float fromW, float fromH, float toX, float toY, float toW, float toH) {
            if (fromX == toX && fromY == toY && fromW == toW && fromH == toH) return;
            int steps = 200; int time = 400;

            int start = Environment.TickCount; //animasyon başlama zamanı
            for (int i = 1; i <= steps; i++) {
                if (i > 1) {
                    int frame = steps * (Environment.TickCount - start) / time;
                    if (frame > i) {
                        i = frame;
                        if (i > steps) {
                            i = steps;
                        }
                    }
                }
                float ara1 = toX * i + fromX * (steps - i);
                float ara2 = toY * i + fromY * (steps - i);
                float ara3 = toW * i + fromW * (steps - i);
                float ara4 = toH * i + fromH * (steps - i);

                ara1 /= steps;
                ara2 /= steps;
                ara3 /= steps;
                ara4 /= steps;

                V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g, ara1, ara2, ara3, ara4);
                V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
                amj1Ghlfro.Refresh();
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WIOoqQT4hX(object sender, MouseEventArgs e) {

            PointF[] gPts; amj1Ghlfro.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(c3HHlA6XNr, aSyHRvLLX5) }));
            vt9HKFisoV = C41HiwqSAB; C41HiwqSAB = gPts[0]; vdbHMOqBnu = new PointF();

            switch (e.Button) {
                case System.Windows.Forms.MouseButtons.Left:
                switch (tm5ozaJsMf) {
                    case YnHpZOvWqcaUHYPBF7.dZQd3ahE5X:
                    if (!Uc51mET7Wt.Checked) break;
                    if (V4Lom5JvKC.Select(C41HiwqSAB.X, C41HiwqSAB.Y, true)) {
                        V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
                        amj1Ghlfro.Refresh();
                        break;
                    }
                    tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.XhyHaFuRHa;
                    NwSH6mN3Em = new float[] { C41HiwqSAB.X, C41HiwqSAB.Y, 0, 0 };
                    xFS1J4B72F.Text = Dil.SelectwinSelectsecondpoint;
                    xFS1J4B72F.Visible = true;
                    break;
                    case YnHpZOvWqcaUHYPBF7.XhyHaFuRHa:
                    if (V4Lom5JvKC.Select(NwSH6mN3Em[0], NwSH6mN3Em[1], C41HiwqSAB.X, C41HiwqSAB.Y, true)) {
                        V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
                    }
                    x7Uo3q9Axs(false);
                    break;
                    case YnHpZOvWqcaUHYPBF7.SRfVuLhPHO:
                    NwSH6mN3Em = new float[] { e.X, e.Y, 0, 0 };
                    xFS1J4B72F.Visible = false;
                    tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.ZyNrccaCEf;
                    break;
                    case YnHpZOvWqcaUHYPBF7.ZyNrccaCEf:
                    NwSH6mN3Em[2] = e.X; NwSH6mN3Em[3] = e.Y; //sag alt nokta

                    PointF[] gPts1;
                    amj1Ghlfro.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, (gPts1 = new PointF[] { new PointF(NwSH6mN3Em[0], NwSH6mN3Em[1]), new PointF(NwSH6mN3Em[2], NwSH6mN3Em[3]), new PointF(0, amj1Ghlfro.Height) }));


                    if (gPts1[0].X < gPts1[1].X) {
                        NwSH6mN3Em[0] = gPts1[0].X;
                        NwSH6mN3Em[2] = gPts1[1].X;
                    }
                    else {
                        NwSH6mN3Em[0] = gPts1[1].X;
                        NwSH6mN3Em[2] = gPts1[0].X;
                    }

                    if (gPts1[0].Y < gPts1[1].Y) {
                        NwSH6mN3Em[1] = gPts1[0].Y;
                        NwSH6mN3Em[3] = gPts1[1].Y;
                    }
                    else {
                        NwSH6mN3Em[1] = gPts1[1].Y;
                        NwSH6mN3Em[3] = gPts1[0].Y;
                    }

                    x7Uo3q9Axs(false);
                    M1uoNVLb6u(gPts1[2].X, gPts1[2].Y, amj1Ghlfro.g.VisibleClipBounds.Width, amj1Ghlfro.g.VisibleClipBounds.Height, NwSH6mN3Em[0], NwSH6mN3Em[1], NwSH6mN3Em[2] - NwSH6mN3Em[0], NwSH6mN3Em[3] - NwSH6mN3Em[1]);
                    break;
                    case YnHpZOvWqcaUHYPBF7.wPOIfAppmD:
                    if (!Uc51mET7Wt.Checked) break;
                    switch (gUdHaHb7vX) {
                        case 1:
                        gUdHaHb7vX = gUdHaHb7vX + 1;
                        NwSH6mN3Em = new float[] { C41HiwqSAB.X, C41HiwqSAB.Y, 0, 0 };
                        xFS1J4B72F.Text = Dil.MoveSelectmovepoint;
                        break;
                        case 2:
                        V4Lom5JvKC.Entities.SelectedMove(C41HiwqSAB.X - NwSH6mN3Em[0], C41HiwqSAB.Y - NwSH6mN3Em[1]);
                        x7Uo3q9Axs(true);
                        break;
                    }
                    break;
                }

                break;
                case System.Windows.Forms.MouseButtons.Right:
                x7Uo3q9Axs(true);
                break;
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uiXo9YvVmn(object sender, EventArgs e) {
            Cursor.Hide();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void YgsoVCuUy1(object sender, EventArgs e) {
            Cursor.Show();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PaHoI7WaFl(object sender, MouseEventArgs e) {
            amj1Ghlfro.Focus();
            c3HHlA6XNr = e.X;
            aSyHRvLLX5 = e.Y;
            if (xFS1J4B72F.Visible) {
                // sınırı aşmaması için label düzeltme
                if (c3HHlA6XNr < amj1Ghlfro.Width / 2) xFS1J4B72F.Left = c3HHlA6XNr;
                else xFS1J4B72F.Left = c3HHlA6XNr - xFS1J4B72F.Width;
                if (aSyHRvLLX5 < amj1Ghlfro.Height / 2) xFS1J4B72F.Top = aSyHRvLLX5 + 30 + OQu1w2mD3k.Height;
                else xFS1J4B72F.Top = aSyHRvLLX5 - 20 + OQu1w2mD3k.Height;
            }

            PointF[] gPts; amj1Ghlfro.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(c3HHlA6XNr, aSyHRvLLX5) }));
            MgrH71ZxTM = gPts[0];

            PBS1cppkV3.Text = "X: " + Genel.Bir.Round4(Units.FromSI(MgrH71ZxTM.X, Units.DimensionEnum.Length)) + "   Y: " + Genel.Bir.Round4(Units.FromSI(MgrH71ZxTM.Y, Units.DimensionEnum.Length));
            PBS1cppkV3.Refresh();

            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                yMvoQkFeHI();
            }
            else switch (tm5ozaJsMf) {
                    case YnHpZOvWqcaUHYPBF7.wPOIfAppmD:
                    case YnHpZOvWqcaUHYPBF7.SRfVuLhPHO:
                    case YnHpZOvWqcaUHYPBF7.ZyNrccaCEf:
                    case YnHpZOvWqcaUHYPBF7.XhyHaFuRHa:
                    break;
                    case YnHpZOvWqcaUHYPBF7.dZQd3ahE5X:
                    if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                        if (KmX1nRFRhi.Checked) {
                            yMvoQkFeHI();
                        }
                    }

                    break;
                }
            amj1Ghlfro.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void yMvoQkFeHI() {
            V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g, -vdbHMOqBnu.X, -vdbHMOqBnu.Y);

            PointF[] gPts4; amj1Ghlfro.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, (gPts4 = new PointF[] { new PointF(c3HHlA6XNr, aSyHRvLLX5) }));
            vdbHMOqBnu.X = gPts4[0].X - C41HiwqSAB.X;
            vdbHMOqBnu.Y = gPts4[0].Y - C41HiwqSAB.Y;
            V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g, vdbHMOqBnu.X, vdbHMOqBnu.Y);
            V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
        }

        //************************************************************************************

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MmFoSxBsWo(object sender, EventArgs e) {
            H7hAhbc8kn();
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kjEokmPBbF(object sender, PaintEventArgs e) {
            e.Graphics.ResetTransform();
            if (Uc51mET7Wt.Checked) {
                Pen pen;
                if (QPI1WhYu31.Checked) {
                    pen = System.Drawing.Pens.DarkBlue;
                }
                else {
                    pen = System.Drawing.Pens.AntiqueWhite;
                }
                e.Graphics.DrawRectangle(pen, c3HHlA6XNr - V4Lom5JvKC.SelectPixel, aSyHRvLLX5 - V4Lom5JvKC.SelectPixel, 2 * V4Lom5JvKC.SelectPixel, 2 * V4Lom5JvKC.SelectPixel);
                if (tm5ozaJsMf == YnHpZOvWqcaUHYPBF7.dZQd3ahE5X) {
                    e.Graphics.DrawLine(pen, 0, aSyHRvLLX5, amj1Ghlfro.Width, aSyHRvLLX5);
                    e.Graphics.DrawLine(pen, c3HHlA6XNr, 0, c3HHlA6XNr, amj1Ghlfro.Height);
                }
                else {
                    int d = 50;
                    e.Graphics.DrawLine(pen, c3HHlA6XNr - d, aSyHRvLLX5, c3HHlA6XNr + d, aSyHRvLLX5);
                    e.Graphics.DrawLine(pen, c3HHlA6XNr, aSyHRvLLX5 - d, c3HHlA6XNr, aSyHRvLLX5 + d);
                }
            }
            else {
                Brush brush;
                if (QPI1WhYu31.Checked) {
                    brush = System.Drawing.Brushes.DarkBlue;
                }
                else {
                    brush = System.Drawing.Brushes.AntiqueWhite;
                }
                e.Graphics.FillEllipse(brush, c3HHlA6XNr - V4Lom5JvKC.SelectPixel, aSyHRvLLX5 - V4Lom5JvKC.SelectPixel, 2 * V4Lom5JvKC.SelectPixel, 2 * V4Lom5JvKC.SelectPixel);
            }

            switch (tm5ozaJsMf) {
                case YnHpZOvWqcaUHYPBF7.wPOIfAppmD:
                switch (gUdHaHb7vX) {
                    case 1:
                    break;
                    case 2:
                    GraphicsState state = e.Graphics.Save();
                    V4Lom5JvKC.CopyVisibleArea(e.Graphics);
                    V4Lom5JvKC.TranslDrw = new Genel.Vec2(MgrH71ZxTM.X - NwSH6mN3Em[0], MgrH71ZxTM.Y - NwSH6mN3Em[1]);
                    V4Lom5JvKC.ToGraphics(e.Graphics, false, true);
                    e.Graphics.Restore(state);
                    return;
                }
                break;
                case YnHpZOvWqcaUHYPBF7.ZyNrccaCEf: {
                    float x1, y1, x2, y2;
                    x1 = NwSH6mN3Em[0];
                    y1 = NwSH6mN3Em[1];
                    x2 = c3HHlA6XNr;
                    y2 = aSyHRvLLX5;
                    if (x1 > x2) Genel.MyM.swap(ref x1, ref x2);
                    if (y1 > y2) Genel.MyM.swap(ref y1, ref y2);

                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.Yellow)), x1, y1, x2 - x1, y2 - y1);
                    e.Graphics.DrawRectangle(System.Drawing.Pens.AntiqueWhite, x1, y1, x2 - x1, y2 - y1);
                    return;
                }
                case YnHpZOvWqcaUHYPBF7.XhyHaFuRHa: {

                    PointF[] gPts; amj1Ghlfro.g.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, (gPts = new PointF[] { new PointF(NwSH6mN3Em[0], NwSH6mN3Em[1]) }));
                    float X1, Y1, X2, Y2;
                    X1 = gPts[0].X; X2 = c3HHlA6XNr;
                    Y1 = gPts[0].Y; Y2 = aSyHRvLLX5;
                    bool flagsaa = (X1 > X2);
                    if (X1 > X2) Genel.MyM.swap(ref X1, ref X2);
                    if (Y1 > Y2) Genel.MyM.swap(ref Y1, ref Y2);
                    if (flagsaa) {
                        GraphicsState graphicsstate = e.Graphics.Save();
                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, Color.LightGreen)), X1, Y1, X2 - X1, Y2 - Y1);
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
                case YnHpZOvWqcaUHYPBF7.dZQd3ahE5X:
                break;
                case YnHpZOvWqcaUHYPBF7.SRfVuLhPHO:
                break;
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void quvoFPHKYT() {
            tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.dZQd3ahE5X;
            ExB1UTGWU9.Enabled = Uc51mET7Wt.Checked;
            RSa1XYMVp1.Enabled = Uc51mET7Wt.Checked;
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void X7dovMsYAL(object sender, EventArgs e) {
            quvoFPHKYT();
        }


        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wMPoJjffRA(object sender, EventArgs e) {
            if (sender.Equals(QPI1WhYu31)) {
                if (QPI1WhYu31.Checked) {
                    V4Lom5JvKC.ArkaFon = DialogBox.Kagit;
                }
                else {
                    V4Lom5JvKC.ArkaFon = null;
                }
                V4Lom5JvKC.BlackOnly = (V4Lom5JvKC.ArkaFon == null) ? false : true;
                H7hAhbc8kn();
            }
            else {
                if (sender.Equals(NUf1j8Sn3L)) {
                    V4Lom5JvKC.ShowLineWidth = NUf1j8Sn3L.Checked;
                    H7hAhbc8kn();
                }
                else {
                    if (sender.Equals(Dbd1eQZWOi)) {
                        V4Lom5JvKC.Entities.GroupSelect = Dbd1eQZWOi.Checked;
                    }
                }
            }
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nDtoGJhILr(object sender, MouseEventArgs e) {
            kynowyQDSh(e.Button == MouseButtons.Left, (float)(e.X), (float)(e.Y));
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        void kynowyQDSh(Boolean leftButton, float X, float Y) {
            if (Pmro48G7mg != umqbSE0geatZqEWZ7j.x5lTxqZZux) return;
            if (leftButton == true) {
                PointF[] gPts; zDC1rvgylj.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, (gPts = new PointF[] { new PointF(X, Y) }));

                nPNogep832.Sonuclar.data.TopGocMerUsr = gPts[0];

                double solSig, sagSig;
                solSig = nPNogep832.Sonuclar.adequacy.StaticStress.SigSol2; sagSig = nPNogep832.Sonuclar.adequacy.StaticStress.SigSag2;

                double gocme = nPNogep832.CallToptanGocme(nPNogep832.GeomPnts, gPts[0], ref nPNogep832.Sonuclar.data.ROverturnUsr, solSig, sagSig, ref nPNogep832.Sonuclar.data.KritikAcilarUsr, ref nPNogep832.Sonuclar.data.SliceAnglesUsr, ref nPNogep832.Sonuclar.data.SliceWeightsUsr, ref nPNogep832.Sonuclar.data.CX9O3LEh9U);
                if (NHe1REAVmH.Visible) NHe1REAVmH.Visible = false;
                nPNogep832.Sonuclar.data.TopGocFSafetyUsr = gocme;
                nPNogep832.Sonuclar.data.ToptanGocMerUsrVar = true;

                nPNogep832.SekilCiz(zDC1rvgylj.g, umqbSE0geatZqEWZ7j.x5lTxqZZux);

                zDC1rvgylj.Refresh();
            }
            else {
                nPNogep832.Sonuclar.data.ToptanGocMerUsrVar = false;
                if (NHe1REAVmH.Visible == false) NHe1REAVmH.Visible = true;

                nPNogep832.SekilCiz(zDC1rvgylj.g, umqbSE0geatZqEWZ7j.x5lTxqZZux);

                zDC1rvgylj.Refresh();
            }
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void yf3oyLMyXv(object sender, EventArgs e) {
            Rb5Ayir9j1(sender);
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zGmoCD9wTR(object sender, FormClosedEventArgs e) {
            if (KmX1nRFRhi.Checked) Istinat.Properties.Settings.Default.CadMode = 0; else Istinat.Properties.Settings.Default.CadMode = 1;
            FIsKonsol.ShowZemSevAci(this, false);
            Istinat.Properties.Settings.Default.KagitDoku = QPI1WhYu31.Checked;
            LMGHcVsxOX.Dispose();
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nKZo23WU4x(object sender, System.EventArgs e) {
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
        private void V9Mo0m095W(object sender, EventArgs e) {
            FIsKonsol.ShowZemSevAci(this, true);
        }
        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wm7oXPbRss(object sender, EventArgs e) {
            FIsKonsol.ShowZemSevAci(this, false);
        }

        //************************************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if (disposing && (PAFHABAdUj != null)) {
                PAFHABAdUj.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}

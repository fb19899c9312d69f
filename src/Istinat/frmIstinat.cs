using System;
using System.Drawing;
using System.Windows.Forms;
using Genel;

namespace Istinat
{
    public partial class FIsAgir : Form
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void CadEdit_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Show();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void CadEdit_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.ResetTransform();

            if (this.qH970yf4AL.Checked)
            {
                Pen pen;
                if (this.Ayi7k6bSJM.Checked)
                {
                    pen = Pens.DarkBlue;
                }
                else
                {
                    pen = Pens.AntiqueWhite;
                }

                e.Graphics.DrawRectangle(pen, (float)(WbZMqBQDQx - this.drawing.SelectPixel), (float)(JA3M9BHN9L - this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel));

                if (this.krkMOhDJB8 == lppoNX5CU8iZUoOyKq.None)
                {
                    e.Graphics.DrawLine(pen, 0, JA3M9BHN9L, this.aYP7IU1dVn.Width, JA3M9BHN9L);
                    e.Graphics.DrawLine(pen, WbZMqBQDQx, 0, WbZMqBQDQx, this.aYP7IU1dVn.Height);
                }
                else
                {
                    int size = 50;
                    e.Graphics.DrawLine(pen, WbZMqBQDQx - size, JA3M9BHN9L, WbZMqBQDQx + size, JA3M9BHN9L);
                    e.Graphics.DrawLine(pen, WbZMqBQDQx, JA3M9BHN9L - size, WbZMqBQDQx, JA3M9BHN9L + size);
                }
            }
            else
            {
                Brush brush;
                if (this.Ayi7k6bSJM.Checked)
                {
                    brush = Brushes.DarkBlue;
                }
                else
                {
                    brush = Brushes.AntiqueWhite;
                }
                e.Graphics.FillEllipse(brush, (float)(WbZMqBQDQx - this.drawing.SelectPixel), (float)(JA3M9BHN9L - this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel), (float)(2 * this.drawing.SelectPixel));
            }

            switch (this.krkMOhDJB8)
            {
                case lppoNX5CU8iZUoOyKq.None:
                case lppoNX5CU8iZUoOyKq.ZoomInWin:
                    break;
                case lppoNX5CU8iZUoOyKq.ZoomInWin2:
                    {
                        PointF[] p2 = new PointF[] { new PointF(SIFMtfsGqA[0], SIFMtfsGqA[1]) };
                        this.aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, p2);

                        float x = p2[0].X,
                              y = p2[0].Y,
                              x2 = WbZMqBQDQx,
                              y2 = JA3M9BHN9L;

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
                case lppoNX5CU8iZUoOyKq.dikdortgenZoom:
                    {
                        float x = SIFMtfsGqA[0],
                              y = SIFMtfsGqA[1],
                              x2 = WbZMqBQDQx,
                              y2 = JA3M9BHN9L;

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
                case lppoNX5CU8iZUoOyKq.MoveCad:
                    {
                        switch (this.fm4MdOVYXN)
                        {
                            case 1:
                                break;
                            case 2:
                                System.Drawing.Drawing2D.GraphicsState drawStart1 = e.Graphics.Save();
                                this.drawing.CopyVisibleArea(e.Graphics);
                                this.drawing.TranslDrw = new Vec2(USvMSR1RSK.X - SIFMtfsGqA[0], USvMSR1RSK.Y - SIFMtfsGqA[1]);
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
            this.aYP7IU1dVn.Focus();

            WbZMqBQDQx = e.X;
            JA3M9BHN9L = e.Y;

            if (w6I7fIkqiG.Visible)
            {
                if (WbZMqBQDQx < this.aYP7IU1dVn.Width / 2)
                {
                    w6I7fIkqiG.Left = WbZMqBQDQx;
                }
                else
                {
                    w6I7fIkqiG.Left = WbZMqBQDQx - w6I7fIkqiG.Width;
                }

                if (JA3M9BHN9L < this.aYP7IU1dVn.Height / 2)
                {
                    w6I7fIkqiG.Top = JA3M9BHN9L + 30 + aSM7QUXCpj.Height;
                }
                else
                {
                    w6I7fIkqiG.Top = JA3M9BHN9L - 20 + aSM7QUXCpj.Height;
                }
            }

            USvMSR1RSK = this.drawing.Cad2Screen(new PointF(WbZMqBQDQx, JA3M9BHN9L), false);

            gKyA7OnHU1.Text = "X: " + Bir.Round4(Math.Round(USvMSR1RSK.X, MidpointRounding.AwayFromZero)) + "   Y: " + Bir.Round4(Math.Round(USvMSR1RSK.Y, MidpointRounding.AwayFromZero));
            gKyA7OnHU1.Refresh();

            if (e.Button == MouseButtons.Middle)
            {
                PanToMouse();
            }
            else
            {
                switch (this.krkMOhDJB8)
                {
                    case lppoNX5CU8iZUoOyKq.None:
                        if (e.Button == MouseButtons.Left && this.Hwa7XirFEh.Checked)
                        {
                            PanToMouse();
                        }
                        break;
                    case lppoNX5CU8iZUoOyKq.dikdortgenZoom:
                        break;
                    case lppoNX5CU8iZUoOyKq.ZoomInWin:
                        break;
                    case lppoNX5CU8iZUoOyKq.ZoomInWin2:
                        break;
                    case lppoNX5CU8iZUoOyKq.MoveCad:
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            this.aYP7IU1dVn.Refresh();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void PanToMouse()
        {
            this.drawing.SetVisibleArea(this.aYP7IU1dVn.g, -XIqMQELnyv.X, -XIqMQELnyv.Y);
            PointF[] p = new PointF[] { new PointF(WbZMqBQDQx, JA3M9BHN9L) };
            this.aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p);
            XIqMQELnyv.X = p[0].X - PHfMVpjp2H.X;
            XIqMQELnyv.Y = p[0].Y - PHfMVpjp2H.Y;
            this.drawing.SetVisibleArea(this.aYP7IU1dVn.g, XIqMQELnyv.X, XIqMQELnyv.Y);

            this.drawing.ToGraphics(this.aYP7IU1dVn.g);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void ButtonCad_Click(object sender, EventArgs e)
        {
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
            if (krkMOhDJB8 == lppoNX5CU8iZUoOyKq.ZoomInWin || krkMOhDJB8 == lppoNX5CU8iZUoOyKq.dikdortgenZoom)
            {
                krkMOhDJB8 = lppoNX5CU8iZUoOyKq.None;
            }

            switch (commandName)
            {
                case "butCadMove":
                    if (this.drawing.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtomove, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    krkMOhDJB8 = lppoNX5CU8iZUoOyKq.MoveCad;
                    fm4MdOVYXN = 1;
                    w6I7fIkqiG.Text = Dil.MoveSelectbasepoint;
                    w6I7fIkqiG.Visible = true;
                    break;
                case "butCadUndo":
                    break;
                case "butCadDel":
                    if (this.drawing.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtodelete, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.drawing.Entities.SelectedDelete();
                    xiUKqQswFH(true);
                    break;
                case "butZmWin":
                    krkMOhDJB8 = lppoNX5CU8iZUoOyKq.ZoomInWin;
                    w6I7fIkqiG.Text = Dil.ZoomWindowSelectFirstPoint;
                    w6I7fIkqiG.Visible = true;
                    break;
                case "butZmAll":
                    PointF[] p = new PointF[] { new PointF(0, this.aYP7IU1dVn.Height) };
                    this.aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p);

                    float xx = this.aYP7IU1dVn.g.VisibleClipBounds.Width;
                    float yy = this.aYP7IU1dVn.g.VisibleClipBounds.Height;

                    this.drawing.SetVisibleArea(this.aYP7IU1dVn.g);

                    PointF[] p2 = new PointF[] { new PointF(0, this.aYP7IU1dVn.Height) };
                    this.aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, p2);

                    float xx2 = this.aYP7IU1dVn.g.VisibleClipBounds.Width;
                    float yy2 = this.aYP7IU1dVn.g.VisibleClipBounds.Height;

                    DnGKV5SCEN(p[0].X, p[0].Y, xx, yy, p2[0].X, p2[0].Y, xx2, yy2);

                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void ChkShowLnWdth_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.Ayi7k6bSJM))
            {
                if (this.Ayi7k6bSJM.Checked)
                {
                    this.drawing.ArkaFon = DialogBox.Kagit;
                }
                else
                {
                    this.drawing.ArkaFon = null;
                }

                this.drawing.BlackOnly = !(this.drawing.ArkaFon == null);
                VbIK9nfmIy();
            }
            else if (sender.Equals(this.xg27JBiig1))
            {
                this.drawing.ShowLineWidth = xg27JBiig1.Checked;
                VbIK9nfmIy();
            }
            else if (sender.Equals(this.COY7v39KgC))
            {
                this.drawing.Entities.GroupSelect = COY7v39KgC.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelMouseDown(object sender, MouseEventArgs e)
        {
            if (e.X < 5)
            {
                iJ3MrJRLp9 = -1;
                BqbMiYOjFI[0].X = this.QGcAp07MRR.Width;
                BqbMiYOjFI[0].Y = this.QGcAp07MRR.Height;
                BqbMiYOjFI[1].X = e.X;
                BqbMiYOjFI[1].Y = e.Y;
            }
            else if (e.X > this.QGcAp07MRR.Width - 5)
            {
                iJ3MrJRLp9 = 1;
                BqbMiYOjFI[0].X = this.QGcAp07MRR.Width;
                BqbMiYOjFI[0].Y = this.QGcAp07MRR.Height;
                BqbMiYOjFI[1].X = this.QGcAp07MRR.Width - e.X;
                BqbMiYOjFI[1].Y = this.QGcAp07MRR.Height - e.Y;
            }
            else
            {
                iJ3MrJRLp9 = 0;

                BqbMiYOjFI[0].X = e.X;
                BqbMiYOjFI[0].Y = e.Y;

                BqbMiYOjFI[1].X = this.QGcAp07MRR.Left + e.X;
                BqbMiYOjFI[1].Y = this.QGcAp07MRR.Top + e.Y;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelMouseMove(object sender, MouseEventArgs e)
        {
            if (e.X > this.QGcAp07MRR.Width - 5 || e.X < 5)
            {
                this.QGcAp07MRR.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.QGcAp07MRR.Cursor = Cursors.NoMove2D;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (iJ3MrJRLp9 < 0)
            {
                int v = (int)(BqbMiYOjFI[1].X - e.X + this.QGcAp07MRR.Width);
                if (v < 20 || v == this.QGcAp07MRR.Width)
                {
                    return;
                }

                float right = this.QGcAp07MRR.Left + this.QGcAp07MRR.Width;
                this.QGcAp07MRR.Width = v;
                this.QGcAp07MRR.Left = (int)(right - this.QGcAp07MRR.Width);
            }
            else if (iJ3MrJRLp9 > 0)
            {
                int v = (int)(BqbMiYOjFI[1].X + e.X);
                if (v < 20 || v == this.QGcAp07MRR.Width)
                {
                    return;
                }

                this.QGcAp07MRR.Width = v;
            }
            else
            {
                float left = this.QGcAp07MRR.Left + e.X - BqbMiYOjFI[1].X;
                float top = this.QGcAp07MRR.Top + e.Y - BqbMiYOjFI[1].Y;

                this.QGcAp07MRR.Left = (int)(BqbMiYOjFI[1].X + left - BqbMiYOjFI[0].X);
                this.QGcAp07MRR.Top = (int)(BqbMiYOjFI[1].Y + top - BqbMiYOjFI[0].Y);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void LabCetvelResize(object sender, EventArgs e)
        {
            pWKKN58X7c();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void Butkonv(object sender, EventArgs e)
        {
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
            if (disposing && (this.jCMMkAlcb5 != null))
            {
                this.jCMMkAlcb5.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

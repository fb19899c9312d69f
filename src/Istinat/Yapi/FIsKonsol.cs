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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomToDrawing()
        {
            if (this.PUbNosfq0k.Entities.Count <= 0)
                return;
            this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g);
            this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
            this.ulfqVUDmbA.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Option_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender.Equals((object) this.wdq9Pygv1Q))
            {
                if (this.wdq9Pygv1Q.Checked)
                    this.PUbNosfq0k.ArkaFon = DialogBox.Kagit;
                else
                    this.PUbNosfq0k.ArkaFon = (Image) null;
                this.PUbNosfq0k.BlackOnly = this.PUbNosfq0k.ArkaFon != null;
                this.ZoomToDrawing();
            }
            else if (sender.Equals((object) this.spNqSQkpxJ))
            {
                this.PUbNosfq0k.ShowLineWidth = this.spNqSQkpxJ.Checked;
                this.ZoomToDrawing();
            }
            else
            {
                if (!sender.Equals((object) this.HoNq2ZqE1s))
                    return;
                this.PUbNosfq0k.Entities.GroupSelect = this.HoNq2ZqE1s.Checked;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseMove(object sender, MouseEventArgs e)
        {
            this.ulfqVUDmbA.Focus();
            this.xLvNcuYWEj = e.X;
            this.ERPNNXvTeH = e.Y;
            if (this.yj3qF3bgHj.Visible)
            {
                if (this.xLvNcuYWEj < this.ulfqVUDmbA.Width / 2)
                    this.yj3qF3bgHj.Left = this.xLvNcuYWEj;
                else
                    this.yj3qF3bgHj.Left = this.xLvNcuYWEj - this.yj3qF3bgHj.Width;
                if (this.ERPNNXvTeH < this.ulfqVUDmbA.Height / 2)
                    this.yj3qF3bgHj.Top = this.ERPNNXvTeH + 30 + this.hKuqIlkif2.Height;
                else
                    this.yj3qF3bgHj.Top = this.ERPNNXvTeH - 20 + this.hKuqIlkif2.Height;
            }
            this.u45NI6RJ59 = this.PUbNosfq0k.Cad2Screen(new PointF((float) this.xLvNcuYWEj, (float) this.ERPNNXvTeH), false);
            this.VNpq1leThG.Text = "X: " + Genel.Bir.Round4(Units.FromSI(this.u45NI6RJ59.X, (Units.DimensionEnum) 1)) + "   Y: " +  Genel.Bir.Round4(Units.FromSI(this.u45NI6RJ59.Y, (Units.DimensionEnum) 1));
            this.VNpq1leThG.Refresh();
            if (e.Button == MouseButtons.Middle)
            {
                this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g, e, this.WyjN95m9yf);
                this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
            }
            else
            {
                switch (this.zI1Ndurbs2)
                {
                    case FIsKonsol.x1WMmOq0ewDFErlnhT.Beginning:
                        break;
                    case FIsKonsol.x1WMmOq0ewDFErlnhT.Select:
                        break;
                    case FIsKonsol.x1WMmOq0ewDFErlnhT.Move:
                        break;
                    case FIsKonsol.x1WMmOq0ewDFErlnhT.MoveDone:
                        break;
                    case FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing:
                        if (e.Button == MouseButtons.Left && this.Om6qwulH1G.Checked)
                        {
                            this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g, e, this.WyjN95m9yf);
                            this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
                            break;
                        }
                        break;
                }
            }
            this.ulfqVUDmbA.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.ResetTransform();
            Pen pen;
            if (this.yK9qG2BfOT.Checked)
            {
                if (this.wdq9Pygv1Q.Checked)
                    pen = Pens.DarkBlue;
                else
                    pen = Pens.AntiqueWhite;
                e.Graphics.DrawRectangle(pen, (float) (this.xLvNcuYWEj - this.PUbNosfq0k.SelectPixel), (float) (this.ERPNNXvTeH - this.PUbNosfq0k.SelectPixel), (float) (2 * this.PUbNosfq0k.SelectPixel), (float) (2 * this.PUbNosfq0k.SelectPixel));
                if (this.zI1Ndurbs2 == FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing)
                {
                    e.Graphics.DrawLine(pen, 0, this.ERPNNXvTeH, this.ulfqVUDmbA.Width, this.ERPNNXvTeH);
                    e.Graphics.DrawLine(pen, this.xLvNcuYWEj, 0, this.xLvNcuYWEj, this.ulfqVUDmbA.Height);
                }
                else
                {
                    int crossSize = 50;
                    e.Graphics.DrawLine(pen, this.xLvNcuYWEj - crossSize, this.ERPNNXvTeH, this.xLvNcuYWEj + crossSize, this.ERPNNXvTeH);
                    e.Graphics.DrawLine(pen, this.xLvNcuYWEj, this.ERPNNXvTeH - crossSize, this.xLvNcuYWEj, this.ERPNNXvTeH + crossSize);
                }
            }
            else
            {
                Brush brush;
                if (this.wdq9Pygv1Q.Checked)
                    brush = Brushes.DarkBlue;
                else
                    brush = Brushes.AntiqueWhite;
                e.Graphics.FillEllipse(brush, (float) (this.xLvNcuYWEj - this.PUbNosfq0k.SelectPixel), (float) (this.ERPNNXvTeH - this.PUbNosfq0k.SelectPixel), (float) (2 * this.PUbNosfq0k.SelectPixel), (float) (2 * this.PUbNosfq0k.SelectPixel));
            }
            switch (this.zI1Ndurbs2)
            {
                case FIsKonsol.x1WMmOq0ewDFErlnhT.Beginning:
                    break;
                case FIsKonsol.x1WMmOq0ewDFErlnhT.Select:
                    float x1 = this.ACVNrQSMpo[0];
                    float y1 = this.ACVNrQSMpo[1];
                    float x2 = (float) this.xLvNcuYWEj;
                    float y2 = (float) this.ERPNNXvTeH;
                    if (x1 > x2)
                        MyM.swap(ref x1, ref x2);
                    if (y1 > y2)
                        MyM.swap(ref y1, ref y2);
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.Yellow)), x1, y1, x2 - x1, y2 - y1);
                    e.Graphics.DrawRectangle(Pens.AntiqueWhite, x1, y1, x2 - x1, y2 - y1);
                    break;
                case FIsKonsol.x1WMmOq0ewDFErlnhT.Move:
                    PointF[] corner = new PointF[1]{ new PointF(this.ACVNrQSMpo[0], this.ACVNrQSMpo[1]) };
                    this.ulfqVUDmbA.g.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, corner);
                    float x3 = corner[0].X;
                    float y3 = corner[0].Y;
                    float x4 = (float) this.xLvNcuYWEj;
                    float y4 = (float) this.ERPNNXvTeH;
                    bool reversed = x3 > x4;
                    if (x3 > x4)
                        MyM.swap(ref x3, ref x4);
                    if (y3 > y4)
                        MyM.swap(ref y3, ref y4);
                    if (reversed)
                    {
                        GraphicsState gstate = e.Graphics.Save();
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, Color.LightGreen)), x3, y3, x4 - x3, y4 - y3);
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
                case FIsKonsol.x1WMmOq0ewDFErlnhT.MoveDone:
                    switch (this.SftNtrLe6o)
                    {
                        case 1:
                            break;
                        case 2:
                            GraphicsState state = e.Graphics.Save();
                            this.PUbNosfq0k.CopyVisibleArea(e.Graphics);
                            this.PUbNosfq0k.TranslDrw = new Vec2((double)(this.u45NI6RJ59.X - this.ACVNrQSMpo[0]), (double)(this.u45NI6RJ59.Y - this.ACVNrQSMpo[1]));
                            this.PUbNosfq0k.ToGraphics(e.Graphics, false, true);
                            e.Graphics.Restore(state);
                            break;
                    }
                    break;
                case FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing:
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommandButton_Click(object sender, System.EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;
            this.RunCommand(button.Name.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunCommand(string command)
        {
            if (this.zI1Ndurbs2 == FIsKonsol.x1WMmOq0ewDFErlnhT.Beginning || this.zI1Ndurbs2 == FIsKonsol.x1WMmOq0ewDFErlnhT.Select)
                this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing;
            switch (command)
            {
                case "butCadMove":
                    if (this.PUbNosfq0k.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtomove, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.MoveDone;
                    this.SftNtrLe6o = 1;
                    this.yj3qF3bgHj.Text = Dil.MoveSelectbasepoint;
                    this.yj3qF3bgHj.Visible = true;
                    return;
                case "butCadUndo":
                    return;
                case "butCadDel":
                    if (this.PUbNosfq0k.Entities.SelectedCount == 0)
                    {
                        MessageBox.Show(Dil.Noobjectselectedtodelete, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.PUbNosfq0k.Entities.SelectedDelete();
                    this.ResetCommand(true);
                    return;
                case "butZmWin":
                    this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Beginning;
                    this.yj3qF3bgHj.Text = Dil.ZoomWindowSelectFirstPoint;
                    this.yj3qF3bgHj.Visible = true;
                    return;
                case "butZmAll":
                    PointF[] oldOrigin = new PointF[1]{ new PointF(0.0f, (float) this.ulfqVUDmbA.Height) };
                    this.ulfqVUDmbA.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, oldOrigin);
                    float oldWidth = this.ulfqVUDmbA.g.VisibleClipBounds.Width;
                    float oldHeight = this.ulfqVUDmbA.g.VisibleClipBounds.Height;
                    this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g);
                    PointF[] newOrigin = new PointF[1]{ new PointF(0.0f, (float) this.ulfqVUDmbA.Height) };
                    this.ulfqVUDmbA.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, newOrigin);
                    float newWidth = this.ulfqVUDmbA.g.VisibleClipBounds.Width;
                    float newHeight = this.ulfqVUDmbA.g.VisibleClipBounds.Height;
                    this.AnimateZoom(oldOrigin[0].X, oldOrigin[0].Y, oldWidth, oldHeight, newOrigin[0].X, newOrigin[0].Y, newWidth, newHeight);
                    return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseWheel(object sender, MouseEventArgs e)
        {
            this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g, e);
            this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
            this.ulfqVUDmbA.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCommand(bool clearSelection)
        {
            if (clearSelection)
            {
                this.PUbNosfq0k.SelectAll(false);
                this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
            }
            this.yj3qF3bgHj.Visible = false;
            this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing;
            this.SftNtrLe6o = 0;
            this.ulfqVUDmbA.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimateZoom(float fromX, float fromY, float fromWidth, float fromHeight, float toX, float toY, float toWidth, float toHeight)
        {
            if (fromX == toX && fromY == toY && fromWidth == toWidth && fromHeight == toHeight)
                return;
            int steps = 200;
            int duration = 400;
            int startTick = Environment.TickCount;
            for (int step = 1; step <= steps; ++step)
            {
                if (step > 1)
                {
                    int elapsedStep = steps * (Environment.TickCount - startTick) / duration;
                    if (elapsedStep > step)
                    {
                        step = elapsedStep;
                        if (step > steps)
                            step = steps;
                    }
                }
                float x = toX * (float) step + fromX * (float) (steps - step);
                float y = toY * (float) step + fromY * (float) (steps - step);
                float width = toWidth * (float) step + fromWidth * (float) (steps - step);
                float height = toHeight * (float) step + fromHeight * (float) (steps - step);
                x /= (float) steps;
                y /= (float) steps;
                width /= (float) steps;
                height /= (float) steps;
                this.PUbNosfq0k.SetVisibleArea(this.ulfqVUDmbA.g, x, y, width, height);
                this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
                this.ulfqVUDmbA.Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseDown(object sender, MouseEventArgs e)
        {
            PointF[] cursor = new PointF[1]{ new PointF((float) this.xLvNcuYWEj, (float) this.ERPNNXvTeH) };
            this.ulfqVUDmbA.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, cursor);
            this.uwUNVWm0Cw = this.WyjN95m9yf;
            this.WyjN95m9yf = cursor[0];
            switch (e.Button)
            {
                case MouseButtons.Left:
                    switch (this.zI1Ndurbs2)
                    {
                        case FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing:
                            if (!this.yK9qG2BfOT.Checked)
                                return;
                            if (this.PUbNosfq0k.Select((double)this.WyjN95m9yf.X, (double)this.WyjN95m9yf.Y, true))
                            {
                                this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
                                this.ulfqVUDmbA.Refresh();
                                return;
                            }
                            this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Move;
                            this.ACVNrQSMpo = new float[4];
                            this.ACVNrQSMpo[0] = this.WyjN95m9yf.X;
                            this.ACVNrQSMpo[1] = this.WyjN95m9yf.Y;
                            this.yj3qF3bgHj.Text = Dil.SelectwinSelectsecondpoint;
                            this.yj3qF3bgHj.Visible = true;
                            return;
                        case FIsKonsol.x1WMmOq0ewDFErlnhT.Beginning:
                            this.ACVNrQSMpo = new float[4];
                            this.ACVNrQSMpo[0] = (float) e.X;
                            this.ACVNrQSMpo[1] = (float) e.Y;
                            this.yj3qF3bgHj.Visible = false;
                            this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Select;
                            return;
                        case FIsKonsol.x1WMmOq0ewDFErlnhT.Select:
                            this.ACVNrQSMpo[2] = (float) e.X;
                            this.ACVNrQSMpo[3] = (float) e.Y;
                            PointF[] corners = new PointF[3]{ new PointF(this.ACVNrQSMpo[0], this.ACVNrQSMpo[1]), new PointF(this.ACVNrQSMpo[2], this.ACVNrQSMpo[3]), new PointF(0.0f, (float) this.ulfqVUDmbA.Height) };
                            this.ulfqVUDmbA.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, corners);
                            if (corners[0].X < corners[1].X)
                            {
                                this.ACVNrQSMpo[0] = corners[0].X;
                                this.ACVNrQSMpo[2] = corners[1].X;
                            }
                            else
                            {
                                this.ACVNrQSMpo[0] = corners[1].X;
                                this.ACVNrQSMpo[2] = corners[0].X;
                            }
                            if (corners[0].Y < corners[1].Y)
                            {
                                this.ACVNrQSMpo[1] = corners[0].Y;
                                this.ACVNrQSMpo[3] = corners[1].Y;
                            }
                            else
                            {
                                this.ACVNrQSMpo[1] = corners[1].Y;
                                this.ACVNrQSMpo[3] = corners[0].Y;
                            }
                            this.ResetCommand(false);
                            this.AnimateZoom(corners[2].X, corners[2].Y, this.ulfqVUDmbA.g.VisibleClipBounds.Width, this.ulfqVUDmbA.g.VisibleClipBounds.Height, this.ACVNrQSMpo[0], this.ACVNrQSMpo[1], this.ACVNrQSMpo[2] - this.ACVNrQSMpo[0], this.ACVNrQSMpo[3] - this.ACVNrQSMpo[1]);
                            return;
                        case FIsKonsol.x1WMmOq0ewDFErlnhT.MoveDone:
                            if (!this.yK9qG2BfOT.Checked)
                                return;
                            switch (this.SftNtrLe6o)
                            {
                                case 1:
                                    ++this.SftNtrLe6o;
                                    this.ACVNrQSMpo = new float[4];
                                    this.ACVNrQSMpo[0] = this.WyjN95m9yf.X;
                                    this.ACVNrQSMpo[1] = this.WyjN95m9yf.Y;
                                    this.yj3qF3bgHj.Text = Dil.MoveSelectmovepoint;
                                    return;
                                case 2:
                                    this.PUbNosfq0k.Entities.SelectedMove(this.WyjN95m9yf.X - this.ACVNrQSMpo[0], this.WyjN95m9yf.Y - this.ACVNrQSMpo[1]);
                                    this.ResetCommand(true);
                                    return;
                            }
                            return;
                        case FIsKonsol.x1WMmOq0ewDFErlnhT.Move:
                            if (this.PUbNosfq0k.Select((double) this.ACVNrQSMpo[0], (double) this.ACVNrQSMpo[1], (double) this.WyjN95m9yf.X, (double) this.WyjN95m9yf.Y, true))
                                this.PUbNosfq0k.ToGraphics(this.ulfqVUDmbA.g);
                            this.ResetCommand(false);
                            return;
                    }
                    break;
                case MouseButtons.Right:
                    this.ResetCommand(true);
                    break;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FIsKonsol_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.Om6qwulH1G.Checked)
                Istinat.Properties.Settings.Default.CadMode = 0;
            else
                Istinat.Properties.Settings.Default.CadMode = 1;
            ShowZemSevAci(this, false);
            Istinat.Properties.Settings.Default.KagitDoku = this.wdq9Pygv1Q.Checked;
            this.K7j92KAWnH.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseEnter(object sender, System.EventArgs e) => Cursor.Hide();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Drawing_MouseLeave(object sender, System.EventArgs e) => Cursor.Show();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Mode_CheckedChanged(object sender, System.EventArgs e) => this.UpdateModeButtons();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateModeButtons()
        {
            this.zI1Ndurbs2 = FIsKonsol.x1WMmOq0ewDFErlnhT.Nothing;
            this.jvqqyxHAnP.Enabled = this.yK9qG2BfOT.Checked;
            this.ybDqCiACZo.Enabled = this.yK9qG2BfOT.Checked;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildModel()
        {
            PointF[] geomPnts = this.oUCNH9aefb.GeomPnts;
            int lastIndex = this.oUCNH9aefb.GeomNoktaSayisi;
            int length = lastIndex + 1;
            Vec2[] outline = new Vec2[length];
            double halfWidth = this.oUCNH9aefb.DUVARGEN / 2.0;
            this.sLMNpxkIZR.L5G98df8RT = new List<GLBuff4>();
            for (int index = 0; index < length; ++index)
            {
                outline[index] = new Vec2(geomPnts[index]);
                this.sLMNpxkIZR.L5G98df8RT.Add(new GLBuff4((double) geomPnts[index == length - 1 ? 0 : index + 1].X, halfWidth, (double) geomPnts[index == length - 1 ? 0 : index + 1].Y, (double) geomPnts[index].X, halfWidth, (double) geomPnts[index].Y, (double) geomPnts[index].X, -halfWidth, (double) geomPnts[index].Y, (double) geomPnts[index == length - 1 ? 0 : index + 1].X, -halfWidth, (double) geomPnts[index == length - 1 ? 0 : index + 1].Y));
            }
            this.sLMNpxkIZR.UK5V6YeluO = FIsAgir.tMhi5AIRrB(this.oUCNH9aefb, new Vec3((geomPnts[9].X + geomPnts[10].X) * 0.5, 0.0, (double) geomPnts[9].Y));
            this.sLMNpxkIZR.EPRVaSMdIn = FIsAgir.STIixOqCNn(this.oUCNH9aefb, new Vec2(geomPnts[1]), new Vec2(geomPnts[6]), geomPnts[3].Y - geomPnts[2].Y, halfWidth, out this.sLMNpxkIZR.hn69srcSRx, out this.sLMNpxkIZR.jLD9ziUODH);
            this.sLMNpxkIZR.Mi49ZxoDfV = new List<GLBuff4>();
            if (this.sLMNpxkIZR.jLD9ziUODH.Count == 0)
            {
                this.sLMNpxkIZR.Mi49ZxoDfV.Add(new GLBuff4((double) geomPnts[24].X + 0.1, halfWidth, (double) geomPnts[24].Y, (double) geomPnts[25].X, halfWidth, (double) geomPnts[25].Y, (double) geomPnts[25].X, -halfWidth, (double) geomPnts[25].Y, (double) geomPnts[24].X + 0.1, -halfWidth, (double) geomPnts[24].Y));
                this.sLMNpxkIZR.Mi49ZxoDfV.Add(new GLBuff4(-1.0, halfWidth, (double) geomPnts[18].Y, (double) geomPnts[19].X - 0.1, halfWidth, (double) geomPnts[19].Y, (double) geomPnts[19].X - 0.1, -halfWidth, (double) geomPnts[19].Y, -1.0, -halfWidth, (double) geomPnts[18].Y));
            }
            else
            {
                int index = this.sLMNpxkIZR.jLD9ziUODH.Count - 1;
                if ((double) this.sLMNpxkIZR.jLD9ziUODH[index].V2.Z < (double) geomPnts[9].Y)
                    this.sLMNpxkIZR.Mi49ZxoDfV.Add(new GLBuff4((double) geomPnts[24].X + 0.1, halfWidth, (double) geomPnts[24].Y, (double) geomPnts[25].X, halfWidth, (double) geomPnts[25].Y, (double) geomPnts[25].X, -halfWidth, (double) geomPnts[25].Y, (double) geomPnts[24].X + 0.1, -halfWidth, (double) geomPnts[24].Y));
                else
                    this.sLMNpxkIZR.Mi49ZxoDfV.Add(new GLBuff4(new Vec3((double) geomPnts[9].X + 0.1, halfWidth, (double) geomPnts[9].Y), this.sLMNpxkIZR.jLD9ziUODH[index].V2, this.sLMNpxkIZR.jLD9ziUODH[index].V3, new Vec3((double) geomPnts[9].X + 0.1, -halfWidth, (double) geomPnts[9].Y)));
                this.sLMNpxkIZR.Mi49ZxoDfV.Add(new GLBuff4(this.sLMNpxkIZR.jLD9ziUODH[0].V1, new Vec3((double) geomPnts[19].X - 0.1, halfWidth, (double) geomPnts[19].Y), new Vec3((double) geomPnts[19].X - 0.1, -halfWidth, (double) geomPnts[19].Y), this.sLMNpxkIZR.jLD9ziUODH[0].V4));
            }
            this.sLMNpxkIZR.mPk9f1nZH1 = new List<GLBuff4>();
            if (this.oUCNH9aefb.WL > 0.0)
            {
                double XESI = 0.0;
                double YOET = 0.0;
                double waterLevel = this.oUCNH9aefb.WL + (double) geomPnts[4].Y;
                MyM.KesisimLL((double) geomPnts[8].X, (double) geomPnts[8].Y, (double) geomPnts[9].X, (double) geomPnts[9].Y, 0.0, waterLevel, 10.0, waterLevel, ref XESI, ref YOET, true);
                this.sLMNpxkIZR.mPk9f1nZH1.Add(new GLBuff4(XESI + 0.1, halfWidth - 0.1f, waterLevel, (double) (geomPnts[24].X + 1f), halfWidth - 0.1f, waterLevel, (double) (geomPnts[24].X + 1f), -halfWidth + 0.1f, waterLevel, XESI + 0.1, -halfWidth + 0.1f, waterLevel));
            }
            List<Vec2> triangles;
            bool meshed = EskiGenel.GraphMesh((IList<Vec2>) outline, out triangles);
            this.sLMNpxkIZR.g1r94MgYRu = new List<GLBuff3>();
            if (!meshed)
                return;
            for (int index = 0; index < triangles.Count; index += 3)
                this.sLMNpxkIZR.g1r94MgYRu.Add(new GLBuff3(triangles[index].X, halfWidth, triangles[index].Y, triangles[index + 1].X, halfWidth, triangles[index + 1].Y, triangles[index + 2].X, halfWidth, triangles[index + 2].Y));
            Vec3 offset = new Vec3(0.0, -this.oUCNH9aefb.DUVARGEN, 0.0);
            for (int index = this.sLMNpxkIZR.g1r94MgYRu.Count - 1; index > -1; --index)
                this.sLMNpxkIZR.g1r94MgYRu.Add(this.sLMNpxkIZR.g1r94MgYRu[index].Copy(offset, true));
            WorkVolume workVolume = new WorkVolume();
            workVolume.Add(this.sLMNpxkIZR.g1r94MgYRu);
            this.MK2NYHj9mA = triangles;
            this.K7j92KAWnH.GLProp.v.ChangeObjBox(workVolume.WrkVlm);
            if (this.R7UNGqdJit)
                return;
            this.K7j92KAWnH.ZoomAll(true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FIsKonsol_Shown(object sender, System.EventArgs e)
        {
            if (this.oUCNH9aefb == null || this.MK2NYHj9mA == null)
                return;
            this.jmvcWOkhAB(false);
        }
    }
}

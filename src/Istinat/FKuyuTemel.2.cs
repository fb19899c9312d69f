using System;
using System.Windows.Forms;
using Genel;
using Istinat.Optim.Services;
using System.Drawing;

namespace Istinat
{
    public partial class FKuyuTemel : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void LKxAzBCi2t(bool skipIfUnchanged)
        {
            if (HN8HoWcf4b.SelectedTab != gkeH1b6mlJ)
                return;
            if (skipIfUnchanged && VQBoxCNnwg == Pmro48G7mg && VQBoxCNnwg != WallGen.umqbSE0geatZqEWZ7j.a)
                return;
            VQBoxCNnwg = Pmro48G7mg;

            switch (Pmro48G7mg)
            {
                case WallGen.umqbSE0geatZqEWZ7j.U:
                    nPNogep832.SekilCiz(zDC1rvgylj.g, WallGen.umqbSE0geatZqEWZ7j.U);
                    if (nPNogep832.Sonuclar.solved)
                    {
                        NHe1REAVmH.Clear();
                        NHe1REAVmH.Width = ((6 * 50) + 26);
                        NHe1REAVmH.Columns.Add(Dil.Dilim);
                        NHe1REAVmH.Columns.Add(Dil.Angle + " 1");
                        NHe1REAVmH.Columns.Add(Dil.Angle + " 2");
                        NHe1REAVmH.Columns.Add("Wt");
                        NHe1REAVmH.Columns.Add("Tan(PHI)");
                        NHe1REAVmH.Columns.Add("Wt Sin(A2)");
                        NHe1REAVmH.Columns.Add("Wt Cos(A2) Tan(PHI)");
                        NHe1REAVmH.Columns[NHe1REAVmH.Columns.Count - 1].Width *= 2;
                        double tanDry = Math.Tan(nPNogep832.PhiDry), tanWet = Math.Tan(nPNogep832.PhiWet);
                        double resisting = 0, driving = 0, sumResisting = 0, sumDriving=0;
                        for (int index = 0; index < nPNogep832.Sonuclar.data.SliceWeights.Count; index++)
                        {
                            ListViewItem item = new ListViewItem((index + 1).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(nPNogep832.Sonuclar.data.KritikAcilar[index], Units.DimensionEnum.Angle)).ToString());
                            if (nPNogep832.Sonuclar.data.SliceAngles[index] > Math.PI)
                                item.SubItems.Add(Bir.Round4(Units.FromSI(nPNogep832.Sonuclar.data.SliceAngles[index] - 2 * Math.PI, Units.DimensionEnum.Angle)).ToString());
                            else
                                item.SubItems.Add(Bir.Round4(Units.FromSI(nPNogep832.Sonuclar.data.SliceAngles[index], Units.DimensionEnum.Angle)).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(nPNogep832.Sonuclar.data.SliceWeights[index], Units.DimensionEnum.Force)).ToString());
                            resisting = nPNogep832.Sonuclar.data.SliceWeights[index] * Math.Cos(nPNogep832.Sonuclar.data.SliceAngles[index]);
                            driving = nPNogep832.Sonuclar.data.SliceWeights[index] * Math.Sin(nPNogep832.Sonuclar.data.SliceAngles[index]);
                            if (nPNogep832.Sonuclar.data.UnderWL[index])
                            {
                                item.SubItems.Add(Bir.Round4(tanWet).ToString());
                                resisting *= tanWet;
                            }
                            else
                            {
                                item.SubItems.Add(Bir.Round4(tanDry).ToString());
                                resisting *= tanDry;
                            }
                            sumResisting += resisting;
                            sumDriving+=driving;
                            item.SubItems.Add(Bir.Round4(Units.FromSI(driving, Units.DimensionEnum.Force)).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(resisting, Units.DimensionEnum.Force)).ToString());
                            NHe1REAVmH.Items.Add(item);                            
                        }
                        ListViewItem totalItem = new ListViewItem("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add(Dil.Toplam);
                        totalItem.SubItems.Add(Bir.Round4(Units.FromSI(sumDriving, Units.DimensionEnum.Force)).ToString());
                        totalItem.SubItems.Add(Bir.Round4(Units.FromSI(sumResisting, Units.DimensionEnum.Force)).ToString());
                        NHe1REAVmH.Items.Add(totalItem);
                        if (!NHe1REAVmH.Visible)
                            NHe1REAVmH.Visible = true;
                    }
                    else if (NHe1REAVmH.Visible)
                        NHe1REAVmH.Visible = false;
                    break;
                case WallGen.umqbSE0geatZqEWZ7j.Q: case WallGen.umqbSE0geatZqEWZ7j.T: case WallGen.umqbSE0geatZqEWZ7j.W: case WallGen.umqbSE0geatZqEWZ7j.S:
                    this.UBjoZEmI32 = nPNogep832.SekilCiz(zDC1rvgylj.g, Pmro48G7mg); 
                    break;
                case WallGen.umqbSE0geatZqEWZ7j.a:
                    break;
                default:
                    throw new ArgumentException();
            }
            HBJo60ny4C();
            if (AmY1HeIHkn.Visible)
            {
                PointF[] points = new PointF[] { UBjoZEmI32[9].ToPointF, UBjoZEmI32[10].ToPointF };
                zDC1rvgylj.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, points);
                AmY1HeIHkn.Left = (Int32)points[0].X + 30;
                if (AmY1HeIHkn.Left > zDC1rvgylj.Width * 0.4)
                    AmY1HeIHkn.Left = (Int32)points[0].X - AmY1HeIHkn.Width - 30;
                AmY1HeIHkn.Top = (Int32)points[0].Y + 30;
                w4g1uH1RcY.Left = (Int32)points[1].X + 30;
                w4g1uH1RcY.Top = (Int32)points[1].Y;
            }
            zDC1rvgylj.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void HBJo60ny4C()
        {         
            byte[] flags = new byte[10];
            if (nPNogep832.Sonuclar.solved)
            {
                switch (Pmro48G7mg)
                {
                    case WallGen.umqbSE0geatZqEWZ7j.a: break;
                    case WallGen.umqbSE0geatZqEWZ7j.Q: break;
                    case WallGen.umqbSE0geatZqEWZ7j.T: break;
                    case WallGen.umqbSE0geatZqEWZ7j.U: flags[2] = 2; break;
                    case WallGen.umqbSE0geatZqEWZ7j.W: flags[0] = 1; flags[3] = 1; break;
                    case WallGen.umqbSE0geatZqEWZ7j.S: break;
                    default:
                        throw new ArgumentException();
                }
            }
            for (int index = 1; index < nPNogep832.Sonuclar.bars.Length; index++)
                if (nPNogep832.Sonuclar.bars[index].Section == null)
                    E6BoneYUhp[index].Visible = false;
                else
                {
                    E6BoneYUhp[index].Visible = flags[0] == 1;
                    if (E6BoneYUhp[index].Visible)
                    {
                        PointF[] points = new PointF[] { UBjoZEmI32[10+index].ToPointF};
                        zDC1rvgylj.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, points);
                        XBgoayy4XH(index);
                        E6BoneYUhp[index].Left = (Int32)points[0].X - E6BoneYUhp[index].Width / 2;
                        E6BoneYUhp[index].Top = (Int32)points[0].Y - E6BoneYUhp[index].Height / 2;
                        E6BoneYUhp[index].BringToFront();
                    }
                }
            this.il31oZIWTC.BringToFront();
            this.h4s1dcQm7C.BringToFront();
            if (this.il31oZIWTC.Visible != (flags[1] == 1))
            {
                this.il31oZIWTC.Visible = flags[1] == 1;
                this.h4s1dcQm7C.Visible = this.il31oZIWTC.Visible;
            }
            if (NHe1REAVmH.Visible != (flags[2] == 1) && flags[2] != 2)
                NHe1REAVmH.Visible = flags[2] == 1;
            if (AmY1HeIHkn.Visible != (flags[3] == 1))
                AmY1HeIHkn.Visible = flags[3] == 1;
            if (w4g1uH1RcY.Visible != (flags[3] == 1))
                w4g1uH1RcY.Visible = flags[3] == 1;
            this.IwN1FjCiUM.Visible = Pmro48G7mg == WallGen.umqbSE0geatZqEWZ7j.T;
            if (IwN1FjCiUM.Visible)
                P8EoAORqeZ();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void XBgoayy4XH(int index)
        {
            String text = "ø" + nPNogep832.Sonuclar.bars[index].Section.Diameter + " / " +
                  nPNogep832.Sonuclar.bars[index].Section.Spacing() * 100f;
            WallResults.SectionDesign.DesignError result = nPNogep832.UOnYILRvJw(index);
            E6BoneYUhp[index].Text = text;
            if (result == default(WallResults.SectionDesign.DesignError))
                this.E6BoneYUhp[index].BackColor = Color.GreenYellow;
            else
                this.E6BoneYUhp[index].BackColor = Color.Coral;
            this.E6BoneYUhp[index].Text = Dil.Mark + ":" +
                nPNogep832.Sonuclar.bars[index].Code + " --> " + this.E6BoneYUhp[index].Text;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void Tv9olPbVIW(object sender, EventArgs e)
        {
            this.PBS1cppkV3.Text = " ";
            V4Lom5JvKC.Entities.GroupSelect = Dbd1eQZWOi.Checked;
            if (HN8HoWcf4b.SelectedTab == gkeH1b6mlJ)
                DXCAf3vKsp();
            else if (HN8HoWcf4b.SelectedTab == UEoHheOyX8)
                x7Uo3q9Axs(true);
            else if (HN8HoWcf4b.SelectedTab == vhxHH2IL3R)
                this.LMGHcVsxOX.Draw3D();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void sVQoR1d65V(object sender, EventArgs e)
        {
            LKxAzBCi2t(false);
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void H7UoiAlSSD(object sender, MouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
                kynowyQDSh(true, e.X, e.Y);
            BMVosHuKKH = new Vec2(e.X, e.Y);
            PointF[] points = new PointF[] { new PointF((float)BMVosHuKKH.X, (float)BMVosHuKKH.Y)};
            zDC1rvgylj.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, points);
            this.PBS1cppkV3.Text = "X: " + Bir.Round4(Units.FromSI(points[0].X, Units.DimensionEnum.Length)) + "   Y: " + Bir.Round4(Units.FromSI(points[0].Y, Units.DimensionEnum.Length));
            this.PBS1cppkV3.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void OleoKB8cxj(object sender, EventArgs e)
        {
            this.TCoHp3cDEf.ForceReDraw();
            Rb5Ayir9j1(sender);
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void Lq0oMwhYOf(object sender, MouseEventArgs e)
        {
            if (e.X < 5)
            {
                MTnoDOye2h = -1;
                Rclo82l140[0].X = this.IwN1FjCiUM.Width;
                Rclo82l140[0].Y = this.IwN1FjCiUM.Height;
                Rclo82l140[1].X = e.X;
                Rclo82l140[1].Y = e.Y;
            }
            else if (e.X > this.IwN1FjCiUM.Width - 5)
            {
                MTnoDOye2h = 1;
                Rclo82l140[0].X = this.IwN1FjCiUM.Width;
                Rclo82l140[0].Y = this.IwN1FjCiUM.Height;
                Rclo82l140[1].X = this.IwN1FjCiUM.Width - e.X;
                Rclo82l140[1].Y = this.IwN1FjCiUM.Height - e.Y;
            }
            else
            {
                MTnoDOye2h = 0;
                Rclo82l140[0].X = e.X;
                Rclo82l140[0].Y = e.Y;
                Rclo82l140[1].X = this.IwN1FjCiUM.Left + e.X;
                Rclo82l140[1].Y = this.IwN1FjCiUM.Top + e.Y;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void pDgo72GDsq(object sender, MouseEventArgs e)
        {
            if (e.X > this.IwN1FjCiUM.Width - 5 || e.X < 5)
                this.IwN1FjCiUM.Cursor = Cursors.SizeWE;
            else
                this.IwN1FjCiUM.Cursor = Cursors.NoMove2D;
            if(e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            if (MTnoDOye2h < 0)
            {
                Int32 w = (Int32)(Rclo82l140[1].X - e.X + this.IwN1FjCiUM.Width);
                if (w < 20 || w == this.IwN1FjCiUM.Width)
                    return;
                Single right = this.IwN1FjCiUM.Left + this.IwN1FjCiUM.Width;
                this.IwN1FjCiUM.Width = w;
                this.IwN1FjCiUM.Left = (Int32)(right - this.IwN1FjCiUM.Width);
            }
            else if (MTnoDOye2h > 0)
            {
                Int32 w = (Int32)(Rclo82l140[1].X + e.X);
                if (w < 20 || w == this.IwN1FjCiUM.Width)
                    return;
                this.IwN1FjCiUM.Width = w;
            }
            else
            {
                Single x = this.IwN1FjCiUM.Left + e.X - Rclo82l140[1].X;
                Single y = this.IwN1FjCiUM.Top + e.Y - Rclo82l140[1].Y;
                this.IwN1FjCiUM.Left = (Int32)(Rclo82l140[1].X + x - Rclo82l140[0].X);
                this.IwN1FjCiUM.Top = (Int32)(Rclo82l140[1].Y + y - Rclo82l140[0].Y);
            }
        }        
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void P8EoAORqeZ()
        {
            if (UBjoZEmI32 == null)
                return;
            if (UBjoZEmI32.Length < 5)
                return;
            if(UBjoZEmI32[0].X <= 0)
                return;
            if(UBjoZEmI32[0].Y <= 0)
                return;
            Double scale = (IwN1FjCiUM.Width - 1) / UBjoZEmI32[0].X;
            String lengthText = Bir.Round4(Units.FromSI(scale, Units.DimensionEnum.Length)) + Units.ElementInTxt;
            String ratioText = Bir.Round4(Units.FromSI(scale / UBjoZEmI32[0].Y, Units.DimensionEnum.Force)) + Units.Forcein;
            this.PBS1cppkV3.Text = ratioText + " / " + lengthText;
            this.IwN1FjCiUM.Text = ratioText;
            if (IwN1FjCiUM.Width > 70)
                IwN1FjCiUM.Text += Arayuz.nl + lengthText;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void P3Hooub8l0(object sender, EventArgs e)
        {
            this.IwN1FjCiUM.Width = 100;
            this.IwN1FjCiUM.Top = 10;
            this.IwN1FjCiUM.Left = this.zDC1rvgylj.Width - this.IwN1FjCiUM.Width - this.IwN1FjCiUM.Top;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void antoHp18mr(object sender, EventArgs e)
        {
            P8EoAORqeZ();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void vwBo1WlEyY(object sender, EventArgs e)
        {
            if (hw4oPF56sT) return;
            RadioButton radio = sender as RadioButton;
            if (radio == null)
                return;
            if (!radio.Checked)
                return;
            Int32 flag = (Int32)(Math.Pow(2, 1) + Math.Pow(2, 11) + Math.Pow(2, 12));            
            if (zyn1pJNx1t.Equals(sender))            
                nPNogep832.O3gp32N3P9 = 1;
            
            else if (TA41YTkDKQ.Equals(sender))
                nPNogep832.O3gp32N3P9 = 2;
            
            else if (wyp11gcCCW.Equals(sender))
                nPNogep832.O3gp32N3P9 = 3;
            
            else if (HXD15kLYpp.Equals(sender))
            {
                nPNogep832.MTFpTTC12C = 1;
                flag = (Int32)Math.Pow(2, 5);
            }
            else if (pW31hMXkmr.Equals(sender))
            {
                nPNogep832.MTFpTTC12C = 2;
                flag = (Int32)(Math.Pow(2, 5) + Math.Pow(2, 6));
            }
            else if (B6Y1b9TtjZ.Equals(sender))
            {
                nPNogep832.MTFpTTC12C = 3;
                flag = (Int32)(Math.Pow(2, 5) + Math.Pow(2, 6) + Math.Pow(2,7));
            }
            else
                throw new ArgumentException();            
            nPNogep832.KesitHesap((Genel.Arayuz.List2<ResInfo>)null, flag);
            LKxAzBCi2t(false);                            
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void d3BoYLUOSf(object sender, DataGridViewCellEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void Tefopsgxrk(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.il31oZIWTC.SelectedCells.Count == 0)
                return;
            Int32 index = (Int32)il31oZIWTC.Tag;
            Byte column = (Byte)il31oZIWTC.SelectedCells[0].OwningColumn.Tag;
            Single ratio = (Single)MyM.SayiYap(il31oZIWTC.SelectedCells[0].OwningRow.Tag.ToString());
            ratio /= 100;
            nPNogep832.Sonuclar.bars[index].Section.f5bO4Q1CtA(column, ratio, 0f);
            XBgoayy4XH(index);
            MPyA8YL5a8(index);
            this.DXCAf3vKsp();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void CP1odDxseT(object sender, EventArgs e)
        {
            pomoBDAe5Q = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void Dv6orHBALp(object sender, EventArgs e)
        {
            pomoBDAe5Q = false;
            this.il31oZIWTC.Visible = false;
            this.h4s1dcQm7C.Visible = false;
            NHe1REAVmH.Visible = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void FyTotWc87Y(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.A:
                    this.uAZocrpTIq("butZmAll");
                    break;
                case System.Windows.Forms.Keys.W:
                    uAZocrpTIq("butZmWin");
                    break;
                case System.Windows.Forms.Keys.M:
                    uAZocrpTIq("butCadMove");
                    break;
                case System.Windows.Forms.Keys.D:
                case System.Windows.Forms.Keys.Delete:
                    uAZocrpTIq("butCadDel");
                    break;
                case System.Windows.Forms.Keys.Escape:
                    x7Uo3q9Axs(true);
                    break;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void xDloOlkw9s(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Single scale = V4Lom5JvKC.CizimOrani;
            if (e.Delta > 0)
                scale *= 1.3f;
            else
                scale /= 1.3f;
            PointF[] before = new PointF[] { new PointF((Single)c3HHlA6XNr, (Single)aSyHRvLLX5) };
            amj1Ghlfro.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, before);
            V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g, before[0], scale);
            PointF[] after = new PointF[] { new PointF((Single)c3HHlA6XNr, (Single)aSyHRvLLX5) };
            amj1Ghlfro.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, after);
            V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g, after[0].X - before[0].X, after[0].Y - before[0].Y);
            V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
            amj1Ghlfro.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void x7Uo3q9Axs(Boolean clearSelection)
        {
            if (clearSelection)
            {
                V4Lom5JvKC.SelectAll(false);
                V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
            }
            xFS1J4B72F.Visible = false;
            tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.y;
            gUdHaHb7vX = 0;            
            this.amj1Ghlfro.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void ya3oTfbYWT(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if(button == null)
                return;
            uAZocrpTIq(button.Name.ToString());
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void uAZocrpTIq(String command)
        {
            if(tm5ozaJsMf == YnHpZOvWqcaUHYPBF7.H || tm5ozaJsMf == YnHpZOvWqcaUHYPBF7.N)
                tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.y;
            switch (command)
            {
                case "butCadMove":
                    if (V4Lom5JvKC.Entities.SelectedCount == 0)
                        MessageBox.Show(Dil.Noobjectselectedtomove, 
                            Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.S;
                        gUdHaHb7vX = 1;                       
                        xFS1J4B72F.Text = Dil.MoveSelectbasepoint;
                        xFS1J4B72F.Visible = true;
                    }
                    break;
                case "butCadUndo":
                    break;
                case "butCadDel":
                    if (V4Lom5JvKC.Entities.SelectedCount == 0)
                        MessageBox.Show(Dil.Noobjectselectedtodelete, 
                            Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        V4Lom5JvKC.Entities.SelectedDelete();
                        x7Uo3q9Axs(true);
                    }
                    break;
                case "butZmWin":
                    tm5ozaJsMf = YnHpZOvWqcaUHYPBF7.H;                
                    xFS1J4B72F.Text = Dil.ZoomWindowSelectFirstPoint;                
                    xFS1J4B72F.Visible = true;
                    break;
                case "butZmAll":
                    PointF[] oldCorner = new PointF[] { new PointF(0, amj1Ghlfro.Height) };
                    amj1Ghlfro.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, oldCorner);
                    Single oldWidth = amj1Ghlfro.g.VisibleClipBounds.Width;
                    Single oldHeight = amj1Ghlfro.g.VisibleClipBounds.Height;
                    V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g);
                    PointF[] newCorner = new PointF[] { new PointF(0, amj1Ghlfro.Height) };
                    amj1Ghlfro.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, newCorner);
                    Single newWidth = amj1Ghlfro.g.VisibleClipBounds.Width;
                    Single newHeight = amj1Ghlfro.g.VisibleClipBounds.Height;
                    M1uoNVLb6u(oldCorner[0].X, oldCorner[0].Y, oldWidth, oldHeight, newCorner[0].X, newCorner[0].Y, 
                        newWidth, newHeight);
                    break;
            }
        }                                
    }
}

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Genel;
using static Genel.Tools3D;
using System.Drawing;
using nDrawing;
using OpenTK.Graphics.OpenGL;

namespace Istinat
{
    public partial class FKuyuTemel : Form
    {
        void pGDAm3aevw(bool flag)
        {
            Color faceColor = Color.Silver;
            Color wireColor = Color.Gray;
            GLProperties glProp = LMGHcVsxOX.GLProp;
            if (ekWobwc4FG)
            {
                LMGHcVsxOX.MakeCurrent();
            }
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(0.4f, 1);
            GL.Color3(wireColor);
            GL.Begin(BeginMode.Lines);
            foreach (var item in ynYoeTrwYX)
            {
                item.CallGLVertexWireFrame();
            }
            GL.End();

            GL.Begin(BeginMode.Quads);
            foreach (var item in ynYoeTrwYX)
            {
                GL.Color3(item.LightCol(faceColor, glProp));
                item.CallGLVertex();
            }
            GL.End();
            {
                Color renk;
                if (IpJoW17T6X)
                {
                    renk = Color.GreenYellow;
                }
                else
                {
                    renk = Color.OrangeRed;
                }

                GL.Begin(BeginMode.Triangles);
                foreach (var item in iAWoEUhZxQ)
                {
                    GL.Color3(item.LightCol(renk, LMGHcVsxOX.GLProp));
                    item.CallGLVertex();
                }
                GL.End();

                byte[] renk3b = new byte[] { 150, 200, 100, 250 };
                GL.Enable(EnableCap.Blend);
                GL.Color4(renk3b);
                GL.Begin(BeginMode.Quads);
                foreach (var item in WKTojKNMLG)
                {
                    item.CallGLVertex();
                }
                GL.End();

                GL.Disable(EnableCap.Blend);
            }
        }

        void yZtAnqCI3g(object sender, EventArgs e)
        {
            if (j5mHXeat7v.Equals(sender))
            {
                DialogResult cevap = DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel);
                if (cevap == DialogResult.Cancel)
                {
                    return;
                }
                FBaslangic.OpenPath = "_new";
                Close();
            }
            else if (Gd4HUIXvRG.Equals(sender))
            {//Harici Kaydet
                if (Arayuz.DemoWarning())
                    return;
                SaveFileDialog d = new SaveFileDialog();
                d.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                d.ShowDialog(this);
                String path = d.FileName;
                if (path != "")
                {
                    FBaslangic.PIyRbmfR2T(path, nPNogep832, true);
                    GIKoL0sAPL = Environment.TickCount;
                }
            }
            else if (JKeHgnrvT5.Equals(sender))
            {//Dosyadan Oku
                OpenFileDialog d = new OpenFileDialog();
                d.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                d.ShowDialog(this);
                String path = d.FileName;
                if (path != "")
                {
                    if (FBaslangic.gvuRe0QZHS(path) != "KuyuTem")
                    {
                        FBaslangic.OpenPath = path;
                        Close();
                        return;
                    }
                    else
                    {
                        Arayuz.DosyaOkumaSonucu SonucDegeri;
                        WallGen okunan = FBaslangic.Uo5RuXpaIj(path, out SonucDegeri);
                        SonucDegeri.HataUyariBildir(FBaslangic.OpenPath);
                        if (okunan != null)
                        {
                            nPNogep832 = (j4PO4MoQFIvUkL6M1Y.khouX0k8UDT6t1QRhD)(object)okunan;
                            KiaAF1acF1(true, !nPNogep832.Sonuclar.solved);
                            this.Text = path + " - " + PQjo5W1sNa;
                        }
                    }
                    GIKoL0sAPL = Environment.TickCount;
                }
            }
            else if (gt5HmTZl3s.Equals(sender))
            {//Parametreler
                FOptions f = new FOptions(nPNogep832);
                f.ShowDialog(this);
                a2JALRQsq4(true);
                nPNogep832.Analiz(null);
                u81AgbF6c0();
                QYWAG2Io1n();
            }
        }

        void a2JALRQsq4(bool toControl)
        {
            if (toControl)
            {
                if (nPNogep832.SolvingOpt.SeisSoilAlwStrMultp == 1.0)
                {
                    lq61vZp2Xi.SelectedIndex = 1;
                }
                else if (nPNogep832.SolvingOpt.SeisSoilAlwStrMultp == 1.5)
                {
                    lq61vZp2Xi.SelectedIndex = 0;
                }
                else
                {
                    lq61vZp2Xi.Text = nPNogep832.SolvingOpt.SeisSoilAlwStrMultp.ToString();
                }
            }
            else
            {
                if (hw4oPF56sT)
                {
                    return;
                }
                switch (lq61vZp2Xi.SelectedIndex)
                {
                    case 0:
                        nPNogep832.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
                        break;
                    case 1:
                        nPNogep832.SolvingOpt.SeisSoilAlwStrMultp = 1.0;
                        break;
                    default:
                        nPNogep832.SolvingOpt.SeisSoilAlwStrMultp = MyM.SayiYap(lq61vZp2Xi);
                        if (nPNogep832.SolvingOpt.SeisSoilAlwStrMultp <= 0)
                        {
                            nPNogep832.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
                            lq61vZp2Xi.Text = nPNogep832.SolvingOpt.SeisSoilAlwStrMultp.ToString();
                        }
                        break;
                }
                nPNogep832.SendEvent(nPNogep832);
            }
        }

        void JQWADg2Rej(object sender, EventArgs e)
        {
            a2JALRQsq4(false);
        }

        void GWwAP3EbZs(object sender, KeyEventArgs e)
        {
            a2JALRQsq4(false);
        }

        void rRMAWUKyTr(object sender, MouseEventArgs e)
        {
            if (GIKoL0sAPL != 0)
            {
                GIKoL0sAPL = 0;
            }
        }

        void U5SAeYO1Qc(object sender, MouseEventArgs e)
        {
            if (GIKoL0sAPL != 0)
            {
                if (Environment.TickCount - GIKoL0sAPL < 1000)
                {
                    return;
                }
                GIKoL0sAPL = 0;
            }
        }

        void ghMAjOMC7B(object sender, EventArgs e)
        {
            hI8AEFGHpS();
            u81AgbF6c0();
            XJaAufJTlW(null, null);
            HN8HoWcf4b.SelectedIndex = 2;
        }
        void hI8AEFGHpS()
        {
            Arayuz.List2<ResInfo> list = new Arayuz.List2<ResInfo>();

            if (nPNogep832.SolvingOpt.CheckValues())
            {
                nPNogep832.Analiz(list);
                raG1Oxp221.Clear();
                raG1Oxp221.BackColor = Color.White;
                foreach (ResInfo item in list)
                {
                    switch (item.Flag)
                    {
                        case ResInfo.InfoTip.Hata:
                            raG1Oxp221.SelectionBackColor = Color.Red;
                            break;

                        case ResInfo.InfoTip.Uyari:
                            raG1Oxp221.SelectionColor = Color.Red;
                            raG1Oxp221.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;

                        case ResInfo.InfoTip.Baslik:
                            raG1Oxp221.SelectionColor = Color.Blue;
                            raG1Oxp221.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;

                        case ResInfo.InfoTip.Vurgu:
                            raG1Oxp221.SelectionColor = Color.Olive;
                            raG1Oxp221.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;
                        
                        case ResInfo.InfoTip.Bilgi:
                            raG1Oxp221.SelectionColor = Color.Orange;
                            break;
                        
                        case ResInfo.InfoTip.Normal:
                            break;
                        
                        default:
                            break;
                    }
                    if (item.Flag == ResInfo.InfoTip.Normal)
                    {
                        raG1Oxp221.AppendText("   " + item.Comment + "\n");
                    }
                    else
                    {
                        raG1Oxp221.SelectionFont = new Font("Verdana", 10F, FontStyle.Bold);
                        raG1Oxp221.AppendText(item.Comment + "\n");
                    }
                }
                nPNogep832.RaporluAnalizYapildi = true;
                QYWAG2Io1n();
            }
            else
            {
                MessageBox.Show(Dil.BazıAyarlarGeçersiz);
            }
        }

        void w2FAB7wmQl(object sender, EventArgs e)
        {
            bool showPanel = false;
            if (sender.Equals(uoNHZMeTV8))
            {
                showPanel = true;
            }
            else if (sender.Equals(lUN1aJJgSv))
            {
                Pmro48G7mg = WallGen.umqbSE0geatZqEWZ7j.Deprem;
                LKxAzBCi2t(e != null);
            }
            else if (sender.Equals(XAV16V99B7))
            {
                Pmro48G7mg = WallGen.umqbSE0geatZqEWZ7j.Deprem_Zemindesuyu;
                LKxAzBCi2t(e != null);
            }
            else if (sender.Equals(ss9HzWvPog))
            {
                showPanel = false;
            }
            else if (sender.Equals(zk5HfW6tYd))
            {
                Pmro48G7mg = WallGen.umqbSE0geatZqEWZ7j.ZeminYuzeyi;
                LKxAzBCi2t(e != null);
            }
            else if (sender.Equals(qWLH4mITha))
            {
                Pmro48G7mg = WallGen.umqbSE0geatZqEWZ7j.Zemin;
                LKxAzBCi2t(e != null);
            }
            else if (sender.Equals(Pf81EMbl9Y))
            {
                Pmro48G7mg = WallGen.umqbSE0geatZqEWZ7j.Su_Yuzeyi;
                LKxAzBCi2t(e != null);
            }
            else if (sender.Equals(mW2HxKeQwL) || sender.Equals(E4r1PZ3hXl))
            {
                if (nPNogep832.RaporluAnalizYapildi)
                {
                    HN8HoWcf4b.SelectedIndex = 3;
                    nycAbtNjUY();
                }
                else
                {
                    MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else if (sender.Equals(ln3Hs7x8Ix))
            {
                if (nPNogep832.RaporluAnalizYapildi)
                {
                    HN8HoWcf4b.SelectedIndex = 2;
                }
                else
                {
                    MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else if (sender.Equals(VuTH8YPNnQ))
            {
                HN8HoWcf4b.SelectedIndex = 0;
                return;
            }
            else if (tZY123yr10.Equals(sender))
            {
                if (ModifierKeys == Keys.Control)
                {
                    OpenFileDialog d = new OpenFileDialog();
                    d.Filter = "AutoCAD DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
                    d.ShowDialog(this);
                    if (d.FileName != "")
                    {
                        V4Lom5JvKC = new DrawingBase();
                        DrawingBase.LoadDXF(d.FileName, V4Lom5JvKC);

                        uAZocrpTIq(tFU1L4gZ9V.Name.ToString());
                        return;
                    }
                }
                if (Arayuz.DemoWarning())
                    return;
                SaveFileDialog d1 = new SaveFileDialog();
                d1.Filter = "AutoCAD 2000 DXF (*.dxf)|*.dxf|AutoCAD R12 DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
                if (Properties.Settings.Default.LastDxfVerSaved == 12)
                {
                    d1.FilterIndex = 2;
                }
                else
                {
                    d1.FilterIndex = 1;
                }
                d1.ShowDialog(this);
                String path = d1.FileName;
                if (path != "")
                {
                    if (d1.FilterIndex == 2)
                    {
                        DrawingBase.DXFSaveVer = SupportedDxfSave.DXF12;
                        Properties.Settings.Default.LastDxfVerSaved = 12;
                    }
                    else
                    {
                        DrawingBase.DXFSaveVer = SupportedDxfSave.DXF2000v3;
                        Properties.Settings.Default.LastDxfVerSaved = 2000;
                    }
                    if (!V4Lom5JvKC.SaveCAD(path))
                    {
                        DialogBox.MessageBox("Could not save file: " + path);
                        return;
                    }
                    if (Arayuz.Debugging)
                    {
                        string handle = DrawingBase.CheckEntHandNum(path);
                        if (handle != "")
                        {
                            DialogBox.MessageBox("Handle Kullanımda: " + handle);
                        }
                    }
                }
                return;
            }
            else
            {
                throw new ArgumentException();
            }
            ae71t4uLO6.Visible = showPanel;
            syl1lHyCGP.Visible = !showPanel;
        }

        void nycAbtNjUY()
        {
            nPNogep832.DrenajCiz(V4Lom5JvKC, MyM.SayiYap(Dep1CbaLsN));
            H7hAhbc8kn();
        }

        void H7hAhbc8kn()
        {
            if (V4Lom5JvKC.Entities.Count > 0)
            {
                V4Lom5JvKC.SetVisibleArea(amj1Ghlfro.g);
                V4Lom5JvKC.ToGraphics(amj1Ghlfro.g);
                amj1Ghlfro.Refresh();
            }
        }

        void XFiA5vVNpv(object sender, EventArgs e)
        {
            hOpouI7ZnZ = true;
            int nm;
            for (nm = 0; nm < E6BoneYUhp.Length; nm++)
            {
                if (sender.Equals(E6BoneYUhp[nm]))
                {
                    break;
                }
            }
            H3FA4h8ajN(nm);
        }

        void QR7Ax7QQSP(object sender, EventArgs e)
        {
            hOpouI7ZnZ = false;
            pgMofKhAC4.Interval = 500;
            pgMofKhAC4.Enabled = true;
        }

        bool Ln9AsnM8Jp(WallOptions options)
        {
            il31oZIWTC.Columns.Clear();
            int nmy;
            for (nmy = 0; nmy < options.IstDon.Boyuna.Count; nmy++)
            {
                if (options.IstDon.Boyuna[nmy].acik)
                {
                    DemirSnif.Demir tmpDemir = options.IstDon.Boyuna[nmy];
                    if (tmpDemir.CAP > 0)
                    {
                        int nm14 = il31oZIWTC.Columns.Add(options.IstDon.Boyuna[nmy].CAP.ToString(), options.IstDon.Boyuna[nmy].CAP.ToString());
                        il31oZIWTC.Columns[nm14].Width = 40;
                        il31oZIWTC.Columns[nm14].Tag = options.IstDon.Boyuna[nmy].CAP;
                    }
                }
            }

            if (il31oZIWTC.Columns.Count == 0)
            {
                return false;
            }

            il31oZIWTC.Visible = true;
            h4s1dcQm7C.Visible = il31oZIWTC.Visible;

            return true;
        }

        void MPyA8YL5a8(int index)
        {
            if (!Ln9AsnM8Jp(nPNogep832.SolvingOpt))
            {
                MessageBox.Show(Dil.Demirlergösterilemiyorayarlarıkontroledin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            il31oZIWTC.Tag = index;
            float mevcutDeger = nPNogep832.Sonuclar.bars[index].Section.Spacing() * 100;
            int ftrFatMerBaslangic = (int)mevcutDeger;

            if (nPNogep832.Sonuclar.bars[index].Section.Spacing() >= 1)
            {
                ftrFatMerBaslangic = 15;
            }
            int aralikBaslangic = ftrFatMerBaslangic - 5;
            if (aralikBaslangic < 1)
            {
                aralikBaslangic = 1;
            }

            int nm;
            for (nm = 0; nm < 11; nm++)
            {
                il31oZIWTC.Rows.Add();
                int ftrFatMer = aralikBaslangic + nm;
                int nm10 = -1;
                il31oZIWTC.Rows[nm].Tag = ftrFatMer;
                int nm11 = 0;
                while (true)
                {
                    nm10++;
                    if (!nPNogep832.SolvingOpt.IstDon.Boyuna[nm10].acik)
                    {
                        continue;
                    }
                    DemirSnif.Demir tmpBoyFatCin = nPNogep832.SolvingOpt.IstDon.Boyuna[nm10];
                    double tmpAlan = DemirSnif.Demir.Cap2Alan(tmpBoyFatCin.CAP);
                    double alanCm2 = tmpAlan * 10000 * (100 / (double)ftrFatMer);

                    DemirSnif.Demir tmpDemir = nPNogep832.SolvingOpt.IstDon.Boyuna[nm10];


                    if (tmpDemir.CAP == nPNogep832.Sonuclar.bars[index].Section.Diameter &&
                        ftrFatMer == ftrFatMerBaslangic)
                    {
                        il31oZIWTC.Rows[nm].Cells[nm11].Selected = true;
                    }
                    il31oZIWTC.Rows[nm].Cells[nm11].Value = Math.Round(alanCm2, 1);
                    if (alanCm2 < nPNogep832.Sonuclar.bars[index].Section.RequiredArea * 10000)
                    {
                        il31oZIWTC.Rows[nm].Cells[nm11].Style.BackColor = Color.LightSalmon;
                    }
                    if (nm10 == nPNogep832.SolvingOpt.IstDon.Boyuna.Count)
                    {
                        break;
                    }
                    nm11++;
                    if (nm11 >= il31oZIWTC.Columns.Count)
                    {
                        break;
                    }
                }
                il31oZIWTC.Rows[nm].HeaderCell.Value = ftrFatMer.ToString();
                il31oZIWTC.Height = il31oZIWTC.ColumnHeadersHeight + il31oZIWTC.Rows.Count * il31oZIWTC.Rows[0].Height + 2;
                il31oZIWTC.Width = il31oZIWTC.RowHeadersWidth + il31oZIWTC.Columns.Count * il31oZIWTC.Columns[0].Width + 2;
            }
            il31oZIWTC.Left = E6BoneYUhp[index].Left + E6BoneYUhp[index].Width;
            il31oZIWTC.Top = E6BoneYUhp[index].Top + (E6BoneYUhp[index].Height - il31oZIWTC.Height) / 2;
            if (il31oZIWTC.Left + il31oZIWTC.Width > zDC1rvgylj.Width)
            {
                il31oZIWTC.Left = E6BoneYUhp[index].Left - il31oZIWTC.Width;
            }
            if (il31oZIWTC.Top + il31oZIWTC.Height + h4s1dcQm7C.Height > zDC1rvgylj.Height)
            {
                il31oZIWTC.Top = zDC1rvgylj.Height - il31oZIWTC.Height - h4s1dcQm7C.Height;
            }
            if (il31oZIWTC.Top < 0)
            {
                il31oZIWTC.Top = 0;
            }
            int kesitNo;
            for (kesitNo = 0; kesitNo < nPNogep832.Sonuclar.sections.Length; kesitNo++)
            {
                if (nPNogep832.Sonuclar.sections[kesitNo] != null &&
                    nPNogep832.Sonuclar.sections[kesitNo].Equals(nPNogep832.Sonuclar.bars[index].Section))
                {
                    break;
                }
            }
            h4s1dcQm7C.Text = nPNogep832.KesitAdi(kesitNo) + ", " + Dil.Areaneeded + Math.Round(nPNogep832.Sonuclar.bars[index].Section.RequiredArea * 10000, 1);
            h4s1dcQm7C.Top = il31oZIWTC.Top + il31oZIWTC.Height;
            h4s1dcQm7C.Left = il31oZIWTC.Left + (il31oZIWTC.Width - h4s1dcQm7C.Width) / 2;
            hmnAZR8pvQ(index);
        }

        void hmnAZR8pvQ(int index)
        {
            WallResults.SectionDesign.DesignError kritikKesitKontrol = nPNogep832.UOnYILRvJw(index);
            if (kritikKesitKontrol == WallResults.SectionDesign.DesignError.Ok &&
                nPNogep832.Sonuclar.bars[index].Section.Notes == 0)
            {
                return;
            }
            List<string> uyarilar = nPNogep832.Sonuclar.bars[index].Section.L22OZemYvm(kritikKesitKontrol, nPNogep832.SolvingOpt);
            NHe1REAVmH.Clear();
            NHe1REAVmH.Columns.Add(Dil.Demir);
            NHe1REAVmH.Columns[0].Width = 20;
            NHe1REAVmH.Columns.Add(Dil.Warning);
            NHe1REAVmH.Columns[1].Width = 250;
            for (int nm = 0; nm < uyarilar.Count; nm++)
            {
                ListViewItem lvi = new ListViewItem(index.ToString());
                lvi.SubItems.Add(uyarilar[nm]);
                NHe1REAVmH.Items.Add(lvi);
            }
            NHe1REAVmH.Visible = true;
        }

        void DXCAf3vKsp()
        {
            LKxAzBCi2t(false);
        }
    }
}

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
        void OpenGLCont_DrawModelEvent(object sender, EventArgs e)
        {
            Color faceColor = Color.Silver;
            Color wireColor = Color.Gray;
            GLProperties glProp = OpenGLCont.GLProp;
            if (bayrakB)
            {
                OpenGLCont.MakeCurrent();
            }
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(0.4f, 1);
            GL.Color3(wireColor);
            GL.Begin(BeginMode.Lines);
            foreach (var item in glTamponlar4A)
            {
                item.CallGLVertexWireFrame();
            }
            GL.End();

            GL.Begin(BeginMode.Quads);
            foreach (var item in glTamponlar4A)
            {
                GL.Color3(item.LightCol(faceColor, glProp));
                item.CallGLVertex();
            }
            GL.End();
            {
                Color renk;
                if (bayrakA)
                {
                    renk = Color.GreenYellow;
                }
                else
                {
                    renk = Color.OrangeRed;
                }

                GL.Begin(BeginMode.Triangles);
                foreach (var item in glTamponlar3)
                {
                    GL.Color3(item.LightCol(renk, OpenGLCont.GLProp));
                    item.CallGLVertex();
                }
                GL.End();

                byte[] renk3b = new byte[] { 150, 200, 100, 250 };
                GL.Enable(EnableCap.Blend);
                GL.Color4(renk3b);
                GL.Begin(BeginMode.Quads);
                foreach (var item in glTamponlar4B)
                {
                    item.CallGLVertex();
                }
                GL.End();

                GL.Disable(EnableCap.Blend);
            }
        }

        void toolStripFile_Click(object sender, EventArgs e)
        {
            if (toolStripNew.Equals(sender))
            {
                DialogResult cevap = DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel);
                if (cevap == DialogResult.Cancel)
                {
                    return;
                }
                FBaslangic.OpenPath = "_new";
                Close();
            }
            else if (toolStripSave.Equals(sender))
            {//Harici Kaydet
                if (Arayuz.DemoWarning())
                    return;
                SaveFileDialog d = new SaveFileDialog();
                d.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                d.ShowDialog(this);
                String path = d.FileName;
                if (path != "")
                {
                    FBaslangic.SaveWall(path, duvar, true);
                    sayacA = Environment.TickCount;
                }
            }
            else if (toolStripLoad.Equals(sender))
            {//Dosyadan Oku
                OpenFileDialog d = new OpenFileDialog();
                d.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                d.ShowDialog(this);
                String path = d.FileName;
                if (path != "")
                {
                    if (FBaslangic.GetFileProgram(path) != "KuyuTem")
                    {
                        FBaslangic.OpenPath = path;
                        Close();
                        return;
                    }
                    else
                    {
                        Arayuz.DosyaOkumaSonucu SonucDegeri;
                        WallGen okunan = FBaslangic.OpenWall(path, out SonucDegeri);
                        SonucDegeri.HataUyariBildir(FBaslangic.OpenPath);
                        if (okunan != null)
                        {
                            duvar = (WallPit)(object)okunan;
                            VeriyiGuncelle(true, !duvar.Sonuclar.solved);
                            this.Text = path + " - " + uygulamaAdi;
                        }
                    }
                    sayacA = Environment.TickCount;
                }
            }
            else if (toolStripOptions.Equals(sender))
            {//Parametreler
                FOptions f = new FOptions(duvar);
                f.ShowDialog(this);
                SeisSoilMultSync(true);
                duvar.Analiz(null);
                BuildModel3D(false);
                SonucListesiniDoldur();
            }
        }

        void SeisSoilMultSync(bool toControl)
        {
            if (toControl)
            {
                if (duvar.SolvingOpt.SeisSoilAlwStrMultp == 1.0)
                {
                    comSoilASMult.SelectedIndex = 1;
                }
                else if (duvar.SolvingOpt.SeisSoilAlwStrMultp == 1.5)
                {
                    comSoilASMult.SelectedIndex = 0;
                }
                else
                {
                    comSoilASMult.Text = duvar.SolvingOpt.SeisSoilAlwStrMultp.ToString();
                }
            }
            else
            {
                if (yukleniyor)
                {
                    return;
                }
                switch (comSoilASMult.SelectedIndex)
                {
                    case 0:
                        duvar.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
                        break;
                    case 1:
                        duvar.SolvingOpt.SeisSoilAlwStrMultp = 1.0;
                        break;
                    default:
                        duvar.SolvingOpt.SeisSoilAlwStrMultp = MyM.SayiYap(comSoilASMult);
                        if (duvar.SolvingOpt.SeisSoilAlwStrMultp <= 0)
                        {
                            duvar.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
                            comSoilASMult.Text = duvar.SolvingOpt.SeisSoilAlwStrMultp.ToString();
                        }
                        break;
                }
                duvar.SendEvent(duvar);
            }
        }

        void comSoilASMult_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeisSoilMultSync(false);
        }

        void comSoilASMult_KeyUp(object sender, KeyEventArgs e)
        {
            SeisSoilMultSync(false);
        }

        void OpenGLCont_MouseMove(object sender, MouseEventArgs e)
        {
            if (sayacA != 0)
            {
                sayacA = 0;
            }
        }

        void OpenGLCont_MouseUp(object sender, MouseEventArgs e)
        {
            if (sayacA != 0)
            {
                if (Environment.TickCount - sayacA < 1000)
                {
                    return;
                }
                sayacA = 0;
            }
        }

        void toolStripAnaliz_Click(object sender, EventArgs e)
        {
            RunAnalysis();
            BuildModel3D(false);
            butGprRep_Click(null, null);
            tabControl.SelectedIndex = 2;
        }
        void butGprRep_Click(object sender, EventArgs e)
        {
            duvar.Rapor.FirmIsm = txtFirm.Text;
            duvar.Rapor.FirmWorkTitle = txtWorkTitle.Text;
            Properties.Settings.Default.Save();
            if (!duvar.RaporluAnalizYapildi)
            {
                DialogBox.MessageBox(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error);
                return;
            }
            nDocument.DocBase bs = duvar.Rapor.GetSummary();
            bs.Page.FirmaIs = duvar.Rapor.FirmIsm;
            bs.Page.ProjeIsim = duvar.Rapor.FirmWorkTitle;
            bs.Page.HeadFontSize = 12;
            bs.Page.ParagFontSize = 10;
            int[] size = new int[] { 900, 600 };
            if (chk3DWall.Checked)
            {
                GLControl2 glC2 = new GLControl2();
                glC2.Width = size[0];
                glC2.Height = size[1];
                if (chk3DWallWhite.Checked)
                {
                    glC2.GLProp.BackColAlt = Color.White;
                    glC2.GLProp.BackColUst = Color.White;
                }
                else
                {
                    glC2.GLProp.BackColAlt = OpenGLCont.GLProp.BackColAlt;
                    glC2.GLProp.BackColUst = OpenGLCont.GLProp.BackColUst;
                }
                bayrakB = false;
                glC2.MakeCurrent();
                OpenGLCont.CopyGLViewTo(glC2.GLProp);
                glC2.AnimZoom = false;
                glC2.ZoomAll(false);
                glC2.DrawModelEvent += OpenGLCont_DrawModelEvent;
                glC2.ColorUcs = GLControl2.UCSTypes.None;
                glC2.Draw3D();
                bayrakB = true;
                bs.ChangePicture("Duvar3D", (Bitmap)glC2.GrabScreenshot().Clone());
                glC2.Dispose();
            }
            Bitmap pc = new Bitmap(size[0], size[1], System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(pc);
            duvar.SekilCiz(gr, WallGen.SekilTuru.Geometry, 1);
            bs.ChangePicture("DuvarOlcu", (Bitmap)pc.Clone());
            duvar.SekilCiz(gr, WallGen.SekilTuru.Pressure, 1);
            bs.ChangePicture("DuvarYuk", (Bitmap)pc.Clone());
            duvar.SekilCiz(gr, WallGen.SekilTuru.SlipCircle, 1);
            bs.ChangePicture("DuvTopGoc", (Bitmap)pc.Clone());
            duvar.SekilCiz(gr, WallGen.SekilTuru.Reinforcement, 1);
            bs.ChangePicture("DuvarMetraj", (Bitmap)pc.Clone());
            gr.Dispose();
            pc.Dispose();
            progressBar1.Value = 0;
            bs.Page.PageFormat = nDocument.DocBase.PageSettings.PageFormats.Sta4CADv13;
            docView1.RenderDocument(bs);
        }

        void RunAnalysis()
        {
            Arayuz.List2<ResInfo> list = new Arayuz.List2<ResInfo>();

            if (duvar.SolvingOpt.CheckValues())
            {
                duvar.Analiz(list);
                richTextBox1.Clear();
                richTextBox1.BackColor = Color.White;
                foreach (ResInfo item in list)
                {
                    switch (item.Flag)
                    {
                        case ResInfo.InfoTip.Hata:
                            richTextBox1.SelectionBackColor = Color.Red;
                            break;

                        case ResInfo.InfoTip.Uyari:
                            richTextBox1.SelectionColor = Color.Red;
                            richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;

                        case ResInfo.InfoTip.Baslik:
                            richTextBox1.SelectionColor = Color.Blue;
                            richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;

                        case ResInfo.InfoTip.Vurgu:
                            richTextBox1.SelectionColor = Color.Olive;
                            richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
                            break;
                        
                        case ResInfo.InfoTip.Bilgi:
                            richTextBox1.SelectionColor = Color.Orange;
                            break;
                        
                        case ResInfo.InfoTip.Normal:
                            break;
                        
                        default:
                            break;
                    }
                    if (item.Flag == ResInfo.InfoTip.Normal)
                    {
                        richTextBox1.AppendText("   " + item.Comment + "\n");
                    }
                    else
                    {
                        richTextBox1.SelectionFont = new Font("Verdana", 10F, FontStyle.Bold);
                        richTextBox1.AppendText(item.Comment + "\n");
                    }
                }
                duvar.RaporluAnalizYapildi = true;
                SonucListesiniDoldur();
            }
            else
            {
                MessageBox.Show(Dil.BazıAyarlarGeçersiz);
            }
        }

        void butCommand_Click(object sender, EventArgs e)
        {
            bool showPanel = false;
            if (sender.Equals(butSonuc))
            {
                showPanel = true;
            }
            else if (sender.Equals(butLoad))
            {
                secilenTip = WallGen.SekilTuru.Pressure;
                DrawResults(e != null);
            }
            else if (sender.Equals(butFEModel))
            {
                secilenTip = WallGen.SekilTuru.Fem;
                DrawResults(e != null);
            }
            else if (sender.Equals(butDims))
            {
                showPanel = false;
            }
            else if (sender.Equals(butOvrtrn))
            {
                secilenTip = WallGen.SekilTuru.SlipCircle;
                DrawResults(e != null);
            }
            else if (sender.Equals(butDesign))
            {
                secilenTip = WallGen.SekilTuru.Reinforcement;
                DrawResults(e != null);
            }
            else if (sender.Equals(butMom))
            {
                secilenTip = WallGen.SekilTuru.Geometry;
                DrawResults(e != null);
            }
            else if (sender.Equals(butDrw) || sender.Equals(butGenDrw))
            {
                if (duvar.RaporluAnalizYapildi)
                {
                    tabControl.SelectedIndex = 3;
                    GenerateDrawing();
                }
                else
                {
                    MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else if (sender.Equals(butRep))
            {
                if (duvar.RaporluAnalizYapildi)
                {
                    tabControl.SelectedIndex = 2;
                }
                else
                {
                    MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else if (sender.Equals(butRet))
            {
                tabControl.SelectedIndex = 0;
                return;
            }
            else if (butSaveDrw.Equals(sender))
            {
                if (ModifierKeys == Keys.Control)
                {
                    OpenFileDialog d = new OpenFileDialog();
                    d.Filter = "AutoCAD DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
                    d.ShowDialog(this);
                    if (d.FileName != "")
                    {
                        cizimTabani = new DrawingBase();
                        DrawingBase.LoadDXF(d.FileName, cizimTabani);

                        uAZocrpTIq(butZmAll.Name.ToString());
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
                    if (!cizimTabani.SaveCAD(path))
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
            panHesap.Visible = showPanel;
            panOutCiz.Visible = !showPanel;
        }

        void GenerateDrawing()
        {
            duvar.DrenajCiz(cizimTabani, MyM.SayiYap(txtDrain));
            ZoomToDrawing();
        }

        void ZoomToDrawing()
        {
            if (cizimTabani.Entities.Count > 0)
            {
                cizimTabani.SetVisibleArea(CadEdit.g);
                cizimTabani.ToGraphics(CadEdit.g);
                CadEdit.Refresh();
            }
        }

        void altEtiketler_MouseMove(object sender, EventArgs e)
        {
            surekliCiz = true;
            int nm;
            for (nm = 0; nm < altEtiketler.Length; nm++)
            {
                if (sender.Equals(altEtiketler[nm]))
                {
                    break;
                }
            }
            MPyA8YL5a8(nm);
        }

        void altEtiketler_MouseLeave(object sender, EventArgs e)
        {
            surekliCiz = false;
            gizlemeZamanlayici.Interval = 500;
            gizlemeZamanlayici.Enabled = true;
        }

        bool Ln9AsnM8Jp(WallOptions options)
        {
            GridDemir.Columns.Clear();
            int nmy;
            for (nmy = 0; nmy < options.IstDon.Boyuna.Count; nmy++)
            {
                if (options.IstDon.Boyuna[nmy].acik)
                {
                    DemirSnif.Demir tmpDemir = options.IstDon.Boyuna[nmy];
                    if (tmpDemir.CAP > 0)
                    {
                        int nm14 = GridDemir.Columns.Add(options.IstDon.Boyuna[nmy].CAP.ToString(), options.IstDon.Boyuna[nmy].CAP.ToString());
                        GridDemir.Columns[nm14].Width = 40;
                        GridDemir.Columns[nm14].Tag = options.IstDon.Boyuna[nmy].CAP;
                    }
                }
            }

            if (GridDemir.Columns.Count == 0)
            {
                return false;
            }

            GridDemir.Visible = true;
            labKesGer.Visible = GridDemir.Visible;

            return true;
        }

        void MPyA8YL5a8(int index)
        {
            if (!Ln9AsnM8Jp(duvar.SolvingOpt))
            {
                MessageBox.Show(Dil.Demirlergösterilemiyorayarlarıkontroledin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            GridDemir.Tag = index;
            float mevcutDeger = duvar.Sonuclar.bars[index].Section.Spacing() * 100;
            int ftrFatMerBaslangic = (int)mevcutDeger;

            if (duvar.Sonuclar.bars[index].Section.Spacing() >= 1)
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
                GridDemir.Rows.Add();
                int ftrFatMer = aralikBaslangic + nm;
                int nm10 = -1;
                GridDemir.Rows[nm].Tag = ftrFatMer;
                int nm11 = 0;
                while (true)
                {
                    nm10++;
                    if (!duvar.SolvingOpt.IstDon.Boyuna[nm10].acik || duvar.SolvingOpt.IstDon.Boyuna[nm10].CAP <= 0)
                    {
                        continue;
                    }
                    DemirSnif.Demir tmpBoyFatCin = duvar.SolvingOpt.IstDon.Boyuna[nm10];
                    double tmpAlan = DemirSnif.Demir.Cap2Alan(tmpBoyFatCin.CAP);
                    double alanCm2 = tmpAlan * 10000 * (100 / (double)ftrFatMer);

                    DemirSnif.Demir tmpDemir = duvar.SolvingOpt.IstDon.Boyuna[nm10];


                    if (tmpDemir.CAP == duvar.Sonuclar.bars[index].Section.Diameter &&
                        ftrFatMer == ftrFatMerBaslangic)
                    {
                        GridDemir.Rows[nm].Cells[nm11].Selected = true;
                    }
                    GridDemir.Rows[nm].Cells[nm11].Value = Math.Round(alanCm2, 1);
                    if (alanCm2 < duvar.Sonuclar.bars[index].Section.RequiredArea * 10000)
                    {
                        GridDemir.Rows[nm].Cells[nm11].Style.BackColor = Color.LightSalmon;
                    }
                    if (nm10 == duvar.SolvingOpt.IstDon.Boyuna.Count - 1)
                    {
                        break;
                    }
                    nm11++;
                    if (nm11 >= GridDemir.Columns.Count)
                    {
                        break;
                    }
                }
                GridDemir.Rows[nm].HeaderCell.Value = ftrFatMer.ToString();
                GridDemir.Height = GridDemir.ColumnHeadersHeight + GridDemir.Rows.Count * GridDemir.Rows[0].Height + 2;
                GridDemir.Width = GridDemir.RowHeadersWidth + GridDemir.Columns.Count * GridDemir.Columns[0].Width + 2;
            }
            GridDemir.Left = altEtiketler[index].Left + altEtiketler[index].Width;
            GridDemir.Top = altEtiketler[index].Top + (altEtiketler[index].Height - GridDemir.Height) / 2;
            if (GridDemir.Left + GridDemir.Width > drawOut.Width)
            {
                GridDemir.Left = altEtiketler[index].Left - GridDemir.Width;
            }
            if (GridDemir.Top + GridDemir.Height + labKesGer.Height > drawOut.Height)
            {
                GridDemir.Top = drawOut.Height - GridDemir.Height - labKesGer.Height;
            }
            if (GridDemir.Top < 0)
            {
                GridDemir.Top = 0;
            }
            int kesitNo;
            for (kesitNo = 0; kesitNo < duvar.Sonuclar.sections.Length; kesitNo++)
            {
                if (duvar.Sonuclar.sections[kesitNo] != null &&
                    duvar.Sonuclar.sections[kesitNo].Equals(duvar.Sonuclar.bars[index].Section))
                {
                    break;
                }
            }
            labKesGer.Text = duvar.KesitAdi(kesitNo) + ", " + Dil.Areaneeded + Math.Round(duvar.Sonuclar.bars[index].Section.RequiredArea * 10000, 1);
            labKesGer.Top = GridDemir.Top + GridDemir.Height;
            labKesGer.Left = GridDemir.Left + (GridDemir.Width - labKesGer.Width) / 2;
            ShowBarWarnings(index);
        }

        void ShowBarWarnings(int index)
        {
            WallResults.SectionDesign.DesignError kritikKesitKontrol = duvar.CheckSectionReinf(index);
            if (kritikKesitKontrol == WallResults.SectionDesign.DesignError.No &&
                duvar.Sonuclar.bars[index].Section.Notes == 0)
            {
                return;
            }
            List<string> uyarilar = duvar.Sonuclar.bars[index].Section.GetMessages(kritikKesitKontrol, duvar.SolvingOpt);
            listOut.Clear();
            listOut.Columns.Add(Dil.Demir);
            listOut.Columns[0].Width = 20;
            listOut.Columns.Add(Dil.Warning);
            listOut.Columns[1].Width = 250;
            for (int nm = 0; nm < uyarilar.Count; nm++)
            {
                ListViewItem lvi = new ListViewItem(index.ToString());
                lvi.SubItems.Add(uyarilar[nm]);
                listOut.Items.Add(lvi);
            }
            listOut.Visible = true;
        }

        void DrawWall()
        {
            DrawResults(false);
        }
    }
}

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using OpenTK.Graphics.OpenGL;
using Istinat.Optim.Services;
using GL = OpenTK.Graphics.OpenGL.GL;

using Genel;

namespace Istinat
{
    public partial class FIsKonsol : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuvarGLCiz(bool mutlakpost)
        {
            PointF[] geomPnts = oUCNH9aefb.GeomPnts;
            double yariGen = oUCNH9aefb.DUVARGEN / 2.0;

            Color govdeRenk = Color.Silver;
            Color cizgiRenk = Color.Gray;
            Color durumRenk;
            if (sLMNpxkIZR.EPRVaSMdIn)
                durumRenk = Color.GreenYellow;
            else
                durumRenk = Color.OrangeRed;

            byte[] renkMavi = new byte[] { 100, 160, 250, 105 };
            byte[] renkYesil = new byte[] { 150, 200, 100, 250 };
            byte[] renkGri = new byte[] { 50, 50, 50, 250 };

            if (mWUNJ591dJ)
                K7j92KAWnH.MakeCurrent();

            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(0.4f, 1.0f);

            if (Kw8Nqm7OIv > 0)
            {
                double demirY = -yariGen;
                int daireNokta = 10;
                if (Kw8Nqm7OIv == 1)//Göz görünümü
                    daireNokta = 40;

                int grupSay = 0;
                int[] grupNo = new int[oUCNH9aefb.Sonuclar.bars.Length];
                for (int c = 0; c < oUCNH9aefb.Sonuclar.bars.Length; c++)
                {
                    if (oUCNH9aefb.Sonuclar.bars[c].HasSection())
                    {
                        grupNo[c] = grupSay;
                        grupSay++;
                    }
                }

                Color[] renkler = Tools2D.GerilmeRenkSec.GenerateColorScale(grupSay, 0.7, true);
                for (int d = 0; d < oUCNH9aefb.Sonuclar.bars.Length; d++)
                {
                    if (Kw8Nqm7OIv == 1)//Göz görünümü
                        demirY += 0.05;
                    if (oUCNH9aefb.Sonuclar.bars[d].HasSection())
                    {
                        double aralik = oUCNH9aefb.Sonuclar.bars[d].Section.Spacing();
                        if (oUCNH9aefb.Sonuclar.bars[d].Section.Length() > 0)
                        {
                            int demirNo = oUCNH9aefb.Sonuclar.bars[d].Code;
                            int adet = oUCNH9aefb.IsMiktari.DemirAyrinti[demirNo - 1].Adet;
                            if (Kw8Nqm7OIv == 1)//Göz görünümü
                                adet = 2;

                            for (int c = 1; c < oUCNH9aefb.Sonuclar.bars[d].Points.Count; c++)
                            {
                                PointF p1 = oUCNH9aefb.Sonuclar.bars[d].Points[c - 1];
                                PointF p2 = oUCNH9aefb.Sonuclar.bars[d].Points[c];

                                Genel.Vec3 basNokta = new Genel.Vec3(p1.X, demirY, p1.Y);
                                Genel.Vec3 sonNokta = new Genel.Vec3(p2.X, demirY, p2.Y);
                                Genel.Vec3 yon = sonNokta - basNokta;
                                double cap = oUCNH9aefb.Sonuclar.bars[d].Section.DiameterMeters();

                                Vec3[] daire = Genel.Tools3D.ShapeLib.Daire(basNokta, yon, cap / 2, daireNokta);

                                for (int c2 = 0; c2 < adet; c2++)
                                {
                                    double konumY = demirY + aralik * c2;
                                    if (konumY > yariGen)
                                        break;
                                    if (Kw8Nqm7OIv == 1 && !Betonarme.KancaVar(oUCNH9aefb.Fyk))//Göz vaziyeti ve Kanca Yok ise
                                        Genel.Tools3D.ShapeLib.SilindirCiz(basNokta, yon, daire, daireNokta,
                                            0.15, cap / 3, K7j92KAWnH.GLProp, renkler[grupNo[d]]);
                                    else
                                        Genel.Tools3D.ShapeLib.SilindirCiz(basNokta, yon, daire, daireNokta,
                                            0.0, 0.0, K7j92KAWnH.GLProp, renkler[grupNo[d]]);

                                    for (int k = 0; k < daire.Length; k++)
                                    {
                                        daire[k].Y += aralik;
                                    }

                                    basNokta.Y = basNokta.Y + aralik;
                                    sonNokta.Y = sonNokta.Y + aralik;
                                }
                            }
                        }
                    }
                }

                if (Kw8Nqm7OIv == 2)
                {
                    //Ay Duvar
                    Color duvarRenk = Color.Gray;
                    GL.Color3(duvarRenk);
                    GL.Begin(BeginMode.Quads);

                    double orta = (geomPnts[1].Y + geomPnts[12].Y) / 2f;
                    double isik = K7j92KAWnH.GLProp.v.LightMultip(geomPnts[1].X, yariGen, orta, geomPnts[6].X, yariGen, orta, geomPnts[6].X, -yariGen, orta);
                    if (!mutlakpost)
                        GL.Color3(K7j92KAWnH.GLProp.v.LightCol(duvarRenk, isik));
                    GL.Vertex3(geomPnts[1].X, yariGen, orta);
                    GL.Vertex3(geomPnts[6].X, yariGen, orta);
                    GL.Vertex3(geomPnts[6].X, -yariGen, orta);
                    GL.Vertex3(geomPnts[1].X, -yariGen, orta);

                    //Üst Duvar
                    double ustX = (geomPnts[9].X + geomPnts[10].X) / 2f;
                    isik = K7j92KAWnH.GLProp.v.LightMultip(ustX, yariGen, orta, ustX, yariGen, geomPnts[10].Y, ustX, -yariGen, geomPnts[10].Y);
                    if (!mutlakpost)
                        GL.Color3(K7j92KAWnH.GLProp.v.LightCol(duvarRenk, isik));
                    GL.Vertex3(ustX, yariGen, orta);
                    GL.Vertex3(ustX, yariGen, geomPnts[10].Y);
                    GL.Vertex3(ustX, -yariGen, geomPnts[10].Y);
                    GL.Vertex3(ustX, -yariGen, orta);

                    GL.End();
                }
            }

            if (Kw8Nqm7OIv == 0)//Normal
                GL.Color3(Color.LightGray);
            else
            {
                GL.Enable(EnableCap.Blend);
                GL.Color4(renkGri);
            }

            GL.Begin(BeginMode.Quads);
            foreach (var govde4 in sLMNpxkIZR.L5G98df8RT)
            {
                if (!mutlakpost && Kw8Nqm7OIv == 0)
                    GL.Color3(govde4.
                        LightCol(govdeRenk, K7j92KAWnH.GLProp));
                govde4.CallGLVertex();
            }
            GL.End();

            GL.Begin(BeginMode.Triangles);
            foreach (var govde3 in sLMNpxkIZR.g1r94MgYRu)
            {
                GL.Color3(govde3.LightCol(govdeRenk, K7j92KAWnH.GLProp));
                govde3.CallGLVertex();
            }
            GL.End();

            GL.Disable(EnableCap.Blend);

            if (mutlakpost)
                return;

            if (Kw8Nqm7OIv == 0)//Normal
            {
                GL.LineWidth(2.0f);
                GL.Color3(cizgiRenk);

                foreach (var kenar in sLMNpxkIZR.L5G98df8RT)
                {
                    GL.Begin(BeginMode.LineLoop);
                    kenar.CallGLVertex();
                    GL.End();
                }
            }

            if (Kw8Nqm7OIv == 0)//Normal
            {
                GL.Color4(renkYesil);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var alan4 in sLMNpxkIZR.mPk9f1nZH1)
                {
                    alan4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

                GL.LineWidth(2.0f);
                GL.Color3(Color.YellowGreen);
                GL.Begin(BeginMode.LineLoop);
                foreach (var alan4 in sLMNpxkIZR.mPk9f1nZH1)
                {
                    alan4.CallGLVertex();
                }
                GL.End();

                GL.Begin(BeginMode.Triangles);
                foreach (var alan3 in sLMNpxkIZR.UK5V6YeluO)
                {
                    GL.Color3(alan3.LightCol(Color.YellowGreen, K7j92KAWnH.GLProp));
                    alan3.CallGLVertex();
                }
                GL.End();

                GL.Color4(renkMavi);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var bolge4 in sLMNpxkIZR.Mi49ZxoDfV)
                {
                    bolge4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

                GL.Begin(BeginMode.Triangles);
                foreach (var durum3 in sLMNpxkIZR.hn69srcSRx)
                {
                    GL.Color3(durum3.LightCol(durumRenk, K7j92KAWnH.GLProp));
                    durum3.CallGLVertex();
                }
                GL.End();


                GL.Color4(renkYesil);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var ek4 in sLMNpxkIZR.jLD9ziUODH)
                {
                    ek4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

            }

            GL.LineWidth(1.0f);
        }

        #region FormOlayları
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsDosya_Click(object sender, EventArgs e)
        {
            if (RbmqnLB6uS.Equals(sender))
            { 
                if (Genel.DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel) == DialogResult.Cancel) 
                    return;
                FBaslangic.OpenPath = "_new";
                Close();
            }
            else if (WfJqU1XPT2.Equals(sender))
            {
                if (Genel.Arayuz.DemoWarning())
                    return;

                SaveFileDialog kaydetDialog = new SaveFileDialog();
                kaydetDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                kaydetDialog.ShowDialog(this);
                string kaydetYol = kaydetDialog.FileName;
                if (kaydetYol != "")
                {
                    FBaslangic.PIyRbmfR2T(kaydetYol, oUCNH9aefb, true);
                    qgaNwpdgdi = Environment.TickCount;
                }
            }
            else if (fIhqgVJFXw.Equals(sender))
            {
                OpenFileDialog acDialog = new OpenFileDialog();
                acDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                acDialog.ShowDialog(this);
                string acYol = acDialog.FileName;
                if (acYol != "")
                {
                    string dosyaTuru = FBaslangic.gvuRe0QZHS(acYol);
                    if (dosyaTuru != "Konsol")
                    {
                        FBaslangic.OpenPath = acYol;
                        Close();
                    }
                    else
                    {
                        Genel.Arayuz.DosyaOkumaSonucu okumaSonucu;
                        WallGen duvar = FBaslangic.Uo5RuXpaIj(acYol, out okumaSonucu);
                        okumaSonucu.HataUyariBildir(FBaslangic.OpenPath);
                        if (duvar != null)
                        {
                            oUCNH9aefb = (WallCons)(object)duvar;
                            KHVTLTtoBA(true, !oUCNH9aefb.Sonuclar.solved);
                            this.Text = acYol + " - " + PMtNCE5MWJ;
                        }
                        qgaNwpdgdi = Environment.TickCount;
                    }
                }
            }
            else if (pReqmQAfld.Equals(sender))
            {
                FOptions ayarlar = new FOptions(oUCNH9aefb);
                ayarlar.ShowDialog(this);
                XcAT8U41jy(true);
                oUCNH9aefb.Analiz(null);
                F46cDBwQ1C();
                jAdTDj20Pp();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAnaliz_Click(object sender, EventArgs e)
        {
            i9kTf34lni();
            F46cDBwQ1C();
            Lk1czn5WPF(null, null);
            this.aLBNm1lTiA.SelectedIndex = 2;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Girdi_Changed(object sender, EventArgs e)
        {
            XcAT8U41jy(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Girdi_KeyUp(object sender, KeyEventArgs e)
        {
            XcAT8U41jy(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckOptiNotch_CheckedChanged(object sender, EventArgs e)
        {
            LbB9VTdvhq.Enabled = 
                M7D9QIW3b1.Enabled = 
                zwa9FqZKLR.Enabled = dCq9S8Se0U.Checked;
            if (OAKNXXnHMf)
                return;
            oUCNH9aefb.j3i73jplm.xWwL8iDkR = dCq9S8Se0U.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOptimize_Click(object sender, EventArgs e)
        {
            KHVTLTtoBA(false, false);
            FOptimize optimize = new FOptimize(oUCNH9aefb, this);
            optimize.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grafik_MouseDown(object sender, MouseEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BosOlay_1(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BosOlay_2(object sender, EventArgs e)
        {
        }

        #region lblOlcek.MousePos
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_MouseDown(object sender, MouseEventArgs e)
        {
            //2D Grafik Taşıma
            if (e.X < 5)
            {
                VYVNOg8OVt = -1;
                hsFNQjFr2n[0].X = XFV90Ov6Zj.Width;
                hsFNQjFr2n[0].Y = XFV90Ov6Zj.Height;
                hsFNQjFr2n[1].X = e.X;
                hsFNQjFr2n[1].Y = e.Y;
                return;
            }
            if (e.X > XFV90Ov6Zj.Width - 5)
            {
                VYVNOg8OVt = 1;
                hsFNQjFr2n[0].X = XFV90Ov6Zj.Width;
                hsFNQjFr2n[0].Y = XFV90Ov6Zj.Height;
                hsFNQjFr2n[1].X = XFV90Ov6Zj.Width - e.X;
                hsFNQjFr2n[1].Y = XFV90Ov6Zj.Height - e.Y;
                return;
            }
            VYVNOg8OVt = 0;
            hsFNQjFr2n[0].X = e.X;
            hsFNQjFr2n[0].Y = e.Y;
            hsFNQjFr2n[1].X = XFV90Ov6Zj.Left + e.X;
            hsFNQjFr2n[1].Y = XFV90Ov6Zj.Top + e.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.X > XFV90Ov6Zj.Width - 5 || e.X < 5))
                XFV90Ov6Zj.Cursor = Cursors.SizeWE;
            else
                XFV90Ov6Zj.Cursor = Cursors.NoMove2D;
            //2D Grafik Taşıma
            if (e.Button != MouseButtons.Left)
                return;
            if (VYVNOg8OVt < 0)
            {
                int yeniGen = (int)(hsFNQjFr2n[1].X - e.X + XFV90Ov6Zj.Width);
                if (yeniGen >= 20 && yeniGen != XFV90Ov6Zj.Width)
                {
                    float f = XFV90Ov6Zj.Left + XFV90Ov6Zj.Width;
                    XFV90Ov6Zj.Width = yeniGen;
                    XFV90Ov6Zj.Left = (int)(f - XFV90Ov6Zj.Width);
                }
            }
            else if (VYVNOg8OVt > 0)
            {
                int yeniGen = (int)(hsFNQjFr2n[1].X + e.X);
                if (yeniGen >= 20 && yeniGen != XFV90Ov6Zj.Width)
                {
                    XFV90Ov6Zj.Width = yeniGen;
                }
            }
            else
            {
                //Taşıma var
                float f = XFV90Ov6Zj.Left + e.X - hsFNQjFr2n[1].X;
                float f2 = XFV90Ov6Zj.Top + e.Y - hsFNQjFr2n[1].Y;
                XFV90Ov6Zj.Left = (int)(hsFNQjFr2n[1].X + f - hsFNQjFr2n[0].X);
                XFV90Ov6Zj.Top = (int)(hsFNQjFr2n[1].Y + f2 - hsFNQjFr2n[0].Y);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OlcekYaz()
        {
            if (FbUNS2T9Um == null)
                return;
            if (FbUNS2T9Um.Length < 5)
                return;
            if (FbUNS2T9Um[0].X <= 0)
                return;
            if (FbUNS2T9Um[0].Y <= 0)
                return;
            double mesafe = (XFV90Ov6Zj.Width - 1) / FbUNS2T9Um[0].X;
            string mesafeYazi = 
                Bir.Round4(Units.FromSI(mesafe, (Units.DimensionEnum)1)) + Units.ElementInTxt;
            string olcekYazi = 
                Bir.Round4(Units.FromSI(mesafe / FbUNS2T9Um[0].Y, (Units.DimensionEnum)2)) + Units.Forcein;
            VNpq1leThG.Text = olcekYazi + " / " + mesafeYazi;
            XFV90Ov6Zj.Text = olcekYazi;
            if (XFV90Ov6Zj.Width > 70)
                XFV90Ov6Zj.Text += Genel.Arayuz.nl + mesafeYazi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_Sifirla(object sender, EventArgs e)
        {
            XFV90Ov6Zj.Width = 100;
            XFV90Ov6Zj.Top = 10;
            XFV90Ov6Zj.Left = QC7qKK6l4K.Width - XFV90Ov6Zj.Width - XFV90Ov6Zj.Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_Resize(object sender, EventArgs e)
        {
            OlcekYaz();
        }
        #endregion lblOlcek.MousePos

        #region pbBar
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pbBarGuncelle(int deger, nDocument.DocObject belge)
        {
            if (deger <= JNN9ecaqq9.Maximum)
                JNN9ecaqq9.Value = deger;
        }

        #endregion pbBar

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExtLoad_Click(object sender, EventArgs e)
        {
            FExtLoad disYuk = new FExtLoad(oUCNH9aefb);
            disYuk.ShowDialog(this);


            bool animZoom = K7j92KAWnH.AnimZoom;
            K7j92KAWnH.AnimZoom = false;
            
            Refresh();
            F46cDBwQ1C();
            K7j92KAWnH.Draw3D();
            K7j92KAWnH.AnimZoom = animZoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BosOlay_3(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbOptiNotch_CheckedChanged(object sender, EventArgs e)
        {
            CGe9Bpj8Mc.Enabled = jnF9u1PLK6.Checked;
            if (sender.Equals(Lg09btpXgj))
                CGe9Bpj8Mc.Text = "-1";
            else if (sender.Equals(jnF9u1PLK6))
                CGe9Bpj8Mc.Text = "0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowZemSevAci(Form sender, bool show)
        {
            if (Thread.CurrentThread.CurrentUICulture.Name != "tr-TR")
                return;
            if (show == false)
            {
                if (ILlN1pZ8Oi != null)
                {
                    ILlN1pZ8Oi.Close();
                    ILlN1pZ8Oi = null;
                }
                return;
            }

            if (ILlN1pZ8Oi == null)
            {
                ILlN1pZ8Oi = new Form();
                ILlN1pZ8Oi.ControlBox = false;

                ListView liste = new ListView();
                liste.View = View.Details;
                //Zemin Türü,ağırlık,kayma açısı
                liste.Columns.Add("Zemin Türü", 130);
                liste.Columns.Add("Özağırlık Ɣ(kg/m³)", 70);
                liste.Columns.Add("Kayma Açısı φ(°)", 70);
                ILlN1pZ8Oi.Controls.Add(liste);
                liste.Dock = DockStyle.Fill;

                ListViewItem satir = new ListViewItem("Bitkisel Toprak");
                satir.SubItems.Add("1700");
                satir.SubItems.Add("25");
                liste.Items.Add(satir);

                satir = new ListViewItem("Kum ve Çakıl(nemli)");
                satir.SubItems.Add("1800");
                satir.SubItems.Add("30");
                liste.Items.Add(satir);

                satir = new ListViewItem("Kum ve Çakıl(doygun)");
                satir.SubItems.Add("2000");
                satir.SubItems.Add("27");
                liste.Items.Add(satir);

                satir = new ListViewItem("Kaya Parçaları");
                satir.SubItems.Add("1900");
                satir.SubItems.Add("35");
                liste.Items.Add(satir);

                satir = new ListViewItem("Taş Dolgu");
                satir.SubItems.Add("1800");
                satir.SubItems.Add("40");
                liste.Items.Add(satir);

                satir = new ListViewItem("Kil ve Silt(doygun)");
                satir.SubItems.Add("2100");
                satir.SubItems.Add("15-25");
                liste.Items.Add(satir);

                Label notEtiket = new Label();
                notEtiket.Height = 60;
                ILlN1pZ8Oi.Controls.Add(notEtiket);
                notEtiket.Dock = DockStyle.Bottom;

                notEtiket.Text = "Referans: A.Yazar Betonarme yapılar." + Environment.NewLine + "Önemli Not: Zemin kayma açısı(şev açısı) düşük girilirse duvar güvenlik kontrolleri yetersiz olacaktır.";
            }

            ILlN1pZ8Oi.Left = sender.Left - 50;
            ILlN1pZ8Oi.Top = sender.Top - 50;
            ILlN1pZ8Oi.Show(sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnHesapMak_Click(object sender, EventArgs e)
        {
            if (hmak == null)
            {
                hmak = new Genel.HesapMak(true);
                hmak.MenuBirimCev.Checked = true;
                hmak.BirimCevAyar();
                hmak.Show(this);
            }
            else if (hmak.Unloaded)
            {
                hmak = new Genel.HesapMak(true);
                hmak.MenuBirimCev.Checked = true;
                hmak.BirimCevAyar();
                hmak.Show(this);
            }
            else
                hmak.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnZeminTablo_Click(object sender, EventArgs e)
        {
            FIsKonsol.ShowZemSevAci(this, true);
        }

        #endregion

        #region Dispose
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (GuJNgP8wVd != null))
            {
                GuJNgP8wVd.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

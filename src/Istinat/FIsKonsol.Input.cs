/*
 * Draws the wall model in OpenGL and handles the console form's menu, button, text box and mouse
 * events. DuvarGLCiz renders the reinforcement bars in DuvarVeri.Sonuclar and the face lists in
 * glTampon in a mode chosen by seciliIndeks. It runs through the DrawModelEvent handler, both for
 * the on-screen control and for the off-screen control that builds the report's 3D picture. Event
 * handlers open dialogs, then re-run analysis, BuildModel, redraws or report rendering on the
 * shared DuvarVeri. The scale label's mouse-down and mouse-move handlers share secimKutusu and
 * seciliNokta, and a static acikForm keeps one soil table window.
 */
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
        /// <summary>
        /// Renders the model into the current GL context; mutlakpost skips per-face lighting on the
        /// lit quads and all outlines and overlays drawn after the body. Modes: 0 draws the plain
        /// body with edges and overlays, 1 and 2 draw bars and a blended body, and 2 adds two gray
        /// wall quads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuvarGLCiz(bool mutlakpost)
        {
            PointF[] geomPnts = DuvarVeri.GeomPnts;
            double yariGen = DuvarVeri.DUVARGEN / 2.0;

            Color govdeRenk = Color.Silver;
            Color cizgiRenk = Color.Gray;
            Color durumRenk;
            if (glTampon.isSet)
                durumRenk = Color.GreenYellow;
            else
                durumRenk = Color.OrangeRed;

            // RGBA byte colors for GL.Color4; they only tint when Blend is enabled around their
            // use.
            byte[] renkMavi = new byte[] { 100, 160, 250, 105 };
            byte[] renkYesil = new byte[] { 150, 200, 100, 250 };
            byte[] renkGri = new byte[] { 50, 50, 50, 250 };

            // The report export clears cizimGerekli while its own off-screen control is current,
            // so the main control is not made current in the middle of that drawing.
            if (cizimGerekli)
                OpenGLCont.MakeCurrent();

            // Pushes filled faces slightly back in depth so the line loops drawn over them later
            // are not hidden by depth fighting.
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.PolygonOffset(0.4f, 1.0f);

            // Bars are drawn only in modes 1 and 2; each bar starts at the wall's back face,
            // -yariGen on Y.
            if (seciliIndeks > 0)
            {
                double demirY = -yariGen;
                int daireNokta = 10;
                if (seciliIndeks == 1)//Göz görünümü
                    daireNokta = 40;

                // Gives each bar that has a section a consecutive color group, e.g. bars [section,
                // none, section] give grupNo [0, 0, 1] and grupSay 2. Bars without a section keep
                // 0 but are never drawn, so that slot is never read.
                int grupSay = 0;
                int[] grupNo = new int[DuvarVeri.Sonuclar.bars.Length];
                for (int c = 0; c < DuvarVeri.Sonuclar.bars.Length; c++)
                {
                    if (DuvarVeri.Sonuclar.bars[c].HasSection())
                    {
                        grupNo[c] = grupSay;
                        grupSay++;
                    }
                }

                // One color per group, indexed through grupNo[d] when drawing.
                Color[] renkler = Tools2D.GerilmeRenkSec.GenerateColorScale(grupSay, 0.7, true);
                for (int d = 0; d < DuvarVeri.Sonuclar.bars.Length; d++)
                {
                    // In mode 1 every bar, with or without a section, steps the start depth by
                    // 0.05, so the first bar sits at -yariGen + 0.05 and later bars are offset
                    // from each other.
                    if (seciliIndeks == 1)//Göz görünümü
                        demirY += 0.05;
                    if (DuvarVeri.Sonuclar.bars[d].HasSection())
                    {
                        double aralik = DuvarVeri.Sonuclar.bars[d].Section.Spacing();
                        if (DuvarVeri.Sonuclar.bars[d].Section.Length() > 0)
                        {
                            // Bar codes are 1-based, hence demirNo - 1 to index the quantity
                            // detail list; mode 1 overrides the count with 2.
                            int demirNo = DuvarVeri.Sonuclar.bars[d].Code;
                            int adet = DuvarVeri.IsMiktari.DemirAyrinti[demirNo - 1].Adet;
                            if (seciliIndeks == 1)//Göz görünümü
                                adet = 2;

                            // Each consecutive point pair of a bar is one straight segment, drawn
                            // as a cylinder along the segment; the 2D point Y becomes the 3D Z,
                            // with Y the depth across the wall.
                            for (int c = 1; c < DuvarVeri.Sonuclar.bars[d].Points.Count; c++)
                            {
                                PointF p1 = DuvarVeri.Sonuclar.bars[d].Points[c - 1];
                                PointF p2 = DuvarVeri.Sonuclar.bars[d].Points[c];

                                Genel.Vec3 basNokta = new Genel.Vec3(p1.X, demirY, p1.Y);
                                Genel.Vec3 sonNokta = new Genel.Vec3(p2.X, demirY, p2.Y);
                                Genel.Vec3 yon = sonNokta - basNokta;
                                double cap = DuvarVeri.Sonuclar.bars[d].Section.DiameterMeters();

                                // The cross-section circle is built once per segment and then
                                // shifted in place for each copy, so it must be rebuilt for the
                                // next segment, as done here.
                                Vec3[] daire = Genel.Tools3D.ShapeLib.Daire(basNokta, yon, cap / 2, daireNokta);

                                // Draws up to adet copies spaced aralik apart across the wall and
                                // stops once a copy would pass the front face. Example: yariGen
                                // 0.5, start -0.5, aralik 0.25 gives copies at -0.5, -0.25, 0,
                                // 0.25 and 0.5, then 0.75 breaks after five.
                                for (int c2 = 0; c2 < adet; c2++)
                                {
                                    double konumY = demirY + aralik * c2;
                                    if (konumY > yariGen)
                                        break;
                                    // In mode 1 with no hook (KancaVar false for DuvarVeri.Fyk)
                                    // the cylinder gets a non-zero pair of end parameters;
                                    // otherwise both are zero.
                                    if (seciliIndeks == 1 && !Betonarme.KancaVar(DuvarVeri.Fyk))//Göz vaziyeti ve Kanca Yok ise
                                        Genel.Tools3D.ShapeLib.SilindirCiz(basNokta, yon, daire, daireNokta,
                                            0.15, cap / 3, OpenGLCont.GLProp, renkler[grupNo[d]]);
                                    else
                                        Genel.Tools3D.ShapeLib.SilindirCiz(basNokta, yon, daire, daireNokta,
                                            0.0, 0.0, OpenGLCont.GLProp, renkler[grupNo[d]]);

                                    // Circle, start and end points all move by the same spacing so
                                    // the next copy is a parallel bar.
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

                // Two gray wall quads; each is shaded by the light factor from three of its
                // corners unless mutlakpost keeps the flat gray.
                if (seciliIndeks == 2)
                {
                    //Ay Duvar
                    Color duvarRenk = Color.Gray;
                    GL.Color3(duvarRenk);
                    GL.Begin(BeginMode.Quads);

                    double orta = (geomPnts[1].Y + geomPnts[12].Y) / 2f;
                    double isik = OpenGLCont.GLProp.v.LightMultip(geomPnts[1].X, yariGen, orta, geomPnts[6].X, yariGen, orta, geomPnts[6].X, -yariGen, orta);
                    // With mutlakpost the quad keeps the plain gray set just above.
                    if (!mutlakpost)
                        GL.Color3(OpenGLCont.GLProp.v.LightCol(duvarRenk, isik));
                    GL.Vertex3(geomPnts[1].X, yariGen, orta);
                    GL.Vertex3(geomPnts[6].X, yariGen, orta);
                    GL.Vertex3(geomPnts[6].X, -yariGen, orta);
                    GL.Vertex3(geomPnts[1].X, -yariGen, orta);

                    //Üst Duvar
                    double ustX = (geomPnts[9].X + geomPnts[10].X) / 2f;
                    isik = OpenGLCont.GLProp.v.LightMultip(ustX, yariGen, orta, ustX, yariGen, geomPnts[10].Y, ustX, -yariGen, geomPnts[10].Y);
                    if (!mutlakpost)
                        GL.Color3(OpenGLCont.GLProp.v.LightCol(duvarRenk, isik));
                    GL.Vertex3(ustX, yariGen, orta);
                    GL.Vertex3(ustX, yariGen, geomPnts[10].Y);
                    GL.Vertex3(ustX, -yariGen, geomPnts[10].Y);
                    GL.Vertex3(ustX, -yariGen, orta);

                    GL.End();
                }
            }

            // Mode 0 uses an opaque light gray body; modes 1 and 2 blend a gray body so the bars
            // inside stay visible.
            if (seciliIndeks == 0)//Normal
                GL.Color3(Color.LightGray);
            else
            {
                GL.Enable(EnableCap.Blend);
                GL.Color4(renkGri);
            }

            // Body quads are lit per face only in mode 0 without mutlakpost; otherwise they all
            // take the single color set above.
            GL.Begin(BeginMode.Quads);
            foreach (var govde4 in glTampon.firstBuff4List)
            {
                if (!mutlakpost && seciliIndeks == 0)
                    GL.Color3(govde4.
                        LightCol(govdeRenk, OpenGLCont.GLProp));
                govde4.CallGLVertex();
            }
            GL.End();

            // Body triangles are always lit, even with mutlakpost.
            GL.Begin(BeginMode.Triangles);
            foreach (var govde3 in glTampon.firstBuff3List)
            {
                GL.Color3(govde3.LightCol(govdeRenk, OpenGLCont.GLProp));
                govde3.CallGLVertex();
            }
            GL.End();

            GL.Disable(EnableCap.Blend);

            // Post mode ends here, before outlines and overlays.
            if (mutlakpost)
                return;

            // Outlines each body quad separately so edges of adjacent faces are not joined into
            // one loop.
            if (seciliIndeks == 0)//Normal
            {
                GL.LineWidth(2.0f);
                GL.Color3(cizgiRenk);

                foreach (var kenar in glTampon.firstBuff4List)
                {
                    GL.Begin(BeginMode.LineLoop);
                    kenar.CallGLVertex();
                    GL.End();
                }
            }

            if (seciliIndeks == 0)//Normal
            {
                // Blended quads from fourthBuff4List, then a single loop through all their
                // vertices in yellow-green, then the lit triangles from buffList.
                GL.Color4(renkYesil);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var alan4 in glTampon.fourthBuff4List)
                {
                    alan4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

                GL.LineWidth(2.0f);
                GL.Color3(Color.YellowGreen);
                GL.Begin(BeginMode.LineLoop);
                foreach (var alan4 in glTampon.fourthBuff4List)
                {
                    alan4.CallGLVertex();
                }
                GL.End();

                GL.Begin(BeginMode.Triangles);
                foreach (var alan3 in glTampon.buffList)
                {
                    GL.Color3(alan3.LightCol(Color.YellowGreen, OpenGLCont.GLProp));
                    alan3.CallGLVertex();
                }
                GL.End();

                // Blended blue quads, then triangles lit in durumRenk, which is green-yellow when
                // glTampon.isSet holds and orange-red otherwise.
                GL.Color4(renkMavi);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var bolge4 in glTampon.thirdBuff4List)
                {
                    bolge4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

                GL.Begin(BeginMode.Triangles);
                foreach (var durum3 in glTampon.secondBuff3List)
                {
                    GL.Color3(durum3.LightCol(durumRenk, OpenGLCont.GLProp));
                    durum3.CallGLVertex();
                }
                GL.End();


                // Last overlay: blended quads from secondBuff4List in the same color as the
                // fourthBuff4List quads.
                GL.Color4(renkYesil);
                GL.Enable(EnableCap.Blend);
                GL.Begin(BeginMode.Quads);
                foreach (var ek4 in glTampon.secondBuff4List)
                {
                    ek4.CallGLVertex();
                }
                GL.End();
                GL.Disable(EnableCap.Blend);

            }

            // Resets line width so later GL drawing does not inherit the 2-pixel width.
            GL.LineWidth(1.0f);
        }

        #region FormOlayları
        /// <summary>
        /// One handler for the file toolbar items, told apart by comparing sender with each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsDosya_Click(object sender, EventArgs e)
        {
            if (toolStripNew.Equals(sender))
            { 
                // New: after confirmation, stores the "_new" marker in FBaslangic.OpenPath and
                // closes this form.
                if (Genel.DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel) == DialogResult.Cancel) 
                    return;
                FBaslangic.OpenPath = "_new";
                Close();
            }
            else if (toolStripSave.Equals(sender))
            {
                if (Genel.Arayuz.DemoWarning())
                    return;

                // The dialog result is not checked; an empty FileName covers cancel, and only a
                // chosen path writes the file and sets sonTiklama.
                SaveFileDialog kaydetDialog = new SaveFileDialog();
                kaydetDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                kaydetDialog.ShowDialog(this);
                string kaydetYol = kaydetDialog.FileName;
                if (kaydetYol != "")
                {
                    FBaslangic.SaveWall(kaydetYol, DuvarVeri, true);
                    sonTiklama = Environment.TickCount;
                }
            }
            else if (toolStripLoad.Equals(sender))
            {
                OpenFileDialog acDialog = new OpenFileDialog();
                acDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
                acDialog.ShowDialog(this);
                string acYol = acDialog.FileName;
                if (acYol != "")
                {
                    // Files made for another program are passed on through FBaslangic.OpenPath and
                    // this form closes; console files load in place.
                    string dosyaTuru = FBaslangic.GetFileProgram(acYol);
                    if (dosyaTuru != "Konsol")
                    {
                        FBaslangic.OpenPath = acYol;
                        Close();
                    }
                    else
                    {
                        Genel.Arayuz.DosyaOkumaSonucu okumaSonucu;
                        // A failed read gives null and leaves the current wall unchanged; warnings
                        // and errors are reported either way.
                        WallGen duvar = FBaslangic.OpenWall(acYol, out okumaSonucu);
                        okumaSonucu.HataUyariBildir(FBaslangic.OpenPath);
                        if (duvar != null)
                        {
                            // The loaded WallGen is cast to WallCons through object; it then
                            // rebuilds coordinates, with the second argument true when the loaded
                            // results are not solved.
                            DuvarVeri = (WallCons)(object)duvar;
                            WallKoordinatDegisti2(true, !DuvarVeri.Sonuclar.solved);
                            this.Text = acYol + " - " + Baslik;
                        }
                        sonTiklama = Environment.TickCount;
                    }
                }
            }
            else if (toolStripOptions.Equals(sender))
            {
                // After the options dialog closes, the seismic multiplier is synced, the wall
                // re-analysed and the model and trend views rebuilt, whatever the dialog result.
                FOptions ayarlar = new FOptions(DuvarVeri);
                ayarlar.ShowDialog(this);
                SyncSeismicMultiplier(true);
                DuvarVeri.Analiz(null);
                BuildModel();
                Trend2();
            }
        }

        /// <summary>
        /// Analyses, rebuilds the 3D model, renders the report and switches to the tab at index 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAnaliz_Click(object sender, EventArgs e)
        {
            RunAnalysis();
            BuildModel();
            butGprRep_Click(null, null);
            this.tabControl.SelectedIndex = 2;
        }


        /// <summary>
        /// Any input change only re-syncs the seismic multiplier, without writing through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Girdi_Changed(object sender, EventArgs e)
        {
            SyncSeismicMultiplier(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Girdi_KeyUp(object sender, KeyEventArgs e)
        {
            SyncSeismicMultiplier(false);
        }

        /// <summary>
        /// The three fill text boxes follow chkFill; while yukleniyor is set the model flag is left
        /// alone so loading values into the controls does not write them back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckOptiNotch_CheckedChanged(object sender, EventArgs e)
        {
            tDolgSev.Enabled = 
                tDolgOzk.Enabled = 
                tDolgSurt.Enabled = chkFill.Checked;
            if (yukleniyor)
                return;
            DuvarVeri.DolguMalz.Kullan = chkFill.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOptimize_Click(object sender, EventArgs e)
        {
            // Rebuilds coordinates before the optimize dialog receives the wall data and this
            // form.
            WallKoordinatDegisti2(false, false);
            FOptimize optimize = new FOptimize(DuvarVeri, this);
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
        /// <summary>
        /// Pressing within 5 pixels of the left edge starts a left resize (seciliNokta -1), within
        /// 5 of the right edge a right resize (1), and anywhere else a move (0). secimKutusu keeps
        /// what MouseMove needs for each case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_MouseDown(object sender, MouseEventArgs e)
        {
            //2D Grafik Taşıma
            if (e.X < 5)
            {
                seciliNokta = -1;
                secimKutusu[0].X = labCetvel.Width;
                secimKutusu[0].Y = labCetvel.Height;
                secimKutusu[1].X = e.X;
                secimKutusu[1].Y = e.Y;
                return;
            }
            if (e.X > labCetvel.Width - 5)
            {
                seciliNokta = 1;
                secimKutusu[0].X = labCetvel.Width;
                secimKutusu[0].Y = labCetvel.Height;
                // Keeps the distance from the press to the right edge, so the new width is that
                // distance plus the cursor X.
                secimKutusu[1].X = labCetvel.Width - e.X;
                secimKutusu[1].Y = labCetvel.Height - e.Y;
                return;
            }
            seciliNokta = 0;
            secimKutusu[0].X = e.X;
            secimKutusu[0].Y = e.Y;
            // Press point in parent coordinates, used by MouseMove to turn cursor motion into a
            // new position.
            secimKutusu[1].X = labCetvel.Left + e.X;
            secimKutusu[1].Y = labCetvel.Top + e.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_MouseMove(object sender, MouseEventArgs e)
        {
            // Cursor shows resize near either edge and move elsewhere, also without a button
            // pressed.
            if ((e.X > labCetvel.Width - 5 || e.X < 5))
                labCetvel.Cursor = Cursors.SizeWE;
            else
                labCetvel.Cursor = Cursors.NoMove2D;
            //2D Grafik Taşıma
            if (e.Button != MouseButtons.Left)
                return;
            if (seciliNokta < 0)
            {
                // Left resize keeps the right edge fixed; e.X is relative to the already moved
                // label. Example: press at X 2 on width 100, cursor at X -8 gives width 110, and
                // Left moves 10 to the left. Widths under 20 are ignored.
                int yeniGen = (int)(secimKutusu[1].X - e.X + labCetvel.Width);
                if (yeniGen >= 20 && yeniGen != labCetvel.Width)
                {
                    float f = labCetvel.Left + labCetvel.Width;
                    labCetvel.Width = yeniGen;
                    labCetvel.Left = (int)(f - labCetvel.Width);
                }
            }
            else if (seciliNokta > 0)
            {
                // Example: width 100 pressed at 98 stores 2; cursor at 120 gives width 122.
                int yeniGen = (int)(secimKutusu[1].X + e.X);
                if (yeniGen >= 20 && yeniGen != labCetvel.Width)
                {
                    labCetvel.Width = yeniGen;
                }
            }
            else
            {
                //Taşıma var
                float f = labCetvel.Left + e.X - secimKutusu[1].X;
                // The stored press position cancels out, so Left becomes Left + e.X - pressX; e.g.
                // pressed at X 30 and now at X 40 moves the label 10 pixels right.
                float f2 = labCetvel.Top + e.Y - secimKutusu[1].Y;
                labCetvel.Left = (int)(secimKutusu[1].X + f - secimKutusu[0].X);
                labCetvel.Top = (int)(secimKutusu[1].Y + f2 - secimKutusu[0].Y);
            }
        }

        /// <summary>
        /// Writes the scale texts from yardimciNoktalar[0], which must exist in an array of at
        /// least five points with both coordinates positive; otherwise the texts stay as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OlcekYaz()
        {
            if (yardimciNoktalar == null)
                return;
            if (yardimciNoktalar.Length < 5)
                return;
            if (yardimciNoktalar[0].X <= 0)
                return;
            if (yardimciNoktalar[0].Y <= 0)
                return;
            // Label width in pixels over the first point's X gives a length; dividing that by its
            // Y gives the force scale. Example: width 101, X 50, Y 4 gives 2 and 0.5 before unit
            // conversion.
            double mesafe = (labCetvel.Width - 1) / yardimciNoktalar[0].X;
            string mesafeYazi = 
                Bir.Round4(Units.FromSI(mesafe, (Units.DimensionEnum)1)) + Units.ElementInTxt;
            string olcekYazi = 
                Bir.Round4(Units.FromSI(mesafe / yardimciNoktalar[0].Y, (Units.DimensionEnum)2)) + Units.Forcein;
            labXY.Text = olcekYazi + " / " + mesafeYazi;
            labCetvel.Text = olcekYazi;
            // The second line is added only when the label is wider than 70 pixels.
            if (labCetvel.Width > 70)
                labCetvel.Text += Genel.Arayuz.nl + mesafeYazi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_Sifirla(object sender, EventArgs e)
        {
            // Example: a drawing area 800 wide puts the 100-wide label at Left 690, keeping the
            // same 10-pixel margin from the right as from the top.
            labCetvel.Width = 100;
            labCetvel.Top = 10;
            labCetvel.Left = drawOut.Width - labCetvel.Width - labCetvel.Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOlcek_Resize(object sender, EventArgs e)
        {
            OlcekYaz();
        }
        #endregion lblOlcek.MousePos

        #region pbBar
        /// <summary>
        /// Values above the bar's Maximum are dropped, not clamped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pbBarGuncelle(int deger, nDocument.DocObject belge)
        {
            if (deger <= progressBar1.Maximum)
                progressBar1.Value = deger;
        }

        #endregion pbBar

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExtLoad_Click(object sender, EventArgs e)
        {
            FExtLoad disYuk = new FExtLoad(DuvarVeri);
            disYuk.ShowDialog(this);


            // Zoom animation is turned off for the redraw after the external load dialog, then
            // restored to its earlier setting.
            bool animZoom = OpenGLCont.AnimZoom;
            OpenGLCont.AnimZoom = false;
            
            Refresh();
            BuildModel();
            OpenGLCont.Draw3D();
            OpenGLCont.AnimZoom = animZoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BosOlay_3(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbOptiNotch_CheckedChanged(object sender, EventArgs e)
        {
            // textCv is editable only with radCvSpec; choosing radCv2_3 writes "-1", choosing
            // radCvSpec writes "0".
            textCv.Enabled = radCvSpec.Checked;
            if (sender.Equals(radCv2_3))
                textCv.Text = "-1";
            else if (sender.Equals(radCvSpec))
                textCv.Text = "0";
        }

        /// <summary>
        /// Shows or hides one shared soil-property table, only when the UI culture is tr-TR. Hiding
        /// closes and clears acikForm; showing builds it again if it is missing or disposed, places
        /// it 50 pixels up and left of the sender and shows it owned by the sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowZemSevAci(Form sender, bool show)
        {
            if (Thread.CurrentThread.CurrentUICulture.Name != "tr-TR")
                return;
            if (show == false)
            {
                if (acikForm != null)
                {
                    acikForm.Close();
                    acikForm = null;
                }
                return;
            }

            if (acikForm == null || acikForm.IsDisposed)
            {
                acikForm = new Form();
                acikForm.ControlBox = false;

                ListView liste = new ListView();
                liste.View = View.Details;
                //Zemin Türü,ağırlık,kayma açısı
                liste.Columns.Add("Zemin Türü", 130);
                liste.Columns.Add("Özağırlık Ɣ(kg/m³)", 70);
                liste.Columns.Add("Kayma Açısı φ(°)", 70);
                acikForm.Controls.Add(liste);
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
                // Entered as text, so this cell holds a range, not a single number.
                satir.SubItems.Add("15-25");
                liste.Items.Add(satir);

                Label notEtiket = new Label();
                notEtiket.Height = 60;
                acikForm.Controls.Add(notEtiket);
                notEtiket.Dock = DockStyle.Bottom;

                notEtiket.Text = "Referans: A.Yazar Betonarme yapılar." + Environment.NewLine + "Önemli Not: Zemin kayma açısı(şev açısı) düşük girilirse duvar güvenlik kontrolleri yetersiz olacaktır.";
            }

            acikForm.Left = sender.Left - 50;
            acikForm.Top = sender.Top - 50;
            acikForm.Show(sender);
        }

        /// <summary>
        /// Keeps one calculator window: a new one is made when none exists or the last one is
        /// Unloaded, otherwise the open one gets focus.
        /// </summary>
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
        private void textInput_Leave(object sender, EventArgs e)
        {
            // Leaving a text box applies its value to the model.
            ApplyTextBoxValue(sender, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenGLCont_DrawModelEvent(object sender, EventArgs e)
        {
            DuvarGLCiz(false);
        }

        /// <summary>
        /// Keeps the model's firm name in step with each edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFirm_TextChanged(object sender, EventArgs e)
        {
            DuvarVeri.Rapor.FirmIsm = txtFirm.Text;
        }

        /// <summary>
        /// Needs an analysis with report (RaporluAnalizYapildi); without it only an error is shown,
        /// but firm name, work title and settings are saved first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void butGprRep_Click(object sender, EventArgs e)
        {
            DuvarVeri.Rapor.FirmIsm = txtFirm.Text;
            DuvarVeri.Rapor.FirmWorkTitle = txtWorkTitle.Text;
            Istinat.Properties.Settings.Default.Save();
            if (DuvarVeri.RaporluAnalizYapildi == false) { Genel.DialogBox.MessageBox(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error); return; }
            nDocument.DocBase rapor = DuvarVeri.Rapor.GetSummary();
            rapor.Page.FirmaIs = DuvarVeri.Rapor.FirmIsm;
            rapor.Page.ProjeIsim = DuvarVeri.Rapor.FirmWorkTitle;
            rapor.Page.HeadFontSize = 12;
            rapor.Page.ParagFontSize = 10;
            int[] boyut = new int[] { 900, 600 };

            // The 3D picture comes from a 900 by 600 off-screen GL control using the main view's
            // camera and either white or the main background. cizimGerekli is cleared around
            // Draw3D so DuvarGLCiz draws into this context.
            if (chk3DWall.Checked)
            {
                Genel.GLControl2 glResim = new Genel.GLControl2();
                glResim.Width = boyut[0];
                glResim.Height = boyut[1];
                if (chk3DWallWhite.Checked)
                {
                    glResim.GLProp.BackColAlt = Color.White;
                    glResim.GLProp.BackColUst = Color.White;
                }
                else
                {
                    glResim.GLProp.BackColAlt = OpenGLCont.GLProp.BackColAlt;
                    glResim.GLProp.BackColUst = OpenGLCont.GLProp.BackColUst;
                }
                cizimGerekli = false;
                glResim.MakeCurrent();
                OpenGLCont.CopyGLViewTo(glResim.GLProp);
                glResim.AnimZoom = false;
                glResim.ZoomAll(false);
                glResim.DrawModelEvent += new EventHandler(OpenGLCont_DrawModelEvent);
                glResim.ColorUcs = Genel.GLControl2.UCSTypes.None;
                glResim.Draw3D();
                cizimGerekli = true;
                Bitmap resim3B = glResim.GrabScreenshot();
                // The report gets a clone of each bitmap, so disposing the control, the 2D bitmap
                // and its Graphics afterwards leaves the report's images intact.
                rapor.ChangePicture("Duvar3D", (Bitmap)resim3B.Clone());
                glResim.Dispose();
            }

            // The 2D dimension drawing goes into a 24-bit bitmap of the same size.
            Bitmap resim = new Bitmap(boyut[0], boyut[1], System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(resim);
            DuvarVeri.SekilCiz(gr, WallGen.SekilTuru.Geometry, 1);
            rapor.ChangePicture("DuvarOlcu", (Bitmap)resim.Clone());
            gr.Dispose();
            resim.Dispose();

            // Progress restarts at zero before rendering the report into the document viewer.
            progressBar1.Value = 0;
            rapor.Page.PageFormat = nDocument.DocBase.PageSettings.PageFormats.Sta4CADv13;
            docView1.RenderDocument(rapor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnZeminTablo_Click(object sender, EventArgs e)
        {
            FIsKonsol.ShowZemSevAci(this, true);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components when disposing is true, then the base form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

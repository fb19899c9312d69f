/*
 * Draws an editable cross-section of a wall on DataInpWin's graphics and keeps the text boxes laid
 * over it in step with the DuvarVeri properties. DC_Init2 scales the geometry points to fit the
 * canvas, paints the backdrop, a textured polygon around the wall and the wall itself, then draws
 * dimension lines and creates or moves one TextBox per label in Adr. Editing a box raises
 * GuncelleTBList, which parses the text into the DuvarVeri property named by the box's Tag.
 * RaporAyarTazele2 and Ht1_Ht2_İnceligi_Ayarla write values back into the boxes with TadYapılıyor
 * set, so GuncelleTBList does not parse those writes again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Serialization;
using Microsoft.Win32;

using Genel;

namespace Istinat
{
    public partial class FIsKonsol : Form
    {
        /// <summary>
        /// Set while this code itself writes box texts, so GuncelleTBList ignores the TextChanged
        /// events those writes raise.
        /// </summary>
        bool TadYapılıyor;
        /// <summary>
        /// Tag of the last box released by the mouse in tB_MouseUp; it starts empty, so the first
        /// click on any box selects its text.
        /// </summary>
        string TipIsmi = "";
        //-------------------------------------------------------------------------------------------------------------------------
        internal void WallKoordinatDegisti2(bool deg, bool wallAnaliz)
        {
            // With deg true, subscribes Geometri_Degisti to WallGeomChanged and refreshes the
            // screen from DuvarVeri; with false, removes it. Each true call adds one more
            // subscription, so true and false calls must be paired for the handler to run once per
            // event.
            if (deg)
            {
                DuvarVeri.WallGeomChanged += new EventHandler(Geometri_Degisti);
                // Runs first to push current values into the boxes; its flag keeps these writes
                // from being parsed back.
                RaporAyarTazele2();
                FillControls();
                BuildModel();
                txtFirm.Text = DuvarVeri.Rapor.FirmIsm;
                txtWorkTitle.Text = DuvarVeri.Rapor.FirmWorkTitle;
                // Analysis is optional; Trend2 runs last, so it reads warnings and quantities
                // after any analysis.
                if (wallAnaliz)
                    DuvarVeri.Analiz(null);
                Trend2();
            }
            else
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                DuvarVeri.WallGeomChanged -= new EventHandler(Geometri_Degisti);
            }
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void Trend2()
        {
            // When IsAdequate is false, lists Sonuclar's non-empty messages in listWarn and tints
            // it coral; otherwise clears it to white. Either way the quantity and cost line is
            // then rebuilt.
            if (DuvarVeri.Sonuclar.IsAdequate())
            {
                listWarn.Items.Clear();
                listWarn.BackColor = Color.White;
            }
            else
            {
                listWarn.Items.Clear();
                var list = DuvarVeri.Sonuclar.GetMessages();
                foreach (var item in list)
                    if (item != "")
                        listWarn.Items.Add(item);
                listWarn.BackColor = Color.Coral;
            }

            {
                // Cost is steel weight times price per kg, plus concrete volume times price per
                // m³, plus formwork area times price per m². Example: 1200 kg at 1.5, 10 m³ at 80
                // and 30 m² at 20 give 1800 + 800 + 600 = 3200.
                var Maliyet = DuvarVeri.IsMiktari.TopDemAgir() * Metraj.FiyatDemirKg + DuvarVeri.IsMiktari.Beton * Metraj.FiyatBetonM3 + DuvarVeri.IsMiktari.Kalip * Metraj.FiyatKalipM2;
                // Math.Round without a mode rounds exact halves to the nearest even number, so 2.5
                // gives 2.
                Maliyet = Math.Round(Maliyet);
                labMetraj.Text = Dil.Reinf + ": " + DuvarVeri.IsMiktari.TopDemAgirStr() + "kg  " + Dil.Conc + ": " + DuvarVeri.IsMiktari.Beton +
                    "m³  " + Dil.Formw + ": " + DuvarVeri.IsMiktari.Kalip + "m²  " + Dil.Cost + ": " + Maliyet + " " +Metraj.Doviz;
            }
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void DC_Init2(object s, EventArgs a)
        {
            // Repaints the whole section: fits the world geometry to the canvas, fills the
            // backdrop and the polygon around the wall, draws the wall and the dimensions, then
            // places a TextBox on each label position. hv3 is the vertical drop from GeomPnts[3]
            // to GeomPnts[2] and is added to the vertical centring offset.
            var hv3 = DuvarVeri.GeomPnts[2].Y - DuvarVeri.GeomPnts[3].Y;
            // EskiHb is the height above GeomPnts[4] used for the "wl" dimension and gates the
            // hatched band. pHy2.Y selects which edge the band's top line crosses.
            float EskiHb = 2.1f;
            PointF pb1 = new PointF(0, .8f);
            PointF pHy2 = new PointF(0, 1.4f);

            double Wzoom;
            double Hzoom;
            var graphics = DataInpWin.g;
            //-------------
            graphics.ResetTransform();
            graphics.Clear(Color.Azure);
            // The textures come from project resources; these brushes and pens are created again
            // on every repaint.
            Brush bw = new TextureBrush(Istinat.Properties.Resources.concdblblx450);
            Brush newWall = new TextureBrush(Istinat.Properties.Resources.concPerde);
            Brush oldWall = new TextureBrush(Istinat.Properties.Resources.Troy);
            Brush newWallText = new TextureBrush(Istinat.Properties.Resources.concface450kck);
            Brush fillD = new TextureBrush(Istinat.Properties.Resources.Hb45_heatyblk);
            // The gradient spans the clip bounds as read before any transform, so it is measured
            // in pixels.
            var lGB = new LinearGradientBrush(new PointF(0, 0), new PointF(0, (float)graphics.VisibleClipBounds.Height), FAyarlar.AcikMaviRenk(), FAyarlar.BisqueRenk());
            var penB = new Pen(bw, 6f);
            var penBTxt = new Pen(newWallText, 8f);

            // Moves the origin to the bottom of the canvas; with the negative Y scale below, world
            // Y grows upward on screen.
            graphics.TranslateTransform(0, graphics.VisibleClipBounds.Height);

            double wid0;
            double hei0;
            wid0 = DuvarVeri.GeomPnts[6].X - DuvarVeri.GeomPnts[1].X;
            hei0 = -DuvarVeri.GeomPnts[3].Y + DuvarVeri.GeomPnts[17].Y;

            // Fit scale: 90 pixels of width are held back, and the smaller ratio is taken so both
            // dimensions fit, less a 2% margin. Example: an 800x600 canvas with wid0 7 and hei0 5
            // gives q ≈ 101.4 and q2 = 120, so Wzoom ≈ 99.4. A zero wid0 or hei0 makes that ratio
            // infinite in double arithmetic, so the other ratio wins.
            var q = (graphics.VisibleClipBounds.Width - 90) / wid0;
            var q2 = graphics.VisibleClipBounds.Height / hei0;

            if (q <= q2)
                Wzoom = q;
            else
                Wzoom = q2;

            Wzoom *= .98;
            // Using the same factor on both axes keeps the proportions.
            Hzoom = Wzoom;

            // The widths are divided by the zoom so these pens draw about 1 and 3 pixels wide
            // while the world transform is active.
            var bluePenThin = new Pen(Brushes.Blue, 1f / (float)Wzoom);
            var whiteDimPen = new Pen(Brushes.White, 3f / (float)Wzoom);

            graphics.ScaleTransform((float)Wzoom, -(float)Hzoom);

            // VisibleClipBounds is read after the scale, so here it is in world units; the offsets
            // centre the section, and hv3 shifts it vertically.
            var widthOffset = graphics.VisibleClipBounds.Width / 2 - wid0 / 2;
            var heightOffset = graphics.VisibleClipBounds.Height / 2 - hei0 / 2 + hv3;
            graphics.TranslateTransform((float)widthOffset, (float)heightOffset);

            int olay = 0;

            var gsw = graphics.Save();
            var width = graphics.VisibleClipBounds.Width;
            var height = graphics.VisibleClipBounds.Height;

            // The later code indexes fixed entries: 0 is GeomPnts[9], 3 is GeomPnts[18], 5 is
            // pHy2, 10 is GeomPnts[4], and 11 and 12 are GeomPnts[24] and [25]. olay is 0, so
            // PWorld[olay + k] is PWorld[k].
            PointF[] PWorld = {
                                  DuvarVeri.GeomPnts[9],DuvarVeri.GeomPnts[10],DuvarVeri.GeomPnts[11],DuvarVeri.GeomPnts[18],pb1,pHy2, 
                                  DuvarVeri.GeomPnts[8], DuvarVeri.GeomPnts[7],DuvarVeri.GeomPnts[6],DuvarVeri.GeomPnts[5],DuvarVeri.GeomPnts[4], DuvarVeri.GeomPnts[24],DuvarVeri.GeomPnts[25] };
            {
                // The points are converted in place between the World and Page spaces. Drawing
                // then resets the transform and uses them directly as pixel positions, while gsw
                // keeps the world transform for the later Restore.
                graphics.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page,
                                          System.Drawing.Drawing2D.CoordinateSpace.World,
                                          PWorld);
                gsw = graphics.Save();
                graphics.ResetTransform();
            }
            // The gradient overfills by one pixel on each side, so no bare edge is left.
            graphics.FillRectangle(lGB, -1f, -1f, graphics.VisibleClipBounds.Width + 2f, graphics.VisibleClipBounds.Height + 2f);
            width = graphics.VisibleClipBounds.Width;
            height = graphics.VisibleClipBounds.Height;
            {
                double x = 0;
                double y = 0;

                // The first line is the vertical x = width through (width, 0) and (width, 100).
                // KesisimLL writes its result into x and y, which becomes qhty on the right edge
                // along PWorld[11]–PWorld[12].
                Genel.MyM.KesisimLL(width, 0, width, 100, PWorld[olay + 11].X, PWorld[olay + 11].Y, PWorld[olay + 12].X, PWorld[olay + 12].Y, ref x, ref y, true);

                PointF qg5, qhty, qg12, qg11, qg8, qg4;
                qg5 = PWorld[olay + 11];
                qhty = new PointF((float)x, (float)y);
                // qg12 and qg11 lie one pixel past the bottom corners, so the polygon fills to the
                // canvas bottom; qg8 lies one pixel left of the canvas at PWorld[3]'s height.
                qg12 = new PointF(width + 1, height + 1);
                qg11 = new PointF(-1, height + 1);
                x = -1;
                y = PWorld[olay + 3].Y;
                qg8 = new PointF((float)x, (float)y);
                // x and y go in as qg8's coordinates and are then overwritten by the result. qg4
                // comes from the lines PWorld[1]–PWorld[2] and qg8–PWorld[3].
                Genel.MyM.KesisimLL(PWorld[olay + 1].X, PWorld[olay + 1].Y, PWorld[olay + 2].X, PWorld[olay + 2].Y,
                    x, y, PWorld[olay + 3].X, PWorld[olay + 3].Y, ref x, ref y, true);
                qg4 = new PointF((float)x, (float)y);

                PointF[] TD;
                // TD runs from PWorld[0] to the point at PWorld[11], the right edge, bottom right,
                // bottom left, the left edge and qg4; it is filled with the oldWall texture.
                TD = new PointF[7] { PWorld[olay + 0], qg5, qhty, qg12, qg11, qg8, qg4 };

                graphics.FillPolygon(oldWall, TD);
                //-----------------------------------------
                if (EskiHb > 0)
                {
                    // These defaults lie one pixel below PWorld[10], so the check after the
                    // branches is false and no band is drawn unless a branch finds a crossing.
                    PointF qg9 = new PointF(0, PWorld[olay + 10].Y + 1);
                    PointF qg10 = new PointF(1, PWorld[olay + 10].Y + 1);

                    // The branches compare pHy2's world Y with GeomPnts 9, 8, 6 and 4, in that
                    // order. The first test that passes picks one edge: TD[0]–TD[1],
                    // PWorld[6]–PWorld[0], PWorld[7]–PWorld[8] or PWorld[8]–PWorld[10]. Each is
                    // crossed with the horizontal through PWorld[5]; when KesisimLL returns true,
                    // qg9 takes the result and qg10 the same height one pixel past the right edge.
                    if (pHy2.Y > DuvarVeri.GeomPnts[9].Y)
                    {
                        if (Genel.MyM.KesisimLL(0, PWorld[5].Y, width, PWorld[5].Y,
                            TD[0].X, TD[0].Y, TD[1].X, TD[1].Y, ref x, ref y, true))
                        {
                            qg9 = new PointF((float)x, (float)y);
                            qg10 = new PointF(width + 1, (float)y);
                        }
                    }
                    else if (pHy2.Y > DuvarVeri.GeomPnts[8].Y)
                    {
                        if (Genel.MyM.KesisimLL(0, PWorld[5].Y, width, PWorld[5].Y,
                          PWorld[olay + 6].X, PWorld[olay + 6].Y, PWorld[olay + 0].X, PWorld[olay + 0].Y,
                          ref x, ref y, true))
                        {
                            qg9 = new PointF((float)x, (float)y);
                            qg10 = new PointF(width + 1, (float)y);
                        }

                    }
                    else if (pHy2.Y > DuvarVeri.GeomPnts[6].Y)
                    {
                        if (Genel.MyM.KesisimLL(0, PWorld[5].Y, width, PWorld[5].Y,
                            PWorld[olay + 7].X, PWorld[olay + 7].Y, PWorld[olay + 8].X, PWorld[olay + 8].Y,
                            ref x, ref y, true))
                        {
                            qg9 = new PointF((float)x, (float)y);
                            qg10 = new PointF(width + 1, (float)y);
                        }
                    }
                    else if (pHy2.Y > DuvarVeri.GeomPnts[4].Y)
                    {
                        if (Genel.MyM.KesisimLL(0, PWorld[5].Y, width, PWorld[5].Y,
                            PWorld[8].X, PWorld[8].Y, PWorld[10].X, PWorld[10].Y,
                            ref x, ref y, true))
                        {
                            qg9 = new PointF((float)x, (float)y);
                            qg10 = new PointF(width + 1, (float)y);
                        }
                    }

                    // Screen Y grows downward, so a smaller value lies above PWorld[10]. Negative
                    // heights are clamped to -1, so the band starts at the top of the canvas.
                    if (qg9.Y < PWorld[10].Y && qg10.Y < PWorld[10].Y)
                    {
                        if (qg9.Y < 0)
                            qg9.Y = -1;
                        if (qg10.Y < 0)
                            qg10.Y = -1;
                        //----------------------------------
                        System.Drawing.Drawing2D.GraphicsPath pathZmin = new System.Drawing.Drawing2D.GraphicsPath();
                        pathZmin.AddPolygon(TD);
                        System.Drawing.Drawing2D.GraphicsPath rect = new System.Drawing.Drawing2D.GraphicsPath();
                        // The band is TD intersected with a rectangle from qg9's height down to
                        // one pixel past the bottom, filled with fillD.
                        var r = new RectangleF(-1, qg9.Y, width + 1, height - qg9.Y + 1);
                        rect.AddRectangle(r);
                        System.Drawing.Region regF = new Region(pathZmin);
                        regF.Intersect(rect);
                        graphics.FillRegion(fillD, regF);

                        // The marker is centred between qg9 and qg10 on the band's top line.
                        x = (qg9.X + qg10.X) / 2f;
                        y = qg9.Y;

                        // The triangle's tip sits on the line and its base 10 pixels above, so it
                        // points down on screen; the line below is 40 pixels wide.
                        PointF[] ix = { new PointF((float)x, (float)y),
                                          new PointF((float)x + 10, (float)y-10),
                                          new PointF((float)x - 10, (float)y-10)};
                        graphics.FillPolygon(Brushes.MediumAquamarine, ix);

                        var bp = new Pen(Brushes.MediumAquamarine, 2f);
                        graphics.DrawLine(bp, (float)x - 20, (float)y, (float)x + 20, (float)y);

                        // Nine points zigzag downward from the marker with shrinking swings. The x
                        // offsets are +12.5, 0, −10, 0, +7.5, 0, −5, 0 and the y steps are 5, 4.5,
                        // 4, 3.5, 3, 2.5, 2, 1.5 pixels, 26 in total; DrawCurve joins them with a
                        // cardinal spline.
                        PointF[] factorG = new PointF[3 * 3];
                        float sz = 5;
                        factorG[0].X = (float)x;
                        factorG[0].Y = (float)y;

                        factorG[1].X = (float)x + sz * 2.5f;
                        factorG[1].Y = factorG[0].Y + sz * 1;

                        factorG[2].X = (float)x;
                        factorG[2].Y = factorG[1].Y + sz * .9f;

                        factorG[3].X = (float)x - sz * 2;
                        factorG[3].Y = factorG[2].Y + sz * .8f;

                        factorG[4].X = (float)x;
                        factorG[4].Y = factorG[3].Y + sz * .7f;

                        factorG[5].X = (float)x + sz * 1.5f;
                        factorG[5].Y = factorG[4].Y + sz * .6f;

                        factorG[6].X = (float)x;
                        factorG[6].Y = factorG[5].Y + sz * .5f;

                        factorG[7].X = (float)x - sz;
                        factorG[7].Y = factorG[6].Y + sz * .4f;

                        factorG[8].X = (float)x;
                        factorG[8].Y = factorG[7].Y + sz * .3f;


                        graphics.DrawCurve(Pens.MediumAquamarine, factorG);
                    }

                }
                //-----------------------------------------
                graphics.DrawLine(penBTxt, PWorld[olay + 0], qg5);
                // Three edges of TD are drawn 8 pixels wide over the fills: PWorld[0] to qg5, on
                // to the right edge, and qg8 to qg4.
                graphics.DrawLine(penBTxt, qg5, qhty);
                graphics.DrawLine(penBTxt, qg8, qg4);
                //-----------------------------------------

                graphics.Restore(gsw);
            }
            //----------------------xxxxxxxxxxxxxxxxxx
            PointF[] PW = { DuvarVeri.GeomPnts[1], DuvarVeri.GeomPnts[2], DuvarVeri.GeomPnts[3],
                              DuvarVeri.GeomPnts[4], DuvarVeri.GeomPnts[5], DuvarVeri.GeomPnts[6], DuvarVeri.GeomPnts[7], DuvarVeri.GeomPnts[8], DuvarVeri.GeomPnts[9], DuvarVeri.GeomPnts[10], DuvarVeri.GeomPnts[11], DuvarVeri.GeomPnts[12] };


            // The wall outline, GeomPnts[1] through [12] in order, is converted and drawn after
            // the reset, so penB stays 6 pixels wide.
            graphics.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page,
                                                      System.Drawing.Drawing2D.CoordinateSpace.World,
                                                      PW);

            gsw = graphics.Save();
            graphics.ResetTransform();

            graphics.FillPolygon(newWall, PW);
            graphics.DrawPolygon(penB, PW);
            graphics.Restore(gsw);
            //----------------------xxxxxxxxxxxxxxxxxx
            List<PointF> PP = new List<PointF>();
            // PP holds two endpoints per dimension, PPP the label positions and PPPStr the tags.
            // PPP and PPPStr share an index, and that order sets the order of the boxes in Adr.
            List<PointF> PPP = new List<PointF>();
            List<string> PPPStr = new List<string>();

            PP.Add(DuvarVeri.GeomPnts[12]); PP.Add(DuvarVeri.GeomPnts[13]);
            // The label sits at the midpoint of the last two endpoints added; later entries repeat
            // this pattern.
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("a1");

            PP.Add(DuvarVeri.GeomPnts[13]); PP.Add(DuvarVeri.GeomPnts[16]);
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("dp2");

            PP.Add(Genel.MyM.OrtaNokta(DuvarVeri.GeomPnts[1], DuvarVeri.GeomPnts[12])); PP.Add(Genel.MyM.OrtaNokta(DuvarVeri.GeomPnts[6], DuvarVeri.GeomPnts[7]));
            // The lt label sits two thirds of the way from GeomPnts[1].X to GeomPnts[6].X, at the
            // mid height of GeomPnts[1] and [12].
            PPP.Add(new PointF((DuvarVeri.GeomPnts[1].X + DuvarVeri.GeomPnts[6].X * 2) / 3, (DuvarVeri.GeomPnts[1].Y + DuvarVeri.GeomPnts[12].Y) / 2));
            PPPStr.Add("lt");

            PP.Add(DuvarVeri.GeomPnts[1]); PP.Add(DuvarVeri.GeomPnts[2]);
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("a4");

            PP.Add(Genel.MyM.OrtaNokta(DuvarVeri.GeomPnts[2], DuvarVeri.GeomPnts[3])); PP.Add(Genel.MyM.OrtaNokta(DuvarVeri.GeomPnts[4], DuvarVeri.GeomPnts[5]));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("dd");

            // These endpoints are shifted 0.4 world units sideways so the dimension sits beside
            // the wall; at a zoom of 100 that is 40 pixels.
            PP.Add(new PointF(DuvarVeri.GeomPnts[6].X + .4f, DuvarVeri.GeomPnts[6].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[7].X + .4f, DuvarVeri.GeomPnts[7].Y));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("dt");

            PP.Add(new PointF(DuvarVeri.GeomPnts[9].X + .4f, DuvarVeri.GeomPnts[9].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[9].X + .4f, DuvarVeri.GeomPnts[24].Y));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("hz");

            PP.Add(new PointF(DuvarVeri.GeomPnts[6].X + .4f, DuvarVeri.GeomPnts[4].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[7].X + .4f, DuvarVeri.GeomPnts[6].Y));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("hd");

            PP.Add(new PointF(DuvarVeri.GeomPnts[8].X + .5f, DuvarVeri.GeomPnts[8].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[8].X + .5f, DuvarVeri.GeomPnts[7].Y));
            PPP.Add(new PointF(DuvarVeri.GeomPnts[8].X + .5f, (DuvarVeri.GeomPnts[8].Y + DuvarVeri.GeomPnts[7].Y) / 2f));
            PPPStr.Add("ho");

            PP.Add(new PointF(DuvarVeri.GeomPnts[6].X + .4f, DuvarVeri.GeomPnts[9].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[7].X + .4f, DuvarVeri.GeomPnts[7].Y));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("ht");
            //-----------------------------
            PP.Add(new PointF(DuvarVeri.GeomPnts[12].X, DuvarVeri.GeomPnts[10].Y)); PP.Add(DuvarVeri.GeomPnts[10]);
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("a3");

            PP.Add(DuvarVeri.GeomPnts[10]); PP.Add(DuvarVeri.GeomPnts[9]);
            PPP.Add(new PointF(DuvarVeri.GeomPnts[9].X, DuvarVeri.GeomPnts[9].Y + 3 / 10f));
            PPPStr.Add("dp1");

            PP.Add(new PointF(DuvarVeri.GeomPnts[1].X - .4f, DuvarVeri.GeomPnts[1].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[18].X - .4f, DuvarVeri.GeomPnts[18].Y));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2]));
            PPPStr.Add("ht2");

            PP.Add(new PointF(DuvarVeri.GeomPnts[6].X - .4f, DuvarVeri.GeomPnts[4].Y)); PP.Add(new PointF(DuvarVeri.GeomPnts[6].X - .4f, DuvarVeri.GeomPnts[4].Y + EskiHb));
            PPP.Add(Genel.MyM.OrtaNokta(PP[PP.Count - 1], PP[PP.Count - 2], .7f));
            PPPStr.Add("wl");

            // "sang" gets a label but no PP pair, so PP ends with 28 points for 14 lines while PPP
            // holds 15 labels.
            PPP.Add(new PointF(DuvarVeri.GeomPnts[24].X + .4f, DuvarVeri.GeomPnts[24].Y - 3 / 10f));
            PPPStr.Add("sang");

            int drr;
            // An odd PP count would leave a line without its end point, so it throws before
            // drawing.
            Math.DivRem(PP.Count, 2, out drr);
            if (drr == 1)
                throw new ArgumentException();
            for (int i = 0; i < PP.Count; i += 2)
            {
                // Dimensions are drawn in world coordinates, because the world transform was
                // restored; the pens were already scaled to pixel widths.
                EskiGenel.DrawDimLine(graphics, whiteDimPen, bluePenThin,
                    PP[i], PP[i + 1], .1f, 1);
            }


            PointF[] PDim = new PointF[PPP.Count];
            for (int i = 0; i < PPP.Count; i++)
                PDim[i] = PPP[i];

            // The label points are converted and then used as pixel positions for the boxes.
            graphics.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page,
                                                      System.Drawing.Drawing2D.CoordinateSpace.World,
                                                      PDim);

            gsw = graphics.Save();
            graphics.ResetTransform();

            // When Adr already holds one box per label, the boxes are reused by index and only
            // moved; otherwise a new box is created and appended for every label.
            bool tadTam = Adr.Count == PDim.Length;

            for (int i = 0; i < PDim.Length; i++)
            {
                // A font is created for every label but is only used by newly created boxes.
                Font vFont = new Font(FontFamily.GenericSerif, 12f, FontStyle.Bold);
                TextBox guna;

                if (!tadTam)
                {
                    guna = new TextBox();
                    guna.Font = vFont;
                    guna.Size = new Size(30, 23);
                    guna.BorderStyle = BorderStyle.None;
                    guna.BackColor = Color.LightSteelBlue;
                    guna.TextAlign = HorizontalAlignment.Center;

                    DataInpWin.Controls.Add(guna);

                    // The Tag names the field for GuncelleTBList and RaporAyarTazele2. Text is set
                    // before the TextChanged handler is attached, so the tag text is never parsed.
                    guna.Tag = PPPStr[i];
                    guna.Text = PPPStr[i];
                    guna.TextChanged += new EventHandler(GuncelleTBList);
                    guna.Enter += new EventHandler(TBText_Enter);
                    guna.MouseUp += new MouseEventHandler(tB_MouseUp);

                    Adr.Add(guna);
                }
                else
                    guna = Adr[i];

                // Boxes are centred on their label: 30/2 = 15 and 23/2 = 11 in integer division,
                // so a label at (200.6, 100.2) gives Left 185 and Top 89.
                guna.Left = (int)(PDim[i].X - guna.Width / 2);
                guna.Top = (int)(PDim[i].Y - guna.Height / 2);
            }
            graphics.Restore(gsw);

            // Requests a repaint of DataInpWin.
            DataInpWin.Invalidate();
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void tB_MouseUp(object s, MouseEventArgs e)
        {
            // Selects all the text only when this box's tag differs from the last box clicked;
            // repeated clicks on the same box leave the selection to the mouse.
            var b = (TextBox)s;
            if (TipIsmi == b.Tag.ToString()) return;
            TipIsmi = b.Tag.ToString();
            TBText_Select(b);
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void TBText_Enter(object s, EventArgs e)
        {
            // Selects the whole text when the box gains focus.
            TBText_Select((TextBox)s);
        }

        /// <summary>
        /// The selection starts at 0 and covers the full length; empty text gives a length of 0.
        /// </summary>
        void TBText_Select(TextBox b)
        {
            b.SelectionStart = 0;
            b.SelectionLength = b.Text.Length;
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void Ht1_Ht2_İnceligi_Ayarla()
        {
            // A3 is derived as A1 + DP2 − DP1, e.g. 0.3 + 0.5 − 0.6 = 0.2; a negative result
            // leaves A3 and its box unchanged. The flag is set so writing the box text does not
            // reach GuncelleTBList and parse back into A3. Throws if no box is tagged "a3", such
            // as when Adr is empty.
            double a3 = DuvarVeri.A1 + DuvarVeri.DP2 - DuvarVeri.DP1;
            if (a3 < 0) return;
            TadYapılıyor = true;
            DuvarVeri.A3 = a3;

            foreach (var g in Adr)
                if (g.Tag.ToString() == "a3")
                {
                    g.Text = DuvarVeri.A3.ToString();
                    TadYapılıyor = false;
                    return;
                }
            throw new ArgumentException();
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void GuncelleTBList(object s, EventArgs a)
        {
            // Ignored while the code itself is writing box texts.
            if (TadYapılıyor) return;

            var gt = ((TextBox)s).Tag.ToString();

            // SayiYap turns the box's text into a double, and the tag selects which property
            // receives it.
            double d = Genel.MyM.SayiYap((TextBox)s);
            switch (gt)
            {
                case "duvargen":
                    DuvarVeri.DUVARGEN = d;
                    break;
                case "a1":
                    // Storing a1, dp2 or dp1 also recomputes A3 and refreshes its box.
                    DuvarVeri.A1 = d; Ht1_Ht2_İnceligi_Ayarla();
                    break;
                case "dp2":
                    DuvarVeri.DP2 = d; Ht1_Ht2_İnceligi_Ayarla();
                    break;
                case "lt":
                    DuvarVeri.LT = d;
                    break;
                case "a4":
                    DuvarVeri.A4 = d;
                    break;
                case "dd":
                    DuvarVeri.DD = d;
                    break;
                case "dt":
                    DuvarVeri.DT = d;
                    break;
                case "hd":
                    DuvarVeri.HD = d;
                    break;
                case "ho":
                    DuvarVeri.HO = d;
                    break;
                case "ht":
                    DuvarVeri.HT = d;
                    break;
                case "a3":
                    DuvarVeri.A3 = d;
                    break;
                case "dp1":
                    DuvarVeri.DP1 = d; Ht1_Ht2_İnceligi_Ayarla();
                    break;
                case "ht2":
                    DuvarVeri.HT2 = d;
                    break;
                case "wl":
                    DuvarVeri.WL = d;
                    break;
                case "sang":
                    DuvarVeri.SANG = d;
                    break;
                case "hz":
                    DuvarVeri.HZ = d;
                    break;
                default:
                    // Unlisted tags throw; "duvargen" is accepted besides the 15 label tags.
                    throw new ArgumentException();
            }
        }
        //-------------------------------------------------------------------------------------------------------------------------
        private void RaporAyarTazele2()
        {
            // The flag keeps the TextChanged event from each write away from GuncelleTBList and is
            // cleared only after the loop. Every box's tag must appear in the switch, or it
            // throws.
            TadYapılıyor = true;
            tWallWdth.Text = DuvarVeri.DUVARGEN.ToString();
            foreach (var g in Adr)
            {
                var gt = g.Tag.ToString();
                switch (gt)
                {
                    case "a1":
                        g.Text = DuvarVeri.A1.ToString();
                        break;
                    case "dp2":
                        g.Text = DuvarVeri.DP2.ToString();
                        break;
                    case "lt":
                        g.Text = DuvarVeri.LT.ToString();
                        break;
                    case "a4":
                        g.Text = DuvarVeri.A4.ToString();
                        break;
                    case "dd":
                        g.Text = DuvarVeri.DD.ToString();
                        break;
                    case "dt":
                        g.Text = DuvarVeri.DT.ToString();
                        break;
                    case "hd":
                        g.Text = DuvarVeri.HD.ToString();
                        break;
                    case "ho":
                        g.Text = DuvarVeri.HO.ToString();
                        break;
                    case "ht":
                        g.Text = DuvarVeri.HT.ToString();
                        break;
                    case "a3":
                        g.Text = DuvarVeri.A3.ToString();
                        break;
                    case "dp1":
                        g.Text = DuvarVeri.DP1.ToString();
                        break;
                    case "ht2":
                        g.Text = DuvarVeri.HT2.ToString();
                        break;
                    case "wl":
                        g.Text = DuvarVeri.WL.ToString();
                        break;
                    case "sang":
                        g.Text = DuvarVeri.SANG.ToString();
                        break;
                    case "hz":
                        g.Text = DuvarVeri.HZ.ToString();
                        break;
                    default:
                        throw new ArgumentException();

                }
            }
            TadYapılıyor = false;
        }
        //-------------------------------------------------------------------------------------------------------------------------
        void ToolStripDrawing_Click(object s, EventArgs a)
        {
            // The sender must be a ToolStripButton; its Name is passed on as the command.
            HandleToolCommand(((ToolStripButton)s).Name);        
        }       
    }
}

/*
 * Event handlers and helpers for the main wall form. They redraw the report tab and build its
 * slice table for the slip-circle view, and keep the pressure ruler label current. They run a
 * small click-driven state machine for the CAD editor: select, window select, zoom window and
 * two-step move. They also assemble the printable report with 2D and optional 3D pictures, and
 * read the seismic S parameter. State shared between handlers includes selectedDrawing and
 * currentDrawing, points (returned by the last wall drawing), and toolMode, moveStep and values
 * (the pending CAD command and its stored coordinates).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using Genel;
using Bir = Genel.Bir;
using BirimCevir = global::Istinat.Optim.Services.Units;

namespace Istinat
{
    /// <summary>
    /// Ana Form
    /// </summary>
    public partial class FIsAgir: System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Rapor sekmesindeki çizimi ve dilim tablosunu güncelle
        /// </summary>
        /// <param name="onlyIfChanged">Çizim tipi değişmediyse atla</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RaporDiliGunle(bool onlyIfChanged)
        {
            // Does nothing unless the report tab is shown; TabControl_SelectedIndexChanged calls
            // this again with false when that tab becomes active, so nothing is missed.
            if(tabControl.SelectedTab!=tabPage2) return;
            // With onlyIfChanged, a repeat of the drawing type already on screen is skipped, but
            // Nothing is never skipped, so the list is still hidden and the ruler and refresh
            // still run for it.
            if(onlyIfChanged == true && currentDrawing == selectedDrawing && selectedDrawing != WallGen.SekilTuru.Nothing) return;
            // Recorded before drawing so the next onlyIfChanged call can compare against it.
            currentDrawing = selectedDrawing;
            // The table starts hidden; only the solved slip-circle case below turns it back on.
            listOut.Visible = false;
            switch(selectedDrawing) 
            {
                case WallGen.SekilTuru.SlipCircle:
                {
                    wall.SekilCiz(drawOut.g,WallGen.SekilTuru.SlipCircle);
                    // The slice table is built only when the analysis has a solution; otherwise it
                    // stays hidden and only the circle drawing is shown.
                    if(wall.Sonuclar.solved == true)
                    {
                        // ListView.Clear removes both items and columns, so the headers are
                        // rebuilt on every call and cannot accumulate.
                        listOut.Clear();
                        listOut.Width = 326;
                        listOut.Columns.Add(Dil.Dilim);
                        listOut.Columns.Add(Dil.Angle + " 1");
                        listOut.Columns.Add(Dil.Angle + " 2");
                        listOut.Columns.Add("Wt");
                        listOut.Columns.Add("Tan(PHI)");
                        listOut.Columns.Add("Wt Sin(A2)");
                        listOut.Columns.Add("Wt Cos(A2) Tan(PHI)");
                        listOut.Columns[listOut.Columns.Count - 1].Width *= 2;
                        // Both tangents are computed once; each slice uses the wet or dry one
                        // according to its UnderWL flag.
                        double TanPhiDry  = Math.Tan(wall.PhiDry);
                        double TanPhiWet = Math.Tan(wall.PhiWet);
                        // ttA is reassigned for every slice and holds that slice's
                        // W·cos(A2)·tan(φ) term; sumA and sumP accumulate in SI units and are
                        // converted only for display.
                        double ttA = 0;
                        double Nttp = 0;
                        double sumA = 0;
                        double sumP = 0;
                        // The loop runs over SliceWeights.Count, and KritikAcilar, SliceAngles and
                        // UnderWL are read with the same index, so each must have at least that
                        // many entries.
                        for(int i = 0;i < wall.Sonuclar.data.SliceWeights.Count;i++) 
                        {
                        
                            ListViewItem itm = new ListViewItem((i + 1).ToString());
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.KritikAcilar[i],BirimCevir.DimensionEnum.Angle)).ToString());
                            // Angles above π are displayed as negative by subtracting 2π, e.g. 5.5
                            // rad is shown as 5.5 − 6.283 = −0.783 rad before unit conversion; the
                            // sin and cos below use the raw angle and give the same values either
                            // way.
                            if(wall.Sonuclar.data.SliceAngles[i] > System.Math.PI) 
                            {
                                itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceAngles[i] - 2 * System.Math.PI,BirimCevir.DimensionEnum.Angle)).ToString());
                            } 
                            else 
                            {
                                itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceAngles[i],BirimCevir.DimensionEnum.Angle))
                                    .ToString());
                            }
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceWeights[i],BirimCevir.DimensionEnum.Force)).ToString());
                            // Worked example: W = 10, A2 = 0.5 rad, tan φ = 0.6 gives ttA =
                            // 10·0.8776·0.6 ≈ 5.27 and WSinA2 = 10·0.4794 ≈ 4.79.
                            ttA = wall.Sonuclar.data.SliceWeights[i] * System.Math.Cos(wall.Sonuclar.data.SliceAngles[i]);
                            double WSinA2 = wall.Sonuclar.data.SliceWeights[i] * System.Math.Sin(wall.Sonuclar.data.SliceAngles[i]);
                            if(wall.Sonuclar.data.UnderWL[i] == true) 
                            {
                                itm.SubItems.Add(Bir.Round4(TanPhiWet).ToString());
                                ttA *= TanPhiWet;
                            } 
                            else 
                            {
                                itm.SubItems.Add(Bir.Round4(TanPhiDry).ToString());
                                ttA *= TanPhiDry;
                            }
                            sumA += ttA;
                            sumP += WSinA2;
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(WSinA2,BirimCevir.DimensionEnum.Force)).ToString());
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(ttA,BirimCevir.DimensionEnum.Force)).ToString());
                            listOut.Items.Add(itm);
                        }
                        // Totals row: the label sits under the Tan(PHI) column and the two sums
                        // under the last two columns, so the three empty sub-items keep it
                        // aligned.
                        ListViewItem itm2 = new ListViewItem("");
                    
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add(Dil.Toplam);
                        itm2.SubItems.Add(Bir.Round4(BirimCevir.FromSI(sumP,BirimCevir.DimensionEnum.Force)).ToString());
                        itm2.SubItems.Add(Bir.Round4(BirimCevir.FromSI(sumA,BirimCevir.DimensionEnum.Force)).ToString());
                        listOut.Items.Add(itm2);
                        if(listOut.Visible != true) listOut.Visible = true;
                    }
                    else 
                    {
                        if(listOut.Visible == true)  listOut.Visible = false;
                    }
                    break;
                }
                case WallGen.SekilTuru.Geometry:
                case WallGen.SekilTuru.Pressure:
                case WallGen.SekilTuru.Reinforcement:
                    // Only these three drawing types return the point array kept in points; the
                    // slip-circle and Nothing cases leave the previous array in place for
                    // UpdateRuler.
                    points = wall.SekilCiz(drawOut.g,selectedDrawing);
                    break;
                case WallGen.SekilTuru.Nothing:
                    break;
                // Any SekilTuru value without a case here throws, so a new drawing type must be
                // added to this switch.
                default:throw new ArgumentException();
            }
            // The ruler label appears only for the pressure drawing, and is updated after points
            // has been refreshed by that drawing.
            labCetvel.Visible = selectedDrawing == WallGen.SekilTuru.Pressure ? true : false;
            if(labCetvel.Visible == true) UpdateRuler();
            drawOut.Refresh();
        }
        
        
        /// <summary>
        /// Duvar yuksekligi olcek etiketini guncelle
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateRuler()
        {
            // points comes from the last Geometry, Pressure or Reinforcement drawing; with fewer
            // than five entries or a non-positive first point the labels keep their previous text.
            if(points == null) return;
            if(points.Length < 5) return;
            if(points[0].X <= 0) return;
            if(points[0].Y <= 0) return;
            // rt scales the label width by the first point's X, e.g. width 101 and points[0].X =
            // 50 give rt = 2; the second text divides by points[0].Y, so with Y = 4 it shows 0.5
            // in force units.
            double rt = (((double)labCetvel.Width-1)/points[0].X);
            string HrLinePerpenText = Bir.Round4(BirimCevir.FromSI(rt,BirimCevir.DimensionEnum.Length)) + BirimCevir.ElementInTxt;
            string HrLinePerpenText2 = Bir.Round4(BirimCevir.FromSI(rt/points[0].Y,BirimCevir.DimensionEnum.Force)) + BirimCevir.Forcein;
            labXY.Text = HrLinePerpenText2 + " / " + HrLinePerpenText;
            labCetvel.Text = HrLinePerpenText2;
            // The length text is added as a second line only when the label is wider than 70
            // pixels; narrower labels show just the force text.
            if(labCetvel.Width > 70) labCetvel.Text += Genel.Arayuz.nl + HrLinePerpenText;
        }
        
        
        /// <summary>
        /// Seçim ve komut durumunu sıfırla
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CancelCommand(bool deselectAll)
        {
            // true clears the selection and redraws the entities; false keeps the current
            // selection, as after a window select or zoom window.
            if(deselectAll == true) 
            {
                drawing.SelectAll(false);
                drawing.ToGraphics(CadEdit.g);
            }
            labDrwnHelp.Visible = false;
            // Returning to Idle with moveStep 0 means the next left click in CadEdit_MouseDown
            // starts a new selection.
            toolMode = ToolMode.Idle;
            moveStep = 0;
            CadEdit.Refresh();
        }
        
        /// <summary>
        /// Tüm çizimi görünür alana sığdır
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ZoomToDrawing()
        {
            // An empty drawing leaves the view unchanged.
            if(drawing.Entities.Count > 0) 
            {
                drawing.SetVisibleArea(CadEdit.g);
                drawing.ToGraphics(CadEdit.g);
                CadEdit.Refresh();
            }
        }
        
        /// <summary>
        /// Dikdörtgen Pencere Hesaplamasarı
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ZoomAnimation(float StrtWX,float StrtWY,float StrtWW,float StrtWH,float EndWX,float EndWY,float EndWW,float EndWH)
        {
            // Identical start and end windows return without redrawing.
            if(StrtWX == EndWX && StrtWY == EndWY && StrtWW == EndWW && StrtWH == EndWH) return;
            // 200 interpolation steps are spread over about 400 ms of Environment.TickCount.
            int CntFrm = 200;
            int CntTic = 400;
            int startTick = System.Environment.TickCount;
            for(int i = 1;i <= CntFrm;i++) 
            {
                if(i > 1) 
                {
                    // akTick is the frame that should be showing by now: after 100 ms it is
                    // 200·100/400 = 50, so if the loop is only at frame 10 it jumps to 50; slow
                    // redraws drop frames instead of stretching the animation.
                    int akTick = CntFrm*(System.Environment.TickCount-startTick) / CntTic;
                    if(akTick > i) 
                    {
                        i = akTick;
                        // Capped so the final pass lands exactly on the end window.
                        if(i > CntFrm) i = CntFrm;
                    }
                }
                // Linear blend multiplied before dividing by CntFrm: frame 50 gives 0.25·end +
                // 0.75·start, frame 200 gives the end values exactly.
                float wX = EndWX * i + StrtWX * (CntFrm - i);
                float wY = EndWY * i + StrtWY * (CntFrm - i);
                float wW = EndWW * i + StrtWW * (CntFrm - i);
                float wH = EndWH * i + StrtWH * (CntFrm - i);
                wX /= CntFrm;
                wY /= CntFrm;
                wW /= CntFrm;
                wH /= CntFrm;
                // Each step resets the view, redraws and refreshes synchronously, so the UI thread
                // is busy until the animation ends.
                drawing.SetVisibleArea(CadEdit.g,wX,wY,wW,wH);
                drawing.ToGraphics(CadEdit.g);
                CadEdit.Refresh();
            }
        }
        #region Events
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ButGprRep_Click(object sender, System.EventArgs e)
            {
            // The firm name and title are copied and settings saved before the analysis check, so
            // they are kept even when the report is refused.
            wall.Rapor.FirmIsm = txtFirm.Text;
            wall.Rapor.FirmWorkTitle = txtWorkTitle.Text;
            Istinat.Properties.Settings.Default.Save();
            // The report needs a completed analysis with report data; otherwise an error box is
            // shown and nothing is rendered.
            if(wall.RaporluAnalizYapildi == false) {Genel.DialogBox.MessageBox(Dil.İlkOlarakDuvarıAnalizEdin,Dil.Error);return;}
            nDocument.DocBase bs = wall.Rapor.GetSummary();
            bs.Page.FirmaIs = wall.Rapor.FirmIsm;
            bs.Page.ProjeIsim = wall.Rapor.FirmWorkTitle;
            bs.Page.HeadFontSize = 12;
            bs.Page.ParagFontSize = 10;
            // One 900×600 size is used for the 3D screenshot and all four 2D pictures.
            int[] size = new int[]{900,600};
                
            if(chk3DWall.Checked == true) 
            {
                    // An off-screen GL control receives the main view's camera through
                    // CopyGLViewTo and draws the same model through GlControl1DrawModelEvent;
                    // MakeCurrent comes first so the copy and draw target this control's context.
                    Genel.GLControl2 glC2 = new Genel.GLControl2();
                    glC2.Width = size[0];
                    glC2.Height = size[1];
                    // Either a plain white background or the main view's two background colours.
                    if(chk3DWallWhite.Checked) 
                    {
                        glC2.GLProp.BackColAlt = Color.White;
                        glC2.GLProp.BackColUst = Color.White;
                    } 
                    else 
                    {
                        glC2.GLProp.BackColAlt = OpenGLCont.GLProp.BackColAlt;
                        glC2.GLProp.BackColUst = OpenGLCont.GLProp.BackColUst;
                    }
                    // redrawPending is cleared and SetupTextures(true) applied only around the
                    // off-screen Draw3D, then both are restored before the screenshot is taken.
                    redrawPending = false;
                    glC2.MakeCurrent();
                    OpenGLCont.CopyGLViewTo(glC2.GLProp);
                    glC2.AnimZoom = false;
                    glC2.ZoomAll(false);
                glC2.DrawModelEvent += new System.EventHandler(GlControl1DrawModelEvent);
                glC2.ColorUcs = Genel.GLControl2.UCSTypes.None;
                SetupTextures(true);
                glC2.Draw3D();
                SetupTextures(false);
                redrawPending = true;
                Bitmap pc3d;
                pc3d = glC2.GrabScreenshot();
                
                // A clone of the screenshot is handed to the document before the GL control is
                // disposed.
                bs.ChangePicture("Duvar3D",(Bitmap)pc3d.Clone());
                glC2.Dispose();
            }
            
            // One bitmap is reused for four drawings; each SekilCiz call draws into gr and a clone
            // is stored under its picture name before the next call draws over it, so that order
            // matters.
            Bitmap pc = new Bitmap(size[0],size[1],System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(pc);
            
            wall.SekilCiz(gr,WallGen.SekilTuru.Geometry,1);
            bs.ChangePicture("DuvarOlcu",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.SekilTuru.Pressure,1);
            bs.ChangePicture("DuvarYuk",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.SekilTuru.SlipCircle,1);
            bs.ChangePicture("DuvTopGoc",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.SekilTuru.Reinforcement,1);
            bs.ChangePicture("DuvarMetraj",(Bitmap)pc.Clone());
                
                // Disposed only after all four clones have been taken.
                gr.Dispose();
                pc.Dispose();
                
                progressBar1.Value = 0;
                // The page format is set just before RenderDocument, after the progress bar is
                // reset.
                bs.Page.PageFormat = nDocument.DocBase.PageSettings.PageFormats.Sta4CADv13;
                docView1.RenderDocument(bs);
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_NeedReDraw(object sender, System.EventArgs e)
            {
                // Every redraw request refits the whole drawing; with no entities nothing happens.
                ZoomToDrawing();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void Butonadddataclick(object sender, System.EventArgs e)
            {
                // The modal dialog edits the wall; only after it closes is the 3D model rebuilt.
                FExtLoad ff = new FExtLoad(wall);
                ff.ShowDialog(this);
                // Animated zoom is switched off for this rebuild and redraw, then restored to its
                // previous setting.
                bool animZoomBackup = OpenGLCont.AnimZoom;OpenGLCont.AnimZoom = false;
                this.Refresh();
                Build3DModel();
                OpenGLCont.Draw3D();
                OpenGLCont.AnimZoom = animZoomBackup;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ButEuS_Click(object sender, System.EventArgs e)
            {
                string message, title;
                // The Turkish text is used only when the UI culture name is exactly tr-TR; any
                // other culture gets the English text.
                if(System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR") 
                {
                    title = "S parametresi tayini:";
                    message = "S katsayısı Eurocode8-1 tablo 3.2-3.3 de tanımlı olan zemin katsaydır. Eurocode'a göre analiz yapılacaksa:" + Genel.Arayuz.nl;
                    message += "Tip 1 Spektrum: Zemin A = 1.0, B = 1.2, C = 1.15, D = 1.35, E = 1.4" + Genel.Arayuz.nl;
                    message += "Tip 2 Spektrum: Zemin A = 1.0, B = 1.35, C = 1.5, D = 1.8, E = 1.6" + Genel.Arayuz.nl;
                    message += "TDY ye göre hesap yapılacaksa zemin tipine göre 1-1.6 arası bir değer seçiniz.(Eurocode Zemin A = TDY Z1 gibi...)" + Genel.Arayuz.nl;
                    message += Genel.Arayuz.nl + "   Not: Bu kısımdaki formüller Eurocode8-5 Bölüm 7.3.3.2 den ve atıflarından alınmıştır. r katsayısı program opsiyonlarındaki R değeridir. Depremin düşeyde yapacağı yük gözönüne alınmamıştır.(kv=0)" + Genel.Arayuz.nl;
                    message += Genel.Arayuz.nl + "S parametresini belirleyin:";
                } 
                else 
                {
                    title = "S parameter:";
                    message = "S parameter is defined in Eurocode8-1 table 3.2-3.3, soil factor" + Genel.Arayuz.nl;
                    message += "Type 1 spectrum: Soil A = 1.0, B = 1.2, C = 1.15, D = 1.35, E = 1.4" + Genel.Arayuz.nl;
                    message += "Type 2 spectrum: Soil A = 1.0, B = 1.35, C = 1.5, D = 1.8, E = 1.6" + Genel.Arayuz.nl;
                    message += Genel.Arayuz.nl + "   Note: The formulas used in this section come from Eurocode8-5, 7.3.3.2. The r coefficient come from program options (R). The vertical seismic load is omitted(kv=0)" + Genel.Arayuz.nl;
                    message += Genel.Arayuz.nl + "Enter S parameter:";
                }
                // The current wall.ECodeS is offered as the default entry.
                string input = Genel.DialogBox.InputBox(message,title,wall.ECodeS.ToString(),true);
                // An empty reply, or a parsed value below 1, returns without changing the button
                // or running the analysis.
                if(input == "") return;
                double sValue = Genel.MyM.SayiYap(input);
                if(sValue < 1) return;
                // This handler does not assign wall.ECodeS; the value is written only into
                // butEuS.Text before Analiz runs with the button as sender.
                butEuS.Text = "S=" + sValue;
                Analiz(butEuS,null);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Clears the coordinate readout and syncs group selection with its checkbox on
                // every tab change.
                labXY.Text = " ";
                drawing.Entities.GroupSelect = chkGroupSelect.Checked;
                if(tabControl.SelectedTab == tabPage2) 
                {
                    // false forces a full redraw of the report tab, since currentDrawing may
                    // already equal selectedDrawing.
                    RaporDiliGunle(false);
                } 
                else if(tabControl.SelectedTab == tabPage4) 
                {
                    // Entering the CAD tab drops any pending command and selection.
                    CancelCommand(true);
                } 
                else if(tabControl.SelectedTab == tabPage1) 
                {
                    OpenGLCont.Draw3D();
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void kN7KvN3Cm3(object sender, System.EventArgs e)
            {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_NeedReDraw(object sender, System.EventArgs e)
            {
                // Always a full redraw, because the drawing surface asked to be repainted.
                RaporDiliGunle(false);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                DrawOutClick(e.Button == MouseButtons.Left,e.X,e.Y);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOutClick(bool isLeftButton,float x,float y)
            {
                // Clicks act only on the slip-circle drawing; other drawing types ignore them.
                if(selectedDrawing == WallGen.SekilTuru.SlipCircle) 
                {
                    if(isLeftButton == true) 
                    {
                        // The clicked pixel is converted by DonusturNoktalar and stored as the
                        // user-chosen slip centre.
                        System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(x,y)};
                        drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                        wall.Sonuclar.data.TopGocMerUsr = (System.Drawing.PointF)curG[0];
                        
                        double sigSol2 = wall.Sonuclar.adequacy.StaticStress.SigSol2;
                        double sigSag2 = wall.Sonuclar.adequacy.StaticStress.SigSag2;
                        
                        // CallToptanGocme fills the user-circle radius and slice arrays through
                        // its ref arguments and returns the safety factor stored below.
                        double safety =  wall.CallToptanGocme(wall.GeomPnts,curG[0],ref wall.Sonuclar.data.ROverturnUsr,sigSol2,sigSag2,ref wall.Sonuclar.data.KritikAcilarUsr,ref wall.Sonuclar.data.SliceAnglesUsr,ref wall.Sonuclar.data.SliceWeightsUsr,ref wall.Sonuclar.data.UnderWLUsr);
                        // The table lists the computed critical circle's slices, not the user
                        // circle's, so it is hidden while a user circle is shown.
                        if(listOut.Visible == true) listOut.Visible = false;
                        
                        wall.Sonuclar.data.TopGocFSafetyUsr = safety;
                        wall.Sonuclar.data.ToptanGocMerUsrVar = true;
                        wall.SekilCiz(drawOut.g,WallGen.SekilTuru.SlipCircle);
                        drawOut.Refresh();
                    } 
                    else 
                    {
                        // Any non-left button drops the user circle and shows the computed
                        // circle's table again.
                        wall.Sonuclar.data.ToptanGocMerUsrVar = false;
                        if(listOut.Visible == false) listOut.Visible = true;
                        wall.SekilCiz(drawOut.g,WallGen.SekilTuru.SlipCircle);
                        drawOut.Refresh();
                    }
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // Dragging with the left button recomputes the user circle on every mouse move.
                if(e.Button == MouseButtons.Left) 
                {
                    DrawOutClick(true,e.X,e.Y);
                }
                // The cursor position is converted the same way as a click and shown in display
                // length units.
                System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(e.X,e.Y)};
                drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                labXY.Text = "X: " + Bir.Round4(BirimCevir.FromSI(curG[0].X,BirimCevir.DimensionEnum.Length)) + "   Y: " + Bir.Round4(BirimCevir.FromSI(curG[0].Y,BirimCevir.DimensionEnum.Length));
                labXY.Refresh();
            }
            
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                // Keys map to command names for RunCommand; Delete and D both delete, Escape
                // cancels and deselects, and any other key is ignored.
                switch(e.KeyCode)
                {
                    case Keys.A:RunCommand("butZmAll");return;
                    case Keys.W:RunCommand("butZmWin");return;
                    case Keys.M:RunCommand("butCadMove");return;
                    case Keys.Delete:case Keys.D:RunCommand("butCadDel");return;
                    case Keys.Escape:CancelCommand(true);return;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // The point comes from the stored mouseX and mouseY, converted to drawing
                // coordinates; pointB keeps the previous click and pointC is reset.
                System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(mouseX,mouseY)};
                CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                pointB = pointA;
                pointA = new System.Drawing.PointF(curG[0].X,curG[0].Y);
                pointC = new System.Drawing.PointF();
                switch(e.Button) 
                {
                    case MouseButtons.Left:
                        switch(toolMode) 
                        {
                            // In Idle, a click on an entity selects it; a click on empty space
                            // starts window selection with the first corner stored in values.
                            case ToolMode.Idle:
                                if(radCadEdit.Checked == false) return;
                                if(drawing.Select(pointA.X,pointA.Y,true) == true) 
                                {
                                    drawing.ToGraphics(CadEdit.g);
                                    CadEdit.Refresh();
                                } 
                                else 
                                {
                                    toolMode = ToolMode.SelectWindow;
                                    values = new float[]{pointA.X,pointA.Y,0,0};
                                    labDrwnHelp.Text = Dil.SelectwinSelectsecondpoint;
                                    labDrwnHelp.Visible = true;
                                }
                                break;
                            case ToolMode.ZoomWindow1:
                                // The zoom window stores raw pixel coordinates; both corners are
                                // converted together on the second click.
                                values = new float[]{e.X,e.Y,0,0};
                                labDrwnHelp.Visible = false;
                                toolMode = ToolMode.ZoomWindow2;
                                break;
                            case ToolMode.ZoomWindow2:
                                values[2] = e.X;
                                values[3] = e.Y;
                                // The third point, (0, control height), is converted to give the
                                // start corner of the animation, which starts from the current
                                // clip width and height.
                                System.Drawing.PointF[] corners = new System.Drawing.PointF[]{new System.Drawing.PointF(values[0],values[1]),new System.Drawing.PointF(values[2],values[3]),new System.Drawing.PointF (0,CadEdit.Height)};
                                CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,corners);
                                // The corners are ordered so values[0..1] holds the minimum and
                                // values[2..3] the maximum, keeping the zoom width and height
                                // positive whichever way the window was dragged.
                                if(corners[0].X < corners[1].X) 
                                {
                                    values[0] = corners[0].X;
                                    values[2] = corners[1].X;
                                } 
                                else 
                                {
                                    values[0] = corners[1].X;
                                    values[2] = corners[0].X;
                                }
                                if(corners[0].Y < corners[1].Y) 
                                {
                                    values[1] = corners[0].Y;
                                    values[3] = corners[1].Y;
                                } 
                                else 
                                {
                                    values[1] = corners[1].Y;
                                    values[3] = corners[0].Y;
                                }
                                // Resets the tool to Idle but keeps the selection before
                                // animating.
                                CancelCommand(false);
                                ZoomAnimation(corners[2].X,corners[2].Y,CadEdit.g.VisibleClipBounds.Width,CadEdit.g.VisibleClipBounds.Height,values[0],values[1],(values[2] - values[0]),(values[3] - values[1]));
                                break;
                            case ToolMode.Move:
                                if(radCadEdit.Checked == false) return;
                                // Move expects moveStep 1 or 2; any other value throws.
                                switch(moveStep) 
                                {
                                    case 1:
                                        moveStep += 1;
                                        // Step 1 records the base point; step 2 moves the
                                        // selection by the offset from it, e.g. base (2,3) and
                                        // click (5,7) move by (3,4).
                                        values = new float[]{pointA.X,pointA.Y,0,0};
                                        labDrwnHelp.Text = Dil.MoveSelectmovepoint;
                                        break;
                                    case 2:
                                        drawing.Entities.SelectedMove(pointA.X - values[0],pointA.Y - values[1]);
                                        CancelCommand(true);
                                        break;
                                    default:
                                        throw new InvalidOperationException();
                                }
                                break;
                            case ToolMode.SelectWindow:
                                // The second corner completes the window select; the view is
                                // redrawn only if something was selected, and the tool returns to
                                // Idle.
                                if(drawing.Select(values[0],values[1],pointA.X,pointA.Y,true) == true) 
                                {
                                    drawing.ToGraphics(CadEdit.g);
                                }
                                CancelCommand(false);
                                break;
                            default:
                                // Any tool mode without a case here throws.
                                throw new InvalidOperationException();
                        }
                        break;
                    case MouseButtons.Right:
                        // A right click always cancels the command and clears the selection.
                        CancelCommand(true);
                        break;
                    default:break;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_MouseEnter(object sender, System.EventArgs e)
            {
                System.Windows.Forms.Cursor.Hide();
            }
            #endregion
    }
}

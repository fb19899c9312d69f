using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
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
            if(dc1MFm2Cuv.SelectedTab!=VLVMJy0Rv0) return;
            if(onlyIfChanged == true && currentDrawing == selectedDrawing && selectedDrawing != WallGen.umqbSE0geatZqEWZ7j.BosDrm) return;
            currentDrawing = selectedDrawing;
            G8L7haLtaR.Visible = false;
            switch(selectedDrawing) 
            {
                case WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz:
                {
                    wall.SekilCiz(nnX7ZOjL9n.g,WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz);
                    if(wall.Sonuclar.solved == true)
                    {
                        G8L7haLtaR.Clear();
                        G8L7haLtaR.Width = 326;
                        G8L7haLtaR.Columns.Add(Dil.Dilim);
                        G8L7haLtaR.Columns.Add(Dil.Angle + " 1");
                        G8L7haLtaR.Columns.Add(Dil.Angle + " 2");
                        G8L7haLtaR.Columns.Add("Wt");
                        G8L7haLtaR.Columns.Add("Tan(PHI)");
                        G8L7haLtaR.Columns.Add("Wt Sin(A2)");
                        G8L7haLtaR.Columns.Add("Wt Cos(A2) Tan(PHI)");
                        G8L7haLtaR.Columns[G8L7haLtaR.Columns.Count - 1].Width *= 2;
                        double TanPhiDry  = Math.Tan(wall.PhiDry);
                        double TanPhiWet = Math.Tan(wall.PhiWet);
                        double ttA = 0;
                        double Nttp = 0;
                        double sumA = 0;
                        double sumP = 0;
                        for(int i = 0;i < wall.Sonuclar.data.SliceWeights.Count;i++) 
                        {
                        
                            ListViewItem itm = new ListViewItem((i + 1).ToString());
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.KritikAcilar[i],BirimCevir.DimensionEnum.Angle)).ToString());
                            if(wall.Sonuclar.data.SliceAngles[i] > System.Math.PI) 
                            {
                                itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceAngles[i] - 2 * System.Math.PI,BirimCevir.DimensionEnum.Angle)).ToString());
                            } 
                            else 
                            {
                                itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceAngles[i],BirimCevir.DimensionEnum.Angle))
                                    .ToString());
                            }
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(wall.Sonuclar.data.SliceWeights[i],BirimCevir.DimensionEnum.Weight)).ToString());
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
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(WSinA2,BirimCevir.DimensionEnum.Weight)).ToString());
                            itm.SubItems.Add(Bir.Round4(BirimCevir.FromSI(ttA,BirimCevir.DimensionEnum.Weight)).ToString());
                            G8L7haLtaR.Items.Add(itm);
                        }
                        ListViewItem itm2 = new ListViewItem("");
                    
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add("");
                        itm2.SubItems.Add(Dil.Toplam);
                        itm2.SubItems.Add(Bir.Round4(BirimCevir.FromSI(sumP,BirimCevir.DimensionEnum.Weight)).ToString());
                        itm2.SubItems.Add(Bir.Round4(BirimCevir.FromSI(sumA,BirimCevir.DimensionEnum.Weight)).ToString());
                        G8L7haLtaR.Items.Add(itm2);
                        if(G8L7haLtaR.Visible != true) G8L7haLtaR.Visible = true;
                    }
                    else 
                    {
                        if(G8L7haLtaR.Visible == true)  G8L7haLtaR.Visible = false;
                    }
                    break;
                }
                case WallGen.umqbSE0geatZqEWZ7j.DuvarUzunlugu:
                case WallGen.umqbSE0geatZqEWZ7j.DuvarYuksekligi:
                case WallGen.umqbSE0geatZqEWZ7j.DuvarMetraji:
                    GllMRy5Cx3 = wall.SekilCiz(nnX7ZOjL9n.g,selectedDrawing);
                    break;
                case WallGen.umqbSE0geatZqEWZ7j.BosDrm:
                    break;
                default:throw new ArgumentException();
            }
            QGcAp07MRR.Visible = selectedDrawing == WallGen.umqbSE0geatZqEWZ7j.DuvarYuksekligi ? true : false;
            if(QGcAp07MRR.Visible == true) pWKKN58X7c();
            nnX7ZOjL9n.Refresh();
        }
        
        
        /// <summary>
        /// Duvar yuksekligi olcek etiketini guncelle
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void pWKKN58X7c()
        {
            if(GllMRy5Cx3 == null) return;
            if(GllMRy5Cx3.Length < 5) return;
            if(GllMRy5Cx3[0].X <= 0) return;
            if(GllMRy5Cx3[0].Y <= 0) return;
            double rt = (((double)QGcAp07MRR.Width-1)/GllMRy5Cx3[0].X);
            string HrLinePerpenText = Bir.Round4(BirimCevir.FromSI(rt,BirimCevir.DimensionEnum.Fraction)) + BirimCevir.ElementInTxt;
            string HrLinePerpenText2 = Bir.Round4(BirimCevir.FromSI(rt/GllMRy5Cx3[0].Y,BirimCevir.DimensionEnum.Weight)) + BirimCevir.Forcein;
            gKyA7OnHU1.Text = HrLinePerpenText2 + " / " + HrLinePerpenText;
            QGcAp07MRR.Text = HrLinePerpenText2;
            if(QGcAp07MRR.Width > 70) QGcAp07MRR.Text += Genel.Arayuz.nl + HrLinePerpenText;
        }
        
        
        /// <summary>
        /// Seçim ve komut durumunu sıfırla
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void xiUKqQswFH(bool deselectAll)
        {
            if(deselectAll == true) 
            {
                drawing.SelectAll(false);
                drawing.ToGraphics(aYP7IU1dVn.g);
            }
            w6I7fIkqiG.Visible = false;
            krkMOhDJB8 = lppoNX5CU8iZUoOyKq.Empty;
            fm4MdOVYXN = 0;
            aYP7IU1dVn.Refresh();
        }
        
        /// <summary>
        /// Tüm çizimi görünür alana sığdır
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void VbIK9nfmIy()
        {
            if(drawing.Entities.Count > 0) 
            {
                drawing.SetVisibleArea(aYP7IU1dVn.g);
                drawing.ToGraphics(aYP7IU1dVn.g);
                aYP7IU1dVn.Refresh();
            }
        }
        
        /// <summary>
        /// Dikdörtgen Pencere Hesaplamasarı
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DnGKV5SCEN(float StrtWX,float StrtWY,float StrtWW,float StrtWH,float EndWX,float EndWY,float EndWW,float EndWH)
        {
            if(StrtWX == EndWX && StrtWY == EndWY && StrtWW == EndWW && StrtWH == EndWH) return;
            int CntFrm = 200;
            int CntTic = 400;
            int startTick = System.Environment.TickCount;
            for(int i = 1;i <= CntFrm;i++) 
            {
                if(i > 1) 
                {
                    int akTick = CntFrm*(System.Environment.TickCount-startTick) / CntTic;
                    if(akTick > i) 
                    {
                        i = akTick;
                        if(i > CntFrm) i = CntFrm;
                    }
                }
                float wX = EndWX * i + StrtWX * (CntFrm - i);
                float wY = EndWY * i + StrtWY * (CntFrm - i);
                float wW = EndWW * i + StrtWW * (CntFrm - i);
                float wH = EndWH * i + StrtWH * (CntFrm - i);
                wX /= CntFrm;
                wY /= CntFrm;
                wW /= CntFrm;
                wH /= CntFrm;
                drawing.SetVisibleArea(aYP7IU1dVn.g,wX,wY,wW,wH);
                drawing.ToGraphics(aYP7IU1dVn.g);
                aYP7IU1dVn.Refresh();
            }
        }
        #region Events
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ButGprRep_Click(object sender, System.EventArgs e)
            {
            wall.Rapor.FirmIsm = veHAcHeoP5.Text;
            wall.Rapor.FirmWorkTitle = oYhA34CsoO.Text;
            Istinat.Properties.Settings.Default.Save();
            if(wall.RaporluAnalizYapildi == false) {Genel.DialogBox.MessageBox(Dil.İlkOlarakDuvarıAnalizEdin,Dil.Error);return;}
            nDocument.DocBase bs = wall.Rapor.QExTNN7g14();
            bs.Page.FirmaIs = wall.Rapor.FirmIsm;
            bs.Page.ProjeIsim = wall.Rapor.FirmWorkTitle;
            bs.Page.HeadFontSize = 12;
            bs.Page.ParagFontSize = 10;
            int[] size = new int[]{900,600};
                
            if(L7WAt3cGfq.Checked == true) 
            {
                    Genel.GLControl2 glC2 = new Genel.GLControl2();
                    glC2.Width = size[0];
                    glC2.Height = size[1];
                    if(yR7ArOAGGq.Checked) 
                    {
                        glC2.GLProp.BackColAlt = Color.White;
                        glC2.GLProp.BackColUst = Color.White;
                    } 
                    else 
                    {
                        glC2.GLProp.BackColAlt = nRDMU8jQvS.GLProp.BackColAlt;
                        glC2.GLProp.BackColUst = nRDMU8jQvS.GLProp.BackColUst;
                    }
                    UWNKsMQbm6 = false;
                    glC2.MakeCurrent();
                    nRDMU8jQvS.CopyGLViewTo(glC2.GLProp);
                    glC2.AnimZoom = false;
                    glC2.ZoomAll(false);
                glC2.DrawModelEvent += new System.EventHandler(eisKK3kwNe);
                glC2.ColorUcs = Genel.GLControl2.UCSTypes.None;
                ulPibADf8S(true);
                glC2.Draw3D();
                ulPibADf8S(false);
                UWNKsMQbm6 = true;
                Bitmap pc3d;
                pc3d = glC2.GrabScreenshot();
                
                bs.ChangePicture("Duvar3D",(Bitmap)pc3d.Clone());
                glC2.Dispose();
            }
            
            Bitmap pc = new Bitmap(size[0],size[1],System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(pc);
            
            wall.SekilCiz(gr,WallGen.umqbSE0geatZqEWZ7j.DuvarUzunlugu,1);
            bs.ChangePicture("DuvarOlcu",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.umqbSE0geatZqEWZ7j.DuvarYuksekligi,1);
            bs.ChangePicture("DuvarYuk",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz,1);
            bs.ChangePicture("DuvTopGoc",(Bitmap)pc.Clone());
            wall.SekilCiz(gr,WallGen.umqbSE0geatZqEWZ7j.DuvarMetraji,1);
            bs.ChangePicture("DuvarMetraj",(Bitmap)pc.Clone());
                
                gr.Dispose();
                pc.Dispose();
                
                TouAdErMoI.Value = 0;
                bs.Page.PageFormat = nDocument.DocBase.PageSettings.PageFormats.Sta4CADv13;
                l6BAqUqP5X.RenderDocument(bs);
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_NeedReDraw(object sender, System.EventArgs e)
            {
                VbIK9nfmIy();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void Butonadddataclick(object sender, System.EventArgs e)
            {
                FExtLoad ff = new FExtLoad(wall);
                ff.ShowDialog(this);
                bool animZoomBackup = nRDMU8jQvS.AnimZoom;nRDMU8jQvS.AnimZoom = false;
                this.Refresh();
                Build3DModel();
                nRDMU8jQvS.Draw3D();
                nRDMU8jQvS.AnimZoom = animZoomBackup;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ButEuS_Click(object sender, System.EventArgs e)
            {
                string message, title;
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
                string input = Genel.DialogBox.InputBox(message,title,wall.ECodeS.ToString(),true);
                if(input == "") return;
                double sValue = Genel.MyM.SayiYap(input);
                if(sValue < 1) return;
                kxnAiQq08C.Text = "S=" + sValue;
                YVcKYTIqDa(kxnAiQq08C,null);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                gKyA7OnHU1.Text = " ";
                drawing.Entities.GroupSelect = COY7v39KgC.Checked;
                if(dc1MFm2Cuv.SelectedTab == VLVMJy0Rv0) 
                {
                    XSFKTMdjcp();
                } 
                else if(dc1MFm2Cuv.SelectedTab == GaXMypBeTF) 
                {
                    xiUKqQswFH(true);
                } 
                else if(dc1MFm2Cuv.SelectedTab == eVLMvI9d5j) 
                {
                    nRDMU8jQvS.Draw3D();
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void kN7KvN3Cm3(object sender, System.EventArgs e)
            {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_NeedReDraw(object sender, System.EventArgs e)
            {
                XSFKTMdjcp();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                agKKw7AGvK(e.Button == MouseButtons.Left,e.X,e.Y);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void agKKw7AGvK(bool isLeftButton,float x,float y)
            {
                if(selectedDrawing == WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz) 
                {
                    if(isLeftButton == true) 
                    {
                        System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(x,y)};
                        nnX7ZOjL9n.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                        wall.Sonuclar.data.TopGocMerUsr = (System.Drawing.PointF)curG[0];
                        
                        double sigSol2 = wall.Sonuclar.adequacy.StaticStress.SigSol2;
                        double sigSag2 = wall.Sonuclar.adequacy.StaticStress.SigSag2;
                        
                        double safety =  wall.CallToptanGocme(wall.GeomPnts,curG[0],ref wall.Sonuclar.data.ROverturnUsr,sigSol2,sigSag2,ref wall.Sonuclar.data.KritikAcilarUsr,ref wall.Sonuclar.data.SliceAnglesUsr,ref wall.Sonuclar.data.SliceWeightsUsr,ref wall.Sonuclar.data.CX9O3LEh9U);
                        if(G8L7haLtaR.Visible == true) G8L7haLtaR.Visible = false;
                        
                        wall.Sonuclar.data.TopGocFSafetyUsr = safety;
                        wall.Sonuclar.data.ToptanGocMerUsrVar = true;
                        wall.SekilCiz(nnX7ZOjL9n.g,WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz);
                        nnX7ZOjL9n.Refresh();
                    } 
                    else 
                    {
                        wall.Sonuclar.data.ToptanGocMerUsrVar = false;
                        if(G8L7haLtaR.Visible == false) G8L7haLtaR.Visible = true;
                        wall.SekilCiz(nnX7ZOjL9n.g,WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz);
                        nnX7ZOjL9n.Refresh();
                    }
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DrawOut_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if(e.Button == MouseButtons.Left) 
                {
                    agKKw7AGvK(true,e.X,e.Y);
                }
                System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(e.X,e.Y)};
                nnX7ZOjL9n.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                gKyA7OnHU1.Text = "X: " + Bir.Round4(BirimCevir.FromSI(curG[0].X,BirimCevir.DimensionEnum.Fraction)) + "   Y: " + Bir.Round4(BirimCevir.FromSI(curG[0].Y,BirimCevir.DimensionEnum.Fraction));
                gKyA7OnHU1.Refresh();
            }
            
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                switch(e.KeyCode)
                {
                    case Keys.A:qptKLr9fTI("butZmAll");return;
                    case Keys.W:qptKLr9fTI("butZmWin");return;
                    case Keys.M:qptKLr9fTI("butCadMove");return;
                    case Keys.Delete:case Keys.D:qptKLr9fTI("butCadDel");return;
                    case Keys.Escape:xiUKqQswFH(true);return;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void CadEdit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                System.Drawing.PointF[] curG = new System.Drawing.PointF[]{new System.Drawing.PointF(WbZMqBQDQx,JA3M9BHN9L)};
                aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,curG);
                jFdMI3oTds = PHfMVpjp2H;
                PHfMVpjp2H = new System.Drawing.PointF(curG[0].X,curG[0].Y);
                XIqMQELnyv = new System.Drawing.PointF();
                switch(e.Button) 
                {
                    case MouseButtons.Left:
                        switch(krkMOhDJB8) 
                        {
                            case lppoNX5CU8iZUoOyKq.Empty:
                                if(qH970yf4AL.Checked == false) return;
                                if(drawing.Select(PHfMVpjp2H.X,PHfMVpjp2H.Y,true) == true) 
                                {
                                    drawing.ToGraphics(aYP7IU1dVn.g);
                                    aYP7IU1dVn.Refresh();
                                } 
                                else 
                                {
                                    krkMOhDJB8 = lppoNX5CU8iZUoOyKq.ZoomingPoint1;
                                    SIFMtfsGqA = new float[]{PHfMVpjp2H.X,PHfMVpjp2H.Y,0,0};
                                    w6I7fIkqiG.Text = Dil.SelectwinSelectsecondpoint;
                                    w6I7fIkqiG.Visible = true;
                                }
                                break;
                            case lppoNX5CU8iZUoOyKq.WindowSelectingPoint2:
                                SIFMtfsGqA = new float[]{e.X,e.Y,0,0};
                                w6I7fIkqiG.Visible = false;
                                krkMOhDJB8 = lppoNX5CU8iZUoOyKq.WindowSelectingPoint1;
                                break;
                            case lppoNX5CU8iZUoOyKq.WindowSelectingPoint1:
                                SIFMtfsGqA[2] = e.X;
                                SIFMtfsGqA[3] = e.Y;
                                System.Drawing.PointF[] corners = new System.Drawing.PointF[]{new System.Drawing.PointF(SIFMtfsGqA[0],SIFMtfsGqA[1]),new System.Drawing.PointF(SIFMtfsGqA[2],SIFMtfsGqA[3]),new System.Drawing.PointF (0,aYP7IU1dVn.Height)};
                                aYP7IU1dVn.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,System.Drawing.Drawing2D.CoordinateSpace.Page,corners);
                                if(corners[0].X < corners[1].X) 
                                {
                                    SIFMtfsGqA[0] = corners[0].X;
                                    SIFMtfsGqA[2] = corners[1].X;
                                } 
                                else 
                                {
                                    SIFMtfsGqA[0] = corners[1].X;
                                    SIFMtfsGqA[2] = corners[0].X;
                                }
                                if(corners[0].Y < corners[1].Y) 
                                {
                                    SIFMtfsGqA[1] = corners[0].Y;
                                    SIFMtfsGqA[3] = corners[1].Y;
                                } 
                                else 
                                {
                                    SIFMtfsGqA[1] = corners[1].Y;
                                    SIFMtfsGqA[3] = corners[0].Y;
                                }
                                xiUKqQswFH(false);
                                DnGKV5SCEN(corners[2].X,corners[2].Y,aYP7IU1dVn.g.VisibleClipBounds.Width,aYP7IU1dVn.g.VisibleClipBounds.Height,SIFMtfsGqA[0],SIFMtfsGqA[1],(SIFMtfsGqA[2] - SIFMtfsGqA[0]),(SIFMtfsGqA[3] - SIFMtfsGqA[1]));
                                break;
                            case lppoNX5CU8iZUoOyKq.MoveSelectingPoint1:
                                if(qH970yf4AL.Checked == false) return;
                                switch(fm4MdOVYXN) 
                                {
                                    case 1:
                                        fm4MdOVYXN += 1;
                                        SIFMtfsGqA = new float[]{PHfMVpjp2H.X,PHfMVpjp2H.Y,0,0};
                                        w6I7fIkqiG.Text = Dil.MoveSelectmovepoint;
                                        break;
                                    case 2:
                                        drawing.Entities.SelectedMove(PHfMVpjp2H.X - SIFMtfsGqA[0],PHfMVpjp2H.Y - SIFMtfsGqA[1]);
                                        xiUKqQswFH(true);
                                        break;
                                    default:
                                        throw new InvalidOperationException();
                                }
                                break;
                            case lppoNX5CU8iZUoOyKq.ZoomingPoint1:
                                if(drawing.Select(SIFMtfsGqA[0],SIFMtfsGqA[1],PHfMVpjp2H.X,PHfMVpjp2H.Y,true) == true) 
                                {
                                    drawing.ToGraphics(aYP7IU1dVn.g);
                                }
                                xiUKqQswFH(false);
                                break;
                            default:
                                throw new InvalidOperationException();
                        }
                        break;
                    case MouseButtons.Right:
                        xiUKqQswFH(true);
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

/*
 * Sets up and refreshes the main editing form for a wall model held in duvar. The constructor
 * creates a default model and empty 3-D buffer lists before the designer builds the controls. The
 * Load handler creates the bottom labels, sets up the OpenGL view and language texts, and opens a
 * pending file or builds a default model. It then restores the saved display settings.
 * VeriyiGuncelle links the model's geometry-change event to DuvarGeometrisiDegisti, reloads the
 * screen and can run an analysis before filling the result list. yukleniyor stays true until the
 * Load steps finish.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using Genel;
using Istinat.Properties;

#pragma warning disable 169

/////////////////////
////
//// Başlangıç
////
/////////////////////

namespace Istinat {
    /// <summary>
    /// ekranın temel işlemlerini yürütür
    /// </summary>
    public partial class FKuyuTemel : Form {
        #region alanlar
        /// <summary>
        /// The model being edited; Load replaces it when a pending file opens, and the geometry
        /// handler is attached to whichever instance is current when VeriyiGuncelle runs.
        /// </summary>
        internal WallPit duvar;
        /// <summary>
        /// Twenty slots filled in Load with auto-sized labels that are placed on panOutCiz.
        /// </summary>
        private Label[] altEtiketler = new Label[20];
        private int sayacA;
        private int sayacB;
        private bool bayrakA;
        private bool bayrakB = true;
        private List<Genel.Tools3D.GLBuff4> glTamponlar4A;
        private List<Genel.Tools3D.GLBuff4> glTamponlar4B;
        private List<Genel.Tools3D.GLBuff3> glTamponlar3;
        private bool mouseAnldi;
        private bool surekliCiz;
        private bool ozelCalisma = true;
        private readonly string uygulamaAdi = Dil.PitWall;
        private WallGen.SekilTuru secilenTip;
        private WallGen.SekilTuru varsayilanTip = WallGen.SekilTuru.Nothing;
        private Vec2 vektor = default(Vec2);
        private PointF[] cizgiNoktalari = new PointF[2];
        private Vec2[] vektorler = new Vec2[20];
        /// <summary>
        /// One-shot delay: GizlemeZamanlayiciTick turns the timer off on its first tick, so it
        /// fires again only after something re-enables it.
        /// </summary>
        private Timer gizlemeZamanlayici = new Timer();
        private ToolMode yardimci;
        private float[] degerDizisi;
        private int sayacC;
        private int sayacD;
        private int sayacE;
        private PointF noktaA;
        private PointF noktaB;
        private PointF noktaC;
        private PointF noktaD;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// çizim sekmesinde fare ile yürüyen komutun adımı
        /// </summary>
        private enum ToolMode { Idle, SelectWindow, ZoomWindow1, ZoomWindow2, Move }
        #endregion

        #region "işlem başlangıcı"

        /// <summary>
        /// ana ekranı işleme hazırlar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public FKuyuTemel() {
            // The model and buffers are assigned before InitializeComponent, so the fields already
            // hold objects while the designer code builds the controls.
            duvar = new WallPit();
            cizimTabani = new nDrawing.DrawingBase();
            // 3-B tamponlar: model kurulana dek GL çizimi boş listelerle çalışır
            glTamponlar4A = new List<Genel.Tools3D.GLBuff4>();
            glTamponlar4B = new List<Genel.Tools3D.GLBuff4>();
            glTamponlar3 = new List<Genel.Tools3D.GLBuff3>();
            InitializeComponent();
        }
        /// <summary>
        /// Assigned in the constructor before InitializeComponent.
        /// </summary>
        private nDrawing.DrawingBase cizimTabani;

        /// <summary>
        /// İcon tıklanınca ve program açılınca ilk çağrılan işlemler
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void FKuyuTemel_Load(object sender, EventArgs e) {
            // uygulamanın adı
            Text = uygulamaAdi;

            // Clears the coordinate readout until the mouse reports a position.
            labXY.Text = "";

            //altta labell array'ı dolduruluyor
            for (int i = 0; i < altEtiketler.Length; i++) {
                altEtiketler[i] = new Label();
                altEtiketler[i].AutoSize = true;
                altEtiketler[i].Cursor = Cursors.Hand;
                // Each label becomes a child of panOutCiz and gets its own mouse handlers; the
                // form keeps the array to reach them later.
                panOutCiz.Controls.Add(altEtiketler[i]);
                altEtiketler[i].MouseLeave += altEtiketler_MouseLeave;
                altEtiketler[i].MouseMove += altEtiketler_MouseMove;
                // Keeps the labels above the panel's earlier children so they are not hidden.
                altEtiketler[i].BringToFront();
            }
            // When the moments button is hidden, the FE model button takes its left position so no
            // gap is left in the row.
            if (!butMom.Visible) {
                butFEModel.Left = butMom.Left;
            }
            GridDemir.BringToFront();
            // Subscribed once here; Load runs once per form instance.
            gizlemeZamanlayici.Tick += GizlemeZamanlayiciTick;

            // Called by hand with a null event argument so the drawing layout is computed before
            // the first real resize.
            drawOut_Resize(this, null);
            // The shared OpenGL setup runs before OpenGLCont's own properties are set below.
            FIsKonsol.OpenGLAyarla();

            OpenGLCont.Dock = DockStyle.Fill;
            OpenGLCont.ColorUcs = GLControl2.UCSTypes.Color;
            OpenGLCont.GLProp.v.LightBrightness = 50;
            OpenGLCont.GLProp.v.LightDiffusion = 2F;
            OpenGLCont.GLProp.v.Light1Val = 1;
            OpenGLCont.GLProp.v.Light2Val = 0.8;
            OpenGLCont.GLProp.v.Light1Angle = 0;
            // Second light sits at π/4 radians, that is 45 degrees, while the first stays at 0.
            OpenGLCont.GLProp.v.Light2Angle = Math.PI / 4;
            OpenGLCont.GLProp.BackColAlt = FAyarlar.BisqueRenk();
            OpenGLCont.GLProp.BackColUst = FAyarlar.AcikMaviRenk();
            // Language texts are set before a model is loaded, so unit labels exist when values
            // are shown.
            DilMetinleriniGuncelle();
            CadEdit.MouseWheel += CadEdit_MouseWheel;



            // Stays false when no path is pending or the file could not be read, which sends
            // control to the default model branch.
            bool dosyaAcildiMi = false;

            if (FBaslangic.OpenPath != "") {
                Arayuz.DosyaOkumaSonucu dosok;
                WallPit c = (WallPit)FBaslangic.OpenWall(FBaslangic.OpenPath, out dosok);
                // Read warnings or errors are reported whether or not a model came back.
                dosok.HataUyariBildir(FBaslangic.OpenPath);
                dosyaAcildiMi = (c != null);
                if (c != null) {
                    // The loaded model replaces the default one; the analysis flag passed next is
                    // the negation of solved, so a file saved with solved results is shown without
                    // a new analysis.
                    duvar = c;
                    //işlem başlamadan hesaplama yapılıyor
                    VeriyiGuncelle(true, !duvar.Sonuclar.solved);
                    this.Text = FBaslangic.OpenPath + " - " + uygulamaAdi;
                }
                // Cleared even when reading failed, so the same path is not opened again later.
                FBaslangic.OpenPath = "";
            }

            if (!dosyaAcildiMi) {
                // Default path: the 3-D model is built first, then VeriyiGuncelle(true) reloads
                // the screen and runs a full analysis.
                BuildModel3D(false);
                VeriyiGuncelle(true);
            }


            // CadMode 0 selects view mode; any other stored value selects edit mode.
            if (Settings.Default.CadMode == 0) radCadView.Checked = true; else radCadEdit.Checked = true;
            chkTxtBack.Checked = Settings.Default.KagitDoku;

            UpdateModeButtons();

            OpenGLCont.SetView(GLProperties.CamPosDfn.Random, false);
            OpenGLCont.AnimZoom = Settings.Default.UseAnimations;
            OpenGLCont.DrawCube = Settings.Default.CevKupGos;

            DemoKisitla();

            // Pending window messages are processed before yukleniyor is cleared, while the form
            // still counts as loading.
            Application.DoEvents();

            yukleniyor = false;

            // The 3-D view is applied last, after the model, settings and demo limits are in
            // place.
            ApplyView("tool3D");
        }

        /// <summary>
        /// arayüzün diline göre metinleri güncelle
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DilMetinleriniGuncelle() {
            // Only language number 1 rewrites these captions; for other values the designer texts
            // stay as they are.
            if (Arayuz.DilGenel.DilNo == 1) {
                butCadDel.Text = "Sil(D)";
                butCadMove.Text = "Kaydır(M)";
                butCadUndo.Text = "Geri Al(U)";
                butDesign.Text = "Tasarım";
                butDims.Text = "Ölçü";
                butDrw.Text = "Çizim";
                butFEModel.Text = "SE Modeli";
                butGenDrw.Text = "Çizim oluştur";
                butGprRep.Text = "Rapor Oluştur";
                butLoad.Text = "Yükler";
                butMom.Text = "Momentler";
                butOvrtrn.Text = "Top.Göç";
                butRep.Text = "Rapor";
                butRet.Text = "Veri Giriş";
                butSaveDrw.Text = "Çizim Sakla";
                butSonuc.Text = "Detaylar";
                butZmAll.Text = "Hepsini Gös.(A)";
                butZmWin.Text = "Pencere Gös.(W)";
                chk3DWall.Text = "3 boyut duvar";
                chk3DWallWhite.Text = "3B için beyaz arkafon";
                chkGroupSelect.Text = "Grup seçimi";
                chkShowLnWdth.Text = "Çizgi kalınlıkları";
                chkTxtBack.Text = "Kağıt doku";
                groupBarNum1.Text = "Donatı düzeni";
                groupBarNum4.Text = "Donatı düzeni";
                groupBox1.Text = "Çizim seç";
                groupBox2.Text = "Mod";
                groupBox3.Text = "Ekler";
                H1.Text = "Dilim";
                H2.Text = "Açı";
                labCetvel.Text = "Ruler";
                label1.Text = "Firma/Mühendis";
                label19.Text = "Zemin Yatak Kats. Ko(Mpa/m)";
                label2.Text = "Çalışma Konusu";
                label4.Text = "Pasif yük çarpanı";
                label7.Text = "Beton Elas. (GPa)";
                label9.Text = "Drenaj";
                labError.Text = "Duvar geometrisi hatalı";
                rad0Kademe.Text = "Kademe yok";
                rad1Kademe.Text = "1 kademe";
                rad2Kademe.Text = "2 kademe";
                radCadEdit.Text = "Düzenleme";
                radCadView.Text = "Görünüm";
                radioBarOr1.Text = "Tek demir";
                radioBarOr2.Text = "İki demir";
                radioBarOr3.Text = "Üç demir";
                radioBarOr4.Text = "Tek demir";
                radioBarOr5.Text = "İki demir";
                radioBarOr6.Text = "Üç demir";
                radRotDisp.Text = "Sonlu eleman çözümü";
                radSlideDisp.Text = "Klasik çözüm";

                tabPage1.Text = "Veri giriş";
                tabPage2.Text = "Sonuçlar";
                tabPage3.Text = "Rapor";
                tabPage4.Text = "Çizim";
                tabPage5.Text = "Duvar";
                tabPage6.Text = "Zemin";
                toolBack.Text = "Geri";
                toolButtom.Text = "Alt";
                toolFront.Text = "Ön";
                toolSide.Text = "Kenar";
                toolStripAnaliz.Text = "Analiz";
                toolStripLoad.Text = "Aç";
                toolStripNew.Text = "Yeni";
                toolStripOptions.Text = "Ayarlar";
                toolStripSave.Text = "Kaydet";
                toolStripUsepas.Text = "Pasif kuvvetler";
                toolTop.Text = "Üst";
                // Replaces items by index, so the combo must already hold at least two items.
                comSoilASMult.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
                comSoilASMult.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
            }

            // Space is emptied while the unit labels are built and set back to a single blank at
            // the end; if something throws in between, it stays empty.
            global::Istinat.Optim.Services.Units.Space = "";
            label10.Text = "Ao";
            label13.Text = Dil.Cohesion + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label14.Text = Dil.KuruZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label18.Text = Dil.HareketliYük + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label11.Text = Dil.ZmnDvrsürtçarp;
            label6.Text = Dil.ZmnDvrsürtaçı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            label12.Text = Dil.ZeminSürtAçısı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            label8.Text = Dil.ZeminEmnGer + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label16.Text = Dil.BetonÖzkütlesi + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label15.Text = Dil.YapiOnemKats;
            label17.Text = Dil.BetonDayanımı + " (MPa)";
            label5.Text = Dil.ÇelikDayanımı + " (MPa)";
            // Appends to the current text, so each call adds the friction angle name again.
            label22.Text = label22.Text + " (" + Dil.ZeminSürtAçısı + ")";
            labDuvGen.Text = Dil.WallLen + " (m)";
            global::Istinat.Optim.Services.Units.Space = " ";


        }
        #endregion
        //
        // HESAPLAMA KISMI BURADA
        //
        #region hesaplama
        /// <summary>
        /// ana ekrandaki verileri istenen şekle göre günceller ve defteri tekrar hesaba sokar
        /// </summary>
        /// <param name="eldekiDosya">true: eldeki dosya, false: dosyanın geçici hali</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void VeriyiGuncelle(bool eldekiDosya) {
            // The one-argument form always requests an analysis.
            VeriyiGuncelle(eldekiDosya, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void VeriyiGuncelle(bool eldekiDosya, bool analizYap) {
            // With true, the geometry handler is attached and the whole screen reloads; with
            // false, only one subscription is removed, since each += adds a separate entry.
            if (eldekiDosya) {
                // eldeki dosya
                duvar.WallGeomChanged += DuvarGeometrisiDegisti;

                // Form fields are loaded from the model before the 3-D model is built from it.
                LoadFromModel();
                BuildModel3D(false);

                DataInpWin.ForceReDraw();

                // rapor için veri firma falandan alınıyor
                txtFirm.Text = duvar.Rapor.FirmIsm;
                txtWorkTitle.Text = duvar.Rapor.FirmWorkTitle;

                if (analizYap) {
                    // analiz yapılsın mı yoksa yapmadan direk anlık ayarlar gösterilsin mi
                    duvar.Analiz(null);
                }
                // Filled after any analysis, so the list shows either new results or those stored
                // in the model.
                SonucListesiniDoldur();
            } else {
                // geçici dosya
                duvar.WallGeomChanged -= DuvarGeometrisiDegisti;
            }
        }

        /// <summary>
        /// fare hareketsiz kalınca geçici ekran elemanlarını gizler
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void GizlemeZamanlayiciTick(object sender, EventArgs e) {
            gizlemeZamanlayici.Enabled = false;
            // Hides the rebar grid, section label and output list only when the mouse-related flag
            // and the continuous-draw flag are both false; otherwise they stay visible until the
            // timer is enabled again.
            if (!mouseAnldi && !surekliCiz) {
                GridDemir.Visible = false;
                labKesGer.Visible = false;
                listOut.Visible = false;
            }
        }

        /// <summary>
        /// duvar geometrisi değişince ekranı ve sonuç listesini günceller
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DuvarGeometrisiDegisti(object sender, EventArgs e) {
            // The error label shows when the wall points fail the model's check, but the rebuild
            // and list refresh still run.
            labError.Visible = !duvar.CheckWallPoints();
            bool animZoom = OpenGLCont.AnimZoom;
            // Animated zoom is turned off for the rebuild and the user's setting is restored right
            // after, so geometry edits redraw without animation.
            OpenGLCont.AnimZoom = false;
            BuildModel3D(false);
            OpenGLCont.AnimZoom = animZoom;
            SonucListesiniDoldur();
        }

        /// <summary>
        /// Sonuçlar sekmesindeki listeyi dolduruyor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void SonucListesiniDoldur() {
            // When results are adequate, the warning list is emptied and set to white; otherwise
            // it is refilled and turned coral.
            if (duvar.Sonuclar.IsAdequate()) {
                listWarn.Items.Clear();
                listWarn.BackColor = Color.White;
            } else {
                listWarn.Items.Clear();
                // Empty messages are skipped, so only non-blank lines reach the list.
                List<string> errs = duvar.Sonuclar.GetMessages();
                foreach (string st in errs) {
                    if (st != "") listWarn.Items.Add(st);
                }
                listWarn.BackColor = Color.Coral;
            }
            {
                double prBBK = duvar.IsMiktari.TopDemAgir() * Metraj.FiyatDemirKg + duvar.IsMiktari.Beton * Metraj.FiyatBetonM3 + duvar.IsMiktari.Kalip * Metraj.FiyatKalipM2;
                prBBK = Math.Round(prBBK);
            }
        }
        /// <summary>
        /// True from construction until the end of Load.
        /// </summary>
        private bool yukleniyor = true;

        /// <summary>
        /// In demo mode, disables the step radio buttons and the step, footing and building inputs;
        /// outside demo mode, it enables them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DemoKisitla() {
            rad0Kademe.Enabled = !Arayuz.DemoMode;
            rad1Kademe.Enabled = !Arayuz.DemoMode;
            rad2Kademe.Enabled = !Arayuz.DemoMode;
            txtKad0Gen.Enabled = !Arayuz.DemoMode;
            txtKad0Yuk.Enabled = !Arayuz.DemoMode;
            txtTemGen.Enabled = !Arayuz.DemoMode;
            txtTemYuk.Enabled = !Arayuz.DemoMode;
            txtBinaTem.Enabled = !Arayuz.DemoMode;
        }
        #endregion
    }
}
#pragma warning restore 169

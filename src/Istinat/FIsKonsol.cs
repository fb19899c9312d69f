/*
 * Runs the retaining-wall console form: the constructor builds a first model, and Load sets the
 * OpenGL state and lighting, applies captions and unit labels, fills the inputs, and then either
 * reads the wall whose path the start form left in FBaslangic.OpenPath or builds the default
 * model, before switching to the "tool3D" view. DuvarVeri holds the wall that BuildModel, Guncelle
 * and Geometri_Degisti redraw from. Input events go through ApplyTextBoxValue. A one-shot timer
 * hides the bar grid, its label and the output list only once the pointer is over neither the grid
 * nor the list. yukleniyor is true from construction until the end of Load.
 */
using Istinat.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using Genel;
using nDrawing;
using nDocument;

namespace Istinat
{
    public partial class FIsKonsol : Form
    {
        List<TextBox> Adr = new List<TextBox>();
        /// <summary>
        /// Twenty labels that Load creates, adds to panOutCiz and wires to the mouse-leave and
        /// mouse-move handlers.
        /// </summary>
        Label[] TepNokEtiketi = new Label[20];
        DrawingBase Cizdir = new DrawingBase();
        WallCons DuvarVeri;
        public static HesapMak hmak;
        static Form acikForm;
        List<Vec2> noktalar;
        FIsKonsol.DragStep dokunmaUzakligi;
        float[] yukseklikler = new float[2];
        int seciliNokta;
        int seciliDilim = -1;
        WallGen.SekilTuru aktifTur;
        WallGen.SekilTuru varsayilanTur = (WallGen.SekilTuru)4;
        int baslangicX, baslangicY, seciliIndeks;
        PointF farePoz, oncekiPoz, kaydirma;
        PointF[] secimKutusu = { new PointF(), new PointF() };
        Vec2[] yardimciNoktalar = { new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2() };
        string sonDosya = "";
        bool tabloUzerinde;
        bool listeUzerinde;
        bool cizimGerekli = true;
        bool yukleniyor = true;
        /// <summary>
        /// Tick count of the last recorded click, where zero means none is pending; Kesit_MouseMove
        /// ignores moves for 1000 ms after it.
        /// </summary>
        int sonTiklama;
        Timer gizleZamanlayici = new Timer();
        readonly string Baslik = Dil.IstinatDuvarı;
        PointF[] VarsayilanNoktalar = new PointF[] { new PointF(0, 0), new PointF(0, 0), new PointF(3, 0), new PointF(3, -0.7f), new PointF(3.7f, -0.7f), new PointF(3.7f, 0), new PointF(4.5f, 0), new PointF(4.5f, 0.6f), new PointF(1.697222f, 0.9f), new PointF(1.1f, 6), new PointF(0.8333334f, 6), new PointF(0.8333334f, 0.9f), new PointF(0f, 0.6f), new PointF(0.8f, 0.6f), new PointF(1.4f, 0.6f), new PointF(1.65f, 0.6f), new PointF(1.7f, 0.6f), new PointF(4.5f, 6.502532f), new PointF(0f, 0.8f), new PointF(0.5555555f, 0.8f), new PointF(0, 0), new PointF(0, 0), new PointF(0, 0), new PointF(0, 0), new PointF(1.15f, 5.5f), new PointF(4.5f, 6) };
        bool secimAktif;
        bool surukleme;
        /// <summary>
        /// Taken from Environment.TickCount when the form object is constructed.
        /// </summary>
        int acilisZamani = Environment.TickCount;

        /// <summary>
        /// On the tab pages, every text box is enabled only when demo mode is off. In DataInpWin
        /// the same rule applies, except that boxes whose Tag is one of the six listed keys keep
        /// their current Enabled state and so stay editable in demo mode. Load calls this after
        /// FillControls and the file open.
        /// </summary>
        private void DemoModAyarla()
        {
            foreach (TabPage sayfa in tabControl1.TabPages)
                foreach (Control item in sayfa.Controls)
                {
                    TextBox kutu = item as TextBox;
                    if (kutu != null) kutu.Enabled = Arayuz.DemoMode == false;
                }
            foreach (Control item in DataInpWin.Controls)
            {
                TextBox kutu = item as TextBox;
                if (kutu != null)
                {
                    string etiket = kutu.Tag.ToString();
                    if (etiket != "dd" && etiket != "hd" && etiket != "a4" && etiket != "dp1" && etiket != "dp2" && etiket != "wl")
                        kutu.Enabled = Arayuz.DemoMode == false;
                }
            }
        }
        public FIsKonsol()
        {
            DuvarVeri = new WallCons(); // the controls draw the wall (section, 3-D) from their first layout on
            InitializeComponent();
            BuildModel();
            // While debugging, the window opens in normal state instead of the state set by the
            // designer.
            if (Arayuz.Debugging) WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Sets fixed-function OpenGL state, so it needs a current GL context. Light0 is enabled
        /// together with ColorMaterial, so vertex colours act as material colours. The global
        /// ambient is a 0.7 grey.
        /// </summary>
        internal static void OpenGLAyarla()
        {
            GL.ShadeModel(ShadingModel.Smooth);
            GL.Enable(EnableCap.AlphaTest);
            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.ColorMaterial);
            GL.Enable(EnableCap.LineSmooth);
            GL.Enable(EnableCap.Normalize);
            GL.Enable(EnableCap.PolygonOffsetLine);
            GL.Enable(EnableCap.LineSmooth);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcColor);
            GL.LineWidth(1);
            GL.ClearColor(Color.Azure);
            float[] ortam = new float[] { 0.7f, 0.7f, 0.7f, 0.5f };
            float[] konum, dagilim;
            GL.LightModel(LightModelParameter.LightModelAmbient, ortam);
            // A w of 1 makes Light0 a positional light at (0, 0, 5) in the modelview coordinates
            // in effect at this call.
            konum = new float[4] { 0, 0, 5, 1f };
            GL.Light(LightName.Light0, LightParameter.Position, konum);
            dagilim = new float[4] { 100, 0, 0, 0.5f };
            GL.Light(LightName.Light0, LightParameter.Diffuse, dagilim);
        }
        /// <summary>
        /// The order is deliberate: captions are set before FillControls and the first
        /// Guncelle(true), the hint labels exist before any file is read, and yukleniyor is cleared
        /// only after DoEvents has drained queued events.
        /// </summary>
        private void FIsKonsol_Load(object sender, EventArgs e)
        {
            tabPage7.Text = "-";
            chkFill.Visible = false;
            label19.Visible = false;
            label21.Visible = false;
            label20.Visible = false;
            tDolgSev.Visible = false;
            tDolgOzk.Visible = false;
            tDolgSurt.Visible = false;
            // The scale-reset handler is called directly, with a null event argument.
            lblOlcek_Sifirla(this, null);
            this.Text = Baslik;
            // A fresh WallCons replaces the one made in the constructor, and a wall read below
            // replaces it again.
            DuvarVeri = new WallCons();

            OpenGLAyarla();

            OpenGLCont.Dock = DockStyle.Fill;
            OpenGLCont.ColorUcs = GLControl2.UCSTypes.Color;
            OpenGLCont.GLProp.v.LightBrightness = 50;
            OpenGLCont.GLProp.v.LightDiffusion = 2;
            OpenGLCont.GLProp.v.Light1Val = 1;
            OpenGLCont.GLProp.v.Light2Val = 0.8;
            OpenGLCont.GLProp.v.Light1Angle = 0;
            OpenGLCont.GLProp.v.Light2Angle = Math.PI / 4;
            OpenGLCont.GLProp.BackColAlt = FAyarlar.BisqueRenk();
            OpenGLCont.GLProp.BackColUst = FAyarlar.AcikMaviRenk();
            DilAyarla();
            FillControls();
            Guncelle(true);
            // Subscribed here rather than in the constructor, so the handler is attached once,
            // when the form loads.
            gizleZamanlayici.Tick += gizleZamanlayici_Tick;
            ShowPanel(1);
            labXY.Text = "";
            for (int i = 0; i < TepNokEtiketi.Length; i++)
            {
                TepNokEtiketi[i] = new Label();
                TepNokEtiketi[i].AutoSize = true;
                TepNokEtiketi[i].Cursor = Cursors.Hand;
                panOutCiz.Controls.Add(TepNokEtiketi[i]);
                TepNokEtiketi[i].MouseLeave += TepNokEtiketi_MouseLeave;
                TepNokEtiketi[i].MouseMove += TepNokEtiketi_MouseMove;
                TepNokEtiketi[i].BringToFront();
            }
            GridDemir.BringToFront();
            CadEdit.MouseWheel += Drawing_MouseWheel;

            bool dosyaAcildi = false;
            // A non-empty path means the start form asked for a file to be opened in this console.
            if (FBaslangic.OpenPath != "")
            {
                Arayuz.DosyaOkumaSonucu okumaSonucu;

                WallGen okunan = FBaslangic.OpenWall(FBaslangic.OpenPath, out okumaSonucu);
                // Errors and warnings from the read are reported against the path, even when no
                // wall was returned.
                okumaSonucu.HataUyariBildir(FBaslangic.OpenPath);

                dosyaAcildi = !(okunan == null);
                if (okunan != null)
                {
                    // The cast assumes the read wall is a WallCons; any other WallGen type throws
                    // InvalidCastException here.
                    DuvarVeri = (WallCons)okunan;
                    // The second argument asks for a new solution only when the stored results are
                    // not marked solved.
                    WallKoordinatDegisti2(true, !DuvarVeri.Sonuclar.solved);
                    Text = FBaslangic.OpenPath + " - " + Baslik;
                }

                // The path is cleared so that a later console does not reopen the same file.
                FBaslangic.OpenPath = "";
            }
            // The default model is built only when no wall was read.
            if (!dosyaAcildi) BuildModel();
            // A CadMode setting of 0 selects view mode, and any other value selects edit mode.
            if (Settings.Default.CadMode == 0) radCadView.Checked = true;
            else radCadEdit.Checked = true;
            chkTxtBack.Checked = Settings.Default.KagitDoku;
            UpdateModeButtons();
            Visible = true;
            Refresh();
            OpenGLCont.SetView(GLProperties.CamPosDfn.Random, false);
            OpenGLCont.AnimZoom = Settings.Default.UseAnimations;
            OpenGLCont.DrawCube = Settings.Default.CevKupGos;
            DemoModAyarla();
            // Queued events run here while yukleniyor is still true.
            Application.DoEvents();
            yukleniyor = false;
            HandleToolCommand("tool3D");
        }
        /// <summary>
        /// Turkish captions are written only when DilNo is 1; for any other language the designer
        /// texts stay. Unit-bearing labels are then rebuilt from the Dil strings and the unit
        /// names.
        /// </summary>
        private void DilAyarla()
        {
            if (Arayuz.DilGenel.DilNo == 1)
            {
                butAddLoad.Text = "Ek yükler tanımla...";
                butCadDel.Text = "(D)Sil";
                butCadMove.Text = "(M)Kaydır";
                butCadUndo.Text = "(U)Geri Al";
                butDesign.Text = "Tasarım";
                butDims.Text = "Ölçü";
                butDrw.Text = "Çizim";
                butGenDrw.Text = "Çizim Oluştur";
                butGprRep.Text = "Çıktı Oluştur";
                butLoad.Text = "Yükler";
                butOvrtrn.Text = "Top.Göç";
                butRep.Text = "Rapor";
                butRet.Text = "Veri Giriş";
                butSaveDrw.Text = "Çizimi Sakla";
                butSonuc.Text = "Detaylar";
                butZmAll.Text = "(A)Hepsini göster";
                butZmWin.Text = "(W)Pencere ile yak.";
                chk3DWall.Text = "3B Duvar";
                chk3DWallWhite.Text = "3B Duvarda beyaz fon";
                chkGroupSelect.Text = "Grup Seçim";
                chkShowLnWdth.Text = "Çizgi Kalınlıkları";
                chkTxtBack.Text = "Kağıt dokusu";
                groupBarNum1.Text = "Demir Yerleşimi";
                groupBarNum4.Text = "Demir Yerleşimi";
                groupBox1.Text = "Çizimi Seç";
                groupBox2.Text = "Mod";

                H1.Text = "Dilim No";
                H2.Text = "Açı";
                labCetvel.Text = "Cetvel";

                labDuvGen.Text = "Duvar Gen.";
                label1.Text = "Firma / Mühendis";
                label2.Text = "Çalışma konusu";
                label4.Text = "Drenaj";

                labError.Text = "Duvar geometrisi hatalı";

                radCadEdit.Text = "Düzenle";
                radCadView.Text = "Göster";

                radioBarOr1.Text = "Tek demir";
                radioBarOr2.Text = "İki demir";
                radioBarOr3.Text = "Üç demir";

                radioBarOr4.Text = "Tek demir";
                radioBarOr5.Text = "İki demir";

                tabPage1.Text = "Veri giriş";
                tabPage2.Text = "Sonuçlar";
                tabPage3.Text = "Rapor";
                tabPage4.Text = "Çizim";
                tabPage5.Text = "Duvar";
                tabPage6.Text = "Zemin";
                tabPage7.Text = "Dolgu";

                tool3D.Text = "3B";
                toolBack.Text = "Arka";
                toolButtom.Text = "Alt";
                toolDemir.Text = "Demir";
                toolFront.Text = "Ön";
                toolSide.Text = "Yan";
                toolStripAnaliz.Text = "Analiz";
                toolStripLoad.Text = "Aç";
                toolStripNew.Text = "Yeni";
                toolStripOptions.Text = "Ayarlar";
                toolStripSave.Text = "Kaydet";
                toolStripUsepas.Text = "Pasif kuvvetler";
                toolTop.Text = "Üst";
                comSoilASMult.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
                comSoilASMult.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
            }
            // Space is blanked while the unit labels are built and set back to a single space
            // afterwards, so that other users of Units are unaffected.
            global::Istinat.Optim.Services.Units.Space = "";
            label5.Text = "Ao";
            label12.Text = Dil.Cohesion + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label13.Text = Dil.SıvıÖzAğırlık + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label6.Text = Dil.KuruZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label14.Text = Dil.SuyaDZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label10.Text = Dil.HareketliYük + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label9.Text = Dil.ZmnDvrsürtçarp;
            label11.Text = Dil.ZmnDvrsürtaçı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            label8.Text = Dil.ZeminSürtAçısı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            label7.Text = Dil.ZeminEmnGer + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            label16.Text = Dil.BetonÖzkütlesi + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            label15.Text = Dil.YapiOnemKats;
            label17.Text = Dil.BetonDayanımı + " (MPa)";
            label18.Text = Dil.ÇelikDayanımı + " (MPa)";
            // Uses +=, so the friction-angle suffix is appended to the label's existing text
            // rather than replacing it.
            label22.Text += " (" + Dil.ZeminSürtAçısı + ")";
            global::Istinat.Optim.Services.Units.Space = " ";
        }
        /// <summary>
        /// Focusing the dry-soil box shows the soil friction-angle helper; other boxes do nothing
        /// here.
        /// </summary>
        private void Kutu_Odaklandi(object sender, EventArgs e)
        {
            if (sender.Equals(textPhidry)) ShowZemSevAci(this, false);
        }
        /// <summary>
        /// Every text change is passed, with its sender, to ApplyTextBoxValue with false as the
        /// second argument.
        /// </summary>
        private void Kutu_Degisti(object sender, EventArgs e)
        {
            ApplyTextBoxValue(sender, false);
        }
        private void TiklamaSifirla(object sender, MouseEventArgs e)
        {
            // Clears any pending click time, so the next section mouse move is not held back.
            if (sonTiklama != 0) sonTiklama = 0;
        }
        /// <summary>
        /// The timer is one-shot: it disables itself on the first tick. It hides the grid,
        /// labKesGer and listOut only when the pointer is over neither the table nor the list;
        /// otherwise they stay visible until something restarts the timer.
        /// </summary>
        private void gizleZamanlayici_Tick(object sender, EventArgs e)
        {
            gizleZamanlayici.Enabled = false;
            if (tabloUzerinde == false && listeUzerinde == false)
            {
                GridDemir.Visible = false;
                labKesGer.Visible = false;
                listOut.Visible = false;
            }
        }
        private void Geometri_Degisti(object sender, EventArgs e)
        {
            // The error label shows whenever CheckWallPoints rejects the current points, but the
            // model is rebuilt either way.
            labError.Visible = !DuvarVeri.CheckWallPoints();
            bool animZoom = OpenGLCont.AnimZoom;
            // Zoom animation is switched off for the rebuild and then restored, so that typing a
            // value does not animate the view.
            OpenGLCont.AnimZoom = false;
            BuildModel();
            OpenGLCont.AnimZoom = animZoom;

            Trend2();
        }
        private void Kesit_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: with sonTiklama at 5000, a move at tick 5600 (600 ms later) returns early,
            // and a move at tick 6200 clears the click time.
            if (sonTiklama != 0)
            {
                if (Environment.TickCount - sonTiklama < 1000) return;
                sonTiklama = 0;
            }
        }
        private void Gorunum_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the view stops the rotation animation.
            DonmeAyarla(false);
        }
        private void DonmeAyarla(bool etkin)
        {
            // The toolbar check is copied from timer1.Enabled, so it always matches the timer's
            // real state.
            timer1.Enabled = etkin;
            toolAnim.Checked = timer1.Enabled;
        }
        internal void Guncelle(bool yenidenHesapla)
        {
            // The second argument is always true, so every call from here takes the refresh path
            // of WallKoordinatDegisti2.
            WallKoordinatDegisti2(yenidenHesapla, true);
        }
    }
}

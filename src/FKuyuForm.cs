using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using WallGen;
using Genel;
using Genel.Oku;
using nnDrawingBase;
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
        internal j4PO4MoQFIvUkL6M1Y.khouX0k8UDT6t1QRhD duvar;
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
        private WallGen.umqbSE0geatZqEWZ7j secilenTip;
        private WallGen.umqbSE0geatZqEWZ7j varsayilanTip = WallGen.umqbSE0geatZqEWZ7j.Varsayilan;
        private Vec2 vektor = default(Vec2);
        private PointF[] cizgiNoktalari = new PointF[2];
        private Vec2[] vektorler = new Vec2[20];
        private Timer gizlemeZamanlayici = new Timer();
        private YnHpZOvWqcaUHYPBF7 yardimci;
        private float[] degerDizisi;
        private int sayacC;
        private int sayacD;
        private int sayacE;
        private PointF noktaA;
        private PointF noktaB;
        private PointF noktaC;
        private PointF noktaD;
        private System.ComponentModel.IContainer components;
        private TabControl anaSekmeler;
        private TabPage sekmeVeriGiris;
        private TabPage sekmeSonuclar;
        private SplitContainer sonucBolucu;
        private DrawingCtl sonucCizim;
        private ListBox hataListesi;
        private TextBox txtGirdi1;
        private TextBox txtGirdi2;
        private TextBox txtGirdi3;
        private TextBox txtGirdi4;
        private TextBox txtGirdi5;
        private GLControl2 gl3B;
        private Label lblGeometriHatali;
        private TabControl veriSekmeleri;
        private TabPage sekmeDuvar;
        private TabPage sekmeZemin;
        private Label lblZeminDuvarSurtAcisi;
        private Label lblZeminSurtAcisi;
        private TextBox txtGirdi6;
        private Label lblKohezyon;
        private Label lblZeminEmniyet;
        private TextBox txtGirdi7;
        private Label lblKuruOzkutle;
        private TextBox txtGirdi8;
        private TextBox txtGirdi9;
        private Label lblZeminDuvarSurtCarpani;
        private TextBox txtGirdi10;
        private TextBox txtGirdi11;
        private ToolStrip anaAracCubugu;
        private ToolStripButton btnYeni;
        private ToolStripButton btnKaydet;
        private ToolStripButton btnAc;
        private ToolStripButton btnAyarlar;
        private ToolStripButton btnPasifKuvvetler;
        private ToolStripButton btnAnaliz;
        private ToolStrip gorunumAracCubugu;
        private ToolStripButton btnGorunumDiger;
        private ToolStripButton btnKenar;
        private ToolStripButton btnUst;
        private ToolStripButton btnAlt;
        private ToolStripButton btnOn;
        private ToolStripButton btnGeri;
        private TextBox txtGirdi12;
        private TabPage sekmeRapor;
        private TabPage sekmeCizim;
        private GroupBox grpCizimSec;
        private Button btnCizim;
        private Button btnOlcu;
        private Button btnRapor;
        private Button btnVeriGiris;
        private Button btnDetaylar;
        private Button btnTasarim;
        private Button btnMomentler;
        private Button btnToptanGocme;
        private Button btnYukler;
        private Panel altPanel;
        private ListView dilimListesi;
        private ColumnHeader colDilim;
        private ColumnHeader colAci;
        private ColumnHeader colDeger1;
        private ColumnHeader colDeger2;
        private ColumnHeader colDeger3;
        private DataGridView degerTablosu;
        private GroupBox grpDonatiDuzeni1;
        private RadioButton rbUcDemir1;
        private RadioButton rbIkiDemir1;
        private RadioButton rbTekDemir1;
        private Label lblBilgi;
        private DrawingCtl cizimEkrani;
        private Panel raporPaneli;
        private RichTextBox raporMetni;
        private Label lblRapor;
        private Panel durumPaneli;
        private Label lblDurum;
        private RadioButton rbKademeYok;
        private Panel kademePaneli;
        private RadioButton rbIkiKademe;
        private RadioButton rbTekKademe;
        private TextBox txtGirdi13;
        private TextBox txtGirdi14;
        private TextBox txtGirdi15;
        private TextBox txtGirdi16;
        private Label lblCetvel;
        private ComboBox cmbZeminSinifi;
        private Label lblZeminSinifi;
        private DrawingCtl modelCizim;
        private Panel drenajPaneli;
        private Label lblDrenaj;
        private TextBox txtGirdi17;
        private Button btnCizimSakla;
        private Button btnGeriAl;
        private Button btnSil;
        private Button btnKaydir;
        private GroupBox grpMod;
        private RadioButton rbDuzenleme;
        private RadioButton rbGorunum;
        private Button btnHepsiniGoster;
        private Button btnPencereGoster;
        private Button btnCizimOlustur;
        private CheckBox chkKagitDoku;
        private CheckBox chkGrupSecimi;
        private CheckBox chkCizgiKalinliklari;
        private Button btnSEModeli;
        private Label lblSurtunme;
        private GroupBox grpDonatiDuzeni2;
        private RadioButton rbUcDemir2;
        private RadioButton rbIkiDemir2;
        private RadioButton rbTekDemir2;
        private Label lblBetonElastisite;
        private TextBox txtGirdi18;
        private RadioButton rbSonluEleman;
        private RadioButton rbKlasikCozum;
        private TextBox txtGirdi19;
        private TextBox txtGirdi20;
        private Label lblAo;
        private TextBox txtGirdi21;
        private TextBox txtGirdi22;
        private Label lblBetonOzkutle;
        private TextBox txtGirdi23;
        private Label lblYapiOnemKatsayisi;
        private Label lblBetonDayanimi;
        private TextBox txtGirdi24;
        private Label lblCelikDayanimi;
        private Label lblHareketliYuk;
        private Label lblYatakKatsayisi;
        private TextBox txtGirdi25;
        private Label lblPasifYukCarpani;
        private TextBox txtGirdi26;
        private ProgressBar ilerlemeCubugu;
        private CheckBox chkBeyazArkafon;
        private CheckBox chk3BoyutDuvar;
        private Button btnRaporOlustur;
        private TextBox txtCalismaKonusu;
        private Label lblCalismaKonusu;
        private TextBox txtFirma;
        private Label lblFirma;
        private GroupBox grpEkler;
        private nDocument.DocView raporGorunumu;
        private Button btnEk;
        #endregion

        #region "işlem başlangıcı"

        /// <summary>
        /// ana ekranı işleme hazırlar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public FKuyuTemel() {
            duvar = new j4PO4MoQFIvUkL6M1Y.khouX0k8UDT6t1QRhD();
            cizimTabani = new nDrawing.DrawingBase();
            InitializeComponent();
        }
        private nDrawing.DrawingBase cizimTabani;

        /// <summary>
        /// İcon tıklanınca ve program açılınca ilk çağrılan işlemler
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void FKuyuTemelShown(object sender, EventArgs e) {
            // uygulamanın adı
            Text = uygulamaAdi;

            lblDurum.Text = "";

            //altta labell array'ı dolduruluyor
            for (int i = 0; i < altEtiketler.Length; i++) {
                altEtiketler[i] = new Label();
                altEtiketler[i].AutoSize = true;
                altEtiketler[i].Cursor = Cursors.Hand;
                altPanel.Controls.Add(altEtiketler[i]);
                altEtiketler[i].MouseLeave += QR7Ax7QQSP;
                altEtiketler[i].MouseMove += XFiA5vVNpv;
                altEtiketler[i].BringToFront();
            }
            if (!btnMomentler.Visible) {
                btnSEModeli.Left = btnMomentler.Left;
            }
            degerTablosu.BringToFront();
            gizlemeZamanlayici.Tick += GizlemeZamanlayiciTick;

            RpvAwFK6va(this, null);
            FIsKonsol.nSPTJsYT1V();

            gl3B.Dock = DockStyle.Fill;
            gl3B.ColorUcs = GLControl2.UCSTypes.Color;
            gl3B.GLProp.v.LightBrightness = 50;
            gl3B.GLProp.v.LightDiffusion = 2F;
            gl3B.GLProp.v.Light1Val = 1;
            gl3B.GLProp.v.Light2Val = 0.8;
            gl3B.GLProp.v.Light1Angle = 0;
            gl3B.GLProp.v.Light2Angle = Math.PI / 4;
            gl3B.GLProp.BackColAlt = FAyarlar.JlQRO64x47();
            gl3B.GLProp.BackColUst = FAyarlar.l0cRTDGGFr();
            DilMetinleriniGuncelle();
            modelCizim.MouseWheel += xDloOlkw9s;



            bool dosyaAcildiMi = false;

            if (FBaslangic.OpenPath != "") {
                Arayuz.DosyaOkumaSonucu dosok;
                j4PO4MoQFIvUkL6M1Y.khouX0k8UDT6t1QRhD c = FBaslangic.Uo5RuXpaIj(FBaslangic.OpenPath, out dosok);
                dosok.HataUyariBildir(FBaslangic.OpenPath);
                dosyaAcildiMi = (c != null);
                if (c != null) {
                    duvar = c;
                    //işlem başlamadan hesaplama yapılıyor
                    VeriyiGuncelle(true, !duvar.Sonuclar.solved);
                    this.Text = FBaslangic.OpenPath + " - " + uygulamaAdi;
                }
                FBaslangic.OpenPath = "";
            }

            if (!dosyaAcildiMi) {
                u81AgbF6c0();
                VeriyiGuncelle(true);
            }


            if (Settings.Default.CadMode == 0) rbGorunum.Checked = true; else rbDuzenleme.Checked = true;
            chkKagitDoku.Checked = Settings.Default.KagitDoku;

            quvoFPHKYT();

            gl3B.SetView(GLProperties.CamPosDfn.Random, false);
            gl3B.AnimZoom = Settings.Default.UseAnimations;
            gl3B.DrawCube = Settings.Default.CevKupGos;

            DemoKisitla();

            Application.DoEvents();

            yukleniyor = false;

            tZmAXp3u14("tool3D");
        }

        /// <summary>
        /// arayüzün diline göre metinleri güncelle
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DilMetinleriniGuncelle() {
            if (Arayuz.DilGenel.DilNo == 1) {
                btnSil.Text = "Sil(D)";
                btnKaydir.Text = "Kaydır(M)";
                btnGeriAl.Text = "Geri Al(U)";
                btnTasarim.Text = "Tasarım";
                btnOlcu.Text = "Ölçü";
                btnCizim.Text = "Çizim";
                btnSEModeli.Text = "SE Modeli";
                btnCizimOlustur.Text = "Çizim oluştur";
                btnRaporOlustur.Text = "Rapor Oluştur";
                btnYukler.Text = "Yükler";
                btnMomentler.Text = "Momentler";
                btnToptanGocme.Text = "Top.Göç";
                btnRapor.Text = "Rapor";
                btnVeriGiris.Text = "Veri Giriş";
                btnCizimSakla.Text = "Çizim Sakla";
                btnDetaylar.Text = "Detaylar";
                btnHepsiniGoster.Text = "Hepsini Gös.(A)";
                btnPencereGoster.Text = "Pencere Gös.(W)";
                chk3BoyutDuvar.Text = "3 boyut duvar";
                chkBeyazArkafon.Text = "3B için beyaz arkafon";
                chkGrupSecimi.Text = "Grup seçimi";
                chkCizgiKalinliklari.Text = "Çizgi kalınlıkları";
                chkKagitDoku.Text = "Kağıt doku";
                grpDonatiDuzeni1.Text = "Donatı düzeni";
                grpDonatiDuzeni2.Text = "Donatı düzeni";
                grpCizimSec.Text = "Çizim seç";
                grpMod.Text = "Mod";
                grpEkler.Text = "Ekler";
                colDilim.Text = "Dilim";
                colAci.Text = "Açı";
                lblCetvel.Text = "Ruler";
                lblFirma.Text = "Firma/Mühendis";
                lblYatakKatsayisi.Text = "Zemin Yatak Kats. Ko(Mpa/m)";
                lblCalismaKonusu.Text = "Çalışma Konusu";
                lblPasifYukCarpani.Text = "Pasif yük çarpanı";
                lblBetonElastisite.Text = "Beton Elas. (GPa)";
                lblDrenaj.Text = "Drenaj";
                lblGeometriHatali.Text = "Duvar geometrisi hatalı";
                rbKademeYok.Text = "Kademe yok";
                rbTekKademe.Text = "1 kademe";
                rbIkiKademe.Text = "2 kademe";
                rbDuzenleme.Text = "Düzenleme";
                rbGorunum.Text = "Görünüm";
                rbTekDemir1.Text = "Tek demir";
                rbIkiDemir1.Text = "İki demir";
                rbUcDemir1.Text = "Üç demir";
                rbTekDemir2.Text = "Tek demir";
                rbIkiDemir2.Text = "İki demir";
                rbUcDemir2.Text = "Üç demir";
                rbSonluEleman.Text = "Sonlu eleman çözümü";
                rbKlasikCozum.Text = "Klasik çözüm";

                sekmeVeriGiris.Text = "Veri giriş";
                sekmeSonuclar.Text = "Sonuçlar";
                sekmeRapor.Text = "Rapor";
                sekmeCizim.Text = "Çizim";
                sekmeDuvar.Text = "Duvar";
                sekmeZemin.Text = "Zemin";
                btnGeri.Text = "Geri";
                btnAlt.Text = "Alt";
                btnOn.Text = "Ön";
                btnKenar.Text = "Kenar";
                btnAnaliz.Text = "Analiz";
                btnAc.Text = "Aç";
                btnYeni.Text = "Yeni";
                btnAyarlar.Text = "Ayarlar";
                btnKaydet.Text = "Kaydet";
                btnPasifKuvvetler.Text = "Pasif kuvvetler";
                btnUst.Text = "Üst";
                cmbZeminSinifi.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
                cmbZeminSinifi.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
            }

            global::Istinat.Optim.Services.Units.Space = "";
            lblAo.Text = "Ao";
            lblKohezyon.Text = Dil.Cohesion + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblKuruOzkutle.Text = Dil.KuruZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblHareketliYuk.Text = Dil.HareketliYük + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblZeminDuvarSurtCarpani.Text = Dil.ZmnDvrsürtçarp;
            lblZeminDuvarSurtAcisi.Text = Dil.ZmnDvrsürtaçı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            lblZeminSurtAcisi.Text = Dil.ZeminSürtAçısı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            lblZeminEmniyet.Text = Dil.ZeminEmnGer + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblBetonOzkutle.Text = Dil.BetonÖzkütlesi + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblYapiOnemKatsayisi.Text = Dil.YapiOnemKats;
            lblBetonDayanimi.Text = Dil.BetonDayanımı + " (MPa)";
            lblCelikDayanimi.Text = Dil.ÇelikDayanımı + " (MPa)";
            lblSurtunme.Text = lblSurtunme.Text + " (" + Dil.ZeminSürtAçısı + ")";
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
            VeriyiGuncelle(eldekiDosya, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void VeriyiGuncelle(bool eldekiDosya, bool analizYap) {
            if (eldekiDosya) {
                // eldeki dosya
                duvar.WallGeomChanged += DuvarGeometrisiDegisti;

                KhKA2ZpLNh();
                u81AgbF6c0();

                sonucCizim.ForceReDraw();

                // rapor için veri firma falandan alınıyor
                txtFirma.Text = duvar.Rapor.FirmIsm;
                txtCalismaKonusu.Text = duvar.Rapor.FirmWorkTitle;

                if (analizYap) {
                    // analiz yapılsın mı yoksa yapmadan direk anlık ayarlar gösterilsin mi
                    duvar.Analiz(null);
                }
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
            if (!mouseAnldi && !surekliCiz) {
                degerTablosu.Visible = false;
                lblBilgi.Visible = false;
                dilimListesi.Visible = false;
            }
        }

        /// <summary>
        /// duvar geometrisi değişince ekranı ve sonuç listesini günceller
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DuvarGeometrisiDegisti(object sender, EventArgs e) {
            lblGeometriHatali.Visible = !duvar.CheckWallPoints();
            bool animZoom = gl3B.AnimZoom;
            gl3B.AnimZoom = false;
            u81AgbF6c0();
            gl3B.AnimZoom = animZoom;
            SonucListesiniDoldur();
        }

        /// <summary>
        /// Sonuçlar sekmesindeki listeyi dolduruyor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void SonucListesiniDoldur() {
            if (duvar.Sonuclar.WVIrVyQ9jZ()) {
                hataListesi.Items.Clear();
                hataListesi.BackColor = Color.White;
            } else {
                hataListesi.Items.Clear();
                List<string> errs = duvar.Sonuclar.Ucgr978OQY();
                foreach (string st in errs) {
                    if (st != "") hataListesi.Items.Add(st);
                }
                hataListesi.BackColor = Color.Coral;
            }
            {
                double prBBK = duvar.IsMiktari.TopDemAgir() * Metraj.FiyatDemirKg + duvar.IsMiktari.Beton * Metraj.FiyatBetonM3 + duvar.IsMiktari.Kalip * Metraj.FiyatKalipM2;
                prBBK = Math.Round(prBBK);
            }
        }
        private bool yukleniyor = true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DemoKisitla() {
            rbKademeYok.Enabled = !Arayuz.DemoMode;
            rbTekKademe.Enabled = !Arayuz.DemoMode;
            rbIkiKademe.Enabled = !Arayuz.DemoMode;
            txtGirdi1.Enabled = !Arayuz.DemoMode;
            txtGirdi14.Enabled = !Arayuz.DemoMode;
            txtGirdi13.Enabled = !Arayuz.DemoMode;
            txtGirdi3.Enabled = !Arayuz.DemoMode;
            txtGirdi5.Enabled = !Arayuz.DemoMode;
        }
        #endregion
    }
}
#pragma warning restore 169

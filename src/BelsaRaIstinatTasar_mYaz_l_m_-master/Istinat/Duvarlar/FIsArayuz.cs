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
        Label[] TepNokEtiketi = new Label[20];
        DrawingBase Cizdir = new DrawingBase();
        WallCons DuvarVeri;
        public static HesapMak hmak;
        static Form acikForm;
        List<Vec2> noktalar;
        FIsKonsol.NhnaYdrYHbTrUjafew fareDurumu;
        FIsKonsol.x1WMmOq0ewDFErlnhT dokunmaUzakligi;
        float[] yukseklikler = new float[2];
        int seciliNokta;
        int seciliDilim = -1;
        WallGen.umqbSE0geatZqEWZ7j aktifTur;
        WallGen.umqbSE0geatZqEWZ7j varsayilanTur = (WallGen.umqbSE0geatZqEWZ7j)4;
        int baslangicX, baslangicY, seciliIndeks;
        PointF farePoz, oncekiPoz, kaydirma;
        PointF[] secimKutusu = { new PointF(), new PointF() };
        Vec2[] yardimciNoktalar = { new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2(), new Vec2() };
        string sonDosya = "";
        bool tabloUzerinde;
        bool listeUzerinde;
        bool cizimGerekli = true;
        bool yukleniyor = true;
        int sonTiklama;
        Timer gizleZamanlayici = new Timer();
        readonly string Baslik = Dil.IstinatDuvarı;
        PointF[] VarsayilanNoktalar = new PointF[] { new PointF(0, 0), new PointF(0, 0), new PointF(3, 0), new PointF(3, -0.7f), new PointF(3.7f, -0.7f), new PointF(3.7f, 0), new PointF(4.5f, 0), new PointF(4.5f, 0.6f), new PointF(1.697222f, 0.9f), new PointF(1.1f, 6), new PointF(0.8333334f, 6), new PointF(0.8333334f, 0.9f), new PointF(0f, 0.6f), new PointF(0.8f, 0.6f), new PointF(1.4f, 0.6f), new PointF(1.65f, 0.6f), new PointF(1.7f, 0.6f), new PointF(4.5f, 6.502532f), new PointF(0f, 0.8f), new PointF(0.5555555f, 0.8f), new PointF(0, 0), new PointF(0, 0), new PointF(0, 0), new PointF(0, 0), new PointF(1.15f, 5.5f), new PointF(4.5f, 6) };
        bool secimAktif;
        bool surukleme;
        int acilisZamani = Environment.TickCount;
        System.ComponentModel.IContainer components;
        TabControl anaSekmeler;
        TabPage tabVeriGiris;
        TabPage tabSonuclar;
        TabPage tabRapor;
        TabPage tabCizim;
        DrawingCtl duvarCizimi;
        Splitter splitter1;
        Panel panel3B;
        ToolStrip toolStripGorunum;
        ToolStripButton tool3D;
        ToolStripButton toolYan;
        ToolStripButton toolUst;
        ToolStripButton toolOn;
        ToolStripButton toolArka;
        ToolStripButton toolAlt;
        ToolStripButton toolDondur;
        Timer donmeZamanlayici;
        RichTextBox sonucMetni;
        ListView dilimListesi;
        ColumnHeader colDilimNo;
        ColumnHeader colAci;
        ColumnHeader colDeger1;
        ColumnHeader colDeger2;
        ColumnHeader colDeger3;
        DataGridView dilimTablosu;
        Label dilimBaslik;
        DrawingCtl kesitCizimi;
        GroupBox grpCizimSec;
        Button btnVeriGiris;
        Panel panelKesit;
        Panel panel1;
        Panel panel2;
        Label lblDurum;
        ListBox lstMesajlar;
        Panel panelDemir;
        GroupBox grpDemir1;
        RadioButton rbTekDemir;
        RadioButton rbIkiDemir;
        RadioButton rbUcDemir;
        GroupBox grpDemir2;
        RadioButton rbIkiDemir2;
        RadioButton rbTekDemir2;
        Label lblGeometriHatali;
        Button btnRapor;
        Button btnCizim;
        DrawingCtl detayCizimi;
        Panel panelCizimAraclari;
        Button btnCizimOlustur;
        CheckBox chkCizgiKalinlik;
        Button btnPencereYaklas;
        Label lblKoordinat;
        Button btnHepsiniGoster;
        GroupBox grpMod;
        RadioButton rbDuzenle;
        RadioButton rbGoster;
        Button btnKaydir;
        Button btnSil;
        CheckBox chkGrupSecim;
        Button btnGeriAl;
        ToolStrip toolStripAna;
        ToolStripButton toolKaydet;
        ToolStripButton toolAc;
        ToolStripButton toolAyarlar;
        ToolStripButton toolYeni;
        ComboBox cmbZeminSinifi;
        TextBox txtDuvarGen;
        Label lblDuvarGen;
        Button btnCizimiSakla;
        Label lblBilgi;
        ToolStripButton toolDemir;
        TextBox txtDrenaj;
        Label lblDrenaj;
        TextBox txtMalzeme1;
        TextBox txtMalzeme2;
        TextBox txtMalzeme3;
        TextBox txtMalzeme4;
        Label lblBetonOzkutle;
        TextBox txtMalzeme5;
        Label lblYapiOnem;
        Label lblBetonDayanim;
        Label lblCelikDayanim;
        Label lblHareketliYuk;
        TextBox txtMalzeme6;
        Label lblAo;
        TabControl veriSekmeleri;
        TabPage tabDuvar;
        TabPage tabZemin;
        Label lblZmnDvrSurtAci;
        Label lblZeminSurtAci;
        TextBox txtZemin1;
        Label lblKohezyon;
        Label lblZeminEmnGer;
        TextBox txtZemin2;
        Label lblSiviOzAgirlik;
        TextBox txtZemin3;
        Label lblKuruZeminOzk;
        TextBox txtZemin4;
        TextBox txtZemin5;
        Label lblSuyaDoyZeminOzk;
        TextBox txtZeminSevAci;
        Label lblZmnDvrSurtCarp;
        TextBox txtZemin6;
        TextBox txtZemin7;
        ToolStripButton toolPasifKuvvetler;
        ToolStripButton toolAnaliz;
        TabPage tabDolgu;
        Label lblDolgu1;
        TextBox txtDolgu1;
        Label lblDolgu2;
        TextBox txtDolgu2;
        CheckBox chkDolgu;
        Label lblDolgu3;
        TextBox txtDolgu3;
        Button btnOlcu;
        Button btnDetaylar;
        Button btnTasarim;
        Button btnTopGoc;
        Button btnYukler;
        ToolStripButton toolDiger;
        internal GLControl2 glKontrol;
        Label lblCetvel;
        Button btnCiktiOlustur;
        CheckBox chkBeyazFon;
        CheckBox chk3BDuvar;
        TextBox txtCalismaKonusu;
        Label lblCalismaKonusu;
        TextBox txtFirma;
        Label lblFirma;
        CheckBox chkKagitDoku;
        Label lblSurtunme;
        ProgressBar ilerleme;
        Button btnEkYukler;
        GroupBox grpSecenek;
        TextBox txtSecenek;
        RadioButton rbSecenek1;
        RadioButton rbSecenek2;
        DocView raporGorunumu;
        GroupBox grpEk;
        Button btnEk;

        private void DemoModAyarla()
        {
            foreach (Control item in veriSekmeleri.Controls)
            {
                TextBox kutu = item as TextBox;
                if (kutu != null) kutu.Enabled = Arayuz.DemoMode == false;
            }
            foreach (Control item in duvarCizimi.Controls)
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
            InitializeComponent();
            if (Arayuz.Debugging) WindowState = FormWindowState.Normal;
        }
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
            konum = new float[4] { 0, 0, 5, 1f };
            GL.Light(LightName.Light0, LightParameter.Position, konum);
            dagilim = new float[4] { 100, 0, 0, 0.5f };
            GL.Light(LightName.Light0, LightParameter.Diffuse, dagilim);
        }
        private void FIsKonsol_Load(object sender, EventArgs e)
        {
            tabDolgu.Text = "-";
            chkDolgu.Visible = false;
            lblDolgu2.Visible = false;
            lblDolgu1.Visible = false;
            lblDolgu3.Visible = false;
            txtDolgu1.Visible = false;
            txtDolgu2.Visible = false;
            txtDolgu3.Visible = false;
            YoITPAH3G7(this, null);
            this.Text = Baslik;
            DuvarVeri = new WallCons();

            OpenGLAyarla();

            glKontrol.Dock = DockStyle.Fill;
            glKontrol.ColorUcs = GLControl2.UCSTypes.Color;
            glKontrol.GLProp.v.LightBrightness = 50;
            glKontrol.GLProp.v.LightDiffusion = 2;
            glKontrol.GLProp.v.Light1Val = 1;
            glKontrol.GLProp.v.Light2Val = 0.8;
            glKontrol.GLProp.v.Light1Angle = 0;
            glKontrol.GLProp.v.Light2Angle = Math.PI / 4;
            glKontrol.GLProp.BackColAlt = FAyarlar.JlQRO64x47();
            glKontrol.GLProp.BackColUst = FAyarlar.l0cRTDGGFr();
            DilAyarla();
            IaYTsAxZB7();
            Guncelle(true);
            gizleZamanlayici.Tick += gizleZamanlayici_Tick;
            EI7caoG7mn(1);
            lblDurum.Text = "";
            for (int i = 0; i < TepNokEtiketi.Length; i++)
            {
                TepNokEtiketi[i] = new Label();
                TepNokEtiketi[i].AutoSize = true;
                TepNokEtiketi[i].Cursor = Cursors.Hand;
                panelKesit.Controls.Add(TepNokEtiketi[i]);
                TepNokEtiketi[i].MouseLeave += hRNcHJiHKy;
                TepNokEtiketi[i].MouseMove += P0Nc1xxj8h;
                TepNokEtiketi[i].BringToFront();
            }
            dilimTablosu.BringToFront();
            detayCizimi.MouseWheel += syAcyLNoMD;

            bool dosyaAcildi = false;
            if (FBaslangic.OpenPath != "")
            {
                Arayuz.DosyaOkumaSonucu okumaSonucu;

                WallGen.WallGen okunan = FBaslangic.Uo5RuXpaIj(FBaslangic.OpenPath, out okumaSonucu);
                okumaSonucu.HataUyariBildir(FBaslangic.OpenPath);

                dosyaAcildi = !(okunan == null);
                if (okunan != null)
                {
                    DuvarVeri = (WallCons)okunan;
                    KHVTLTtoBA(true, !DuvarVeri.Sonuclar.solved);
                    Text = FBaslangic.OpenPath + " - " + Baslik;
                }

                FBaslangic.OpenPath = "";
            }
            if (!dosyaAcildi) F46cDBwQ1C();
            if (Settings.Default.CadMode == 0) rbGoster.Checked = true;
            else rbDuzenle.Checked = true;
            chkKagitDoku.Checked = Settings.Default.KagitDoku;
            UldcnlbH5v();
            Visible = true;
            Refresh();
            glKontrol.SetView(GLProperties.CamPosDfn.Random, false);
            glKontrol.AnimZoom = Settings.Default.UseAnimations;
            glKontrol.DrawCube = Settings.Default.CevKupGos;
            DemoModAyarla();
            Application.DoEvents();
            yukleniyor = false;
            eRiTh0RAbX("tool3D");
        }
        private void DilAyarla()
        {
            if (Arayuz.DilGenel.DilNo == 1)
            {
                btnEkYukler.Text = "Ek yükler tanımla...";
                btnSil.Text = "(D)Sil";
                btnKaydir.Text = "(M)Kaydır";
                btnGeriAl.Text = "(U)Geri Al";
                btnTasarim.Text = "Tasarım";
                btnOlcu.Text = "Ölçü";
                btnCizim.Text = "Çizim";
                btnCizimOlustur.Text = "Çizim Oluştur";
                btnCiktiOlustur.Text = "Çıktı Oluştur";
                btnYukler.Text = "Yükler";
                btnTopGoc.Text = "Top.Göç";
                btnRapor.Text = "Rapor";
                btnVeriGiris.Text = "Veri Giriş";
                btnCizimiSakla.Text = "Çizimi Sakla";
                btnDetaylar.Text = "Detaylar";
                btnHepsiniGoster.Text = "(A)Hepsini göster";
                btnPencereYaklas.Text = "(W)Pencere ile yak.";
                chk3BDuvar.Text = "3B Duvar";
                chkBeyazFon.Text = "3B Duvarda beyaz fon";
                chkGrupSecim.Text = "Grup Seçim";
                chkCizgiKalinlik.Text = "Çizgi Kalınlıkları";
                chkKagitDoku.Text = "Kağıt dokusu";
                grpDemir1.Text = "Demir Yerleşimi";
                grpDemir2.Text = "Demir Yerleşimi";
                grpCizimSec.Text = "Çizimi Seç";
                grpMod.Text = "Mod";

                colDilimNo.Text = "Dilim No";
                colAci.Text = "Açı";
                lblCetvel.Text = "Cetvel";

                lblDuvarGen.Text = "Duvar Gen.";
                lblFirma.Text = "Firma / Mühendis";
                lblCalismaKonusu.Text = "Çalışma konusu";
                lblDrenaj.Text = "Drenaj";

                lblGeometriHatali.Text = "Duvar geometrisi hatalı";

                rbDuzenle.Text = "Düzenle";
                rbGoster.Text = "Göster";

                rbTekDemir.Text = "Tek demir";
                rbIkiDemir.Text = "İki demir";
                rbUcDemir.Text = "Üç demir";

                rbTekDemir2.Text = "Tek demir";
                rbIkiDemir2.Text = "İki demir";

                tabVeriGiris.Text = "Veri giriş";
                tabSonuclar.Text = "Sonuçlar";
                tabRapor.Text = "Rapor";
                tabCizim.Text = "Çizim";
                tabDuvar.Text = "Duvar";
                tabZemin.Text = "Zemin";
                tabDolgu.Text = "Dolgu";

                tool3D.Text = "3B";
                toolArka.Text = "Arka";
                toolAlt.Text = "Alt";
                toolDemir.Text = "Demir";
                toolOn.Text = "Ön";
                toolYan.Text = "Yan";
                toolAnaliz.Text = "Analiz";
                toolAc.Text = "Aç";
                toolYeni.Text = "Yeni";
                toolAyarlar.Text = "Ayarlar";
                toolKaydet.Text = "Kaydet";
                toolPasifKuvvetler.Text = "Pasif kuvvetler";
                toolUst.Text = "Üst";
                cmbZeminSinifi.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
                cmbZeminSinifi.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
            }
            global::Istinat.Optim.Services.Units.Space = "";
            lblAo.Text = "Ao";
            lblKohezyon.Text = Dil.Cohesion + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblSiviOzAgirlik.Text = Dil.SıvıÖzAğırlık + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblKuruZeminOzk.Text = Dil.KuruZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblSuyaDoyZeminOzk.Text = Dil.SuyaDZÖzk + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblHareketliYuk.Text = Dil.HareketliYük + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblZmnDvrSurtCarp.Text = Dil.ZmnDvrsürtçarp;
            lblZmnDvrSurtAci.Text = Dil.ZmnDvrsürtaçı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            lblZeminSurtAci.Text = Dil.ZeminSürtAçısı + " (" + global::Istinat.Optim.Services.Units.AngleIn + ")";
            lblZeminEmnGer.Text = Dil.ZeminEmnGer + " (" + global::Istinat.Optim.Services.Units.ForceInElementIn2 + ")";
            lblBetonOzkutle.Text = Dil.BetonÖzkütlesi + " (" + global::Istinat.Optim.Services.Units.MassInElementIn3 + ")";
            lblYapiOnem.Text = Dil.YapiOnemKats;
            lblBetonDayanim.Text = Dil.BetonDayanımı + " (MPa)";
            lblCelikDayanim.Text = Dil.ÇelikDayanımı + " (MPa)";
            lblSurtunme.Text += " (" + Dil.ZeminSürtAçısı + ")";
            global::Istinat.Optim.Services.Units.Space = " ";
        }
        private void Kutu_Odaklandi(object sender, EventArgs e)
        {
            if (sender.Equals(txtZeminSevAci)) ShowZemSevAci(this, false);
        }
        private void Kutu_Degisti(object sender, EventArgs e)
        {
            XDRT4qGUXl(sender, false);
        }
        private void TiklamaSifirla(object sender, MouseEventArgs e)
        {
            if (sonTiklama != 0) sonTiklama = 0;
        }
        private void gizleZamanlayici_Tick(object sender, EventArgs e)
        {
            gizleZamanlayici.Enabled = false;
            if (tabloUzerinde == false && listeUzerinde == false)
            {
                dilimTablosu.Visible = false;
                dilimBaslik.Visible = false;
                dilimListesi.Visible = false;
            }
        }
        private void Geometri_Degisti(object sender, EventArgs e)
        {
            lblGeometriHatali.Visible = !DuvarVeri.CheckWallPoints();
            bool animZoom = glKontrol.AnimZoom;
            glKontrol.AnimZoom = false;
            F46cDBwQ1C();
            glKontrol.AnimZoom = animZoom;

            jAdTDj20Pp();
        }
        private void Kesit_MouseMove(object sender, MouseEventArgs e)
        {
            if (sonTiklama != 0)
            {
                if (Environment.TickCount - sonTiklama < 1000) return;
                sonTiklama = 0;
            }
        }
        private void Gorunum_MouseDown(object sender, MouseEventArgs e)
        {
            DonmeAyarla(false);
        }
        private void DonmeAyarla(bool etkin)
        {
            donmeZamanlayici.Enabled = etkin;
            toolDondur.Checked = donmeZamanlayici.Enabled;
        }
        internal void Guncelle(bool yenidenHesapla)
        {
            KHVTLTtoBA(yenidenHesapla, true);
        }
    }
}

/*
 * Lets the user edit the calculation options of one retaining-wall object and moves those options
 * between that object, the form, stored defaults and fixed code-based presets. On load, the wall's
 * current WallOptions fill the text boxes, the load-combination list and the bar list. On OK, the
 * boxes are read back into a fresh WallOptions, checked with CheckValues, and assigned to the wall
 * only if they pass. Length boxes show mX units while the options hold X units, and BirimCevir
 * converts between them in both directions. Load combinations live as a list in listLC.Tag and
 * bars as checked items in chLBBars, so every edit reads the current state out, changes it and
 * writes it back.
 */
using System;
using System.Collections.Generic;
using Istinat;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Genel;

namespace Istinat
{
    /// <summary>
    /// Duvar hesabı ayarları için form
    /// </summary>
    public class FOptions : Form
    {
        /// <summary>
        /// Each member's number is used by BirimCevir as a power-of-ten exponent, so only the
        /// differences between members matter: converting between mX (1) and X (4) scales by 10^3,
        /// and between X (4) and kX (7) also by 10^3.
        /// </summary>
        public enum Birimsiz
        {
            X = 4, dX = 3, cX = 2, mX = 1, daX = 5, hX = 6, kX = 7, MX = 10
        }
        /// <summary>
        /// The wall being edited. Its SolvingOpt fills the form in FOptions_Load and is replaced
        /// only when OK is pressed and the options read from the form pass CheckValues.
        /// </summary>
        private WallGen mvWallGen;
        private System.ComponentModel.IContainer components = null;
        private Button butOK;
        private Button butCan;
        private TabControl tabOptions;
        private TabPage tabPage2;
        private Label label3;
        /// <summary>
        /// Entered in mX units and converted to X for DonKis.AnaAraMin; SetOpsToForm and
        /// butResOpt_Click convert and round the other way.
        /// </summary>
        public TextBox text_Opt20;
        private Label label42;
        public TextBox text_Opt18;
        private Label label41;
        public TextBox text_Opt17;
        private Label label39;
        private Label label28;
        public TextBox text_Opt16;
        /// <summary>
        /// Entered in mX units and converted to X for DonKis.AnaAraMax, so 200 typed here is stored
        /// as 0.2.
        /// </summary>
        public TextBox text_Opt10;
        private Label label40;
        private Label label30;
        public TextBox text_Opt15;
        public TextBox text_Opt11;
        private Label label38;
        private Label label29;
        private Label label33;
        public TextBox text_Opt14;
        private Label label36;
        private Label label34;
        /// <summary>
        /// Entered in mX units and converted to X for DonKis.DagAraMax.
        /// </summary>
        public TextBox text_Opt13;
        private TabPage tabPage3;
        private Label label2;
        /// <summary>
        /// Item texts are loaded from resources and must be exactly "TDY2007", "TS500" or "AASHTO",
        /// because butResOpt_Click throws on any other checked text.
        /// </summary>
        private CheckedListBox chklstStand;
        private Button butResOpt;
        private TabPage tabPage1;
        private GroupBox groupLoadCs;
        private Button butAddLC;
        /// <summary>
        /// Third coefficient of a new load combination; butAddLC_Click passes text_Opt6, text_Opt7
        /// and this box to the YukKomb constructor in that order.
        /// </summary>
        public TextBox text_Opt21;
        private Label label4;
        private Button butRmvLC;
        /// <summary>
        /// Its Tag holds the actual list of YukKomb entries and its rows show only their ToString
        /// text, so row indices match indices in the Tag list.
        /// </summary>
        private ListBox listLC;
        private Label labLoadCs;
        public TextBox text_Opt6;
        private Label label22;
        public TextBox text_Opt7;
        private Label label23;
        public TextBox text_Opt19;
        private Label label1;
        private Label label16;
        public TextBox text_Opt8;
        public TextBox text_Opt1;
        private Label label24;
        private Label label17;
        public TextBox text_Opt2;
        private Label label18;
        public TextBox text_Opt3;
        private Label label20;
        public TextBox text_Opt4;
        public TextBox text_Opt5;
        private Label label19;
        private CheckBox chkdisakyuk;
        private TabPage tabPage4;
        private Label label7;
        public TextBox text_Opt9;
        private Label label8;
        public TextBox text_Opt23;
        private Button butChanDef;
        private Button butLoadDef;
        private Button butDefBar;
        private Button butDelBar;
        private Button butNewBar;
        private Label label6;
        /// <summary>
        /// Each item's text is a bar diameter and its check state is that bar's acik flag;
        /// DemirleriAktar converts in both directions.
        /// </summary>
        private CheckedListBox chLBBars;
        private Label label11;
        public TextBox text_Opt24;
        public TextBox text_Opt26;
        private Label label13;
        private GroupBox grpMainBar;
        private Label label12;
        public TextBox text_Opt25;
        private Label label5;
        public TextBox text_Opt22;
        private Label label32;
        /// <summary>
        /// Entered in mX units and converted to X for DonKis.PasPayi.
        /// </summary>
        public TextBox text_Opt12;
        private GroupBox groupBox1;
        /// <summary>
        /// Entered in mX units and converted to X for DonKis.AnaDonUzunYuvarla.
        /// </summary>
        public TextBox text_Opt27;
        private Label label9;
        private Label label10;
        private GroupBox groupBox2;
        private Label label14;
        public TextBox text_Opt31;
        public TextBox text_Opt30;
        public TextBox text_Opt29;
        public TextBox text_Opt28;
        private Label label25;
        private Label label21;
        private Label label15;
        private Label label26;
        public TextBox text_Opt32;
        public TextBox text_Opt33;
        private Label label27;
        private CheckBox chkVerFricFor;
        public TextBox text_Opt34;
        private Label label31;
        public TextBox text_Opt35;
        private Label label35;
        public TextBox text_Opt37;
        private Label label37;
        public TextBox text_Opt36;
        private Label label43;
        private CheckBox chkDistNegPress;
        private Label label44;
        public TextBox text_Opt38;
        private Label label46;
        private Label label45;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label52;
        private Label label51;
        private Label label53;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="w">İlişkin duvar</param>
        public FOptions(WallGen w)
        {
            // Stored before InitializeComponent. The wall is first read in FOptions_Load, which
            // runs when the form is shown, so its SolvingOpt must be set by then.
            this.mvWallGen = w;
            InitializeComponent();
        }
        /// <summary>
        /// Butonların event'leri.
        /// </summary>

        private void butOKCan_Click(object sender, EventArgs e)
        {
            // One handler serves both OK and Cancel, and the sender tells them apart.
            if (butOK.Equals(sender))
            {
                // Validation runs on a new object, so rejected input never reaches the wall.
                // Reading the form still changes the static Metraj prices, though.
                WallOptions op = GetOpsFromForm();
                if (op.CheckValues())
                    mvWallGen.SolvingOpt = op;
                else
                {
                    // Returning here skips Close, so the form stays open with the user's entries
                    // intact for correction.
                    MessageBox.Show(Dil.Someoptionsareinvalid);
                    return;
                }
            }
            else if (butCan.Equals(sender))
            {
                //Do not save just close;
            }

            // Reached after a valid OK or after Cancel. Cancel leaves the wall's options
            // unchanged.
            Close();
        }

        /// <summary>
        /// Birim dönüşümü yapar.
        /// </summary>
        /// <param name="a">Sayı</param>
        /// <param name="fromUnit">Birim</param>
        /// <param name="toUnit">Ana Birim</param>
        /// <param name="power">Üs</param>
        /// <returns>Dönüşüm sonucu</returns>
        private static double BirimCevir(double a, Birimsiz fromUnit, Birimsiz toUnit, double power)
        {
            // The factor is 10 raised to the difference of the enum numbers. From mX (1) to X (4)
            // gives 10^-3, so 150 becomes 0.15; from X to mX gives 10^3, so 0.15 becomes 150.
            double e = Math.Pow(10.0, (int)fromUnit - (int)toUnit);
            // Raising the factor to power scales squared or cubed quantities: with power 2, mX to
            // X becomes (10^-3)^2 = 10^-6, so 250000 becomes 0.25.
            e = Math.Pow(e, power);
            return e * a;
        }

        /// <summary>
        /// Birim dönüşümü yapar
        /// </summary>
        /// <param name="a">Sayı</param>
        /// <param name="fromUnit">Birim</param>
        /// <param name="toUnit">Ana birim</param>
        /// <returns>Dönüşümlü sonuç</returns>
        private static double BirimCevir(double a, Birimsiz fromUnit, Birimsiz toUnit)
        {
            // Linear conversion, the power-1 case of the overload above.
            return BirimCevir(a, fromUnit, toUnit, 1.0);
        }

        /// <summary>
        ///  Formdan seçilen opsiyonları döndürür.
        /// </summary>
        /// <returns>Opsiyonlar</returns>
        public WallOptions GetOpsFromForm()
        {
            // Built with false, unlike GetCodeOps(..., true), so any field not set below keeps its
            // constructor value instead of being NaN-marked.
            WallOptions a = new WallOptions(false);
            a.SeisSoilAlwStrMultp = MyM.SayiYap(text_Opt1);
            a.KayGuvFakOluYuk = MyM.SayiYap(text_Opt2);
            a.KayGuvFakDep = MyM.SayiYap(text_Opt3);
            a.DevGuvFakOluYuk = MyM.SayiYap(text_Opt4.Text);
            a.DevGuvFakDep = MyM.SayiYap(text_Opt5.Text);
            a.RSunekKats = MyM.SayiYap(text_Opt8.Text);
            a.CelikGuvCarp = MyM.SayiYap(text_Opt9.Text);
            // The box shows mX units, and converting to X here mirrors SetOpsToForm: 200 entered
            // becomes 0.2 stored.
            a.DonKis.AnaAraMax = BirimCevir(MyM.SayiYap(text_Opt10.Text), Birimsiz.mX, Birimsiz.X);
            a.DonKis.AnaAraMaxKesYukOr = MyM.SayiYap(text_Opt11.Text);
            a.DonKis.PasPayi = BirimCevir(MyM.SayiYap(text_Opt12.Text), Birimsiz.mX, Birimsiz.X);
            a.DonKis.DagAraMax = BirimCevir(MyM.SayiYap(text_Opt13.Text), Birimsiz.mX, Birimsiz.X);
            a.DonKis.DagAraMaxKesYukOr = MyM.SayiYap(text_Opt14.Text);
            // The parsed number is cast to a byte, which drops any fraction (12.7 gives 12). When
            // the cast gives 0, diameter 12 is used instead, the same fallback GetDefOps applies.
            byte b = ((byte)MyM.SayiYap(text_Opt15.Text));

            if (b > 0)
                a.DonKis.DagCap = new DemirSnif.Demir(b, true);
            else
                a.DonKis.DagCap = new DemirSnif.Demir(12, true);

            a.DonKis.DagDemUzun = MyM.SayiYap(text_Opt38);
            a.DonKis.PursantajMin = MyM.SayiYap(text_Opt16.Text);
            a.DonKis.RotreOranYat = MyM.SayiYap(text_Opt17.Text);
            a.DonKis.RotreOranDus = MyM.SayiYap(text_Opt18.Text);
            a.DonKis.RotreDonArkaOran = MyM.SayiYap(text_Opt33.Text);
            a.ToptanGocmeGuvFak = MyM.SayiYap(text_Opt19.Text);
            a.DonKis.AnaAraMin = BirimCevir(MyM.SayiYap(text_Opt20.Text), Birimsiz.mX, Birimsiz.X);
            // Bir.cuD is used with the same factors in SetOpsToForm (1000.0 here, 100.0 on the
            // next line), so the form and the options go through matching factors.
            a.DonKis.CirozCap = Bir.uc(text_Opt36, 1000.0);
            a.DonKis.CirozAra = Bir.uc(text_Opt37, 100.0);
            a.DonKis.KenetBoy = MyM.SayiYap(text_Opt22.Text);
            a.DonKis.DagAlanAnaOran = MyM.SayiYap(text_Opt24.Text);
            a.BetonGuvCarp = MyM.SayiYap(text_Opt23.Text);
            // KancaBoy is assigned through a float cast, both here and in GetDefOps.
            a.DonKis.KancaBoy = (float)MyM.SayiYap(text_Opt25.Text);
            a.DonKis.PursantajMax = MyM.SayiYap(text_Opt26.Text);
            a.DonKis.AnaDonUzunYuvarla = BirimCevir(MyM.SayiYap(text_Opt27.Text), Birimsiz.mX, Birimsiz.X);
            a.DonKis.MaxDemBoy = MyM.SayiYap(text_Opt32.Text);
            a.TopGocYarKont = MyM.SayiYap(text_Opt34.Text);
            a.TopGocYarOran = MyM.SayiYap(text_Opt35.Text);
            // These four go to static Metraj members, not to the returned object. They take effect
            // as soon as this method runs, even if CheckValues later rejects the options.
            Metraj.FiyatBetonM3 = MyM.SayiYap(text_Opt28.Text);
            Metraj.FiyatKalipM2 = MyM.SayiYap(text_Opt29.Text);
            Metraj.FiyatDemirKg = MyM.SayiYap(text_Opt30.Text);
            Metraj.Doviz = text_Opt31.Text;
            a.negatifzemingerilmesiduzelt = chkDistNegPress.Checked;
            a.disustuneaktifyuk = chkdisakyuk.Checked;
            a.duseysurtunmekuvkullan = chkVerFricFor.Checked;
            // Both lists in the new object are cleared and refilled from the form: load
            // combinations from listLC.Tag and bars from the chLBBars items and their checks.
            YuklemeleriAktar(false, a.LoadFac);
            DemirleriAktar(false, a.IstDon.Boyuna);
            return a;
        }
        private void FOptions_Load(object sender, EventArgs e)
        {
            // Texts are set first, then values. SetOpsToForm also sets listLC.Tag, which the add
            // and remove buttons and GetOpsFromForm need before they can run.
            DilAyarla();

            SetOpsToForm(mvWallGen.SolvingOpt);
        }

        private void DilAyarla()
        {
            // Only DilNo 1 replaces the texts of all these controls. Any other value changes just
            // the four controls in the else branch, and the rest keep the texts applied from
            // resources in InitializeComponent.
            if (Arayuz.DilGenel.DilNo == 1)
            {
                this.Text = "Ayarlar";
                butAddLC.Text = "Yeni Ekle";
                butCan.Text = "Kapat";
                butChanDef.Text = "Varsayılan olarak kaydet";
                butDefBar.Text = "Varsayılan Yap";
                butDelBar.Text = "Seçimi Sil";
                butLoadDef.Text = "Varsayılanı yükle";
                butNewBar.Text = "Yeni Ekle";
                butOK.Text = "Bu projenin seçeneklerini değiştir";
                butResOpt.Text = "Seçilen yönetmeliğe göre ayarları düzenle";
                butRmvLC.Text = "Kaldır";
                chkdisakyuk.Text = "Duvar diş kısmına aktif yük yükle";
                chkVerFricFor.Text = "Devrilme tahkikinde aktif yüklerin düşey bileşenini kullan";
                groupBox1.Text = "Dağıtma donatısı";
                groupBox2.Text = "Birim Fiyatlar";
                groupLoadCs.Text = "Yük Tipleri";
                grpMainBar.Text = "Ana donatı";
                label1.Text = "Toplam göçme güvenlik faktörü";
                label11.Text = "Minimum (Ana donatı)/(Dağıtma donatısı) oranı";
                label12.Text = "Kanca boyu";
                label13.Text = "Maksimum donatı oranı";
                label14.Text = "Beton (m³)";
                label15.Text = "Kalıp (m²)";
                label16.Text = "Sismik yüklemede zemin güvenlik çarpanı";
                label17.Text = "Ölü yük duvar kayma güvenliği";
                label18.Text = "Sismik yükleme duvar kayma güvenliği";
                label19.Text = "Sismik yüklemede duvar devrilme güvenliği";
                label2.Text = "Sıfırlama Kriteri";
                label20.Text = "Ölü yüklemede duvar devrilme güvenliği";
                label21.Text = "Demir (kg)";
                label24.Text = "R süneklilik";
                label25.Text = "Para Birimi";
                label26.Text = "Max.Demir boyu";
                label27.Text = "oranında rötre donatısı arka yüze, kalan rötre donatısı ön yüze koyulacak";
                label28.Text = "Maksimum ana donatı aralığı";
                label29.Text = "x (kesit yüksekliği)";
                label3.Text = "Minimum ana donatı aralığı";
                label30.Text = "Maksimum ana donatı aralığı";
                label31.Text = "Toptan göçme dairesinin duvara min. uzaklığı";
                label32.Text = "Pas payı";
                label33.Text = "x (kesit yüksekliği)";
                label34.Text = "Maksimum dağıtma donatısı aralığı";
                label35.Text = "Minimum Top.Göç. yarıçapı/Duvar Yüks.";
                label36.Text = "Maksimum dağıtma donatısı aralığı";
                label38.Text = "Dağıtma donatısı çapı";
                label39.Text = "Rötre donatısı oranı";
                label40.Text = "Min. donatı. oranı (S220->0.003 \u00A0S420->0.002)";
                label41.Text = "yatay";
                label42.Text = "dikey";
                label44.Text = "Dağıtma donatısı uzunluğu";
                label5.Text = "Kenetlenme boyu(Demir çapı)";
                label6.Text = "Açık/Çap";
                label7.Text = "Beton tasarım güvenlik faktörü";
                label8.Text = "Çelik tasarım güvenlik faktörü";
                label9.Text = "Donatı yuvarlama değeri";
                labLoadCs.Text = "Çalışılan yükleme tipleri";
                tabPage1.Text = "Statik";
                tabPage2.Text = "Tasarım";
                tabPage3.Text = "Sıfırla";
                tabPage4.Text = "Tasarım - 2";
                label27.Text = "oranında rötre donatısı arka yüze, kalan rötre donatısı ön yüze koyulacak";
                label37.Text = ", mesafe";
                label43.Text = "Çiroz donatısı çapı";
                chkDistNegPress.Text = "Negatif zemin gerilmesini dağıt";
            }
            else
            {
                // These four are set in code for the non-1 language, while every other control
                // keeps its resource text.
                label27.Text = "of shrinkage reinforcement to front side, rest of shrinkage reinforcement to back side";
                label37.Text = ", distance";
                label43.Text = "Crosstie rebar diameter";
                chkDistNegPress.Text = "Redistrubute negative soil forces";
            }
        }

        /// <summary>
        /// Ayarları forma girer
        /// </summary>
        /// <param name="a">Ayar</param>
        private void SetOpsToForm(WallOptions a)
        {

            // Mirrors GetOpsFromForm: the same boxes map to the same fields, with lengths
            // converted from X to mX instead.
            text_Opt1.Text = (a.SeisSoilAlwStrMultp).ToString();
            text_Opt2.Text = (a.KayGuvFakOluYuk).ToString();
            text_Opt3.Text = (a.KayGuvFakDep).ToString();
            text_Opt4.Text = (a.DevGuvFakOluYuk).ToString();
            text_Opt5.Text = (a.DevGuvFakDep).ToString();
            text_Opt8.Text = (a.RSunekKats).ToString();
            text_Opt9.Text = (a.CelikGuvCarp).ToString();
            // The value is converted from X to mX and rounded to a whole number, so 0.2 shows as
            // 200 but 0.0834 shows as 83. Saving again then stores 0.083, so sub-unit precision is
            // lost on a round trip.
            text_Opt10.Text = Math.Round(BirimCevir(a.DonKis.AnaAraMax, Birimsiz.X, Birimsiz.mX)).ToString();
            text_Opt11.Text = (a.DonKis.AnaAraMaxKesYukOr).ToString();
            text_Opt12.Text = Math.Round(BirimCevir(a.DonKis.PasPayi, Birimsiz.X, Birimsiz.mX)).ToString();
            text_Opt13.Text = Math.Round(BirimCevir(a.DonKis.DagAraMax, Birimsiz.X, Birimsiz.mX)).ToString();
            text_Opt14.Text = (a.DonKis.DagAraMaxKesYukOr).ToString();
            // Shows only the distribution bar's diameter number. GetOpsFromForm rebuilds the bar
            // from it, with the acik flag set to true.
            text_Opt15.Text = a.DonKis.DagCap.CAP.ToString();
            text_Opt38.Text = a.DonKis.DagDemUzun.ToString();
            text_Opt16.Text = (a.DonKis.PursantajMin).ToString();
            text_Opt17.Text = (a.DonKis.RotreOranYat).ToString();
            text_Opt18.Text = (a.DonKis.RotreOranDus).ToString();
            text_Opt33.Text = (a.DonKis.RotreDonArkaOran).ToString();
            text_Opt19.Text = (a.ToptanGocmeGuvFak).ToString();
            text_Opt20.Text = Math.Round(BirimCevir(a.DonKis.AnaAraMin, Birimsiz.X, Birimsiz.mX)).ToString();
            // Paired with Bir.uc and the same factors in GetOpsFromForm.
            text_Opt36.Text = Bir.cuD(a.DonKis.CirozCap, 1000.0).ToString();
            text_Opt37.Text = Bir.cuD(a.DonKis.CirozAra, 100.0).ToString();
            text_Opt22.Text = (a.DonKis.KenetBoy).ToString();
            text_Opt23.Text = (a.BetonGuvCarp).ToString();
            text_Opt24.Text = (a.DonKis.DagAlanAnaOran).ToString();
            text_Opt25.Text = (a.DonKis.KancaBoy).ToString();
            text_Opt26.Text = (a.DonKis.PursantajMax).ToString();
            text_Opt27.Text = Math.Round(BirimCevir(a.DonKis.AnaDonUzunYuvarla, Birimsiz.X, Birimsiz.mX)).ToString();
            // Prices and currency come from the static Metraj members, not from a, so every wall
            // shows the same values.
            text_Opt28.Text = Metraj.FiyatBetonM3.ToString();
            text_Opt29.Text = Metraj.FiyatKalipM2.ToString();
            text_Opt30.Text = Metraj.FiyatDemirKg.ToString();
            text_Opt31.Text = Metraj.Doviz;
            text_Opt32.Text = (a.DonKis.MaxDemBoy).ToString();
            text_Opt34.Text = (a.TopGocYarKont).ToString();
            text_Opt35.Text = (a.TopGocYarOran).ToString();

            chkDistNegPress.Checked = a.negatifzemingerilmesiduzelt;
            chkdisakyuk.Checked = a.disustuneaktifyuk;
            chkVerFricFor.Checked = a.duseysurtunmekuvkullan;
            // Sets listLC.Tag to a copy of the wall's combinations. Later edits then change the
            // copy, and the wall's list changes only when OK succeeds.
            YuklemeleriAktar(true, a.LoadFac);
            DemirleriAktar(true, a.IstDon.Boyuna);
        }

        /// <summary>
        /// Yüklemeleri forma girer veya formdan alır.
        /// </summary>
        /// <param name="a">Girecekse true</param>
        private void YuklemeleriAktar(bool a, List<WallOptions.YukKomb> Yuklemeler)
        {
            // With true, the given list is written to the form; with false, the form is read into
            // the given list.
            if (a)
            {
                listLC.Items.Clear();
                // A separate list is kept in Tag, so the add and remove buttons do not edit the
                // caller's list directly.
                List<WallOptions.YukKomb> ss = new List<WallOptions.YukKomb>();
                foreach (WallOptions.YukKomb s in Yuklemeler)
                    ss.Add(s);

                // Tag holds the entries, and the list box only shows their ToString text in the
                // same order.
                listLC.Tag = ss;

                foreach (WallOptions.YukKomb s in Yuklemeler)
                    listLC.Items.Add(s.ToString());

            }
            else
            {
                // Requires an earlier call with true, because Tag is null until then and the
                // foreach would throw. The target is cleared first, so any entries it already held
                // are lost.
                List<WallOptions.YukKomb> ss = (List<WallOptions.YukKomb>)(listLC.Tag);
                Yuklemeler.Clear();
                foreach (WallOptions.YukKomb s in ss)
                    Yuklemeler.Add(s);
            }
        }
        /// <summary>
        /// Demirleri forma girer veya formdan alır
        /// </summary>
        /// <param name="a">Girecekse true</param>
        private void DemirleriAktar(bool a, List<DemirSnif.Demir> Demirler)
        {
            // With true, the given bars are shown; with false, the given list is rebuilt from the
            // list box.
            if (a)
            {
                // A sole bar is made acik by replacing the element with a new Demir of the same
                // diameter. This changes the caller's list as well as the display.
                if (Demirler.Count == 1)
                    Demirler[0] = new DemirSnif.Demir(Demirler[0].CAP, true);


                // Each item holds the diameter as text, and its check state mirrors the bar's acik
                // flag; items keep the list's order.
                chLBBars.Items.Clear();
                foreach (DemirSnif.Demir s in Demirler)
                {
                    chLBBars.Items.Add(s.CAP.ToString());
                    chLBBars.SetItemChecked(chLBBars.Items.Count - 1, s.acik);
                }
            }
            else
            {
                Demirler.Clear();

                for (int i = 0; i < chLBBars.Items.Count; i++)
                {
                    byte a2;
                    // Turns the item text back into a diameter. TryParse leaves 0 in a2 when the
                    // text does not parse.
                    byte.TryParse(chLBBars.Items[i].ToString(), out a2);
                    byte b;
                    // Only Checked counts as acik; Unchecked and Indeterminate both give false.
                    CheckState c = chLBBars.GetItemCheckState(i);
                    if (CheckState.Checked == c)
                        b = 1;
                    else
                        b = 0;
                    DemirSnif.Demir d = new DemirSnif.Demir(a2, (b == 1) ? true : false);
                    Demirler.Add(d);
                }

                // The same single-bar rule as on the way in, so a lone bar read back from the form
                // is always acik, even if its box was unchecked.
                if (Demirler.Count == 1)
                    Demirler[0] = new DemirSnif.Demir(Demirler[0].CAP, true);

            }
        }

        /// <summary>
        /// Demir butonlarının click olayları.
        /// </summary>

        private void BarButtons_Click(object sender, EventArgs e)
        {
            // A new DemirSnif serves only as a holder for its Boyuna list. Each branch overwrites
            // that list from the form before using it.
            DemirSnif a = new DemirSnif();

            if (butNewBar.Equals(sender))
            {
                // Accepted input is above 1.0 and at most 200.0; anything outside that range
                // returns without changing the list.
                double Ara = MyM.SayiYap(DialogBox.InputBox(Dil.Enternewbar, Dil.NewBar, "", true));
                if (Ara <= 1.0 || Ara > 200.0)
                    return;

                // The cast drops the fraction: 12.7 becomes 12. The duplicate check below compares
                // this truncated value.
                byte Ara2 = (byte)Ara;

                // The current bars are read from the form, so the new one joins what the user sees
                // rather than stored defaults.
                DemirleriAktar(false, a.Boyuna);


                // A diameter already in the list makes the click do nothing, and no message is
                // shown.
                foreach (var v in a.Boyuna)
                {
                    if (v.CAP == Ara2)
                        return;
                }
                // New bars start unchecked. Sort then orders the list by Demir's own comparison
                // before the list box is rebuilt from it.
                a.Boyuna.Add(new DemirSnif.Demir(Ara2, false));

                a.Boyuna.Sort();
                DemirleriAktar(true, a.Boyuna);
            }
            else
            {
                if (butDefBar.Equals(sender))
                {
                    // Only OK continues. SaveDefaultBars stores the bars as currently shown, check
                    // states included.
                    if (DialogBox.MessageBox(Dil.Areyousureyouwanttochangethedefaultvalues, Dil.Confirm, MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    DemirleriAktar(false, a.Boyuna);

                    a.SaveDefaultBars();
                }
                else if (butDelBar.Equals(sender))
                {
                    // The selection is checked before reading the bars; -1 means nothing is
                    // selected.
                    int b = chLBBars.SelectedIndex;
                    if (b < 0)
                    {
                        DialogBox.MessageBox(Dil.Pleaseselectabar, Dil.Error);
                        return;
                    }

                    DemirleriAktar(false, a.Boyuna);

                    // At least one bar must remain, so with a single bar nothing is removed.
                    if (a.Boyuna.Count == 1)
                    {
                        DialogBox.MessageBox(Dil.Cantdeleteallbars, Dil.Error);
                        return;
                    }
                    else
                    {
                        // The list-box index fits the list because DemirleriAktar(false) keeps
                        // item order.
                        a.Boyuna.RemoveAt(b);
                    }
                    DemirleriAktar(true, a.Boyuna);
                }
            }
        }

        /// <summary>
        /// Üç kutudaki katsayılardan yük kombinasyonu ekler
        /// </summary>

        private void butAddLC_Click(object sender, EventArgs e)
        {
            // Read-modify-write: the current combinations are copied out of listLC.Tag, one is
            // added, and writing back replaces Tag and the displayed rows together.
            List<WallOptions.YukKomb> yuklemeler = new List<WallOptions.YukKomb>();
            YuklemeleriAktar(false, yuklemeler);

            // The three YukKomb constructor arguments come from text_Opt6, text_Opt7 and
            // text_Opt21 in that order, and the new row appears last.
            yuklemeler.Add(new WallOptions.YukKomb(MyM.SayiYap(text_Opt6), MyM.SayiYap(text_Opt7), MyM.SayiYap(text_Opt21)));

            YuklemeleriAktar(true, yuklemeler);
        }

        /// <summary>
        /// Yük listesinden seçili kombinasyonu çıkarır
        /// </summary>

        private void butRmvLC_Click(object sender, EventArgs e)
        {
            // listLC allows multiple selection, and SelectedIndex gives the lowest selected index,
            // so only that one row is removed per click.
            int a = listLC.SelectedIndex;
            if (a < 0)
            {
                DialogBox.MessageBox(Dil.Selectthecasetodeletefirst, Dil.Error);
                return;
            }

            List<WallOptions.YukKomb> yuklemeler = new List<WallOptions.YukKomb>();
            // Rebuilt from Tag so the index from the list box addresses the same entry.
            YuklemeleriAktar(false, yuklemeler);

            yuklemeler.RemoveAt(a);

            YuklemeleriAktar(true, yuklemeler);
        }

        /// <summary>
        /// Varsayılan ayarları kaydeder veya yükler.
        /// </summary>

        private void DefaultButtons_Click(object sender, EventArgs e)
        {
            // The save branch copies the form into the Hesaplar settings; the load branch reads
            // them back through GetDefOps and shows the result.
            if (butChanDef.Equals(sender))
            {
                // Stored defaults must include at least one load combination; with an empty list
                // nothing is saved.
                if (listLC.Items.Count == 0)
                {
                    DialogBox.MessageBox(Dil.Noloadcasedefined, Dil.Error);
                    return;
                }

                if (DialogBox.MessageBox(Dil.Areyousureyouwanttochangethedefaultvalues, Dil.Confirm, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                DemirSnif ds = new DemirSnif();

                // Bars are saved through DemirSnif, separately from the settings written below.
                DemirleriAktar(false, ds.Boyuna);

                ds.SaveDefaultBars();

                // Kaydedildi marks that defaults exist. GetDefOps and the load branch both test it
                // before reading anything else.
                Istinat.Properties.Hesaplar.Default.Kaydedildi = true;
                Istinat.Properties.Hesaplar.Default.text_Opt1 = text_Opt1.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt2 = text_Opt2.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt3 = text_Opt3.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt4 = text_Opt4.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt5 = text_Opt5.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt6 = text_Opt6.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt7 = text_Opt7.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt8 = text_Opt8.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt9 = text_Opt9.Text;
                // Length boxes are stored already converted to X units, so 200 is stored as "0.2",
                // because GetDefOps reads these settings without converting. The other boxes are
                // stored exactly as typed.
                Istinat.Properties.Hesaplar.Default.text_Opt10 = BirimCevir(MyM.SayiYap(text_Opt10.Text), Birimsiz.mX, Birimsiz.X).ToString();
                Istinat.Properties.Hesaplar.Default.text_Opt11 = text_Opt11.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt12 = BirimCevir(MyM.SayiYap(text_Opt12.Text), Birimsiz.mX, Birimsiz.X).ToString();
                Istinat.Properties.Hesaplar.Default.text_Opt13 = BirimCevir(MyM.SayiYap(text_Opt13.Text), Birimsiz.mX, Birimsiz.X).ToString();
                Istinat.Properties.Hesaplar.Default.text_Opt14 = text_Opt14.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt15 = text_Opt15.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt38 = text_Opt38.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt16 = text_Opt16.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt17 = text_Opt17.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt18 = text_Opt18.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt19 = text_Opt19.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt20 = BirimCevir(MyM.SayiYap(text_Opt20.Text), Birimsiz.mX, Birimsiz.X).ToString();
                Istinat.Properties.Hesaplar.Default.text_Opt21 = text_Opt21.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt22 = text_Opt22.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt23 = text_Opt23.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt24 = text_Opt24.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt25 = text_Opt25.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt26 = text_Opt26.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt27 = BirimCevir(MyM.SayiYap(text_Opt27.Text), Birimsiz.mX, Birimsiz.X).ToString();
                Istinat.Properties.Hesaplar.Default.text_Opt28 = text_Opt28.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt29 = text_Opt29.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt30 = text_Opt30.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt31 = text_Opt31.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt32 = text_Opt32.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt33 = text_Opt33.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt34 = text_Opt34.Text;
                Istinat.Properties.Hesaplar.Default.text_Opt35 = text_Opt35.Text;
                Istinat.Properties.Hesaplar.Default.negatifzemingerilmesiduzelt = chkDistNegPress.Checked;
                Istinat.Properties.Hesaplar.Default.disustuneaktifyuk = chkdisakyuk.Checked;
                Istinat.Properties.Hesaplar.Default.duseysurtunmekuvkullan = chkVerFricFor.Checked;
                List<WallOptions.YukKomb> yts = new List<WallOptions.YukKomb>();
                YuklemeleriAktar(false, yts);
                // Each combination is stored as four space-separated tokens: the three Yuk
                // factors, then 0 for DeadDes or 1 otherwise. A non-DeadDes (1.4, 1.6, 0) becomes
                // "1.4 1.6 0 1 ".
                string yk1 = "";
                foreach (WallOptions.YukKomb yt in yts)
                {
                    yk1 += yt.Yuk[0] + " " + yt.Yuk[1] + " " + yt.Yuk[2] + " ";
                    if (yt.YukTip == WallOptions.YukKomb.Tip.DeadDes)
                        yk1 += "0 ";
                    else
                        yk1 += "1 ";
                }
                Istinat.Properties.Hesaplar.Default.YukKomb = yk1;
                // Persists every value set above in one call.
                Istinat.Properties.Hesaplar.Default.Save();
            }
            else
                if (butLoadDef.Equals(sender))
                {

                    if (Istinat.Properties.Hesaplar.Default.Kaydedildi)
                    {
                        // With true, a parse failure yields null instead of fallback defaults, so
                        // a bad stored value is reported rather than silently replaced.
                        WallOptions a = GetDefOps(true);

                        if (a == null)
                        {
                            DialogBox.MessageBox("Can not read options, adjust options manually and save them");
                            return;
                        }
                        else

                            SetOpsToForm(a);
                    }
                    else
                        DialogBox.MessageBox("No option saved as default before. You can use \"Load from default\" button after using \"Save as default\" button.", "Error");
                }


        }

        /// <summary>
        /// Seçilen yönetmeliklere uygun değerleri forma girer
        /// </summary>

        private void butResOpt_Click(object sender, EventArgs e)
        {
            // Starts from NoCode and ORs in one flag for each checked entry.
            DesignCodes a = DesignCodes.NoCode;
            for (int i = 0; i < chklstStand.Items.Count; i++)
            {
                if (chklstStand.GetItemChecked(i))
                {
                    string b = chklstStand.GetItemText(chklstStand.Items[i]);
                    // Item texts come from resources, and any text other than these three throws
                    // ArgumentException.
                    switch (b)
                    {
                        case "TDY2007":
                            a |= DesignCodes.TDY07;
                            break;
                        case "TS500":
                            a |= DesignCodes.TS500;
                            break;
                        case "AASHTO":
                            a |= DesignCodes.AASHTO;
                            break;

                        default:
                            throw new ArgumentException();
                    }
                }
            }
            // With true, fields that no selected code sets are NaN-marked. Only the selected
            // codes' fields are copied below, so the other boxes keep their current contents.
            WallOptions op = GetCodeOps(a, true);

            // Each block copies only its own code's fields. With TS500 and AASHTO both checked,
            // text_Opt2, text_Opt4, text_Opt19 and the load list are written twice from the same
            // op, which already had AASHTO applied after TS500.
            if ((a & DesignCodes.TDY07) != 0)
            {
                text_Opt3.Text = op.KayGuvFakDep.ToString();
                text_Opt5.Text = op.DevGuvFakDep.ToString();
                text_Opt8.Text = op.RSunekKats.ToString();
                text_Opt1.Text = op.SeisSoilAlwStrMultp.ToString();
            }
            if ((a & DesignCodes.TS500) != 0)
            {
                text_Opt2.Text = op.KayGuvFakOluYuk.ToString();
                text_Opt4.Text = op.DevGuvFakOluYuk.ToString();
                // The same X-to-mX rounding as SetOpsToForm: 0.2 shows as 200 and 0.08 as 80.
                text_Opt10.Text = Math.Round(BirimCevir(op.DonKis.AnaAraMax, Birimsiz.X, Birimsiz.mX)).ToString();
                text_Opt20.Text = Math.Round(BirimCevir(op.DonKis.AnaAraMin, Birimsiz.X, Birimsiz.mX)).ToString();
                text_Opt11.Text = (op.DonKis.AnaAraMaxKesYukOr).ToString();
                text_Opt12.Text = Math.Round(BirimCevir(op.DonKis.PasPayi, Birimsiz.X, Birimsiz.mX)).ToString();
                text_Opt13.Text = Math.Round(BirimCevir(op.DonKis.DagAraMax, Birimsiz.X, Birimsiz.mX)).ToString();
                text_Opt14.Text = (op.DonKis.DagAraMaxKesYukOr).ToString();
                text_Opt16.Text = (op.DonKis.PursantajMin).ToString();
                text_Opt17.Text = (op.DonKis.RotreOranYat).ToString();
                text_Opt18.Text = (op.DonKis.RotreOranDus).ToString();
                text_Opt19.Text = (op.ToptanGocmeGuvFak).ToString();
                text_Opt36.Text = Bir.cuD(op.DonKis.CirozCap, 1000.0).ToString();
                text_Opt37.Text = Bir.cuD(op.DonKis.CirozAra, 100.0).ToString();
                text_Opt22.Text = (op.DonKis.KenetBoy).ToString();
                text_Opt9.Text = (op.CelikGuvCarp).ToString();
                text_Opt23.Text = (op.BetonGuvCarp).ToString();
                text_Opt24.Text = (op.DonKis.DagAlanAnaOran).ToString();
                text_Opt25.Text = (op.DonKis.KancaBoy).ToString();
                text_Opt26.Text = (op.DonKis.PursantajMax).ToString();
                text_Opt33.Text = (op.DonKis.RotreDonArkaOran).ToString();
                text_Opt34.Text = (op.TopGocYarKont).ToString();
                text_Opt35.Text = (op.TopGocYarOran).ToString();
                // Replaces Tag and the list rows with the preset combinations, discarding any the
                // user had added.
                YuklemeleriAktar(true, op.LoadFac);
            }
            if ((a & DesignCodes.AASHTO) != 0)
            {
                text_Opt2.Text = op.KayGuvFakOluYuk.ToString();
                text_Opt4.Text = op.DevGuvFakOluYuk.ToString();
                text_Opt19.Text = (op.ToptanGocmeGuvFak).ToString();
                YuklemeleriAktar(true, op.LoadFac);
                text_Opt3.Text = (op.KayGuvFakDep).ToString();
                text_Opt5.Text = (op.DevGuvFakDep).ToString();
                text_Opt8.Text = (op.RSunekKats).ToString();
                text_Opt1.Text = (op.SeisSoilAlwStrMultp).ToString();
            }
        }

        /// <summary>
        /// Belli bir standarda uygun optionları çekip, diğerlerini boş bırakır.
        /// </summary>
        /// <param name="Codes">Standartlar</param>
        /// <returns>Optionlar</returns>
        public static WallOptions GetCodeOps(DesignCodes Codes, bool NaNUnsedValues)
        {

            // The flag goes to the constructor and also triggers NaNValues, so fields that no
            // selected code sets stay NaN-marked. With false, they keep constructor values.
            WallOptions a = new WallOptions(NaNUnsedValues);
            if (NaNUnsedValues)
                a.NaNValues();
            // Blocks run in a fixed order, TDY07, TS500, AASHTO, and each overwrites what an
            // earlier one set. With TS500 and AASHTO, DevGuvFakOluYuk stays 1.5 but LoadFac ends
            // as AASHTO's list.
            if ((Codes & DesignCodes.TDY07) != 0)
            {

                // With TDY07 and AASHTO both chosen, these four end with AASHTO's values, for
                // example KayGuvFakDep 1.125 instead of 1.0.
                a.KayGuvFakDep = 1.0;
                a.DevGuvFakDep = 1.2;
                a.RSunekKats = 1.5;
                a.SeisSoilAlwStrMultp = 1.5;
            }
            if ((Codes & DesignCodes.TS500) != 0)
            {
                a.KayGuvFakOluYuk = 1.5;
                a.DevGuvFakOluYuk = 1.5;
                // Lengths are in X units, and the form shows them multiplied by 1000 in mX units:
                // 0.2 as 200, 0.08 as 80, 0.05 as 50.
                a.DonKis.AnaAraMax = 0.2;
                a.DonKis.AnaAraMin = 0.08;
                a.DonKis.AnaAraMaxKesYukOr = 1.5;
                a.DonKis.PasPayi = 0.05;
                a.DonKis.DagAraMax = 0.30;
                a.DonKis.DagAlanAnaOran = 0.2;
                a.DonKis.DagAraMaxKesYukOr = 2.0;
                a.DonKis.PursantajMin = 0.003;
                a.DonKis.PursantajMax = 0.00;
                a.DonKis.RotreOranDus = 0.0015;
                a.DonKis.RotreOranYat = 0.0025;
                a.DonKis.RotreDonArkaOran = 0.33333;
                a.ToptanGocmeGuvFak = 1.5;
                a.TopGocYarKont = 0.30;
                a.TopGocYarOran = 1.7;
                a.DonKis.CirozCap = 0.010;
                a.DonKis.CirozAra = 1.0;
                a.DonKis.KancaBoy = 8;
                a.DonKis.KenetBoy = 40;
                a.CelikGuvCarp = 1.15;
                a.BetonGuvCarp = 1.5;


                // A new list replaces any existing combinations instead of appending to them.
                a.LoadFac = new List<WallOptions.YukKomb>();
                a.LoadFac.Add(new WallOptions.YukKomb(1.4, 1.6, 0.0));
                a.LoadFac.Add(new WallOptions.YukKomb(1.0, 1.0, 1.0));
                a.LoadFac.Add(new WallOptions.YukKomb(0.9, 0.0, 1.0));

            }
            if ((Codes & DesignCodes.AASHTO) != 0)
            {
                a.KayGuvFakOluYuk = 1.5;
                a.DevGuvFakOluYuk = 1.5;
                a.ToptanGocmeGuvFak = 1.5;

                // Replaces TS500's list when both are chosen. It differs in the second
                // combination, (1.4, 0.0, 1.0) instead of (1.0, 1.0, 1.0).
                a.LoadFac = new List<WallOptions.YukKomb>();
                a.LoadFac.Add(new WallOptions.YukKomb(1.4, 1.6, 0.0));
                a.LoadFac.Add(new WallOptions.YukKomb(1.4, 0.0, 1.0));
                a.LoadFac.Add(new WallOptions.YukKomb(0.9, 0.0, 1.0));
                a.KayGuvFakDep = 1.125;
                a.DevGuvFakDep = 1.125;
                a.RSunekKats = 1.5;
                a.SeisSoilAlwStrMultp = 1.333;

            }
            return a;

        }

        /// <summary>
        /// Default option saved files
        /// </summary>
        /// <param name="ReturnNullInNonSuccess">Return null in unsuccessful cases</param>
        /// <returns></returns>
        public static WallOptions GetDefOps(bool ReturnNullInNonSuccess)
        {
            // Without saved defaults, the plain constructor result is returned, even when
            // ReturnNullInNonSuccess is true.
            WallOptions a = new WallOptions(false);
            if (!Istinat.Properties.Hesaplar.Default.Kaydedildi)
                return a;

            try
            {
                // Each setting is applied only when non-empty, so empty ones keep the
                // constructor's value. Lengths are read as stored, already in X units by the save
                // branch.
                if (Istinat.Properties.Hesaplar.Default.text_Opt1 != "")
                    a.SeisSoilAlwStrMultp = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt1);
                if (Istinat.Properties.Hesaplar.Default.text_Opt2 != "")
                    a.KayGuvFakOluYuk = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt2);
                if (Istinat.Properties.Hesaplar.Default.text_Opt3 != "")
                    a.KayGuvFakDep = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt3);
                if (Istinat.Properties.Hesaplar.Default.text_Opt4 != "")
                    a.DevGuvFakOluYuk = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt4);
                if (Istinat.Properties.Hesaplar.Default.text_Opt5 != "")
                    a.DevGuvFakDep = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt5);
                if (Istinat.Properties.Hesaplar.Default.text_Opt8 != "")
                    a.RSunekKats = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt8);
                if (Istinat.Properties.Hesaplar.Default.text_Opt9 != "")
                    a.CelikGuvCarp = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt9);
                if (Istinat.Properties.Hesaplar.Default.text_Opt10 != "")
                    a.DonKis.AnaAraMax = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt10);
                if (Istinat.Properties.Hesaplar.Default.text_Opt11 != "")
                    a.DonKis.AnaAraMaxKesYukOr = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt11);
                if (Istinat.Properties.Hesaplar.Default.text_Opt12 != "")
                    a.DonKis.PasPayi = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt12);
                if (Istinat.Properties.Hesaplar.Default.text_Opt13 != "")
                    a.DonKis.DagAraMax = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt13);
                if (Istinat.Properties.Hesaplar.Default.text_Opt14 != "")
                    a.DonKis.DagAraMaxKesYukOr = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt14);
                // The same byte cast and fallback to diameter 12 as GetOpsFromForm.
                if (Istinat.Properties.Hesaplar.Default.text_Opt15 != "")
                {
                    byte b = ((byte)MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt15));
                    if (b > 0)
                        a.DonKis.DagCap = new DemirSnif.Demir(b, true);
                    else
                        a.DonKis.DagCap = new DemirSnif.Demir(12, true);
                }
                if (Istinat.Properties.Hesaplar.Default.text_Opt38 != "")
                    a.DonKis.DagDemUzun = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt38);
                if (Istinat.Properties.Hesaplar.Default.text_Opt16 != "")
                    a.DonKis.PursantajMin = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt16);
                if (Istinat.Properties.Hesaplar.Default.text_Opt17 != "")
                    a.DonKis.RotreOranYat = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt17);
                if (Istinat.Properties.Hesaplar.Default.text_Opt18 != "")
                    a.DonKis.RotreOranDus = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt18);
                if (Istinat.Properties.Hesaplar.Default.text_Opt19 != "")
                    a.ToptanGocmeGuvFak = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt19);
                if (Istinat.Properties.Hesaplar.Default.text_Opt20 != "")
                    a.DonKis.AnaAraMin = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt20);
                if (Istinat.Properties.Hesaplar.Default.text_Opt36 != "")
                    a.DonKis.CirozCap = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt36);
                if (Istinat.Properties.Hesaplar.Default.text_Opt37 != "")
                    a.DonKis.CirozAra = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt37);
                if (Istinat.Properties.Hesaplar.Default.text_Opt22 != "")
                    a.DonKis.KenetBoy = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt22);
                if (Istinat.Properties.Hesaplar.Default.text_Opt23 != "")
                    a.BetonGuvCarp = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt23);
                if (Istinat.Properties.Hesaplar.Default.text_Opt24 != "")
                    a.DonKis.DagAlanAnaOran = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt24);
                if (Istinat.Properties.Hesaplar.Default.text_Opt25 != "")
                    a.DonKis.KancaBoy = (float)MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt25);
                if (Istinat.Properties.Hesaplar.Default.text_Opt26 != "")
                    a.DonKis.PursantajMax = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt26);
                if (Istinat.Properties.Hesaplar.Default.text_Opt27 != "")
                    a.DonKis.AnaDonUzunYuvarla = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt27);
                // The Metraj statics change as they are read. If a later step throws, they stay
                // changed even though the options object is discarded.
                if (Istinat.Properties.Hesaplar.Default.text_Opt28 != "")
                    Metraj.FiyatBetonM3 = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt28);
                if (Istinat.Properties.Hesaplar.Default.text_Opt29 != "")
                    Metraj.FiyatKalipM2 = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt29);
                if (Istinat.Properties.Hesaplar.Default.text_Opt30 != "")
                    Metraj.FiyatDemirKg = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt30);
                if (Istinat.Properties.Hesaplar.Default.text_Opt31 != "")
                    Metraj.Doviz = Istinat.Properties.Hesaplar.Default.text_Opt31;
                if (Istinat.Properties.Hesaplar.Default.text_Opt32 != "")
                    a.DonKis.MaxDemBoy = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt32);
                if (Istinat.Properties.Hesaplar.Default.text_Opt33 != "")
                    a.DonKis.RotreDonArkaOran = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt33);
                if (Istinat.Properties.Hesaplar.Default.text_Opt34 != "")
                    a.TopGocYarKont = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt34);
                if (Istinat.Properties.Hesaplar.Default.text_Opt35 != "")
                    a.TopGocYarOran = MyM.SayiYap(Istinat.Properties.Hesaplar.Default.text_Opt35);
                a.negatifzemingerilmesiduzelt = Istinat.Properties.Hesaplar.Default.negatifzemingerilmesiduzelt;
                a.disustuneaktifyuk = Istinat.Properties.Hesaplar.Default.disustuneaktifyuk;
                a.duseysurtunmekuvkullan = Istinat.Properties.Hesaplar.Default.duseysurtunmekuvkullan;

                string sLFy;
                sLFy = Istinat.Properties.Hesaplar.Default.YukKomb;
                // An empty string falls back to three combinations: (1.4, 1.6, 0), (1, 1, 1) and
                // (0.9, 0, 1), each followed by a type token.
                if (sLFy == "")
                    sLFy = "1.4 1.6 0 0 1 1 1 1 0.9 0 1 1 ";
                double[] yK = Arayuz.YaziBold(sLFy, new string[] { " " });

                a.LoadFac = new List<WallOptions.YukKomb>();
                // Reads in steps of four; the fourth token, the type flag, is skipped and not
                // passed to YukKomb. A last group with fewer than three values makes yK[i + 2] go
                // out of range, which lands in the catch.
                for (int i = 0; i < yK.Length; i += 4)
                {
                    a.LoadFac.Add(new WallOptions.YukKomb(yK[i], yK[i + 1], yK[i + 2]));
                }


                // Bars come from DemirSnif's stored defaults, not from these settings.
                a.IstDon.GetDefaultBars();
            }
            catch
            {
                // With true, null is returned. With false, any partly filled object is discarded
                // and fresh constructor defaults are returned.
                if (ReturnNullInNonSuccess)
                    return null;
                else
                    a = new WallOptions(false);
            }
            return a;
        }

        /// <summary>
        /// Grup kutusuna giriş olayı.
        /// </summary>

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Dispose etme</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose() and components is set, then lets
            // the Form base release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form Bileşenleri
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOptions));
            this.butOK = new System.Windows.Forms.Button();
            this.butCan = new System.Windows.Forms.Button();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.text_Opt38 = new System.Windows.Forms.TextBox();
            this.text_Opt37 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.text_Opt36 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.text_Opt33 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.text_Opt13 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.text_Opt24 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.text_Opt14 = new System.Windows.Forms.TextBox();
            this.text_Opt18 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.text_Opt15 = new System.Windows.Forms.TextBox();
            this.text_Opt17 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.grpMainBar = new System.Windows.Forms.GroupBox();
            this.text_Opt27 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.text_Opt26 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.text_Opt11 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.text_Opt10 = new System.Windows.Forms.TextBox();
            this.butDefBar = new System.Windows.Forms.Button();
            this.text_Opt16 = new System.Windows.Forms.TextBox();
            this.butDelBar = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.butNewBar = new System.Windows.Forms.Button();
            this.text_Opt20 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chLBBars = new System.Windows.Forms.CheckedListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.text_Opt32 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.text_Opt31 = new System.Windows.Forms.TextBox();
            this.text_Opt30 = new System.Windows.Forms.TextBox();
            this.text_Opt29 = new System.Windows.Forms.TextBox();
            this.text_Opt28 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.text_Opt25 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.text_Opt22 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.text_Opt12 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.text_Opt9 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.text_Opt23 = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkDistNegPress = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.text_Opt35 = new System.Windows.Forms.TextBox();
            this.text_Opt34 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.chkVerFricFor = new System.Windows.Forms.CheckBox();
            this.chkdisakyuk = new System.Windows.Forms.CheckBox();
            this.groupLoadCs = new System.Windows.Forms.GroupBox();
            this.butAddLC = new System.Windows.Forms.Button();
            this.text_Opt21 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.butRmvLC = new System.Windows.Forms.Button();
            this.listLC = new System.Windows.Forms.ListBox();
            this.labLoadCs = new System.Windows.Forms.Label();
            this.text_Opt6 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.text_Opt7 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.text_Opt19 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.text_Opt8 = new System.Windows.Forms.TextBox();
            this.text_Opt1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.text_Opt2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.text_Opt3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.text_Opt4 = new System.Windows.Forms.TextBox();
            this.text_Opt5 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.chklstStand = new System.Windows.Forms.CheckedListBox();
            this.butResOpt = new System.Windows.Forms.Button();
            this.butChanDef = new System.Windows.Forms.Button();
            this.butLoadDef = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabOptions.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpMainBar.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupLoadCs.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOKCan_Click);
            // 
            // butCan
            // 
            this.butCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCan, "butCan");
            this.butCan.Name = "butCan";
            this.butCan.UseVisualStyleBackColor = true;
            this.butCan.Click += new System.EventHandler(this.butOKCan_Click);
            // 
            // tabOptions
            // 
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Controls.Add(this.tabPage2);
            this.tabOptions.Controls.Add(this.tabPage4);
            this.tabOptions.Controls.Add(this.tabPage1);
            this.tabOptions.Controls.Add(this.tabPage3);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.grpMainBar);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.text_Opt38);
            this.groupBox1.Controls.Add(this.text_Opt37);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.text_Opt36);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.text_Opt33);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.text_Opt13);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.text_Opt24);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.text_Opt14);
            this.groupBox1.Controls.Add(this.text_Opt18);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.text_Opt15);
            this.groupBox1.Controls.Add(this.text_Opt17);
            this.groupBox1.Controls.Add(this.label39);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // text_Opt38
            // 
            resources.ApplyResources(this.text_Opt38, "text_Opt38");
            this.text_Opt38.Name = "text_Opt38";
            // 
            // text_Opt37
            // 
            resources.ApplyResources(this.text_Opt37, "text_Opt37");
            this.text_Opt37.Name = "text_Opt37";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // text_Opt36
            // 
            resources.ApplyResources(this.text_Opt36, "text_Opt36");
            this.text_Opt36.Name = "text_Opt36";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // text_Opt33
            // 
            resources.ApplyResources(this.text_Opt33, "text_Opt33");
            this.text_Opt33.Name = "text_Opt33";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // text_Opt13
            // 
            resources.ApplyResources(this.text_Opt13, "text_Opt13");
            this.text_Opt13.Name = "text_Opt13";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // text_Opt24
            // 
            resources.ApplyResources(this.text_Opt24, "text_Opt24");
            this.text_Opt24.Name = "text_Opt24";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // text_Opt14
            // 
            resources.ApplyResources(this.text_Opt14, "text_Opt14");
            this.text_Opt14.Name = "text_Opt14";
            // 
            // text_Opt18
            // 
            resources.ApplyResources(this.text_Opt18, "text_Opt18");
            this.text_Opt18.Name = "text_Opt18";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // text_Opt15
            // 
            resources.ApplyResources(this.text_Opt15, "text_Opt15");
            this.text_Opt15.Name = "text_Opt15";
            // 
            // text_Opt17
            // 
            resources.ApplyResources(this.text_Opt17, "text_Opt17");
            this.text_Opt17.Name = "text_Opt17";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // grpMainBar
            // 
            this.grpMainBar.Controls.Add(this.label47);
            this.grpMainBar.Controls.Add(this.label46);
            this.grpMainBar.Controls.Add(this.label45);
            this.grpMainBar.Controls.Add(this.text_Opt27);
            this.grpMainBar.Controls.Add(this.label9);
            this.grpMainBar.Controls.Add(this.label40);
            this.grpMainBar.Controls.Add(this.text_Opt26);
            this.grpMainBar.Controls.Add(this.label29);
            this.grpMainBar.Controls.Add(this.label13);
            this.grpMainBar.Controls.Add(this.text_Opt11);
            this.grpMainBar.Controls.Add(this.label30);
            this.grpMainBar.Controls.Add(this.text_Opt10);
            this.grpMainBar.Controls.Add(this.butDefBar);
            this.grpMainBar.Controls.Add(this.text_Opt16);
            this.grpMainBar.Controls.Add(this.butDelBar);
            this.grpMainBar.Controls.Add(this.label28);
            this.grpMainBar.Controls.Add(this.butNewBar);
            this.grpMainBar.Controls.Add(this.text_Opt20);
            this.grpMainBar.Controls.Add(this.label6);
            this.grpMainBar.Controls.Add(this.label3);
            this.grpMainBar.Controls.Add(this.chLBBars);
            resources.ApplyResources(this.grpMainBar, "grpMainBar");
            this.grpMainBar.Name = "grpMainBar";
            this.grpMainBar.TabStop = false;
            // 
            // text_Opt27
            // 
            resources.ApplyResources(this.text_Opt27, "text_Opt27");
            this.text_Opt27.Name = "text_Opt27";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // text_Opt26
            // 
            resources.ApplyResources(this.text_Opt26, "text_Opt26");
            this.text_Opt26.Name = "text_Opt26";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // text_Opt11
            // 
            resources.ApplyResources(this.text_Opt11, "text_Opt11");
            this.text_Opt11.Name = "text_Opt11";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // text_Opt10
            // 
            resources.ApplyResources(this.text_Opt10, "text_Opt10");
            this.text_Opt10.Name = "text_Opt10";
            // 
            // butDefBar
            // 
            resources.ApplyResources(this.butDefBar, "butDefBar");
            this.butDefBar.Name = "butDefBar";
            this.butDefBar.UseVisualStyleBackColor = true;
            this.butDefBar.Click += new System.EventHandler(this.BarButtons_Click);
            // 
            // text_Opt16
            // 
            resources.ApplyResources(this.text_Opt16, "text_Opt16");
            this.text_Opt16.Name = "text_Opt16";
            // 
            // butDelBar
            // 
            resources.ApplyResources(this.butDelBar, "butDelBar");
            this.butDelBar.Name = "butDelBar";
            this.butDelBar.UseVisualStyleBackColor = true;
            this.butDelBar.Click += new System.EventHandler(this.BarButtons_Click);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // butNewBar
            // 
            resources.ApplyResources(this.butNewBar, "butNewBar");
            this.butNewBar.Name = "butNewBar";
            this.butNewBar.UseVisualStyleBackColor = true;
            this.butNewBar.Click += new System.EventHandler(this.BarButtons_Click);
            // 
            // text_Opt20
            // 
            resources.ApplyResources(this.text_Opt20, "text_Opt20");
            this.text_Opt20.Name = "text_Opt20";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chLBBars
            // 
            this.chLBBars.CheckOnClick = true;
            this.chLBBars.FormattingEnabled = true;
            resources.ApplyResources(this.chLBBars, "chLBBars");
            this.chLBBars.Name = "chLBBars";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label52);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.text_Opt32);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.text_Opt25);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.text_Opt22);
            this.tabPage4.Controls.Add(this.label32);
            this.tabPage4.Controls.Add(this.text_Opt12);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.text_Opt9);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.text_Opt23);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // text_Opt32
            // 
            resources.ApplyResources(this.text_Opt32, "text_Opt32");
            this.text_Opt32.Name = "text_Opt32";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.text_Opt31);
            this.groupBox2.Controls.Add(this.text_Opt30);
            this.groupBox2.Controls.Add(this.text_Opt29);
            this.groupBox2.Controls.Add(this.text_Opt28);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // text_Opt31
            // 
            resources.ApplyResources(this.text_Opt31, "text_Opt31");
            this.text_Opt31.Name = "text_Opt31";
            // 
            // text_Opt30
            // 
            resources.ApplyResources(this.text_Opt30, "text_Opt30");
            this.text_Opt30.Name = "text_Opt30";
            // 
            // text_Opt29
            // 
            resources.ApplyResources(this.text_Opt29, "text_Opt29");
            this.text_Opt29.Name = "text_Opt29";
            // 
            // text_Opt28
            // 
            resources.ApplyResources(this.text_Opt28, "text_Opt28");
            this.text_Opt28.Name = "text_Opt28";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // text_Opt25
            // 
            resources.ApplyResources(this.text_Opt25, "text_Opt25");
            this.text_Opt25.Name = "text_Opt25";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // text_Opt22
            // 
            resources.ApplyResources(this.text_Opt22, "text_Opt22");
            this.text_Opt22.Name = "text_Opt22";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // text_Opt12
            // 
            resources.ApplyResources(this.text_Opt12, "text_Opt12");
            this.text_Opt12.Name = "text_Opt12";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // text_Opt9
            // 
            resources.ApplyResources(this.text_Opt9, "text_Opt9");
            this.text_Opt9.Name = "text_Opt9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // text_Opt23
            // 
            resources.ApplyResources(this.text_Opt23, "text_Opt23");
            this.text_Opt23.Name = "text_Opt23";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label53);
            this.tabPage1.Controls.Add(this.chkDistNegPress);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.text_Opt35);
            this.tabPage1.Controls.Add(this.text_Opt34);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.chkVerFricFor);
            this.tabPage1.Controls.Add(this.chkdisakyuk);
            this.tabPage1.Controls.Add(this.groupLoadCs);
            this.tabPage1.Controls.Add(this.text_Opt19);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.text_Opt8);
            this.tabPage1.Controls.Add(this.text_Opt1);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.text_Opt2);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.text_Opt3);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.text_Opt4);
            this.tabPage1.Controls.Add(this.text_Opt5);
            this.tabPage1.Controls.Add(this.label19);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkDistNegPress
            // 
            resources.ApplyResources(this.chkDistNegPress, "chkDistNegPress");
            this.chkDistNegPress.Name = "chkDistNegPress";
            this.chkDistNegPress.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // text_Opt35
            // 
            resources.ApplyResources(this.text_Opt35, "text_Opt35");
            this.text_Opt35.Name = "text_Opt35";
            // 
            // text_Opt34
            // 
            resources.ApplyResources(this.text_Opt34, "text_Opt34");
            this.text_Opt34.Name = "text_Opt34";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // chkVerFricFor
            // 
            resources.ApplyResources(this.chkVerFricFor, "chkVerFricFor");
            this.chkVerFricFor.Name = "chkVerFricFor";
            this.chkVerFricFor.UseVisualStyleBackColor = true;
            // 
            // chkdisakyuk
            // 
            resources.ApplyResources(this.chkdisakyuk, "chkdisakyuk");
            this.chkdisakyuk.Name = "chkdisakyuk";
            this.chkdisakyuk.UseVisualStyleBackColor = true;
            // 
            // groupLoadCs
            // 
            this.groupLoadCs.Controls.Add(this.butAddLC);
            this.groupLoadCs.Controls.Add(this.text_Opt21);
            this.groupLoadCs.Controls.Add(this.label4);
            this.groupLoadCs.Controls.Add(this.butRmvLC);
            this.groupLoadCs.Controls.Add(this.listLC);
            this.groupLoadCs.Controls.Add(this.labLoadCs);
            this.groupLoadCs.Controls.Add(this.text_Opt6);
            this.groupLoadCs.Controls.Add(this.label22);
            this.groupLoadCs.Controls.Add(this.text_Opt7);
            this.groupLoadCs.Controls.Add(this.label23);
            resources.ApplyResources(this.groupLoadCs, "groupLoadCs");
            this.groupLoadCs.Name = "groupLoadCs";
            this.groupLoadCs.TabStop = false;
            // 
            // butAddLC
            // 
            resources.ApplyResources(this.butAddLC, "butAddLC");
            this.butAddLC.Name = "butAddLC";
            this.butAddLC.UseVisualStyleBackColor = true;
            this.butAddLC.Click += new System.EventHandler(this.butAddLC_Click);
            // 
            // text_Opt21
            // 
            resources.ApplyResources(this.text_Opt21, "text_Opt21");
            this.text_Opt21.Name = "text_Opt21";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // butRmvLC
            // 
            resources.ApplyResources(this.butRmvLC, "butRmvLC");
            this.butRmvLC.Name = "butRmvLC";
            this.butRmvLC.UseVisualStyleBackColor = true;
            this.butRmvLC.Click += new System.EventHandler(this.butRmvLC_Click);
            // 
            // listLC
            // 
            this.listLC.FormattingEnabled = true;
            resources.ApplyResources(this.listLC, "listLC");
            this.listLC.Name = "listLC";
            this.listLC.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // labLoadCs
            // 
            resources.ApplyResources(this.labLoadCs, "labLoadCs");
            this.labLoadCs.Name = "labLoadCs";
            this.labLoadCs.UseCompatibleTextRendering = true;
            this.labLoadCs.UseMnemonic = false;
            // 
            // text_Opt6
            // 
            resources.ApplyResources(this.text_Opt6, "text_Opt6");
            this.text_Opt6.Name = "text_Opt6";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // text_Opt7
            // 
            resources.ApplyResources(this.text_Opt7, "text_Opt7");
            this.text_Opt7.Name = "text_Opt7";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // text_Opt19
            // 
            resources.ApplyResources(this.text_Opt19, "text_Opt19");
            this.text_Opt19.Name = "text_Opt19";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // text_Opt8
            // 
            resources.ApplyResources(this.text_Opt8, "text_Opt8");
            this.text_Opt8.Name = "text_Opt8";
            // 
            // text_Opt1
            // 
            resources.ApplyResources(this.text_Opt1, "text_Opt1");
            this.text_Opt1.Name = "text_Opt1";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // text_Opt2
            // 
            resources.ApplyResources(this.text_Opt2, "text_Opt2");
            this.text_Opt2.Name = "text_Opt2";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // text_Opt3
            // 
            resources.ApplyResources(this.text_Opt3, "text_Opt3");
            this.text_Opt3.Name = "text_Opt3";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // text_Opt4
            // 
            resources.ApplyResources(this.text_Opt4, "text_Opt4");
            this.text_Opt4.Name = "text_Opt4";
            // 
            // text_Opt5
            // 
            resources.ApplyResources(this.text_Opt5, "text_Opt5");
            this.text_Opt5.Name = "text_Opt5";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.chklstStand);
            this.tabPage3.Controls.Add(this.butResOpt);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chklstStand
            // 
            this.chklstStand.CheckOnClick = true;
            this.chklstStand.FormattingEnabled = true;
            this.chklstStand.Items.AddRange(new object[] {
            resources.GetString("chklstStand.Items"),
            resources.GetString("chklstStand.Items1"),
            resources.GetString("chklstStand.Items2")});
            resources.ApplyResources(this.chklstStand, "chklstStand");
            this.chklstStand.Name = "chklstStand";
            // 
            // butResOpt
            // 
            resources.ApplyResources(this.butResOpt, "butResOpt");
            this.butResOpt.Name = "butResOpt";
            this.butResOpt.UseVisualStyleBackColor = true;
            this.butResOpt.Click += new System.EventHandler(this.butResOpt_Click);
            // 
            // butChanDef
            // 
            resources.ApplyResources(this.butChanDef, "butChanDef");
            this.butChanDef.Name = "butChanDef";
            this.butChanDef.UseVisualStyleBackColor = true;
            this.butChanDef.Click += new System.EventHandler(this.DefaultButtons_Click);
            // 
            // butLoadDef
            // 
            resources.ApplyResources(this.butLoadDef, "butLoadDef");
            this.butLoadDef.Name = "butLoadDef";
            this.butLoadDef.UseVisualStyleBackColor = true;
            this.butLoadDef.Click += new System.EventHandler(this.DefaultButtons_Click);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // FOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCan;
            this.Controls.Add(this.butCan);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butChanDef);
            this.Controls.Add(this.butLoadDef);
            this.Controls.Add(this.tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FOptions";
            this.Load += new System.EventHandler(this.FOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpMainBar.ResumeLayout(false);
            this.grpMainBar.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupLoadCs.ResumeLayout(false);
            this.groupLoadCs.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

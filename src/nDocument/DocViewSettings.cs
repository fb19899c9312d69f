/*
 * Shows and stores the document viewer's settings: the output printer, the PDF printer, a
 * re-render-on-print flag, an alignment mode for double-sided printing and a page background
 * pattern. The nested Ayarlar class reads the stored values, checks printer names against the
 * installed printers, builds the background brush and writes the values back. The form loads an
 * Ayarlar instance, copies it onto its controls in Hedefle, lets buttons and check boxes change
 * it, and saves it only when OK is pressed. The nested Dil class puts Turkish or English text on
 * the controls and supplies the shortcut help and the printer question.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;

namespace nDocument
{

    public class DocViewSettings : Form
    {
        #region Value
        
        /// <summary>
        /// Holds one snapshot of the settings. Load it with Yukle, change the fields, then persist
        /// it with Kaydet; nothing is written until Kaydet runs.
        /// </summary>
        internal class Ayarlar
        {
            #region Value
            internal string Printer = "";
            internal string PdfPrinter = "";
            internal string AcceptedPdfPrinter = "";
            /// <summary>
            /// Pattern index 0–4, matching the cases of ArkaFonFircasi and the Tag values of the
            /// background check boxes.
            /// </summary>
            internal int BackGround = 1;
            /// <summary>
            /// Index into the three cmbSolHiza entries, so 0–2; the default 2 is the last entry,
            /// where all pages share one alignment.
            /// </summary>
            internal int SolaHizalama = 2;
            internal bool EnableRenderForPrint = false;
            internal System.Drawing.Brush BackBrush;
            #endregion

            /// <summary>
            /// Section and key passed to every read in Yukle; Kaydet writes with the same two
            /// literals, so both places must change together.
            /// </summary>
            internal static string[] Anahtarlar = new string[] { "DocView", "Ayarlar" };
            /// <summary>
            /// Reads every stored value with its default, then adjusts the printer names against
            /// the installed printers. With sifirla true, the printers and the render flag go back
            /// to defaults, but the stored background and alignment are kept.
            /// </summary>
            internal static Ayarlar Yukle(bool sifirla)
            {
                var Sonuc = new Ayarlar();
                Sonuc.Printer = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "Printer", "");
                Sonuc.PdfPrinter = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "PdfPrinter", "");
                Sonuc.AcceptedPdfPrinter = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "AcceptedPdfPrinter", "");
                Sonuc.BackGround = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "BackGround", 1);
                Sonuc.SolaHizalama = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "SolaHizalama", 2);
                Sonuc.EnableRenderForPrint = Genel.VB6.GetSetting(Anahtarlar[0], Anahtarlar[1], "EnableRenderForPrint", 0) == 1;
                List<string> AllPrinters = new List<string>();
                // A failure while listing printers is swallowed and treated the same as having no
                // printers.
                try
                {
                    foreach (var q in System.Drawing.Printing.PrinterSettings.InstalledPrinters) { AllPrinters.Add(q.ToString()); }
                }
                catch { }

                // With no printers, the user is warned and the stored names are kept unchecked;
                // the brush is still built below.
                if (AllPrinters.Count == 0)
                {
                    MessageBox.Show(Genel.Arayuz.DilGenel.cl("HATA: Sistemde yazıcı bulunamadı, lütfen en az bir yazıcı tanımlayın.", "ERROR: No prnter installed, please install at least one printer."));
                }
                else
                {
                    // A stored printer that is no longer installed falls back to the first
                    // installed one.
                    if (!AllPrinters.Contains(Sonuc.Printer))
                        Sonuc.Printer = AllPrinters[0];
                    if (!AllPrinters.Contains(Sonuc.PdfPrinter))
                    {
                        // A PDF printer that is missing, or was never stored as "", is replaced by
                        // a detected one. The result can still be "" when no name matches.
                        Sonuc.PdfPrinter = PdfYaziciBul(AllPrinters);
                        Sonuc.AcceptedPdfPrinter = "8reh5v9sfsdh86465";
                    }
                    if (sifirla || Sonuc.Printer == "")
                    {
                        Sonuc.Printer = "";
                        Sonuc.PdfPrinter = "";
                        Sonuc.EnableRenderForPrint = false;
                        Sonuc.PdfPrinter = PdfYaziciBul(AllPrinters);
                        Sonuc.Printer = AllPrinters[0];
                    }
                }


                // The brush is derived here rather than stored, so it always follows the loaded
                // BackGround.
                Sonuc.BackBrush = ArkaFonFircasi(Sonuc.BackGround);
                return Sonuc;
            }
            /// <summary>
            /// Maps a pattern index to a brush. For example, 3 gives the Buruk1 texture, while 0 or
            /// any value outside 1–4 gives plain white.
            /// </summary>
            internal static Brush ArkaFonFircasi(int a)
            {
                switch (a)
                {
                    case 1:
                        return (new TextureBrush(Document.Properties.Resources.Kareli()));
                    case 2:
                        return (new TextureBrush(Document.Properties.Resources.Cizgili()));
                    case 3:
                        return (new TextureBrush(Document.Properties.Resources.Buruk1()));
                    case 4:
                        return (new TextureBrush(Document.Properties.Resources.Buruk2()));
                    case 0:
                    default:
                        return Brushes.White;
                }
            }
            /// <summary>
            /// Returns the first installed printer whose lower-cased name matches any of the three
            /// terms, or "" if none does. Each printer is tested in full before the next, so list
            /// order wins over match type. For ["HP LaserJet", "doPDF 8"], "hp laserjet" matches
            /// nothing and "dopdf 8" starts with "dopdf", so the result is "doPDF 8".
            /// </summary>
            static string PdfYaziciBul(List<string> AllPrinters)
            {
                var TumPdfTarifler = new[] { "dopdf", "pdfcreator", "acrobat" };
                foreach (var pr in AllPrinters)
                {
                    var a = pr.ToLower();
                    foreach (var q in TumPdfTarifler)
                    {
                        if (a.StartsWith(q)) return pr;
                    }
                    foreach (var q in TumPdfTarifler)
                    {
                        if (a.EndsWith(q)) return pr;
                    }
                    foreach (var q in TumPdfTarifler)
                    {
                        if (a.Contains(q)) return pr;
                    }
                }
                return "";
            }

            /// <summary>
            /// Writes all six fields. The brush is not stored, because Yukle rebuilds it from
            /// BackGround.
            /// </summary>
            internal void Kaydet()
            {
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "Printer", Printer);
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "PdfPrinter", PdfPrinter);
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "AcceptedPdfPrinter", AcceptedPdfPrinter);
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "BackGround", BackGround);
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "SolaHizalama", SolaHizalama);
                Genel.VB6.SaveSetting("DocView", "Ayarlar", "EnableRenderForPrint", (EnableRenderForPrint) ? 1 : 0);
            }
        }

        /// <summary>
        /// Working copy edited by the form. It is loaded in the constructor, loaded again in Load,
        /// and replaced by the reset button.
        /// </summary>
        private Ayarlar AyarlarV = null;
        private class Dil : Genel.Arayuz.DilGenel
        {
            /// <summary>
            /// Returns the shortcut help text that the constructor puts in slot 0.
            /// </summary>
            internal string KisayolMetni()
            {
                return (aa[0]);
            }
            /// <summary>
            /// Builds the confirmation question from slot 1, with x replaced by the given printer
            /// name.
            /// </summary>
            internal string YaziciSorusu(string a)
            {
                return (aa[1].Replace(x, a));
            }
            /// <summary>
            /// Chooses Turkish only when the UI culture name is exactly "tr-TR"; every other
            /// culture gets English. It writes directly onto the form's controls, so it must run
            /// after InitializeComponent, which is why it is created in Load.
            /// </summary>
            internal Dil(DocViewSettings a)
            {
                // Only slots 0 and 1 are filled.
                aa = new string[20];
                var nl = Genel.Arayuz.nl;
                if (Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
                {
                    a.Text = "Ayarlar";
                    a.butYazCik.Text ="Seçili yazıcıyı çıktı için kullan";
                    a.butPdfCik.Text = "Seçili yazıcıyı PDF oluşturmak için kullan";
                    a.button1.Text = "Ayarları sıfırla";
                    a.butKaydet.Text = "Tamam";
                    a.butHelp.Text = "Kısayollar";
                    a.groupBox1.Text = "Yazıcı Ayarları";
                    a.groupBox2.Text = "Sayfa Arkafonu";
                    a.chkKagBos.Text = "Boş";
                    a.chkKagBur1.Text = "Buruşuk 1";
                    a.chkKagBur2.Text = "Buruşuk 2";
                    a.chkKagKare.Text = "Kare";
                    a.chkKagSat.Text = "Satır";
                    a.chkPrntRen.Text = "Tekrar oluştur: Yazdırma sırasında yazıcı birimlerine göre dosyayı tekrar oluştur. Yazıcıya yollanan dökümanlarda yazılar başka yazı ve şekillerin üstüne biniyorsa bu özelliği açınız. Bu özellik açıldığında yazıcınıza göre dosya yeniden ayarlanacağı için toplam sayfa sayısı değişebilir";
                    aa[0] = "**Dökumanı incelerken \"SHIFT\" tuşuna basılı tutarak seçim yapabilirsiniz. Seçilen yazılar otomatik olarak kopyalanır" + nl + "**Sağ tuş basılı tutularak döküman yaklaştırılır/uzaklaştırılır" + nl + "**\"İçindekiler\" düğmesi sol tıklandığında içindekiler menüsü açılır, sağ tıklandığında içindekiler sayfasına gidilir" + nl + "**Kağıtta sayfa numarası tıklanarak yazıcıda çıkacak olan ilk sayfa numarası değiştirilebilir.";
                    aa[1] = "Dosya yazdırmak için \"XXXXXXX\" yazıcısını kullanmak istiyor musunuz?";
                }
                else
                {
                    a.Text = "Settings";
                    a.butYazCik.Text ="Use selected printer for print-outs";
                    a.butPdfCik.Text ="Use selected printer to generate PDF file";
                    a.button1.Text = "Reset Settings";
                    a.butKaydet.Text = "OK";
                    a.butHelp.Text = "Shortcuts";
                    a.groupBox1.Text = "Printer settings";
                    a.groupBox2.Text = "Page Background";
                    a.chkKagBos.Text = "Empty";
                    a.chkKagBur1.Text = "Rumpled 1";
                    a.chkKagBur2.Text = "Rumpled 2";
                    a.chkKagKare.Text = "Square";
                    a.chkKagSat.Text = "Row";
                    a.chkPrntRen.Text = "ReRender: ReRender document according to selected printer units on printing. Enable this option if the words coincide other words or shapes on printing. If this option is enabled, number of printed pages may be different from shown";
                    aa[0] = "**You can select words by holding \"SHIFT\" on document. Selected words automatically copied to clipboard."+nl+"**Zoom in/out by holding right button" + nl + "**Left clicking \"Index\" button opens index menu, right clicking navigates to table of contents page." + nl + "**You can change the first page no by clicking the page number.";
                    aa[1] = "Do you want to use \"XXXXXXX\" for printing?";
                }
            }
        }
        #endregion

        #region Standart
        #region Patch
        private IContainer components;
        private ListBox lstPrinters;
        private Button butYazCik;
        private Button butPdfCik;
        private Button butKaydet;
        private Label labpdf;
        private Label labprinter;
        private Button button1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox chkKagKare;
        private CheckBox chkKagBur2;
        private CheckBox chkKagBur1;
        private CheckBox chkKagBos;
        private CheckBox chkKagSat;
        private Button butHelp;
        private CheckBox chkPrntRen;
        private ComboBox cmbSolHiza;
        /// <summary>
        /// Set when the list selection changes and cleared by either apply button. While it is set,
        /// OK asks whether to use the selected printer.
        /// </summary>
        private Boolean DegistiMi = false;
        /// <summary>
        /// Re-entry guard for the background handler, whose unchecking of the other boxes raises
        /// the same event again.
        /// </summary>
        private Boolean ChecBlocked = false;
        #endregion

        public DocViewSettings()
        {
            AyarlarV = Ayarlar.Yukle(false);
            InitializeComponent();
        }

        /// <summary>
        /// Places the form above and to the left of the mouse, with at least 10 pixels of margin.
        /// For example, with the mouse at X 300 and a Width of 370, Left becomes max(10, -70) = 10.
        /// </summary>
        private void DocViewSettings_Load(object sender, EventArgs e)
        {
            Left = Math.Max(10, MousePosition.X - Width);
            Top = Math.Max(10, MousePosition.Y - Height);

            // IO must exist before any help or OK click, because those handlers use it without a
            // null check.
            IO = new Dil(this);

            foreach (Object q in PrinterSettings.InstalledPrinters)
            {
                lstPrinters.Items.Add(q);
            }

            cmbSolHiza.Items.Add(IO.c("Çift taraf baskı için tek sayfalar sola yaslı.", "Align odd pages to left for double side print."));
            cmbSolHiza.Items.Add(IO.c("Çift taraf baskı için çift sayfalar sola yaslı(tavsiye edilen).", "Align even pages to left for double side print(recommended)."));
            cmbSolHiza.Items.Add(IO.c("Bütün sayfalar aynı hizalı.", "All pages are same aligned."));
            // Reloaded after the combo box has its three entries, so Hedefle can set an index
            // within range.
            AyarlarV = Ayarlar.Yukle(false);
            Hedefle();
        }
        /// <summary>
        /// Copies the settings onto the labels, the render check box, the background boxes and the
        /// combo box.
        /// </summary>
        void Hedefle()
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
            {
                labprinter.Text = "Seçili yazıcı:" + AyarlarV.Printer;
                labpdf.Text = "Seçili pdf yazıcısı:" + AyarlarV.PdfPrinter;
            }
            else
            {
                labprinter.Text = "Selected printer:" + AyarlarV.Printer;
                labpdf.Text = "Selected PDF printer:" + AyarlarV.PdfPrinter;
            }

            chkPrntRen.Checked = AyarlarV.EnableRenderForPrint;
            foreach (var q in groupBox2.Controls.OfType<CheckBox>())
            {
                // Checking the box whose Tag equals BackGround raises the shared handler, which
                // unchecks the others. If no Tag matches, the box checked at design time stays
                // checked.
                if (int.Parse(q.Tag.ToString()) == AyarlarV.BackGround)
                    q.Checked = true;
            }

            // An index other than -1 to 2 makes the ComboBox throw ArgumentOutOfRangeException.
            cmbSolHiza.SelectedIndex = AyarlarV.SolaHizalama;
        }
        private void butKaydet_Click(object sender, EventArgs e)
        {
            // A printer picked in the list but never applied triggers a question first; answering
            // Yes applies it as the output printer before saving.
            if (DegistiMi && lstPrinters.Text != "")
            {
                if (Genel.DialogBox.MessageBox(IO.YaziciSorusu(lstPrinters.Text), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    butYazCik_Click(null, null);
            }
            AyarlarV.EnableRenderForPrint = chkPrntRen.Checked;



            AyarlarV.SolaHizalama = cmbSolHiza.SelectedIndex;



            // BackGround needs no copying here, because the background handler has already written
            // it into AyarlarV.
            AyarlarV.Kaydet();
            this.Close();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Reloads with the reset flag and shows the result. Nothing is persisted until OK.
            AyarlarV = Ayarlar.Yukle(true);
            Hedefle();
        }
        private void chkKagKare_CheckedChanged(object sender, EventArgs e)
        {
            if (ChecBlocked) return;
            ChecBlocked = true;
            // The box that raised the event supplies BackGround, and every other box is unchecked
            // so only one stays selected.
            foreach (var q in groupBox2.Controls.OfType<CheckBox>())
            {
                if (q == sender)
                    AyarlarV.BackGround = int.Parse(q.Tag.ToString());
                else
                    q.Checked = false;

            }
            ChecBlocked = false;
        }
        Dil IO = null;
        private void butHelp_Click(object sender, EventArgs e)
        {
            Genel.DialogBox.MessageBox(IO.KisayolMetni(), "");
        }
        private void butYazCik_Click(object sender, EventArgs e)
        {
            // Clearing the flag first means OK no longer asks, even when the list has no
            // selection.
            DegistiMi = false;
            if (lstPrinters.Text == "") return;
            AyarlarV.Printer = lstPrinters.Text;
            Hedefle();
        }
        private void butPdfCik_Click(object sender, EventArgs e)
        {
            DegistiMi = false;
            if (lstPrinters.Text == "") return;
            AyarlarV.PdfPrinter = lstPrinters.Text;
            Hedefle();
        }
        private void lstPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            DegistiMi = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// All five background boxes share one CheckedChanged handler, and their Tags 0–4 are the
        /// pattern indices. The texts set here are overwritten by Dil in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstPrinters = new System.Windows.Forms.ListBox();
            this.butYazCik = new System.Windows.Forms.Button();
            this.butPdfCik = new System.Windows.Forms.Button();
            this.butKaydet = new System.Windows.Forms.Button();
            this.labpdf = new System.Windows.Forms.Label();
            this.labprinter = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPrntRen = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkKagBos = new System.Windows.Forms.CheckBox();
            this.chkKagSat = new System.Windows.Forms.CheckBox();
            this.chkKagBur2 = new System.Windows.Forms.CheckBox();
            this.chkKagBur1 = new System.Windows.Forms.CheckBox();
            this.chkKagKare = new System.Windows.Forms.CheckBox();
            this.butHelp = new System.Windows.Forms.Button();
            this.cmbSolHiza = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPrinters
            // 
            this.lstPrinters.FormattingEnabled = true;
            this.lstPrinters.Location = new System.Drawing.Point(6, 19);
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.Size = new System.Drawing.Size(338, 95);
            this.lstPrinters.TabIndex = 0;
            this.lstPrinters.SelectedIndexChanged += new System.EventHandler(this.lstPrinters_SelectedIndexChanged);
            // 
            // butYazCik
            // 
            this.butYazCik.Location = new System.Drawing.Point(6, 121);
            this.butYazCik.Name = "butYazCik";
            this.butYazCik.Size = new System.Drawing.Size(336, 23);
            this.butYazCik.TabIndex = 2;
            this.butYazCik.Text = "Seçili yazıcıyı çıktı için kullan";
            this.butYazCik.UseVisualStyleBackColor = true;
            this.butYazCik.Click += new System.EventHandler(this.butYazCik_Click);
            // 
            // butPdfCik
            // 
            this.butPdfCik.Location = new System.Drawing.Point(6, 150);
            this.butPdfCik.Name = "butPdfCik";
            this.butPdfCik.Size = new System.Drawing.Size(336, 23);
            this.butPdfCik.TabIndex = 3;
            this.butPdfCik.Text = "Seçili yazıcıyı pdf dosyası için kullan";
            this.butPdfCik.UseVisualStyleBackColor = true;
            this.butPdfCik.Click += new System.EventHandler(this.butPdfCik_Click);
            // 
            // butKaydet
            // 
            this.butKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butKaydet.Location = new System.Drawing.Point(249, 429);
            this.butKaydet.Name = "butKaydet";
            this.butKaydet.Size = new System.Drawing.Size(104, 23);
            this.butKaydet.TabIndex = 4;
            this.butKaydet.Text = "Tamam";
            this.butKaydet.UseVisualStyleBackColor = true;
            this.butKaydet.Click += new System.EventHandler(this.butKaydet_Click);
            // 
            // labpdf
            // 
            this.labpdf.AutoSize = true;
            this.labpdf.Location = new System.Drawing.Point(11, 203);
            this.labpdf.Name = "labpdf";
            this.labpdf.Size = new System.Drawing.Size(22, 13);
            this.labpdf.TabIndex = 5;
            this.labpdf.Text = "pdf";
            // 
            // labprinter
            // 
            this.labprinter.AutoSize = true;
            this.labprinter.Location = new System.Drawing.Point(10, 183);
            this.labprinter.Name = "labprinter";
            this.labprinter.Size = new System.Drawing.Size(36, 13);
            this.labprinter.TabIndex = 6;
            this.labprinter.Text = "printer";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(139, 429);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Ayarları sıfırla";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbSolHiza);
            this.groupBox1.Controls.Add(this.chkPrntRen);
            this.groupBox1.Controls.Add(this.lstPrinters);
            this.groupBox1.Controls.Add(this.butYazCik);
            this.groupBox1.Controls.Add(this.labprinter);
            this.groupBox1.Controls.Add(this.butPdfCik);
            this.groupBox1.Controls.Add(this.labpdf);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 329);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // chkPrntRen
            // 
            this.chkPrntRen.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPrntRen.Location = new System.Drawing.Point(7, 223);
            this.chkPrntRen.Name = "chkPrntRen";
            this.chkPrntRen.Size = new System.Drawing.Size(346, 74);
            this.chkPrntRen.TabIndex = 7;
            this.chkPrntRen.Text = "printrender";
            this.chkPrntRen.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPrntRen.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkKagBos);
            this.groupBox2.Controls.Add(this.chkKagSat);
            this.groupBox2.Controls.Add(this.chkKagBur2);
            this.groupBox2.Controls.Add(this.chkKagBur1);
            this.groupBox2.Controls.Add(this.chkKagKare);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 329);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(358, 98);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // chkKagBos
            // 
            this.chkKagBos.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKagBos.BackColor = System.Drawing.Color.White;
            this.chkKagBos.Location = new System.Drawing.Point(6, 19);
            this.chkKagBos.Name = "chkKagBos";
            this.chkKagBos.Size = new System.Drawing.Size(64, 64);
            this.chkKagBos.TabIndex = 4;
            this.chkKagBos.Tag = "0";
            this.chkKagBos.Text = "Boş";
            this.chkKagBos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkKagBos.UseVisualStyleBackColor = false;
            this.chkKagBos.CheckedChanged += new System.EventHandler(this.chkKagKare_CheckedChanged);
            // 
            // chkKagSat
            // 
            this.chkKagSat.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKagSat.Image = global::Document.Properties.Resources.Cizgili();
            this.chkKagSat.Location = new System.Drawing.Point(146, 19);
            this.chkKagSat.Name = "chkKagSat";
            this.chkKagSat.Size = new System.Drawing.Size(64, 64);
            this.chkKagSat.TabIndex = 3;
            this.chkKagSat.Tag = "2";
            this.chkKagSat.Text = "Satır";
            this.chkKagSat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkKagSat.UseVisualStyleBackColor = true;
            this.chkKagSat.CheckedChanged += new System.EventHandler(this.chkKagKare_CheckedChanged);
            // 
            // chkKagBur2
            // 
            this.chkKagBur2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKagBur2.Image = global::Document.Properties.Resources.Buruk2();
            this.chkKagBur2.Location = new System.Drawing.Point(286, 19);
            this.chkKagBur2.Name = "chkKagBur2";
            this.chkKagBur2.Size = new System.Drawing.Size(64, 64);
            this.chkKagBur2.TabIndex = 2;
            this.chkKagBur2.Tag = "4";
            this.chkKagBur2.Text = "Buruşuk 2";
            this.chkKagBur2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkKagBur2.UseVisualStyleBackColor = true;
            this.chkKagBur2.CheckedChanged += new System.EventHandler(this.chkKagKare_CheckedChanged);
            // 
            // chkKagBur1
            // 
            this.chkKagBur1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKagBur1.Image = global::Document.Properties.Resources.Buruk1();
            this.chkKagBur1.Location = new System.Drawing.Point(216, 19);
            this.chkKagBur1.Name = "chkKagBur1";
            this.chkKagBur1.Size = new System.Drawing.Size(64, 64);
            this.chkKagBur1.TabIndex = 1;
            this.chkKagBur1.Tag = "3";
            this.chkKagBur1.Text = "Buruşuk";
            this.chkKagBur1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkKagBur1.UseVisualStyleBackColor = true;
            this.chkKagBur1.CheckedChanged += new System.EventHandler(this.chkKagKare_CheckedChanged);
            // 
            // chkKagKare
            // 
            this.chkKagKare.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKagKare.Checked = true;
            this.chkKagKare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKagKare.Image = global::Document.Properties.Resources.Kareli();
            this.chkKagKare.Location = new System.Drawing.Point(76, 19);
            this.chkKagKare.Name = "chkKagKare";
            this.chkKagKare.Size = new System.Drawing.Size(64, 64);
            this.chkKagKare.TabIndex = 0;
            this.chkKagKare.Tag = "1";
            this.chkKagKare.Text = "Kareli";
            this.chkKagKare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkKagKare.UseVisualStyleBackColor = true;
            this.chkKagKare.CheckedChanged += new System.EventHandler(this.chkKagKare_CheckedChanged);
            // 
            // butHelp
            // 
            this.butHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butHelp.Location = new System.Drawing.Point(6, 429);
            this.butHelp.Name = "butHelp";
            this.butHelp.Size = new System.Drawing.Size(85, 23);
            this.butHelp.TabIndex = 10;
            this.butHelp.Text = "?";
            this.butHelp.UseVisualStyleBackColor = true;
            this.butHelp.Click += new System.EventHandler(this.butHelp_Click);
            // 
            // cmbSolHiza
            // 
            this.cmbSolHiza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSolHiza.FormattingEnabled = true;
            this.cmbSolHiza.Location = new System.Drawing.Point(6, 304);
            this.cmbSolHiza.Name = "cmbSolHiza";
            this.cmbSolHiza.Size = new System.Drawing.Size(344, 21);
            this.cmbSolHiza.TabIndex = 8;
            // 
            // DocViewSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 455);
            this.Controls.Add(this.butHelp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.butKaydet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocViewSettings";
            this.Text = "Ayarlar";
            this.Load += new System.EventHandler(this.DocViewSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

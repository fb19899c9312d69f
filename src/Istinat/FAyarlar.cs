/*
 * Settings dialog that copies stored user settings from Properties.Settings.Default into its
 * controls when the form loads, and writes them back and saves them when OK is pressed. The
 * constructor builds the controls. The Load handler then sets button images, asks
 * Genel.Arayuz.StaDil which language applies, selects the matching radio buttons and check boxes,
 * and calls Cevir. Cevir switches every caption and the reset prompt between Turkish and English,
 * and each language radio click runs it again so the captions follow the current choice. The reset
 * prompt text in strMesaj[0] is filled only by Cevir, so Cevir must run before Reset can show a
 * meaningful message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Istinat
{
    public class FAyarlar : Form
    {
        /// <summary>
        /// LantaVia den alınan dil, 0 ise Türkçe, 1 ise İngilizce
        /// </summary>
        private int DilSecimi;

        /// <summary>
        /// Mesaj metinleri
        /// </summary>
        private string[] strMesaj;

        /// <summary>
        /// Designer alanı
        /// </summary>
        private IContainer components;
        private Button butOK;
        private GroupBox groupOpenGL;
        private GroupBox groupLang;
        private RadioButton radLanEN;
        private RadioButton radLanTR;
        private RadioButton radLanSta;
        private Button butCanc;
        private Button butReset;
        private PictureBox FlagEN;
        private PictureBox FlagTR;
        private PictureBox FlagSta;
        private CheckBox chkAnimOgl;
        private GroupBox groupdxf;
        private RadioButton radDXF2000;
        private RadioButton radDxf12;
        private GroupBox grpMisc;
        private Label labHasp;
        private CheckBox chkWord;
        private CheckBox chkSonDos;
        private CheckBox chkCevKup;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color BisqueRenk()
        {
            return Color.Bisque;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color AcikMaviRenk()
        {
            return Color.LightBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FAyarlar()
        {
            // Allocated before InitializeComponent so the array exists before the Load handler
            // calls Cevir.
            strMesaj = new string[10];

            InitializeComponent();
        }

        /// <summary>
        /// Form yüklenirken
        /// </summary>
        private void FAyarlar_Load(object sender, EventArgs e)
        {
            //Buton resimleri atanıyor
            butOK.Image = Genel.DialogBox.ImageOK24x24;
            butCanc.Image = Genel.DialogBox.ImageCanc24x24;
            butReset.Image = Genel.DialogBox.ImageExclam24x24;

            // The returned value decides which flag image FlagSta copies from the two fixed flag
            // pictures.
            DilSecimi = Genel.Arayuz.StaDil(false);

            switch (DilSecimi)
            {
                //Dil Türkçe ise
                case 0:
                    FlagSta.Image = FlagTR.Image;
                    break;

                //Dil İngilizce ise
                case 1:
                    FlagSta.Image = FlagEN.Image;
                    break;

                default:
                    // The option is only disabled here. If the stored Dil is -1 or 0, the next
                    // switch still checks it.
                    radLanSta.Enabled = false;
                    break;
            }

            // Stored Dil maps -1 or 0 to radLanSta, 1 to Turkish and 2 to English. Any other value
            // throws, so the dialog cannot finish loading with an out-of-range value. Because
            // butOK_Click writes only 0, 1 or 2, a stored -1 becomes 0 after OK.
            switch (Properties.Settings.Default.Dil)
            {
                case -1:
                case 0:
                    radLanSta.Checked = true;
                    break;

                case 1:
                    radLanTR.Checked = true;
                    break;

                case 2:
                    radLanEN.Checked = true;
                    break;

                default:
                    throw new Exception();
            }

            // Any stored version other than 12, for example 2000 or 14, shows DXF 2000 as
            // selected. OK writes back only 12 or 2000.
            radDxf12.Checked = Properties.Settings.Default.LastDxfVerSaved == 12;
            radDXF2000.Checked = !radDxf12.Checked;
            chkAnimOgl.Checked = Properties.Settings.Default.UseAnimations;
            chkCevKup.Checked = Properties.Settings.Default.CevKupGos;
            chkSonDos.Checked = Properties.Settings.Default.SonDosOtAc;
            // Only bit 0 of TableFormat is read, so a stored 3 shows the box checked. On OK the
            // value is rewritten as 0 or 1, so any higher bits are cleared.
            chkWord.Checked = (Properties.Settings.Default.TableFormat & 1) > 0;

            // Runs last because Cevir reads the radio states set by the switch above.
            Cevir();
        }

        /// <summary>
        /// OK butonu tıklanırken
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UseAnimations = chkAnimOgl.Checked;
            Properties.Settings.Default.CevKupGos = chkCevKup.Checked;
            Properties.Settings.Default.SonDosOtAc = chkSonDos.Checked;

            // Builds TableFormat from bit 0 only: checked gives 1 and unchecked gives 0.
            int t1 = 0;
            if (chkWord.Checked) t1++;
            Properties.Settings.Default.TableFormat = t1;

            // If no language radio is checked, Dil keeps its earlier value.
            if (radLanSta.Checked)
            {
                Properties.Settings.Default.Dil = 0;
            }
            else if (radLanTR.Checked)
            {
                Properties.Settings.Default.Dil = 1;
            }
            else if (radLanEN.Checked)
            {
                Properties.Settings.Default.Dil = 2;
            }

            if (radDxf12.Checked)
            {
                Properties.Settings.Default.LastDxfVerSaved = 12;
            }
            else
            {
                Properties.Settings.Default.LastDxfVerSaved = 2000;
            }

            // Only this path persists changes. Cancel closes without writing anything, so edits
            // made in the controls are dropped.
            Properties.Settings.Default.Save();

            this.Close();

            // Called after the settings are saved and the form is closed, so it sees the new Dil
            // value.
            DonanimKilidi.DilEtiketiDegistiren(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Cevir()
        {
            // Picks the caption language. A checked Turkish radio means Turkish. A checked
            // radLanSta means Turkish only when StaDil(true) returns 0. Every other case,
            // including the English radio or an unrecognized StaDil result, falls to English.
            bool TRMI = radLanTR.Checked;

            if (radLanSta.Checked)
            {
                TRMI = Genel.Arayuz.StaDil(true) == 0;
            }

            if (TRMI)
            {
                //Grup Text
                groupOpenGL.Text = "OpenGL Motoru Ayarları";
                groupLang.Text = "Dil Ayarları";

                //Radio Text
                radLanSta.Text = "LantaVia den al(eğer alınabilirse)";
                radLanTR.Text = "Türkçe";
                radLanEN.Text = "İngilizce";

                //DXF RadioText
                radDxf12.Text = "DXF R12(Çizgi kalınlığı kaydedilmez)";

                //Ok,Cancel Text
                butCanc.Text = "İptal";
                butOK.Text = "Tamam";
                butReset.Text = "Sıfırla";

                //CheckBox Text
                chkAnimOgl.Text = "Animasyon kullan";

                Text = "Ayarlar";

                //Grup ikinci
                grpMisc.Text = "Diğer ayarlar";

                //CheckBox Text
                chkSonDos.Text = "Son çalışılan dosyayı otomatik olarak aç";
                chkWord.Text = "Word tablolarının içini boya(çıktı yarım kalıyorsa seçimi kaldırınız)";
                chkCevKup.Text = "Çevirme küpü göster";

                //Message Text
                strMesaj[0] = "Bütün ayarlar sıfırlanacak ve bu pencere kapatılacak. Devam etmek istiyormusunuz?";

                // The Turkish label shows a Turkish phrase when HWLISTATE equals USB_BULUNDU and
                // the enum member name otherwise. Licence validity is shown as one of two words.
                labHasp.Text = "Kilit durumu:" + (DonanimKilidi.HWLISTATE == DonanimKilidi.KILIT_DURUMLARI.USB_BULUNDU ? "Kilit bulundu" : DonanimKilidi.HWLISTATE.ToString()) + ", Lisans:" + (DonanimKilidi.ISLICENSEVALID ? "Geçerli" : "Geçersiz");
            }
            else
            {
                //Grup Text
                groupOpenGL.Text = "OpenGL Engine Settings";
                groupLang.Text = "Language Settings";

                //Radio Text
                radLanSta.Text = "From LantaVia (if available)";
                radLanTR.Text = "Turkish";
                radLanEN.Text = "English";

                //DXF Radio text
                radDxf12.Text = "DXF R12(Line weights not saved)";

                //Ok,Cancel Text
                butCanc.Text = "Cancel";
                butOK.Text = "OK";
                butReset.Text = "Reset";

                //CheckBox Text
                chkAnimOgl.Text = "Use animations";

                Text = "Settings";

                //Grup ikinci
                grpMisc.Text = "Miscellaneous";

                //CheckBox Text
                chkSonDos.Text = "Open last saved file automatically";
                chkWord.Text = "Fill Word tables with color(uncheck if printouts are not visible)";
                chkCevKup.Text = "Show rotation cube";

                //Message Text
                strMesaj[0] = "This will reset all settings and close this window. Do you want to continue?";

                // Unlike the Turkish branch, the English text always prints the HWLISTATE member
                // name as it is.
                labHasp.Text = "Key cond.:" + DonanimKilidi.HWLISTATE.ToString() + ", Licence:" + (DonanimKilidi.ISLICENSEVALID ? "Valid" : "Not Valid");
            }
        }

        /// <summary>
        /// radioButton üzerinde tıklanırken
        /// </summary>
        private void radLan_Clicked(object sender, EventArgs e)
        {
            // Shared by all three language radios, so the captions change immediately, before
            // anything is saved.
            Cevir();
        }

        /// <summary>
        /// Cancel tuşuna basılırken
        /// </summary>
        private void butCanc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Varsayılan ayarları geri yüklemek için
        /// </summary>
        private void butReset_Click(object sender, EventArgs e)
        {
            // Both the prompt and the title come from Cevir, so the dialog appears in the language
            // currently selected on the form.
            if (Genel.DialogBox.MessageBox(strMesaj[0], butReset.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AyarlariSifirla();
                // Closed right after the reset so the controls, which still hold the old values,
                // cannot be saved with OK.
                Close();
            }
        }

        /// <summary>
        /// Yapılan ayarları standart hale getir
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AyarlariSifirla()
        {
            // Restores every setting to its default and then saves, so the defaults persist. Being
            // static and internal, it can be called without opening this dialog.
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Save();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAyarlar));
            butOK = new System.Windows.Forms.Button();
            groupOpenGL = new System.Windows.Forms.GroupBox();
            chkCevKup = new System.Windows.Forms.CheckBox();
            chkAnimOgl = new System.Windows.Forms.CheckBox();
            groupLang = new System.Windows.Forms.GroupBox();
            FlagSta = new System.Windows.Forms.PictureBox();
            FlagEN = new System.Windows.Forms.PictureBox();
            FlagTR = new System.Windows.Forms.PictureBox();
            radLanEN = new System.Windows.Forms.RadioButton();
            radLanTR = new System.Windows.Forms.RadioButton();
            radLanSta = new System.Windows.Forms.RadioButton();
            butCanc = new System.Windows.Forms.Button();
            butReset = new System.Windows.Forms.Button();
            groupdxf = new System.Windows.Forms.GroupBox();
            radDXF2000 = new System.Windows.Forms.RadioButton();
            radDxf12 = new System.Windows.Forms.RadioButton();
            grpMisc = new System.Windows.Forms.GroupBox();
            labHasp = new System.Windows.Forms.Label();
            chkWord = new System.Windows.Forms.CheckBox();
            chkSonDos = new System.Windows.Forms.CheckBox();
            groupOpenGL.SuspendLayout();
            groupLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(FlagSta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FlagEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FlagTR)).BeginInit();
            groupdxf.SuspendLayout();
            grpMisc.SuspendLayout();
            SuspendLayout();
            // 
            // butOK
            // 
            butOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            butOK.Location = new System.Drawing.Point(331, 297);
            butOK.Name = "butOK";
            butOK.Size = new System.Drawing.Size(91, 37);
            butOK.TabIndex = 0;
            butOK.Text = "OK";
            butOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            butOK.UseVisualStyleBackColor = true;
            butOK.Click += new System.EventHandler(butOK_Click);
            // 
            // groupOpenGL
            // 
            groupOpenGL.Controls.Add(chkCevKup);
            groupOpenGL.Controls.Add(chkAnimOgl);
            groupOpenGL.Dock = System.Windows.Forms.DockStyle.Top;
            groupOpenGL.Location = new System.Drawing.Point(0, 0);
            groupOpenGL.Name = "groupOpenGL";
            groupOpenGL.Size = new System.Drawing.Size(427, 38);
            groupOpenGL.TabIndex = 1;
            groupOpenGL.TabStop = false;
            groupOpenGL.Text = "OpenGL Engine Settings";
            // 
            // chkCevKup
            // 
            chkCevKup.AutoSize = true;
            chkCevKup.Location = new System.Drawing.Point(234, 16);
            chkCevKup.Name = "chkCevKup";
            chkCevKup.Size = new System.Drawing.Size(62, 17);
            chkCevKup.TabIndex = 5;
            chkCevKup.Text = "çevküp";
            chkCevKup.UseVisualStyleBackColor = true;
            // 
            // chkAnimOgl
            // 
            chkAnimOgl.AutoSize = true;
            chkAnimOgl.Location = new System.Drawing.Point(6, 16);
            chkAnimOgl.Name = "chkAnimOgl";
            chkAnimOgl.Size = new System.Drawing.Size(83, 17);
            chkAnimOgl.TabIndex = 3;
            chkAnimOgl.Text = "chkAnimOgl";
            chkAnimOgl.UseVisualStyleBackColor = true;
            // 
            // groupLang
            // 
            groupLang.Controls.Add(FlagSta);
            groupLang.Controls.Add(FlagEN);
            groupLang.Controls.Add(FlagTR);
            groupLang.Controls.Add(radLanEN);
            groupLang.Controls.Add(radLanTR);
            groupLang.Controls.Add(radLanSta);
            groupLang.Dock = System.Windows.Forms.DockStyle.Top;
            groupLang.Location = new System.Drawing.Point(0, 38);
            groupLang.Name = "groupLang";
            groupLang.Size = new System.Drawing.Size(427, 104);
            groupLang.TabIndex = 2;
            groupLang.TabStop = false;
            groupLang.Text = "Language Settings";
            // 
            // FlagSta
            // 
            FlagSta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            FlagSta.Location = new System.Drawing.Point(6, 19);
            FlagSta.Name = "FlagSta";
            FlagSta.Size = new System.Drawing.Size(24, 20);
            FlagSta.TabIndex = 15;
            FlagSta.TabStop = false;
            // 
            // FlagEN
            // 
            FlagEN.Image = (System.Drawing.Image)resources.GetObject("FlagEN.Image");
            FlagEN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            FlagEN.Location = new System.Drawing.Point(6, 71);
            FlagEN.Name = "FlagEN";
            FlagEN.Size = new System.Drawing.Size(24, 20);
            FlagEN.TabIndex = 14;
            FlagEN.TabStop = false;
            // 
            // FlagTR
            // 
            FlagTR.Image = (System.Drawing.Image)resources.GetObject("FlagTR.Image");
            FlagTR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            FlagTR.Location = new System.Drawing.Point(6, 45);
            FlagTR.Name = "FlagTR";
            FlagTR.Size = new System.Drawing.Size(24, 20);
            FlagTR.TabIndex = 13;
            FlagTR.TabStop = false;
            // 
            // radLanEN
            // 
            radLanEN.AutoSize = true;
            radLanEN.Location = new System.Drawing.Point(36, 74);
            radLanEN.Name = "radLanEN";
            radLanEN.Size = new System.Drawing.Size(59, 17);
            radLanEN.TabIndex = 2;
            radLanEN.TabStop = true;
            radLanEN.Text = "English";
            radLanEN.UseVisualStyleBackColor = true;
            radLanEN.Click += new System.EventHandler(radLan_Clicked);
            // 
            // radLanTR
            // 
            radLanTR.AutoSize = true;
            radLanTR.Location = new System.Drawing.Point(37, 48);
            radLanTR.Name = "radLanTR";
            radLanTR.Size = new System.Drawing.Size(60, 17);
            radLanTR.TabIndex = 1;
            radLanTR.TabStop = true;
            radLanTR.Text = "Turkish";
            radLanTR.UseVisualStyleBackColor = true;
            radLanTR.Click += new System.EventHandler(radLan_Clicked);
            // 
            // radLanSta
            // 
            radLanSta.AutoSize = true;
            radLanSta.Location = new System.Drawing.Point(36, 25);
            radLanSta.Name = "radLanSta";
            radLanSta.Size = new System.Drawing.Size(154, 17);
            radLanSta.TabIndex = 0;
            radLanSta.TabStop = true;
            radLanSta.Text = "From LantaVia (if available)";
            radLanSta.UseVisualStyleBackColor = true;
            radLanSta.Click += new System.EventHandler(radLan_Clicked);
            // 
            // butCanc
            // 
            butCanc.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            butCanc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            butCanc.Location = new System.Drawing.Point(234, 297);
            butCanc.Name = "butCanc";
            butCanc.Size = new System.Drawing.Size(91, 37);
            butCanc.TabIndex = 3;
            butCanc.Text = "Cancel";
            butCanc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            butCanc.UseVisualStyleBackColor = true;
            butCanc.Click += new System.EventHandler(butCanc_Click);
            // 
            // butReset
            // 
            butReset.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            butReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            butReset.Location = new System.Drawing.Point(137, 297);
            butReset.Name = "butReset";
            butReset.Size = new System.Drawing.Size(91, 37);
            butReset.TabIndex = 4;
            butReset.Text = "Reset";
            butReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            butReset.UseVisualStyleBackColor = true;
            butReset.Click += new System.EventHandler(butReset_Click);
            // 
            // groupdxf
            // 
            groupdxf.Controls.Add(radDXF2000);
            groupdxf.Controls.Add(radDxf12);
            groupdxf.Dock = System.Windows.Forms.DockStyle.Top;
            groupdxf.Location = new System.Drawing.Point(0, 142);
            groupdxf.Name = "groupdxf";
            groupdxf.Size = new System.Drawing.Size(427, 50);
            groupdxf.TabIndex = 5;
            groupdxf.TabStop = false;
            groupdxf.Text = "DXF save version";
            // 
            // radDXF2000
            // 
            radDXF2000.AutoSize = true;
            radDXF2000.Location = new System.Drawing.Point(12, 19);
            radDXF2000.Name = "radDXF2000";
            radDXF2000.Size = new System.Drawing.Size(73, 17);
            radDXF2000.TabIndex = 3;
            radDXF2000.TabStop = true;
            radDXF2000.Text = "DXF 2000";
            radDXF2000.UseVisualStyleBackColor = true;
            // 
            // radDxf12
            // 
            radDxf12.AutoSize = true;
            radDxf12.Location = new System.Drawing.Point(168, 19);
            radDxf12.Name = "radDxf12";
            radDxf12.Size = new System.Drawing.Size(69, 17);
            radDxf12.TabIndex = 2;
            radDxf12.TabStop = true;
            radDxf12.Text = "DXF R12";
            radDxf12.UseVisualStyleBackColor = true;
            // 
            // grpMisc
            // 
            grpMisc.Controls.Add(labHasp);
            grpMisc.Controls.Add(chkWord);
            grpMisc.Controls.Add(chkSonDos);
            grpMisc.Dock = System.Windows.Forms.DockStyle.Top;
            grpMisc.Location = new System.Drawing.Point(0, 192);
            grpMisc.Name = "grpMisc";
            grpMisc.Size = new System.Drawing.Size(427, 95);
            grpMisc.TabIndex = 6;
            grpMisc.TabStop = false;
            grpMisc.Text = "Miscellenious";
            // 
            // labHasp
            // 
            labHasp.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            labHasp.AutoSize = true;
            labHasp.Location = new System.Drawing.Point(6, 64);
            labHasp.Name = "labHasp";
            labHasp.Size = new System.Drawing.Size(46, 13);
            labHasp.TabIndex = 6;
            labHasp.Text = "labHasp";
            // 
            // chkWord
            // 
            chkWord.AutoSize = true;
            chkWord.Location = new System.Drawing.Point(7, 41);
            chkWord.Name = "chkWord";
            chkWord.Size = new System.Drawing.Size(74, 17);
            chkWord.TabIndex = 5;
            chkWord.Text = "word basit";
            chkWord.UseVisualStyleBackColor = true;
            // 
            // chkSonDos
            // 
            chkSonDos.AutoSize = true;
            chkSonDos.Location = new System.Drawing.Point(7, 19);
            chkSonDos.Name = "chkSonDos";
            chkSonDos.Size = new System.Drawing.Size(74, 17);
            chkSonDos.TabIndex = 4;
            chkSonDos.Text = "son dosya";
            chkSonDos.UseVisualStyleBackColor = true;
            // 
            // FAyarlar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(427, 339);
            Controls.Add(grpMisc);
            Controls.Add(groupdxf);
            Controls.Add(butReset);
            Controls.Add(butCanc);
            Controls.Add(groupLang);
            Controls.Add(groupOpenGL);
            Controls.Add(butOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FAyarlar";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FAyarlar";
            Load += new System.EventHandler(FAyarlar_Load);
            groupOpenGL.ResumeLayout(false);
            groupOpenGL.PerformLayout();
            groupLang.ResumeLayout(false);
            groupLang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(FlagSta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FlagEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FlagTR)).EndInit();
            groupdxf.ResumeLayout(false);
            groupdxf.PerformLayout();
            grpMisc.ResumeLayout(false);
            grpMisc.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}

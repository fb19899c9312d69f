/*
 * Shows a print options dialog in which the user picks all pages, odd pages, even pages or a typed
 * page range for the printer named in the constructor. The Load handler builds a DilGenel, which
 * writes Turkish or English texts into the controls, then lays out the printer name and hides or
 * shows the range option. Clicking Print turns the choice into a YazdirmaSecimi stored in secenek
 * and closes the form. secenek is assigned only by that handler, so it stays null if the form is
 * closed any other way.
 */
namespace nDocument {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Genel;

    public class YazdirmaSecenek : Form
    {
        /// <summary>
        /// Created in the Load handler rather than in the constructor, because its constructor
        /// writes to controls that exist only after InitializeComponent.
        /// </summary>
        private DilGenel dil;
        /// <summary>
        /// Result read by the caller after the dialog closes; for range mode it also carries the
        /// parsed page list.
        /// </summary>
        internal YazdirmaSecimi secenek;
        private IContainer components;
        private RadioButton radHepYaz;
        private RadioButton radTekYaz;
        private RadioButton radCiftYaz;
        private RadioButton radAraYaz;
        private TextBox txtRange;
        private Label labRange;
        private Button butYazdir;
        private Label labYazici;
        private Label labYazMod;
        private Label labNot;
        private Label label1;
        private Label label2;
        private Label label3;
        
        /// <summary>
        /// Printer name shown next to the printer label once the form loads.
        /// </summary>
        private String yazici;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public YazdirmaSecenek(Int32 SayfaSay, String Yazici)
        {
            InitializeComponent();
            
            this.yazici = Yazici;
        }

        /// <summary>
        /// Picks Turkish texts only when the UI culture name is exactly tr-TR and English for every
        /// other culture. It also stores two messages for later use: index 0 holds the range error
        /// and index 1 holds the printer label.
        /// </summary>
        private class DilGenel : Genel.Arayuz.DilGenel
        {
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal DilGenel(YazdirmaSecenek a) {
                
                YazdirmaSecenek _this = a;
                aa = new string[20];
                string baslik_nl = Genel.Arayuz.nl;
                
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
                {
                    _this.Text = "Yazdırma Seçenekleri";
                    _this.radHepYaz.Text = "Hepsini Yazdır";
                    _this.radTekYaz.Text = "Tek Sayfaları Yazdır";
                    _this.radCiftYaz.Text = "Çift Sayfaları Yazdır";
                    _this.radAraYaz.Text = "Aralık Yazdır";
                    _this.labRange.Text = "Virgül ile sayfa ve aralıkları ayırın." + baslik_nl + " Örneğin: " +
                                           "3,4,5,10-17,20,21";
                    _this.butYazdir.Text = "Yazdır";
                    _this.labNot.Text = @"Not: ""Ayarlar>Tekrar oluştur"" seçeneği açıksa, ekranda gösterilen sayfa sayısı ile yazdırılan sayfa sayısı farklı olabileceği için aralık belirterek çıktı alamazsınız. Bu durumda bütün dosyayı PDF yaparak istediğiniz sayfaların çıktısını alın";
                    aa[0] = @"Yazdırma aralığı hatalı, tekrar kontrol edin.";
                    aa[1] = "Yazıcı:";
                }
                else
                {
                    _this.Text = "Print Settings";
                    _this.radHepYaz.Text = "Print All";
                    _this.radTekYaz.Text = "Print odd pages";
                    _this.radCiftYaz.Text = "Print even pages";
                    _this.radAraYaz.Text = "Print range";
                    _this.labRange.Text = "Seperate pages and ranges with comma." + baslik_nl + " Example: " +
                                         "3,4,5,10-17,20,21";
                    _this.butYazdir.Text = "Print";
                    _this.labNot.Text = "Note: If \"Settings>ReRender\" option is enabled, the number of pages in document may be different from shown. Thus, you can't print with specifiying range. PDF files can be used for printing with range";
                    aa[0] = "Print range is invalid.";
                    aa[1] = "Printer:";
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string AralikHatali()
            {
                return aa[0];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string YaziciEtiketi()
            {
                return aa[1];
            }
            
        }

        /// <summary>
        /// Mode chosen by the user; sayfalar is filled only for ARALIK and stays null for the other
        /// modes.
        /// </summary>
        internal class YazdirmaSecimi
        {
            internal enum YazdirmaModu
            {
                HEPSINI = 0,
                TEKSAYFA = 1,
                CIFTSAYFA = 2,
                ARALIK = 3
            }

            internal YazdirmaModu mod;
            internal List<int> sayfalar;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal YazdirmaSecimi(YazdirmaModu a)
            {
                this.mod = a;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Yzdurmaseceneksenek_Load(Object a, EventArgs b)
        {
            
            this.dil = new DilGenel(this);

            labYazici.Text = dil.YaziciEtiketi();
            // labYazMod is AutoSize, so its Right updates after each Text or Font change, and the
            // overflow checks below see the new width.
            labYazMod.Left = labYazici.Right;
            labYazMod.Text = yazici;
            // If the printer name runs past the note's right edge, bold is dropped first. If it
            // still overflows, the font shrinks by 2 points and the label is aligned to the
            // printer label's top.
            if (labYazMod.Right > labNot.Right)
            {
                labYazMod.Font = new Font(labYazMod.Font, FontStyle.Regular);
            }
            if (labYazMod.Right > labNot.Right)
            {
                labYazMod.Font = new Font(
                        labYazMod.Font.Name,
                        labYazMod.Font.Size - 2);
                labYazMod.Top = labYazici.Top;
            }
            
            // Range printing is disabled when render-for-print is enabled, and the note is shown
            // instead; otherwise the note is hidden and the form shrinks by its height.
            radAraYaz.Enabled = !DocViewSettings.Ayarlar.Yukle(false).EnableRenderForPrint;
            txtRange.Enabled = radAraYaz.Enabled;
            labNot.Visible = !txtRange.Enabled;
            if (!labNot.Visible)
            {
                this.Height -= labNot.Height;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butYazdir_Click(Object a, EventArgs b)
        {
            
            // radHepYaz starts checked, so one of these four branches always assigns secenek.
            if (radHepYaz.Checked)
            {
                secenek = new YazdirmaSecimi(YazdirmaSecimi.YazdirmaModu.HEPSINI);
            }
            else if (radTekYaz.Checked)
            {
                secenek = new YazdirmaSecimi(YazdirmaSecimi.YazdirmaModu.TEKSAYFA);
            }
            else if (radCiftYaz.Checked)
            {
                secenek = new YazdirmaSecimi(YazdirmaSecimi.YazdirmaModu.CIFTSAYFA);
            }
            else if (radAraYaz.Checked)
            {
                List<int> yazDilaAra = new List<int>();
                // Spaces are removed so input like "3, 4 - 6" parses the same as "3,4-6".
                String yaTextyera = txtRange.Text.Replace(" ", "");

                //basit bir hata kotrol
                String[] vargTokeny = yaTextyera.Split(',');
                if (vargTokeny.Length == 0)
                {
                    DialogBox.MessageBox(dil.AralikHatali());
                    return;
                }
                foreach (String cizyagro in vargTokeny)
                {
                    // "5" gives one part and "10-17" gives two. "1-2-3" gives three and is
                    // rejected. "-5" gives ["", "5"], which fails TryParse and is also rejected,
                    // so no negative page reaches the list. Empty input gives a single empty
                    // token, which fails parsing and shows the error with "()".
                    String[] tireTokeny = cizyagro.Split('-');
                    if (tireTokeny.Length == 1)
                    {
                        Int32 sayfa;
                        if (!Int32.TryParse(tireTokeny[0], out sayfa))
                        {
                            DialogBox.MessageBox(dil.AralikHatali() + @"(" + cizyagro + @")");
                            return;
                        }

                        yazDilaAra.Add(sayfa);
                    }
                    else if (tireTokeny.Length == 2)
                    {
                        Int32 baslangic;
                        Int32 bitis;
                        if (!Int32.TryParse(tireTokeny[0], out baslangic))
                        {
                            DialogBox.MessageBox(dil.AralikHatali() + @"(" + cizyagro + @")");
                            return;
                        }
                        if (!Int32.TryParse(tireTokeny[1], out bitis))
                        {
                            DialogBox.MessageBox(dil.AralikHatali() + @"(" + cizyagro + @")");
                            return;
                        }
                        // Reversed bounds are swapped, so "17-10" adds the same pages as "10-17".
                        if (baslangic > bitis)
                        {
                            var dseyYan = baslangic;
                            baslangic = bitis;
                            bitis = dseyYan;
                        }
                        // Bounds are inclusive: "10-12" adds 10, 11, 12.
                        for (Int32 sYa = baslangic; sYa <= bitis; sYa++)
                        {
                            yazDilaAra.Add(sYa);
                        }
                    }
                    else
                    {
                        DialogBox.MessageBox(dil.AralikHatali() + @"(" + cizyagro + @")");
                        return;
                    }
                }

                // Drops pages below 1 (only 0 can reach here). The loop walks backward so that
                // RemoveAt does not shift entries it has not checked yet. For example, "0,3"
                // becomes [3].
                for (Int32 k = yazDilaAra.Count - 1; k >= 0; k--)
                {
                    if (yazDilaAra[k] < 1)
                    {
                        yazDilaAra.RemoveAt(k);
                    }
                }
                // Reached when every entry was 0, as with input "0".
                if (yazDilaAra.Count == 0)
                {
                    DialogBox.MessageBox(dil.AralikHatali());
                    return;
                }
                // Walks from the end to find the first page that is lower than its predecessor or
                // repeats an earlier page. For the inner loop, n ends at -1 only when no earlier
                // match exists. The user is asked once: Yes sorts the list and removes adjacent
                // duplicates, while No keeps the list in typed order with its repeats. For
                // example, "5,3,3" triggers the question at m=2 (a duplicate of index 1), and Yes
                // yields [3,5].
                for (Int32 m = yazDilaAra.Count - 1; m > 0; m--)
                {
                    Int32 n = m - 1;
                    for (; n >= 0; n--)
                    {
                        if (yazDilaAra[m] == yazDilaAra[n])
                        {
                            break; //aynı sayfa tekrar edilmiş
                        }
                    }
                    if (yazDilaAra[m] < yazDilaAra[m - 1] || n != -1)
                    {
                        if (DialogBox.MessageBox(dil.c(
                            "Sayfalar sıraya koyulup aynı sayfalar çıkartılsın mı?",
                            "Sort pages and remove duplicates?"),"",MessageBoxButtons.YesNo)==DialogResult.Yes)
                        {
                            yazDilaAra.Sort();
                            for (Int32 o = yazDilaAra.Count - 1; o > 0; o--)
                            {
                                if (yazDilaAra[o] == yazDilaAra[o - 1])
                                {
                                    yazDilaAra.RemoveAt(o);
                                }
                            }
                        }
                        // Stops after the first problem so the question is asked at most once.
                        break;
                    }
                }

                this.secenek = new YazdirmaSecimi(YazdirmaSecimi.YazdirmaModu.ARALIK);
                this.secenek.sayfalar = yazDilaAra;
            }
            // Each error path above returns before this line, leaving the dialog open so the range
            // can be corrected.
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void textBox1_TextChanged(Object a, EventArgs b)
        {
            
            // Typing in the range box selects range mode, so edited text is not ignored in favour
            // of another mode.
            this.radAraYaz.Checked = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(Boolean disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls and wires TextChanged, Click and Load. The Turkish and English
        /// control texts set here are replaced by DilGenel when the form loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(YazdirmaSecenek));
            this.radHepYaz = new RadioButton();
            this.radTekYaz = new RadioButton();
            this.radCiftYaz = new RadioButton();
            this.radAraYaz = new RadioButton();
            this.txtRange = new TextBox();
            this.labRange = new Label();
            this.butYazdir = new Button();
            this.labYazici = new Label();
            this.labYazMod = new Label();
            this.labNot = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // radHepYaz
            // 
            this.radHepYaz.AutoSize = true;
            this.radHepYaz.Checked = true;
            this.radHepYaz.Location = new Point(13, 13);
            this.radHepYaz.Name = "radHepYaz";
            this.radHepYaz.Size = new Size(92, 17);
            this.radHepYaz.TabIndex = 0;
            this.radHepYaz.TabStop = true;
            this.radHepYaz.Text = "Hepsini Yazdır";
            this.radHepYaz.UseVisualStyleBackColor = true;
            // 
            // radTekYaz
            // 
            this.radTekYaz.AutoSize = true;
            this.radTekYaz.Location = new Point(13, 36);
            this.radTekYaz.Name = "radTekYaz";
            this.radTekYaz.Size = new Size(119, 17);
            this.radTekYaz.TabIndex = 1;
            this.radTekYaz.Text = "Tek Sayfaları Yazdır";
            this.radTekYaz.UseVisualStyleBackColor = true;
            // 
            // radCiftYaz
            // 
            this.radCiftYaz.AutoSize = true;
            this.radCiftYaz.Location = new Point(13, 59);
            this.radCiftYaz.Name = "radCiftYaz";
            this.radCiftYaz.Size = new Size(115, 17);
            this.radCiftYaz.TabIndex = 2;
            this.radCiftYaz.Text = "Çift Sayfaları Yazdır";
            this.radCiftYaz.UseVisualStyleBackColor = true;
            // 
            // radAraYaz
            // 
            this.radAraYaz.AutoSize = true;
            this.radAraYaz.Location = new Point(13, 82);
            this.radAraYaz.Name = "radAraYaz";
            this.radAraYaz.Size = new Size(83, 17);
            this.radAraYaz.TabIndex = 3;
            this.radAraYaz.Text = "Aralık Yazdır";
            this.radAraYaz.UseVisualStyleBackColor = true;
            // 
            // txtRange
            // 
            this.txtRange.Location = new Point(165, 82);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new Size(132, 20);
            this.txtRange.TabIndex = 4;
            this.txtRange.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // labRange
            // 
            this.labRange.Location = new Point(165, 109);
            this.labRange.Name = "labRange";
            this.labRange.Size = new Size(211, 43);
            this.labRange.TabIndex = 5;
            this.labRange.Text = "açıklama";
            // 
            // butYazdir
            // 
            this.butYazdir.Location = new Point(301, 181);
            this.butYazdir.Name = "butYazdir";
            this.butYazdir.Size = new Size(75, 23);
            this.butYazdir.TabIndex = 6;
            this.butYazdir.Text = "Yazdır";
            this.butYazdir.UseVisualStyleBackColor = true;
            this.butYazdir.Click += new EventHandler(this.butYazdir_Click);
            // 
            // labYazici
            // 
            this.labYazici.AutoSize = true;
            this.labYazici.Location = new Point(12, 165);
            this.labYazici.Name = "labYazici";
            this.labYazici.Size = new Size(33, 13);
            this.labYazici.TabIndex = 7;
            this.labYazici.Text = "yazıcı";
            // 
            // labYazMod
            // 
            this.labYazMod.AutoSize = true;
            this.labYazMod.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(162)));
            this.labYazMod.ForeColor = Color.Red;
            this.labYazMod.Location = new Point(66, 163);
            this.labYazMod.Name = "labYazMod";
            this.labYazMod.Size = new Size(51, 16);
            this.labYazMod.TabIndex = 8;
            this.labYazMod.Text = "model";
            // 
            // labNot
            // 
            this.labNot.Location = new Point(13, 207);
            this.labNot.Name = "labNot";
            this.labNot.Size = new Size(361, 57);
            this.labNot.TabIndex = 9;
            this.labNot.Text = "not";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(165, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "1,2,3,4,5,6,7...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(165, 38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "1, 3, 5, 7, 9...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(165, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "2, 4, 6, 8, 10...";
            // 
            // YazdirmaSecenek
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(388, 273);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labNot);
            this.Controls.Add(this.labYazMod);
            this.Controls.Add(this.labYazici);
            this.Controls.Add(this.butYazdir);
            this.Controls.Add(this.labRange);
            this.Controls.Add(this.txtRange);
            this.Controls.Add(this.radAraYaz);
            this.Controls.Add(this.radCiftYaz);
            this.Controls.Add(this.radTekYaz);
            this.Controls.Add(this.radHepYaz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YazdirmaSecenek";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "YazdirmaSecenek";
            this.Load += new EventHandler(this.Yzdurmaseceneksenek_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

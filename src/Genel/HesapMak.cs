/*
 * Runs a Windows Forms calculator window with a command line, input history, three stored
 * variables (x, y, z) and a unit converter, plus a nested static expression evaluator. Pressing
 * Enter in the input box either runs a short command (c, x, =x and so on) or passes the text to
 * YaziHesaplayici.FonkHes. FonkHes replaces the names a, x, y and z with their current values and
 * calls Hesapla. Hesapla turns function and constant names into single marker characters, folds
 * parentheses back to front, splits each flat piece into Terim tokens and reduces them one
 * precedence level at a time. The result becomes _ans for the next line. The converter shares a
 * group box with the output box: BirimCevAyar swaps which of them is shown, and BirimHesapla
 * rebuilds the conversion list whenever the value or unit changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public class HesapMak : Form
    {
        /// <summary>
        /// Decimal separator written into displayed and copied results by YaizYaz. It is one
        /// character, taken from the settings in Load or from the menu in MenuOndalAyr_Click, and
        /// saved again on close.
        /// </summary>
        string ondalik = ".";
        /// <summary>
        /// Localised label prefix shown before the separator in the settings menu item. LoadLang
        /// sets it, and it has to be set before Load writes menuSonOnda.Text.
        /// </summary>
        string OndalikAyracYaz = "";
        public static string[] Rakamlar = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        /// <summary>
        /// Dimension names for CombBoyut, filled by LoadLang. Their order (length, force, mass,
        /// angle, pressure, energy) must match both br0..br5 and the index switches in
        /// CombBoyut_SelectedIndexChanged and BirimHesapla.
        /// </summary>
        static string[] birimler;
        /// <summary>
        /// Unit names per dimension. Each string must match a case label in BirimHesapla exactly,
        /// because any unit text without a case there throws NotImplementedException.
        /// </summary>
        static string[] br0 = { "mm", "cm", "m", "inch", "feet" };
        static string[] br1 = { "N", "kN", "TonF", "kgF", "kips", "poundF" };
        static string[] br2 = { "kg", "Ton", "pound" };
        static string[] br3 = { "Deg", "Rad" };
        static string[] br4 = { "Pa", "N/m²", "kN/m²", "TonF/m²", "kgF/cm²", "MPa", "GPa", "PSI", "KSI", "pnd/in²", "pnd/ft²" };
        static string[] br5 = { "J", "Nm", "erg", "ft.lbf" };
        /// <summary>
        /// Input history. A line is appended only when it differs, ignoring case and surrounding
        /// spaces, from the latest entry, so repeating the same line with Enter adds nothing.
        /// </summary>
        private Arayuz.List2<string> EnSonlar = new Arayuz.List2<string>();
        /// <summary>
        /// Position in EnSonlar used by the Up and Down keys. Every evaluation sets it to Count,
        /// one past the newest entry, so the first Up shows the newest line.
        /// </summary>
        private int EnSonIndeks;
        /// <summary>
        /// Pending caret move that txtIn_KeyUp applies after the key has been handled: -1 moves the
        /// caret to the start, 1 to the end, 0 does nothing.
        /// </summary>
        private int LastSS;
        /// <summary>
        /// Values stored with the =x, =y and =z commands and substituted for x, y and z in
        /// expressions. They are persisted through the settings between sessions.
        /// </summary>
        private double Sonx, Sony, Sonz;
        /// <summary>
        /// Set to true at the end of FormClosed, so code holding the form can tell that it has been
        /// closed.
        /// </summary>
        public bool Unloaded = false;
        /// <summary>
        /// When true, Load turns on keep-on-top even if the saved setting is off.
        /// </summary>
        public bool TopWindowOnLoad = false;
        /// <summary>
        /// Last result, substituted for the variable a. A failed evaluation resets it to 0, so a
        /// following "a+1" gives 1.
        /// </summary>
        private double _ans;
        public HesapMak(bool TopWindowOnLoad)
            : this()
        {
            // Chains to the parameterless constructor first, so the controls already exist before
            // the flag is stored. Load reads the flag later.
            this.TopWindowOnLoad = TopWindowOnLoad;
        }
        public HesapMak()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. LoadLang must fill birimler before it is added to CombBoyut. Setting
        /// SelectedIndex to 0 raises CombBoyut_SelectedIndexChanged, which fills combBirim and so
        /// triggers BirimHesapla. BirimCevAyar then shows or hides the converter controls.
        /// </summary>
        private void HesapMak_Load(object sender, EventArgs e)
        {
            LoadLang();
            this.MenuUst.Checked = VB6.GetSetting("DorneNor", "Ayarlar", "Ustte", true) || TopWindowOnLoad;
            ondalik = VB6.GetSetting("DorneNor", "Ayarlar", "Ondalik", ".");
            menuSonOnda.Text = OndalikAyracYaz + ondalik;
            // Each saved bound is applied only when it is greater than 200. A stored Left or Top
            // of 200 or less, or a default equal to the current value, leaves the designer layout
            // in place.
            int deger = VB6.GetSetting("DorneNor", "Ayarlar", "Left", this.Left);
            if (deger > 200) this.Left = deger;
            deger = VB6.GetSetting("DorneNor", "Ayarlar", "Top", this.Top);
            if (deger > 200) this.Top = deger;
            deger = VB6.GetSetting("DorneNor", "Ayarlar", "Width", this.Width);
            if (deger > 200) this.Width = deger;
            deger = VB6.GetSetting("DorneNor", "Ayarlar", "Height", this.Height);
            if (deger > 200) this.Height = deger;
            Sonx = VB6.GetSetting("DorneNor", "Ayarlar", "valX", 0.0);
            Sony = VB6.GetSetting("DorneNor", "Ayarlar", "valY", 0.0);
            Sonz = VB6.GetSetting("DorneNor", "Ayarlar", "valZ", 0.0);
            // Load overrides the static default of AngInRad (true). Without a saved value the
            // evaluator starts in degree mode.
            YaziHesaplayici.AngInRad = VB6.GetSetting("DorneNor", "Ayarlar", "derrad", false);
            // rchOut and the converter controls share the same area of groupBox1. Bringing it to
            // the front keeps the output box above them while the converter is hidden.
            rchOut.BringToFront();
            Alwaystop();
            CombBoyut.Items.AddRange(birimler);
            CombBoyut.SelectedIndex = 0;
            BirimCevAyar();
            if (YaziHesaplayici.AngInRad) butDerRad.Text = "Radyan";
            else butDerRad.Text = "Derece";
        }
        /// <summary>
        /// Chooses Turkish texts when the UI culture is exactly "tr-TR" and English otherwise. Both
        /// branches build a new six-item birimler array in the same dimension order.
        /// </summary>
        private void LoadLang()
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
            {
                birimler = new string[6];
                birimler[0] = "Uzunluk";
                birimler[1] = "Kuvvet";
                birimler[2] = "Kütle";
                birimler[3] = "Açı";
                birimler[4] = "Basınç";
                birimler[5] = "Enerji";
                this.Text = "Hesap makinesi";
                dosyaToolStripMenuItem.Text = "Komut";
                MenuBirimCev.Text = "Birim Çevirici";
                MenuWinHes.Text = "Windows Hesap Makinesi";
                MenuCik.Text = "Çıkış";
                ayarlarToolStripMenuItem.Text = "Ayarlar";
                MenuUst.Text = "Üstte Tut";
                OndalikAyracYaz = "Sonuçlarda kullanılacak ondalık ayracı:";
                yardımToolStripMenuItem.Text = "Yardım";
                MenuYarGen.Text = "Genel";
                groupBox1.Text = "İşlemler";
                label1.Text = "Liste tıklandığında:";
                radBr2Veri.Text = "Veri giriş kutusuna";
                radBr2Pano.Text = "Panoya";
                groupBox2.Text = "Veri girişi";
            }
            else
            {
                birimler = new string[6];
                birimler[0] = "Length";
                birimler[1] = "Force";
                birimler[2] = "Mass";
                birimler[3] = "Angle";
                birimler[4] = "Pressure";
                birimler[5] = "Energy";
                this.Text = "Calculator";
                dosyaToolStripMenuItem.Text = "Command";
                MenuBirimCev.Text = "Unit Converter";
                MenuWinHes.Text = "Windows Calculator";
                MenuCik.Text = "Exit";
                ayarlarToolStripMenuItem.Text = "Settings";
                MenuUst.Text = "Keep On Top";
                OndalikAyracYaz = "Tenth sign for outputs:";
                yardımToolStripMenuItem.Text = "Help";
                MenuYarGen.Text = "General";
                groupBox1.Text = "Calculations";
                label1.Text = "When list clicked:";
                radBr2Veri.Text = "To input box";
                radBr2Pano.Text = "To clipboard";
                groupBox2.Text = "Data input";
            }
        }
        /// <summary>
        /// Stores the settings that Load reads back under the same keys. Width and Height are
        /// written only in the Normal window state, so a maximized or minimized size never replaces
        /// the last normal size.
        /// </summary>
        private void HesapMak_FormClosed(object sender, FormClosedEventArgs e)
        {
            VB6.SaveSetting("DorneNor", "Ayarlar", "Ustte", MenuUst.Checked);
            VB6.SaveSetting("DorneNor", "Ayarlar", "Ondalik", ondalik);
            VB6.SaveSetting("DorneNor", "Ayarlar", "Left", this.Left);
            VB6.SaveSetting("DorneNor", "Ayarlar", "Top", this.Top);
            VB6.SaveSetting("DorneNor", "Ayarlar", "valX", Sonx);
            VB6.SaveSetting("DorneNor", "Ayarlar", "valY", Sony);
            VB6.SaveSetting("DorneNor", "Ayarlar", "valZ", Sonz);
            VB6.SaveSetting("DorneNor", "Ayarlar", "derrad", YaziHesaplayici.AngInRad);
            if (WindowState == FormWindowState.Normal)
            {
                VB6.SaveSetting("DorneNor", "Ayarlar", "Width", this.Width);
                VB6.SaveSetting("DorneNor", "Ayarlar", "Height", this.Height);
            }
            this.Unloaded = true;
        }
        /// <summary>
        /// Formats a result with the current culture's ToString and then swaps the separator it
        /// contains for the chosen one. Only the first branch that matches is applied. Example:
        /// with a culture that gives "3,5" and ondalik ".", the result is "3.5". With ondalik ",",
        /// the string is left unchanged.
        /// </summary>
        private string YaizYaz(double deger)
        {
            string s = deger.ToString();
            if (s.Contains(",") && this.ondalik != ",") s = s.Replace(",", ondalik);
            else if (s.Contains(".") && this.ondalik != ".") s = s.Replace(".", ondalik);
            return s;
        }
        private void txtIn_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter handling. When the converter is open, it is first closed through MenuTi_Click,
            // and the typed text is still processed below.
            if (e.KeyCode == (Keys.Return))
            {
                if (MenuBirimCev.Checked) MenuTi_Click(MenuBirimCev, e);
                // Commands are compared after trimming and lowercasing, so " C " also copies the
                // last result. The copied text uses the chosen separator through YaizYaz.
                if (txtIn.Text.Trim().ToLower() == "c")
                {
                    Clipboard.SetText(YaizYaz(_ans));
                }
                else if (txtIn.Text.Trim().ToLower() == "=x")
                {
                    // "=x" stores the last result in x. Sonx is shown with the culture's own
                    // formatting, not through YaizYaz.
                    Sonx = _ans;
                    rchOut.AppendText("      x=" + Sonx + "      \n");
                    // Moving the selection to the end before ScrollToCaret keeps the newest output
                    // line in view. The same pair of steps follows every append.
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else if (txtIn.Text.Trim().ToLower() == "=y")
                {
                    Sony = _ans;
                    rchOut.AppendText("      y=" + Sony + "      \n");
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else if (txtIn.Text.Trim().ToLower() == "=z")
                {
                    Sonz = _ans;
                    rchOut.AppendText("      z=" + Sonz + "      \n");
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else if (txtIn.Text.Trim().ToLower() == "x")
                {
                    rchOut.AppendText("      x=" + Sonx + "      \n");
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else if (txtIn.Text.Trim().ToLower() == "y")
                {
                    rchOut.AppendText("      y=" + Sony + "      \n");
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else if (txtIn.Text.Trim().ToLower() == "z")
                {
                    rchOut.AppendText("      z=" + Sonz + "      \n");
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
                else
                {
                    // An empty Enter re-runs the newest history line. With an empty history it
                    // does nothing at all.
                    if (txtIn.Text.Trim() == "")
                    {
                        if (EnSonlar.Count == 0) return;
                        txtIn.Text = EnSonlar.Last;
                    }
                    bool EklenecekMi = true;
                    if (EnSonlar.Count > 0)
                    {
                        EklenecekMi = (EnSonlar.Last.Trim().ToLower() != txtIn.Text.Trim().ToLower());
                    }
                    if (EklenecekMi)
                        EnSonlar.Add(txtIn.Text);
                    // Resets browsing so the next Up starts from the newest entry again.
                    EnSonIndeks = EnSonlar.Count;
                    // Selection colours set before AppendText apply to the appended text, so the
                    // echoed input shows grey and the result gets a green-yellow background.
                    rchOut.SelectionColor = Color.Gray;
                    rchOut.AppendText("> " + EnSonlar.Last + "\n");
                    // Line breaks and spaces are removed before evaluation, so "2 x" is read as
                    // "2x".
                    string y = EnSonlar.Last.Replace(Arayuz.nl, "").Replace(" ", "");
                    // Substitutes a, x, y and z with their current values written as
                    // culture-formatted strings. Example: with _ans = -3, the input "2*a" becomes
                    // "2*-3" and evaluates to -6.
                    _ans = YaziHesaplayici.FonkHes(y, new string[] { "a", "x", "y", "z" }, new string[] { _ans.ToString(), Sonx.ToString(), Sony.ToString(), Sonz.ToString() });
                    // NaN or infinity counts as a failure. For example, 1/0 shows the red message
                    // and resets _ans to 0.
                    if (YaziHesaplayici.SayiMi(_ans))
                    {
                        rchOut.SelectionBackColor = Color.GreenYellow;
                        rchOut.AppendText("      " + YaizYaz(_ans) + "      \n");
                    }
                    else
                    {
                        _ans = 0;
                        rchOut.SelectionColor = Color.Red;
                        rchOut.AppendText("      Denklem çözülemedi\n");
                    }
                    // Clears the selection and moves the caret to the end, so the colours set
                    // above do not carry over to the next append.
                    rchOut.SelectionLength = 0;
                    rchOut.SelectionStart = rchOut.Text.Length;
                    rchOut.ScrollToCaret();
                }
            }
            else if (e.KeyCode == (Keys.Up))
            {
                if (EnSonlar.Count == 0) return;
                // Up moves back through the history and stops at the oldest entry (index 0)
                // instead of wrapping.
                EnSonIndeks--;
                if (EnSonIndeks < 0) EnSonIndeks = 0;
                txtIn.Text = EnSonlar[EnSonIndeks];
                // Asks KeyUp to put the caret at the end of the recalled text after the TextBox
                // has handled the arrow key itself.
                LastSS = 1;
            }
            else if (e.KeyCode == (Keys.Down))
            {
                if (EnSonlar.Count == 0) return;
                // Down moves forward and stops at the newest entry. After an evaluation
                // EnSonIndeks is Count, so the first Down is clamped to Count-1 and shows the
                // newest entry.
                EnSonIndeks++;
                if (EnSonIndeks >= EnSonlar.Count) EnSonIndeks = EnSonlar.Count - 1;
                txtIn.Text = EnSonlar[EnSonIndeks];
                LastSS = 1;
            }
            else if (e.KeyCode == (Keys.Right))
            {
                // Right at the end of the text sets -1, so KeyUp moves the caret to the start.
                // Left at the start does the opposite, and together they let the caret wrap
                // around.
                if (txtIn.SelectionStart == txtIn.Text.Length) LastSS = -1;
            }
            else if (e.KeyCode == (Keys.Left))
            {
                if (txtIn.SelectionStart == 0) LastSS = 1;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Escape();
            }
        }
        /// <summary>
        /// Escape first leaves converter mode. Only when the converter is already closed does it
        /// close the window.
        /// </summary>
        private void Escape()
        {
            if (MenuBirimCev.Checked)
            {
                MenuBirimCev.Checked = false;
                BirimCevAyar();
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Runs after KeyDown. Clearing the text on Enter here, rather than in KeyDown, lets
        /// KeyDown read txtIn.Text throughout evaluation.
        /// </summary>
        private void txtIn_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys.Return))
            {
                txtIn.Text = "";
            }
            switch (LastSS)
            {
                case -1:
                    txtIn.SelectionStart = 0;
                    LastSS = 0;
                    break;
                case 1:
                    txtIn.SelectionStart = txtIn.Text.Length;
                    LastSS = 0;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// When the first character typed is +, *, / or ^, prefixes "a" so the line continues from
        /// the last result. Example: typing "*" gives "a*". The minus sign is not included, so a
        /// leading "-" still starts a negative number. The text assignment raises this event again,
        /// but the length is then 2, so nothing more happens.
        /// </summary>
        private void txtIn_TextChanged(object sender, EventArgs e)
        {
            if (txtIn.Text.Length == 1)
            {
                switch (txtIn.Text)
                {
                    case "+":
                    case "*":
                    case "/":
                    case "^":
                        txtIn.Text = "a" + txtIn.Text;
                        txtIn.SelectionStart = txtIn.Text.Length;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// One handler serves several menu items and picks its action by comparing sender. Other
        /// methods call it with MenuBirimCev to toggle the converter.
        /// </summary>
        private void MenuTi_Click(object sender, EventArgs e)
        {
            if (sender.Equals(MenuUst))
            {
                MenuUst.Checked = !MenuUst.Checked;
                Alwaystop();
            }
            else if (sender.Equals(MenuCik))
            {
                Close();
            }
            else if (sender.Equals(MenuWinHes))
            {
                VB6.ShellExecute("calc.exe");
            }
            else if (sender.Equals(MenuYarGen))
            {
                string mesaj = FonkLis;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
                {
                    mesaj += Arayuz.nl + "• c komutu ile son elde edilen sonuç kopyalanır, a değişkeni ile son sonuç yeni denklemde kullanılır.";
                }
                else
                {
                    mesaj += Arayuz.nl + "• c command copies last result, a is used as last answer.";
                }
                // Turns TopMost off while the help dialog is open, then Alwaystop restores it from
                // the keep-on-top menu item and the window state.
                TopMost = false;
                DialogBox.MessageBox(mesaj, "Örnek Yazılım - www.ornekyazilim.example");
                Alwaystop();
            }
            else if (sender.Equals(MenuBirimCev))
            {
                MenuBirimCev.Checked = !MenuBirimCev.Checked;
                BirimCevAyar();
            }
        }
        private void butBrmKAp_Click(object sender, EventArgs e)
        {
            MenuTi_Click(MenuBirimCev, e);
        }
        /// <summary>
        /// Every control in groupBox1 except rchOut belongs to the converter, so one flag hides the
        /// output box and shows the converter or the reverse. Focus goes to the input of whichever
        /// mode is now visible.
        /// </summary>
        public void BirimCevAyar()
        {
            foreach (Control item in groupBox1.Controls)
            {
                if (item.Equals(rchOut))
                {
                    item.Visible = !MenuBirimCev.Checked;
                }
                else
                {
                    item.Visible = MenuBirimCev.Checked;
                }
            }
            if (MenuBirimCev.Checked)
                txtBrmCev.Focus();
            else
                txtIn.Focus();
        }
        /// <summary>
        /// Builds the help text in the UI language each time it is read. MenuTi_Click adds the c
        /// and a notes to it.
        /// </summary>
        public static string FonkLis
        {
            get
            {
                string mesaj;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
                {
                    mesaj = "• Kullanılabilecek fonksiyonlar:sin, cos, tan, e, ln, log, atan, sinh, cosh";
                    mesaj += Arayuz.nl + "• Kullanılabilecek işlemler: + - * / ^";
                    mesaj += Arayuz.nl + "• Kullanılabilecek sabitler: pi, ln1, dr, rd";
                    mesaj += Arayuz.nl + "• Parantezler kullanılabilir.";
                    mesaj += Arayuz.nl + "• Fonksiyonlar çağrılırken parantez kullanma zorunluluğu yoktur. 4*atan1 in değeri de pi dir.";
                    mesaj += Arayuz.nl + "• e fonksiyonu 10 üzeri demektir. Örneğin e4 nin değeri 10000 eder";
                    mesaj += Arayuz.nl + "• ln1 sabiti doğal logaritma tabanıdır. ln(ln1)=1 dir";
                    mesaj += Arayuz.nl + "• dr ve rd sabitleri derece<>radyan dönüşümü için kullanılır. pi*rd=180 ve 180*dr=pi dir.";
                    mesaj += Arayuz.nl + "• Sayıyı takip eden sabitler çarpılır. 2pi = 6,2831 eder, fakat pi2 geçersizdir. Bu özellik değişkenlerde kullanılmaz";
                    mesaj += Arayuz.nl + "• Şu şekilde fonksiyonlar geçerlidir:  2+3*(5*(7+2)+3*(5/2))-tan(ln(4)*2^sin(pi/4))";
                }
                else
                {
                    mesaj = "• Functions available:sin, cos, tan, e, ln, log, atan, sinh, cosh";
                    mesaj += Arayuz.nl + "• Operators available: + - * / ^ ( )";
                    mesaj += Arayuz.nl + "• Constants available: pi, ln1, dr, rd";
                    mesaj += Arayuz.nl + "• You don't need to use paranthesis for functions, 4*atan1 is equal to pi.";
                    mesaj += Arayuz.nl + "• e means 10 power,ex: e4 is equal to 10000";
                    mesaj += Arayuz.nl + "• ln(ln1) is equal to 1";
                    mesaj += Arayuz.nl + "• You can use dr and rd constants to convert degrees<>radians. pi*rd=180 and 180*dr=pi.";
                    mesaj += Arayuz.nl + "• If a number is followed by a constant, they are multiplied: 2pi = 6,2831. Revers is invalid: pi2 (invalid)";
                    mesaj += Arayuz.nl + "• An example function:  2+3*(5*(7+2)+3*(5/2))-tan(ln(4)*2^sin(pi/4))";
                }
                return mesaj;
            }
        }
        private void HesapMak_Resize(object sender, EventArgs e)
        {
            Alwaystop();
        }
        /// <summary>
        /// Keep-on-top is applied only in the Normal window state. Maximized and minimized windows
        /// are never topmost. Resize calls this method, so state changes take effect immediately.
        /// </summary>
        private void Alwaystop()
        {
            switch (WindowState)
            {
                case FormWindowState.Maximized:
                    TopMost = false;
                    break;
                case FormWindowState.Minimized:
                    TopMost = false;
                    break;
                case FormWindowState.Normal:
                    TopMost = MenuUst.Checked;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Refills the unit list for the selected dimension and selects its first unit. That
        /// selection raises combBirim's events, which run BirimHesapla. Index values 0 to 5 follow
        /// the order of birimler.
        /// </summary>
        private void CombBoyut_SelectedIndexChanged(object sender, EventArgs e)
        {
            combBirim.Items.Clear();
            switch (CombBoyut.SelectedIndex) // boyut
            {
                case 0:
                    combBirim.Items.AddRange(br0);
                    break;
                case 1:
                    combBirim.Items.AddRange(br1);
                    break;
                case 2:
                    combBirim.Items.AddRange(br2);
                    break;
                case 3:
                    combBirim.Items.AddRange(br3);
                    break;
                case 4:
                    combBirim.Items.AddRange(br4);
                    break;
                case 5:
                    combBirim.Items.AddRange(br5);
                    break;
                default:
                    throw new NotImplementedException();
            }
            combBirim.SelectedIndex = 0;
        }
        /// <summary>
        /// Converts through a base unit: the input divided by the source unit's factor gives the
        /// base amount, and multiplying by the target factor gives the result. Example: 50 cm with
        /// bolen 100 and carpan 1000 gives 500 mm.
        /// </summary>
        private static string Hesapla(double deger, double bolen, double carpan)
        {
            return (deger * carpan / bolen).ToString();
        }
        private static string Hesapla(Control kutu, double bolen, double carpan)
        {
            return (MyM.SayiYap(kutu.Text) * carpan / bolen).ToString();
        }
        private static string Hesapla(string yazi, double bolen, double carpan)
        {
            return (MyM.SayiYap(yazi) * carpan / bolen).ToString();
        }
        /// <summary>
        /// Wired to the value box text and to both the selection and text of combBirim, so the list
        /// is rebuilt on each edit. Each factor is how many of that unit make one base unit (m, N,
        /// kg, Pa or J). The source factor is found first, then one line is added per target unit.
        /// </summary>
        private void BirimHesapla(object sender, EventArgs e)
        {
            double percentage = MyM.SayiYap(txtBrmCev);
            lstBrmCev.Items.Clear();
            double dL, dk, dM, dP;
            switch (CombBoyut.SelectedIndex)// boyut
            {
                case 0:
                    // Length factors are per metre. Example: 2 feet with dL 3.28083 is 0.6096 m,
                    // which gives about 24 inch with factor 39.36996.
                    switch (combBirim.Text) //uzunluk
                    {
                        case "mm":
                            dL = 1000;
                            break;
                        case "cm":
                            dL = 100;
                            break;
                        case "m":
                            dL = 1;
                            break;
                        case "inch":
                            dL = 39.36996;
                            break;
                        case "feet":
                            dL = 3.28083;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    lstBrmCev.Items.Add(Hesapla(percentage, dL, 1000) + " mm"); // mm
                    lstBrmCev.Items.Add(Hesapla(percentage, dL, 100) + " cm"); // cm
                    lstBrmCev.Items.Add(Hesapla(percentage, dL, 1) + " m"); // m
                    lstBrmCev.Items.Add(Hesapla(percentage, dL, 39.36996) + " inch"); // inch
                    lstBrmCev.Items.Add(Hesapla(percentage, dL, 3.28083) + " feet"); // feet
                    break;
                case 1:
                    // Force factors are per newton. Example: 1 kN with dk 0.001 gives 1000 N and
                    // about 101.97 kgF.
                    switch (combBirim.Text)// kuvvet
                    {
                        case "N":
                            dk = 1;
                            break;
                        case "kN":
                            dk = 0.001;
                            break;
                        case "TonF":
                            dk = 0.0001019716;
                            break;
                        case "kgF":
                            dk = 0.1019716;
                            break;
                        case "kips":
                            dk = 0.0002248089;
                            break;
                        case "poundF":
                            dk = 0.2248089;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 1) + " N"); // N
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 0.001) + " kN"); // kN
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 0.0001019716) + " TonF"); // TonF
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 0.1019716) + " kgF"); // kgF
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 0.0002248089) + " kips"); // kips
                    lstBrmCev.Items.Add(Hesapla(percentage, dk, 0.2248089) + " poundF"); // poundF
                    break;
                case 2:
                    // Mass factors are per kilogram. The pound line's label reads pound(lbm), so
                    // the value split in lstBrmCev_MouseClick still ends at the first space.
                    switch (combBirim.Text)// kütle
                    {
                        case "kg":
                            dM = 1;
                            break;
                        case "Ton":
                            dM = 0.001;
                            break;
                        case "pound":
                            dM = 2.20462;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    lstBrmCev.Items.Add(Hesapla(percentage, dM, 1) + " kg"); // kg
                    lstBrmCev.Items.Add(Hesapla(percentage, dM, 0.001) + " Ton"); // Ton
                    lstBrmCev.Items.Add(Hesapla(percentage, dM, 2.20462) + " pound(lbm)"); // pound
                    break;
                case 3:
                    // Angles use direct formulas instead of factors. Degrees are multiplied by
                    // Vec2.Dgr2Rad, and radians by 57.29577951308232 (180/π), so 1 Rad shows as
                    // about 57.3 Deg.
                    switch (combBirim.Text) // Açı
                    {
                        case "Deg":
                            lstBrmCev.Items.Add(percentage + " Deg"); //Deg
                            lstBrmCev.Items.Add(percentage * Vec2.Dgr2Rad + " Rad"); //Rad
                            break;
                        case "Rad":
                            lstBrmCev.Items.Add(percentage * 57.2957795130823208 + " Deg"); //Deg
                            lstBrmCev.Items.Add(percentage + " Rad"); //Rad
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
                case 4:
                    // Pressure factors are per pascal. Pa and N/m² share factor 1 and give the
                    // same output lines. Example: 1 MPa with dP 0.000001 gives 1,000,000 Pa.
                    switch (combBirim.Text) // Basınç
                    {
                        case "Pa":
                        case "N/m²":
                            dP = 1;
                            break;
                        case "kN/m²":
                            dP = 0.001;
                            break;
                        case "TonF/m²":
                            dP = 0.0001019716;
                            break;
                        case "kgF/cm²":
                            dP = 0.00001019716;
                            break;
                        case "MPa":
                            dP = 0.000001;
                            break;
                        case "GPa":
                            dP = 0.000000001;
                            break;
                        case "PSI":
                            dP = 0.0001450377;
                            break;
                        case "KSI":
                            dP = 0.0000001450377;
                            break;
                        case "pnd/in²":
                            dP = 0.0001450377;
                            break;
                        case "pnd/ft²":
                            dP = 0.02088543;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 1) + " Pa"); // Pa
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 1) + " N/m²"); // N/m²
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.001) + " kN/m²"); // kN/m²
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.0001019716) + " TonF/m²"); // TonF/m²
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.00001019716) + " kgF/cm²"); // kgF/cm²
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.000001) + " MPa"); // MPa
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.000000001) + " GPa"); // GPa
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.0001450377) + " PSI"); // PSI
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.0000001450377) + " KSI"); // KSI
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.0001450377) + " pnd/in²"); // pound/in²
                    lstBrmCev.Items.Add(Hesapla(percentage, dP, 0.02088543) + " pnd/ft²"); // pound/ft²
                    break;
                // Energy factors are per joule. J and Nm share factor 1. Example: 1 J gives
                // 10,000,000 erg and about 0.7376 ft.lbf.
                case 5: // enerji Nm
                    double dE;
                    switch (combBirim.Text) // Enerji
                    {
                        case "J":
                        case "Nm":
                            dE = 1;
                            break;
                        case "erg":
                            dE = 10000000;
                            break;
                        case "ft.lbf":
                            dE = 0.7375621;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    lstBrmCev.Items.Add(Hesapla(percentage, dE, 1) + " J"); // J
                    lstBrmCev.Items.Add(Hesapla(percentage, dE, 1) + " Nm"); // Nm
                    lstBrmCev.Items.Add(Hesapla(percentage, dE, 10000000) + " erg"); // erg
                    lstBrmCev.Items.Add(Hesapla(percentage, dE, 0.7375621) + " ft.lbf"); // ft.lbf
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Each list line is "value unit", so the text before the first space is the number. In
        /// input-box mode the number replaces the input text even when it is empty. The clipboard
        /// is written only when the number is non-empty.
        /// </summary>
        private void lstBrmCev_MouseClick(object sender, MouseEventArgs e)
        {
            string s = lstBrmCev.Text.Split(new char[] { ' ' })[0];
            if (radBr2Veri.Checked)
            {
                txtIn.Text = s;
            }
            else if (s != "")
            {
                Clipboard.SetText(s);
            }
        }
        /// <summary>
        /// On activation, focuses the input of the mode that is currently shown, so typing goes
        /// straight to the calculator line or the converter value.
        /// </summary>
        private void Activatsyon(object sender, EventArgs e)
        {
            if (MenuBirimCev.Checked)
            {
                txtBrmCev.Focus();
            }
            else
            {
                txtIn.Focus();
            }
        }
        /// <summary>
        /// Toggles the shared degree/radian flag used by sin, cos, tan and atan in every later
        /// evaluation. FormClosed saves the flag.
        /// </summary>
        private void butDerRad_Click(object sender, EventArgs e)
        {
            YaziHesaplayici.AngInRad = !YaziHesaplayici.AngInRad;
            if (YaziHesaplayici.AngInRad)
            {
                butDerRad.Text = "Radyan";
            }
            else
            {
                butDerRad.Text = "Derece";
            }
        }
        /// <summary>
        /// Handles drops on the input box and the form. Dropped text is parsed with MyM.SayiYap,
        /// and a value of 0 is ignored. Otherwise the number is appended so it cannot merge with a
        /// trailing number: "12" plus a dropped 5 gives "12+5", while "12*" plus 5 gives "12*5".
        /// Any exception is swallowed and the drop has no effect.
        /// </summary>
        private void rchOut_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string s = (string)e.Data.GetData(DataFormats.Text);
                double d = MyM.SayiYap(s);
                if (d != 0)
                {
                    string c = txtIn.Text.Trim();
                    if (c == "")
                    {
                        txtIn.Text = d.ToString();
                    }
                    else
                    {
                        string d1 = VB6.Right(c, 1);
                        switch (d1)
                        {
                            case "0":
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                            case "5":
                            case "6":
                            case "7":
                            case "8":
                            case "9":
                                txtIn.Text = c + "+" + d.ToString();
                                break;
                            default:
                                txtIn.Text = c + d.ToString();
                                break;
                        }
                    }
                    // Puts the caret after the inserted number, ready for further typing.
                    txtIn.Select(txtIn.Text.Length, 0);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Accepts a drag only when it carries text, and shows the copy cursor for it. Anything
        /// else is refused before DragDrop runs.
        /// </summary>
        private void rchOut_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Asks for the separator with the current one as the default. A blank answer keeps it.
        /// Otherwise only the first character is used, so entering ", " sets ",".
        /// </summary>
        private void MenuOndalAyr_Click(object sender, EventArgs e)
        {
            string s = System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR" ? "Sonuçlarda kullanılacak ondalık ayracını seçin" : "Specify the tenth sign for outputs";
            string r = DialogBox.InputBox(s, "", this.ondalik).Trim();
            if (r == "")
            {
                return;
            }
            ondalik = r.Substring(0, 1);
            menuSonOnda.Text = OndalikAyracYaz + ondalik;
        }
        /// <summary>
        /// Attached to the converter controls, so Escape there behaves as it does in the input box.
        /// </summary>
        private void LstTum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Escape();
            }
        }
        /// <summary>
        /// Disposes the designer container when there is one, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region EklIndirilsin
        /// <summary>
        /// Creates and lays out the controls and wires their events. Both the value box and
        /// combBirim's selection and text events run BirimHesapla. Drag events on txtIn and on the
        /// form both go to the rchOut_ handlers. The form's Load, Activated, Resize and FormClosed
        /// events run the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HesapMak));
            this.rchOut = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dosyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuBirimCev = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuWinHes = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCik = new System.Windows.Forms.ToolStripMenuItem();
            this.ayarlarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUst = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSonOnda = new System.Windows.Forms.ToolStripMenuItem();
            this.yardımToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuYarGen = new System.Windows.Forms.ToolStripMenuItem();
            this.butDerRad = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radBr2Pano = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radBr2Veri = new System.Windows.Forms.RadioButton();
            this.butBrmKAp = new System.Windows.Forms.Button();
            this.lstBrmCev = new System.Windows.Forms.ListBox();
            this.combBirim = new System.Windows.Forms.ComboBox();
            this.CombBoyut = new System.Windows.Forms.ComboBox();
            this.txtBrmCev = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtIn = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rchOut
            // 
            this.rchOut.BackColor = System.Drawing.Color.White;
            this.rchOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rchOut.Location = new System.Drawing.Point(3, 16);
            this.rchOut.Name = "rchOut";
            this.rchOut.ReadOnly = true;
            this.rchOut.Size = new System.Drawing.Size(366, 236);
            this.rchOut.TabIndex = 1;
            this.rchOut.TabStop = false;
            this.rchOut.Text = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dosyaToolStripMenuItem,
            this.ayarlarToolStripMenuItem,
            this.yardımToolStripMenuItem,
            this.butDerRad});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(372, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dosyaToolStripMenuItem
            // 
            this.dosyaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuBirimCev,
            this.MenuWinHes,
            this.MenuCik});
            this.dosyaToolStripMenuItem.Name = "dosyaToolStripMenuItem";
            this.dosyaToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.dosyaToolStripMenuItem.Text = "Komut";
            // 
            // MenuBirimCev
            // 
            this.MenuBirimCev.Name = "MenuBirimCev";
            this.MenuBirimCev.Size = new System.Drawing.Size(209, 22);
            this.MenuBirimCev.Text = "Birim Çevirici";
            this.MenuBirimCev.Click += new System.EventHandler(this.MenuTi_Click);
            // 
            // MenuWinHes
            // 
            this.MenuWinHes.Name = "MenuWinHes";
            this.MenuWinHes.Size = new System.Drawing.Size(209, 22);
            this.MenuWinHes.Text = "Windows Hesap Makinesi";
            this.MenuWinHes.Click += new System.EventHandler(this.MenuTi_Click);
            // 
            // MenuCik
            // 
            this.MenuCik.Name = "MenuCik";
            this.MenuCik.Size = new System.Drawing.Size(209, 22);
            this.MenuCik.Text = "Çıkış";
            this.MenuCik.Click += new System.EventHandler(this.MenuTi_Click);
            // 
            // ayarlarToolStripMenuItem
            // 
            this.ayarlarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuUst,
            this.menuSonOnda});
            this.ayarlarToolStripMenuItem.Name = "ayarlarToolStripMenuItem";
            this.ayarlarToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.ayarlarToolStripMenuItem.Text = "Ayarlar";
            // 
            // MenuUst
            // 
            this.MenuUst.Name = "MenuUst";
            this.MenuUst.Size = new System.Drawing.Size(269, 22);
            this.MenuUst.Text = "Üste tut";
            this.MenuUst.Click += new System.EventHandler(this.MenuTi_Click);
            // 
            // menuSonOnda
            // 
            this.menuSonOnda.Name = "menuSonOnda";
            this.menuSonOnda.Size = new System.Drawing.Size(269, 22);
            this.menuSonOnda.Text = "Sonuçlarda kullanılan ondalık ayracı: ";
            this.menuSonOnda.Click += new System.EventHandler(this.MenuOndalAyr_Click);
            // 
            // yardımToolStripMenuItem
            // 
            this.yardımToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuYarGen});
            this.yardımToolStripMenuItem.Name = "yardımToolStripMenuItem";
            this.yardımToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.yardımToolStripMenuItem.Text = "Yardım";
            // 
            // MenuYarGen
            // 
            this.MenuYarGen.Name = "MenuYarGen";
            this.MenuYarGen.Size = new System.Drawing.Size(104, 22);
            this.MenuYarGen.Text = "Genel";
            this.MenuYarGen.Click += new System.EventHandler(this.MenuTi_Click);
            // 
            // butDerRad
            // 
            this.butDerRad.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.butDerRad.Name = "ButDerRad";
            this.butDerRad.Size = new System.Drawing.Size(57, 20);
            this.butDerRad.Text = "DerRad";
            this.butDerRad.Click += new System.EventHandler(this.butDerRad_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radBr2Pano);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radBr2Veri);
            this.groupBox1.Controls.Add(this.butBrmKAp);
            this.groupBox1.Controls.Add(this.lstBrmCev);
            this.groupBox1.Controls.Add(this.combBirim);
            this.groupBox1.Controls.Add(this.CombBoyut);
            this.groupBox1.Controls.Add(this.txtBrmCev);
            this.groupBox1.Controls.Add(this.rchOut);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(372, 255);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "İşlemler";
            // 
            // radBr2Pano
            // 
            this.radBr2Pano.AutoSize = true;
            this.radBr2Pano.Location = new System.Drawing.Point(231, 45);
            this.radBr2Pano.Name = "radBr2Pano";
            this.radBr2Pano.Size = new System.Drawing.Size(61, 17);
            this.radBr2Pano.TabIndex = 9;
            this.radBr2Pano.TabStop = true;
            this.radBr2Pano.Text = "Panoya";
            this.radBr2Pano.UseVisualStyleBackColor = true;
            this.radBr2Pano.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Liste tıklanınca";
            // 
            // radBr2Veri
            // 
            this.radBr2Veri.AutoSize = true;
            this.radBr2Veri.Checked = true;
            this.radBr2Veri.Location = new System.Drawing.Point(114, 45);
            this.radBr2Veri.Name = "radBr2Veri";
            this.radBr2Veri.Size = new System.Drawing.Size(111, 17);
            this.radBr2Veri.TabIndex = 7;
            this.radBr2Veri.TabStop = true;
            this.radBr2Veri.Text = "Veri giriş kutusuna";
            this.radBr2Veri.UseVisualStyleBackColor = true;
            this.radBr2Veri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // butBrmKAp
            // 
            this.butBrmKAp.Location = new System.Drawing.Point(340, 17);
            this.butBrmKAp.Name = "butBrmKAp";
            this.butBrmKAp.Size = new System.Drawing.Size(24, 21);
            this.butBrmKAp.TabIndex = 6;
            this.butBrmKAp.Text = "X";
            this.butBrmKAp.UseVisualStyleBackColor = true;
            this.butBrmKAp.Click += new System.EventHandler(this.butBrmKAp_Click);
            // 
            // lstBrmCev
            // 
            this.lstBrmCev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBrmCev.FormattingEnabled = true;
            this.lstBrmCev.Location = new System.Drawing.Point(8, 71);
            this.lstBrmCev.Name = "lstBrmCev";
            this.lstBrmCev.Size = new System.Drawing.Size(356, 173);
            this.lstBrmCev.TabIndex = 5;
            this.lstBrmCev.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstBrmCev_MouseClick);
            this.lstBrmCev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // combBirim
            // 
            this.combBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combBirim.FormattingEnabled = true;
            this.combBirim.Location = new System.Drawing.Point(227, 18);
            this.combBirim.Name = "combBirim";
            this.combBirim.Size = new System.Drawing.Size(111, 21);
            this.combBirim.TabIndex = 4;
            this.combBirim.SelectedIndexChanged += new System.EventHandler(this.BirimHesapla);
            this.combBirim.TextChanged += new System.EventHandler(this.BirimHesapla);
            this.combBirim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // CombBoyut
            // 
            this.CombBoyut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombBoyut.FormattingEnabled = true;
            this.CombBoyut.Location = new System.Drawing.Point(114, 18);
            this.CombBoyut.Name = "CombBoyut";
            this.CombBoyut.Size = new System.Drawing.Size(107, 21);
            this.CombBoyut.TabIndex = 3;
            this.CombBoyut.SelectedIndexChanged += new System.EventHandler(this.CombBoyut_SelectedIndexChanged);
            this.CombBoyut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // txtBrmCev
            // 
            this.txtBrmCev.Location = new System.Drawing.Point(8, 18);
            this.txtBrmCev.Name = "txtBrmCev";
            this.txtBrmCev.Size = new System.Drawing.Size(100, 20);
            this.txtBrmCev.TabIndex = 2;
            this.txtBrmCev.TextChanged += new System.EventHandler(this.BirimHesapla);
            this.txtBrmCev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstTum_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtIn);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 279);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(372, 44);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Veri girişi";
            // 
            // txtIn
            // 
            this.txtIn.AllowDrop = true;
            this.txtIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtIn.Location = new System.Drawing.Point(3, 16);
            this.txtIn.Name = "txtIn";
            this.txtIn.Size = new System.Drawing.Size(366, 24);
            this.txtIn.TabIndex = 0;
            this.txtIn.TextChanged += new System.EventHandler(this.txtIn_TextChanged);
            this.txtIn.DragDrop += new System.Windows.Forms.DragEventHandler(this.rchOut_DragDrop);
            this.txtIn.DragEnter += new System.Windows.Forms.DragEventHandler(this.rchOut_DragEnter);
            this.txtIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIn_KeyDown);
            this.txtIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIn_KeyUp);
            // 
            // HesapMak
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 323);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(380, 350);
            this.Name = "HesapMak";
            this.Text = "Hesap Makinesi";
            this.Activated += new System.EventHandler(this.Activatsyon);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HesapMak_FormClosed);
            this.Load += new System.EventHandler(this.HesapMak_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.rchOut_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.rchOut_DragEnter);
            this.Resize += new System.EventHandler(this.HesapMak_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Not assigned in InitializeComponent, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rchOut;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dosyaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuCik;
        private System.Windows.Forms.ToolStripMenuItem ayarlarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuUst;
        private System.Windows.Forms.ToolStripMenuItem yardımToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuYarGen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtIn;
        private System.Windows.Forms.TextBox txtBrmCev;
        private System.Windows.Forms.ComboBox CombBoyut;
        private System.Windows.Forms.ComboBox combBirim;
        private System.Windows.Forms.ListBox lstBrmCev;
        private System.Windows.Forms.Button butBrmKAp;
        private System.Windows.Forms.RadioButton radBr2Pano;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radBr2Veri;
        private System.Windows.Forms.ToolStripMenuItem MenuWinHes;
        private System.Windows.Forms.ToolStripMenuItem butDerRad;
        /// <summary>
        /// Public, unlike the other controls, so code holding the form can read or toggle converter
        /// mode.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem MenuBirimCev;
        private System.Windows.Forms.ToolStripMenuItem menuSonOnda;
        #endregion
        #region YaziHesaplayici
        /// <summary>
        /// Evaluates an expression string in stages. FonkDegis turns names into marker characters.
        /// ParantezCoz folds parentheses into plain text. DenklemOlustur turns each flat piece into
        /// a Terim list. Sonuc reduces that list. Failures surface as NaN rather than exceptions.
        /// </summary>
        public static class YaziHesaplayici
        {
            /// <summary>
            /// Shared by all callers. The form loads and saves it, so the angle mode is global.
            /// </summary>
            public static bool AngInRad = true;
            /// <summary>
            /// True only for finite numbers. Both NaN and positive or negative infinity count as
            /// failed results.
            /// </summary>
            public static bool SayiMi(double Deger)
            {
                return !(double.IsNaN(Deger) || double.IsInfinity(Deger));
            }
            /// <summary>
            /// Lowercases the text and removes spaces, then replaces each name with a one-character
            /// marker that DenklemOlustur switches on. Longer names go first because they contain
            /// shorter ones: "atan" before "tan", "sinh" and "cosh" before "sin" and "cos", "ln1"
            /// before "ln". Any "e" left at the end becomes the power-of-ten marker, and "!"
            /// becomes the MyM.Facto marker.
            /// </summary>
            private static string FonkDegis(string Denklem)
            {
                string s = Denklem.Replace(" ", "").ToLower().Replace("atan", 'é'.ToString());
                s = s.Replace("sinh", 'ê'.ToString());
                s = s.Replace("cosh", 'ë'.ToString());
                s = s.Replace("sin", 'à'.ToString());
                s = s.Replace("cos", 'á'.ToString());
                s = s.Replace("tan", 'â'.ToString());
                s = s.Replace("pi", 'ã'.ToString());
                s = s.Replace("dr", 'í'.ToString());
                s = s.Replace("rd", 'î'.ToString());
                s = s.Replace("ln1", 'å'.ToString());
                s = s.Replace("ln", 'æ'.ToString());
                s = s.Replace("log", 'è'.ToString());
                s = s.Replace("e", 'ì'.ToString());
                s = s.Replace("!", 'ï'.ToString());
                return s;
            }
            /// <summary>
            /// Empty input after FonkDegis returns 0. Any exception while parsing or reducing, or a
            /// non-finite result, returns NaN.
            /// </summary>
            public static double Hesapla(string Denklem)
            {
                string Y = FonkDegis(Denklem);
                if (Y.Length == 0)
                {
                    return 0;
                }
                try
                {
                    // DenklemOlustur turns an empty piece into NaN, so "()" becomes "(0)" to make
                    // empty parentheses count as zero.
                    Y = Y.Replace("()", "(0)");
                    double Y2S;
                    Y2S = ParantezCoz(Y.ToCharArray());
                    if (SayiMi(Y2S))
                    {
                        return Y2S;
                    }
                    return double.NaN;
                }
                catch
                {
                    return double.NaN;
                }
            }
            /// <summary>
            /// Splits the text at every parenthesis into pieces, with ParantezAcik recording
            /// whether each break was an opening (true) or closing (false) parenthesis. Piece k is
            /// the text before break k, and the last piece is the text after the final break. The
            /// loop then works back from the last opening parenthesis. Because no opening
            /// parenthesis follows it, its content piece contains no nested parentheses.
            /// </summary>
            private static double ParantezCoz(char[] Karakterler)
            {
                List<string> Parcalar = new List<string>();
                List<bool> ParantezAcik = new List<bool>();
                string Parca = "";
                // Bölüme Ayırma
                foreach (char c in Karakterler)
                {
                    switch (c)
                    {
                        case '(':
                            Parcalar.Add(Parca);
                            Parca = "";
                            ParantezAcik.Add(true);
                            break;
                        case ')':
                            Parcalar.Add(Parca);
                            Parca = "";
                            ParantezAcik.Add(false);
                            break;
                        default:
                            Parca += c.ToString();
                            break;
                    }
                }
                // Adds the text after the last parenthesis, so there is always one more piece than
                // breaks.
                Parcalar.Add(Parca);
                // Bölüme Ayırma

                // Çarpma İçine Atma
                for (int i = ParantezAcik.Count - 1; i > -1; i--)
                {
                    if (ParantezAcik[i])
                    {
                        double AraSonuc;
                        // Piece i+1 is the text between this opening parenthesis and the next
                        // break, which for balanced input is its closing parenthesis.
                        AraSonuc = ParcaHesapla(Parcalar[i + 1].ToCharArray());
                        // A number right before the parenthesis means multiplication, so "*" is
                        // appended. A trailing separator gets "0*", so "2.(3)" reads as "2.0*3".
                        if (Parcalar[i].Length > 0)
                        {
                            string son = VB6.Right(Parcalar[i], 1);
                            switch (son)
                            {
                                case "0":
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "6":
                                case "7":
                                case "8":
                                case "9":
                                    Parcalar[i] += "*";
                                    break;
                                case ".":
                                case ",":
                                    Parcalar[i] += "0*";
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The same implicit multiplication applies after the closing parenthesis:
                        // "(3)2" becomes "3*2", and "(3).5" becomes "3*0.5".
                        if (Parcalar[i + 2].Length > 0)
                        {
                            switch (VB6.Left(Parcalar[i + 2], 1))
                            {
                                case "0":
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "6":
                                case "7":
                                case "8":
                                case "9":
                                    Parcalar[i + 2] = "*" + Parcalar[i + 2];
                                    break;
                                case ".":
                                case ",":
                                    Parcalar[i + 2] = "*0" + Parcalar[i + 2];
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The inner result goes back in as text through FonkDegis. That turns
                        // exponent notation such as "1E-05" into the power-of-ten marker. The
                        // culture separator in the text is accepted because DenklemOlustur reads
                        // both "." and ",".
                        Parcalar[i] += FonkDegis(AraSonuc.ToString()) + Parcalar[i + 2];
                        // Removes the content and trailing pieces, then the two breaks, each pair
                        // from the higher index down so the lower index stays valid. Since the
                        // lists only shrink at i or above, the next i-- still points at an earlier
                        // break.
                        Parcalar.RemoveAt(i + 2);
                        Parcalar.RemoveAt(i + 1);
                        ParantezAcik.RemoveAt(i + 1);
                        ParantezAcik.RemoveAt(i);
                    }
                }
                // Çarpma İçine Atma
                return ParcaHesapla(Parcalar[0].ToCharArray());
            }
            //Çözme
            internal enum TerimTuru
            {
                /// <summary>
                /// Token kinds. sayi carries a number in Deger. All other kinds are operators or
                /// functions, whose Deger stays 0.
                /// </summary>
                sayi = 0, top = 1, cik = 2, carp = 3, bol = 4, sin = 5, cos = 6, tan = 7, ust = 8, exp = 9, ln = 10, log = 11, atan = 12, sinh = 13, cosh = 14
            }
            /// <summary>
            /// One token of a flat expression, either a number or an operator or function marker.
            /// </summary>
            internal struct Terim
            { // Değişken
                internal TerimTuru Tur;
                internal double Deger;
                internal Terim(TerimTuru tur)
                { this.Tur = tur; Deger = 0; }
                internal Terim(double deger)
                { Tur = TerimTuru.sayi; Deger = deger; }
                /// <summary>
                /// Shows the number for sayi tokens and the kind name for all others, which makes a
                /// token list readable as text.
                /// </summary>
                public override string ToString()
                { if (Tur == TerimTuru.sayi) return Deger.ToString(); return Tur.ToString(); }
            }
            /// <summary>
            /// Evaluates one flat piece, with no parentheses, by tokenising it and reducing the
            /// tokens.
            /// </summary>
            private static double ParcaHesapla(char[] Karakterler)
            {
                //Değişkenini Değiştirerek Denkleme Oluşturma
                List<Terim> Denk;
                Denk = DenklemOlustur(Karakterler);
                return Sonuc(Denk);
            }
            /// <summary>
            /// Tokenises one piece into numbers, operators and functions. Sayi holds the number
            /// being built and is NaN when none is pending. Virg counts decimal places once a
            /// separator has been seen. Eks is the sign, set to -1 by a unary minus. Any character
            /// without a case makes the whole piece a single NaN.
            /// </summary>
            private static List<Terim> DenklemOlustur(char[] Karakterler)
            {
                //Denkleme Oluşturma Denklem=a+a+b+b
                List<Terim> De;
                De = new List<Terim>();
                // An empty piece becomes a single NaN token, so it fails instead of counting as
                // zero.
                if (Karakterler.Length == 0)
                {
                    De.Clear();
                    De.Add(new Terim(double.NaN));
                    return De;
                }
                double Sayi = double.NaN;
                int Virg = 0;
                int Eks = 1;
                // For a leading minus, only the first character after the run of digits,
                // separators and "e" markers is checked. If it is not "^", Sayi becomes 0, so the
                // minus later reads as "0 -". Example: "-2+3" becomes [0, cik, 2, top, 3], which
                // gives 1. For "-2^2" Sayi stays NaN, the minus becomes Eks=-1, and [-2, ust, 2]
                // gives 4.
                if (Karakterler[0] == '-')
                {
                    // İlk eksili ise
                    for (int i = 1; i < Karakterler.Length; i++)
                    {
                        switch (Karakterler[i])
                        {
                            case '.':
                            case ',':
                            case '0':
                            case '1':
                            case '2':
                            case '3':
                            case '4':
                            case '5':
                            case '6':
                            case '7':
                            case '8':
                            case '9':
                            case 'ì':
                                continue;
                            case '^':
                                break;
                            default:
                                Sayi = 0;
                                break;
                        }
                        break;
                    }
                }
                // İlk eksili ise
                foreach (char chr in Karakterler)
                {
                    // Sayı ise
                    switch (chr)
                    {
                        // A zero before the separator shifts the pending number left. After the
                        // separator it only advances Virg, because a zero adds nothing at that
                        // decimal place.
                        case '0':
                            {
                                if (Virg > 0)
                                {
                                    Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10;
                                }
                                continue;
                            }
                        // Digits build the number. Before the separator it is Sayi*10 + d; after
                        // it, d×10^-Virg is added. Example: "12.5" gives 1, then 12, then Virg=1,
                        // then 12 + 5×0.1 = 12.5.
                        case '1':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += Math.Pow(10, -Virg); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi++;
                                }
                                continue;
                            }
                        case '2':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (2 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 2;
                                }
                                continue;
                            }
                        case '3':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (3 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 3;
                                }
                                continue;
                            }
                        case '4':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (4 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 4;
                                }
                                continue;
                            }
                        case '5':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (5 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 5;
                                }
                                continue;
                            }
                        case '6':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (6 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 6;
                                }
                                continue;
                            }
                        case '7':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (7 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 7;
                                }
                                continue;
                            }
                        case '8':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (8 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10; Sayi += 8;
                                }
                                continue;
                            }
                        case '9':
                            {
                                if (Virg > 0)
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi += (9 * Math.Pow(10, -Virg)); Virg++;
                                }
                                else
                                {
                                    if (double.IsNaN(Sayi))
                                    {
                                        Sayi = 0;
                                    }
                                    Sayi *= 10;
                                    Sayi += 9;
                                }
                                continue;
                            }
                        // "." and "," both mark the decimal point. A second one in the same number
                        // makes the whole piece invalid.
                        case ',':
                        case '.':
                            {
                                if (Virg > 0)
                                {
                                    return GecersizListe();
                                }
                                Virg = 1; continue;
                            }
                        // A constant after a pending number emits that number and a multiply
                        // token, so "2pi" reads as 2*π. The constant then becomes the pending
                        // number, so a following operator emits it.
                        case 'ã':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    Sayi = Math.PI;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    Sayi = double.NaN; Eks = 1;
                                    Virg = 0;
                                    Sayi = Math.PI;
                                }
                                continue;
                            }
                        // Constant for e, the natural-log base. It follows the same
                        // implicit-multiplication rule, so "2ln1" is 2*e.
                        case 'å':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    Sayi = Math.E;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    Sayi = double.NaN; Eks = 1;
                                    Virg = 0;
                                    Sayi = Math.E;
                                }
                                continue;
                            }
                        // Constant Vec2.Dgr2Rad, used to go from degrees to radians, as in 180*dr.
                        case 'í':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    Sayi = Vec2.Dgr2Rad;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    Sayi = double.NaN; Eks = 1;
                                    Virg = 0;
                                    Sayi = Vec2.Dgr2Rad;
                                }
                                continue;
                            }
                        // Radian-to-degree constant 180/π: pi*rd gives 180.
                        case 'î':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    Sayi = 57.2957795130823208;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    Sayi = double.NaN; Eks = 1;
                                    Virg = 0;
                                    Sayi = 57.2957795130823208;
                                }
                                continue;
                            }
                        // A plus with no pending number is ignored as a unary plus. Otherwise it
                        // emits the number and top, and the shared reset runs after the switch.
                        case '+':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    continue;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.top));
                                }
                                break;
                            }
                        // A minus with no pending number sets the sign for the next number.
                        // Example: "sin-30" tokenises as [sin, -30].
                        case '-':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    Eks = -1;
                                    continue;
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.cik));
                                }
                                break;
                            }
                        // Binary operators emit the pending number even when it is NaN, so "2**3"
                        // puts a NaN token in the list and the result fails.
                        case '*':
                            {
                                De.Add(new Terim(Sayi * Eks));
                                De.Add(new Terim(TerimTuru.carp));
                                break;
                            }
                        case '/':
                            {
                                De.Add(new Terim(Sayi * Eks));
                                De.Add(new Terim(TerimTuru.bol));
                                break;
                            }
                        case '^':
                            {
                                De.Add(new Terim(Sayi * Eks));
                                De.Add(new Terim(TerimTuru.ust));
                                break;
                            }
                        // Applies MyM.Facto to the pending number in place and keeps it pending,
                        // so "3!+1" is Facto(3) plus 1. Virg is cleared so later digits are
                        // treated as digits before the separator.
                        case 'ï':
                            {
                                Sayi = MyM.Facto(Sayi);
                                Virg = 0;
                                continue;
                            }
                        // A function marker after a pending number emits that number and a
                        // multiply first, so "2sin30" becomes [2, carp, sin, 30]. The argument is
                        // whatever number follows the marker.
                        case 'à':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.sin));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.sin));
                                }
                                break;
                            }
                        case 'á':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.cos));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.cos));
                                }
                                break;
                            }
                        case 'â':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.tan));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.tan));
                                }
                                break;
                            }
                        case 'æ':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.ln));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.ln));
                                }
                                break;
                            }
                        case 'è':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.log));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.log));
                                }
                                break;
                            }
                        case 'é':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.atan));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.atan));
                                }
                                break;
                            }
                        case 'ê':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.sinh));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.sinh));
                                }
                                break;
                            }
                        case 'ë':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.cosh));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    De.Add(new Terim(TerimTuru.cosh));
                                }
                                break;
                            }
                        // The "e" marker stands for a power of ten. "e4" becomes [exp, 4], and
                        // "2e3" becomes [2, carp, exp, 3]. It uses continue and does its own
                        // reset, and a sign set by a unary minus before it stays on the number
                        // that follows.
                        case 'ì':
                            {
                                if (double.IsNaN(Sayi))
                                {
                                    De.Add(new Terim(TerimTuru.exp));
                                }
                                else
                                {
                                    De.Add(new Terim(Sayi * Eks));
                                    De.Add(new Terim(TerimTuru.carp));
                                    Sayi = double.NaN; Eks = 1;
                                    Virg = 0;
                                    De.Add(new Terim(TerimTuru.exp));
                                }
                                continue;
                            }
                        // Any character without a case, such as an unreplaced letter, makes the
                        // whole piece invalid.
                        default:
                            return GecersizListe();
                    }
                    // Shared reset after operators and functions, which end with break: the next
                    // number starts fresh with a positive sign.
                    Sayi = double.NaN; Eks = 1;
                    Virg = 0; continue;
                }
                // Emits the final pending number, NaN if the piece ends with an operator or
                // function. The list therefore always ends with a number token.
                De.Add(new Terim(Sayi * Eks));
                return De;
            }
            /// <summary>
            /// Reduces the token list by precedence, each pass scanning from right to left: power
            /// of ten, then functions, then "^", then division and subtraction turned into
            /// multiplication and addition, then multiplication, then addition. Functions run
            /// before "^", so "sin30^2" is (sin 30)². The caller may pass a list of non-number
            /// tokens only through the earlier stages, because the list always ends with a number.
            /// </summary>
            private static double Sonuc(List<Terim> Denk)
            {
                //*^Exp
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    if (Denk[i].Tur == TerimTuru.exp)
                    {
                        // Replaces the marker with 10 raised to the following number and removes
                        // that number.
                        Denk[i] = new Terim(Math.Pow(10, Denk[i + 1].Deger));
                        Denk.RemoveAt(i + 1);
                        // A multiplication right before the power of ten is folded at once, so the
                        // mantissa binds before "^". Example: "2e3^2" gives [2, carp, 1000, ust,
                        // 2], then [2000, ust, 2], which is 4,000,000.
                        if (i > 1 && Denk[i - 1].Tur == TerimTuru.carp)
                        {
                            Denk[i - 2] = new Terim(Denk[i - 2].Deger * Denk[i].Deger);
                            Denk.RemoveAt(i); Denk.RemoveAt(i - 1);
                            i--;
                        }
                    }
                }
                //*^Exp
                //*^Fonksiyon
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Scanning from the right means a later function is already a number when an
                    // earlier one reads Denk[i+1]. Each function replaces its marker with the
                    // result and removes its argument.
                    if (Denk[i].Tur != TerimTuru.sayi)
                    {
                        if (Denk[i].Tur == TerimTuru.sin)
                        {
                            // In degree mode the argument is multiplied by Vec2.Dgr2Rad before
                            // Math.Sin. The same applies to cos and tan below.
                            if (AngInRad)
                            {
                                Denk[i] = new Terim(Math.Sin(Denk[i + 1].Deger));
                            }
                            else
                            {
                                Denk[i] = new Terim(Math.Sin((Denk[i + 1].Deger) * Vec2.Dgr2Rad));
                            }
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.cos)
                        {
                            if (AngInRad)
                            {
                                Denk[i] = new Terim(Math.Cos(Denk[i + 1].Deger));
                            }
                            else
                            {
                                Denk[i] = new Terim(Math.Cos((Denk[i + 1].Deger) * Vec2.Dgr2Rad));
                            }
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.tan)
                        {
                            if (AngInRad)
                            {
                                Denk[i] = new Terim(Math.Tan(Denk[i + 1].Deger));
                            }
                            else
                            {
                                Denk[i] = new Terim(Math.Tan((Denk[i + 1].Deger) * Vec2.Dgr2Rad));
                            }
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.ln)
                        {
                            // Natural logarithm, computed by Math.Log with base e.
                            Denk[i] = new Terim(Math.Log((Denk[i + 1].Deger), 2.718281828459045));
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.log)
                        {
                            Denk[i] = new Terim(Math.Log10(Denk[i + 1].Deger));
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.atan)
                        {
                            if (AngInRad)
                            {
                                Denk[i] = new Terim(Math.Atan(Denk[i + 1].Deger));
                            }
                            else
                            {
                                // In degree mode the arctangent result is converted to degrees by
                                // multiplying by 180/π, so "atan1" gives 45.
                                Denk[i] = new Terim(Math.Atan(Denk[i + 1].Deger) * 57.2957795130823208);
                            }
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.sinh)
                        {
                            Denk[i] = new Terim(Math.Sinh(Denk[i + 1].Deger));
                            Denk.RemoveAt(i + 1);
                        }
                        else if (Denk[i].Tur == TerimTuru.cosh)
                        {
                            Denk[i] = new Terim(Math.Cosh(Denk[i + 1].Deger));
                            Denk.RemoveAt(i + 1);
                        }
                    }
                }
                //*^Fonksiyon
                // Üs
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Right-to-left order makes "^" right-associative: "2^3^2" first becomes [2,
                    // ust, 9] and then 512.
                    if (Denk[i].Tur == TerimTuru.ust)
                    {
                        Denk[i - 1] = new Terim(Math.Pow(Denk[i - 1].Deger, Denk[i + 1].Deger));
                        Denk.RemoveAt(i + 1); Denk.RemoveAt(i);
                    }
                }
                //Bölme
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Division becomes multiplication by the reciprocal: [8, bol, 2] becomes [8,
                    // carp, 0.5]. A divisor of 0 gives infinity, which SayiMi rejects later.
                    if (Denk[i].Tur == TerimTuru.bol)
                    {
                        Denk[i] = new Terim(TerimTuru.carp);
                        Denk[i + 1] = new Terim(1 / Denk[i + 1].Deger);
                    }
                }
                // Çıkarma
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Subtraction becomes addition of the negated value, so the final pass only
                    // needs to add.
                    if (Denk[i].Tur == TerimTuru.cik)
                    {
                        Denk[i] = new Terim(TerimTuru.top);
                        Denk[i + 1] = new Terim(-Denk[i + 1].Deger);
                    }
                }
                //Çarp
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Folds each multiplication into the number on its left and removes the
                    // operator and right operand.
                    if (Denk[i].Tur == TerimTuru.carp)
                    {
                        Denk[i - 1] = new Terim(Denk[i - 1].Deger * Denk[i + 1].Deger);
                        Denk.RemoveAt(i + 1);
                        Denk.RemoveAt(i);
                    }
                }
                //Topla
                for (int i = Denk.Count - 1; i > -1; i--)
                {
                    // Example: [0, top, -2, top, 3] first becomes [0, top, 1] and then [1].
                    if (Denk[i].Tur == TerimTuru.top)
                    {
                        Denk[i - 1] = new Terim(Denk[i - 1].Deger + Denk[i + 1].Deger);
                        Denk.RemoveAt(i + 1);
                        Denk.RemoveAt(i);
                    }
                }
                // Only the final number is left at index 0.
                return Denk[0].Deger;
            }
            /// <summary>
            /// A single NaN token, which Sonuc returns unchanged as the failure result.
            /// </summary>
            private static List<Terim> GecersizListe()
            {
                List<Terim> De = new List<Terim>();
                De.Add(new Terim(double.NaN));
                return De;
            }
            //Çözme
            //Değişkenli
            public static double FonkHes(string Fonk, string DegDeg)
            {
                // Values are separated by single spaces and fill the placeholders v0, v1 and so on
                // in order.
                return FonkHes(Fonk, DegDeg.Split(' '));
            }
            public static double FonkHes(string Fonk, params string[] Degiskenler)
            {
                // Replaces placeholders from the highest index down, so "v10" is replaced before
                // "v1" can match its first two characters.
                for (int i = Degiskenler.Length - 1; i > -1; i--)
                {
                    Fonk = Fonk.Replace("v" + i, Degiskenler[i]);
                }
                return Hesapla(Fonk);
            }
            public static double FonkHes(string Fonk, params double[] Degiskenler)
            {
                for (int i = Degiskenler.Length - 1; i > -1; i--)
                {
                    Fonk = Fonk.Replace("v" + i, Degiskenler[i].ToString());
                }
                return Hesapla(Fonk);
            }
            public static double FonkHes2(string Fonk, string DegIsim, string DegDeg)
            {
                // Convenience form for a single named variable.
                return FonkHes(Fonk, new string[] { DegIsim }, new string[] { DegDeg });
            }
            /// <summary>
            /// Replaces whole-word occurrences of each name with its value and then evaluates the
            /// text. The caller's name and value arrays are changed in place, with spaces removed.
            /// An empty name or value returns NaN, and so does any exception.
            /// </summary>
            public static double FonkHes(string Fonk, string[] DegIsim, string[] DegDeg)
            {
                try
                {
                    int i;
                    for (int fi = DegIsim.Length - 1; fi > -1; fi--)
                    {
                        DegIsim[fi] = DegIsim[fi].Replace(" ", "");
                        DegDeg[fi] = DegDeg[fi].Replace(" ", "");
                        // After space removal an empty name or value returns NaN at once, without
                        // evaluating.
                        if (DegIsim[fi] == "" | DegDeg[fi] == "") { return double.NaN; }
                        int DL = DegIsim[fi].Length;
                        for (i = 0; i < Fonk.Length; i++)
                        {
                            // Finds the next occurrence of the name from position i. The loop's
                            // i++ then moves past its first character.
                            i = Fonk.IndexOf(DegIsim[fi], i);
                            if (i == -1) { break; }
                            bool Bol1 = true;
                            if (i > 0)
                            {
                                // A match counts only if both neighbours are separators (digits,
                                // separators, parentheses, operators) or string edges. So the "a"
                                // in "tan" or "atan" is not replaced, while "2a" and "(a)" are.
                                if (!AyiriciMi(Fonk.Substring(i - 1, 1)))
                                {
                                    Bol1 = false;
                                }
                            }
                            if (Bol1)
                            {
                                // Checks the character after the match only when one exists. A
                                // match at the end of the text counts as bounded on the right.
                                if (i < Fonk.Length - DL)
                                {
                                    if (!AyiriciMi(Fonk.Substring(i + DL, 1)))
                                    {
                                        Bol1 = false;
                                    }
                                }
                            }
                            if (Bol1)
                            {
                                // A number directly before or after the name means multiplication.
                                // Example: "2x+1" with x = 5 becomes "2*5+1", which gives 11.
                                string l = VB6.Left(Fonk, i);
                                if (l.Length > 0)
                                {
                                    if (SayiKarakteriMi(VB6.Right(l, 1))) { l += "*"; }
                                }
                                string r;
                                r = VB6.Right(Fonk, Fonk.Length - i - DL);
                                if (r.Length > 0)
                                {
                                    if (SayiKarakteriMi(VB6.Left(r, 1))) { r = "*" + r; }
                                }
                                // Text after the inserted value is scanned as well, so a value
                                // that itself contains the name as a whole word would be replaced
                                // again.
                                Fonk = l + DegDeg[fi] + r;
                            }
                        }
                    }
                    return YaziHesaplayici.Hesapla(Fonk);
                }
                catch
                {
                    return double.NaN;
                }
            }
            /// <summary>
            /// Characters that may border a variable name: digits, decimal separators, parentheses
            /// and the five operators.
            /// </summary>
            private static bool AyiriciMi(string karakter)
            {
                switch (karakter)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case ".":
                    case ",":
                    case "(":
                    case ")":
                    case "*":
                    case "+":
                    case "-":
                    case "/":
                    case "^":
                        return true;
                    default:
                        return false;
                }
            }
            /// <summary>
            /// True for characters that can end or start a number, which is where FonkHes inserts
            /// "*" next to a substituted value.
            /// </summary>
            private static bool SayiKarakteriMi(string karakter)
            {
                switch (karakter)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case ".":
                    case ",":
                        return true;
                    default:
                        return false;
                }
            }
            //Değişkenli
        }
        #endregion
    }
}

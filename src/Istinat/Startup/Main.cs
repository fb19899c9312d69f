/*
 * Starts the application. It first reads a lock number and a time flag to decide demo mode. It
 * offers a settings reset when the last run did not end cleanly or when "-r" or "-s" is passed,
 * and it marks the run as unclean until the forms return. It then sets language and culture and
 * loops between the start form and the module form picked in SecilenProgram. After the loop it
 * saves settings and sets one bit of a stored PrgOff value.
 */
using System;
using System.Windows.Forms;
using Genel;
using Istinat.Properties;
using nDocument;

namespace Istinat
{
    static class Program
    {
        /// <summary>
        /// Module for the current loop pass: 1, 2 or 3 runs one of three forms, and any other value
        /// runs none; a value of 0 or less also ends the loop.
        /// </summary>
        internal static int SecilenProgram = 0;
        internal static string KilitNo = "";
        internal static bool IskeleKilitZamani = false;

        /// ana programçı
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            KilitNo = Koruma.HaspKilit.KilitNoOku();
            IskeleKilitZamani = EskiGenel.IskeleLockTimeRead();
            // Full mode needs both the read lock number to equal GecerliKilitNo and the time flag
            // to be true; either failing turns on demo mode.
            Genel.Arayuz.DemoMode = KilitNo != Koruma.HaspKilit.GecerliKilitNo || !IskeleKilitZamani;

            string[] cmds = Environment.GetCommandLineArgs();
            // ClosedProperly is set false before the forms run and true only after they return, so
            // false here means the previous run never reached the end of Main.
            bool boop = !Genel.Properties.Settings1.Default.ClosedProperly;
            foreach (string s in cmds) {
                if ((s == "-r") || (s == "-s")) {
                    boop = true;
                }
            }
            if (boop) {
                if (MessageBox.Show("Program doğru olarak kapatılmadı veya \"-s\" parametresi ile başlattınız. Ayarları sıfırlamak istermisiniz?" +
                                    Genel.Arayuz.nl + Genel.Arayuz.nl + "The program didn't closed properly or runned with  \"-r\" switch. Do you want to reset settings?", "Sta",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    FAyarlar.AyarlariSifirla();
                }
            }

            if (!Genel.Arayuz.Debugging) {
                // While debugging the flag is left untouched, so a run that is stopped early does
                // not lead to the reset prompt on the next start.
                Genel.Properties.Settings1.Default.ClosedProperly = false;
                Genel.Properties.Settings1.Default.Save();
            }
            string InstallPath = Genel.VB6.GetSetting("TORTEVO-CAD V13.0", "Settings", "PATH", @"c:\sta4v13\");
            // Appends a trailing backslash when missing, e.g. "c:\sta4v13" becomes "c:\sta4v13\".
            if (Genel.VB6.Right(InstallPath, 1) != @"\") {
                InstallPath = InstallPath + @"\";
            }

            nDocument.SelectDocType.SaveType = SelectDocType.SaveTypes.DXF2013;

            int throb = 0;

            if (throb == 1) {
                StaDil(true);
                Application.Run(new FIsKonsol());
            }
            else if (throb == 2) {
                StaDil(true);
                Application.Run(new FKuyuTemel());
            }
            else if (throb == 3) {
                StaDil(true);
                Application.Run(new FIsAgir());
            }
            else {
                StaDil(false);
                bool ilkDefa = false;
                // After each module form closes, the loop repeats only while SecilenProgram is
                // above 0 and FBaslangic.OpenPath is non-empty.
                do {
                    // "_new" in any letter case is cleared to "" before the start form runs.
                    if (FBaslangic.OpenPath.ToLower() == "_new") {
                        FBaslangic.OpenPath = "";
                    }
                    Application.Run(new FBaslangic());
                    if (SecilenProgram == 1) {
                        Application.Run(new FIsKonsol());
                    }
                    else if (SecilenProgram == 2) {
                        Application.Run(new FKuyuTemel());
                    }
                    else if (SecilenProgram == 3) {
                        Application.Run(new FIsAgir());
                    }
                } while (SecilenProgram > 0 && (ilkDefa || FBaslangic.OpenPath != ""));
            }
            // An exception escaping a form skips these saves, which leaves ClosedProperly false
            // for the next start.
            Settings.Default.Save();
            Genel.Properties.Settings1.Default.ClosedProperly = true;
            Genel.Properties.Settings1.Default.Save();

            int Lok = Genel.MyM.SayiYapI(Genel.VB6.GetSetting("TORTEVO-CAD", "Iskele", "PrgOff", "0"));
            // Sets the bit with value 2 only when it is clear: 0 becomes 2 and 5 becomes 7, while
            // 6 is left as is and not rewritten.
            if ((Lok & 2) == 0) {
                Lok = Lok ^ 2;
                Genel.VB6.SaveSetting("TORTEVO-CAD", "Iskele", "PrgOff", Lok.ToString());
            }
        }

        /// <summary>
        /// dil secimi yapiyor
        /// </summary>
        /// <param name="autoDil"></param>
        internal static void StaDil(bool autoDil)
        {
            // Auto mode: a StaDil(true) result of 0 selects Turkish, and any other result selects
            // English.
            if (autoDil) {
                if (Genel.Arayuz.StaDil(true) == 0) {
                    Genel.Arayuz.DilGenel.DilNo = sta.Dil.Turkce;
                }
                else {
                    Genel.Arayuz.DilGenel.DilNo = sta.Dil.Ingilizce;
                }
            }
            else {
                int Dil = Settings.Default.Dil;
                // A stored value outside 0..2, such as the default -1, is treated as 0 (auto).
                // Auto maps StaDil(true) through +1, so 0 gives 1 (Turkish) and 1 gives 2
                // (English), while other results reach default and throw.
                if (Dil != 0 && Dil != 1 && Dil != 2) Dil = 0;
                switch (Dil == 0 ? Genel.Arayuz.StaDil(true) + 1 : Dil) {
                    case 1:
                        Genel.Arayuz.DilGenel.DilNo = sta.Dil.Turkce;
                        break;
                    case 2:
                        Genel.Arayuz.DilGenel.DilNo = sta.Dil.Ingilizce;
                        break;
                    default:
                        throw new ArgumentException();
                }
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(Genel.Arayuz.DilGenel.DilNo == sta.Dil.Turkce ? "tr-TR" : "en-US", true);
            // Forces "." as the decimal separator on the UI culture and on a clone of the current
            // culture, so 1.5 prints "1.5" even under tr-TR. The clone gives a writable copy in
            // case the thread's culture is read-only.
            System.Threading.Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Globalization.CultureInfo sayiKultur = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            sayiKultur.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = sayiKultur;
        }
    }
}

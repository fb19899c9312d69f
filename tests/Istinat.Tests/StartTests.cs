using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Genel;
using Xunit;
using Pit = Istinat.WallPit;
using Gravity = Istinat.WallGravity;

namespace Istinat.Tests
{
    // Start screen (FBaslangic): the program picked goes to Main's loop; project files of each wall type open.
    public class StartTests
    {
        // a project file written as the program saves it (FBaslangic.SaveWall, the code behind the demo check)
        internal static string SaveFile(WallGen w)
        {
            string f = Path.Combine(Path.GetTempPath(), "t12_" + w.GetType().Name + ".ist");
            Assert.True(FBaslangic.SaveWall(f, w, false));
            return f;
        }

        static void Click(FBaslangic f, string button)
        {
            ((Button)typeof(FBaslangic).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        }

        [Fact]
        public void StartScreenHandsThePickedProgramToMain()
        {
            var set = Properties.Settings.Default;
            bool auto = set.SonDosOtAc;
            string last = set.KonsLastFile1;
            int dil = Arayuz.DilGenel.DilNo;
            var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                Program.StaDil(false);                        // Main sets the language before the start screen
                set.SonDosOtAc = false;
                FBaslangic.OpenPath = "";
                FBaslangic f = new FBaslangic();
                f.Show();
                Assert.False(f.IsDisposed, "closed at load");
                Click(f, "butGravWall");
                Assert.True(f.IsDisposed);
                Assert.Equal(FBaslangic.ProgNoAgirDuv, Program.SecilenProgram);
                Assert.Equal("", FBaslangic.OpenPath);

                // "continue last project": the last file's wall type picks the program, its path goes along
                set.KonsLastFile1 = SaveFile(new Pit());
                f = new FBaslangic();
                f.Show();
                Click(f, "butCont");
                Assert.Equal(FBaslangic.ProgNoKuyuTem, Program.SecilenProgram);
                Assert.Equal(set.KonsLastFile1, FBaslangic.OpenPath);
                File.Delete(FBaslangic.OpenPath);

                f = new FBaslangic();
                f.Show();
                Click(f, "butExit");
                Assert.Equal(0, Program.SecilenProgram);      // Main's loop ends
            }
            finally
            {
                set.SonDosOtAc = auto; set.KonsLastFile1 = last; FBaslangic.OpenPath = "";
                Arayuz.DilGenel.DilNo = dil; System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void ProjectFileOfEachWallTypeOpensAsItsWallAndOtherVersionsAreRefused()
        {
            WallCons c = new WallCons();
            c.Lt = 3.7;
            Pit p = new Pit();
            p.SetKad0Gen(0.25);                              // stem width
            Gravity g = new Gravity();
            g.H = 5;
            var cases = new (WallGen w, string prog, System.Func<WallGen, double> key, double val)[] {
                (c, "Konsol", x => ((WallCons)x).Lt, 3.7),
                (p, "KuyuTem", x => ((Pit)x).GetKad0Gen(), 0.25),
                (g, "AgirDuv", x => ((Gravity)x).H, 5) };
            foreach (var k in cases)
            {
                string f = SaveFile(k.w);
                Assert.Equal(k.prog, FBaslangic.GetFileProgram(f));
                Arayuz.DosyaOkumaSonucu s;
                WallGen r = FBaslangic.OpenWall(f, out s);
                Assert.False(s.HataVar);
                Assert.IsType(k.w.GetType(), r);
                Assert.Equal(k.val, k.key(r));

                File.WriteAllLines(f, File.ReadAllLines(f).Select(x => x.StartsWith("IstinatSaveVer") ? "IstinatSaveVer 2" : x));
                Assert.Null(FBaslangic.OpenWall(f, out s));
                Assert.Contains(s.Hatalar, x => x.StartsWith(Dil.Theversionoffileis + ": 2"));
                File.Delete(f);
            }
            string empty = Path.GetTempFileName();               // 0 bytes: read as one null line
            Assert.Equal("", FBaslangic.GetFileProgram(empty));
            File.Delete(empty);
        }
    }
}

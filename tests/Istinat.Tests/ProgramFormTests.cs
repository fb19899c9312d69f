using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Pit = Istinat.WallPit;
using Gravity = Istinat.WallGravity;

namespace Istinat.Tests
{
    // The three programs as Main runs them: the start screen's file opened by the form, Analyse, results shown.
    public class ProgramFormTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(Form f, string name) { return f.GetType().GetField(name, NP).GetValue(f); }

        // FBaslangic leaves the path in OpenPath; the program form reads it in its Load
        static T Open<T>(WallGen w) where T : Form, new()
        {
            string file = StartTests.SaveFile(w);
            FBaslangic.OpenPath = file;
            T f = new T();
            f.Show();
            System.IO.File.Delete(file);
            Assert.Equal("", FBaslangic.OpenPath);
            return f;
        }

        static string Analyse(Form f, string handler, string wallField)
        {
            f.GetType().GetMethod(handler, NP).Invoke(f, new object[] { null, EventArgs.Empty });
            Assert.True(((WallGen)Get(f, wallField)).RaporluAnalizYapildi);
            return ((RichTextBox)Get(f, "richTextBox1")).Text;
        }

        [Fact]
        public void CantileverProgramAnalysesTheOpenedWall()
        {
            // the hand-worked wall of CantileverTests: sliding factor 2.2411
            WallCons w = new WallCons();
            w.a1 = 1.0; w.a3 = 1.0; w.dp1 = 0.4; w.dp2 = 0.4; w.a4 = 0; w.Hd = 0; w.dd = 0;
            w.Ht = 4.5; w.Ht2 = 0.5; w.dt = 0.5; w.Lt = 4.0; w.Ho = 0; w.Hz = 0;
            w.sAng = 0; w.q = 0; w.Ao = 0; w.cohesion = 0; w.wl = 0; w.usepassive = false;
            w.PhiDry = w.PhiWet = Math.PI / 6; w.DeltaDry = 0; w.Mu = 0.55;
            FIsKonsol f = Open<FIsKonsol>(w);
            Assert.Equal(4.0, ((WallCons)Get(f, "DuvarVeri")).Lt);
            Assert.Contains("2.2411", Analyse(f, "btnAnaliz_Click", "DuvarVeri"));
            f.Close();
        }

        [Fact]
        public void PitProgramAnalysesTheOpenedWall()
        {
            // stem 0.2 x 3.0 on footing 1.65 x 1.0: weight (0.6 + 1.65) m2 * 2500 kg/m3 * g = 55.162 kN (down),
            // centre (0.6*0.1 + 1.65*0.825) / 2.25 = 0.63167 m from the toe
            FKuyuTemel f = Open<FKuyuTemel>(new Pit());
            string t = Analyse(f, "toolStripAnaliz_Click", "duvar");
            Assert.Contains("-55.162 kN", t);
            Assert.Contains("0.63167 m", t);
            f.Close();
        }

        [Fact]
        public void GravityProgramAnalysesTheOpenedWallAndListsWhatFails()
        {
            Gravity w = new Gravity();
            w.H = 5;
            w.Mu = 0.1;                                      // friction far too low to hold the earth: sliding fails
            FIsAgir f = Open<FIsAgir>(w);
            Assert.Equal(5, ((Gravity)Get(f, "wall")).H);
            Assert.NotEqual("", Analyse(f, "ToolStripAnaliz_Click", "wall"));
            ListBox warn = (ListBox)Get(f, "listWarn");
            Assert.Contains(warn.Items.Cast<string>(), x => x.StartsWith(Dil.Shearfactor));
            f.Close();
        }

        // the text lines of the report the viewer holds
        static string[] ReportTexts(Form f)
        {
            var doc = (nDocument.DocBase)typeof(nDocument.DocView).GetField("document", NP).GetValue(Get(f, "docView1"));
            return doc.Data.Cast<nDocument.DocObject>().Where(o => o.ot == nDocument.ObjType.Text).Select(o => o.o.ToString()).ToArray();
        }

        [Fact]
        public void GravityAnalyseRebuildsTheReport()
        {
            FIsAgir f = Open<FIsAgir>(new Gravity());
            Gravity g = (Gravity)Get(f, "wall");
            foreach (double q in new[] { 5000.0, 25000 })    // live load changed: the next Analyse reports its figures
            {
                g.q = q;
                Analyse(f, "ToolStripAnaliz_Click", "wall");
                string sliding = Genel.Bir.Round4(g.Sonuclar.adequacy.SlidingFactor);
                Assert.Contains(ReportTexts(f), x => x.Contains("(βk)") && x.Contains(sliding + " "));   // "... (βk)2.2085 , ..." in either language
            }
            Assert.Equal(1, ((TabControl)Get(f, "tabControl")).SelectedIndex);
            f.Close();
        }

        [Fact]
        public void GravityOptimiseWidensTheBaseToTheSmallestAdequateWidth()
        {
            Gravity w = new Gravity();
            w.K = 0.6;                                       // base too narrow for 4.5 m of earth
            FIsAgir f = Open<FIsAgir>(w);
            Analyse(f, "ToolStripAnaliz_Click", "wall");
            Gravity g = (Gravity)Get(f, "wall");
            Assert.False(g.Sonuclar.IsAdequate());
            f.GetType().GetMethod("ToolParameters", NP).Invoke(f, new object[] { Get(f, "toolStripOptimize"), EventArgs.Empty });
            Assert.True(g.K > 0.6);
            Assert.True(g.Sonuclar.IsAdequate());
            double k = g.K;
            g.K = k - 0.01;                                  // one step narrower (0.01 m) fails again
            Assert.False(g.Sonuclar.IsAdequate());
            f.Close();
        }

        [Fact]
        public void GravitySoilTableAndEurocodeSeismicFactor()
        {
            Gravity w = new Gravity();
            w.Ao = 0.4;
            w.SolvingOpt.RSunekKats = 2;
            w.SetWallSelfQuakeLoad((byte)Gravity.ForceEqnType.EUROCODE7_1_eq_10_5_Special);
            w.ECodeS = 1.2;
            var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                FIsAgir f = Open<FIsAgir>(w);
                Assert.Equal("S=1.2", ((Button)Get(f, "butEuS")).Text);
                Analyse(f, "ToolStripAnaliz_Click", "wall");
                // Eurocode wall inertia: kh = Ao S / R = 0.4 * 1.2 / 2 = 0.24 of the wall weight
                var d = ((Gravity)Get(f, "wall")).Sonuclar.data;
                Assert.Equal(0.24, Math.Abs(d.PHepsiY.TotalForce() / d.PHepsiD.V1), 6);

                // entering the friction angle shows the soil table (Turkish only), leaving hides it
                f.GetType().GetMethod("Texphidry_Enter", NP).Invoke(f, new object[] { null, EventArgs.Empty });
                FieldInfo tf = typeof(FIsKonsol).GetField("acikForm", BindingFlags.NonPublic | BindingFlags.Static);
                Form table = (Form)tf.GetValue(null);
                Assert.True(table.Visible);
                ListViewItem sand = table.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(x => x.Text == "Kum ve Çakıl(nemli)");
                Assert.Equal(new[] { "1800", "30" }, new[] { sand.SubItems[1].Text, sand.SubItems[2].Text });
                f.GetType().GetMethod("Texphidry_Leave", NP).Invoke(f, new object[] { null, EventArgs.Empty });
                Assert.Null(tf.GetValue(null));
                f.Close();
            }
            finally { System.Threading.Thread.CurrentThread.CurrentUICulture = ui; }
        }
    }
}

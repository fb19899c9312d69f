using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Genel;
using OpenTK.Graphics.OpenGL;
using Xunit;
using Calc = Genel.HesapMak.YaziHesaplayici;

// forms on one thread: WinForms under Mono does not take forms made on parallel test threads
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Istinat.Tests
{
    // Calculator (expression evaluator, unit converter) and the 3-D view control.
    public class ToolTests
    {
        [Fact]
        public void CalculatorEvaluatesByItsHelpRules()
        {
            Assert.Equal(159.5, Calc.Hesapla("2+3*(5*(7+2)+3*(5/2))"));
            Assert.Equal(1024, Calc.Hesapla("2^10"));
            Assert.Equal(10000, Calc.Hesapla("e4"));                  // e = power of ten
            Assert.Equal(180, Calc.Hesapla("pi*rd"), 9);
            Assert.Equal(Math.PI, Calc.Hesapla("4*atan1"), 9);
            Assert.Equal(2 * Math.PI, Calc.Hesapla("2pi"), 9);
            Assert.True(double.IsNaN(Calc.Hesapla("2*(3")));
            Assert.Equal(7, Calc.FonkHes("x*2+y", new[] { "x", "y" }, new[] { "3", "1" }));
            bool keep = Calc.AngInRad;
            try
            {
                Calc.AngInRad = false;
                Assert.Equal(0.5, Calc.Hesapla("sin(30)"), 9);
                Calc.AngInRad = true;
                Assert.Equal(0.5, Calc.Hesapla("sin(pi/6)"), 9);
            }
            finally { Calc.AngInRad = keep; }
        }

        [Fact]
        public void UnitConverterConverts()
        {
            HesapMak f = new HesapMak();
            f.Show();
            var T = typeof(HesapMak);
            var F = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ComboBox kind = (ComboBox)T.GetField("CombBoyut", F).GetValue(f), unit = (ComboBox)T.GetField("combBirim", F).GetValue(f);
            TextBox val = (TextBox)T.GetField("txtBrmCev", F).GetValue(f);
            ListBox res = (ListBox)T.GetField("lstBrmCev", F).GetValue(f);
            kind.SelectedIndex = 0;                                  // length
            unit.SelectedItem = "cm";
            val.Text = "250";
            Assert.Contains("2.5 m", res.Items.Cast<object>().Select(x => x.ToString().Replace(',', '.')));
            Assert.Contains("2500 mm", res.Items.Cast<object>().Select(x => x.ToString()));
            kind.SelectedIndex = 1;                                  // force
            unit.SelectedItem = "kN";
            val.Text = "3";
            Assert.Contains("3000 N", res.Items.Cast<object>().Select(x => x.ToString()));
            f.Close();
        }

        [Fact]
        public void GlViewDrawsTheModelInItsColour()
        {
            Form form = new Form();
            form.ClientSize = new Size(400, 300);
            GLControl2 gl = new GLControl2();
            gl.Dock = DockStyle.Fill;
            form.Controls.Add(gl);
            form.Show();
            gl.GLProp.v.ChangeObjBox(new Vec3[] { new Vec3(-1, -1, 0), new Vec3(1, 1, 2) });
            gl.DrawModelEvent += (s, e) =>
            {
                GL.Begin(BeginMode.Quads);
                GL.Color3(Color.Red);
                GL.Vertex3(-1.0, 0.0, 0.0); GL.Vertex3(1.0, 0.0, 0.0); GL.Vertex3(1.0, 0.0, 2.0); GL.Vertex3(-1.0, 0.0, 2.0);
                GL.End();
            };
            gl.SetView(GLProperties.CamPosDfn.Front, true);
            gl.Draw3D();
            Bitmap b = gl.GrabScreenshot();
            Color c = b.GetPixel(b.Width / 2, b.Height / 2);
            Assert.True(c.R > 200 && c.G < 60 && c.B < 60, c.ToString());
            Assert.NotEqual(Color.Red.ToArgb(), b.GetPixel(2, 2).ToArgb());
            form.Close();
        }
    }
}

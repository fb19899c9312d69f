using System;
using System.Reflection;
using System.Windows.Forms;
using Genel;
using Xunit;
using Hesaplar = Istinat.Properties.Hesaplar;

namespace Istinat.Tests
{
    // Design options (FOptions) and program settings / language (FAyarlar, Main's StaDil).
    public class OptionsTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Get<T>(Form f, string name) { return (T)f.GetType().GetField(name, NP | BindingFlags.Public).GetValue(f); }

        [Fact]
        public void CodePresetAndSavedDefaultsReachTheWallsOptions()
        {
            WallCons w = new WallCons();
            FOptions f = new FOptions(w);
            f.Show();
            Get<TabControl>(f, "tabOptions").SelectedTab = Get<TabPage>(f, "tabPage3");   // the "reset" tab
            CheckedListBox codes = Get<CheckedListBox>(f, "chklstStand");
            codes.SetItemChecked(codes.Items.IndexOf("AASHTO"), true);
            Get<Button>(f, "butResOpt").PerformClick();
            Assert.True(f.GetOpsFromForm().CheckValues());   // else OK would open a message box
            Get<Button>(f, "butOK").PerformClick();
            // AASHTO: sliding/overturning 1.5 static and 1.125 seismic, soil stress x1.333 under quake
            Assert.Equal(new[] { 1.5, 1.125, 1.5, 1.125, 1.333 }, new[] { w.SolvingOpt.KayGuvFakOluYuk, w.SolvingOpt.KayGuvFakDep,
                w.SolvingOpt.DevGuvFakOluYuk, w.SolvingOpt.DevGuvFakDep, w.SolvingOpt.SeisSoilAlwStrMultp });
            Assert.Equal(3, w.SolvingOpt.LoadFac.Count);
            Assert.Equal(new[] { 1.4, 0, 1 }, w.SolvingOpt.LoadFac[1].Yuk);

            // defaults saved ("save as default" writes Hesaplar) load back into the dialog and the wall
            Hesaplar h = Hesaplar.Default;
            bool saved = h.Kaydedildi;
            string opt2 = h.text_Opt2, komb = h.YukKomb;
            try
            {
                h.Kaydedildi = true; h.text_Opt2 = "2.5"; h.YukKomb = "1.3 1.7 0 0 ";
                h.Save();
                h.Reload();
                Assert.NotNull(FOptions.GetDefOps(true));     // else "load default" would open a message box
                f = new FOptions(w);
                f.Show();
                Get<Button>(f, "butLoadDef").PerformClick();
                Get<Button>(f, "butOK").PerformClick();
                Assert.Equal(2.5, w.SolvingOpt.KayGuvFakOluYuk);
                Assert.Equal(1, w.SolvingOpt.LoadFac.Count);
                Assert.Equal(new[] { 1.3, 1.7, 0 }, w.SolvingOpt.LoadFac[0].Yuk);
            }
            finally { h.Kaydedildi = saved; h.text_Opt2 = opt2; h.YukKomb = komb; h.Save(); }
        }

        [Fact]
        public void SettingsLanguageChoiceChangesTheTexts()
        {
            var set = Properties.Settings.Default;
            int dil = set.Dil, dilNo = Arayuz.DilGenel.DilNo;
            var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                set.Dil = 2;                                  // English chosen before
                FAyarlar f = new FAyarlar();
                f.Show();
                Assert.Equal("Settings", f.Text);
                Assert.Equal("Key cond.:BULUNAMADI, Licence:Not Valid", Get<Label>(f, "labHasp").Text);
                Get<RadioButton>(f, "radLanTR").PerformClick();
                Assert.Equal("Ayarlar", f.Text);
                Assert.Equal("Kilit durumu:BULUNAMADI, Lisans:Geçersiz", Get<Label>(f, "labHasp").Text);
                Get<Button>(f, "butOK").PerformClick();
                Assert.Equal(1, set.Dil);

                Program.StaDil(false);                        // as Main starts: Turkish texts
                Assert.Equal("Hata", Dil.Error);
                Assert.Equal("tr-TR", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                set.Dil = 2;
                Program.StaDil(false);
                Assert.Equal("Error", Dil.Error);
            }
            finally
            {
                set.Dil = dil; set.Save();
                Arayuz.DilGenel.DilNo = dilNo; System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
            }
        }
    }
}

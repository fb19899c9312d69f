using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace nDocument
{
    /// <summary>Rapor yazı tipi ve yüksekliği seçimi</summary>
    public class SelectFonts : Form
    {
        /// <summary>Onaylanan yazı tipi; iptalde ""</summary>
        public static string ConfirmedFont = "";
        public static int ConfirmedYuksek;

        private ComboBox cmbFont;
        private NumericUpDown numYuksek;
        private Button butTamam;
        private Button butIptal;

        public SelectFonts(string fontName, int height)
        {
            ConfirmedFont = "";
            Text = Genel.Arayuz.DilGenel.cl("Yazı tipi", "Select Font");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 110);

            cmbFont = new ComboBox();
            cmbFont.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFont.SetBounds(10, 12, 200, 21);
            foreach (FontFamily family in new InstalledFontCollection().Families)
                cmbFont.Items.Add(family.Name);
            if (!cmbFont.Items.Contains(fontName))
                cmbFont.Items.Insert(0, fontName);
            cmbFont.SelectedItem = fontName;

            numYuksek = new NumericUpDown();
            numYuksek.SetBounds(220, 12, 70, 21);
            numYuksek.Minimum = 5;
            numYuksek.Maximum = 30;
            numYuksek.Value = Math.Max(numYuksek.Minimum, Math.Min(numYuksek.Maximum, height));

            butTamam = new Button();
            butTamam.Text = Genel.Arayuz.DilGenel.cl("Tamam", "OK");
            butTamam.SetBounds(130, 70, 75, 25);
            butTamam.Click += ButTamam_Click;

            butIptal = new Button();
            butIptal.Text = Genel.Arayuz.DilGenel.cl("İptal", "Cancel");
            butIptal.SetBounds(215, 70, 75, 25);
            butIptal.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { cmbFont, numYuksek, butTamam, butIptal });
            AcceptButton = butTamam;
            CancelButton = butIptal;
        }

        private void ButTamam_Click(object sender, EventArgs e)
        {
            ConfirmedFont = cmbFont.SelectedItem.ToString();
            ConfirmedYuksek = (int)numYuksek.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

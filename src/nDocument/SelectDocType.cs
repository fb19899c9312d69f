using System;
using System.Drawing;
using System.Windows.Forms;

namespace nDocument
{
    /// <summary>"Farklı kaydet": rapor dosya biçiminin seçimi; DocBase.ShowDoc ile biter</summary>
    public class SelectDocType : Form
    {
        /// <summary>Biçim numaraları DocBase.ShowDoc'unkilerdir</summary>
        public enum SaveTypes { GPR = 1, Word = 2, HTML = 3, CSV = 4, RTF = 5, DXF2013 = 100 }

        /// <summary>Son seçilen biçim</summary>
        public static SaveTypes SaveType = SaveTypes.RTF;

        private DocBase document;
        private RadioButton[] options;
        private Button butTamam;
        private Button butIptal;

        public SelectDocType(DocBase doc, int language)
        {
            document = doc;
            bool tr = language == 1;
            Text = tr ? "Farklı kaydet" : "Save as";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 200);

            SaveTypes[] types = { SaveTypes.GPR, SaveTypes.Word, SaveTypes.HTML, SaveTypes.CSV, SaveTypes.RTF };
            string[] names = { "StaEdit (*.gpr)", "Word (*.doc)", "HTML (*.html)", "Excel (*.csv)", "Rich Text (*.rtf)" };
            options = new RadioButton[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                options[i] = new RadioButton();
                options[i].Text = names[i];
                options[i].Tag = types[i];
                options[i].SetBounds(15, 10 + 25 * i, 230, 22);
                options[i].Checked = types[i] == SaveType;
                Controls.Add(options[i]);
            }
            if (Array.IndexOf(types, SaveType) < 0)
                options[options.Length - 1].Checked = true;

            butTamam = new Button();
            butTamam.Text = tr ? "Kaydet" : "Save";
            butTamam.SetBounds(90, 160, 75, 25);
            butTamam.Click += ButTamam_Click;

            butIptal = new Button();
            butIptal.Text = tr ? "İptal" : "Cancel";
            butIptal.SetBounds(175, 160, 75, 25);
            butIptal.DialogResult = DialogResult.Cancel;

            Controls.Add(butTamam);
            Controls.Add(butIptal);
            AcceptButton = butTamam;
            CancelButton = butIptal;
        }

        private void ButTamam_Click(object sender, EventArgs e)
        {
            foreach (RadioButton option in options)
                if (option.Checked)
                    SaveType = (SaveTypes)option.Tag;
            DialogResult = DialogResult.OK;
            Hide();
            document.ShowDoc((int)SaveType, Owner, 0, 0);
            Close();
        }
    }
}

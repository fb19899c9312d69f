using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Genel
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class DialogBox : System.Windows.Forms.Form
    {
        public GLControl2 GLControl;

        public class DialogBilgi
        {
            public DialogBox.DialogTip DialogTip;
            public int Sonuc;
            public string Yazi;
            public string Uyari;
            public string Baslik;
            public bool ChkVal;
            public System.Windows.Forms.MessageBoxButtons BoxButtons;
            public DialogBilgi(DialogBox.DialogTip Tip, string Baslik)
            {
                this.DialogTip = Tip;
                this.Sonuc = 0;
                this.Yazi = "";
                this.Uyari = "";
                this.Baslik = Baslik;
            }

            public DialogBilgi(DialogBox.DialogTip Tip, string Uyari, string Baslik)
            {
                this.DialogTip = Tip;
                this.Sonuc = 0;
                this.Yazi = "";
                this.Uyari = Uyari;
                this.Baslik = Baslik;
            }

            public DialogBilgi(DialogBox.DialogTip Tip, string Uyari, string Default, string Baslik, System.Windows.Forms.MessageBoxButtons mbbut)
            {
                this.DialogTip = Tip;
                this.Sonuc = 0;
                this.Yazi = Default;
                this.Uyari = Uyari;
                this.Baslik = Baslik;
                this.BoxButtons = mbbut;
            }
        }

        public enum DialogTip
        {
            Yazi,
            Yuzde,
            Bilgi,
            UndoList,
            CheckedMsg,
            Liste,
            Yukleme,
            NotDefteri,
            ToolGL
        }

        public static System.Drawing.Image Kagit
        {
            get
            {
                return Genel.Resources.paper;
            }
        }

        public static System.Drawing.Image ImageOK24x24
        {
            get
            {
                return Genel.Resources.ICO_Symbol_Check_ico_24x24;
            }
        }

        public static System.Drawing.Image ImageCanc24x24
        {
            get
            {
                return Genel.Resources.ICO_Symbol_Stop_ico_24x24;
            }
        }

        public static System.Drawing.Image ImageExclam24x24
        {
            get
            {
                return Genel.Resources.ICO_Symbol_Exclamation_ico_24x24;
            }
        }

        public static bool ShowTopMost;

        public static string InputBox(string Mesaj)
        {
            return DialogBox.InputBox(Mesaj, "", "", true);
        }

        public static string InputBox(string Mesaj, string Baslik)
        {
            return DialogBox.InputBox(Mesaj, Baslik, "", true);
        }

        public static string InputBox(string Mesaj, string Baslik, string Varsayilan)
        {
            return DialogBox.InputBox(Mesaj, Baslik, Varsayilan, true);
        }

        public static string InputBox(string Mesaj, string Baslik, string Varsayilan, bool TrimResult)
        {
            DialogBox.DialogBilgi dialogBilgi = new DialogBox.DialogBilgi(DialogBox.DialogTip.Yazi, Mesaj, Baslik);
            dialogBilgi.Yazi = Varsayilan;
            new DialogBox(dialogBilgi).ShowDialog();
            string result;
            if (dialogBilgi.Sonuc == 1)
            {
                if (TrimResult)
                {
                    result = dialogBilgi.Yazi.Trim();
                }
                else
                {
                    result = dialogBilgi.Yazi;
                }
            }
            else
            {
                result = "";
            }
            return result;
        }

        public static System.Windows.Forms.DialogResult MessageBox(object Mesaj)
        {
            return DialogBox.MessageBox(Mesaj, "", System.Windows.Forms.MessageBoxButtons.OK);
        }

        public static System.Windows.Forms.DialogResult MessageBox(string Mesaj, string Baslik)
        {
            return DialogBox.MessageBox(Mesaj, Baslik, System.Windows.Forms.MessageBoxButtons.OK);
        }

        public static System.Windows.Forms.DialogResult MessageBox(object Mesaj, string Baslik)
        {
            return DialogBox.MessageBox(Mesaj, Baslik, System.Windows.Forms.MessageBoxButtons.OK);
        }

        public static System.Windows.Forms.DialogResult MessageBox(object Mesaj, string Baslik, System.Windows.Forms.MessageBoxButtons mbbut)
        {
            return DialogBox.MessageBox(Mesaj, Baslik, mbbut, true);
        }

        public static System.Windows.Forms.DialogResult MessageBox(object Mesaj, string Baslik, System.Windows.Forms.MessageBoxButtons mbbut, bool ShowDialog)
        {
            DialogBox.DialogBilgi dialogBilgi = new DialogBox.DialogBilgi(DialogBox.DialogTip.Bilgi, Mesaj.ToString(), "", Baslik, mbbut);
            DialogBox dialogBox = new DialogBox(dialogBilgi);
            System.Windows.Forms.DialogResult result;
            if (!ShowDialog)
            {
                dialogBox.Show();
                VB6.DoEvents();
                result = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                dialogBox.ShowDialog();
                if (dialogBilgi.Sonuc == 1)
                {
                    if (mbbut != MessageBoxButtons.YesNo)
                    result = System.Windows.Forms.DialogResult.OK;
                    else
                    result = System.Windows.Forms.DialogResult.Yes;
                }
                else if (mbbut != MessageBoxButtons.YesNo)
                    result = System.Windows.Forms.DialogResult.Cancel;
                else
                    result = System.Windows.Forms.DialogResult.No;
            }
            return result;
        }

        private double doluOran;

        private DialogBox.DialogBilgi bilgi;

        private System.Windows.Forms.Timer animasyonTimer;

        private int adim;

        private int cizilenAdim;

        private bool ilkCizim;

        private bool kapandi;

        private System.Drawing.BufferedGraphics tampon;

        public double DoluOran
        {
            get
            {
                return this.doluOran;
            }
            set
            {
                if (value < 0.0)
                {
                    this.doluOran = 0.0;
                }
                else if (value > 1.0)
                {
                    this.doluOran = 1.0;
                }
                else
                {
                    this.doluOran = value;
                }
                this.progressBar1.Value = (int)(this.doluOran * 100.0);
            }
        }

        public DialogBox(DialogBox.DialogBilgi DialogBil) 
        {
            this.ilkCizim = true;
            this.bilgi = DialogBil;
            this.InitializeComponent();
            this.DialogAyarla();
        }

        private void DialogAyarla()
        {
            foreach (System.Windows.Forms.Control current in base.Controls)
            {
                current.Visible = false;
            }
            int height = this.LabUyar.Height;
            this.butOK.DialogResult = DialogResult.OK;
            this.butCanc.DialogResult = DialogResult.Cancel;
            switch (this.bilgi.DialogTip)
            {
                case DialogBox.DialogTip.Yazi:
                    {
                        this.LabUyar.Visible = true;
                        this.textSon.Visible = true;
                        this.butCanc.Visible = true;
                        this.butOK.Visible = true;
                        this.LabUyar.Text = this.bilgi.Uyari;
                        this.textSon.Text = this.bilgi.Yazi;
                        this.textSon.SelectAll();
                        this.LabUyar.MaximumSize = new System.Drawing.Size(checked(this.Width - 2 * this.LabUyar.Left), 0);
                        this.Height = this.Height + (this.LabUyar.Height - height);
                        break;
                    }
                case DialogBox.DialogTip.NotDefteri:
                    {
                        this.LabUyar.Visible = true;
                        this.textSon.Visible = true;
                        this.butCanc.Visible = true;
                        this.butOK.Visible = true;
                        this.LabUyar.Text = this.bilgi.Uyari;
                        this.textSon.Text = this.bilgi.Yazi;
                        this.textSon.SelectAll();
                        this.LabUyar.MaximumSize = new System.Drawing.Size(checked(this.Width - 2 * this.LabUyar.Left), 0);
                        this.Width = 500;
                        this.Height = 400;
                        this.textSon.Multiline = true;
                        this.textSon.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                        this.textSon.Top = this.LabUyar.Top + this.LabUyar.Height + 5;
                        this.textSon.Left = this.LabUyar.Left;
                        this.textSon.Width = checked(this.Width - 2 * this.textSon.Left);
                        this.textSon.Height = this.butOK.Top - this.textSon.Top - 5;
                        break;
                    }
                case DialogBox.DialogTip.CheckedMsg:
                    {
                        this.LabUyar.Visible = true;
                        this.chkUyar.Visible = true;
                        this.butCanc.Visible = true;
                        this.butOK.Visible = true;
                        this.LabUyar.Text = this.bilgi.Uyari;
                        this.chkUyar.Text = this.bilgi.Yazi;
                        this.textSon.SelectAll();
                        this.LabUyar.MaximumSize = new System.Drawing.Size(checked(this.Width - 2 * this.LabUyar.Left), 0);
                        this.Height = this.Height + (this.LabUyar.Height - height);
                        break;
                    }
                case DialogBox.DialogTip.Yuzde:
                    {
                        this.progressBar1.Visible = true;
                        this.progressBar1.Value = (int)(this.doluOran * 100.0);
                        this.Width = 400;
                        this.Height = 70;
                        this.Text = "Lütfen Bekleyin...";
                        this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
                        break;
                    }
                case DialogBox.DialogTip.Bilgi:
                    {
                        switch (this.bilgi.BoxButtons)
                        {
                            case System.Windows.Forms.MessageBoxButtons.OKCancel:
                                {
                                    this.butOK.Visible = true;
                                    this.butCanc.Visible = true;
                                    break;
                                }
                            case System.Windows.Forms.MessageBoxButtons.YesNo:
                                {
                                    this.butOK.Text = Arayuz.DilGenel.cl("Evet", "Yes");
                                    this.butCanc.Text = Arayuz.DilGenel.cl("Hayır", "No");
                                    this.butOK.Visible = true;
                                    this.butCanc.Visible = true;
                                    break;
                                }
                            default:
                                {
                                    this.butOK.Visible = true;
                                    break;
                                }
                        }
                        this.LabUyar.Visible = true;
                        this.LabUyar.Text = this.bilgi.Uyari;
                        this.LabUyar.MaximumSize = new System.Drawing.Size(checked(this.Width - 2 * this.LabUyar.Left), 0);
                        this.Height = this.Height + (this.LabUyar.Height - height);
                        break;
                    }
                case DialogBox.DialogTip.UndoList:
                    {
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                        this.ShowInTaskbar = false;
                        this.Width = 180;
                        if (this.Owner != null)
                        {
                            this.Left = this.Owner.Left + this.Owner.Width - this.Width;
                            this.Top = this.Owner.Top + this.Owner.Height - this.Height;
                        }

                        this.listUse.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.listUse.Visible = true;
                        this.Opacity = 0.7;

                        break;
                    }
                case DialogBox.DialogTip.ToolGL:
                    {
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                        this.ShowInTaskbar = false;
                        GLControl = new GLControl2();
                        this.Controls.Add(GLControl);
                        GLControl.Dock             = DockStyle.Fill;
                        GLControl.Visible          = true;
                        break;
                    }
                case DialogBox.DialogTip.Liste:
                    {
                        this.Height = 400;
                        this.butOK.Visible = true;
                        this.listUse.Height = this.butOK.Top - 5;
                        this.listUse.Dock = System.Windows.Forms.DockStyle.Top;
                        this.listUse.Visible = true;
                        break;
                    }
                case DialogBox.DialogTip.Yukleme:
                    {
                        this.Width = 300;
                        this.Height = 300;
                        this.Visible = false;
                        this.Text = "";
                        this.ControlBox = false;
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        this.ShowInTaskbar = false;
                        this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                        System.Drawing.BufferedGraphicsContext current = System.Drawing.BufferedGraphicsManager.Current;
                        int tamponGenislik = this.Width + 1;
                        int tamponYukseklik = this.Height + 1;
                        current.MaximumBuffer = new System.Drawing.Size(tamponGenislik, tamponYukseklik);
                        this.tampon = current.Allocate(this.CreateGraphics(), new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                        this.animasyonTimer = new System.Windows.Forms.Timer();
                        this.animasyonTimer.Interval = 100;
                        this.animasyonTimer.Enabled = true;
                        this.animasyonTimer.Tick += new System.EventHandler(AnimasyonTimer_Tick);
                        break;
                    }
            }
            this.Text = this.bilgi.Baslik;
            this.bilgi.Sonuc = 0;
        }

        private void AnimasyonTimer_Tick(object sender, EventArgs e)
        {
            if (!this.kapandi)
            {
                if (this.adim == 1)
                {
                    this.Visible = true;
                }
                this.adim = checked(this.adim + 1);
                base.Refresh();
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (this.bilgi.DialogTip == DialogBox.DialogTip.Yukleme)
            {
                if (this.adim != this.cizilenAdim)
                {
                    int num = System.Environment.TickCount;
                    this.tampon.Graphics.Clear(System.Drawing.Color.White);
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    float num2 = 40f;
                    float num3 = 100f;
                    Vec2 vec = new Vec2((double)checked(this.Width / 2), (double)checked(this.Height / 2));
                    int num5;
                    int num4 = System.Math.DivRem(this.adim, 15, out num5);
                    System.Drawing.Color[] array = Tools2D.GerilmeRenkSec.GenerateColorScale(10);

                    checked
                    {
                        for (int num6 = 0; num6 < 10; num6++)
                        {
                            Vec2 value_ = new Vec2(6.2831853071795862 * (double)(num5 - num6) / 15.0) * (double)num3;
                            Vec2 origin = vec + value_;
                            System.Drawing.RectangleF rect = new System.Drawing.RectangleF((float)origin.X - num2 / 2f, (float)origin.Y - num2 / 2f, num2, num2);
                            path.AddEllipse(rect);
                            this.tampon.Graphics.FillEllipse(new System.Drawing.SolidBrush(array[num6]), rect);
                            num2 -= 3f;
                            if (num2 < 1f)
                            {
                                break;
                            }
                        }
                        this.cizilenAdim = this.adim;
                        if (this.ilkCizim)
                        {
                            this.Region = new System.Drawing.Region(path);
                        }


                        num = System.Environment.TickCount - num;
                        if (num > 60)
                        {
                            if (this.ilkCizim)
                            {
                                this.Region = new System.Drawing.Region(new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                            }
                            this.ilkCizim = false;
                        }

                    }
                }

                this.tampon.Render(e.Graphics);
            }
        }



        private void DialogBox_Load(object sender, System.EventArgs e)
        {
            if (Arayuz.ThreadLanguage() == 1)
            {
                this.butOK.Text = "O.K.";
                this.butCanc.Text = "Cancel";
            }
            this.DialogAyarla();
        }

        private void butCanc_Click(object sender, System.EventArgs e)
        {
            this.bilgi.ChkVal = this.chkUyar.Checked;
            base.Close();
        }

        private void butOK_Click(object sender, System.EventArgs e)
        {
            this.bilgi.ChkVal = this.chkUyar.Checked;
            this.bilgi.Yazi = this.textSon.Text;
            this.bilgi.Sonuc = 1;
            base.Close();
        }

        private void textSon_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.bilgi.DialogTip == DialogBox.DialogTip.NotDefteri)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.A && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                {
                    this.textSon.SelectAll();
                }

            }
            else
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Return:
                        this.butOK_Click(this.textSon, null);
                        break;
                    case System.Windows.Forms.Keys.Escape:
                        this.butCanc_Click(this.textSon, null);
                        break;
                }
            }
        }

        private void DialogBox_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.kapandi = true;
            if (this.animasyonTimer != null)
            {
                this.animasyonTimer.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.TextBox textSon;

        private System.Windows.Forms.Button butOK;

        private System.Windows.Forms.Button butCanc;

        private System.Windows.Forms.ProgressBar progressBar1;

        public System.Windows.Forms.ListBox listUse;

        private System.Windows.Forms.CheckBox chkUyar;

        private System.Windows.Forms.Label LabUyar;

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.textSon = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.listUse = new System.Windows.Forms.ListBox();
            this.chkUyar = new System.Windows.Forms.CheckBox();
            this.LabUyar = new System.Windows.Forms.Label();
            this.butCanc = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textSon.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textSon.Location = new System.Drawing.Point(15, 39);
            this.textSon.Name = "textSon";
            this.textSon.Size = new System.Drawing.Size(415, 20);
            this.textSon.TabIndex = 0;
            this.textSon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSon_KeyDown);
            this.progressBar1.Location = new System.Drawing.Point(26, 65);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 6;
            this.listUse.FormattingEnabled = true;
            this.listUse.Location = new System.Drawing.Point(148, 65);
            this.listUse.Name = "listUse";
            this.listUse.Size = new System.Drawing.Size(120, 95);
            this.listUse.TabIndex = 7;
            this.chkUyar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkUyar.AutoSize = true;
            this.chkUyar.Location = new System.Drawing.Point(15, 39);
            this.chkUyar.Name = "chkUyar";
            this.chkUyar.Size = new System.Drawing.Size(80, 17);
            this.chkUyar.TabIndex = 8;
            this.chkUyar.Text = "checkBox1";
            this.chkUyar.UseVisualStyleBackColor = true;
            this.LabUyar.AutoSize = true;
            this.LabUyar.Location = new System.Drawing.Point(12, 12);
            this.LabUyar.Name = "LabUyar";
            this.LabUyar.Size = new System.Drawing.Size(35, 13);
            this.LabUyar.TabIndex = 9;
            this.LabUyar.Text = "label1";
            this.butCanc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butCanc.Image = Genel.Resources.ICO_Symbol_Stop_ico_24x24;
            this.butCanc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCanc.Location = new System.Drawing.Point(257, 65);
            this.butCanc.Name = "butCanc";
            this.butCanc.Size = new System.Drawing.Size(84, 34);
            this.butCanc.TabIndex = 5;
            this.butCanc.Text = "İPTAL";
            this.butCanc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butCanc.UseVisualStyleBackColor = true;
            this.butCanc.Click += new System.EventHandler(this.butCanc_Click);
            this.butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butOK.Image = Genel.Resources.ICO_Symbol_Check_ico_24x24;
            this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOK.Location = new System.Drawing.Point(347, 65);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(84, 34);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "TAMAM";
            this.butOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 106);
            this.Controls.Add(this.LabUyar);
            this.Controls.Add(this.chkUyar);
            this.Controls.Add(this.listUse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.butCanc);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.textSon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DialogBox";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogBox_FormClosed);
            this.Load += new System.EventHandler(this.DialogBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal DialogBox()
        {
            this.ilkCizim = true;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(DialogBox.resourceMan, null))
                {
                    System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Genel.DialogBox", typeof(DialogBox).Assembly);
                    DialogBox.resourceMan = resourceManager;
                }
                return DialogBox.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return DialogBox.resourceCulture;
            }
            set
            {
                DialogBox.resourceCulture = value;
            }
        }

        static DialogBox() 
        {
            DialogBox.ShowTopMost = false;
        }

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;
    }
}

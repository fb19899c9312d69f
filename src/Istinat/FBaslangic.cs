/*
 * Start-up form that picks which wall program to run or which saved file to open, and passes that
 * choice on through Program.SecilenProgram and the static OpenPath. The buttons only record which
 * button was pressed and close the form, and FormClosing turns that button into a program number.
 * On load the form may close itself straight away: once per process for a command-line file it
 * recognises, or on the first showing when auto-open is enabled and the last file is recognised.
 * The static helpers read and write wall files that carry the version field 3, find the program
 * type with GetProgram, and store the last path in settings when they succeed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using Genel;


namespace Istinat
{
    public class FBaslangic : Form
    {
        /// <summary>
        /// Program numbers that FormClosing writes to Program.SecilenProgram; 0 is the value left
        /// when the form closes without choosing a program.
        /// </summary>
        public const int ProgNoBasla = 0;
        public const int ProgNoKonIst = 1;
        public const int ProgNoKuyuTem = 2;
        public const int ProgNoAgirDuv = 3;
        /// <summary>
        /// Button that caused the close; it stays null when the window is closed any other way, and
        /// FormClosing then leaves the program at 0.
        /// </summary>
        private Button pressedButton;
        /// <summary>
        /// Program type returned by GetProgram for the file being opened; FormClosing reads it only
        /// when the open button was pressed.
        /// </summary>
        private string program;//Program
        /// <summary>
        /// Stays empty when no help video pair is found, and Load then widens the help button over
        /// the video button.
        /// </summary>
        private string videoFile;
        private Button butRetWall;
        public const string NewCommand = "_new";
        /// <summary>
        /// Static, so the chosen path outlives this form; choosing a new wall clears it, and
        /// opening a file leaves it set by the caller.
        /// </summary>
        public static string OpenPath = "";
        private PictureBox Resim1;
        private PictureBox Resim2;
        private Button butPitWall;
        private PictureBox Resim3;
        private Button butOpen;
        private PictureBox Resim4;
        private Button butCont;
        private PictureBox Resim7;
        /// <summary>
        /// Ensures the command-line file is opened at most once per process, even if this form is
        /// shown again.
        /// </summary>
        private static bool commandLineHandled = false;
        /// <summary>
        /// Auto-opening the last file happens only while this is still true, that is, on the first
        /// showing.
        /// </summary>
        private static bool firstStart = true;
        private Button butExit;
        /// <summary>
        /// Index 0 is the missing-last-project message and index 1 the unrecognised-file message;
        /// only SetLanguage fills the array, so the buttons rely on it having run.
        /// </summary>
        private string[] messages;
        private DrawingCtl BackCol;
        private System.ComponentModel.IContainer components;
        private PictureBox Resim6;
        private Button butSetting;
        private PictureBox Resim5;
        private Button butHelp;
        private PictureBox Resim8;
        private Button butGravWall;
        private Button butVid;


        public FBaslangic()
        {
            program = "";
            videoFile = "";

            InitializeComponent();
        }




        /// <summary>
        /// Turkish texts are used only when the UI culture name is exactly "tr-TR"; every other
        /// culture gets English. The background is repainted afterwards because the revision label
        /// drawn on it also depends on the culture.
        /// </summary>
        private void SetLanguage()
        {

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
            {
                this.Text = "Başlangıç";
                butRetWall.Text = "İstinat Duvarı";
                butPitWall.Text = "Kuyu Temel";
                butGravWall.Text = "Ağırlıklı İst. Duv.";
                butCont.Text = "Son projeye devam et";
                butOpen.Text = "Mevcut projeyi aç";
                butHelp.Text = "Yardım";
                butSetting.Text = "Ayarlar";
                butExit.Text = "Çalışmayı bitir";
                this.messages = new string[] { "Son çalışma bulunamadı.", "Dosya hatalı veya üst versiyona ait" };

            }
            else
            {
                this.Text = "Start";
                butRetWall.Text = "Retaining Wall";
                butPitWall.Text = "Pit Wall";
                butGravWall.Text = "Gravity Wall";
                butCont.Text = "Continue Last Project";
                butOpen.Text = "Open Existing Project";
                butHelp.Text = "Help";
                butSetting.Text = "Settings";
                butExit.Text = "End Work";
                this.messages = new string[] { "No last file found.", "Can not recognize file" };
            }

            BackCol_NeedReDraw(this, EventArgs.Empty);
            this.BackCol.Refresh();
        }


        /// <summary>
        /// Shared by the new-wall and exit buttons; it only records the sender, and FormClosing
        /// decides what it means.
        /// </summary>
        private void ProgramButton_Click(object a, EventArgs b)
        {

            this.pressedButton = (((a as Button)));
            this.Close();
            return;
        }

        /// <summary>
        /// Resets the selection to 0 first, so every path that matches no button leaves "no
        /// program". For the open button, program must already be one of the three known types,
        /// otherwise this throws.
        /// </summary>
        private void FBaslangic_FormClosing(object a, FormClosingEventArgs b)
        {
            Program.SecilenProgram = 0;
            if (this.pressedButton == null)
            {
                return;
            }
            if (this.pressedButton.Equals(this.butExit))
            {
                return;
            }

            if (this.pressedButton.Equals(this.butRetWall))
            {
                Program.SecilenProgram = ProgNoKonIst;
                OpenPath = "";
            }
            else if (this.pressedButton.Equals(this.butPitWall))
            {
                Program.SecilenProgram = ProgNoKuyuTem;
                OpenPath = "";
            }
            else if (this.pressedButton.Equals(this.butGravWall))
            {
                Program.SecilenProgram = ProgNoAgirDuv;
                OpenPath = "";
            }
            else if (this.pressedButton.Equals(this.butOpen))
            {
                switch (this.program)
                {
                    case "Konsol":
                        Program.SecilenProgram = ProgNoKonIst;
                        return;
                    case "KuyuTem":
                        Program.SecilenProgram = ProgNoKuyuTem;
                        return;
                    case "AgirDuv":
                        Program.SecilenProgram = ProgNoAgirDuv;
                        return;
                    default:
                        throw new InvalidOperationException();
                }
            }


            return;
        }

        internal static string GetFileProgram(string a)
        {
            if (!File.Exists(a))
            {
                return "";
            }

            StreamReader b = new StreamReader(a);
            List<string> c = new List<string>();
            do
            {
                c.Add(b.ReadLine());
            }
            while (!(b.EndOfStream == true));

            b.Dispose();

            return GetProgram(c);
        }

        /// <summary>
        /// The "Program" key decides the type when present. Without it, the file counts as "Konsol"
        /// only if all four keys exist; for example, if betonYog, DuvarGen and PhiDry are present
        /// but usepassive is missing, the result is "". Any unknown value also gives "".
        /// </summary>
        internal static string GetProgram(List<string> Satir)
        {
            string a = "";
            Genel.Arayuz.DegisOku(Satir, "Program", out a);
            if (a == "")
            {

                a = "Konsol";
                if (Arayuz.DegisYer(Satir, "betonYog") < 0)
                    a = "";
                if (Arayuz.DegisYer(Satir, "DuvarGen") < 0)
                    a = "";
                if (Arayuz.DegisYer(Satir, "PhiDry") < 0)
                    a = "";
                if (Arayuz.DegisYer(Satir, "usepassive") < 0)
                    a = "";

            }

            switch (a)
            {
                case "Konsol":
                    return "Konsol";
                case "KuyuTem":
                    return "KuyuTem";
                case "AgirDuv":
                    return "AgirDuv";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Writes the version 3 header and the product version before the wall's own data;
        /// ReadWallFile rejects any other version. Reported problems are shown with the file name,
        /// exceptions pass through to SaveWall, and reaching the end returns true.
        /// </summary>
        private static bool SaveWallFile(string a, WallGen b)
        {

            {
                FileStream stream = new FileStream(a, FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(stream);

                Arayuz.DegisYaz(writer, "IstinatSaveVer", 3);
                Arayuz.DegisYaz(writer, "ProductVersion", Application.ProductVersion);

                Genel.Arayuz.DosyaOkumaSonucu d = b.Kaydet(writer);
                d.HataUyariBildir(a);

                writer.Flush();

                writer.Close();

                Arayuz.DegiskenKontrol(a);

                return true;
            }
        }

        /// <summary>
        /// Returns null when the version is not 3, with the error added to d, or when the type is
        /// unrecognised. A missing version key leaves -1, which then appears in the message.
        /// </summary>
        private static WallGen ReadWallFile(string a, out Genel.Arayuz.DosyaOkumaSonucu d)
        {
            d = new Arayuz.DosyaOkumaSonucu();
            StreamReader reader = new StreamReader(a);
            List<string> lines = new List<string>();
            do
            {
                lines.Add(reader.ReadLine());
            }
            while (!(reader.EndOfStream == true));
            reader.Dispose();

            int version = -1;
            Arayuz.DegisOku(lines, "IstinatSaveVer", ref version);
            if (version != 3)
            {

                d.Hatalar.Add(Dil.Theversionoffileis + ": " + version + Dil.onlyversion + " " + 3 + " " + Dil.canbeopened);

                reader.Dispose();
                return null;
            }

            // For an unrecognised type the wall stays null and d stays the empty result created
            // above.
            WallGen wall = null;
            switch (GetProgram(lines))
            {
                case "Konsol":
                    wall = new WallCons(lines, out d);
                    break;
                case "KuyuTem":
                    wall = new WallPit(lines, out d);
                    break;
                case "AgirDuv":
                    wall = new WallGravity(lines, out d);
                    break;
                default:
                    break;
            }

            return wall;

        }

        /// <summary>
        /// In debugging mode, exceptions reach the caller unhandled; otherwise they become a result
        /// carrying the message and a null wall. Only a non-null wall updates the last-file
        /// setting.
        /// </summary>
        internal static WallGen OpenWall(string a, out Genel.Arayuz.DosyaOkumaSonucu b)
        {
            WallGen c = null;
            if (Genel.Arayuz.Debugging == true)
            {
                c = ReadWallFile(a, out b);
            }
            else
            {
                try
                {
                    c = ReadWallFile(a, out b);
                }
                catch (Exception d)
                {
                    b = new Arayuz.DosyaOkumaSonucu(Dil.Couldnotopenfile + Arayuz.nl + Arayuz.nl + Dil.Details + Arayuz.nl + d.Message);
                    c = null;
                }
            }
            if (c != null)
            {
                Istinat.Properties.Settings.Default.KonsLastFile1 = a;
            }


            return c;

        }

        /// <summary>
        /// c chooses whether a caught failure shows a message box; with false the failure only
        /// returns false. The last-file setting changes only on success.
        /// </summary>
        internal static bool SaveWall(string a, WallGen b, bool c)
        {
            bool d1 = false;
            if (Genel.Arayuz.Debugging == true)
            {
                d1 = SaveWallFile(a, b);
            }
            else
            {
                try
                {
                    d1 = SaveWallFile(a, b);
                }
                catch (Exception ex)
                {


                    if (c == true)
                    {
                        MessageBox.Show(
                            Dil.Couldnotsavefile + Arayuz.nl + Arayuz.nl + Dil.Details + Arayuz.nl + ex.Message, Dil.Error + ": " + a, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
            }

            if (d1 == true)
            {

                Istinat.Properties.Settings.Default.KonsLastFile1 = a;

            }
            return d1;

        }
        /// <summary>
        /// A cancelled dialog leaves FileName empty, so nothing happens. Only files whose type is
        /// recognised close the form; any other file shows messages[1].
        /// </summary>
        private void butOpen_Click(object a, EventArgs b)
        {
            OpenFileDialog c = new OpenFileDialog();
            c.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
            c.ShowDialog(this);

            string d = c.FileName;

            if (d != "")
            {
                string e = GetFileProgram(d);
                switch (e)
                {
                    case "Konsol":
                    case "KuyuTem":
                    case "AgirDuv":
                        // The sender is the open button, so FormClosing takes its open branch
                        // using program.
                        this.pressedButton = (((a as Button)));
                        OpenPath = d;
                        this.program = e;
                        this.Close();
                        break;
                    default:

                        MessageBox.Show(this.messages[1]);
                        break;

                }
            }
        }

        /// <summary>
        /// The video is looked for first in the working directory, then in the folder read from the
        /// registry setting; both the .htm and .swf files must exist there. Errors during the
        /// lookup are ignored.
        /// </summary>
        private void FBaslangic_Load(object a, EventArgs b)
        {
            try
            {
                if (System.IO.File.Exists("istinat.htm") == true && System.IO.File.Exists("istinat.swf") == true)
                {
                    videoFile = "istinat.htm";
                }
            }
            catch
            {
            }
            if (videoFile == "")
            {
                try
                {

                    string sonurl = Genel.VB6.GetSetting("STA4-CAD V13.0", "Settings", "PATH", "c:\\sta4v13\\");
                    if (System.IO.File.Exists(sonurl + "istinat.htm") == true && System.IO.File.Exists(sonurl + "istinat.swf") == true)
                    {
                        videoFile = sonurl + "istinat.htm";
                    }
                }
                catch
                {
                }
            }

            if (videoFile == "")
            {
                // Stretches help to the video button's right edge: 169 + 59 = 228, minus 104 gives
                // a width of 124, which covers the video button.
                butHelp.Width = butVid.Right - butHelp.Left;
            }

            // The flag is captured before it is cleared, because the auto-open check further down
            // needs its old value.
            bool wasFirstStart = FBaslangic.firstStart;
            FBaslangic.firstStart = false;
            if (commandLineHandled == false)
            {
                string[] args = System.Environment.GetCommandLineArgs();
                foreach (string arg in args)
                {
                    try
                    {
                        if (System.IO.File.Exists(arg) == true)
                        {
                            // Skips executables, such as the program's own path, which
                            // GetCommandLineArgs returns first.
                            if (Genel.VB6.Right(arg.ToLower().TrimEnd(), 4) == ".exe")
                            {
                                continue;
                            }
                            string fileProgram = GetFileProgram(arg);
                            if (fileProgram != "")
                            {

                                FBaslangic.OpenPath = arg;
                                this.program = GetFileProgram(FBaslangic.OpenPath);
                                this.pressedButton = this.butOpen;
                                commandLineHandled = true;
                                Close();
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Auto-open applies only when no path is already set and this is the first showing.
            if (FBaslangic.OpenPath == "" && Istinat.Properties.Settings.Default.SonDosOtAc == true)
            {
                if (wasFirstStart == true)
                {
                    FBaslangic.OpenPath = Istinat.Properties.Settings.Default.KonsLastFile1;
                }
            }
            // For a missing or unrecognised file the form stays open, but OpenPath keeps that
            // value.
            if (FBaslangic.OpenPath != "")
            {
                this.program = GetFileProgram(FBaslangic.OpenPath);
                if (this.program != "")
                {
                    pressedButton = butOpen;
                    Close();
                    return;
                }
            }
            // Reached only when the form stays open, so the texts and messages are set just for
            // interactive use.
            SetLanguage();
            this.BackCol.Focus();

            return;
        }

        /// <summary>
        /// An empty setting shows messages[0]; a last file that is missing or unrecognised does
        /// nothing. Success goes through ProgramButton_Click with the open button as sender, so
        /// closing follows the open path.
        /// </summary>
        private void butCont_Click(object a, EventArgs b)
        {

            if (Istinat.Properties.Settings.Default.KonsLastFile1 == "")
            {
                VB6.MessageBox(messages[0], Dil.Information);
                return;
            }

            string lastProgram = GetFileProgram(Istinat.Properties.Settings.Default.KonsLastFile1);
            if (lastProgram != "")
            {
                FBaslangic.OpenPath = Istinat.Properties.Settings.Default.KonsLastFile1;
                this.program = lastProgram;
                this.ProgramButton_Click(this.butOpen, b);
                return;
            }

        }

        /// <summary>
        /// Fills the visible area with a vertical gradient drawn one pixel past each edge. The
        /// Resim picture boxes are hidden, so their images appear only because this method draws
        /// each one at its position.
        /// </summary>
        private void BackCol_NeedReDraw(object a, EventArgs b)
        {

            Graphics g = BackCol.g;


            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(0, 0), new PointF(0, g.VisibleClipBounds.Height), FAyarlar.AcikMaviRenk(), FAyarlar.BisqueRenk());

            g.FillRectangle(brush, -1, -1, g.VisibleClipBounds.Width + 2, g.VisibleClipBounds.Height + 2);

            foreach (Control d in Controls)
            {
                if (VB6.Left(d.Name, 5) == "Resim")
                {
                    PictureBox picture = (d as PictureBox);
                    if (picture != null)
                    {
                        g.DrawImage(picture.Image, d.Left, d.Top);
                    }
                }
            }


            {
                Font font = new Font("Arial", 11, FontStyle.Bold);
                {



                    // The language tag comes from the first two letters of the culture name, so
                    // any Turkish culture shows TR, whereas SetLanguage needs exactly "tr-TR".
                    string revision = "rev " + Application.ProductVersion + (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Substring(0, 2) == "tr" ? " TR" : " EN");
                    if (Genel.Arayuz.DemoMode == true)
                    {
                        revision += " (Demo)";
                    }

                    // Drawn at x 12, 20 px below the exit button: 180 + 50 + 20 = 250.
                    g.DrawString(revision, font, Brushes.Red, Resim1.Left, butExit.Top + butExit.Height + 20);
                }

            }
        }

        /// <summary>
        /// The settings dialog may change the culture, so the texts are applied again after it
        /// closes.
        /// </summary>
        private void butSetting_Click(object a, EventArgs b)
        {
            FAyarlar frm = new FAyarlar();
            frm.ShowDialog(this);


            SetLanguage();

        }

        /// <summary>
        /// Turkish UI uses "istinat.pdf" and other cultures "istinat$.pdf", both looked up under
        /// ExePath; a missing file shows an error instead.
        /// </summary>
        private void butHelp_Click(object a, EventArgs b)
        {

            string helpFile = "istinat.pdf";
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name != "tr-TR")
            {
                helpFile = "istinat$.pdf";
            }
            helpFile = Genel.Arayuz.ExePath + helpFile;
            if (File.Exists(helpFile) == true)
            {

                Genel.VB6.ShellExecute(helpFile);
                return;
            }

            DialogBox.MessageBox(helpFile + " " + Dil.doesnotexists, Dil.Error);
        }
        /// <summary>
        /// Any failure to launch, including an empty path, is ignored.
        /// </summary>
        private void butVid_Click(object a, EventArgs b)
        {
            try
            {
                Genel.VB6.ShellExecute(videoFile);
            }
            catch
            {
            }
        }
     


        private void BackCol_Load(object a, EventArgs b)
        {


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The Resim boxes are invisible and only supply images and positions to
        /// BackCol_NeedReDraw. BackCol is added last, so it sits behind every button, and
        /// SetLanguage replaces the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBaslangic));
            this.butRetWall = new System.Windows.Forms.Button();
            this.butPitWall = new System.Windows.Forms.Button();
            this.butOpen = new System.Windows.Forms.Button();
            this.butCont = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.BackCol = new Genel.DrawingCtl();
            this.butSetting = new System.Windows.Forms.Button();
            this.butHelp = new System.Windows.Forms.Button();
            this.butGravWall = new System.Windows.Forms.Button();
            this.Resim8 = new System.Windows.Forms.PictureBox();
            this.Resim5 = new System.Windows.Forms.PictureBox();
            this.Resim6 = new System.Windows.Forms.PictureBox();
            this.Resim7 = new System.Windows.Forms.PictureBox();
            this.Resim4 = new System.Windows.Forms.PictureBox();
            this.Resim3 = new System.Windows.Forms.PictureBox();
            this.Resim2 = new System.Windows.Forms.PictureBox();
            this.Resim1 = new System.Windows.Forms.PictureBox();
            this.butVid = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Resim8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim1)).BeginInit();
            this.SuspendLayout();
            // 
            // butRetWall
            // 
            this.butRetWall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butRetWall.Location = new System.Drawing.Point(104, 12);
            this.butRetWall.Name = "butRetWall";
            this.butRetWall.Size = new System.Drawing.Size(125, 50);
            this.butRetWall.TabIndex = 4;
            this.butRetWall.Text = "Retaining Wall";
            this.butRetWall.UseVisualStyleBackColor = true;
            this.butRetWall.Click += new System.EventHandler(this.ProgramButton_Click);
            // 
            // butPitWall
            // 
            this.butPitWall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPitWall.Location = new System.Drawing.Point(328, 12);
            this.butPitWall.Name = "butPitWall";
            this.butPitWall.Size = new System.Drawing.Size(125, 50);
            this.butPitWall.TabIndex = 5;
            this.butPitWall.Text = "Pit Wall";
            this.butPitWall.UseVisualStyleBackColor = true;
            this.butPitWall.Click += new System.EventHandler(this.ProgramButton_Click);
            // 
            // butOpen
            // 
            this.butOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOpen.Location = new System.Drawing.Point(328, 124);
            this.butOpen.Name = "butOpen";
            this.butOpen.Size = new System.Drawing.Size(125, 50);
            this.butOpen.TabIndex = 1;
            this.butOpen.Text = "Open Existing Project";
            this.butOpen.UseVisualStyleBackColor = true;
            this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
            // 
            // butCont
            // 
            this.butCont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCont.Location = new System.Drawing.Point(104, 124);
            this.butCont.Name = "butCont";
            this.butCont.Size = new System.Drawing.Size(125, 50);
            this.butCont.TabIndex = 0;
            this.butCont.Text = "Continue Last Project";
            this.butCont.UseVisualStyleBackColor = true;
            this.butCont.Click += new System.EventHandler(this.butCont_Click);
            // 
            // butExit
            // 
            this.butExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExit.Location = new System.Drawing.Point(327, 180);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(126, 50);
            this.butExit.TabIndex = 3;
            this.butExit.Text = "End Work";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.ProgramButton_Click);
            // 
            // BackCol
            // 
            this.BackCol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackCol.Location = new System.Drawing.Point(0, 0);
            this.BackCol.Name = "BackCol";
            this.BackCol.Size = new System.Drawing.Size(464, 268);
            this.BackCol.TabIndex = 10;
            this.BackCol.Load += new System.EventHandler(this.BackCol_Load);
            this.BackCol.NeedReDraw += new System.EventHandler(this.BackCol_NeedReDraw);
            // 
            // butSetting
            // 
            this.butSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSetting.Location = new System.Drawing.Point(328, 68);
            this.butSetting.Name = "butSetting";
            this.butSetting.Size = new System.Drawing.Size(125, 50);
            this.butSetting.TabIndex = 2;
            this.butSetting.Text = "Settings";
            this.butSetting.UseVisualStyleBackColor = true;
            this.butSetting.Click += new System.EventHandler(this.butSetting_Click);
            // 
            // butHelp
            // 
            this.butHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butHelp.Location = new System.Drawing.Point(104, 180);
            this.butHelp.Name = "butHelp";
            this.butHelp.Size = new System.Drawing.Size(59, 50);
            this.butHelp.TabIndex = 13;
            this.butHelp.Text = "Help";
            this.butHelp.UseVisualStyleBackColor = true;
            this.butHelp.Click += new System.EventHandler(this.butHelp_Click);
            // 
            // butGravWall
            // 
            this.butGravWall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butGravWall.Location = new System.Drawing.Point(104, 68);
            this.butGravWall.Name = "butGravWall";
            this.butGravWall.Size = new System.Drawing.Size(125, 50);
            this.butGravWall.TabIndex = 16;
            this.butGravWall.Text = "Pit Wall";
            this.butGravWall.UseVisualStyleBackColor = true;
            this.butGravWall.Click += new System.EventHandler(this.ProgramButton_Click);
            // 
            // Resim8
            // 
            this.Resim8.BackColor = System.Drawing.Color.Transparent;
            this.Resim8.Image = global::Istinat.Properties.Resources.agirlikli;
            this.Resim8.Location = new System.Drawing.Point(12, 68);
            this.Resim8.Name = "Resim8";
            this.Resim8.Size = new System.Drawing.Size(86, 50);
            this.Resim8.TabIndex = 15;
            this.Resim8.TabStop = false;
            this.Resim8.Visible = false;
            // 
            // Resim5
            // 
            this.Resim5.BackColor = System.Drawing.Color.Transparent;
            this.Resim5.Image = global::Istinat.Properties.Resources.book;
            this.Resim5.Location = new System.Drawing.Point(12, 180);
            this.Resim5.Name = "Resim5";
            this.Resim5.Size = new System.Drawing.Size(86, 50);
            this.Resim5.TabIndex = 14;
            this.Resim5.TabStop = false;
            this.Resim5.Visible = false;
            // 
            // Resim6
            // 
            this.Resim6.BackColor = System.Drawing.Color.Transparent;
            this.Resim6.Image = ((System.Drawing.Image)(resources.GetObject("Resim6.Image")));
            this.Resim6.Location = new System.Drawing.Point(236, 68);
            this.Resim6.Name = "Resim6";
            this.Resim6.Size = new System.Drawing.Size(86, 50);
            this.Resim6.TabIndex = 12;
            this.Resim6.TabStop = false;
            this.Resim6.Visible = false;
            // 
            // Resim7
            // 
            this.Resim7.BackColor = System.Drawing.Color.Transparent;
            this.Resim7.Image = global::Istinat.Properties.Resources.exit;
            this.Resim7.Location = new System.Drawing.Point(235, 180);
            this.Resim7.Name = "Resim7";
            this.Resim7.Size = new System.Drawing.Size(86, 50);
            this.Resim7.TabIndex = 9;
            this.Resim7.TabStop = false;
            this.Resim7.Visible = false;
            // 
            // Resim4
            // 
            this.Resim4.BackColor = System.Drawing.Color.Transparent;
            this.Resim4.Image = global::Istinat.Properties.Resources.Devam;
            this.Resim4.Location = new System.Drawing.Point(12, 124);
            this.Resim4.Name = "Resim4";
            this.Resim4.Size = new System.Drawing.Size(86, 50);
            this.Resim4.TabIndex = 7;
            this.Resim4.TabStop = false;
            this.Resim4.Visible = false;
            // 
            // Resim3
            // 
            this.Resim3.BackColor = System.Drawing.Color.Transparent;
            this.Resim3.Image = global::Istinat.Properties.Resources.Ac;
            this.Resim3.Location = new System.Drawing.Point(236, 124);
            this.Resim3.Name = "Resim3";
            this.Resim3.Size = new System.Drawing.Size(86, 50);
            this.Resim3.TabIndex = 5;
            this.Resim3.TabStop = false;
            this.Resim3.Visible = false;
            // 
            // Resim2
            // 
            this.Resim2.BackColor = System.Drawing.Color.Transparent;
            this.Resim2.Image = global::Istinat.Properties.Resources.Kuyu;
            this.Resim2.Location = new System.Drawing.Point(236, 12);
            this.Resim2.Name = "Resim2";
            this.Resim2.Size = new System.Drawing.Size(86, 50);
            this.Resim2.TabIndex = 3;
            this.Resim2.TabStop = false;
            this.Resim2.Visible = false;
            // 
            // Resim1
            // 
            this.Resim1.BackColor = System.Drawing.Color.Transparent;
            this.Resim1.Image = global::Istinat.Properties.Resources.Konsol;
            this.Resim1.Location = new System.Drawing.Point(12, 12);
            this.Resim1.Name = "Resim1";
            this.Resim1.Size = new System.Drawing.Size(86, 50);
            this.Resim1.TabIndex = 1;
            this.Resim1.TabStop = false;
            this.Resim1.Visible = false;
            // 
            // butVid
            // 
            this.butVid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butVid.Location = new System.Drawing.Point(169, 180);
            this.butVid.Name = "butVid";
            this.butVid.Size = new System.Drawing.Size(59, 50);
            this.butVid.TabIndex = 17;
            this.butVid.Text = "Video";
            this.butVid.UseVisualStyleBackColor = true;
            this.butVid.Click += new System.EventHandler(this.butVid_Click);
            // 
            // FBaslangic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 268);
            this.Controls.Add(this.butHelp);
            this.Controls.Add(this.butVid);
            this.Controls.Add(this.Resim8);
            this.Controls.Add(this.butGravWall);
            this.Controls.Add(this.Resim5);
            this.Controls.Add(this.Resim6);
            this.Controls.Add(this.butSetting);
            this.Controls.Add(this.Resim7);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.Resim4);
            this.Controls.Add(this.butCont);
            this.Controls.Add(this.Resim3);
            this.Controls.Add(this.butOpen);
            this.Controls.Add(this.Resim2);
            this.Controls.Add(this.butPitWall);
            this.Controls.Add(this.Resim1);
            this.Controls.Add(this.butRetWall);
            this.Controls.Add(this.BackCol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FBaslangic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start";
            this.Load += new System.EventHandler(this.FBaslangic_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FBaslangic_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Resim8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resim1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

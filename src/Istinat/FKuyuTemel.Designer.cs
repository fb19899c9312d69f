namespace Istinat
{
    public partial class FKuyuTemel : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FKuyuTemel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.comSoilASMult = new System.Windows.Forms.ComboBox();
            this.txtKad2Gen = new System.Windows.Forms.TextBox();
            this.txtKad1Gen = new System.Windows.Forms.TextBox();
            this.txtKad2Yuk = new System.Windows.Forms.TextBox();
            this.txtKad1Yuk = new System.Windows.Forms.TextBox();
            this.txtTemGen = new System.Windows.Forms.TextBox();
            this.txtTemYuk = new System.Windows.Forms.TextBox();
            this.txtBinaTem = new System.Windows.Forms.TextBox();
            this.txtKad0Gen = new System.Windows.Forms.TextBox();
            this.txtKad0Yuk = new System.Windows.Forms.TextBox();
            this.DataInpWin = new Genel.DrawingCtl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDuvGen = new System.Windows.Forms.TextBox();
            this.labDuvGen = new System.Windows.Forms.Label();
            this.rad2Kademe = new System.Windows.Forms.RadioButton();
            this.rad1Kademe = new System.Windows.Forms.RadioButton();
            this.rad0Kademe = new System.Windows.Forms.RadioButton();
            this.listWarn = new System.Windows.Forms.ListBox();
            this.OpenGLCont = new Genel.GLControl2();
            this.labError = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.butConv = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBetonElas = new System.Windows.Forms.TextBox();
            this.radRotDisp = new System.Windows.Forms.RadioButton();
            this.radSlideDisp = new System.Windows.Forms.RadioButton();
            this.textAo = new System.Windows.Forms.TextBox();
            this.textFyd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textFcd = new System.Windows.Forms.TextBox();
            this.textIi = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBetonyog = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textQ = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.textZemYatKats = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textPasKuvCarp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textCoh = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textDenmoist = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textFzd = new System.Windows.Forms.TextBox();
            this.textPhidry = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textMu = new System.Windows.Forms.TextBox();
            this.textDeltaDry = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripUsepas = new System.Windows.Forms.ToolStripButton();
            this.toolStripAnaliz = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool3D = new System.Windows.Forms.ToolStripButton();
            this.toolSide = new System.Windows.Forms.ToolStripButton();
            this.toolTop = new System.Windows.Forms.ToolStripButton();
            this.toolButtom = new System.Windows.Forms.ToolStripButton();
            this.toolFront = new System.Windows.Forms.ToolStripButton();
            this.toolBack = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panOutCiz = new System.Windows.Forms.Panel();
            this.groupBarNum4 = new System.Windows.Forms.GroupBox();
            this.radioBarOr6 = new System.Windows.Forms.RadioButton();
            this.radioBarOr5 = new System.Windows.Forms.RadioButton();
            this.radioBarOr4 = new System.Windows.Forms.RadioButton();
            this.labCetvel = new System.Windows.Forms.Label();
            this.listOut = new System.Windows.Forms.ListView();
            this.H1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.H2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.H3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.H4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.H5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.GridDemir = new System.Windows.Forms.DataGridView();
            this.groupBarNum1 = new System.Windows.Forms.GroupBox();
            this.radioBarOr3 = new System.Windows.Forms.RadioButton();
            this.radioBarOr2 = new System.Windows.Forms.RadioButton();
            this.radioBarOr1 = new System.Windows.Forms.RadioButton();
            this.labKesGer = new System.Windows.Forms.Label();
            this.drawOut = new Genel.DrawingCtl();
            this.panHesap = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butFEModel = new System.Windows.Forms.Button();
            this.butDrw = new System.Windows.Forms.Button();
            this.butDims = new System.Windows.Forms.Button();
            this.butRep = new System.Windows.Forms.Button();
            this.butRet = new System.Windows.Forms.Button();
            this.butSonuc = new System.Windows.Forms.Button();
            this.butDesign = new System.Windows.Forms.Button();
            this.butMom = new System.Windows.Forms.Button();
            this.butOvrtrn = new System.Windows.Forms.Button();
            this.butLoad = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.docView1 = new nDocument.DocView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.butGprRep = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.chk3DWallWhite = new System.Windows.Forms.CheckBox();
            this.chk3DWall = new System.Windows.Forms.CheckBox();
            this.txtWorkTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFirm = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labDrwnHelp = new System.Windows.Forms.Label();
            this.CadEdit = new Genel.DrawingCtl();
            this.panCiz = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.chkTxtBack = new System.Windows.Forms.CheckBox();
            this.txtDrain = new System.Windows.Forms.TextBox();
            this.chkGroupSelect = new System.Windows.Forms.CheckBox();
            this.chkShowLnWdth = new System.Windows.Forms.CheckBox();
            this.butSaveDrw = new System.Windows.Forms.Button();
            this.butCadUndo = new System.Windows.Forms.Button();
            this.butCadDel = new System.Windows.Forms.Button();
            this.butCadMove = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radCadEdit = new System.Windows.Forms.RadioButton();
            this.radCadView = new System.Windows.Forms.RadioButton();
            this.butZmAll = new System.Windows.Forms.Button();
            this.butZmWin = new System.Windows.Forms.Button();
            this.butGenDrw = new System.Windows.Forms.Button();
            this.labXYzz = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labXY = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panOutCiz.SuspendLayout();
            this.groupBarNum4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDemir)).BeginInit();
            this.groupBarNum1.SuspendLayout();
            this.panHesap.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panCiz.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.comSoilASMult);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad2Gen);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad1Gen);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad2Yuk);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad1Yuk);
            this.splitContainer1.Panel1.Controls.Add(this.txtTemGen);
            this.splitContainer1.Panel1.Controls.Add(this.txtTemYuk);
            this.splitContainer1.Panel1.Controls.Add(this.txtBinaTem);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad0Gen);
            this.splitContainer1.Panel1.Controls.Add(this.txtKad0Yuk);
            this.splitContainer1.Panel1.Controls.Add(this.DataInpWin);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.listWarn);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.OpenGLCont);
            this.splitContainer1.Panel2.Controls.Add(this.labError);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            // 
            // comSoilASMult
            // 
            resources.ApplyResources(this.comSoilASMult, "comSoilASMult");
            this.comSoilASMult.FormattingEnabled = true;
            this.comSoilASMult.Items.AddRange(new object[] {
            resources.GetString("comSoilASMult.Items"),
            resources.GetString("comSoilASMult.Items1")});
            this.comSoilASMult.Name = "comSoilASMult";
            this.comSoilASMult.SelectedIndexChanged += new System.EventHandler(this.comSoilASMult_SelectedIndexChanged);
            this.comSoilASMult.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comSoilASMult_KeyUp);
            // 
            // txtKad2Gen
            // 
            this.txtKad2Gen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad2Gen, "txtKad2Gen");
            this.txtKad2Gen.Name = "txtKad2Gen";
            this.txtKad2Gen.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtKad1Gen
            // 
            this.txtKad1Gen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad1Gen, "txtKad1Gen");
            this.txtKad1Gen.Name = "txtKad1Gen";
            this.txtKad1Gen.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtKad2Yuk
            // 
            this.txtKad2Yuk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad2Yuk, "txtKad2Yuk");
            this.txtKad2Yuk.Name = "txtKad2Yuk";
            this.txtKad2Yuk.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtKad1Yuk
            // 
            this.txtKad1Yuk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad1Yuk, "txtKad1Yuk");
            this.txtKad1Yuk.Name = "txtKad1Yuk";
            this.txtKad1Yuk.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtTemGen
            // 
            this.txtTemGen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtTemGen, "txtTemGen");
            this.txtTemGen.Name = "txtTemGen";
            this.txtTemGen.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtTemYuk
            // 
            this.txtTemYuk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtTemYuk, "txtTemYuk");
            this.txtTemYuk.Name = "txtTemYuk";
            this.txtTemYuk.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtBinaTem
            // 
            this.txtBinaTem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtBinaTem, "txtBinaTem");
            this.txtBinaTem.Name = "txtBinaTem";
            this.txtBinaTem.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtKad0Gen
            // 
            this.txtKad0Gen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad0Gen, "txtKad0Gen");
            this.txtKad0Gen.Name = "txtKad0Gen";
            this.txtKad0Gen.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // txtKad0Yuk
            // 
            this.txtKad0Yuk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txtKad0Yuk, "txtKad0Yuk");
            this.txtKad0Yuk.Name = "txtKad0Yuk";
            this.txtKad0Yuk.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // DataInpWin
            // 
            resources.ApplyResources(this.DataInpWin, "DataInpWin");
            this.DataInpWin.Name = "DataInpWin";
            this.DataInpWin.NeedReDraw += new System.EventHandler(this.DataInpWin_NeedReDraw);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDuvGen);
            this.panel1.Controls.Add(this.labDuvGen);
            this.panel1.Controls.Add(this.rad2Kademe);
            this.panel1.Controls.Add(this.rad1Kademe);
            this.panel1.Controls.Add(this.rad0Kademe);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtDuvGen
            // 
            resources.ApplyResources(this.txtDuvGen, "txtDuvGen");
            this.txtDuvGen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDuvGen.Name = "txtDuvGen";
            this.txtDuvGen.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // labDuvGen
            // 
            resources.ApplyResources(this.labDuvGen, "labDuvGen");
            this.labDuvGen.Name = "labDuvGen";
            // 
            // rad2Kademe
            // 
            resources.ApplyResources(this.rad2Kademe, "rad2Kademe");
            this.rad2Kademe.Name = "rad2Kademe";
            this.rad2Kademe.TabStop = true;
            this.rad2Kademe.UseVisualStyleBackColor = true;
            this.rad2Kademe.Click += new System.EventHandler(this.radKademe_Click);
            // 
            // rad1Kademe
            // 
            resources.ApplyResources(this.rad1Kademe, "rad1Kademe");
            this.rad1Kademe.Name = "rad1Kademe";
            this.rad1Kademe.TabStop = true;
            this.rad1Kademe.UseVisualStyleBackColor = true;
            this.rad1Kademe.Click += new System.EventHandler(this.radKademe_Click);
            // 
            // rad0Kademe
            // 
            resources.ApplyResources(this.rad0Kademe, "rad0Kademe");
            this.rad0Kademe.Name = "rad0Kademe";
            this.rad0Kademe.TabStop = true;
            this.rad0Kademe.UseVisualStyleBackColor = true;
            this.rad0Kademe.Click += new System.EventHandler(this.radKademe_Click);
            // 
            // listWarn
            // 
            resources.ApplyResources(this.listWarn, "listWarn");
            this.listWarn.FormattingEnabled = true;
            this.listWarn.Name = "listWarn";
            // 
            // OpenGLCont
            // 
            this.OpenGLCont.AnimZoom = false;
            this.OpenGLCont.BackColor = System.Drawing.Color.Wheat;
            this.OpenGLCont.ColorUcs = Genel.GLControl2.UCSTypes.Color;
            this.OpenGLCont.DrawCube = false;
            this.OpenGLCont.HandleWheel = true;
            resources.ApplyResources(this.OpenGLCont, "OpenGLCont");
            this.OpenGLCont.Name = "OpenGLCont";
            this.OpenGLCont.VSync = true;
            this.OpenGLCont.DrawModelEvent += new System.EventHandler(this.OpenGLCont_DrawModelEvent);
            this.OpenGLCont.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OpenGLCont_MouseMove);
            this.OpenGLCont.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OpenGLCont_MouseUp);
            // 
            // labError
            // 
            this.labError.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.labError, "labError");
            this.labError.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labError.Name = "labError";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.butConv);
            this.tabPage5.Controls.Add(this.label7);
            this.tabPage5.Controls.Add(this.textBetonElas);
            this.tabPage5.Controls.Add(this.radRotDisp);
            this.tabPage5.Controls.Add(this.radSlideDisp);
            this.tabPage5.Controls.Add(this.textAo);
            this.tabPage5.Controls.Add(this.textFyd);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.textFcd);
            this.tabPage5.Controls.Add(this.textIi);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.textBetonyog);
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.textQ);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.label10);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // butConv
            // 
            resources.ApplyResources(this.butConv, "butConv");
            this.butConv.Name = "butConv";
            this.butConv.UseVisualStyleBackColor = true;
            this.butConv.Click += new System.EventHandler(this.butConv_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBetonElas
            // 
            resources.ApplyResources(this.textBetonElas, "textBetonElas");
            this.textBetonElas.Name = "textBetonElas";
            this.textBetonElas.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // radRotDisp
            // 
            resources.ApplyResources(this.radRotDisp, "radRotDisp");
            this.radRotDisp.Name = "radRotDisp";
            this.radRotDisp.TabStop = true;
            this.radRotDisp.UseVisualStyleBackColor = true;
            this.radRotDisp.CheckedChanged += new System.EventHandler(this.radDisp_CheckedChanged);
            // 
            // radSlideDisp
            // 
            resources.ApplyResources(this.radSlideDisp, "radSlideDisp");
            this.radSlideDisp.Name = "radSlideDisp";
            this.radSlideDisp.TabStop = true;
            this.radSlideDisp.UseVisualStyleBackColor = true;
            this.radSlideDisp.CheckedChanged += new System.EventHandler(this.radDisp_CheckedChanged);
            // 
            // textAo
            // 
            resources.ApplyResources(this.textAo, "textAo");
            this.textAo.Name = "textAo";
            this.textAo.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // textFyd
            // 
            resources.ApplyResources(this.textFyd, "textFyd");
            this.textFyd.Name = "textFyd";
            this.textFyd.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textFcd
            // 
            resources.ApplyResources(this.textFcd, "textFcd");
            this.textFcd.Name = "textFcd";
            this.textFcd.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // textIi
            // 
            resources.ApplyResources(this.textIi, "textIi");
            this.textIi.Name = "textIi";
            this.textIi.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // textBetonyog
            // 
            resources.ApplyResources(this.textBetonyog, "textBetonyog");
            this.textBetonyog.Name = "textBetonyog";
            this.textBetonyog.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // textQ
            // 
            resources.ApplyResources(this.textQ, "textQ");
            this.textQ.Name = "textQ";
            this.textQ.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.textZemYatKats);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.textPasKuvCarp);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.textCoh);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.textDenmoist);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.textFzd);
            this.tabPage6.Controls.Add(this.textPhidry);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.textMu);
            this.tabPage6.Controls.Add(this.textDeltaDry);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textZemYatKats
            // 
            resources.ApplyResources(this.textZemYatKats, "textZemYatKats");
            this.textZemYatKats.Name = "textZemYatKats";
            this.textZemYatKats.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textPasKuvCarp
            // 
            resources.ApplyResources(this.textPasKuvCarp, "textPasKuvCarp");
            this.textPasKuvCarp.Name = "textPasKuvCarp";
            this.textPasKuvCarp.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textCoh
            // 
            resources.ApplyResources(this.textCoh, "textCoh");
            this.textCoh.Name = "textCoh";
            this.textCoh.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textDenmoist
            // 
            resources.ApplyResources(this.textDenmoist, "textDenmoist");
            this.textDenmoist.Name = "textDenmoist";
            this.textDenmoist.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textFzd
            // 
            resources.ApplyResources(this.textFzd, "textFzd");
            this.textFzd.Name = "textFzd";
            this.textFzd.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // textPhidry
            // 
            resources.ApplyResources(this.textPhidry, "textPhidry");
            this.textPhidry.Name = "textPhidry";
            this.textPhidry.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            this.textPhidry.Enter += new System.EventHandler(this.textPhidry_Enter);
            this.textPhidry.Leave += new System.EventHandler(this.textPhidry_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textMu
            // 
            resources.ApplyResources(this.textMu, "textMu");
            this.textMu.Name = "textMu";
            this.textMu.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // textDeltaDry
            // 
            resources.ApplyResources(this.textDeltaDry, "textDeltaDry");
            this.textDeltaDry.Name = "textDeltaDry";
            this.textDeltaDry.TextChanged += new System.EventHandler(this.InputText_TextChanged);
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNew,
            this.toolStripSave,
            this.toolStripLoad,
            this.toolStripOptions,
            this.toolStripUsepas,
            this.toolStripAnaliz});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripNew
            // 
            resources.ApplyResources(this.toolStripNew, "toolStripNew");
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripFile_Click);
            // 
            // toolStripSave
            // 
            resources.ApplyResources(this.toolStripSave, "toolStripSave");
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Click += new System.EventHandler(this.toolStripFile_Click);
            // 
            // toolStripLoad
            // 
            resources.ApplyResources(this.toolStripLoad, "toolStripLoad");
            this.toolStripLoad.Name = "toolStripLoad";
            this.toolStripLoad.Click += new System.EventHandler(this.toolStripFile_Click);
            // 
            // toolStripOptions
            // 
            resources.ApplyResources(this.toolStripOptions, "toolStripOptions");
            this.toolStripOptions.Name = "toolStripOptions";
            this.toolStripOptions.Click += new System.EventHandler(this.toolStripFile_Click);
            // 
            // toolStripUsepas
            // 
            this.toolStripUsepas.Checked = true;
            this.toolStripUsepas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripUsepas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripUsepas, "toolStripUsepas");
            this.toolStripUsepas.Name = "toolStripUsepas";
            // 
            // toolStripAnaliz
            // 
            resources.ApplyResources(this.toolStripAnaliz, "toolStripAnaliz");
            this.toolStripAnaliz.Name = "toolStripAnaliz";
            this.toolStripAnaliz.Click += new System.EventHandler(this.toolStripAnaliz_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool3D,
            this.toolSide,
            this.toolTop,
            this.toolButtom,
            this.toolFront,
            this.toolBack});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            // 
            // tool3D
            // 
            this.tool3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tool3D, "tool3D");
            this.tool3D.Name = "tool3D";
            this.tool3D.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolSide
            // 
            this.toolSide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolSide, "toolSide");
            this.toolSide.Name = "toolSide";
            this.toolSide.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolTop
            // 
            this.toolTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolTop, "toolTop");
            this.toolTop.Name = "toolTop";
            this.toolTop.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolButtom
            // 
            this.toolButtom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolButtom, "toolButtom");
            this.toolButtom.Name = "toolButtom";
            this.toolButtom.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolFront
            // 
            this.toolFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolFront, "toolFront");
            this.toolFront.Name = "toolFront";
            this.toolFront.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolBack
            // 
            this.toolBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolBack, "toolBack");
            this.toolBack.Name = "toolBack";
            this.toolBack.Click += new System.EventHandler(this.toolView_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panOutCiz);
            this.tabPage2.Controls.Add(this.panHesap);
            this.tabPage2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panOutCiz
            // 
            this.panOutCiz.Controls.Add(this.groupBarNum4);
            this.panOutCiz.Controls.Add(this.labCetvel);
            this.panOutCiz.Controls.Add(this.listOut);
            this.panOutCiz.Controls.Add(this.GridDemir);
            this.panOutCiz.Controls.Add(this.groupBarNum1);
            this.panOutCiz.Controls.Add(this.labKesGer);
            this.panOutCiz.Controls.Add(this.drawOut);
            resources.ApplyResources(this.panOutCiz, "panOutCiz");
            this.panOutCiz.Name = "panOutCiz";
            // 
            // groupBarNum4
            // 
            this.groupBarNum4.Controls.Add(this.radioBarOr6);
            this.groupBarNum4.Controls.Add(this.radioBarOr5);
            this.groupBarNum4.Controls.Add(this.radioBarOr4);
            resources.ApplyResources(this.groupBarNum4, "groupBarNum4");
            this.groupBarNum4.Name = "groupBarNum4";
            this.groupBarNum4.TabStop = false;
            // 
            // radioBarOr6
            // 
            resources.ApplyResources(this.radioBarOr6, "radioBarOr6");
            this.radioBarOr6.Name = "radioBarOr6";
            this.radioBarOr6.TabStop = true;
            this.radioBarOr6.UseVisualStyleBackColor = true;
            this.radioBarOr6.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // radioBarOr5
            // 
            resources.ApplyResources(this.radioBarOr5, "radioBarOr5");
            this.radioBarOr5.Name = "radioBarOr5";
            this.radioBarOr5.TabStop = true;
            this.radioBarOr5.UseVisualStyleBackColor = true;
            this.radioBarOr5.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // radioBarOr4
            // 
            resources.ApplyResources(this.radioBarOr4, "radioBarOr4");
            this.radioBarOr4.Name = "radioBarOr4";
            this.radioBarOr4.TabStop = true;
            this.radioBarOr4.UseVisualStyleBackColor = true;
            this.radioBarOr4.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // labCetvel
            // 
            this.labCetvel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labCetvel, "labCetvel");
            this.labCetvel.Name = "labCetvel";
            this.labCetvel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labCetvel_MouseDown);
            this.labCetvel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labCetvel_MouseMove);
            this.labCetvel.Resize += new System.EventHandler(this.labCetvel_Resize);
            // 
            // listOut
            // 
            this.listOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.H1,
            this.H2,
            this.H3,
            this.H4,
            this.H5});
            resources.ApplyResources(this.listOut, "listOut");
            this.listOut.Name = "listOut";
            this.listOut.UseCompatibleStateImageBehavior = false;
            this.listOut.View = System.Windows.Forms.View.Details;
            // 
            // H1
            // 
            resources.ApplyResources(this.H1, "H1");
            // 
            // H2
            // 
            resources.ApplyResources(this.H2, "H2");
            // 
            // H3
            // 
            resources.ApplyResources(this.H3, "H3");
            // 
            // H4
            // 
            resources.ApplyResources(this.H4, "H4");
            // 
            // H5
            // 
            resources.ApplyResources(this.H5, "H5");
            // 
            // GridDemir
            // 
            this.GridDemir.AllowUserToAddRows = false;
            this.GridDemir.AllowUserToDeleteRows = false;
            this.GridDemir.AllowUserToResizeColumns = false;
            this.GridDemir.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridDemir, "GridDemir");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDemir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridDemir.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridDemir.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridDemir.MultiSelect = false;
            this.GridDemir.Name = "GridDemir";
            this.GridDemir.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDemir.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GridDemir.RowTemplate.Height = 18;
            this.GridDemir.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDemir_CellContentClick);
            this.GridDemir.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridDemir_MouseClick);
            this.GridDemir.MouseEnter += new System.EventHandler(this.GridDemir_MouseEnter);
            this.GridDemir.MouseLeave += new System.EventHandler(this.GridDemir_MouseLeave);
            // 
            // groupBarNum1
            // 
            this.groupBarNum1.Controls.Add(this.radioBarOr3);
            this.groupBarNum1.Controls.Add(this.radioBarOr2);
            this.groupBarNum1.Controls.Add(this.radioBarOr1);
            resources.ApplyResources(this.groupBarNum1, "groupBarNum1");
            this.groupBarNum1.Name = "groupBarNum1";
            this.groupBarNum1.TabStop = false;
            // 
            // radioBarOr3
            // 
            resources.ApplyResources(this.radioBarOr3, "radioBarOr3");
            this.radioBarOr3.Name = "radioBarOr3";
            this.radioBarOr3.TabStop = true;
            this.radioBarOr3.UseVisualStyleBackColor = true;
            this.radioBarOr3.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // radioBarOr2
            // 
            resources.ApplyResources(this.radioBarOr2, "radioBarOr2");
            this.radioBarOr2.Name = "radioBarOr2";
            this.radioBarOr2.TabStop = true;
            this.radioBarOr2.UseVisualStyleBackColor = true;
            this.radioBarOr2.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // radioBarOr1
            // 
            resources.ApplyResources(this.radioBarOr1, "radioBarOr1");
            this.radioBarOr1.Name = "radioBarOr1";
            this.radioBarOr1.TabStop = true;
            this.radioBarOr1.UseVisualStyleBackColor = true;
            this.radioBarOr1.CheckedChanged += new System.EventHandler(this.radioBarOr_CheckedChanged);
            // 
            // labKesGer
            // 
            resources.ApplyResources(this.labKesGer, "labKesGer");
            this.labKesGer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labKesGer.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labKesGer.Name = "labKesGer";
            // 
            // drawOut
            // 
            resources.ApplyResources(this.drawOut, "drawOut");
            this.drawOut.Name = "drawOut";
            this.drawOut.NeedReDraw += new System.EventHandler(this.drawOut_NeedReDraw);
            this.drawOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drawOut_MouseDown);
            this.drawOut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.drawOut_MouseMove);
            this.drawOut.Resize += new System.EventHandler(this.drawOut_Resize);
            // 
            // panHesap
            // 
            this.panHesap.Controls.Add(this.richTextBox1);
            resources.ApplyResources(this.panHesap, "panHesap");
            this.panHesap.Name = "panHesap";
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butFEModel);
            this.groupBox1.Controls.Add(this.butDrw);
            this.groupBox1.Controls.Add(this.butDims);
            this.groupBox1.Controls.Add(this.butRep);
            this.groupBox1.Controls.Add(this.butRet);
            this.groupBox1.Controls.Add(this.butSonuc);
            this.groupBox1.Controls.Add(this.butDesign);
            this.groupBox1.Controls.Add(this.butMom);
            this.groupBox1.Controls.Add(this.butOvrtrn);
            this.groupBox1.Controls.Add(this.butLoad);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // butFEModel
            // 
            resources.ApplyResources(this.butFEModel, "butFEModel");
            this.butFEModel.Name = "butFEModel";
            this.butFEModel.UseVisualStyleBackColor = true;
            this.butFEModel.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butDrw
            // 
            resources.ApplyResources(this.butDrw, "butDrw");
            this.butDrw.Name = "butDrw";
            this.butDrw.UseVisualStyleBackColor = true;
            this.butDrw.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butDims
            // 
            resources.ApplyResources(this.butDims, "butDims");
            this.butDims.Name = "butDims";
            this.butDims.UseVisualStyleBackColor = true;
            this.butDims.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butRep
            // 
            resources.ApplyResources(this.butRep, "butRep");
            this.butRep.Name = "butRep";
            this.butRep.UseVisualStyleBackColor = true;
            this.butRep.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butRet
            // 
            resources.ApplyResources(this.butRet, "butRet");
            this.butRet.Name = "butRet";
            this.butRet.UseVisualStyleBackColor = true;
            this.butRet.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butSonuc
            // 
            resources.ApplyResources(this.butSonuc, "butSonuc");
            this.butSonuc.Name = "butSonuc";
            this.butSonuc.UseVisualStyleBackColor = true;
            this.butSonuc.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butDesign
            // 
            resources.ApplyResources(this.butDesign, "butDesign");
            this.butDesign.Name = "butDesign";
            this.butDesign.UseVisualStyleBackColor = true;
            this.butDesign.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butMom
            // 
            resources.ApplyResources(this.butMom, "butMom");
            this.butMom.Name = "butMom";
            this.butMom.UseVisualStyleBackColor = true;
            this.butMom.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butOvrtrn
            // 
            resources.ApplyResources(this.butOvrtrn, "butOvrtrn");
            this.butOvrtrn.Name = "butOvrtrn";
            this.butOvrtrn.UseVisualStyleBackColor = true;
            this.butOvrtrn.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butLoad
            // 
            resources.ApplyResources(this.butLoad, "butLoad");
            this.butLoad.Name = "butLoad";
            this.butLoad.UseVisualStyleBackColor = true;
            this.butLoad.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.docView1);
            this.tabPage3.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // docView1
            // 
            this.docView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.docView1.CurrentPage1 = 0;
            this.docView1.DemoMode = false;
            resources.ApplyResources(this.docView1, "docView1");
            this.docView1.EnableOutput = true;
            this.docView1.MarginBottom = 20F;
            this.docView1.MarginLeft = 20F;
            this.docView1.MarginRight = 20F;
            this.docView1.MarginTop = 30F;
            this.docView1.Name = "docView1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.butGprRep);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.chk3DWallWhite);
            this.groupBox3.Controls.Add(this.chk3DWall);
            this.groupBox3.Controls.Add(this.txtWorkTitle);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtFirm);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // butGprRep
            // 
            this.butGprRep.Image = ((System.Drawing.Image)(global::Istinat.Properties.Resources.GPR));
            resources.ApplyResources(this.butGprRep, "butGprRep");
            this.butGprRep.Name = "butGprRep";
            this.butGprRep.UseVisualStyleBackColor = true;
            this.butGprRep.Click += new System.EventHandler(this.butGprRep_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // chk3DWallWhite
            // 
            resources.ApplyResources(this.chk3DWallWhite, "chk3DWallWhite");
            this.chk3DWallWhite.Checked = true;
            this.chk3DWallWhite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3DWallWhite.Name = "chk3DWallWhite";
            this.chk3DWallWhite.UseVisualStyleBackColor = true;
            // 
            // chk3DWall
            // 
            resources.ApplyResources(this.chk3DWall, "chk3DWall");
            this.chk3DWall.Checked = true;
            this.chk3DWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3DWall.Name = "chk3DWall";
            this.chk3DWall.UseVisualStyleBackColor = true;
            // 
            // txtWorkTitle
            // 
            resources.ApplyResources(this.txtWorkTitle, "txtWorkTitle");
            this.txtWorkTitle.Name = "txtWorkTitle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFirm
            // 
            resources.ApplyResources(this.txtFirm, "txtFirm");
            this.txtFirm.Name = "txtFirm";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.labDrwnHelp);
            this.tabPage4.Controls.Add(this.CadEdit);
            this.tabPage4.Controls.Add(this.panCiz);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labDrwnHelp
            // 
            resources.ApplyResources(this.labDrwnHelp, "labDrwnHelp");
            this.labDrwnHelp.Name = "labDrwnHelp";
            // 
            // CadEdit
            // 
            this.CadEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CadEdit.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.CadEdit, "CadEdit");
            this.CadEdit.Name = "CadEdit";
            this.CadEdit.NeedReDraw += new System.EventHandler(this.CadEdit_NeedReDraw);
            this.CadEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.CadEdit_Paint);
            this.CadEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CadEdit_KeyDown);
            this.CadEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CadEdit_MouseDown);
            this.CadEdit.MouseEnter += new System.EventHandler(this.CadEdit_MouseEnter);
            this.CadEdit.MouseLeave += new System.EventHandler(this.CadEdit_MouseLeave);
            this.CadEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CadEdit_MouseMove);
            // 
            // panCiz
            // 
            this.panCiz.Controls.Add(this.label9);
            this.panCiz.Controls.Add(this.chkTxtBack);
            this.panCiz.Controls.Add(this.txtDrain);
            this.panCiz.Controls.Add(this.chkGroupSelect);
            this.panCiz.Controls.Add(this.chkShowLnWdth);
            this.panCiz.Controls.Add(this.butSaveDrw);
            this.panCiz.Controls.Add(this.butCadUndo);
            this.panCiz.Controls.Add(this.butCadDel);
            this.panCiz.Controls.Add(this.butCadMove);
            this.panCiz.Controls.Add(this.groupBox2);
            this.panCiz.Controls.Add(this.butZmAll);
            this.panCiz.Controls.Add(this.butZmWin);
            this.panCiz.Controls.Add(this.butGenDrw);
            resources.ApplyResources(this.panCiz, "panCiz");
            this.panCiz.Name = "panCiz";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkTxtBack
            // 
            resources.ApplyResources(this.chkTxtBack, "chkTxtBack");
            this.chkTxtBack.Name = "chkTxtBack";
            this.chkTxtBack.UseVisualStyleBackColor = true;
            this.chkTxtBack.CheckedChanged += new System.EventHandler(this.chkCadOption_CheckedChanged);
            // 
            // txtDrain
            // 
            resources.ApplyResources(this.txtDrain, "txtDrain");
            this.txtDrain.Name = "txtDrain";
            // 
            // chkGroupSelect
            // 
            resources.ApplyResources(this.chkGroupSelect, "chkGroupSelect");
            this.chkGroupSelect.Checked = true;
            this.chkGroupSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroupSelect.Name = "chkGroupSelect";
            this.chkGroupSelect.UseVisualStyleBackColor = true;
            this.chkGroupSelect.CheckedChanged += new System.EventHandler(this.chkCadOption_CheckedChanged);
            // 
            // chkShowLnWdth
            // 
            resources.ApplyResources(this.chkShowLnWdth, "chkShowLnWdth");
            this.chkShowLnWdth.Name = "chkShowLnWdth";
            this.chkShowLnWdth.UseVisualStyleBackColor = true;
            this.chkShowLnWdth.CheckedChanged += new System.EventHandler(this.chkCadOption_CheckedChanged);
            // 
            // butSaveDrw
            // 
            resources.ApplyResources(this.butSaveDrw, "butSaveDrw");
            this.butSaveDrw.Name = "butSaveDrw";
            this.butSaveDrw.UseVisualStyleBackColor = true;
            this.butSaveDrw.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // butCadUndo
            // 
            resources.ApplyResources(this.butCadUndo, "butCadUndo");
            this.butCadUndo.Name = "butCadUndo";
            this.butCadUndo.UseVisualStyleBackColor = true;
            this.butCadUndo.Click += new System.EventHandler(this.butCad_Click);
            // 
            // butCadDel
            // 
            resources.ApplyResources(this.butCadDel, "butCadDel");
            this.butCadDel.Name = "butCadDel";
            this.butCadDel.UseVisualStyleBackColor = true;
            this.butCadDel.Click += new System.EventHandler(this.butCad_Click);
            // 
            // butCadMove
            // 
            resources.ApplyResources(this.butCadMove, "butCadMove");
            this.butCadMove.Name = "butCadMove";
            this.butCadMove.UseVisualStyleBackColor = true;
            this.butCadMove.Click += new System.EventHandler(this.butCad_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.radCadEdit);
            this.groupBox2.Controls.Add(this.radCadView);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radCadEdit
            // 
            resources.ApplyResources(this.radCadEdit, "radCadEdit");
            this.radCadEdit.Name = "radCadEdit";
            this.radCadEdit.TabStop = true;
            this.radCadEdit.UseVisualStyleBackColor = true;
            this.radCadEdit.CheckedChanged += new System.EventHandler(this.radCadMode_CheckedChanged);
            // 
            // radCadView
            // 
            resources.ApplyResources(this.radCadView, "radCadView");
            this.radCadView.Checked = true;
            this.radCadView.Name = "radCadView";
            this.radCadView.TabStop = true;
            this.radCadView.UseVisualStyleBackColor = true;
            this.radCadView.CheckedChanged += new System.EventHandler(this.radCadMode_CheckedChanged);
            // 
            // butZmAll
            // 
            resources.ApplyResources(this.butZmAll, "butZmAll");
            this.butZmAll.Name = "butZmAll";
            this.butZmAll.Tag = "Shortcut: A";
            this.butZmAll.UseVisualStyleBackColor = true;
            this.butZmAll.Click += new System.EventHandler(this.butCad_Click);
            // 
            // butZmWin
            // 
            resources.ApplyResources(this.butZmWin, "butZmWin");
            this.butZmWin.Name = "butZmWin";
            this.butZmWin.UseVisualStyleBackColor = true;
            this.butZmWin.Click += new System.EventHandler(this.butCad_Click);
            // 
            // butGenDrw
            // 
            resources.ApplyResources(this.butGenDrw, "butGenDrw");
            this.butGenDrw.Name = "butGenDrw";
            this.butGenDrw.UseVisualStyleBackColor = true;
            this.butGenDrw.Click += new System.EventHandler(this.butCommand_Click);
            // 
            // labXYzz
            // 
            resources.ApplyResources(this.labXYzz, "labXYzz");
            this.labXYzz.Name = "labXYzz";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.labXY);
            this.panel3.Name = "panel3";
            // 
            // labXY
            // 
            resources.ApplyResources(this.labXY, "labXY");
            this.labXY.Name = "labXY";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.tabControl);
            this.Name = "FKuyuTemel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FKuyuTemel_FormClosed);
            this.Load += new System.EventHandler(this.FKuyuTemel_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panOutCiz.ResumeLayout(false);
            this.panOutCiz.PerformLayout();
            this.groupBarNum4.ResumeLayout(false);
            this.groupBarNum4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDemir)).EndInit();
            this.groupBarNum1.ResumeLayout(false);
            this.groupBarNum1.PerformLayout();
            this.panHesap.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panCiz.ResumeLayout(false);
            this.panCiz.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox comSoilASMult;
        private System.Windows.Forms.TextBox txtKad2Gen;
        private System.Windows.Forms.TextBox txtKad1Gen;
        private System.Windows.Forms.TextBox txtKad2Yuk;
        private System.Windows.Forms.TextBox txtKad1Yuk;
        private System.Windows.Forms.TextBox txtTemGen;
        private System.Windows.Forms.TextBox txtTemYuk;
        private System.Windows.Forms.TextBox txtBinaTem;
        private System.Windows.Forms.TextBox txtKad0Gen;
        private System.Windows.Forms.TextBox txtKad0Yuk;
        private Genel.DrawingCtl DataInpWin;
        private System.Windows.Forms.Label labDuvGen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtDuvGen;
        private System.Windows.Forms.RadioButton rad2Kademe;
        private System.Windows.Forms.RadioButton rad1Kademe;
        private System.Windows.Forms.RadioButton rad0Kademe;
        private System.Windows.Forms.ListBox listWarn;
        private Genel.GLControl2 OpenGLCont;
        private System.Windows.Forms.Label labError;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button butConv;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBetonElas;
        private System.Windows.Forms.RadioButton radRotDisp;
        private System.Windows.Forms.RadioButton radSlideDisp;
        private System.Windows.Forms.TextBox textAo;
        private System.Windows.Forms.TextBox textFyd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textFcd;
        private System.Windows.Forms.TextBox textIi;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBetonyog;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textQ;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textZemYatKats;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textPasKuvCarp;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textCoh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textDenmoist;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textFzd;
        private System.Windows.Forms.TextBox textPhidry;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textMu;
        private System.Windows.Forms.TextBox textDeltaDry;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripSave;
        private System.Windows.Forms.ToolStripButton toolStripLoad;
        private System.Windows.Forms.ToolStripButton toolStripOptions;
        private System.Windows.Forms.ToolStripButton toolStripUsepas;
        private System.Windows.Forms.ToolStripButton toolStripAnaliz;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tool3D;
        private System.Windows.Forms.ToolStripButton toolSide;
        private System.Windows.Forms.ToolStripButton toolTop;
        private System.Windows.Forms.ToolStripButton toolButtom;
        private System.Windows.Forms.ToolStripButton toolFront;
        private System.Windows.Forms.ToolStripButton toolBack;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panOutCiz;
        private System.Windows.Forms.GroupBox groupBarNum4;
        private System.Windows.Forms.RadioButton radioBarOr6;
        private System.Windows.Forms.RadioButton radioBarOr5;
        private System.Windows.Forms.RadioButton radioBarOr4;
        private System.Windows.Forms.Label labCetvel;
        private System.Windows.Forms.ListView listOut;
        private System.Windows.Forms.ColumnHeader H1;
        private System.Windows.Forms.ColumnHeader H2;
        private System.Windows.Forms.ColumnHeader H3;
        private System.Windows.Forms.ColumnHeader H4;
        private System.Windows.Forms.ColumnHeader H5;
        private System.Windows.Forms.DataGridView GridDemir;
        private System.Windows.Forms.GroupBox groupBarNum1;
        private System.Windows.Forms.RadioButton radioBarOr3;
        private System.Windows.Forms.RadioButton radioBarOr2;
        private System.Windows.Forms.RadioButton radioBarOr1;
        private System.Windows.Forms.Label labKesGer;
        private Genel.DrawingCtl drawOut;
        private System.Windows.Forms.Panel panHesap;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button butFEModel;
        private System.Windows.Forms.Button butDrw;
        private System.Windows.Forms.Button butDims;
        private System.Windows.Forms.Button butRep;
        private System.Windows.Forms.Button butRet;
        private System.Windows.Forms.Button butSonuc;
        private System.Windows.Forms.Button butDesign;
        private System.Windows.Forms.Button butMom;
        private System.Windows.Forms.Button butOvrtrn;
        private System.Windows.Forms.Button butLoad;
        private System.Windows.Forms.TabPage tabPage3;
        private nDocument.DocView docView1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button butGprRep;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox chk3DWallWhite;
        private System.Windows.Forms.CheckBox chk3DWall;
        private System.Windows.Forms.TextBox txtWorkTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFirm;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label labDrwnHelp;
        private Genel.DrawingCtl CadEdit;
        private System.Windows.Forms.Panel panCiz;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkTxtBack;
        private System.Windows.Forms.TextBox txtDrain;
        private System.Windows.Forms.CheckBox chkGroupSelect;
        private System.Windows.Forms.CheckBox chkShowLnWdth;
        private System.Windows.Forms.Button butSaveDrw;
        private System.Windows.Forms.Button butCadUndo;
        private System.Windows.Forms.Button butCadDel;
        private System.Windows.Forms.Button butCadMove;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radCadEdit;
        private System.Windows.Forms.RadioButton radCadView;
        private System.Windows.Forms.Button butZmAll;
        private System.Windows.Forms.Button butZmWin;
        private System.Windows.Forms.Button butGenDrw;
        private System.Windows.Forms.Label labXYzz;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labXY;
    }
}

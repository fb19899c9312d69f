using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace nDocument {
	public partial class DocView : System.Windows.Forms.UserControl {

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nDocument.DocView));
			this.pageScrollBar = new System.Windows.Forms.VScrollBar();
			this.pageNumberBox = new System.Windows.Forms.TextBox();
			this.settingsButton = new System.Windows.Forms.PictureBox();
			this.printButton = new System.Windows.Forms.PictureBox();
			this.pdfButton = new System.Windows.Forms.PictureBox();
			this.zoomBar = new System.Windows.Forms.TrackBar();
			this.pageListView = new System.Windows.Forms.ListView();
			this.pageListButton = new System.Windows.Forms.PictureBox();
			this.previousPageButton = new System.Windows.Forms.PictureBox();
			this.nextPageButton = new System.Windows.Forms.PictureBox();
			this.resetViewButton = new System.Windows.Forms.PictureBox();
			this.docTypeButton = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.fontButton = new System.Windows.Forms.PictureBox();
			this.searchButton = new System.Windows.Forms.PictureBox();
			this.statusPanel = new System.Windows.Forms.Panel();
			this.statusProgress = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.settingsButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pdfButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageListButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.previousPageButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextPageButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resetViewButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docTypeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
			this.statusPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// vScrool
			// 
			this.pageScrollBar.Location = new System.Drawing.Point(892, 26);
			this.pageScrollBar.Name = "vScrool";
			this.pageScrollBar.Size = new System.Drawing.Size(19, 540);
			this.pageScrollBar.TabIndex = 0;
			this.pageScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PageScrollBar_Scroll);
			this.pageScrollBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.pageScrollBar.MouseEnter += new System.EventHandler(this.Toolbar_MouseEnter);
			// 
			// txtPage
			// 
			this.pageNumberBox.AcceptsReturn = true;
			this.pageNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pageNumberBox.Location = new System.Drawing.Point(819, 5);
			this.pageNumberBox.Multiline = true;
			this.pageNumberBox.Name = "txtPage";
			this.pageNumberBox.Size = new System.Drawing.Size(70, 20);
			this.pageNumberBox.TabIndex = 2;
			this.pageNumberBox.TabStop = false;
			this.pageNumberBox.TextChanged += new System.EventHandler(this.PageNumberBox_TextChanged);
			this.pageNumberBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			// 
			// picAyar
			// 
			this.settingsButton.BackColor = System.Drawing.Color.Transparent;
			this.settingsButton.Image = ((System.Drawing.Image)(resources.GetObject("picAyar.Image")));
			this.settingsButton.Location = new System.Drawing.Point(860, 440);
			this.settingsButton.Name = "picAyar";
			this.settingsButton.Size = new System.Drawing.Size(32, 32);
			this.settingsButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.settingsButton.TabIndex = 4;
			this.settingsButton.TabStop = false;
			this.settingsButton.Tag = "";
			// 
			// picYazdir
			// 
			this.printButton.BackColor = System.Drawing.Color.Transparent;
			this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("picYazdir.Image")));
			this.printButton.Location = new System.Drawing.Point(860, 362);
			this.printButton.Name = "picYazdir";
			this.printButton.Size = new System.Drawing.Size(32, 32);
			this.printButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.printButton.TabIndex = 5;
			this.printButton.TabStop = false;
			this.printButton.Tag = "";
			// 
			// picPdf
			// 
			this.pdfButton.BackColor = System.Drawing.Color.Transparent;
			this.pdfButton.Image = ((System.Drawing.Image)(resources.GetObject("picPdf.Image")));
			this.pdfButton.Location = new System.Drawing.Point(860, 324);
			this.pdfButton.Name = "picPdf";
			this.pdfButton.Size = new System.Drawing.Size(32, 32);
			this.pdfButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pdfButton.TabIndex = 6;
			this.pdfButton.TabStop = false;
			this.pdfButton.Tag = "";
			// 
			// trckZoom
			// 
			this.zoomBar.BackColor = System.Drawing.Color.LightGray;
			this.zoomBar.LargeChange = 2;
			this.zoomBar.Location = new System.Drawing.Point(847, 53);
			this.zoomBar.Name = "trckZoom";
			this.zoomBar.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.zoomBar.Size = new System.Drawing.Size(45, 104);
			this.zoomBar.TabIndex = 7;
			this.zoomBar.TabStop = false;
			this.zoomBar.Scroll += new System.EventHandler(this.ZoomBar_ValueChanged);
			this.zoomBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.zoomBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScrollBar_MouseMove);
			this.zoomBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
			// 
			// listOut
			// 
			this.pageListView.Location = new System.Drawing.Point(503, 207);
			this.pageListView.Name = "listOut";
			this.pageListView.Size = new System.Drawing.Size(354, 264);
			this.pageListView.TabIndex = 8;
			this.pageListView.UseCompatibleStateImageBehavior = false;
			this.pageListView.View = System.Windows.Forms.View.Details;
			this.pageListView.Visible = false;
			this.pageListView.SelectedIndexChanged += new System.EventHandler(this.PageList_Click);
			this.pageListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.pageListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScrollBar_MouseMove);
			// 
			// picIndex
			// 
			this.pageListButton.BackColor = System.Drawing.Color.Transparent;
			this.pageListButton.Image = ((System.Drawing.Image)(resources.GetObject("picIndex.Image")));
			this.pageListButton.Location = new System.Drawing.Point(860, 244);
			this.pageListButton.Name = "picIndex";
			this.pageListButton.Size = new System.Drawing.Size(32, 32);
			this.pageListButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageListButton.TabIndex = 9;
			this.pageListButton.TabStop = false;
			this.pageListButton.Tag = "";
			// 
			// picPageNeg
			// 
			this.previousPageButton.BackColor = System.Drawing.Color.Transparent;
			this.previousPageButton.Image = ((System.Drawing.Image)(resources.GetObject("picPageNeg.Image")));
			this.previousPageButton.Location = new System.Drawing.Point(838, 26);
			this.previousPageButton.Name = "picPageNeg";
			this.previousPageButton.Size = new System.Drawing.Size(24, 24);
			this.previousPageButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.previousPageButton.TabIndex = 10;
			this.previousPageButton.TabStop = false;
			this.previousPageButton.Tag = "";
			this.previousPageButton.MouseMove += new System.Windows.Forms.MouseEventHandler(Toolbar_MouseMove);
			this.previousPageButton.MouseUp += new System.Windows.Forms.MouseEventHandler(ToolButton_MouseClick);
			// 
			// picPagePos
			// 
			this.nextPageButton.BackColor = System.Drawing.Color.Transparent;
			this.nextPageButton.Image = ((System.Drawing.Image)(resources.GetObject("picPagePos.Image")));
			this.nextPageButton.Location = new System.Drawing.Point(865, 26);
			this.nextPageButton.Name = "picPagePos";
			this.nextPageButton.Size = new System.Drawing.Size(24, 24);
			this.nextPageButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.nextPageButton.TabIndex = 11;
			this.nextPageButton.TabStop = false;
			this.nextPageButton.Tag = "";
			this.nextPageButton.MouseMove += new System.Windows.Forms.MouseEventHandler(Toolbar_MouseMove);
			this.nextPageButton.MouseUp += new System.Windows.Forms.MouseEventHandler(ToolButton_MouseClick);
			// 
			// picZmAll
			// 
			this.resetViewButton.BackColor = System.Drawing.Color.Transparent;
			this.resetViewButton.Image = ((System.Drawing.Image)(resources.GetObject("picZmAll.Image")));
			this.resetViewButton.Location = new System.Drawing.Point(859, 160);
			this.resetViewButton.Name = "picZmAll";
			this.resetViewButton.Size = new System.Drawing.Size(32, 32);
			this.resetViewButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.resetViewButton.TabIndex = 12;
			this.resetViewButton.TabStop = false;
			this.resetViewButton.Tag = "";
			// 
			// picSaveUnknown
			// 
			this.docTypeButton.BackColor = System.Drawing.Color.Transparent;
			this.docTypeButton.Image = ((System.Drawing.Image)(resources.GetObject("picSaveUnknown.Image")));
			this.docTypeButton.Location = new System.Drawing.Point(860, 284);
			this.docTypeButton.Name = "picSaveUnknown";
			this.docTypeButton.Size = new System.Drawing.Size(32, 32);
			this.docTypeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.docTypeButton.TabIndex = 13;
			this.docTypeButton.TabStop = false;
			this.docTypeButton.Tag = "";
			// 
			// picFont
			// 
			this.fontButton.BackColor = System.Drawing.Color.Transparent;
			this.fontButton.Image = ((System.Drawing.Image)(resources.GetObject("picFont.Image")));
			this.fontButton.Location = new System.Drawing.Point(860, 400);
			this.fontButton.Name = "picFont";
			this.fontButton.Size = new System.Drawing.Size(32, 32);
			this.fontButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fontButton.TabIndex = 14;
			this.fontButton.TabStop = false;
			this.fontButton.Tag = "";
			// 
			// picFind
			// 
			this.searchButton.BackColor = System.Drawing.Color.Transparent;
			this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("picFind.Image")));
			this.searchButton.Location = new System.Drawing.Point(858, 199);
			this.searchButton.Name = "picFind";
			this.searchButton.Size = new System.Drawing.Size(34, 34);
			this.searchButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.searchButton.TabIndex = 15;
			this.searchButton.TabStop = false;
			this.searchButton.Tag = "";
			// 
			// panDurum
			// 
			this.statusPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.statusPanel.Controls.Add(this.statusProgress);
			this.statusPanel.Controls.Add(this.statusLabel);
			this.statusPanel.Location = new System.Drawing.Point(122, 98);
			this.statusPanel.Name = "panDurum";
			this.statusPanel.Size = new System.Drawing.Size(271, 59);
			this.statusPanel.TabIndex = 16;
			this.statusPanel.Visible = false;
			// 
			// progDurum
			// 
			this.statusProgress.Location = new System.Drawing.Point(4, 33);
			this.statusProgress.Name = "progDurum";
			this.statusProgress.Size = new System.Drawing.Size(264, 23);
			this.statusProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.statusProgress.TabIndex = 1;
			// 
			// labBilgi
			// 
			this.statusLabel.Location = new System.Drawing.Point(3, 4);
			this.statusLabel.Name = "labBilgi";
			this.statusLabel.Size = new System.Drawing.Size(265, 23);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.Text = "-";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DocView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.Controls.Add(this.statusPanel);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.fontButton);
			this.Controls.Add(this.docTypeButton);
			this.Controls.Add(this.resetViewButton);
			this.Controls.Add(this.nextPageButton);
			this.Controls.Add(this.previousPageButton);
			this.Controls.Add(this.pageListButton);
			this.Controls.Add(this.zoomBar);
			this.Controls.Add(this.pdfButton);
			this.Controls.Add(this.printButton);
			this.Controls.Add(this.settingsButton);
			this.Controls.Add(this.pageNumberBox);
			this.Controls.Add(this.pageScrollBar);
			this.Controls.Add(this.pageListView);
			this.Name = "DocView";
			this.Size = new System.Drawing.Size(911, 586);
			this.Load += new System.EventHandler(this.DocView_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DocView_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DocView_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.View_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.View_MouseUp);
			this.Resize += new System.EventHandler(this.DocView_Resize);
			((System.ComponentModel.ISupportInitialize)(this.settingsButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pdfButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageListButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.previousPageButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nextPageButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resetViewButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docTypeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
			this.statusPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

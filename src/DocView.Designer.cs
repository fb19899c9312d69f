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
			this.B0qydHCLJp = new System.Windows.Forms.VScrollBar();
			this.dZtyru4vsC = new System.Windows.Forms.TextBox();
			this.sqTytHpHeR = new System.Windows.Forms.PictureBox();
			this.LLcyOGlD4r = new System.Windows.Forms.PictureBox();
			this.LBHy3ePIhh = new System.Windows.Forms.PictureBox();
			this.iJYyTNaIOu = new System.Windows.Forms.TrackBar();
			this.Plryclq5OA = new System.Windows.Forms.ListView();
			this.VV2yNBnQRH = new System.Windows.Forms.PictureBox();
			this.sq3yqUR0Zb = new System.Windows.Forms.PictureBox();
			this.xOTy9FiLh4 = new System.Windows.Forms.PictureBox();
			this.KV4yVfBCcy = new System.Windows.Forms.PictureBox();
			this.hCFyI1DucT = new System.Windows.Forms.PictureBox();
			this.YtsyQfmT11 = new System.Windows.Forms.ToolTip(this.components);
			this.alVySeUZcr = new System.Windows.Forms.PictureBox();
			this.faRykrxiE8 = new System.Windows.Forms.PictureBox();
			this.sYoyF0ivnn = new System.Windows.Forms.Panel();
			this.XJ8yv4QCFv = new System.Windows.Forms.ProgressBar();
			this.sFRyJBDF2q = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sqTytHpHeR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LLcyOGlD4r)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LBHy3ePIhh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iJYyTNaIOu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VV2yNBnQRH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sq3yqUR0Zb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xOTy9FiLh4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KV4yVfBCcy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hCFyI1DucT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alVySeUZcr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faRykrxiE8)).BeginInit();
			this.sYoyF0ivnn.SuspendLayout();
			this.SuspendLayout();
			// 
			// vScrool
			// 
			this.B0qydHCLJp.Location = new System.Drawing.Point(892, 26);
			this.B0qydHCLJp.Name = "vScrool";
			this.B0qydHCLJp.Size = new System.Drawing.Size(19, 540);
			this.B0qydHCLJp.TabIndex = 0;
			this.B0qydHCLJp.Scroll += new System.Windows.Forms.ScrollEventHandler(this.oeRG8dfj5Y);
			this.B0qydHCLJp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.B0qydHCLJp.MouseEnter += new System.EventHandler(this.zXsw7e15qe);
			// 
			// txtPage
			// 
			this.dZtyru4vsC.AcceptsReturn = true;
			this.dZtyru4vsC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dZtyru4vsC.Location = new System.Drawing.Point(819, 5);
			this.dZtyru4vsC.Multiline = true;
			this.dZtyru4vsC.Name = "txtPage";
			this.dZtyru4vsC.Size = new System.Drawing.Size(70, 20);
			this.dZtyru4vsC.TabIndex = 2;
			this.dZtyru4vsC.TabStop = false;
			this.dZtyru4vsC.TextChanged += new System.EventHandler(this.xVYGfRUNQb);
			this.dZtyru4vsC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			// 
			// picAyar
			// 
			this.sqTytHpHeR.BackColor = System.Drawing.Color.Transparent;
			this.sqTytHpHeR.Image = ((System.Drawing.Image)(resources.GetObject("picAyar.Image")));
			this.sqTytHpHeR.Location = new System.Drawing.Point(860, 440);
			this.sqTytHpHeR.Name = "picAyar";
			this.sqTytHpHeR.Size = new System.Drawing.Size(32, 32);
			this.sqTytHpHeR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sqTytHpHeR.TabIndex = 4;
			this.sqTytHpHeR.TabStop = false;
			this.sqTytHpHeR.Tag = "";
			// 
			// picYazdir
			// 
			this.LLcyOGlD4r.BackColor = System.Drawing.Color.Transparent;
			this.LLcyOGlD4r.Image = ((System.Drawing.Image)(resources.GetObject("picYazdir.Image")));
			this.LLcyOGlD4r.Location = new System.Drawing.Point(860, 362);
			this.LLcyOGlD4r.Name = "picYazdir";
			this.LLcyOGlD4r.Size = new System.Drawing.Size(32, 32);
			this.LLcyOGlD4r.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LLcyOGlD4r.TabIndex = 5;
			this.LLcyOGlD4r.TabStop = false;
			this.LLcyOGlD4r.Tag = "";
			// 
			// picPdf
			// 
			this.LBHy3ePIhh.BackColor = System.Drawing.Color.Transparent;
			this.LBHy3ePIhh.Image = ((System.Drawing.Image)(resources.GetObject("picPdf.Image")));
			this.LBHy3ePIhh.Location = new System.Drawing.Point(860, 324);
			this.LBHy3ePIhh.Name = "picPdf";
			this.LBHy3ePIhh.Size = new System.Drawing.Size(32, 32);
			this.LBHy3ePIhh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LBHy3ePIhh.TabIndex = 6;
			this.LBHy3ePIhh.TabStop = false;
			this.LBHy3ePIhh.Tag = "";
			// 
			// trckZoom
			// 
			this.iJYyTNaIOu.BackColor = System.Drawing.Color.LightGray;
			this.iJYyTNaIOu.LargeChange = 2;
			this.iJYyTNaIOu.Location = new System.Drawing.Point(847, 53);
			this.iJYyTNaIOu.Name = "trckZoom";
			this.iJYyTNaIOu.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.iJYyTNaIOu.Size = new System.Drawing.Size(45, 104);
			this.iJYyTNaIOu.TabIndex = 7;
			this.iJYyTNaIOu.TabStop = false;
			this.iJYyTNaIOu.Scroll += new System.EventHandler(this.GR2wRR5tjL);
			this.iJYyTNaIOu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.iJYyTNaIOu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.g6ywMNT89s);
			this.iJYyTNaIOu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VIZwlBWLWJ);
			// 
			// listOut
			// 
			this.Plryclq5OA.Location = new System.Drawing.Point(503, 207);
			this.Plryclq5OA.Name = "listOut";
			this.Plryclq5OA.Size = new System.Drawing.Size(354, 264);
			this.Plryclq5OA.TabIndex = 8;
			this.Plryclq5OA.UseCompatibleStateImageBehavior = false;
			this.Plryclq5OA.View = System.Windows.Forms.View.Details;
			this.Plryclq5OA.Visible = false;
			this.Plryclq5OA.SelectedIndexChanged += new System.EventHandler(this.U4gwioFQqG);
			this.Plryclq5OA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.Plryclq5OA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.g6ywMNT89s);
			// 
			// picIndex
			// 
			this.VV2yNBnQRH.BackColor = System.Drawing.Color.Transparent;
			this.VV2yNBnQRH.Image = ((System.Drawing.Image)(resources.GetObject("picIndex.Image")));
			this.VV2yNBnQRH.Location = new System.Drawing.Point(860, 244);
			this.VV2yNBnQRH.Name = "picIndex";
			this.VV2yNBnQRH.Size = new System.Drawing.Size(32, 32);
			this.VV2yNBnQRH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.VV2yNBnQRH.TabIndex = 9;
			this.VV2yNBnQRH.TabStop = false;
			this.VV2yNBnQRH.Tag = "";
			// 
			// picPageNeg
			// 
			this.sq3yqUR0Zb.BackColor = System.Drawing.Color.Transparent;
			this.sq3yqUR0Zb.Image = ((System.Drawing.Image)(resources.GetObject("picPageNeg.Image")));
			this.sq3yqUR0Zb.Location = new System.Drawing.Point(838, 26);
			this.sq3yqUR0Zb.Name = "picPageNeg";
			this.sq3yqUR0Zb.Size = new System.Drawing.Size(24, 24);
			this.sq3yqUR0Zb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sq3yqUR0Zb.TabIndex = 10;
			this.sq3yqUR0Zb.TabStop = false;
			this.sq3yqUR0Zb.Tag = "";
			this.sq3yqUR0Zb.MouseMove += new System.Windows.Forms.MouseEventHandler(EvRGzOmQbw);
			this.sq3yqUR0Zb.MouseUp += new System.Windows.Forms.MouseEventHandler(KU4wKqc7md);
			// 
			// picPagePos
			// 
			this.xOTy9FiLh4.BackColor = System.Drawing.Color.Transparent;
			this.xOTy9FiLh4.Image = ((System.Drawing.Image)(resources.GetObject("picPagePos.Image")));
			this.xOTy9FiLh4.Location = new System.Drawing.Point(865, 26);
			this.xOTy9FiLh4.Name = "picPagePos";
			this.xOTy9FiLh4.Size = new System.Drawing.Size(24, 24);
			this.xOTy9FiLh4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.xOTy9FiLh4.TabIndex = 11;
			this.xOTy9FiLh4.TabStop = false;
			this.xOTy9FiLh4.Tag = "";
			this.xOTy9FiLh4.MouseMove += new System.Windows.Forms.MouseEventHandler(EvRGzOmQbw);
			this.xOTy9FiLh4.MouseUp += new System.Windows.Forms.MouseEventHandler(KU4wKqc7md);
			// 
			// picZmAll
			// 
			this.KV4yVfBCcy.BackColor = System.Drawing.Color.Transparent;
			this.KV4yVfBCcy.Image = ((System.Drawing.Image)(resources.GetObject("picZmAll.Image")));
			this.KV4yVfBCcy.Location = new System.Drawing.Point(859, 160);
			this.KV4yVfBCcy.Name = "picZmAll";
			this.KV4yVfBCcy.Size = new System.Drawing.Size(32, 32);
			this.KV4yVfBCcy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.KV4yVfBCcy.TabIndex = 12;
			this.KV4yVfBCcy.TabStop = false;
			this.KV4yVfBCcy.Tag = "";
			// 
			// picSaveUnknown
			// 
			this.hCFyI1DucT.BackColor = System.Drawing.Color.Transparent;
			this.hCFyI1DucT.Image = ((System.Drawing.Image)(resources.GetObject("picSaveUnknown.Image")));
			this.hCFyI1DucT.Location = new System.Drawing.Point(860, 284);
			this.hCFyI1DucT.Name = "picSaveUnknown";
			this.hCFyI1DucT.Size = new System.Drawing.Size(32, 32);
			this.hCFyI1DucT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.hCFyI1DucT.TabIndex = 13;
			this.hCFyI1DucT.TabStop = false;
			this.hCFyI1DucT.Tag = "";
			// 
			// picFont
			// 
			this.alVySeUZcr.BackColor = System.Drawing.Color.Transparent;
			this.alVySeUZcr.Image = ((System.Drawing.Image)(resources.GetObject("picFont.Image")));
			this.alVySeUZcr.Location = new System.Drawing.Point(860, 400);
			this.alVySeUZcr.Name = "picFont";
			this.alVySeUZcr.Size = new System.Drawing.Size(32, 32);
			this.alVySeUZcr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.alVySeUZcr.TabIndex = 14;
			this.alVySeUZcr.TabStop = false;
			this.alVySeUZcr.Tag = "";
			// 
			// picFind
			// 
			this.faRykrxiE8.BackColor = System.Drawing.Color.Transparent;
			this.faRykrxiE8.Image = ((System.Drawing.Image)(resources.GetObject("picFind.Image")));
			this.faRykrxiE8.Location = new System.Drawing.Point(858, 199);
			this.faRykrxiE8.Name = "picFind";
			this.faRykrxiE8.Size = new System.Drawing.Size(34, 34);
			this.faRykrxiE8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.faRykrxiE8.TabIndex = 15;
			this.faRykrxiE8.TabStop = false;
			this.faRykrxiE8.Tag = "";
			// 
			// panDurum
			// 
			this.sYoyF0ivnn.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.sYoyF0ivnn.Controls.Add(this.XJ8yv4QCFv);
			this.sYoyF0ivnn.Controls.Add(this.sFRyJBDF2q);
			this.sYoyF0ivnn.Location = new System.Drawing.Point(122, 98);
			this.sYoyF0ivnn.Name = "panDurum";
			this.sYoyF0ivnn.Size = new System.Drawing.Size(271, 59);
			this.sYoyF0ivnn.TabIndex = 16;
			this.sYoyF0ivnn.Visible = false;
			// 
			// progDurum
			// 
			this.XJ8yv4QCFv.Location = new System.Drawing.Point(4, 33);
			this.XJ8yv4QCFv.Name = "progDurum";
			this.XJ8yv4QCFv.Size = new System.Drawing.Size(264, 23);
			this.XJ8yv4QCFv.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.XJ8yv4QCFv.TabIndex = 1;
			// 
			// labBilgi
			// 
			this.sFRyJBDF2q.Location = new System.Drawing.Point(3, 4);
			this.sFRyJBDF2q.Name = "labBilgi";
			this.sFRyJBDF2q.Size = new System.Drawing.Size(265, 23);
			this.sFRyJBDF2q.TabIndex = 0;
			this.sFRyJBDF2q.Text = "-";
			this.sFRyJBDF2q.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DocView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.Controls.Add(this.sYoyF0ivnn);
			this.Controls.Add(this.faRykrxiE8);
			this.Controls.Add(this.alVySeUZcr);
			this.Controls.Add(this.hCFyI1DucT);
			this.Controls.Add(this.KV4yVfBCcy);
			this.Controls.Add(this.xOTy9FiLh4);
			this.Controls.Add(this.sq3yqUR0Zb);
			this.Controls.Add(this.VV2yNBnQRH);
			this.Controls.Add(this.iJYyTNaIOu);
			this.Controls.Add(this.LBHy3ePIhh);
			this.Controls.Add(this.LLcyOGlD4r);
			this.Controls.Add(this.sqTytHpHeR);
			this.Controls.Add(this.dZtyru4vsC);
			this.Controls.Add(this.B0qydHCLJp);
			this.Controls.Add(this.Plryclq5OA);
			this.Name = "DocView";
			this.Size = new System.Drawing.Size(911, 586);
			this.Load += new System.EventHandler(this.MVHG2hU90h);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HK4GnusFM9);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnControlKeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RqIGhn6q3s);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GklG4VUBSM);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.YxGGs6k0sl);
			this.Resize += new System.EventHandler(this.QnjGLWu7Lm);
			((System.ComponentModel.ISupportInitialize)(this.sqTytHpHeR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LLcyOGlD4r)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LBHy3ePIhh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iJYyTNaIOu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VV2yNBnQRH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sq3yqUR0Zb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xOTy9FiLh4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KV4yVfBCcy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hCFyI1DucT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alVySeUZcr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faRykrxiE8)).EndInit();
			this.sYoyF0ivnn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

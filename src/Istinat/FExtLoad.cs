/*
 * A dialog for editing a wall's exterior vertical and horizontal loads, three components each (G,
 * Q, E). On Load it fills six text boxes from the WallGen's PExtVer and PExtHor arrays, and sets
 * the note and title in Turkish or English depending on the UI culture. OK parses the boxes and
 * assigns two new arrays to the same WallGen that was passed to the constructor. Cancel closes the
 * form without touching either array.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Istinat
{
	public class FExtLoad : Form
	{
		private System.ComponentModel.IContainer components;

		private PictureBox pictureBox1;

		private Label labUyar;

		private Label label1;

		private TextBox txtPvG;

		private TextBox txtPvQ;

		private Label label2;

		private TextBox txtPvE;

		private Label label3;

		private TextBox txtPhE;

		private Label label4;

		private TextBox txtPhQ;

		private Label label5;

		private TextBox txtPhG;

		private Label label6;

		private Button butCanc;

		private Button butOK;

		/// <summary>
		/// Holds the WallGen given to the constructor; me_Load reads its two arrays and but_Click
		/// assigns new ones to it.
		/// </summary>
		private WallGen myWall;

		[System.Diagnostics.DebuggerNonUserCode]
		public FExtLoad(WallGen MyWall)
		{
			this.InitializeComponent();
			this.myWall = MyWall;
		}

		private void me_Load(object sender, EventArgs e)
		{
			this.butOK.Image = Genel.DialogBox.ImageOK24x24;
			this.butCanc.Image = Genel.DialogBox.ImageCanc24x24;
			this.labbirim();
			// Stored values are scaled by 0.001 for display and by 1000 on save, so a stored 25000
			// shows as 25 and typing 25 stores 25000 again. Indices 0, 1 and 2 map to the G, Q and
			// E boxes.
			this.txtPvG.Text = (this.myWall.PExtVer[0] * 0.001).ToString();
			this.txtPvQ.Text = (this.myWall.PExtVer[1] * 0.001).ToString();
			this.txtPvE.Text = (this.myWall.PExtVer[2] * 0.001).ToString();
			this.txtPhG.Text = (this.myWall.PExtHor[0] * 0.001).ToString();
			this.txtPhQ.Text = (this.myWall.PExtHor[1] * 0.001).ToString();
			this.txtPhE.Text = (this.myWall.PExtHor[2] * 0.001).ToString();
		}

		private void labbirim()
		{
			// Only the exact culture name "tr-TR" selects Turkish; any other culture gets the
			// English text.
			if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
			{
				this.labUyar.Text = "* Programa girilecek Q yükü, gerçek tekil yükün duvar uzunluğuna bölünmesiyle bulunur, Qv = Pv/Lg gibi";
				Label uyarTr1 = this.labUyar;
				// The first assignment replaces the designer's placeholder text, and each later
				// line is appended after Genel.Arayuz.nl.
				uyarTr1.Text += Genel.Arayuz.nl + "* Girilen yükler zemin güvenlik hesaplarında ve temel tasarımında kullanılır, yükün koyulduğu yerdeki normal kuvvet artışının kesit hesabına etkisi ihmal edilmiştir.";
				Label uyarTr2 = this.labUyar;
				uyarTr2.Text += Genel.Arayuz.nl + "* Pv yükleri düşey yükü, Ph yükleri yatay yükü (köprü deprem, tren fren yükü gibi) gösterir. Bu yüzden hareketli mesnetli köprü ayağında Ph değeri sıfır olur.";
				Label uyarTr3 = this.labUyar;
				uyarTr3.Text += Genel.Arayuz.nl + "* Birim: kN/m";
				this.Text = "Dış Yük Tanımla";
				return;
			}
			this.labUyar.Text = "* To find the load value for program, divide total load to wall length, like Qv = Pv/Lg";
			Label uyarEn1 = this.labUyar;
			uyarEn1.Text += Genel.Arayuz.nl + "* The loads are used for soil safety factors and foundation design, the increase in normal forces on the application point are neglected in section design.";
			Label uyarEn2 = this.labUyar;
			uyarEn2.Text += Genel.Arayuz.nl + "* Pv:Vertical loads  Ph:Horizontal loads (Ex: Bridge seismic load or train brake load for simply supported end)";
			Label uyarEn3 = this.labUyar;
			uyarEn3.Text += Genel.Arayuz.nl + "* Unit: kN/m";
			this.Text = "Assign Exterior Loads";
		}

		private void but_Click(object sender, EventArgs e)
		{
			// Both buttons share this handler, so the sender decides whether to save; Cancel falls
			// straight through to Close.
			if (sender.Equals(this.butOK))
			{
				// The element order G, Q, E must match the indices read in me_Load, or the values
				// would come back in the wrong boxes.
				this.myWall.PExtVer = new double[3]
				{
					Genel.MyM.SayiYap(this.txtPvG) * 1000.0,
				    Genel.MyM.SayiYap(this.txtPvQ) * 1000.0,
				    Genel.MyM.SayiYap(this.txtPvE) * 1000.0
				};
				this.myWall.PExtHor = new double[3]
				{
					Genel.MyM.SayiYap(this.txtPhG) * 1000.0,
				    Genel.MyM.SayiYap(this.txtPhQ) * 1000.0,
				    Genel.MyM.SayiYap(this.txtPhE) * 1000.0
				};
			}
			// Reached after either button; no DialogResult is assigned here.
			base.Close();
		}

		[System.Diagnostics.DebuggerStepThrough]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires Load to me_Load and both buttons to but_Click. The tab order runs down the
		/// vertical boxes, then the horizontal ones, then OK before Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FExtLoad));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labUyar = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPvG = new System.Windows.Forms.TextBox();
			this.txtPvQ = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPvE = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPhE = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPhQ = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPhG = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.butCanc = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(12, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(209, 231);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.labUyar.Location = new System.Drawing.Point(227, 82);
			this.labUyar.Name = "labUyar";
			this.labUyar.Size = new System.Drawing.Size(275, 159);
			this.labUyar.TabIndex = 1;
			this.labUyar.Text = "label1";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(227, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Qv [G]";
			this.txtPvG.Location = new System.Drawing.Point(279, 7);
			this.txtPvG.Name = "txtPvG";
			this.txtPvG.Size = new System.Drawing.Size(74, 20);
			this.txtPvG.TabIndex = 3;
			this.txtPvQ.Location = new System.Drawing.Point(279, 33);
			this.txtPvQ.Name = "txtPvQ";
			this.txtPvQ.Size = new System.Drawing.Size(74, 20);
			this.txtPvQ.TabIndex = 5;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(227, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Qv [Q]";
			this.txtPvE.Location = new System.Drawing.Point(279, 59);
			this.txtPvE.Name = "txtPvE";
			this.txtPvE.Size = new System.Drawing.Size(74, 20);
			this.txtPvE.TabIndex = 7;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(227, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Qv [E]";
			this.txtPhE.Location = new System.Drawing.Point(428, 59);
			this.txtPhE.Name = "txtPhE";
			this.txtPhE.Size = new System.Drawing.Size(74, 20);
			this.txtPhE.TabIndex = 13;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(376, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Qh [E]";
			this.txtPhQ.Location = new System.Drawing.Point(428, 33);
			this.txtPhQ.Name = "txtPhQ";
			this.txtPhQ.Size = new System.Drawing.Size(74, 20);
			this.txtPhQ.TabIndex = 11;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(376, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(38, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Qh [Q]";
			this.txtPhG.Location = new System.Drawing.Point(428, 7);
			this.txtPhG.Name = "txtPhG";
			this.txtPhG.Size = new System.Drawing.Size(74, 20);
			this.txtPhG.TabIndex = 9;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(376, 10);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(38, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Qh [G]";
			this.butCanc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCanc.Location = new System.Drawing.Point(314, 244);
			this.butCanc.Name = "butCanc";
			this.butCanc.Size = new System.Drawing.Size(91, 37);
			this.butCanc.TabIndex = 15;
			this.butCanc.Text = "Cancel";
			this.butCanc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.butCanc.UseVisualStyleBackColor = true;
			this.butCanc.Click += new System.EventHandler(this.but_Click);
			this.butOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butOK.Location = new System.Drawing.Point(411, 244);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(91, 37);
			this.butOK.TabIndex = 14;
			this.butOK.Text = "OK";
			this.butOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.but_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(506, 285);
			this.Controls.Add(this.butCanc);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.txtPhE);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtPhQ);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtPhG);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtPvE);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtPvQ);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPvG);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labUyar);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FExtLoad";
			this.Text = "FExtLoad";
			this.Load += new System.EventHandler(this.me_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using OpenTK.Graphics.OpenGL;
using Genel;
using static Genel.Tools3D;
using Genel.Ofset;
using nDrawing;
using nDocument;
using Istinat.KutuphaneEklentisi;
using Istinat.Properties;

namespace Istinat
{
	public partial class FIsAgir : Form
	{
		private Bitmap WallTexture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag = this.wall.EFxfAqbYQ();
				if (flag)
				{
					return Resources.tPLQTlbuKZ();
				}
				return Resources.ddLQNPOfEr();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FIsAgir()
		{
			this.wall = new j9V55fe6gG2TPykq7l.XoVwkFXSdTp38FfZ3L();
			this.formTitle = Dil.GravWall;
			this.isLoading = true;
			this.redrawPending = true;
			this.soilValid = true;
			this.points = new Vec2[20];
			this.linePoints = new PointF[2];
			this.groundBitmap = Resources.aOEIB2PX7j();
			this.selectedIndex = -1;
			this.drawing = new DrawingBase();
			this.selectedDrawing = WallGen.umqbSE0geatZqEWZ7j.Cizim;
			this.uOxKucqX4d();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FIsAgir_Load(object sender, EventArgs e)
		{
			FIsKonsol.nSPTJsYT1V();
			glControl.Dock = DockStyle.Fill;
			glControl.ColorUcs = GLControl2.UCSTypes.Color;
			glControl.GLProp.v.LightBrightness = 100.0;
			glControl.GLProp.v.LightDiffusion = 1.0;
			glControl.GLProp.v.Light1Val = 1.0;
			glControl.GLProp.v.Light2Val = 0.8;
			glControl.GLProp.v.Light1Angle = 0.0;
			glControl.GLProp.v.Light2Angle = 5.497787143782138;
			glControl.GLProp.BackColAlt = FAyarlar.JlQRO64x47();
			glControl.GLProp.BackColUst = FAyarlar.l0cRTDGGFr();
			this.ApplyLanguage();
			bool flag = false;
			if (FBaslangic.OpenPath != "")
			{
				Genel.Arayuz.DosyaOkumaSonucu dosyaOkumaSonucu;
				WallGen wallGen = FBaslangic.OpenWall(FBaslangic.OpenPath, out dosyaOkumaSonucu);
				dosyaOkumaSonucu.HataUyariBildir(FBaslangic.OpenPath);
				flag = (wallGen != null);
				if (wallGen != null)
				{
					this.wall = (j9V55fe6gG2TPykq7l.XoVwkFXSdTp38FfZ3L)wallGen;
					this.BindWall(true, !this.wall.Sonuclar.solved);
					Text = FBaslangic.OpenPath + " - " + this.formTitle;
				}
				FBaslangic.OpenPath = "";
			}
			if (!flag)
			{
				this.Build3DModel();
				this.sHpiZ7BXiu(true);
			}
			drawingView.MouseWheel += this.drawingView_MouseWheel;
			chkPaperTexture.Checked = Settings.Default.KagitDoku;
			if (Settings.Default.CadMode == 0)
			{
				rdoView.Checked = true;
			}
			else
			{
				rdoEdit.Checked = true;
			}
			this.UpdateModeButtons();
			rdoDebug.Visible = Genel.Arayuz.Debugging;
			glControl.SetView(GLProperties.CamPosDfn.Random, false);
			glControl.AnimZoom = Settings.Default.UseAnimations;
			glControl.DrawCube = Settings.Default.CevKupGos;
			this.ApplyDemoRestrictions();
			Application.DoEvents();
			this.isLoading = false;
			this.ApplyViewTool("tool3D");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyLanguage()
		{
			bool flag = Genel.Arayuz.DilGenel.DilNo == 1;
			if (flag)
			{
				Text = "Ağırlıklı İstinat Duvarı";
				btnExtraLoad.Text = "Ek yük tanımla ...";
				btnDelete.Text = "(D)Sil";
				btnMove.Text = "(M)Kaydır";
				btnUndo.Text = "(U)Geri Al";
				btnDimensions.Text = "Ölçü";
				btnDrawing.Text = "Çizim";
				btnCreateDrawing.Text = "Çizim Oluştur";
				btnCreateReport.Text = "Rapor Oluştur";
				btnLoads.Text = "Yükler";
				btnOverallStability.Text = "Top.Göç";
				btnReport.Text = "Rapor";
				btnInput.Text = "Veri Giriş";
				btnSaveDrawing.Text = "Çizimi Sakla";
				btnDetails.Text = "Detaylar";
				btnZoomAll.Text = "(A)Hepsini göster";
				btnZoomWindow.Text = "(W)Pencere ile yak.";
				chkWall3D.Text = "3B Duvar";
				chkWhiteBackground.Text = "3B Duvarda beyaz fon";
				chkGroupSelect.Text = "Grup Seçim";
				chkLineWidths.Text = "Çizgi Kalınlıkları";
				chkPaperTexture.Text = "Kağıt dokusu";
				grpSelectDrawing.Text = "Çizimi Seç";
				grpMode.Text = "Mod";
				grpWallSeismic.Text = "Duvar kütlesinin deprem yükü";
				colSliceNo.Text = "Dilim No";
				colAngle.Text = "Açı";
				lblRuler.Text = "Cetvel";
				lblWallLength.Text = "Duvar Gen.";
				lblEngineer.Text = "Firma / Mühendis";
				lblWallDensity.Text = "Duvar özkütlesi(kg/m³)";
				lblSubject.Text = "Çalışma konusu";
				lblSurfaceAngle.Text = "Zemin yüzeyi açısı";
				lblGeometryError.Text = "Duvar geometrisi hatalı";
				rdoEdit.Text = "Düzenle";
				rdoView.Text = "Göster";
				rdoConcrete.Text = "Beton";
				rdoStone.Text = "Taş";
				tabInput.Text = "Veri giriş";
				tabResults.Text = "Sonuçlar";
				tabReport.Text = "Rapor";
				tabDrawing.Text = "Çizim";
				tabWall.Text = "Duvar";
				tabSoil.Text = "Zemin";
				btnView3D.Text = "3B";
				btnViewBack.Text = "Arka";
				btnViewBottom.Text = "Alt";
				btnViewFront.Text = "Ön";
				btnViewSide.Text = "Yan";
				btnAnalyze.Text = "Analiz";
				btnOpen.Text = "Aç";
				btnNew.Text = "Yeni";
				btnSettings.Text = "Ayarlar";
				btnSave.Text = "Kaydet";
				btnPassive.Text = "Pasif kuvvetler";
				btnViewTop.Text = "Üst";
				cmbSoilClass.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
				cmbSoilClass.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
			}
			SharedVariablesWorkaround.Space = "";
			lblAo.Text = "Ao";
			lblCohesion.Text = Dil.Cohesion + " (" + SharedVariablesWorkaround.ForceInElementIn2 + ")";
			lblUnitWeight.Text = Dil.KuruZÖzk + " (" + SharedVariablesWorkaround.MassInElementIn3 + ")";
			lblLiveLoad.Text = Dil.HareketliYük + " (" + SharedVariablesWorkaround.ForceInElementIn2 + ")";
			lblFrictionCoef.Text = Dil.ZmnDvrsürtçarp;
			lblWallFrictionAngle.Text = Dil.ZmnDvrsürtaçı + " (" + SharedVariablesWorkaround.AngleIn + ")";
			lblSoilFrictionAngle.Text = Dil.ZeminSürtAçısı + " (" + SharedVariablesWorkaround.AngleIn + ")";
			lblBearing.Text = Dil.ZeminEmnGer + " (" + SharedVariablesWorkaround.ForceInElementIn2 + ")";
			lblImportance.Text = Dil.YapiOnemKats;
			Label label = lblFrictionNote;
			label.Text = label.Text + " (" + Dil.ZeminSürtAçısı + ")";
			SharedVariablesWorkaround.Space = " ";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateModeButtons()
		{
			this.toolMode = lppoNX5CU8iZUoOyKq.Genel;
			btnMove.Enabled = rdoEdit.Checked;
			btnDelete.Enabled = rdoEdit.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RadCadEdit_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateModeButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void drawingView_MouseWheel(object sender, MouseEventArgs e)
		{
			float num = this.drawing.CizimOrani;
			bool flag = e.Delta > 0;
			if (flag)
			{
				num *= 1.3f;
			}
			else
			{
				num /= 1.3f;
			}
			PointF[] array = new PointF[1]
			{
				new PointF((float)this.mouseX, (float)this.mouseY)
			};
			drawingView.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, array);
			this.drawing.SetVisibleArea(drawingView.g, array[0], num);
			PointF[] array2 = new PointF[1]
			{
				new PointF((float)this.mouseX, (float)this.mouseY)
			};
			drawingView.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, array2);
			this.drawing.SetVisibleArea(drawingView.g, array2[0].X - array[0].X, array2[0].Y - array[0].Y);
			this.drawing.ToGraphics(drawingView.g);
			drawingView.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetupTextures(bool create)
		{
			bool flag = create;
			if (flag)
			{
				bool flag2 = this.wall.EFxfAqbYQ();
				if (flag2)
				{
					this.materialType = 1;
				}
				else
				{
					this.materialType = 2;
				}
				this.wallTextureBytes = Genel.Arayuz.Bitmap2ByteRGB24(this.WallTexture, 0);
				this.groundTextureBytes = Genel.Arayuz.Bitmap2ByteRGB24(this.groundBitmap, 0);
				GL.GenTextures(1, out this.wallTextureId);
				GL.BindTexture(TextureTarget.Texture2D, this.wallTextureId);
				GL.GenTextures(1, out this.groundTextureId);
				GL.BindTexture(TextureTarget.Texture2D, this.groundTextureId);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, 9729);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, 9729);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, 10497);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, 10497);
			}
			else
			{
				GL.DeleteTextures(1, ref this.wallTextureId);
				GL.DeleteTextures(1, ref this.groundTextureId);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Build3DModel()
		{
			this.wallFaces = new List<GLBuff4>();
			this.groundFaces = new List<GLBuff4>();
			this.wallOutlines = new List<Vec3>[2];
			this.wallOutlines[0] = new List<Vec3>(10);
			this.wallOutlines[1] = new List<Vec3>(10);
			PointF[] geomPnts = this.wall.GeomPnts;
			double num = this.wall.DUVARGEN / 2.0;
			for (int i = 1; i < 7; i++)
			{
				this.wallOutlines[0].Add(new Vec3((double)geomPnts[i].X, num, (double)geomPnts[i].Y));
			}
			bool flag = this.wall.DVar();
			if (flag)
			{
				this.wallOutlines[0].Add(new Vec3((double)geomPnts[7].X, num, (double)geomPnts[7].Y));
				this.wallOutlines[0].Add(new Vec3((double)geomPnts[8].X, num, (double)geomPnts[8].Y));
				this.wallOutlines[0].Add(new Vec3((double)geomPnts[9].X, num, (double)geomPnts[9].Y));
			}
			this.outlineLength = 0.0;
			for (int j = 1; j < this.wallOutlines[0].Count; j++)
			{
				this.outlineLength += (this.wallOutlines[0][j] - this.wallOutlines[0][j - 1]).Length;
			}
			for (int k = this.wallOutlines[0].Count - 1; k > -1; k--)
			{
				this.wallOutlines[1].Add(this.wallOutlines[0][this.wallOutlines[0].Count - 1 - k] - Vec3.VecY * this.wall.DUVARGEN);
			}
			int lastIndex = this.wall.GeomNoktaSayisi;
			this.wallFaces.Add(new GLBuff4((double)geomPnts[lastIndex].X, num, (double)geomPnts[lastIndex].Y, (double)geomPnts[lastIndex].X, -num, (double)geomPnts[lastIndex].Y, (double)geomPnts[2].X, -num, (double)geomPnts[2].Y, (double)geomPnts[2].X, num, (double)geomPnts[2].Y));
			for (int l = 2; l < this.wall.GeomNoktaSayisi; l++)
			{
				bool flag2 = this.wall.GetSirtVar();
				if (flag2)
				{
					if (l == 2)
					{
						int num2 = l + 2;
						this.wallFaces.Add(new GLBuff4((double)geomPnts[l].X, num, (double)geomPnts[l].Y, (double)geomPnts[l].X, -num, (double)geomPnts[l].Y, (double)geomPnts[num2].X, -num, (double)geomPnts[num2].Y, (double)geomPnts[num2].X, num, (double)geomPnts[num2].Y));
					}
					else
					{
						bool flag3 = l != 3;
						if (flag3)
						{
							int num3 = l + 1;
							this.wallFaces.Add(new GLBuff4((double)geomPnts[l].X, num, (double)geomPnts[l].Y, (double)geomPnts[l].X, -num, (double)geomPnts[l].Y, (double)geomPnts[num3].X, -num, (double)geomPnts[num3].Y, (double)geomPnts[num3].X, num, (double)geomPnts[num3].Y));
						}
					}
				}
				else
				{
					int num4 = l + 1;
					this.wallFaces.Add(new GLBuff4((double)geomPnts[l].X, num, (double)geomPnts[l].Y, (double)geomPnts[l].X, -num, (double)geomPnts[l].Y, (double)geomPnts[num4].X, -num, (double)geomPnts[num4].Y, (double)geomPnts[num4].X, num, (double)geomPnts[num4].Y));
				}
			}
			this.groundFaces.Add(new GLBuff4((double)(geomPnts[10].X - 2f), num, (double)geomPnts[10].Y, (double)geomPnts[10].X, num, (double)geomPnts[10].Y, (double)geomPnts[10].X, -num, (double)geomPnts[10].Y, (double)(geomPnts[10].X - 2f), -num, (double)geomPnts[10].Y));
			Vec2 vec = new Vec2(geomPnts[5]) + new Vec2(this.wall.sAng) * 3.0;
			this.groundFaces.Add(new GLBuff4((double)geomPnts[5].X, num, (double)geomPnts[5].Y, vec.X, num, vec.Y, vec.X, -num, vec.Y, (double)geomPnts[5].X, -num, (double)geomPnts[5].Y));
			this.loadArrow = CreateLoadArrow(this.wall, new Vec3((geomPnts[5].X + geomPnts[6].X) * 0.5, 0.0, (double)geomPnts[5].Y));
			this.soilValid = BuildStressGeometry(this.wall, new Vec2(geomPnts[9]), new Vec2(geomPnts[2]), 0.0, num, out this.soilTriangles, out this.soilFaces);
			WorkVolume workVolume = new WorkVolume();
			workVolume.Add(this.wallFaces);
			workVolume.Add(this.groundFaces);
			glControl.GLProp.v.ChangeObjBox(workVolume.WrkVlm);
			bool loading = this.isLoading;
			if (!loading)
			{
				glControl.ZoomAll(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<GLBuff> CreateLoadArrow(WallGen wallGen, Vec3 position)
		{
			List<GLBuff3> list = new List<GLBuff3>();
			bool flag = wallGen.PExtHor[0] != 0.0 || wallGen.PExtHor[1] != 0.0 || wallGen.PExtHor[2] != 0.0 || wallGen.PExtVer[0] != 0.0 || wallGen.PExtVer[1] != 0.0 || wallGen.PExtVer[2] != 0.0;
			bool flag2 = flag;
			if (flag2)
			{
				list = ShapeLib.Ok3D(position, -Vec3.VecZ, 0.2, 0.03, 1.2, 0.6, 25, 15);
			}
			List<GLBuff> list2 = new List<GLBuff>(list.Count);
			foreach (GLBuff item in list)
			{
				list2.Add(item);
			}
			return list2;
		}

		internal j9V55fe6gG2TPykq7l.XoVwkFXSdTp38FfZ3L wall;

		private readonly string formTitle;

		private bool isLoading;

		private bool redrawPending;

		private bool soilValid;

		private List<GLBuff4> wallFaces;

		private List<GLBuff4> groundFaces;

		private List<GLBuff4> soilFaces;

		private List<GLBuff3> soilTriangles;

		private List<GLBuff> loadArrow;

		private List<Vec3>[] wallOutlines;

		private Vec2[] points;

		private PointF[] linePoints;

		private bool isBusy;

		private Bitmap groundBitmap;

		private byte[] wallTextureBytes;

		private byte[] groundTextureBytes;

		private uint wallTextureId;

		private uint groundTextureId;

		private double outlineLength;

		private Control activeControl;

		private int lastX;

		private int lastY;

		private int selectedIndex;

		private float[] values;

		private FIsAgir.lppoNX5CU8iZUoOyKq toolMode;

		private DrawingBase drawing;

		private WallGen.umqbSE0geatZqEWZ7j currentDrawing;

		private WallGen.umqbSE0geatZqEWZ7j selectedDrawing;

		private int materialType;

		private int mouseX;

		private int mouseY;

		private PointF pointA;

		private PointF pointB;

		private PointF pointC;

		private PointF pointD;

		private IContainer components;

		private TabControl tabMain;

		private TabPage tabInput;

		private TabPage tabResults;

		private Panel panelResults;

		private TabPage tabReport;

		private TabPage tabDrawing;

		private SplitContainer splitResults;

		private ListBox listResults;

		private DrawingCtl drawingResults;

		private ComboBox cmbSoilClass;

		private GLControl2 glControl;

		private Label lblGeometryError;

		private TabControl tabInputs;

		private TabPage tabWall;

		private TextBox txtAo;

		private Label lblAo;

		private TextBox txtWallDensity;

		private Label lblWallDensity;

		private TextBox txtImportance;

		private Label lblImportance;

		private TextBox txtLiveLoad;

		private Label lblLiveLoad;

		private TabPage tabSoil;

		private Label lblFrictionNote;

		private Label lblWallFrictionAngle;

		private Label lblSoilFrictionAngle;

		private TextBox txtCohesion;

		private Label lblCohesion;

		private Label lblBearing;

		private TextBox txtUnitWeight;

		private Label lblUnitWeight;

		private TextBox txtBearing;

		private TextBox txtFrictionCoef;

		private Label lblFrictionCoef;

		private TextBox txtWallFrictionAngle;

		private TextBox txtSoilFrictionAngle;

		private ToolStrip toolMain;

		private ToolStripButton btnNew;

		private ToolStripButton btnSave;

		private ToolStripButton btnOpen;

		private ToolStripButton btnSettings;

		private ToolStripButton btnPassive;

		private ToolStripButton btnAnalyze;

		private ToolStrip toolView;

		private ToolStripButton btnView3D;

		private ToolStripButton btnViewSide;

		private ToolStripButton btnViewTop;

		private ToolStripButton btnViewBottom;

		private ToolStripButton btnViewFront;

		private ToolStripButton btnViewBack;

		private CheckBox checkBox1;

		private TextBox textBox1;

		private TextBox textBox2;

		private TextBox textBox3;

		private CheckBox checkBox2;

		private TextBox textBox4;

		private TextBox textBox5;

		private Label lblWallLength;

		private DrawingCtl drawingView;

		private Panel panelDrawing;

		private Label label1;

		private CheckBox chkPaperTexture;

		private TextBox textBox6;

		private CheckBox chkGroupSelect;

		private CheckBox chkLineWidths;

		private Button btnSaveDrawing;

		private Button btnUndo;

		private Button btnDelete;

		private Button btnMove;

		private GroupBox grpMode;

		private RadioButton rdoEdit;

		private RadioButton rdoView;

		private Button btnZoomAll;

		private Button btnZoomWindow;

		private Button btnCreateDrawing;

		private Panel panelReport;

		private RichTextBox rtbReport;

		private GroupBox grpSelectDrawing;

		private Button btnDrawing;

		private Button btnDimensions;

		private Button btnReport;

		private Button btnInput;

		private Button btnDetails;

		private Button btnOverallStability;

		private Button btnLoads;

		private Panel panelSlices;

		private ListView lvSlices;

		private ColumnHeader colSliceNo;

		private ColumnHeader colAngle;

		private ColumnHeader colValue1;

		private ColumnHeader colValue2;

		private ColumnHeader colValue3;

		private DrawingCtl drawingSlices;

		private Label label2;

		private Button btnExtraLoad;

		private GroupBox grpWallSeismic;

		private RadioButton rdoSeismic1;

		private RadioButton rdoSeismic2;

		private RadioButton rdoSeismic3;

		private Button button1;

		private Label lblSurfaceAngle;

		private TextBox txtSurfaceAngle;

		private Label label3;

		private RadioButton rdoDebug;

		private ToolStripButton toolStripButton1;

		private GroupBox grpMaterial;

		private RadioButton rdoConcrete;

		private RadioButton rdoStone;

		private Label lblRuler;

		private ProgressBar progressBar;

		private CheckBox chkWhiteBackground;

		private CheckBox chkWall3D;

		private Button btnCreateReport;

		private TextBox txtSubject;

		private Label lblSubject;

		private TextBox txtEngineer;

		private Label lblEngineer;

		private DocView docView;

		private GroupBox groupBox1;

		private Button button2;
	}
}

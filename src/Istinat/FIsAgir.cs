/*
 * Drives one editor window for a gravity retaining wall held in a WallGravity model: on load it
 * opens a pending file or starts from a default wall, then sets up the OpenGL view, a 2D drawing
 * pane and language-dependent captions. Build3DModel turns the wall's profile points into extruded
 * wall faces, two ground strips, an optional load arrow and soil-stress geometry, all stored in
 * fields for later rendering. The wall's material flag picks both the texture bitmap and the
 * materialType code used by SetupTextures. The isLoading flag is true from construction until the
 * end of FIsAgir_Load, and Build3DModel skips its zoom while it is set.
 */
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
using nDrawing;
using nDocument;
using Istinat.Properties;

namespace Istinat
{
	public partial class FIsAgir : Form
	{
		/// <summary>
		/// Stone walls (GetMalzTas true) get the rock bitmap; every other wall gets the concrete
		/// texture, so this must agree with the materialType choice in SetupTextures.
		/// </summary>
		private Bitmap WallTexture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag = this.wall.GetMalzTas();
				if (flag)
				{
					return Properties.Resources.prisonrock1;
				}
				return Properties.Resources.ConcreteTexture();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FIsAgir()
		{
			// Fields are filled before InitializeComponent so that a model, a drawing and the
			// ground bitmap already exist if designer-wired events fire during setup.
			this.wall = new WallGravity();
			this.formTitle = Dil.GravWall;
			this.isLoading = true;
			this.redrawPending = true;
			this.soilValid = true;
			this.points = new Vec2[20];
			this.linePoints = new PointF[2];
			this.groundBitmap = Properties.Resources.GroundTexture();
			// moveStep starts at -1, not 0.
			this.moveStep = -1;
			this.drawing = new DrawingBase();
			this.selectedDrawing = WallGen.SekilTuru.Geometry;
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FIsAgir_Load(object sender, EventArgs e)
		{
			FIsKonsol.OpenGLAyarla();
			OpenGLCont.Dock = DockStyle.Fill;
			OpenGLCont.ColorUcs = GLControl2.UCSTypes.Color;
			OpenGLCont.GLProp.v.LightBrightness = 100.0;
			OpenGLCont.GLProp.v.LightDiffusion = 1.0;
			OpenGLCont.GLProp.v.Light1Val = 1.0;
			OpenGLCont.GLProp.v.Light2Val = 0.8;
			OpenGLCont.GLProp.v.Light1Angle = 0.0;
			OpenGLCont.GLProp.v.Light2Angle = 5.497787143782138;
			OpenGLCont.GLProp.BackColAlt = FAyarlar.BisqueRenk();
			OpenGLCont.GLProp.BackColUst = FAyarlar.AcikMaviRenk();
			this.ApplyLanguage();
			bool flag = false;
			// A non-empty OpenPath is a file waiting to be opened; it is cleared afterwards so it
			// is only consumed once.
			if (FBaslangic.OpenPath != "")
			{
				Genel.Arayuz.DosyaOkumaSonucu dosyaOkumaSonucu;
				WallGen wallGen = FBaslangic.OpenWall(FBaslangic.OpenPath, out dosyaOkumaSonucu);
				// Read errors or warnings are reported even when a wall was returned; flag records
				// only whether a wall object came back.
				dosyaOkumaSonucu.HataUyariBildir(FBaslangic.OpenPath);
				flag = (wallGen != null);
				if (wallGen != null)
				{
					this.wall = (WallGravity)wallGen;
					this.BindWall(true, !this.wall.Sonuclar.solved);
					Text = FBaslangic.OpenPath + " - " + this.formTitle;
				}
				FBaslangic.OpenPath = "";
			}
			// With no file, or a failed read, the default wall's 3D model is built and bound
			// instead.
			if (!flag)
			{
				this.Build3DModel();
				this.BindWall(true);
			}
			CadEdit.MouseWheel += this.drawingView_MouseWheel;
			chkTxtBack.Checked = Settings.Default.KagitDoku;
			if (Settings.Default.CadMode == 0)
			{
				radCadView.Checked = true;
			}
			else
			{
				radCadEdit.Checked = true;
			}
			this.UpdateModeButtons();
			radSlfQa4.Visible = Genel.Arayuz.Debugging;
			OpenGLCont.SetView(GLProperties.CamPosDfn.Random, false);
			OpenGLCont.AnimZoom = Settings.Default.UseAnimations;
			OpenGLCont.DrawCube = Settings.Default.CevKupGos;
			this.ApplyDemoRestrictions();
			// Pending UI messages are processed while isLoading is still true, so handlers
			// triggered by the checkbox and radio changes above still see the form as loading.
			Application.DoEvents();
			this.isLoading = false;
			this.ApplyViewTool("tool3D");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyLanguage()
		{
			// Turkish captions are set only for language 1; otherwise the designer's text stays in
			// place.
			bool flag = Genel.Arayuz.DilGenel.DilNo == 1;
			if (flag)
			{
				Text = "Ağırlıklı İstinat Duvarı";
				butAddLoad.Text = "Ek yük tanımla ...";
				butCadDel.Text = "(D)Sil";
				butCadMove.Text = "(M)Kaydır";
				butCadUndo.Text = "(U)Geri Al";
				butDims.Text = "Ölçü";
				butDrw.Text = "Çizim";
				butGenDrw.Text = "Çizim Oluştur";
				butGprRep.Text = "Rapor Oluştur";
				butLoad.Text = "Yükler";
				butOvrtrn.Text = "Top.Göç";
				butRep.Text = "Rapor";
				butRet.Text = "Veri Giriş";
				butSaveDrw.Text = "Çizimi Sakla";
				butSonuc.Text = "Detaylar";
				butZmAll.Text = "(A)Hepsini göster";
				butZmWin.Text = "(W)Pencere ile yak.";
				chk3DWall.Text = "3B Duvar";
				chk3DWallWhite.Text = "3B Duvarda beyaz fon";
				chkGroupSelect.Text = "Grup Seçim";
				chkShowLnWdth.Text = "Çizgi Kalınlıkları";
				chkTxtBack.Text = "Kağıt dokusu";
				groupBox1.Text = "Çizimi Seç";
				groupBox2.Text = "Mod";
				groupBox3.Text = "Duvar kütlesinin deprem yükü";
				H1.Text = "Dilim No";
				H2.Text = "Açı";
				labCetvel.Text = "Cetvel";
				labDuvGen.Text = "Duvar Gen.";
				label1.Text = "Firma / Mühendis";
				label15.Text = "Duvar özkütlesi(kg/m³)";
				label2.Text = "Çalışma konusu";
				label4.Text = "Zemin yüzeyi açısı";
				labError.Text = "Duvar geometrisi hatalı";
				radCadEdit.Text = "Düzenle";
				radCadView.Text = "Göster";
				radMalzConc.Text = "Beton";
				radMalzRock.Text = "Taş";
				tabPage1.Text = "Veri giriş";
				tabPage2.Text = "Sonuçlar";
				tabPage3.Text = "Rapor";
				tabPage4.Text = "Çizim";
				tabPage5.Text = "Duvar";
				tabPage6.Text = "Zemin";
				tool3D.Text = "3B";
				toolBack.Text = "Arka";
				toolButtom.Text = "Alt";
				toolFront.Text = "Ön";
				toolSide.Text = "Yan";
				toolStripAnaliz.Text = "Analiz";
				toolStripLoad.Text = "Aç";
				toolStripNew.Text = "Yeni";
				toolStripOptions.Text = "Ayarlar";
				toolStripSave.Text = "Kaydet";
				toolStripUsepas.Text = "Pasif kuvvetler";
				toolTop.Text = "Üst";
				comSoilASMult.Items[0] = "A,B,C: Zem. Güv. Çarp (deprem) = 1.5";
				comSoilASMult.Items[1] = "D: Zem. Güv. Çarp (deprem) = 1";
			}
			// Units.Space is emptied while the unit labels are built, so a unit is written as
			// "(x)" with no space, and it is set back to a single space at the end.
			Optim.Services.Units.Space = "";
			label5.Text = "Ao";
			label6.Text = Dil.Cohesion + " (" + Optim.Services.Units.ForceInElementIn2 + ")";
			label8.Text = Dil.KuruZÖzk + " (" + Optim.Services.Units.MassInElementIn3 + ")";
			label10.Text = Dil.HareketliYük + " (" + Optim.Services.Units.ForceInElementIn2 + ")";
			label11.Text = Dil.ZmnDvrsürtçarp;
			label12.Text = Dil.ZmnDvrsürtaçı + " (" + Optim.Services.Units.AngleIn + ")";
			label13.Text = Dil.ZeminSürtAçısı + " (" + Optim.Services.Units.AngleIn + ")";
			label14.Text = Dil.ZeminEmnGer + " (" + Optim.Services.Units.ForceInElementIn2 + ")";
			label16.Text = Dil.YapiOnemKats;
			Label label = label22;
			// Text is appended to label22's current caption, so each call adds another suffix.
			label.Text = label.Text + " (" + Dil.ZeminSürtAçısı + ")";
			Optim.Services.Units.Space = " ";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateModeButtons()
		{
			// Switching mode abandons any half-finished mouse command; move and delete work only
			// in edit mode.
			this.toolMode = ToolMode.Idle;
			butCadMove.Enabled = radCadEdit.Checked;
			butCadDel.Enabled = radCadEdit.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RadCadEdit_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateModeButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void drawingView_MouseWheel(object sender, MouseEventArgs e)
		{
			// Each wheel notch scales the drawing ratio by 1.3, e.g. 2.0 becomes 2.6 when
			// scrolling up or about 1.54 when scrolling down.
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
			CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, array);
			// The scale is first applied around the stored mouse position.
			this.drawing.SetVisibleArea(CadEdit.g, array[0], num);
			PointF[] array2 = new PointF[1]
			{
				new PointF((float)this.mouseX, (float)this.mouseY)
			};
			CadEdit.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, array2);
			// The same mouse position is converted again under the new scale, and the view is
			// shifted by the difference from the first conversion, so the point under the cursor
			// stays put; e.g. if it moved from (10,5) to (13,6.5), the shift is (3,1.5).
			this.drawing.SetVisibleArea(CadEdit.g, array2[0].X - array[0].X, array2[0].Y - array[0].Y);
			this.drawing.ToGraphics(CadEdit.g);
			CadEdit.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetupTextures(bool create)
		{
			// create=true makes the texture data and ids; create=false deletes the two ids made
			// earlier, so calls must be paired.
			bool flag = create;
			if (flag)
			{
				bool flag2 = this.wall.GetMalzTas();
				if (flag2)
				{
					// materialType is 1 for stone and 2 otherwise, the same test WallTexture uses.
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
				// TexParameter acts on the currently bound texture, which at this point is the
				// ground texture bound just above.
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
			// Every geometry list is rebuilt from scratch, so calling this again after the wall
			// changes replaces the previous model.
			this.wallFaces = new List<GLBuff4>();
			this.groundFaces = new List<GLBuff4>();
			this.wallOutlines = new List<Vec3>[2];
			this.wallOutlines[0] = new List<Vec3>(10);
			this.wallOutlines[1] = new List<Vec3>(10);
			PointF[] geomPnts = this.wall.GeomPnts;
			// The profile is extruded across the wall length, centred on zero: with DUVARGEN 10
			// the faces run from y=5 to y=-5.
			double num = this.wall.DUVARGEN / 2.0;
			// Profile points 1 to 6 always form the outline; DVar adds points 7 to 9.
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
			// outlineLength is the summed length of the outline segments; e.g. segments of 3, 4
			// and 5 give 12.
			for (int j = 1; j < this.wallOutlines[0].Count; j++)
			{
				this.outlineLength += (this.wallOutlines[0][j] - this.wallOutlines[0][j - 1]).Length;
			}
			// Index Count-1-k runs from 0 upward, so the second outline keeps the first outline's
			// order and is only shifted by the full wall length to the far side.
			for (int k = this.wallOutlines[0].Count - 1; k > -1; k--)
			{
				this.wallOutlines[1].Add(this.wallOutlines[0][this.wallOutlines[0].Count - 1 - k] - Vec3.VecY * this.wall.DUVARGEN);
			}
			int lastIndex = this.wall.GeomNoktaSayisi;
			// This face closes the profile from the last point (index GeomNoktaSayisi) back to
			// point 2, so GeomPnts needs at least GeomNoktaSayisi+1 entries.
			this.wallFaces.Add(new GLBuff4((double)geomPnts[lastIndex].X, num, (double)geomPnts[lastIndex].Y, (double)geomPnts[lastIndex].X, -num, (double)geomPnts[lastIndex].Y, (double)geomPnts[2].X, -num, (double)geomPnts[2].Y, (double)geomPnts[2].X, num, (double)geomPnts[2].Y));
			// Each face joins point l to point l+1 across the length; e.g. with GeomNoktaSayisi 6
			// and no GetSirtVar the faces are 6-2, 2-3, 3-4, 4-5 and 5-6.
			for (int l = 2; l < this.wall.GeomNoktaSayisi; l++)
			{
				bool flag2 = this.wall.GetSirtVar();
				if (flag2)
				{
					// When GetSirtVar is true, point 3 is bypassed: l=2 joins straight to point 4
					// and l=3 adds no face.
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
			// A ground strip 2 units wide extends toward smaller X from point 10, at point 10's
			// height.
			this.groundFaces.Add(new GLBuff4((double)(geomPnts[10].X - 2f), num, (double)geomPnts[10].Y, (double)geomPnts[10].X, num, (double)geomPnts[10].Y, (double)geomPnts[10].X, -num, (double)geomPnts[10].Y, (double)(geomPnts[10].X - 2f), -num, (double)geomPnts[10].Y));
			// The second ground strip runs 3 units from point 5 along a direction built from sAng.
			Vec2 vec = new Vec2(geomPnts[5]) + new Vec2(this.wall.sAng) * 3.0;
			this.groundFaces.Add(new GLBuff4((double)geomPnts[5].X, num, (double)geomPnts[5].Y, vec.X, num, vec.Y, vec.X, -num, vec.Y, (double)geomPnts[5].X, -num, (double)geomPnts[5].Y));
			this.loadArrow = CreateLoadArrow(this.wall, new Vec3((geomPnts[5].X + geomPnts[6].X) * 0.5, 0.0, (double)geomPnts[5].Y));
			// Soil-stress geometry spans points 9 to 2, and its boolean result is stored in
			// soilValid.
			this.soilValid = BuildStressGeometry(this.wall, new Vec2(geomPnts[9]), new Vec2(geomPnts[2]), 0.0, num, out this.soilTriangles, out this.soilFaces);
			WorkVolume workVolume = new WorkVolume();
			workVolume.Add(this.wallFaces);
			workVolume.Add(this.groundFaces);
			// The scene box covers only wall and ground faces, not the arrow or stress geometry.
			OpenGLCont.GLProp.v.ChangeObjBox(workVolume.WrkVlm);
			bool loading = this.isLoading;
			// During loading the zoom is skipped; FIsAgir_Load sets the camera itself at the end.
			if (!loading)
			{
				OpenGLCont.ZoomAll(true);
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

		internal WallGravity wall;

		private readonly string formTitle;

		private bool isLoading;

		private bool redrawPending;

		/// <summary>
		/// Holds the result of BuildStressGeometry from the latest model build.
		/// </summary>
		private bool soilValid;

		private List<GLBuff4> wallFaces;

		private List<GLBuff4> groundFaces;

		private List<GLBuff4> soilFaces;

		private List<GLBuff3> soilTriangles;

		private List<GLBuff> loadArrow;

		/// <summary>
		/// Index 0 is the outline on the +y face; index 1 is the same points shifted by the full
		/// wall length.
		/// </summary>
		private List<Vec3>[] wallOutlines;

		private Vec2[] points;

		private PointF[] linePoints;

		private bool isBusy;

		private Bitmap groundBitmap;

		private byte[] wallTextureBytes;

		private byte[] groundTextureBytes;

		/// <summary>
		/// Created in SetupTextures(true) and released in SetupTextures(false).
		/// </summary>
		private uint wallTextureId;

		private uint groundTextureId;

		private double outlineLength;

		private Control activeControl;

		private int lastSaveTick;

		private int rulerMode;

		private int moveStep;

		private float[] values;

		private FIsAgir.ToolMode toolMode;

		/// <summary>
		/// çizim sekmesinde fare ile yürüyen komutun adımı
		/// </summary>
		private enum ToolMode
		{
			Idle,
			SelectWindow,
			ZoomWindow1,
			ZoomWindow2,
			Move
		}

		private DrawingBase drawing;

		private WallGen.SekilTuru currentDrawing;

		/// <summary>
		/// The drawing chosen for display, starting at the geometry drawing.
		/// </summary>
		private WallGen.SekilTuru selectedDrawing;

		/// <summary>
		/// 1 for a stone wall, 2 otherwise, set in SetupTextures.
		/// </summary>
		private int materialType;

		/// <summary>
		/// Mouse position used as the fixed point when the wheel zooms the drawing.
		/// </summary>
		private int mouseX;

		private int mouseY;

		private PointF pointA;

		private PointF pointB;

		private PointF pointC;

		private PointF pointD;

		private IContainer components;
	}
}

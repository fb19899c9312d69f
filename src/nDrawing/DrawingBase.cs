/*
 * Holds a drawing's entity and style collections and the view mapping between model and screen
 * coordinates. Every constructor chains to the integer one, which creates AEC, sets circle quality
 * and calls NewDrawing. The copy constructors then swap the default layers and styles for carbon
 * copies from a source, and can go on to copy blocks and entities. View changes go through the
 * SetVisibleArea overloads, which update DrawMatrix and finish in SINIRLARI_HESAPLA, so
 * ekranSinirlari and the Graphics transform stay in step. The mouse handlers attached by
 * HandleEvents zoom and pan through those same overloads and raise ZoomStateChanged, while the
 * FindFreeDistance methods scan entity bounds for the nearest obstacle inside a band.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using Genel;
using nDrawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;


namespace nDrawing
{
	[Serializable()]

	public partial class DrawingBase : DrawingFormats
	{
		public const DrwngEnts 	LastType		= DrwngEnts.Point;
		public const int 		ColByLayer 		= 256;
		public const int 		ColByBlock 		= 0;

		
		/// <summary>
		/// Genişlik
		/// </summary>
        public static int DefaultOpposite = 0;
		/// <summary>
		/// Ağırlık
		/// </summary>
		public static byte DefaultOppositeYer = 5;

		/// <summary>
		/// Fifteen colours kept as packed ARGB integers; Color.FromArgb turns an entry back into a
		/// Color.
		/// </summary>
		public static int[] StandartRenkler =  new int[] 
			{ 
				Color.Red.ToArgb(), 
                Color.Yellow.ToArgb(), 
                Color.Magenta.ToArgb(), 
				Color.Orange.ToArgb(), 
				Color.YellowGreen.ToArgb(), 
				Color.Chocolate.ToArgb(), 
				Color.FromArgb( 50, 255, 50 ).ToArgb(), 
                Color.DeepPink.ToArgb(), 
				Color.GreenYellow.ToArgb(), 
				Color.FromArgb( 255, 50, 50 ).ToArgb(), 
                Color.Violet.ToArgb(), 
				Color.Plum.ToArgb(), 
                Color.Green.ToArgb(), 
				Color.Blue.ToArgb(), 
                Color.DarkBlue.ToArgb(),
			};

		public bool LockLastGraph = false;

		public Image ArkaFon;
		/// <summary>
		/// GDI brushes cannot go through BinaryFormatter, so this field is skipped; after a
		/// deserializing copy such as Colone it is null until code assigns it again.
		/// </summary>
		[NonSerialized()]
		public Brush ArkaBrush;
		
		private Color		varsayilanRenk			= Color.Black;	
		/// <summary>
		/// Field initializers do not run on binary deserialization, so after Colone this brush is
		/// null rather than Brushes.Black.
		/// </summary>
		[NonSerialized()]
		private Brush		varsayilanBrush		= Brushes.Black;
		public	Entities	Entities;
		public	Points		Points;
		public	Lines		Lines;
		public	PoliLines	PoliLines;
		public	Circles		Circles;
		public	Arcs		Arcs;
		public	Texts		Texts;
		public	Dimensions	Dimensions;
		public	Inserts		Inserts;
		public	Blocks		Blocks;


		/// <summary>
		/// When true, a left-button drag pans the view in OnMouseMove; a middle-button drag pans
		/// either way.
		/// </summary>
		public bool MousePanWithLeftBut = false;

		private	int			varsayilanBoyut			= 5;
		
		/// <summary>
		/// Model-space offset already applied during the current drag; the drag overload of
		/// SetVisibleArea undoes it before it applies the new one, so offsets never pile up within
		/// a drag.
		/// </summary>
		private	PointF		kaydirmaFarki			= new PointF();


		/// <summary>
		/// Lower-left and upper-right corners of the visible area in model coordinates, rewritten
		/// by SINIRLARI_HESAPLA; ScreenInModelCoord hands out this same array, not a copy.
		/// </summary>
		internal 	Genel.Vec2[] 	ekranSinirlari			= new Genel.Vec2[2];
		/// <summary>
		/// Model point under the cursor at the last mouse press; a drag keeps this point under the
		/// cursor.
		/// </summary>
		PointF fareBasmaNoktasi = new PointF();
		
		
		public string LastFileName = "";
		public object Tag = null;

		public Dictionary<Entity, double[]> DxfKoordZ;

		private int cemberKalitesi = 4;

		public AllEntityCollections AEC;

		public event zoomstatechangeddelegate ZoomStateChanged = null;

		/// <summary>
		/// Values below 1 are ignored without error; an accepted value is also pushed to
		/// DrawMatrix.CircQuality so rendering uses it.
		/// </summary>
		public int CircQuality
		{
			set
			{
				if (value>=1)
				{
					cemberKalitesi = value;
					DrawMatrix.CircQuality = cemberKalitesi;
				}
			}
			get
			{
				return cemberKalitesi;
			}
		}

		// Aktif katmanı geri döndürür.
		public Layer ActiveLayer
		{
			get
			{
				return AEC.ActiveLayer;
			}
			set
			{
				AEC.ActiveLayer = value;
			}
		}
		// Aktif yazı stilini geri döndürür.
		public TextStyle ActiveTextStyle
		{
			get
			{
				return AEC.ActiveTextStyle;
			}
			set
			{
				AEC.ActiveTextStyle = value;
			}
		}
		// Aktif ölçü stilini geri döndürür.
		public DimStyle ActiveDimStyle
		{
			get
			{
				return AEC.ActiveDimStyle;
			}
			set
			{
				AEC.ActiveDimStyle = value;
			}
		}
		
		/// <summary>
		/// The chained DrawingFormats constructor has already replaced layers and styles with
		/// copies; StylesOnly stops there, and otherwise blocks and then entities are copied from
		/// the source's AEC.
		/// </summary>
		public DrawingBase(DrawingBase CopyFrom, bool StylesOnly)
			: this((DrawingFormats)CopyFrom)
		{
			if (StylesOnly)
				return;

			CopyFromOther(CopyFrom.AEC);
		}

		/// <summary>
		/// The id generator is seeded from the source before anything is copied, so copies are made
		/// after seeding; the lists NewDrawing filled are then cleared so that only the source's
		/// layers and styles remain.
		/// </summary>
		public DrawingBase(AllEntityCollections CopyFrom, bool StylesOnly) : this(4)
		{
			IdGen.SetNext(CopyFrom.Formats.IdGen.Reserve(0));
			Layers.Clear();
			TextStyles.Clear();
			DimStyles.Clear();

			foreach (Layer TempLayer in CopyFrom.Formats.Layers)
				TempLayer.CarbonCopyTo(this);

			foreach (TextStyle TmpTxtStyle in CopyFrom.Formats.TextStyles)
				TmpTxtStyle.CarbonCopyTo(this);
			
			foreach (DimStyle TmpDimStyle in CopyFrom.Formats.DimStyles)
				TmpDimStyle.CarbonCopyTo(this);
			

			if (StylesOnly)
				return;

			CopyFromOther(CopyFrom);
		}

		public DrawingBase(DrawingFormats CopyFrom) : this(4)
		{	
			// Clearing before copying matters because the chained constructor already created
			// default layers and styles; without it the defaults and the copies would sit side by
			// side.
			IdGen.SetNext(CopyFrom.IdGen.Reserve(0));
			Layers.Clear();
			TextStyles.Clear();
			DimStyles.Clear();

			foreach (Layer TempLayer in CopyFrom.Layers)
				TempLayer.CarbonCopyTo(this);

			foreach (TextStyle TmpTxtStyle in CopyFrom.TextStyles)
				TmpTxtStyle.CarbonCopyTo(this);
			
			foreach (DimStyle TmpDimStyle in CopyFrom.DimStyles)
				TmpDimStyle.CarbonCopyTo(this);
		}

		public DrawingBase() : this(4)
		{
		}
		
		/// <summary>
		/// AEC must exist before NewDrawing runs, since NewDrawing passes it to ResetFormats and
		/// empties the entity and block lists.
		/// </summary>
		public DrawingBase(int ScreenQuality) : base()
		{	
			this.AEC = new AllEntityCollections(this, true);
			CircQuality = ScreenQuality;

			DrawMatrix.CircQuality = CircQuality;
			NewDrawing();

		}

		/// <summary>
		/// Disposal only runs once the brush table exists and its first slot is filled; brushes and
		/// pens are released together, index by index.
		/// </summary>
		~DrawingBase()
		{
			if (ColorIndexBrush != null)
				if (ColorIndexBrush[0] != null)
					for (int a = 0 ; a < 256-1 ; a++)
					{
						ColorIndexBrush[a].Dispose();
						ColorIndexPen[a].Dispose();
					}
		}

		/// <summary>
		/// The parameter AEC hides the field of the same name, so everything here is read from the
		/// source drawing; blocks are copied before entities.
		/// </summary>
		private void CopyFromOther(AllEntityCollections AEC)
		{

			foreach (Block TmpBlock in AEC.Blocks)
				TmpBlock.CopyToDrawing(this);

			foreach (Entity TmpEntity in AEC.Entities)
				TmpEntity.CarbonCopy(this);
		}

		#region BoundInfo
		
		
		// Ekranın görüneceği kısmın etki ettiği arka sistem bilgileri.
		public Genel.Vec2[] ScreenInModelCoord
		{
			get
			{
				return ekranSinirlari;
			}
		}

		/// <summary>
		/// Builds a new MatGDI from a saved copy of DrawMatrix, so a caller that changes the result
		/// does not move this drawing's view.
		/// </summary>
		public Genel.MatGDI Projection
		{
			get
			{
				Genel.MatGDI Sonuc = new Genel.MatGDI();
				Sonuc.Restore(DrawMatrix.Save());
				return Sonuc;
			}
		}

		#endregion BoundInfo
		
		// Layer ları, entityleri vs boşaltır. Yani çizimi siler
		public void NewDrawing()
		{
			// Layers and styles are reset through AEC first, then the entity and block lists are
			// emptied, leaving a blank drawing with default formats.
			ResetFormats(AEC);

			Entities.Clear();
			Blocks.Clear();
		}

		// TextStyle, DimStyle ları ve Entityleri istenilen bir oranda büyütür.
		public void ScaleAll(double Factor, bool ChangeDimSc)
		{
			for (int i = 0; i < TextStyles.Count; i++)
				TextStyles[i].Height *= (float)Factor;
			for (int i = 0; i < DimStyles.Count; i++)
				DimStyles[i].Scale(Factor, ChangeDimSc);

			for (int a = Entities.Count - 1; a > -1; a--)
				Entities[a].Scale(0.0, 0.0, Factor);
		}

		/// <summary>
		///  Çizimi olduğu gibi kopyalar, image gibi kullanmak için de kuulanılabilir bir opsiyon.
		///  Ancak kullanmaya, var olan bir çizimin üzerinde işlem yapmaya, lcoate lemeye çalışmak
		///  uygun değildir. Belki loadfromstream ia da derlenmiş rmW kütüphanesini kullanmak
		///  daha yerine eşttir.
		/// </summary>
		/// <returns></returns>
		public DrawingBase Colone()
		{
			MemoryStream strm = new MemoryStream();
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(strm, this);
			strm.Seek(0, SeekOrigin.Begin);
			DrawingBase TempDrawing= (DrawingBase)bf.Deserialize(strm);
			return TempDrawing;
		}

		public double FindFreeDistanceAtLeftSide(double YBut, double YTop)
		{
			return FindFreeDistanceAtLeftSide(Entities.CollectEntity, YBut, YTop, 0);
		}
		public double FindFreeDistanceAtLeftSide(double YBut, double YTop, int StartFrom)
		{
			return FindFreeDistanceAtLeftSide(Entities.CollectEntity, YBut, YTop, StartFrom);
		}

		public double FindFreeDistanceAtLeftSide(List<Entity> SearchIn, double YBut, double YTop)
		{
			return FindFreeDistanceAtLeftSide(SearchIn, YBut, YTop, 0);
		}
		/// <summary>
		/// Walks the list from its last index down to StartFrom inclusive, which is why StartFrom
		/// is decremented before the loop. An entity counts when its Y range touches or overlaps
		/// [YBut, YTop], and the largest right edge among those is returned; with no match the
		/// result is -float.MaxValue. Example: entities spanning Y 0..10 with right edge 5 and Y
		/// 20..30 with right edge 8, band 5..15, give 5. YBut &gt;= YTop throws ArgumentException.
		/// </summary>
		public double FindFreeDistanceAtLeftSide(List<Entity> SearchIn, double YBut, double YTop, int StartFrom)
		{
			if (YBut >= YTop)
				throw new ArgumentException();

			double En = -float.MaxValue;
			StartFrom--;
			Vec2[] Sinirlar;
			double MinY, MaxY;

			for (int a = SearchIn.Count - 1; a > StartFrom; a--)
			{
				Sinirlar = SearchIn[a].Bounds();

				MinY = Sinirlar[0].Y;
				MaxY = Sinirlar[1].Y;

				if ((YTop < MinY) || (YBut > MaxY))
					continue;

				if (En < Sinirlar[1].X)
					En = Sinirlar[1].X;
			}

			return En;
		}

		public double FindFreeDistanceAtRightSide(double YBut, double YTop)
		{
			return FindFreeDistanceAtRightSide(Entities.CollectEntity, YBut, YTop, 0);
		}

		public double FindFreeDistanceAtRightSide(double YBut, double YTop, int StartFrom)
		{
			return FindFreeDistanceAtRightSide(Entities.CollectEntity, YBut, YTop, StartFrom);
		}

		public double FindFreeDistanceAtRightSide(List<Entity> SearchIn, double YBut, double YTop)
		{
			return FindFreeDistanceAtRightSide(SearchIn, YBut, YTop, 0);
		}

		/// <summary>
		/// Mirror of the left-side search: among entities whose Y range meets the band, it returns
		/// the smallest left edge (Bounds()[0].X), or float.MaxValue when none meet it.
		/// </summary>
		public double FindFreeDistanceAtRightSide(List<Entity> SearchIn, double YBut, double YTop, int StartFrom)
		{
			if (YBut >= YTop)
				throw new ArgumentException();

			double En = float.MaxValue;
			StartFrom--;
			Vec2[] Sinirlar;
			double MinY, MaxY;

			for (int a = SearchIn.Count - 1; a > StartFrom; a--)
			{
				Sinirlar = SearchIn[a].Bounds();

				MinY = Sinirlar[0].Y;
				MaxY = Sinirlar[1].Y;

				if ((YTop < MinY) || (YBut > MaxY))
					continue;

				if (En > Sinirlar[0].X)
					En = Sinirlar[0].X;
			}

			return En;
		}

		public double FindFreeDistanceAtTopSide(double XLeft, double XRight)
		{
			return FindFreeDistanceAtTopSide(Entities.CollectEntity, XLeft, XRight, 0);
		}

		public double FindFreeDistanceAtTopSide(double XLeft, double XRight, int StartFrom)
		{
			return FindFreeDistanceAtTopSide(Entities.CollectEntity, XLeft, XRight, StartFrom);
		}

		public double FindFreeDistanceAtTopSide(List<Entity> SearchIn, double XLeft, double XRight)
		{
			return FindFreeDistanceAtTopSide(SearchIn, XLeft, XRight, 0);
		}

		/// <summary>
		/// Same scan with the band on X: among entities whose X range meets [XLeft, XRight], it
		/// returns the highest top edge (Bounds()[1].Y), or -float.MaxValue when none do.
		/// </summary>
		public double FindFreeDistanceAtTopSide(List<Entity> SearchIn, double XLeft, double XRight, int StartFrom)
		{
			if (XLeft >= XRight)
				throw new ArgumentException();

			double En = -float.MaxValue;
			StartFrom--;
			Vec2[] Sinirlar;
			double MinX, MaxX;

			for (int a = SearchIn.Count - 1; a > StartFrom; a--)
			{
				Sinirlar = SearchIn[a].Bounds();

				MinX = Sinirlar[0].X;
				MaxX = Sinirlar[1].X;

				if ((XRight < MinX) || (XLeft > MaxX))
					continue;

				if (En < Sinirlar[1].Y)
					En = Sinirlar[1].Y;
			}

			return En;
		}

		public double FindFreeDistanceAtBottomSide(double XLeft, double XRight)
		{
			return FindFreeDistanceAtBottomSide(Entities.CollectEntity, XLeft, XRight, 0);
		}

		public double FindFreeDistanceAtBottomSide(double XLeft, double XRight, int StartFrom)
		{
			return FindFreeDistanceAtBottomSide(Entities.CollectEntity, XLeft, XRight, StartFrom);
		}

		public double FindFreeDistanceAtBottomSide(List<Entity> SearchIn, double XLeft, double XRight)
		{
			return FindFreeDistanceAtBottomSide(SearchIn, XLeft, XRight, 0);
		}

		/// <summary>
		/// Among entities whose X range meets the band, it returns the lowest bottom edge
		/// (Bounds()[0].Y), or float.MaxValue when none do.
		/// </summary>
		public double FindFreeDistanceAtBottomSide(List<Entity> SearchIn, double XLeft, double XRight, int StartFrom)
		{
			if (XLeft >= XRight)
				throw new ArgumentException();

			double En = float.MaxValue;
			StartFrom--;
			Vec2[] Sinirlar;
			double MinX, MaxX;

			for (int a = SearchIn.Count - 1; a > StartFrom; a--)
			{
				Sinirlar = SearchIn[a].Bounds();

				MinX = Sinirlar[0].X;
				MaxX = Sinirlar[1].X;

				if ((XRight < MinX) || (XLeft > MaxX))
					continue;

				if (En > Sinirlar[0].Y)
					En = Sinirlar[0].Y;
			}

			return En;
		}

		public Genel.Vec2[] Bounds
		{
			get
			{
				return AEC.Bounds;
			}
		}


		// Ekranla Cad arasındaki dönüştürme. Listbox ve Combobox ta kullanabilmek için point vs yerine object alıyor..
		// Datasourcea da vs düzenleme sonlanıp geri yazıldığında gelen veriler object olarak geliyor o yüzden.
		public Vec2 Cad2Screen(Vec2 Point, bool ToScreen)
		{
			
			// True maps model to screen through DrawMatrix, and false maps screen to model with
			// the inverse.
			if (ToScreen)
				return DrawMatrix.ModelToScreen(Point);
			return DrawMatrix.ScreenToModel(Point);
		}


		public PointF Cad2Screen(PointF Point, bool ToScreen)
		{
			return Cad2Screen(new Vec2(Point), ToScreen).ToPointF;
		}

		public PointF Cad2Screen(System.Drawing.Point Point, bool ToScreen)
		{
			return Cad2Screen(new Vec2((PointF)Point), ToScreen).ToPointF;
		}
		
		// Uygun ölçekle ve yerde çizebilmek için. Ekranda çizmek yerine meselâ bir Bitmap'a çizmek için kullanıyorum.
		public void CopyVisibleArea(Graphics target)
		{
			target.ResetTransform();

			float CW, CH;
			CW = target.VisibleClipBounds.Width;
			CH = target.VisibleClipBounds.Height;

			float X_Var = (float)ekranSinirlari[0].X;
			float Y_Var = (float)ekranSinirlari[0].Y;
			float W_Var = (float)(ekranSinirlari[1].X - ekranSinirlari[0].X);
			float H_Var = (float)(ekranSinirlari[1].Y - ekranSinirlari[0].Y);

			float NX, NY;

			NX = (X_Var + W_Var / 2);
			NY = (Y_Var + H_Var / 2);

			float Factor;
			if ((W_Var / CW) > (H_Var / CH))
				Factor = W_Var / CW;
			else
				Factor = H_Var / CH;

			target.ScaleTransform(1 / Factor, -1 / Factor);

			float X, Y;
			X = -(NX - CW * Factor / 2);
			Y = -(CH * Factor) - (NY - CH * Factor / 2);

			target.TranslateTransform(X, Y);
		}

		private void SINIRLARI_HESAPLA(Graphics g)
		{
			// The transform is reset first so VisibleClipBounds is read in device pixels before
			// DrawMatrix turns it into model corners; the DrawMatrix matrix is then put back on
			// the Graphics for drawing.
			g.ResetTransform();
			ekranSinirlari = DrawMatrix.VisibleClipBounds(g);
			g.Transform = DrawMatrix.ToGDIMatrix;
		}
		
		public void HandleEvents(Genel.DrawingCtl dctl)
		{
			HandleEvents(dctl, true);
		}

		/// <summary>
		/// Detaching with a new delegate works because delegate equality compares target and
		/// method; attaching twice without detaching makes every handler run twice per event.
		/// </summary>
		public void HandleEvents(Genel.DrawingCtl dctl, bool Handle)
		{
			if (Handle)
			{
				dctl.MouseWheel += new MouseEventHandler(OnMouseWheel);
				dctl.MouseDown += new MouseEventHandler(OnMouseDown);
				dctl.MouseMove += new MouseEventHandler(OnMouseMove);
			}
			else
			{
				dctl.MouseWheel -= new MouseEventHandler(OnMouseWheel);
				dctl.MouseDown -= new MouseEventHandler(OnMouseDown);
				dctl.MouseMove -= new MouseEventHandler(OnMouseMove);
			}
		}

		/// <summary>
		/// Zooms around the cursor, redraws into the control's Graphics, refreshes the control and
		/// notifies listeners; a sender that is not a DrawingCtl is ignored.
		/// </summary>
		private void OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Genel.DrawingCtl dctl = sender as Genel.DrawingCtl;
			if (dctl == null)
				return;

			SetVisibleArea(dctl.g, e);
			ToGraphics(dctl.g);
			dctl.Refresh();
			if (ZoomStateChanged != null) ZoomStateChanged();
			
		}

		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Genel.DrawingCtl dctl = sender as Genel.DrawingCtl;
			if (dctl == null)
				return;

			// Any button records the press point in model coordinates; only OnMouseMove decides
			// whether that button pans.
			fareBasmaNoktasi = DrawMatrix.ScreenToModel(e.X, e.Y).ToPointF;
            if (ZoomStateChanged != null) ZoomStateChanged();
			
		}

		private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Goes on only for a middle-button drag, or a left-button drag when
			// MousePanWithLeftBut is set.
			if ((e.Button != MouseButtons.Middle) && ((!MousePanWithLeftBut) || (e.Button != MouseButtons.Left)))
				return;

			Genel.DrawingCtl dctl = sender as Genel.DrawingCtl;
			if (dctl == null)
				return;

			SetVisibleArea(dctl.g, e, fareBasmaNoktasi);

			ToGraphics(dctl.g);
			dctl.Refresh();
			if (ZoomStateChanged != null) ZoomStateChanged();
			
		}

		// Bunlar çizimi sürüklerken ve büyütürken kullanıyorlar.
		public void SetVisibleArea(Graphics g, System.Windows.Forms.MouseEventArgs e, PointF MouseDwn)
		{
			// Undoing the previous offset brings the matrix back to its state at mouse down, so
			// the model point under the cursor is measured against that state. The difference from
			// the press point is then applied, which keeps the pressed point under the cursor.
			SetVisibleArea(g, -kaydirmaFarki.X, -kaydirmaFarki.Y);

			Vec2 TmpXY = DrawMatrix.ScreenToModel(e.X, e.Y);
			kaydirmaFarki.X = (float)TmpXY.X - MouseDwn.X;
			kaydirmaFarki.Y = (float)TmpXY.Y - MouseDwn.Y;

			SetVisibleArea(g, kaydirmaFarki.X, kaydirmaFarki.Y);
		}

		/// <summary>
		/// A positive wheel Delta multiplies CizimOrani by 1.3 and any other Delta divides it (0.1
		/// becomes 0.13 or about 0.077). The view is first centred on the cursor's model point and
		/// then shifted by how far that point moved, so it ends up back under the cursor.
		/// </summary>
		public void SetVisibleArea(Graphics g, System.Windows.Forms.MouseEventArgs e)
		{
			float YeniOran = CizimOrani;
			if (e.Delta > 0)
				YeniOran *= 1.3F;
			else
				YeniOran /= 1.3F;
			
			Vec2 TmpXY = DrawMatrix.ScreenToModel(e.X, e.Y);
			SetVisibleArea(g, TmpXY.ToPointF, YeniOran);

			Vec2 TmpXY2 = DrawMatrix.ScreenToModel(e.X, e.Y);
			SetVisibleArea(g, (float)(TmpXY2.X - TmpXY.X), (float)(TmpXY2.Y - TmpXY.Y));
		}

		/// <summary>
		/// One-shot pixel size: when both entries are positive, the next five-argument
		/// SetVisibleArea uses them instead of the clip size and then resets them to zero.
		/// </summary>
		private int[] ekranBoyutu = new int[2];

		public void SetVisibleArea(Genel.DrawingCtl dctl)
		{
			SetVisibleArea(dctl.g, dctl.Width, dctl.Height);
		}

		// RenderedImage da boyutlandırmayı elimizde tutmak için.
		public void SetVisibleArea(Graphics g, int ScreenWidth, int ScreenHeight)
		{
			// Lets a caller give an exact pixel size, which matters when the Graphics clip does
			// not match the output size.
			ekranBoyutu = new int[] { ScreenWidth, ScreenHeight };
			SetVisibleArea(g);
		}
		// Hiçbir parametre yoksa tüm entitylerin görüneceği bir booyutlandırma yapıyoruz.
		public void SetVisibleArea(Graphics g)
		{
			// Fits all entity bounds with a 5% margin on every side. A single point becomes a 1x1
			// area, and a zero width or height becomes a tenth of the other side. Example: bounds
			// (0,0)-(100,50) become origin (-5,-2.5) with size 110x55.
			double MainX = 0.0;
			double MainY = 0.0;
			double EnWidth = 0.0;
			double EnHeight = 0.0;
			Genel.Vec2[] Sinirlar = Bounds;

			MainX = Sinirlar[0].X;
			MainY = Sinirlar[0].Y;
			EnWidth = Sinirlar[1].X - Sinirlar[0].X;
			EnHeight = Sinirlar[1].Y - Sinirlar[0].Y;
			
			// Burda da %5 lik bi kenar boşluğu bırakıyoruz.
			// 0 danda büyük bi sayı yapıyoruz yoksa OverFlow hataları oluyor.
			if ((EnWidth == 0) && (EnHeight == 0))
			{
				EnWidth = 1.0;
				EnHeight = 1.0;
			}
			else if (EnWidth == 0)
				EnWidth = EnHeight / 10.0;
			else if (EnHeight == 0)
				EnHeight = EnWidth / 10.0;
					
			// ilk olarak herşeyi görünür yap
			MainX -= (EnWidth * 0.05);
			MainY -= (EnHeight * 0.05);

			EnWidth = 1.1 * EnWidth;
			EnHeight = 1.1 * EnHeight;

			// Çizim büyütmesi ve konum belirlenmesi.
			SetVisibleArea(g, MainX, MainY, EnWidth, EnHeight);
		}
		
		// Ekranın ortasına istenilen noktayı alır cizimoranına göre büyütür.
		public void SetVisibleArea(Graphics g, PointF Center, float CizimOrani)
		{
			SetVisibleArea(g, Center.X, Center.Y, CizimOrani);
		}
		/// <summary>
		/// The area shown is the clip's pixel size times the ratio, centred on the given point; for
		/// instance 800x600 pixels at 0.5 shows 400x300 model units. A ratio of zero or less leaves
		/// the view unchanged.
		/// </summary>
		public void SetVisibleArea(Graphics g, float CenterX, float CenterY, float CizimOrani)
		{
			if (CizimOrani <= 0)
				return;

			// clip değerlerini geri al.
			g.ResetTransform();

			float Enn, Ann;
			Enn = g.VisibleClipBounds.Width;
			Ann = g.VisibleClipBounds.Height;

			Enn *= CizimOrani;
			Ann *= CizimOrani;

			SetVisibleArea(g, CenterX - (Enn / 2), CenterY - (Ann / 2), Enn, Ann);
		}
		
	
		// Verilen xy lere göre çizimi kaydırır.
		public void SetVisibleArea(Graphics g, float dX, float dY)
		{
			// The shift is relative and adds to the current DrawMatrix translation, so repeated
			// calls accumulate.
			DrawMatrix.Translate(dX, dY);
			SINIRLARI_HESAPLA(g);
		}
		public void SetVisibleArea(Graphics g, double Left, double Bottom, double Width, double Height)
		{
			SetVisibleArea(g, (float)Left, (float)Bottom, (float)Width, (float)Height);
		}

		// Verilen alanın tamamıyla her an ekranda görünmesini sağlar.
		public void SetVisibleArea(Graphics g, float Left, float Bottom, float Width, float Height)
		{
			// clip değerlerini geri al.
			g.ResetClip();
			g.ResetTransform();
			DrawMatrix.ResetTransform();

			float Enn, Ann;
			Enn = g.VisibleClipBounds.Width;
			Ann = g.VisibleClipBounds.Height;

			if ((ekranBoyutu[0] > 0) && (ekranBoyutu[1] > 0))
			{
				Enn = ekranBoyutu[0];
				Ann = ekranBoyutu[1];
				ekranBoyutu = new int[2];
			}
			// Ekranın ortasını bul.
			float EkranmOrtaX = Left + (Width / 2);
			float EkranmOrtaY = Bottom + (Height / 2);

			if ((Width / Enn) > (Height / Ann))
				CizOran = Width / Enn;
			else
				CizOran = Height / Ann;

			if (CizOran < 0.00000001)
				CizOran = 0.00000001F; // Bu sağlanmazsa çok çizim büyütülmesinden dolayı ev olanaksız sayılar olunca windows form u bunu algılayamıyo.
			
			// Resmi ortala
			DrawMatrix.Scale(1 / CizOran, -1 / CizOran);
			float X, Y;
			X = -(EkranmOrtaX - Enn * CizOran / 2);
			// With Y scaled by -1/CizOran, this translation puts the rectangle's centre at half
			// the pixel height: -(centreY + Y)/CizOran works out to Ann/2.
			Y = -(Ann * CizOran) - (EkranmOrtaY - Ann * CizOran / 2);
			DrawMatrix.Translate(X, Y);

            // Colour information is rebuilt after every view reset, before the visible corners are
            // recomputed.
            for (int i = 0; i < 255; i++)
                FillOneColorInfo(i);
            SINIRLARI_HESAPLA(g);
		}

		/// <summary>
		/// Serialization of Version 2.0  and DXF saving
		/// </summary>
		public static SupportedDxfSave DXFSaveVer = SupportedDxfSave.AutoCAD2007_2010; 
		
		
		//DXF Kaydet STbI sabitleri
		private static double DxfSabit01 = -(111 + 20 + 14 + 9);
		private static double DxfSabit02 = (111 + 20 + 14 + 9);
		private static double DxfSabit03 = (111 + 20 + 14 + 9);
		private static double DxfSabit04 = (-134 - 13 - 52 - 90);
		private static double DxfSabit05 = (-134 - 13 - 52 - 90);
		private static double DxfSabit06 = (-134 - 13 - 52 - 90) + (-42 + 106);
		

		private static double DxfSabit07 = (69 + 2);
		private static double DxfSabit08 = (69 + 2);

		private static double DxfSabit09 = -2 * (29 + 24 + 9 + 8);
		private static double DxfSabit10 = -(29 + 24 + 9 + 8 + 23 + 2);
		private static double DxfSabit11 = -(29 + 24 + 9 + 8 + 23 + 2);

		private static double DxfSabit12 = -2 * (-244 + 0);
		private static double DxfSabit13 = -(29 + 24 + 9 + 8 + 23 + 2 + 7 + 40);
		private static double DxfSabit14 = -(29 + 24 + 9 + 8 + 23 + 2 + 7 + 40);

		private static double DxfSabit15 = -2 * (-244 + 0);
		private static double DxfSabit16 = -(-244 + 0);
		private static double DxfSabit17 = -(-244 + 0);

		private static double DxfSabit18 = 29 + 24 + 9 + 8 + 23 + 2;
		private static double DxfSabit19 = (-18 + 27 - 46 + 0);
		private static double DxfSabit20 = (-77 + 94 + 12);
		private static double DxfSabit21 = (139 - 12) + (12 + 29 + 9) + (-22 - 78 + 10 - 23);

		// DxfİnDWG Encoding belirle 
		private static string DxfKodlama1 = "";
		private static string DxfKodlama2 = "";
		private static string DxfKodlama3 = "";
		private static string DxfKodlama4 = "";
		private static string DxfKodlama5 = "";
		private static string DxfKodlama6 = "";
		private static string DxfKodlama7 = "";
		
		/// <summary>
		/// Static, so a single map is shared by every DrawingBase instance for the life of the
		/// process; nothing in this class adds or removes entries.
		/// </summary>
		public static Dictionary<Process, string> WorkingProcess = new Dictionary<Process, string>();
	}
}

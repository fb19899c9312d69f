/*
 * Defines the style objects a drawing shares among its entities: layers, text styles and dimension
 * styles. Each is created by its owning collection, takes a handle from the drawing's id generator
 * and checks names through that collection, silently ignoring rejected values. Text height is
 * resolved in steps: the entity's own height, then the dimension style's text height, then the
 * text style's default. Text styles keep one LOGFONT and rewrite its width and escapement before
 * each hand-out. Each style's CarbonCopyTo puts it into another drawing unless a style with the
 * same name is already there.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Genel;
using System.Drawing;
namespace nDrawing
{
    #region Layer
    [Serializable]
    public class Layer
    {
        private Layers MyBase;
        public int Handle;
        private int _Color;
        internal int _LineWidth;
        private Linetype _Linetype ;
        private string _Name;
        public bool DisablePlot;
        public float DefaultLineTypeScale;
        public SkipType SkipLayer;
        /// <summary>
        /// The owning collection must be passed in, since its drawing supplies the handle. The
        /// first layer in an empty collection is named "0", and the Name setter refuses "0", so no
        /// later layer can take that name. Later layers stay unnamed until Name is set. The default
        /// color is 7.
        /// </summary>
        public Layer(Layers mybase)
        {
            _Color=7;
            DefaultLineTypeScale = 3.0f;
            Handle = mybase.Drw.IdGen.NextId();
            MyBase=mybase;
            if (MyBase.Count==0)
            {
                _Name="0";
            }
        }

        public Linetype Linetype
        {
            get { return _Linetype; }
            // Linetype.ByLayer is ignored, so a layer never refers back to a layer for its own
            // linetype. Any other value, null included, is stored.
            set { if (value != Linetype.ByLayer)_Linetype = value; }
        }
        public int Color
        {
            get { return _Color; }
            set
            {
                // Values outside 0..255 are dropped without error and the old color is kept.
                if (value >= 0 && value <= 255)
                {
                    _Color = value;
                }
            }
        }
        public int LineWidth
        {
            get { return _LineWidth; }
            set
            {
                // Widths outside 0..210 are dropped without error.
                if (value >= 0 && value <= 210)
                {
                    _LineWidth = value;
                }
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                // The name is trimmed before the check, so " Walls " is stored as "Walls". A name
                // that CheckLayerName rejects, or that equals "0", leaves the old name in place.
                value=value.Trim();
                if (MyBase.CheckLayerName(value) && value != "0")
                {
                    _Name = value;
                }
            }
        }
        public override string ToString()
        {
            string strcol;
            // Known DrawinColors values print as a word, and any other index prints as its number.
            // For example, a layer Walls with red color and width 25 gives "Walls c:Red lw:25".
            switch((DrawinColors)_Color)
            {
                case DrawinColors.Red:
                    strcol = "Red";
                    break;
                case DrawinColors.Yellow:
                    strcol = "Yellow";
                    break;
                case DrawinColors.Green :
                    strcol = "Green";
                    break;
                case DrawinColors.Aqua:
                    strcol = "Aqua";
                    break;
                case DrawinColors.Blue:
                    strcol = "Blue";
                    break;
                case DrawinColors.Purple:
                    strcol = "Purple";
                    break;
                case DrawinColors.Opposite:
                    strcol = "Opposite";
                    break;
                case DrawinColors.GrayDark:
                    strcol = "Grey1";
                    break;
                case DrawinColors.GrayLight:
                    strcol = "Grey2";
                    break;
                case DrawinColors.Orange:
                    strcol = "Orange";
                    break;
                case DrawinColors.GreenDark:
                    strcol = "DarkGreen";
                    break;
                case DrawinColors.BlackLayer:
                    strcol = "BlackLayer";
                    break;
                default:
                    strcol = this._Color.ToString();
                    break;
            }
            return _Name + " c:" + strcol + " lw:" + _LineWidth;
        }

        internal void CarbonCopyTo(DrawingFormats df)
        {
            // Names are compared exactly, case included. A same-named layer in the target wins,
            // and nothing is overwritten.
            foreach (Layer l in df.Layers)
                if (l._Name == this._Name)
                    return;
            // Add creates the target layer under this name. CarbonCopy then sets its attributes
            // but not its name or handle.
            this.CarbonCopy(df.Layers.Add(_Name));
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void CarbonCopy(Layer target)
        {
            target._Color = this._Color;
            target._LineWidth = this._LineWidth;
            target._Linetype = this._Linetype;
            target.DisablePlot = this.DisablePlot;
            target.SkipLayer = this.SkipLayer;
            target.DefaultLineTypeScale = this.DefaultLineTypeScale;
        }
        /// <summary>
        /// Stored in SkipLayer and copied by CarbonCopy. Nothing in this class reads it.
        /// </summary>
        public enum SkipType
        { 
            None=0,
            SaveOnly=1,
            SaveAndGraph=2
        }
    }
    #endregion
    #region TextStyle
    [Serializable]
    public class TextStyle
    {
        public Object Tag;
        private TextStyles MyBase;
        private string _Name;
        public float WidthFactor;
        /// <summary>
        /// The single LOGFONT for this style. GetLFont changes it in place and returns this same
        /// object, so a caller that keeps the result sees later changes unless it calls Copy.
        /// </summary>
        private LOGFONT HDCat;
        public int Handle;
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)] LOGFONT lf);
        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", SetLastError = true)]
        internal static extern IntPtr SelectObject([In] IntPtr hdc, [In] IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        internal static extern int SetBkMode(IntPtr hdc, int mode);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        internal static extern bool TextOut(IntPtr hdc, int x, int y, [In] string Str, int cbString);
        [DllImport("gdi32.dll")]
        internal static extern uint SetTextColor(IntPtr hdc, int color);
        [DllImport("gdi32.dll")]
        internal static extern bool GetTextExtentPoint(IntPtr hdc, string lpString, int cbString, ref System.Drawing.Size lpSize);
        public string Font
        {
            get { return HDCat.sFontName; }
            // Assigning a font builds a new LOGFONT from the name. Width and escapement set
            // earlier are discarded until the next GetLFont call.
            set { HDCat = new LOGFONT(value); }
        }
        private float _Height;
        public float Height
        {
            get { return _Height; }
            set
            {
                // Zero and negative heights are ignored, so the style height stays above zero,
                // which the GetHeight fallbacks depend on.
                if (value > 0)
                    _Height = value;
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                value = value.Trim();
                // The trimmed name is taken only when CheckTxtStName returns -1. Any other result
                // leaves the name as it was.
                if (MyBase.CheckTxtStName(value) == -1)
                {
                    _Name = value;
                }
            }
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       public TextStyle(TextStyles mybase)
        {
            WidthFactor = 1f;
            HDCat = new LOGFONT("Arial");
            _Height = 1f;
            Handle = mybase.Drw.IdGen.NextId();
            MyBase = mybase;
            if (MyBase.Count==0)
            {
                _Name="Standard";
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal float GetHeight(Text t)
        {
            // A text height of zero or less means the text uses the style's default height.
            if (t.Height > 0)
                return t.Height;
            else
                return _Height;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal float GetHeight(Dimension t)
        {
            // This falls back through the dimension's DimStyle and then to this style's own
            // height. For example, a dimension height of 0, a DimStyle TextHeight of 0 and a style
            // height of 2.5 give 2.5.
            if (t.Height > 0)
                return t.Height;
            else
                return GetHeight(t.DimStyle);
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal float GetHeight(DimStyle DS)
        {
            // DimStyle.TextHeight may be 0, since its setter accepts 0, and 0 selects this style's
            // default.
            if (DS.TextHeight > 0)
                return DS.TextHeight;
            else
                return _Height;
        }
        internal LOGFONT GetLFont(Text t,float sc, double rot,out float height)
        {
            // The resolved height is multiplied by the scale and returned through height. For
            // example, sc 10 with a text height of 0.25 gives 2.5. lfHeight itself comes from
            // SetWidth's per-font table.
            height = sc * GetHeight(t);          
            return GetLFont(height, rot);       
        }
      
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        LOGFONT GetLFont(float height, double rot)
        {
            // SetWidth runs on every call, so the width always follows the current WidthFactor.
            HDCat.SetWidth(WidthFactor);
            if (rot == 0)
                HDCat.lfEscapement = 0;
            else
                HDCat.lfEscapement = (int)(572.957795130823 * rot);
            return HDCat;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal LOGFONT GetLFont(Dimension d)
        {
            float height = GetHeight(d);
            // Dimension text always gets zero escapement here, whatever direction the dimension
            // has.
            return GetLFont(height, 0.0f);        
        }
       [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       public override string ToString()
        {
            // For example, a style named Standard in Arial at height 1 gives "Standard f:Arial
            // h:1".
            return _Name + " f:" + this.Font + " h:" + this._Height;
        }

         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal void CarbonCopyTo(DrawingBase df)
        {
            // Names are matched exactly. If the target already has the name, its style is left
            // unchanged.
            foreach (TextStyle l in df.TextStyles)
                if (l.Name == this._Name)
                    return;
            this.CarbonCopy(df.TextStyles.Add(_Name));
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal  void CarbonCopy(TextStyle target)
        {
            target._Height = this._Height;
            target.WidthFactor = this.WidthFactor;
            // The LOGFONT reference is shared, not duplicated. Both styles then change the same
            // object through GetLFont until either one's Font is assigned again.
            target.HDCat = this.HDCat;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2 WidthHeight(string text)
        {
            // The measurement uses the style's default height and width factor at zero rotation,
            // and ignores any per-entity height.
            return Text.VectorHelp(GetLFont(_Height, 0.0f), _Height, this.WidthFactor,text);
        }
        /// <summary>
        /// Sequential layout with CharSet.Auto makes the fields line up, in order, with the Win32
        /// LOGFONT structure handed to CreateFontIndirect. The face name is a fixed inline buffer
        /// of 32 characters.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal class LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string sFontName;
            IntPtr hdcMemory;
            IntPtr hFont;
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
           private LOGFONT()
            { }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            internal LOGFONT(string fontName)
            {
                // ToLogFont fills the fields of this instance from a 10-point GDI+ font with the
                // given family name.
                System.Drawing.Font ff = new System.Drawing.Font(fontName, 10);
                ff.ToLogFont(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetWidth(float WidthFactor)
            {
                // The comparison is exact, so only a factor of exactly 1.0 uses the fixed table.
                // Any other factor scales by a per-font coefficient. For example, factor 2 with a
                // default font gives (int)(100·2·0.405) = 81.
                if (WidthFactor == 1.0)
                {
                    switch (sFontName)
                    {
                        case "RomanSTA":
                            lfHeight = 108;
                            lfWidth = 36;
                            break;
                        case "HandySTA":
                            lfHeight = 145;
                            lfWidth = 44;
                            break;
                        case "Verdana":
                            lfHeight = 105;
                            lfWidth = 44;
                            break;
                        default:
                            lfHeight = 100;
                            lfWidth = 40;
                            break;
                    }
                }
                else
                {
                    // lfHeight is the same for a given font in both branches, and only lfWidth
                    // changes with the factor. For RomanSTA, factor 1 gives 36 and factor 1.01
                    // gives (int)36.865 = 36.
                    switch (sFontName)
                    {
                        case "RomanSTA":
                            lfHeight = 108;
                            lfWidth = (int)(100f * WidthFactor * 0.365f);
                            break;
                        case "HandySTA":
                            lfHeight = 145;
                            lfWidth = (int)(100f * WidthFactor * 0.45f);
                            break;
                        case "Verdana":
                            lfHeight = 105;
                            lfWidth = (int)(100f * WidthFactor * 0.45f);
                            break;
                        default:
                            lfHeight = 100;
                            lfWidth = (int)(100f * WidthFactor * 0.405f);
                            break;
                    }
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            internal LOGFONT Copy()
            {
                // This uses the private parameterless constructor, so no GDI+ font is made. The
                // structure fields and the face name are copied, and the hdcMemory and hFont
                // handles are not.
                LOGFONT new_=new LOGFONT();
                new_.lfHeight = lfHeight;
                new_.lfWidth = lfWidth;
                new_.lfEscapement = lfEscapement;
                new_.lfOrientation = lfOrientation;
                new_.lfWeight = lfWeight;
                new_.lfItalic = lfItalic;
                new_.lfUnderline = lfUnderline;
                new_.lfStrikeOut = lfStrikeOut;
                new_.lfCharSet = lfCharSet;
                new_.lfOutPrecision = lfOutPrecision;
                new_.lfClipPrecision = lfClipPrecision;
                new_.lfQuality = lfQuality;
                new_.lfPitchAndFamily = lfPitchAndFamily;
                new_.sFontName = sFontName;
                return new_;
            }
        }
    }
    #endregion
    #region Dimension Style
    [Serializable]
    public class DimStyle
    {
        private DimStyles MyBase;
        private string _Name;
        private TextStyle _TextStyle;
        private ArrowStyles _ArrowStyle;
        private float _TextHeight;
        private double _ExtLineDist1;
        private double _ExtLineDist2;
        private double _ArrowScale;
        public int Handle;
        /// <summary>
        /// Raised with null event arguments by most setters after a value is accepted. Rejected
        /// values and Name changes raise nothing.
        /// </summary>
        public event System.EventHandler StyleChanged;

        private double _DimScale;
         public double DimScale 
        {
            get { return this._DimScale; }
             set
            {
                // A scale of zero or less is ignored and raises no event.
                if (value <= 0.0)
                    return;
                this._DimScale = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public TextStyle TextStyle
        {
            get { return this._TextStyle; }
            set
            {
                this._TextStyle = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public ArrowStyles ArrowStyle
        {
            get { return this._ArrowStyle; }
            set
            {
                this._ArrowStyle = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
        private int _DecimalPrecision = 4;
         public int DecimalPrecision 
        {
            get { return this._DecimalPrecision; }
            set
            {
                // Precision must stay within 0..8. Out-of-range values are dropped without notice.
                if (value < 0 || value > 8)
                    return;
                this._DecimalPrecision = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public double ArrowSize 
        {
            get { return this._ArrowScale; }
            set
            {
                this._ArrowScale = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public double ExtLineDist1 
        {
            get { return this._ExtLineDist1; }
            set
            {
                this._ExtLineDist1=value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public double ExtLineDist2 
        {
            get { return this._ExtLineDist2; }
            set
            {
                this._ExtLineDist2 = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         public float TextHeight 
        {
            get { return this._TextHeight; }
            set
            {
                // Negative heights are rejected, but 0 is allowed and means the text style's
                // height is used.
                if (value < 0.0)
                    return;
                this._TextHeight = value;
                if (this.StyleChanged != null)
                    this.StyleChanged(this, null);
            }
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       public DimStyle(DimStyles mybase)
        {
            // TextStyle stays null here. It has to be assigned before DrawingHeight, Scale or
            // ToString is used, because each of them reads it.
            this._DimScale = 1.0;
            this._ExtLineDist1 = 0.2;
            this._ExtLineDist2 = 0.2;
            this._ArrowScale = 0.2;
            this._DecimalPrecision = 4;
            // The handle comes from the id generator of the collection's owner, reached through
            // the mybase field.
            this.Handle = mybase.mybase.IdGen.NextId();
            this.MyBase = mybase;
        }
         public string Name 
        {
            get { return this._Name; }
            set
            {
                // Unlike the other style classes, the name is not trimmed. Rejected names are
                // dropped without raising StyleChanged.
                if (!this.MyBase.CheckDimStName(value))
                    return;
                this._Name = value;
            }
        }
         public float DrawingHeight 
        {
            // This resolves through TextStyle.GetHeight(DimStyle): TextHeight if it is above 0,
            // otherwise the text style's default.
            get { return this._TextStyle.GetHeight(this); }
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       public override string ToString()
        {
            return this._Name + " " + this._TextStyle.Name + " " + this._ArrowStyle;
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       public void Scale(double Factor, bool ChangeDimSc)
        {
            // A factor of exactly 1 changes nothing and raises no events.
            if (Factor == 1.0)
                return;
            // Each assignment goes through a setter, so one call can raise StyleChanged up to four
            // times. For example, factor 2 with TextHeight 0, a text style height of 2.5 and
            // ArrowSize 0.2 gives TextHeight 5 and ArrowSize 0.4, and DimScale 1 becomes 0.5 when
            // ChangeDimSc is set.
            this.ArrowSize *= Factor;
            // The resolved drawing height is used, so a TextHeight of 0 becomes an explicit scaled
            // value and no longer follows the text style.
            this.TextHeight = (float)(this.DrawingHeight * Factor);
            this.ExtLineDist1 *= Factor;
            this.ExtLineDist2 *= Factor;
            if (!ChangeDimSc)
                return;
            // This writes the field directly, so it skips the positive check and raises no event.
            this._DimScale /= Factor;
        }
         [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
       internal void CarbonCopyTo(DrawingBase df)
        {
            foreach (DimStyle dimStyle in df.DimStyles)
            {
                if (dimStyle._Name == this._Name)
                    return;
            }
            // Unlike the other styles, this object itself is added rather than a copy. It then
            // sits in both collections while MyBase still points to the source collection.
            df.DimStyles.Add(this._Name, this);
        }
        public enum ArrowStyles
        {
            Arrow,
            Oblique,
            None
        }
    }
    #endregion
}

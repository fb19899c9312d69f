/*
 * Base for drawing entities, holding the shared format state (color, line width, linetype, layer,
 * selection, group, extra info). It turns that state into GDI+ drawing tools: an entity's own
 * value is used unless it means "by layer", in which case the layer's value is read. The drawing's
 * Formats palette supplies the shared pens and brushes. Geometry operations are virtual, and most
 * base versions throw, so concrete entities override them. The base also provides format copying
 * within and across drawings, window or crossing selection tests, and a check for visibility on
 * screen.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Genel;
using static Genel.Tools3D;

namespace nDrawing
{
    [System.Serializable]
    public abstract class Entity
    {
        /// <summary>
        /// Shared collections of the owning drawing; the source of the active layer, id generator,
        /// palette and view matrix.
        /// </summary>
        protected AllEntityCollections AEC;
        /// <summary>
        /// 0 or 256 means take the layer's color when drawing; 1 to 255 picks a palette entry
        /// directly.
        /// </summary>
        internal int _Color;
        /// <summary>
        /// -1 means use the layer's line width; explicit values go up to 210.
        /// </summary>
        internal int _LineWidth;
        public int Handle;
        public Linetype Linetype;
        public Layer Layer;
        public string AddInf;
        public bool selected;
        public ushort Group;
        public float LineTypeScale;
        public object XProperty;
        /// <summary>
        /// Brush is excluded from serialization, so it is null after deserialization.
        /// </summary>
        [System.NonSerialized]
        public Brush Brush;

        internal event System.EventHandler SelectedChanged;
        public bool Selected
        {
            get { return selected; }
            // The event fires only on an actual change, with null event args.
            set
            {
                if (selected == value) return;
                selected = value;
                if (SelectedChanged != null)
                    SelectedChanged(this, null);
            }
        }
        /// <summary>
        /// The layer defaults to the active layer, and LineTypeScale is taken from that layer. Each
        /// entity draws a fresh handle from NextId.
        /// </summary>
        internal Entity(AllEntityCollections AEC)
        {
            _Color = 256;
            _LineWidth = -1;
            Linetype = Linetype.ByLayer;
            this.AEC = AEC;
            Layer = AEC.ActiveLayer;
            LineTypeScale = Layer.DefaultLineTypeScale;
            Handle = this.AEC.Formats.IdGen.NextId();
        }
        public virtual DrwngEnts MyType { get { throw new System.NotSupportedException(); } }
        /// <summary>
        /// Dispatches each argument by its runtime type: int and DrawinColors both go through the
        /// range-checked Color setter, and Brush uses "is" so derived brushes match. Arguments of
        /// other types are ignored.
        /// </summary>
        public virtual void ChangeProp(params object[] Prop)
        {
            System.Type tt;
            foreach (object o in Prop)
            {
                tt = o.GetType();
                if (tt == typeof(int)) Color = (int)o;
                else if (tt == typeof(DrawinColors)) Color = (int)o;
                else if (tt == typeof(Layer)) Layer = (Layer)o;
                else if (o is Brush) Brush = (Brush)o;
                else if (tt == typeof(Linetype)) Linetype = (Linetype)o;
            }
        }
        public virtual void Update() { }
        public int Color
        {
            get { return _Color; }
            set { if (value <= 256 && value >= 0) _Color = value; }
        }

        public virtual List<Vec2[]> ToLines()
        {
            return new List<Vec2[]>();
        }

        public DrawinColors ColorDC
        {
            // Casts the stored index straight to the enum.
            get { return (DrawinColors)_Color; }
            set { _Color = (int)value; }
        }
        public int LineWidth
        {
            get { return _LineWidth; }
            // Values outside -1 to 210 are ignored.
            set { if (value >= -1 && value <= 210)_LineWidth = value; }
        }
        /// <summary>
        /// HIDDEN and CENTER linetypes share GDI+ dash styles with the plain pen styles; None maps
        /// to Custom. ByLayer cannot be mapped here and throws, so callers resolve it first.
        /// </summary>
        public static DashStyle PenStyle2DashStyle(Linetype ps)
        {
            switch (ps)
            {
                case Linetype.PenSolid: return DashStyle.Solid;
                case Linetype.LineHIDDEN: case Linetype.PenDash: return DashStyle.Dash;
                case Linetype.PenDot: return DashStyle.Dot;
                case Linetype.LineCENTER: case Linetype.PenDashDot: return DashStyle.DashDot;
                case Linetype.PenDashDotDot: return DashStyle.DashDotDot;
                case Linetype.None: return DashStyle.Custom;
                case Linetype.ByLayer: default: throw new System.NotSupportedException();
            }
        }
        internal DashStyle GetDashStyle()
        {
            // Resolves ByLayer through the layer's own linetype. That throws if the layer's
            // linetype is ByLayer too.
            if (Linetype == Linetype.ByLayer)
                return PenStyle2DashStyle(Layer.Linetype);
            return Entity.PenStyle2DashStyle(Linetype);
        }

        #region Drawing Attributes
        public Pen DrawPen
        {
            // Priority order: black-only output uses palette entry 0, a selected entity uses entry
            // 7, then the entity's own index, then the layer color. The palette pens are shared,
            // so one is cloned before its DashStyle is changed; otherwise every entity using that
            // color would take the new dash.
            get
            {
                Pen p;
                if (AEC.Formats.BlackOnly)
                    p = AEC.Formats.ColorIndexPen[0];
                else if (Selected) p = AEC.Formats.ColorIndexPen[7];
                else if (_Color <= 255 && _Color >= 1) p = AEC.Formats.ColorIndexPen[_Color];
                else if (_Color == 256 || _Color == 0) p = AEC.Formats.ColorIndexPen[Layer.Color];
                else throw new System.ArgumentException("renk değeri yanlış");

                DashStyle neededDash = GetDashStyle();
                if (neededDash != p.DashStyle)
                {
                    p = (Pen)p.Clone();
                    p.DashStyle = neededDash;
                }
                return p;
            }
        }
        public Brush DrawBrush
        {
            // Same color priority as DrawPen, except that black-only output returns the system
            // black brush instead of a palette entry.
            get
            {
                if (AEC.Formats.BlackOnly)
                    return Brushes.Black;
                if (Selected) return AEC.Formats.ColorIndexBrush[7];
                if (_Color <= 255 && _Color >= 1) return AEC.Formats.ColorIndexBrush[_Color];
                if (_Color == 256 || _Color == 0) return AEC.Formats.ColorIndexBrush[Layer.Color];
                else throw new System.ArgumentException("renk değeri yanlış");
            }
        }
        public int DrawLineWidth
        {
            // Divides by 10 and never returns less than 1. For example 35 gives 3, 5 gives 0 and
            // is raised to 1, and -1 with a layer width of 50 gives 5.
            get
            {
                int t;
                if (_LineWidth == -1)
                    t = Layer.LineWidth / 10;
                else if (_LineWidth <= 210)
                    t = _LineWidth / 10;
                else throw new System.ArgumentException("linewidth değeri yanlış");
                if (t > 1) return t;
                return 1;
            }
        }
        #endregion

        #region Virtual Functions

        public virtual Vec2[] Bounds()
        {
            throw new System.ArgumentException();
        }
        public virtual Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            throw new System.ArgumentException();
        }

        public virtual GLList ToGraphics(Vec2 kayd, bool Delete)
        {
            throw new System.NotSupportedException();
        }

        public virtual void ToGraphics(Layer LayerUse, Pen PenUse, Vec2 kayd, bool Delete)
        {
            throw new System.NotSupportedException();
        }

        public virtual bool ToGraphics(Graphics g)
        {
            throw new System.NotSupportedException();
        }

        public virtual void Scale(double Xo, double Yo, double Factor)
        {
            throw new System.NotSupportedException();
        }

        public virtual void Move(double dX, double dY)
        {
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Forwards to the coordinate overload, so a subclass only needs to override Move(double,
        /// double); CopyTo(Vec2) below works the same way.
        /// </summary>
        public virtual void Move(Vec2 Delta)
        {
            this.Move(Delta.X, Delta.Y);
        }

        public virtual void Rotate(double CentX, double CentY, double AngInRad)
        {
            throw new System.NotSupportedException();
        }
        public virtual Entity CopyTo(double dX, double dY)
        {
            throw new System.NotSupportedException();
        }
        public virtual Entity CopyTo(Vec2 Delta)
        {
            return CopyTo(Delta.X, Delta.Y);
        }
        /// <summary>
        /// The base copy only transfers format; overrides add the geometry.
        /// </summary>
        public virtual void CarbonCopy(Entity target)
        {
            this.CopyFormat(target);
        }

        public virtual void CarbonCopy(Entity target, DrawingBase targetdrawing)
        {
            CopyFormatToDrawing(target, targetdrawing);
        }
        public virtual void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
            CopyFormatToDrawing(target, targetdrawing);
        }
        public virtual void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
            throw new System.NotSupportedException();
        }

        public virtual void CarbonCopy(DrawingBase targetdrawing)
        {
            throw new System.NotSupportedException();
        }

        public virtual void CarbonCopy(Entity target, double dX, double dY)
        {
            this.CopyFormat(target);
        }
        /// <summary>
        /// Copies this entity's format onto each entity in the collection.
        /// </summary>
        public void CopyFormat(Entities Entities)
        {
            for (int i = Entities.Count - 1; i > -1; i--)
            {
                CopyFormat(Entities[i]);
            }
        }
        public void CopyFormat(Entity target)
        {
            target._Color = this._Color; target._LineWidth = this._LineWidth;
            target.Linetype = Linetype;
            target.Layer = Layer;
            // Set through the property, so the target's SelectedChanged fires if its state
            // differs.
            target.Selected = Selected;
            target.LineTypeScale = LineTypeScale;
            // A null AddInf on the source leaves the target's existing value in place.
            if (this.AddInf != null)
                target.AddInf = this.AddInf;
        }
        private void CopyFormatToDrawing(Entity target, DrawingFormats targetdrawing)
        {
            target._Color = _Color; target._LineWidth = _LineWidth;
            target.Linetype = Linetype;
            // Maps the layer by name into the target drawing. If it is missing, the layer is
            // copied there and expected at the old count; for example, with 3 layers and no match,
            // LayInd is 3 after the copy adds the fourth.
            int LayInd = targetdrawing.Layers.LayerNum(Layer.Name);
            if (LayInd == -1)
            { LayInd = targetdrawing.Layers.Count; Layer.CarbonCopyTo(targetdrawing); }
            target.Layer = targetdrawing.Layers[LayInd];
            target.Selected = Selected;
            target.LineTypeScale = LineTypeScale;
            if (this.AddInf != null)
                target.AddInf = this.AddInf;
        }
        public override string ToString()
        {
            return "Layer:" + this.Layer.Name;
        }
        public virtual int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
        {
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Returns 2 when the entity is already in the requested selection state and 1 when it is
        /// hit, otherwise 0. In window mode it must lie fully inside Bounds; in crossing mode any
        /// overlap counts. Relies on the subclass's Bounds override.
        /// </summary>
        internal int SelectTest(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
        {
            if (this.Selected == Select) return 2;
            if (InsideSelectionWin)
            { if (DrawingUtulities.BoundInBound(Bounds, this.Bounds())) return 1; }
            else if (Tools2D.BoundIntersect(Bounds, this.Bounds())) return 1;
            return 0;
        }

        #endregion
        internal bool IsOnScreen(Graphics g)
        {
            // All four points from Bound4 are transformed and a new box is grown around them, so
            // the screen box covers the entity whatever the view transform does to the corners.
            Vec2[] v1 = DrawingUtulities.Bound4(this.Bounds());
            v1[0] = this.AEC.Formats.DrawMatrix.ModelToScreen(v1[0]);
            v1[1] = this.AEC.Formats.DrawMatrix.ModelToScreen(v1[1]);
            v1[2] = this.AEC.Formats.DrawMatrix.ModelToScreen(v1[2]);
            v1[3] = this.AEC.Formats.DrawMatrix.ModelToScreen(v1[3]);
            Vec2[] v2 = new Vec2[] { v1[0], v1[0] }; Tools2D.BoundAdd(v2, v1[1]); Tools2D.BoundAdd(v2, v1[2]); Tools2D.BoundAdd(v2, v1[3]);

            RectangleF f = g.VisibleClipBounds;
            // The visible area is taken as running from the origin to the clip width and height.
            Vec2[] v3 = new Vec2[] { new Vec2(0, 0), new Vec2(f.Width, f.Height) };
            return Tools2D.BoundIntersect(v2, v3);
        }
    }
}

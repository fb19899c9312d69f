/*
 * Measures the distance between two definition points and keeps its drawing as lines, polylines
 * and a text in a block of its own, shown through an Insert. ChangePoint(bool) computes the
 * length, the label and the point list pnts, then ciz clears the block and rebuilds it from pnts,
 * Cuts and the label. Move shifts pnts and redraws without recomputing. Setters and the style's
 * StyleChanged event recompute only while LockCalculations is false; it starts true and the first
 * ChangePoint(true) clears it. Only aligned and rotated types are handled; every other type throws
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using System.Drawing;
using System.Runtime.CompilerServices;
#pragma warning disable 1591

namespace nDrawing
{
    [Serializable()]
    public class Dimension : Entity
    {
        #region Enums
        public enum DimTypes
        {
            dim_Rotated = 0,
            dim_Aligned = 1,
            dim_Diameter = 3,
            dim_Radial = 4,
            dim_Angular = 5,

            /// <summary>
            /// Each _Tp member is its plain member's value plus 128.
            /// </summary>
            dim_Rotated_Tp = 128,
            dim_Aligned_Tp = 129,
            dim_Diameter_Tp = 131,
            dim_Radial_Tp = 132,
            dim_Angular_Tp = 133
        }
        /// <summary>
        /// Chooses which stored point ChangePoint(Points, Vec2) overwrites; RecalcOnly stores
        /// nothing and only recomputes.
        /// </summary>
        public enum Points
        {
            RecalcOnly,
            Def1,
            Def2,
            Def3,
            Def4,
            LinePos,
            TextPos
        }
        /// <summary>
        /// Label placement kept in TxtPosPrefer so each recalculation reapplies it; Default keeps
        /// the centered position ChangePoint computes.
        /// </summary>
        public enum TextPosChngeTypes
        {
            Default,
            Center,
            CenterDown,
            OutFrstPnt,
            OutScndPnt
        }
        #endregion
        #region Variables
        //Tanýmlamalar 
        Vec2 _defPoint1, _defPoint2;
        /// <summary>
        /// Points projected onto the dimension line, where ciz draws a four-point polyline mark;
        /// Scale and Move transform them with the other points.
        /// </summary>
        public List<Vec2> Cuts;
        //Tanýmlamalar
        //Çizim
        Vec2 _defPoint3, _defPoint4, _linePosition, _textPosition;
        /// <summary>
        /// Built by ChangePoint: 0-1 and 2-3 are the extension lines, 4 and 7 the dimension line
        /// ends, 5 and 6 the ends of the label gap, 8-11 the arrow or tick points when the style
        /// has them. Null before the first ChangePoint(true).
        /// </summary>
        List<Vec2> pnts;
        internal Insert insert;
        string text = "";
        /// <summary>
        /// While false, ChangePoint overwrites text with the rounded measurement.
        /// </summary>
        internal bool ischangedtxt;
        public float Height;
        /// <summary>
        /// While true, setters store values without recomputing.
        /// </summary>
        public bool LockCalculations = true;
        DimStyle dm_StyleUsing;
        public TextPosChngeTypes TxtPosPrefer;
        public DimTypes DimType = DimTypes.dim_Aligned;
        /// <summary>
        /// Dimension line angle; for aligned dimensions ChangePoint replaces it with the angle of
        /// DefPoint2 minus DefPoint1.
        /// </summary>
        double rad;
        #endregion
        #region Properties
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~Dimension()
        {
            dm_StyleUsing.StyleChanged -= dm_StyleChanged;
        }
        #region original
        public Vec2 DefPoint1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._defPoint1;
            }
        }
        
        public Vec2 DefPoint2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._defPoint2;
            }
        }

        public Vec2 LinePosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._linePosition;
            }
        }

        public Vec2 TextPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._textPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                MoveTextToPos(value);
            }
        }
        #endregion
        #region Seperating
        /// <summary>
        /// Düz ölçülendirme çizgisinde ölçülendirme çizgisinin 1. x ve y koordinatýný verir
        /// </summary>
        public Vec2 LinePosition1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pnts[4];
            }
        }
        /// <summary>
        /// Düz ölçülendirme çizgisinde ölçülendirme çizgisinin 2. x ve y koordinatýný verir
        /// </summary>
        public Vec2 LinePosition2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pnts[7];
            }
        }
        #endregion
        public Insert Insert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return insert; }
        }

        /// <summary>
        /// Don't use directly
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Dimension(AllEntityCollections d, DimStyle styleUse)
            : base(d)
        {
            // A null style falls back to the drawing's active style; the StyleChanged subscription
            // lets style edits redraw this dimension.
            dm_StyleUsing = styleUse == null ? d.ActiveDimStyle : styleUse;
            dm_StyleUsing.StyleChanged += dm_StyleChanged;
            // Keeps the insert's selection in step with this entity's.
            SelectedChanged += Dimension_GroupChanged;
            string createdName;
            bool nameUsed;
            // The counter in BlckInsrtProp is bumped until no block has the name: with the counter
            // at 4 and a block "*D5" present, the name becomes "*D6".
            do
            {
                d.Formats.BlckInsrtProp.CreatedNameCount++;
                createdName = "*D" + d.Formats.BlckInsrtProp.CreatedNameCount;
                nameUsed = false;
                foreach (Block blk in d.Blocks)
                    if (blk.Name == createdName)
                    {
                        nameUsed = true;
                        break;
                    }
            } while (nameUsed);
            insert = new Insert(this.AEC);
            insert.Block = d.Blocks.Add(createdName);
            // The layer is copied once, at construction.
            insert.Layer = Layer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Dimension_GroupChanged(object sender, EventArgs e)
        {
            insert.Selected = Selected;
        }
        public PointF[] CizimNoktalari
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Vec2.ToPointFArr(pnts); }
        }
        /// <summary>
        /// 4 köþe bulur 0 en üst. Saat yönünün terside devam eder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2[] BoundsText4()
        {
            // Label corners at _textPosition with BottomLeft justification and angle rad, not
            // TextRotInRad: insertion corner, far baseline corner, far upper corner, near upper
            // corner. An empty label gives four copies of _textPosition.
            var t = nDrawing.Text.PointsAndBounds5(text, _textPosition, rad,
                dm_StyleUsing.TextStyle.GetLFont(this), dm_StyleUsing.TextStyle.GetHeight(this),
                dm_StyleUsing.TextStyle.WidthFactor, nDrawing.Text.Justify.BottomLeft);
            return t;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TextWidthHeight(out double Width, out double Height)
        {
            var v = TextWidthHeight();
            Width = v.X;
            Height = v.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2 TextWidthHeight()
        {
            // An empty label is measured as "|"; X is the width, Y the height.
            return nDrawing.Text.VectorHelp(
            dm_StyleUsing.TextStyle.GetLFont(this),
            dm_StyleUsing.TextStyle.GetHeight(this),
            dm_StyleUsing.TextStyle.WidthFactor,
            text == "" ? "|" : text);
        }
        
        public double RotInRad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rad; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // For aligned dimensions the next recalculation replaces this value, so the
                // setting lasts only for rotated ones.
                rad = value;
                if (LockCalculations)
                    return;
                ChangePoint(true);
            }
        }
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                text = value;
                // A non-empty value is kept as custom text; setting "" brings back the measured
                // length on the next recalculation.
                ischangedtxt = text != "";

                if (LockCalculations)
                    return;
                // A new text drops any remembered placement.
                TxtPosPrefer = TextPosChngeTypes.Default;
                ChangePoint(true);
            }
        }
        public DimStyle DimStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dm_StyleUsing;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (dm_StyleUsing == value)
                    return;
                // Moves the subscription to the new style and recomputes even while locked, which
                // also clears the lock.
                if (dm_StyleUsing != null)
                    dm_StyleUsing.StyleChanged -= dm_StyleChanged;
                dm_StyleUsing = value;
                dm_StyleUsing.StyleChanged += dm_StyleChanged;
                ChangePoint(true);
            }
        }
        
        #endregion
        #region Events
        [MethodImpl(MethodImplOptions.NoInlining)]
        void dm_StyleChanged(object sender, EventArgs e)
        {
            if (LockCalculations)
                return;
            ChangePoint(true);
        }
        #endregion
        #region Functions
        /// <returns>Ölçülendirme çizgisinin yönü</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2 DimAngYon()
        {
            return new Vec2(RotInRad);
        }

        /// <summary>
        /// Yazýnýn merkezini rotasý kavisi olarak tekrardan deðiþtirir.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveTextToPos(Vec2 Tp)
        {
            // Needs pnts. Only the part of the move along pnts[4]-pnts[7] slides the gap ends
            // pnts[5] and pnts[6], while the label takes the full position: on a line along X, a
            // move of (2, 3) shifts the gap by 2 and the label by (2, 3). ciz then redraws without
            // recomputing.
            Vec2 u1 = (pnts[7] - pnts[4]).NormalisedVal();
            double mult = (Tp - _textPosition) % u1;
            if (mult != 0)
            {
                u1 *= mult;
                pnts[5] += u1;
                pnts[6] += u1;
            }
            _textPosition = Tp;
            ciz();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveTextLoc(TextPosChngeTypes NewLoc)
        {

            // Stored first so later recalculations reapply the choice.
            TxtPosPrefer = NewLoc;
            switch (DimType)
            {
                case DimTypes.dim_Aligned:
                case DimTypes.dim_Rotated:
                    Vec2 DimYon = DimAngYon();
                    Vec2 RotYon = DimYon.RotatedPIb2Val();
                    // X is the label width used to shift the target along DimYon.
                    Vec2 TextLength = nDrawing.Text.VectorHelp(dm_StyleUsing.TextStyle.GetLFont(this),
                            dm_StyleUsing.TextStyle.GetHeight(this),
                            dm_StyleUsing.TextStyle.WidthFactor, this.text);

                    switch (NewLoc)
                    {
                        case TextPosChngeTypes.Default:
                            // ChangePoint calls MoveTextLoc only for non-Default choices, so this
                            // cannot loop.
                            ChangePoint(true);
                            break;
                        case TextPosChngeTypes.Center:
                            // The Kesisim point for the label's line along DimYon and the
                            // perpendicular through the definition points' midpoint, moved back
                            // half the label width.
                            MoveTextToPos(Vec2.Kesisim(
                                this._textPosition,
                                DimYon,
                                (this._defPoint1 + this._defPoint2) / 2,
                                RotYon
                                ) - DimYon * (TextLength.X / 2));
                            break;
                        case TextPosChngeTypes.CenterDown:
                            // As Center, then also half the label height back along RotYon.
                            MoveTextToPos(Vec2.Kesisim(
                                this._textPosition,
                                DimYon,
                                (this._defPoint1 + this._defPoint2) / 2,
                                RotYon
                                ) - DimYon * (TextLength.X / 2) - RotYon * TextLength.Y / 2);
                            break;
                        case TextPosChngeTypes.OutFrstPnt:
                            // Moved back the full width, so the label ends at the first definition
                            // point's Kesisim point.
                            MoveTextToPos(Vec2.Kesisim(
                                this._textPosition,
                                DimYon,
                                this._defPoint1,
                                RotYon
                                ) - DimYon * TextLength.X);
                            break;
                        case TextPosChngeTypes.OutScndPnt:
                            // No shift: the label starts at the second definition point's Kesisim
                            // point.
                            MoveTextToPos(Vec2.Kesisim(
                                this._textPosition,
                                DimYon,
                                this._defPoint2,
                                RotYon
                                ));
                            break;
                        default:
                            throw new ArgumentException();
                    }
                    break;
                case Dimension.DimTypes.dim_Diameter:
                case Dimension.DimTypes.dim_Radial:
                case Dimension.DimTypes.dim_Angular:
                case Dimension.DimTypes.dim_Rotated_Tp:
                case Dimension.DimTypes.dim_Aligned_Tp:
                case Dimension.DimTypes.dim_Diameter_Tp:
                case Dimension.DimTypes.dim_Radial_Tp:
                case Dimension.DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChangePoint(Points Point, Vec2 NewVal)
        {
            switch (Point)
            {
                // RecalcOnly ignores NewVal and always recomputes.
                case Points.RecalcOnly:
                    return ChangePoint(true);
                case Points.Def1:
                    this._defPoint1 = NewVal;
                    break;
                case Points.Def2:
                    this._defPoint2 = NewVal;
                    break;
                case Points.Def3:
                    this._defPoint3 = NewVal;
                    break;
                case Points.Def4:
                    this._defPoint4 = NewVal;
                    break;
                case Points.LinePos:
                    this._linePosition = NewVal;
                    break;
                case Points.TextPos:
                    this._textPosition = NewVal;
                    break;
            }
            // Locked, the point is only stored and true returned.
            if (LockCalculations)
                return true;
            return ChangePoint(true);
        }
        public double DistModified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // DistReal 2.5, DimScale 100 and DecimalPrecision 1 give 250.0.
                return Math.Round(DistReal * dm_StyleUsing.DimScale, dm_StyleUsing.DecimalPrecision);
            }
        }
        public double DistReal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Vec2 k = default(Vec2);
                // A copy of rad is passed, so reading the distance never changes the stored angle;
                // ChangePoint passes the field itself.
                double c = rad;
                CalcDimVector(ref k, ref c);
                return k.Length;
            }
        }
        /// <summary>
        /// Radian Before Scaling
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcDimVector(ref Vec2 k, ref double rad)
        {
            // Aligned: k is DefPoint2 minus DefPoint1 and rad becomes its AciBul angle. Rotated: k
            // starts as a unit vector for rad, exact on the four axis angles, and is then replaced
            // by the projection of DefPoint2 minus DefPoint1 onto it.
            switch (DimType)
            {
                case DimTypes.dim_Aligned:
                case DimTypes.dim_Rotated:
                    if (DimType == DimTypes.dim_Aligned)
                    {
                        k = _defPoint2 - _defPoint1;
                        rad = k.AciBul();
                        return;
                    }
                    else
                    {
                        if (rad == Math.PI / 2)
                            k = new Vec2(0, 1);
                        else if (rad == 3 * Math.PI / 2)
                            k = new Vec2(0, -1);
                        else if (rad == 0)
                            k = new Vec2(1, 0);
                        else if (rad == Math.PI)
                            k = new Vec2(-1, 0);
                        else
                            k = new Vec2(1, Math.Tan(rad)).NormalisedVal();
                    }
                    // k times (d % k) is the same for k or -k, so the sign the tangent gives does
                    // not matter. Points (0,0) and (3,4): aligned length 5, rotated at rad 0
                    // length 3.
                    k *= ((_defPoint2 - _defPoint1) % k);

                    break;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }
        /// <summary>
        /// Size Type
        /// </summary>
        public override DrwngEnts MyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DrwngEnts.Dimension; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Font GetDrawingFont()
        {
            return new Font(DimStyle.TextStyle.Font, DrawingHeight);
        }
        public float DrawingHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Height > 0 ? Height : DimStyle.DrawingHeight; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds()
        {
            switch (DimType)
            {
                case DimTypes.dim_Aligned:
                case DimTypes.dim_Rotated:

                    var bnd4ofText = BoundsText4();
                    // Box of the four extension-line points and the four label corners; inverted
                    // extremes let the first point set both corners. Needs pnts.
                    var bnd = new Vec2[] { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) }; var bndPts = new[] { pnts[0], pnts[1], pnts[2], pnts[3], bnd4ofText[0], bnd4ofText[1], bnd4ofText[2], bnd4ofText[3] }; foreach (var pnt in bndPts) Tools2D.BoundAdd(bnd, pnt.X, pnt.Y);
                    return bnd;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            switch (DimType)
            {
                case DimTypes.dim_Aligned:
                case DimTypes.dim_Rotated:
                    var bnd4ofText = BoundsText4();

                    var bnd = new Vec2[] { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
                    var boundPnts = new[] { pnts[0], pnts[1], pnts[2], pnts[3], bnd4ofText[0], bnd4ofText[1], bnd4ofText[2], bnd4ofText[3] };
                    foreach (var pnt in boundPnts)
                        Tools2D.BoundAdd(bnd, pnt % DirX, pnt % DirY);
                    return bnd;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ciz()
        {
            // Clearing first makes each call replace the whole drawing.
            insert.Block.Entities.Clear();
            double wid, hi;
            int[] ij;
            // The tables list point pairs: Arrow adds 8-4, 4-9, 10-7 and 7-11 so each head has two
            // sides meeting at a line end plus base 8-9 or 10-11; Oblique draws ticks 8-9 and
            // 10-11; None draws only extension lines and the two dimension line parts.
            switch (dm_StyleUsing.ArrowStyle)
            {
                case DimStyle.ArrowStyles.Arrow:
                    ij = new int[] {
            0,1,2,3,4,5,6,7,8,9,10,11,
            8,4,4,9,10,7,7,11};
                    break;
                case DimStyle.ArrowStyles.Oblique:
                    ij = new int[] {
            0,1,2,3,4,5,6,7,8,9,10,11};
                    break;
                default: /*None*/
                    ij = new int[] {
            0,1,2,3,4,5,6,7};
                    break;
            }
            // Pairs are read from the end of the table, two indices at a time.
            for (int i = ij.Length - 2; i > -1; i -= 2)
                insert.Block.AddLine(CizimNoktalari[ij[i]].X, CizimNoktalari[ij[i]].Y, CizimNoktalari[ij[i + 1]].X, CizimNoktalari[ij[i + 1]].Y);
            if (Cuts != null)
            {
                // Each cut is projected onto the dimension line from pnts[4].
                Vec2 clss = new Vec2(CizimNoktalari[7].X - CizimNoktalari[4].X, CizimNoktalari[7].Y - CizimNoktalari[4].Y);
                clss.Normalise();
                Vec2 clsTp = clss;
                clsTp.RotatePIb2();
                clsTp *= dm_StyleUsing.ArrowSize * 2;
                Vec2 clsTp3 = clss;

                clsTp3 *= dm_StyleUsing.ArrowSize * 0.4;


                Vec2 prf = new Vec2(CizimNoktalari[4]);
                foreach (Vec2 cut in Cuts)
                {
                    Vec2 m1 = cut - prf;
                    Vec2 m2 = prf + m1 % clss * clss;

                    insert.Block.AddPoliLine();
                    PoliLine m3 = (PoliLine)insert.Block.Entities.Last;

                    // The polyline starts at m2 minus clsTp3 and ends at m2 plus clsTp3; clsTp3 is
                    // ArrowSize*0.4 along the line and clsTp ArrowSize*2 across it.
                    m3.Append(m2 - clsTp3);
                    m3.AppendDelta(clsTp3 * 0.5 + clsTp);
                    m3.AppendDelta(clsTp3 - 2 * clsTp);
                    m3.Append(m2 + clsTp3);
                }
            }

            TextWidthHeight(out wid, out hi);
            // The label entity sits at TextPosition, offset 0.8 of the measured height across the
            // TextRotInRad direction and 0.15 along it.
            Vec2 TextOneOnAxis = new Vec2(TextRotInRad);
            Vec2 Axis = TextOneOnAxis;
            Axis.RotatePIb2();
            Vec2 TextPosDim = Axis;
            Vec2 TextPosWur = TextOneOnAxis;
            TextPosWur *= (hi * 0.15);
            TextPosDim *= (hi * 0.8);
            TextPosDim += TextPosWur;
            TextPosDim += this.TextPosition;
            Text dimText = insert.Block.AddText(TextPosDim.X, TextPosDim.Y, this.Text);
            dimText.Height = this.DimStyle.DrawingHeight;
            dimText.TextStyle = this.DimStyle.TextStyle;
            dimText.RotationInRad = TextRotInRad;
            CopyFormat(insert.Block.Entities);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChangePoint(bool CalcTextPos)
        {
            // Any recalculation unlocks, so later setters and style changes recompute on their
            // own.
            LockCalculations = false;
            switch (DimType)
            {
                case DimTypes.dim_Rotated:
                case DimTypes.dim_Aligned:

                    Vec2 Dimrad = default(Vec2);
                    // Dividing by leng gives the unit direction; a zero length yields NaN.
                    CalcDimVector(ref Dimrad, ref this.rad);
                    double leng = Dimrad.Length;
                    Dimrad /= leng;

                    // Throws only when Debugging is on and DebugHelp is empty.
                    if (double.IsNaN(this._textPosition.X) || double.IsNaN(this._textPosition.Y) || leng < 1e-8)
                        if (Arayuz.Debugging && Arayuz.DebugHelp == "")
                            throw new NotFiniteNumberException("Dimension:Text position hatalı(8659214567)");
                    // Automatic label: leng 1234.567, DimScale 1, precision 2 gives 1234.57,
                    // written with ToString.
                    if (!ischangedtxt)
                        this.text = Math.Round(leng * dm_StyleUsing.DimScale, dm_StyleUsing.DecimalPrecision).ToString();

                    Vec2 DimwRad = Dimrad.RotatedPIb2Val();
                    Vec2 Dimr, Dimw;
                    // When YaziYonDuzelt is true for the direction, the reading vectors Dimr and
                    // Dimw are reversed; geometry keeps Dimrad and DimwRad.
                    bool RotTers = Istinat.Betonarme.YaziYonDuzelt(Dimrad);
                    if (RotTers)
                    {
                        Dimr = -1 * Dimrad;
                        Dimw = -1 * DimwRad;
                    }
                    else
                    {
                        Dimr = Dimrad;
                        Dimw = DimwRad;
                    }

                    // Kesisim points of each definition point's line along DimwRad with the line
                    // through _linePosition along Dimrad; they become pnts[4] and pnts[7].
                    Vec2 def1 = Vec2.Kesisim(this._defPoint1, DimwRad, this._linePosition, Dimrad);
                    Vec2 def2 = Vec2.Kesisim(this._defPoint2, DimwRad, this._linePosition, Dimrad);
                    // Extension direction from the first definition point toward the line; if that
                    // point lies on it the second pair is used, and if both do, DimwRad.
                    Vec2 clss = def1 - this._defPoint1;
                    if (clss == Vec2.Vec0)
                        clss = def2 - this._defPoint2;
                    if (clss == Vec2.Vec0)
                        clss = DimwRad;
                    else
                        clss.Normalise();
                    Vec2 TextLength = nDrawing.Text.VectorHelp(dm_StyleUsing.TextStyle.GetLFont(this),
                        dm_StyleUsing.TextStyle.GetHeight(this),
                        dm_StyleUsing.TextStyle.WidthFactor, this.text);
                    if (double.IsNaN(TextLength.X) || double.IsInfinity(TextLength.X) || double.IsNaN(TextLength.Y) || double.IsInfinity(TextLength.Y))
                        if (Arayuz.Debugging && Arayuz.DebugHelp == "")
                            throw new NotFiniteNumberException("Dimension:Text boyut hatalı(4454254453763)");
                    if (CalcTextPos)
                        this._textPosition = (def1 + def2 - TextLength.X * Dimr) / 2;
                    // The gap runs 1.1 label widths from the label start; with reversed reading
                    // the ends swap so pnts[5] stays on the def1 side.
                    Vec2 s1 = this._textPosition, s2 = this._textPosition + TextLength.X * 1.1 * Dimr;
                    if (RotTers)
                        MyM.swap(ref s1, ref s2);
                    if (CalcTextPos)
                        this._textPosition -= (0.5 * TextLength.Y * Dimw);


                    double ext1 = dm_StyleUsing.ExtLineDist1, ext2 = dm_StyleUsing.ExtLineDist2;
                    double arrowSize = dm_StyleUsing.ArrowSize;
                    double doubleArrow = 2 * arrowSize;
                    // Room for the label: Arrow takes off two arrow sizes, Oblique one, None
                    // nothing. leng 10 with ArrowSize 2.5 and Arrow leaves 5, so a label 6 wide
                    // goes outside.
                    double editedleng = leng;
                    switch (dm_StyleUsing.ArrowStyle)
                    {
                        case DimStyle.ArrowStyles.Arrow:
                            editedleng -= doubleArrow;
                            break;
                        case DimStyle.ArrowStyles.Oblique:
                            editedleng -= arrowSize;
                            break;
                    }
                    if (TextLength.X > editedleng)
                    {
                        if (CalcTextPos)
                        {
                            // Outside, the label moves along clss by ext1 plus half its height,
                            // then half of width plus length along Dimrad toward the side UnfitPos
                            // names; Center adds nothing.
                            this._textPosition += (clss * (ext1 + TextLength.Y / 2));

                            switch (AEC.Dimensions.UnfitPos)
                            {
                                case Dimensions.UnfitPrefPos.Center:
                                    break;
                                case Dimensions.UnfitPrefPos.Left:
                                    this._textPosition -= (Dimrad * (TextLength.X + leng) * 0.5);
                                    break;
                                case Dimensions.UnfitPrefPos.Right:
                                    this._textPosition += (Dimrad * (TextLength.X + leng) * 0.5);
                                    break;
                                default:
                                    throw new NotImplementedException();
                            }
                        }
                        // With the label outside, the gap spans 30% to 70% of the line from def1.
                        s1 = def1 * 0.7 + def2 * 0.3;
                        s2 = def1 * 0.3 + def2 * 0.7;
                    }

                    if (double.IsNaN(this._textPosition.X) || double.IsNaN(this._textPosition.Y))
                        if (Arayuz.Debugging && Arayuz.DebugHelp == "")
                            throw new NotFiniteNumberException("Dimension:Text position hatalı(512369731)");
                    this.pnts = new List<Vec2>(12);
                    // Extension lines start ext2 along clss from the definition points and end
                    // ext1 beyond def1 and def2.
                    this.pnts.Add(this._defPoint1 + ext2 * clss);
                    this.pnts.Add(def1 + ext1 * clss);
                    this.pnts.Add(this._defPoint2 + ext2 * clss);
                    this.pnts.Add(def2 + ext1 * clss);
                    this.pnts.Add(def1);
                    this.pnts.Add(s1);
                    this.pnts.Add(s2);
                    this.pnts.Add(def2);
                    //simdi ok iþaretleri
                    switch (dm_StyleUsing.ArrowStyle)
                    {
                        case DimStyle.ArrowStyles.Arrow:
                            // Base points lie ArrowSize along the line inward from each tip and
                            // ArrowSize*0.16668 to each side; on a line shorter than two arrows,
                            // ek1 is negated and the bases fall outside the ends.
                            Vec2 ek1 = Dimrad * arrowSize;
                            Vec2 ek2 = DimwRad * arrowSize * 0.16668;
                            if (leng < doubleArrow) ek1 = -ek1;
                            Vec2 ek3 = ek1 + ek2;
                            Vec2 ek4 = ek1 - ek2;
                            this.pnts.Add(def1 + ek3);
                            this.pnts.Add(def1 + ek4);
                            this.pnts.Add(def2 - ek3);
                            this.pnts.Add(def2 - ek4);
                            break;
                        case DimStyle.ArrowStyles.Oblique:
                            // Each tick runs from end minus ek to end plus ek, half an arrow size
                            // along the sum of the line direction and its perpendicular.
                            Vec2 ek = arrowSize * (Dimrad + DimwRad) * 0.5;
                            this.pnts.Add(def1 - ek);
                            this.pnts.Add(def1 + ek);
                            this.pnts.Add(def2 - ek);
                            this.pnts.Add(def2 + ek);
                            break;
                    }
                    // A remembered placement goes through MoveTextLoc, which redraws through
                    // MoveTextToPos; otherwise ciz redraws directly.
                    if (TxtPosPrefer != TextPosChngeTypes.Default)
                        MoveTextLoc(TxtPosPrefer);
                    else
                        ciz();
                    break;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
            return true;
        }

        
        public double TextRotInRad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Half a turn back when YaziYonDuzelt is true for rad, matching the reversed
                // reading vectors in ChangePoint.
                if (Istinat.Betonarme.YaziYonDuzelt(this.rad))
                    return this.rad - Math.PI;
                return this.rad;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ChangeProp(params object[] Prop)
        {

            base.ChangeProp(Prop);
            Type type;
            foreach (object prop in Prop)
            {
                type = prop.GetType();
                // Through the DimStyle setter, so it resubscribes and recomputes; the last
                // DimStyle argument wins.
                if (type == typeof(DimStyle))
                    this.DimStyle = (DimStyle)prop;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ToGraphics(Graphics g)
        {
            // Only the insert's block is drawn; pnts are not drawn directly.
            return this.insert.ToGraphics(g);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
            // Adds an aligned dimension to the target; the copy overload then overwrites all its
            // state.
            this.CarbonCopy(targetdrawing.Dimensions.AddAligned(
                0, 0, 1, 0, 0.5, 1), targetdrawing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
            base.CarbonCopy(target, targetdrawing);
            Dimension target2 = (Dimension)target;
            target2._defPoint1 = this._defPoint1;
            target2._defPoint2 = this._defPoint2;
            target2._defPoint3 = this._defPoint3;
            target2._defPoint4 = this._defPoint4;
            target2._linePosition = this._linePosition;
            target2._textPosition = this._textPosition;
            // Cuts and pnts go into new lists so the two dimensions share neither.
            if (Cuts != null)
            {
                target2.Cuts = new List<Vec2>(Cuts.Count);
                foreach (var cut in Cuts)
                    target2.Cuts.Add(cut);
            }
            if (this.pnts != null)
            {
                target2.pnts = new List<Vec2>(this.pnts.Count);
                foreach (var pnt in pnts)
                    target2.pnts.Add(pnt);
            }
            target2.text = text;
            target2.ischangedtxt = ischangedtxt;
            target2.Height = Height;
            target2.LockCalculations = LockCalculations;
            // Style matched by name in the target; a negative DimStyleNum result is clamped to 0,
            // the first style.
            target2.dm_StyleUsing = targetdrawing.DimStyles[
                Math.Max(0, targetdrawing.DimStyles.DimStyleNum(
                dm_StyleUsing.Name))];
            target2.TxtPosPrefer = TxtPosPrefer;
            target2.DimType = DimType;
            target2.rad = rad;
            // Rebuilds the target's block from the copied points without recomputing.
            target2.ciz();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Scale(double Xo, double Yo, double Factor)
        {
            switch (DimType)
            {
                case DimTypes.dim_Rotated:
                case DimTypes.dim_Aligned:
                    // Each point scales about (Xo, Yo): origin (0,0), factor 2 takes (3,1) to
                    // (6,2).
                    double dist = _defPoint1.X - Xo;
                    dist *= Factor;
                    _defPoint1.X = Xo + dist;
                    dist = _defPoint1.Y - Yo;
                    dist *= Factor;
                    _defPoint1.Y = Yo + dist;

                    dist = _defPoint2.X - Xo;
                    dist *= Factor;
                    _defPoint2.X = Xo + dist;
                    dist = _defPoint2.Y - Yo;
                    dist *= Factor;
                    this._defPoint2.Y = Yo + dist;

                    dist = _textPosition.X - Xo;
                    dist *= Factor;
                    _textPosition.X = Xo + dist;
                    dist = _textPosition.Y - Yo;
                    dist *= Factor;
                    this._textPosition.Y = Yo + dist;

                    dist = _linePosition.X - Xo;
                    dist *= Factor;
                    _linePosition.X = Xo + dist;
                    dist = _linePosition.Y - Yo;
                    dist *= Factor;
                    this._linePosition.Y = Yo + dist;
                    if (Cuts != null)
                        for (int i = Cuts.Count - 1; i > -1; i--)
                            Cuts[i] = new Vec2(Xo + (Cuts[i].X - Xo) * Factor, Yo + (Cuts[i].Y - Yo) * Factor);
                    // Recomputes from the scaled points, text position included.
                    this.ChangePoint(true);
                    break;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(double dX, double dY)
        {
            switch (DimType)
            {
                case DimTypes.dim_Rotated:
                case DimTypes.dim_Aligned:
                    this._defPoint1.X += dX; this._defPoint1.Y += dY;
                    this._defPoint2.X += dX; this._defPoint2.Y += dY;
                    this._textPosition.X += dX; this._textPosition.Y += dY;
                    this._linePosition.X += dX; this._linePosition.Y += dY;
                    Vec2 vec = new Vec2(dX, dY);

                    // A pure translation keeps the shape, so pnts and cuts shift in place and ciz
                    // redraws; pnts must exist.
                    for (int i = pnts.Count - 1; i > -1; i--)
                        pnts[i] += vec;
                    if (Cuts != null)
                        for (int i = Cuts.Count - 1; i > -1; i--)
                            Cuts[i] += vec;
                    this.ciz();
                    break;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
        {
            int z = SelectTest(Bounds, InsideSelectionWin, Select);
            if (z == 0 || z == 2)
                return z;
            switch (DimType)
            {
                case DimTypes.dim_Aligned:
                case DimTypes.dim_Rotated:
                    bool found = false;
                    // A hit on any of the three ToLines segments selects; the label is not tested.
                    foreach (var itm in ToLines())
                        if (DrawingUtulities.LineSelect(itm[0], itm[1], Bounds, InsideSelectionWin))
                        {
                            found = true;
                            break;
                        }
                    if (!found)
                        return 0;
                    break;
                case DimTypes.dim_Diameter:
                case DimTypes.dim_Radial:
                case DimTypes.dim_Angular:
                case DimTypes.dim_Rotated_Tp:
                case DimTypes.dim_Aligned_Tp:
                case DimTypes.dim_Diameter_Tp:
                case DimTypes.dim_Radial_Tp:
                case DimTypes.dim_Angular_Tp:
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
            this.Selected = Select;
            if (AEC.Entities.GroupSelect)
                AEC.Entities.SelectGroup(Group, Select);
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<Vec2[]> ToLines()
        {
            // The two extension lines and the whole dimension line from pnts[4] to pnts[7],
            // ignoring the gap, arrows and cuts.
            List<Vec2[]> ls = new List<Vec2[]>(3);
            ls.Add(new[] { this.pnts[0], this.pnts[1] });
            ls.Add(new[] { this.pnts[2], this.pnts[3] });
            ls.Add(new[] { this.pnts[4], this.pnts[7] });
            return ls;
        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "Dim:" + this.Text + ",  " + base.ToString();
        }

    }
}

/*
 * Models two drawing entities: a polyline stored as an ordered list of model-space vertices with
 * an optional closing segment, and an insert that places a block's entities at a point with
 * per-axis scale and a rotation in degrees. Both take part in the shared entity operations:
 * bounds, drawing to a Graphics, selection, moving and copying into another drawing. The polyline
 * edits its own vertices in place when moved, scaled or rotated. The insert changes only its
 * placement and leaves the block's entities untouched. The insert draws by applying its transform
 * to the shared draw matrix, plotting the block, then restoring the saved matrix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    [System.Serializable]
    public class PoliLine : Entity
    {
        /// <summary>
        /// Vertices in drawing order; each consecutive pair forms a segment, and when Closed is set
        /// the last vertex also joins the first.
        /// </summary>
        public List<Vec2> Koord;
        public bool Closed;
        /// <summary>
        /// Starts with an empty vertex list; the constructor is internal, so callers get instances
        /// through the collection's Add, as CopyTo below does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PoliLine(AllEntityCollections d) : base(d)
        {
            Koord = new List<Vec2>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Append(System.Drawing.PointF pf)
        {
            Koord.Add(new Vec2(pf));
        }

        /// <summary>
        /// The NaN guard runs only when Arayuz.Debugging is set; otherwise NaN coordinates are
        /// stored as given. Only NaN is tested, so infinite values pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Append(double X, double Y)
        {
            if(Arayuz.Debugging)
                if(double.IsNaN(X) || double.IsNaN(Y))
                    throw new NotFiniteNumberException();
            Koord.Add(new Vec2(X, Y));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Append(Vec2 v)
        {
            if (Arayuz.Debugging)
                if (double.IsNaN(v.X) || double.IsNaN(v.Y))
                    throw new NotFiniteNumberException();
            Koord.Add(v);
        }

        /// <summary>
        /// Points are checked and added one at a time, so a NaN found partway through the list in
        /// debugging mode throws after the earlier points are already added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Append(List<Vec2> v)
        {
            for (int i = 0; i < v.Count; i++)
            {
                if (Arayuz.Debugging)
                if (double.IsNaN(v[i].X) || double.IsNaN(v[i].Y))
                    throw new NotFiniteNumberException();
                Koord.Add(v[i]);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Append(params Vec2[] v)
        {
            for (int i = 0; i < v.Length; i++)
            {
                if (Arayuz.Debugging)
                    if (double.IsNaN(v[i].X) || double.IsNaN(v[i].Y))
                        throw new NotFiniteNumberException();
                Koord.Add(v[i]);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendDelta(Vec2 v)
        {
            AppendDelta(v.X, v.Y);
        }

        /// <summary>
        /// Adds a vertex offset from the last one: with last vertex (2,3) and delta (1,-1) the new
        /// vertex is (3,2). With no vertices yet, the delta is stored as an absolute point, so the
        /// first call sets the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendDelta(double X, double Y)
        {
            if (Arayuz.Debugging)
                if (double.IsNaN(X) || double.IsNaN(Y))
                    throw new NotFiniteNumberException();
            if (Koord.Count == 0)
            {
                Append(X, Y);
                return;
            }
            Koord.Add(new Vec2(Koord[Koord.Count - 1].X + X, Koord[Koord.Count - 1].Y + Y));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendDelX(double X)
        {
            AppendDelta(X, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendDelY(double Y)
        {
            AppendDelta(0, Y);
        }

        /// <summary>
        /// Returns segments in forward order as [earlier, later] pairs; for A,B,C closed this gives
        /// [A,B],[B,C],[C,A]. ToLines below lists the same segments in reverse with their ends
        /// swapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<Vec2[]> Lines()
        {
            int BothEnds = Koord.Count;
            int pnInd = 0;
            // A capacity of Koord.Count holds the n-1 open segments plus the closing one.
            List<Vec2[]> lines = new List<Vec2[]>(BothEnds);
            for (int i = 1; i < BothEnds; i++)
            {
                lines.Add(new Vec2[] { Koord[pnInd], Koord[i] });
                pnInd = i;
            }
            if (Closed)
                lines.Add(new Vec2[] { Koord[pnInd], Koord[0] });
            return lines;
        }

        public override DrwngEnts MyType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DrwngEnts.PLine;
            }
        }
        /// <summary>
        /// Axis-aligned box as [min corner, max corner], both seeded from the first vertex so that
        /// all-negative coordinates come out right; with no vertices the two default-constructed
        /// Vec2 values are returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds()
        {
            Vec2[] v = new Vec2[2] { new Vec2(), new Vec2() };
            if (Koord.Count == 0)
                return v;
            v[0].X = Koord[0].X;
            v[0].Y = Koord[0].Y;
            v[1].X = Koord[0].X;
            v[1].Y = Koord[0].Y;
            foreach (Vec2 vp in Koord)
            {
                if (v[0].X > vp.X)
                    v[0].X = vp.X;
                if (v[0].Y > vp.Y)
                    v[0].Y = vp.Y;
                if (v[1].X < vp.X)
                    v[1].X = vp.X;
                if (v[1].Y < vp.Y)
                    v[1].Y = vp.Y;
            }
            return v;
        }
        /// <summary>
        /// Box in the frame given by DirX and DirY, computed by Tools2D.Bounds; an empty polyline
        /// gives a two-element array of default values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            if (Koord.Count == 0)
                return new Vec2[2];
            return Tools2D.Bounds((IList<Vec2>)Koord, DirX, DirY);
        }

        /// <summary>
        /// Returns false when nothing is drawn because the entity is off screen or has fewer than
        /// two vertices. A null Brush strokes the outline; a set Brush fills the vertices as a
        /// polygon instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ToGraphics(System.Drawing.Graphics g)
        {
            if (!IsOnScreen(g))
                return false;
            if (Koord.Count < 2)
                return false;
            if (Brush == null)
            {
                if (AEC.Formats.ShowLineWidth)
                {
                    // When line widths are shown and the width exceeds 1, a temporary pen of width
                    // DrawLineWidth times 0.3 is used and disposed; a width of 5 draws at 1.5. The
                    // early return skips the default pen below.
                    int dlw = DrawLineWidth;
                    if (dlw > 1)
                    {
                        using (System.Drawing.Pen pn = new System.Drawing.Pen(DrawBrush, dlw * 0.3f))
                        {
                            pn.DashStyle = GetDashStyle();
                            AEC.Formats.DrawMatrix.DrawLinePoli(g, pn, Closed, Koord, LineTypeScale * AEC.Formats.LineTypeScaleScreenMultip);
                            return true;
                        }
                    }
                }
                // Solid pens draw without a dash scale, and other dash styles get the line type
                // scale times the screen multiplier. A Custom dash style matches neither branch,
                // so nothing is drawn, yet the method still returns true.
                System.Drawing.Pen dp = DrawPen;
                if (dp.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid)
                    AEC.Formats.DrawMatrix.DrawLinePoli(g, dp, Closed, Koord);
                else if (dp.DashStyle != System.Drawing.Drawing2D.DashStyle.Custom)
                    AEC.Formats.DrawMatrix.DrawLinePoli(g, dp, Closed, Koord, LineTypeScale * AEC.Formats.LineTypeScaleScreenMultip);
            }
            else
            {
                // FillPolygon needs screen coordinates, so the vertices are mapped through the
                // draw matrix here rather than handed to a DrawMatrix helper.
                System.Drawing.PointF[] s = Vec2.ToPointFArr(AEC.Formats.DrawMatrix.ModelToScreen(Koord));
                g.FillPolygon(Brush, s);
            }
            return true;
        }

        /// <summary>
        /// Scales every vertex about (Xo, Yo) by multiplying its offset from that point by Factor
        /// and adding the point back. Example: (3,4) about (1,1) with factor 2 gives (1+2*2, 1+3*2)
        /// = (5,7). A factor of zero collapses all vertices onto (Xo, Yo).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Scale(double Xo, double Yo, double Factor)
        {
            int i;
            double x;
            double y;
            for (i = Koord.Count - 1;i > -1;i--)
            {
                x = Koord[i].X - Xo;
                x *= Factor;
                y = Koord[i].Y - Yo;
                y *= Factor;
                Koord[i] = new Vec2(x + Xo, y + Yo);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Move(double dX, double dY)
        {
            int i;
            double x;
            double y;
            for (i = Koord.Count - 1; i > -1; i--)
            {
                x = Koord[i].X + dX;
                y = Koord[i].Y + dY;
                Koord[i] = new Vec2(x, y);
            }
        }
        /// <summary>
        /// Rotates each vertex about (CentX, CentY): it shifts the vertex so the centre is at the
        /// origin, calls Vec2.Rotate with the angle in radians, then shifts it back. One scratch
        /// vector is reused for every vertex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
            Vec2 v = new Vec2();
            for (int i = Koord.Count - 1; i > -1; i--)
            {
                v.X = Koord[i].X - CentX;
                v.Y = Koord[i].Y - CentY;
                v.Rotate(AngInRad);
                Koord[i] = new Vec2(v.X + CentX, v.Y + CentY);
            }
        }

        /// <summary>
        /// Creates the copy in this entity's own collections and fills it through the offset
        /// CarbonCopy, so the result is shifted by (dX, dY) and has its own vertex list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Entity CopyTo(double dX, double dY)
        {
            PoliLine p = AEC.PoliLines.Add();
            CarbonCopy(p, dX, dY);
            return p;
        }
        /// <summary>
        /// Each of these overloads first creates a polyline in the target collections or drawing,
        /// then hands it to an overload that copies data into an existing entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
            CarbonCopy(AEC.PoliLines.Add(), targetdrawing);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
            CarbonCopy(targetdrawing.PoliLines.Add(), targetdrawing);
        }
        /// <summary>
        /// Copies the base entity data, then gives the target its own new list holding the same
        /// vertex values, plus the Closed flag. Adding or removing vertices on one polyline
        /// therefore does not change the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
            base.CarbonCopy(target, targetdrawing);
            PoliLine p = (PoliLine)target;
            p.Koord = new List<Vec2>(Koord.Count);
            foreach (Vec2 v2 in Koord)
                p.Koord.Add(v2);
            p.Closed = Closed;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target)
        {
            CarbonCopy(target, 0, 0);
        }
        /// <summary>
        /// Same copy, but every vertex is shifted by (dX, dY); CarbonCopy(Entity) passes zeros.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, double dX, double dY)
        {
            base.CarbonCopy(target, dX, dY);
            PoliLine p = (PoliLine)target;
            p.Koord = new List<Vec2>();
            for (int i = 0, j = Koord.Count; i < j; i++)
                p.Koord.Add(new Vec2(Koord[i].X + dX, Koord[i].Y + dY));
            p.Closed = Closed;
        }

        /// <summary>
        /// SelectTest results of 0 and 2 are returned unchanged; any other result goes on to the
        /// geometric test. In window mode every vertex must lie inside SelectBounds, with its edges
        /// counting as inside, or 0 is returned and Selected is left as it was. In crossing mode
        /// IntersectsWindow must report a hit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int Select(Vec2[] SelectBounds, bool InsideSelectionWin, bool Select)
        {
            int b = SelectTest(SelectBounds, InsideSelectionWin, Select);
            if (b == 0 || b == 2)
                return b;
            if (InsideSelectionWin)
            {
                foreach (Vec2 p in Koord)
                {
                    if (SelectBounds[0].X > p.X)
                        return 0;
                    if (SelectBounds[1].X < p.X)
                        return 0;
                    if (SelectBounds[0].Y > p.Y)
                        return 0;
                    if (SelectBounds[1].Y < p.Y)
                        return 0;
                }
            }
            else if (!IntersectsWindow(SelectBounds, Koord, Closed))
                return 0;
            // On success Selected takes the requested value, and when group selection is on the
            // whole group follows it.
            Selected = Select;
            if (AEC.Entities.GroupSelect)
                AEC.Entities.SelectGroup(Group, Select);
            return 1;
        }

        /// <summary>
        /// Segments are listed from the last vertex backwards with their ends swapped; for A,B,C
        /// closed this gives [C,B],[B,A],[A,C]. Order and direction therefore differ from Lines().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override List<Vec2[]> ToLines()
        {
            List<Vec2[]> p = new List<Vec2[]>(Koord.Count);
            for (int i = Koord.Count - 1; i > 0; i--)
                p.Add(new Vec2[] { Koord[i], Koord[i - 1] });
            if (Closed)
                p.Add(new Vec2[] { Koord[0], Koord[Koord.Count - 1] });
            return p;
        }
        /// <summary>
        /// win[0] is used as the lower-left corner and win[1] as the upper-right one. A vertex
        /// strictly inside the window is a hit at once; a vertex exactly on the border is not, so
        /// the segment tests below still run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IntersectsWindow(Vec2[] win, List<Vec2> Koord, bool closed)
        {
            foreach (Vec2 p in Koord)
                if (win[0].X < p.X && win[0].Y < p.Y && win[1].X > p.X && win[1].Y > p.Y)
                    return true;

            // xo and yo receive the output point of MyM.KesisimLL, which is discarded; only the
            // boolean result is used.
            double x, y, x2, y2, xo = 0, yo = 0;
            // Each segment from Koord[i+1] to Koord[i] is tested against the window's bottom,
            // right, top and left edges in that order, and the first true result ends the search.
            for (int i = Koord.Count - 2; i > -1; i--)
            {
                x = Koord[i + 1].X;
                y = Koord[i + 1].Y;
                x2 = Koord[i].X;
                y2 = Koord[i].Y;
                if (MyM.KesisimLL(win[0].X, win[0].Y, win[1].X, win[0].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[1].X, win[0].Y, win[1].X, win[1].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[1].X, win[1].Y, win[0].X, win[1].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[0].X, win[1].Y, win[0].X, win[0].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
            }
            // The closing segment, between the first and last vertices, gets the same four edge
            // tests only when the polyline is closed.
            if (closed)
            {
                x = Koord[0].X;
                y = Koord[0].Y;
                x2 = Koord[Koord.Count - 1].X;
                y2 = Koord[Koord.Count - 1].Y;
                if (MyM.KesisimLL(win[0].X, win[0].Y, win[1].X, win[0].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[1].X, win[0].Y, win[1].X, win[1].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[1].X, win[1].Y, win[0].X, win[1].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
                if (MyM.KesisimLL(win[0].X, win[1].Y, win[0].X, win[0].Y, x, y, x2, y2, ref xo, ref yo, false))
                    return true;
            }

            return false;
        }

    }

    [System.Serializable]
    public class Insert : Entity
    {
        /// <summary>
        /// Where the block's origin lands in the drawing; it is added after scaling and rotation.
        /// </summary>
        public Vec2 InsPnt;
        /// <summary>
        /// Per-axis scale factors; outside this class they are set only through ScaleX and ScaleY.
        /// </summary>
        private Vec2 scale;
        /// <summary>
        /// Rotation in degrees, converted with Vec2.Dgr2Rad wherever it is applied.
        /// </summary>
        public double RotInDer;
        /// <summary>
        /// ToGraphics and Bounds treat a null Block as empty, but OnSelectedChanged and the
        /// CarbonCopy overloads expect it to be set.
        /// </summary>
        public Block Block;

        /// <summary>
        /// Starts at the origin with unit scale and no rotation. It subscribes OnSelectedChanged so
        /// that selecting the insert also marks the block's entities.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Insert(AllEntityCollections d) : base(d)
        {
            InsPnt = new Vec2(0, 0);
            scale = new Vec2(1, 1);
            RotInDer = 0;
            SelectedChanged += new EventHandler(OnSelectedChanged);
        }
        /// <summary>
        /// Pushes the insert's Selected value down to every entity in the block. Several inserts
        /// can point at the same block, so they all see those entities change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectedChanged(object sender, EventArgs e)
        {
            for (int i = Block.Entities.Count - 1; i > -1; i--)
                Block.Entities[i].Selected = Selected;
        }
        public double ScaleX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return scale.X;
            }
            // A value of zero is ignored, so the scale never becomes zero through a setter.
            // Negative values are accepted and mirror the block.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != 0)
                    scale.X = value;
            }
        }
        public double ScaleY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return scale.Y;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != 0)
                    scale.Y = value;
            }
        }

        public override DrwngEnts MyType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DrwngEnts.Insert;
            }
        }
        /// <summary>
        /// Takes the block's bounds in block coordinates and maps them through the insert's scale,
        /// rotation and position; a null Block gives a two-element array of default values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds()
        {
            if (Block == null)
                return new Vec2[2];
            Vec2[] v = Block.Entities.Bounds();
            TransformBounds(v);
            return v;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            if (Block == null)
                return new Vec2[2];

            Vec2[] v = Block.Entities.Bounds(DirX, DirY);
            TransformBounds(v);
            return v;
        }

        /// <summary>
        /// Replaces the block box in v with the box around its transformed copy. From the scaled
        /// min and max corners it builds the other two corners, v2 at (max X, min Y) and v3 at (min
        /// X, max Y). It rotates all four corners about the origin, takes the min and max over
        /// them, then shifts the result by InsPnt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TransformBounds(Vec2[] v)
        {
            // Scaling can swap corners: box (1,1)-(2,3) with scale (-1,1) and no rotation gives
            // corners (-1,1) and (-2,3), and the min/max passes below turn that into (-2,1)-(-1,3)
            // before InsPnt is added.
            v[0].X *= scale.X;
            v[0].Y *= scale.Y;
            v[1].X *= scale.X;
            v[1].Y *= scale.Y;
            Vec2 v2 = v[0];
            Vec2 v3 = v[0];
            v2.X = v[1].X;
            v3.Y = v[1].Y;
            double asd = RotInDer * Vec2.Dgr2Rad;
            v[0].Rotate(asd);
            v[1].Rotate(asd);
            v2.Rotate(asd);
            v3.Rotate(asd);
            // The minimum pass below overwrites v[0], so its rotated value is kept in v4 for the
            // maximum pass.
            Vec2 v4 = v[0];
            if (v[0].X > v[1].X)
                v[0].X = v[1].X;
            if (v[0].X > v2.X)
                v[0].X = v2.X;
            if (v[0].X > v3.X)
                v[0].X = v3.X;
            if (v[0].Y > v[1].Y)
                v[0].Y = v[1].Y;
            if (v[0].Y > v2.Y)
                v[0].Y = v2.Y;
            if (v[0].Y > v3.Y)
                v[0].Y = v3.Y;
            if (v[1].X < v2.X)
                v[1].X = v2.X;
            if (v[1].X < v3.X)
                v[1].X = v3.X;
            if (v[1].Y < v2.Y)
                v[1].Y = v2.Y;
            if (v[1].Y < v3.Y)
                v[1].Y = v3.Y;
            if (v[1].X < v4.X)
                v[1].X = v4.X;
            if (v[1].Y < v4.Y)
                v[1].Y = v4.Y;
            v[0] += InsPnt;
            v[1] += InsPnt;
        }

        /// <summary>
        /// Looks up the block by name in the target drawing and copies it there when it is absent.
        /// In that case the index is taken as Blocks.Count before the copy, which points at the new
        /// block only if CopyToDrawing appends it at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
            int a = targetdrawing.Blocks.BlockNum(Block.Name);
            if (a < 0)
            {
                a = targetdrawing.Blocks.Count;
                Block.CopyToDrawing(targetdrawing);
            }

            // The new insert is created on the target's block and then filled by the overload
            // below, which repeats the name lookup and this time finds the block.
            this.CarbonCopy(targetdrawing.Inserts.Add(targetdrawing.Blocks[a]), targetdrawing);
        }
        /// <summary>
        /// Placement fields are copied directly, scale included, so the setters' zero check does
        /// not apply. The block is resolved by name in the target drawing, so the copy's Block
        /// always comes from the target's Blocks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, DrawingBase targetdrawing)
        {
            base.CarbonCopy(target, targetdrawing);
            Insert ins = (Insert)target;
            ins.InsPnt = InsPnt;
            ins.scale = scale;
            ins.RotInDer = RotInDer;
            int a = targetdrawing.Blocks.BlockNum(Block.Name);
            if (a < 0)
            {
                a = targetdrawing.Blocks.Count;
                Block.CopyToDrawing(targetdrawing);
            }
            ins.Block = targetdrawing.Blocks[a];
        }

        /// <summary>
        /// Saves the shared draw matrix, then applies translation to InsPnt, rotation and scale,
        /// and plots the block entities under that transform. It restores the saved matrix
        /// afterwards so that later entities are not drawn with this insert's transform. It returns
        /// Plot's result, or false when Block is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ToGraphics(System.Drawing.Graphics g)
        {
            if (Block == null)
                return false;
            double[] m = AEC.Formats.DrawMatrix.Save();
            AEC.Formats.DrawMatrix.Translate(InsPnt.X, InsPnt.Y);
            AEC.Formats.DrawMatrix.Rotate(RotInDer * Vec2.Dgr2Rad);
            AEC.Formats.DrawMatrix.Scale(scale.X, scale.Y);
            bool b = Block.Entities.Plot(g, false);
            AEC.Formats.DrawMatrix.Restore(m);
            return b;
        }

        /// <summary>
        /// Moving changes only InsPnt; the block's entities keep their coordinates, since other
        /// inserts may share them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Move(Vec2 Delta)
        {
            InsPnt += Delta;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Move(double dX, double dY)
        {
            InsPnt.X += dX;
            InsPnt.Y += dY;
        }
    }
}

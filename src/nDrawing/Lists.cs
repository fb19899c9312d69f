using System;
using System.Collections.Generic;
using Genel;
using System.Linq;

namespace nDrawing
{
    //-------------------------------------------------------------------------------------------------------------------
    //                                             LISTS
    //-------------------------------------------------------------------------------------------------------------------
    [Serializable]
    public class DimStyles
    {
        /// <summary>
        /// Always holds at least one style. The constructor and Clear create "Standard", and Remove
        /// refuses to drop the last one.
        /// </summary>
        internal DrawingFormats mybase;
        Arayuz.List2<DimStyle> dt;
        internal DimStyles(DrawingFormats mybase)
        {
            dt = new Arayuz.List2<DimStyle>();
            initi(mybase);
        }
        void initi(DrawingFormats a)
        {
            this.mybase = a;
            DimStyle ds = new DimStyle(this);
            dt.Add(ds);
            // Needs at least one text style already present in mybase.TextStyles.
            ds.TextStyle = mybase.TextStyles[0];
            ds.Name = "Standard";
        }
        /// <summary>
        /// Adds new DimStyle.
        /// </summary>
        /// <param name="name">Name of the DimensionDimStyle</param>
        /// <param name="TextStyle">TextStyle of DimensionDimStyle</param>
        /// <returns>created dimstyle</returns>
        public DimStyle Add(string name, TextStyle TextStyle)
        {
            // A null name throws here. Trimming makes " A " collide with "A", and a blank name
            // becomes "" and is rejected.
            name = name.Trim();
            if (CheckDimStName(name))
            {
                DimStyle a = new DimStyle(this);
                dt.Add(a);
                a.Name = name;
                a.TextStyle = TextStyle;
                return a;
            }
            else
                return null;
        }

        public DimStyle Add(string name, int TextStyleNo)
        {
            // TextStyleNo is an index into mybase.TextStyles.
            return Add(name, mybase.TextStyles[TextStyleNo]);
        }

        public DimStyle Add(string name, DimStyle CopyFrom)
        {
            // The text style is looked up by name in this collection's TextStyles. A negative
            // result falls back to text style 0.
            int to = Math.Max(0, mybase.TextStyles.CheckTxtStName(CopyFrom.TextStyle.Name));
            DimStyle b = Add(name, mybase.TextStyles[to]);
            // Add gives null when the name is empty or already taken, and that null is passed on
            // uncopied.
            if (b == null)
                return b;
            b.TextHeight = CopyFrom.TextHeight;
            b.ExtLineDist2 = CopyFrom.ExtLineDist2;
            b.ExtLineDist1 = CopyFrom.ExtLineDist1;
            b.ArrowSize = CopyFrom.ArrowSize;
            b.DecimalPrecision = CopyFrom.DecimalPrecision;
            b.ArrowStyle = CopyFrom.ArrowStyle;
            return b;
        }

        /// <summary>
        /// Removes given DimensionStyle if it isn't used. The last remaining dimstyle cannot be removed.
        /// </summary>
        /// <param name="ds">DimStyle to remove</param>
        /// <param name="check">Drawing checked for usages of the DimStyle</param>
        public bool Remove(DimStyle ds, DrawingBase check)
        {
            // Keeps at least one style. When check is null, usages are not searched and the style
            // is removed whenever another exists.
            if (dt.Count <= 1)
                return false;
            if (check != null)
            {
                foreach (var item in check.Dimensions)
                    if (item.DimStyle == ds)
                        return false;
                foreach (var b in check.Blocks)
                    foreach (var e in b.Entities)
                    {
                        Dimension d = e as Dimension;
                        if (d != null && d.DimStyle == ds)
                            return false;
                    }
                // The active style moves to the first other style before removal. One always
                // exists because Count is at least 2 here.
                if (check.ActiveDimStyle == ds)
                    foreach (DimStyle d in dt)
                        if (ds != d)
                        {
                            check.ActiveDimStyle = d;
                            break;
                        }
            }
            dt.Remove(ds);
            return true;
        }
        /// <summary>
        /// Returns true if name isnt used in a DimStyle.
        /// </summary>
        public bool CheckDimStName(string name)
        {
            // The comparison is exact, so names differing only in case both pass. DimStyleNum
            // ignores case.
            if (name == "")
                return false;
            foreach (var item in dt)
                if (item.Name == name)
                    return false;
            return true;
        }
        /// <summary>
        /// returns indexed DimStyle.
        /// </summary>
        /// <param name="No">index of DimStyle</param>
        /// <returns>Indexed DimStyle</returns>
        public DimStyle this[int No]
        {
            get { return dt[No]; }
        }
        /// <summary>
        /// Last DimStyle Supports set.
        /// </summary>
        public DimStyle Last
        {
            get { return dt.Last; }
            set { dt.Last = value; }
        }
        /// <summary>
        /// returns number of DimStyles 
        /// </summary>
        public int Count
        {
            get { return dt.Count; }
        }
        /// <summary>
        /// Clears all except Standard DimStyle
        /// </summary>
        public void Clear()
        {
            dt.Clear();
            // Rebuilds the Standard style, so Clear never leaves the collection empty.
            initi(mybase);
        }
        public override string ToString()
        {
            return base.ToString() + ",Count: " + dt.Count;
        }
        /// <summary>
        /// returns index of DimStyle with given name
        /// </summary>
        /// <param name="DimStyleName">name of requested DimStyle</param>
        /// <returns>Index of DimStyle</returns>
        public int DimStyleNum(string DimStyleName)
        {
            DimStyleName = DimStyleName.Trim().ToUpper();
            // Searches from the end, so among names equal apart from case the last one wins. A
            // null name throws on Trim.
            for (int Count = dt.Count - 1; Count > -1; Count--)
                if (dt[Count].Name.ToUpper() == DimStyleName)
                    return Count;
            return -1;
        }
        /// <summary>
        /// getEnumerator
        /// </summary>
        public IEnumerator<DimStyle> GetEnumerator()
        {
            return ((IEnumerable<DimStyle>)dt).GetEnumerator();
        }
    }

    [Serializable]
    public class Points
    {
        AllEntityCollections mybase;
        Arayuz.List2<Point> pnts;
        internal Points(AllEntityCollections AEC)
        {
            pnts = new Arayuz.List2<Point>();
            mybase = AEC;
        }
        /// <summary>
        /// The same entity instances are appended here and to targetEntities. The source list is
        /// not emptied.
        /// </summary>
        internal void CopyFromTempDrawing(Points a, List<Entity> targetEntities)
        {
            pnts.AddRange(a.pnts);
            targetEntities.AddRange(a.pnts);
        }

        /// <summary>
        /// Registration goes through Entities.AllPntAdd, the same path Add uses, rather than adding
        /// to pnts directly.
        /// </summary>
        internal void AddExisting(Point a, Entities b)
        {
            b.AllPntAdd(a, pnts);
        }

        /// <summary>
        /// Add new point to drawing
        /// </summary>
        /// <param name="P1">location of point</param>
        /// <returns></returns>
        public Point Add(Vec2 P1)
        {
            // Only NaN is rejected, and infinities pass. Without Arayuz.Debugging nothing is
            // checked.
            if (Arayuz.Debugging)
            {
                double X = P1.X;
                double Y = P1.Y;
                if (double.IsNaN(X) || double.IsNaN(Y))
                    throw new System.NotFiniteNumberException();
            }
            Point a = new Point(mybase);
            mybase.Entities.AllPntAdd(a, pnts);
            a.Pnt = P1;
            return a;
        }
        /// <summary>
        /// Removal is routed through the owning Entities. RemoveFromList only touches this typed
        /// list.
        /// </summary>
        public void Remove(Entity item)
        {
            mybase.Entities.Remove(item);
        }

        internal void RemoveFromList(Point a)
        {
            pnts.Remove(a);
        }

        /// <summary>
        /// returns indexed Point.
        /// </summary>
        /// <param name="No">index of Point</param>
        /// <returns>Indexed Point</returns>
        public Point this[int No]
        {
            get { return pnts[No]; }
        }
        public Point Last
        {
            get { return pnts.Last; }
            set { pnts.Last = value; }
        }
        public int Count
        {
            get { return pnts.Count; }
        }
        /// <summary>
        /// Only this typed list is emptied. Entities.Remove is not called for its points.
        /// </summary>
        public void Clear()
        {
            pnts.Clear();
        }
        public override string ToString()
        {
            return base.ToString() + ",Count: " + pnts.Count;
        }
        public IEnumerator<Point> GetEnumerator()
        {
            return ((IEnumerable<Point>)pnts).GetEnumerator();
        }
    }
    /// <summary>
    /// Collection of Line entities which belongs to BaseDrawing
    /// </summary>
    [Serializable]
    public class Lines
    {
        AllEntityCollections mybase;
        Arayuz.List2<Line> dt;
        internal Lines(AllEntityCollections AEC)
        {
            dt = new Arayuz.List2<Line>();
            mybase = AEC;
        }
        internal void CopyFromTempDrawing(Lines a, List<Entity> targetEntities)
        {
            dt.AddRange(a.dt);
            targetEntities.AddRange(a.dt);
        }

        internal void AddExisting(Line a, Entities b)
        {
            b.AllLnAdd(a, dt);
        }
        public Line Add(System.Drawing.PointF P1, System.Drawing.PointF P2)
        {
            return Add(new Vec2(P1), new Vec2(P2));
        }
        public Line Add(System.Drawing.PointF P2)
        {
            return Add(new Vec2(P2));
        }
        /// <summary>
        /// The second point is an offset from the first. P1 (1,2) with del (3,0) gives a line from
        /// (1,2) to (4,2).
        /// </summary>
        public Line Add2(Vec2 P1, Vec2 del)
        {
            return Add(P1, P1 + del);
        }
        public Line Add(Vec2 P1, Vec2 P2)
        {
            // Only NaN is rejected, and only while Arayuz.Debugging is set.
            if (Arayuz.Debugging)
            {
                double X1 = P1.X;
                double Y1 = P1.Y;
                double X2 = P2.X;
                double Y2 = P2.Y;
                if (
                    double.IsNaN(X1) ||
                    double.IsNaN(Y1) ||
                    double.IsNaN(X2) ||
                    double.IsNaN(Y2))
                    throw new System.NotFiniteNumberException();
            }
            Line a = new Line(mybase);
            mybase.Entities.AllLnAdd(a, dt);
            a.StrPnt = P1;
            a.EndPnt = P2;
            return a;
        }
        /// <summary>
        /// Adds new line starting from end point of the previous line.
        /// </summary>
        /// <returns>Added line.</returns>
        public Line Add(Vec2 P2)
        {
            if (Arayuz.Debugging)
            {
                double X2 = P2.X;
                double Y2 = P2.Y;
                if (
                   double.IsNaN(X2) ||
                   double.IsNaN(Y2))
                    throw new System.NotFiniteNumberException();
            }
            Line a = new Line(mybase);
            mybase.Entities.AllLnAdd(a, dt);
            // This is read after the new line is registered, so Count-2 is taken as the line
            // before it. With no earlier line this reads index -1.
            a.StrPnt = dt[dt.Count - 2].EndPnt;
            a.EndPnt = P2;
            return a;
        }
        /// <summary>
        /// Adds new line to Drawing
        /// </summary>
        /// <returns>Added line.</returns>
        public Line Add(double X1, double Y1, double X2, double Y2)
        {
            return Add(new Vec2(X1, Y1), new Vec2(X2, Y2));
        }
        /// <summary>
        /// dx and dy are offsets from (X1,Y1), so (1,2,3,0) ends at (4,2).
        /// </summary>
        public Line Add2(double X1, double Y1, double dx, double dy)
        {
            return Add(new Vec2(X1, Y1), new Vec2(X1 + dx, Y1 + dy));
        }
        public Line Add(double X2, double Y2)
        {
            return Add(new Vec2(X2, Y2));
        }
        public Line CloseTo(int FromLastPoint)
        {
            // Both arguments are read before Add registers the new line. FromLastPoint 1 closes to
            // the start of the last line. With three lines drawn, 3 closes to the start of the
            // first. Valid range is 1..Count.
            return Add(dt.Last.EndPnt, dt[dt.Count - FromLastPoint].StrPnt);
        }
        public void Remove(Entity item)
        {
            mybase.Entities.Remove(item);
        }

        internal void RemoveFromList(Line a)
        {
            dt.Remove(a);
        }

        public Line this[int No]
        {
            get { return dt[No]; }
        }
        public Line Last
        {
            get { return dt.Last; }
            set { dt.Last = value; }
        }
        public int Count
        {
            get { return dt.Count; }
        }
        /// <summary>
        /// Only this typed list is emptied. Entities.Remove is not called for its lines.
        /// </summary>
        public void Clear()
        {
            dt.Clear();
        }
        public override string ToString()
        {
            return base.ToString() + ",Count: " + dt.Count;
        }
        public IEnumerator<Line> GetEnumerator()
        {
            return ((IEnumerable<Line>)dt).GetEnumerator();
        }
    }
    /// <summary>
    /// Collection of PoliLine entities which belongs to BaseDrawing
    /// </summary>
    [Serializable]
    public class PoliLines
    {
        AllEntityCollections mybase;
        Arayuz.List2<PoliLine> dt;
        internal PoliLines(AllEntityCollections AEC)
        {
            dt = new Arayuz.List2<PoliLine>();
            mybase = AEC;
        }
        internal void CopyFromTempDrawing(PoliLines a, List<Entity> targetEntities)
        {
            dt.AddRange(a.dt);
            targetEntities.AddRange(a.dt);
        }

        internal void AddExisting(PoliLine a, Entities b)
        {
            b.AllPLnAdd(a, dt);
        }
        /// <summary>
        /// Forms shape with points.
        /// </summary>
        /// <param name="Closed">Is shape closed?</param>
        /// <returns>Shape sizes</returns>
        public PoliLine Add(bool Closed)
        {
            PoliLine a = Add();
            a.Closed = Closed;
            return a;
        }
        /// <summary>
        /// Forms shape with points by mult with a quotiant.
        /// </summary>
        /// <param name="koseler">Points of shape.</param>
        /// <param name="oran">quotiant by points multiple</param>
        /// <param name="Closed">Is shape closed?</param>
        /// <returns>Shape sizes</returns>
        public PoliLine Add(IList<Vec2> koseler, double oran, bool Closed)
        {
            PoliLine a = Add();
            a.Closed = Closed;
            // Each point is scaled about the origin, not about the shape. (2,3) with oran 0.5
            // becomes (1,1.5).
            foreach (Vec2 item in koseler)
                a.Append(item * oran);
            return a;
        }
        /// <summary>
        /// Forms shape with points.
        /// </summary>
        /// <param name="koseler">Points of shape.</param>
        /// <param name="Closed">Is shape closed?</param>
        /// <returns>Shape sizes</returns>
        public PoliLine Add(IList<Vec2> koseler, bool Closed)
        {
            PoliLine a = Add();
            a.Closed = Closed;
            foreach (Vec2 item in koseler)
                a.Append(item);
            return a;
        }
        /// <summary>
        /// Forms shape with points. same as Add(bool Closed, Vec2[])
        /// </summary>
        /// <param name="Closed">is shape Closed</param>
        /// <param name="koselerXY">points arbitrary values which forms X,Y points of shape.</param>
        /// <returns>Shape sizes</returns>
        public PoliLine Add(bool Closed, params double[] koselerXY)
        {
            // Values are read as X,Y pairs by Vec2.Arr.
            return Add(Vec2.Arr(koselerXY), Closed);
        }
        /// <summary>
        /// Forms shape with points.
        /// </summary>
        /// <param name="Closed">is shape Closed</param>
        /// <param name="koseler">points of shape</param>
        /// <returns>Shape sizes</returns>
        public PoliLine Add(bool Closed, params Vec2[] koseler)
        {
            return Add(koseler, Closed);
        }
        /// <summary>
        /// Adds an empty polyline.
        /// </summary>
        /// <returns>Added polyline</returns>
        public PoliLine Add()
        {
            PoliLine a = new PoliLine(mybase);
            mybase.Entities.AllPLnAdd(a, dt);
            return a;
        }
        /// <summary>
        /// Adds a polyline starting with given point.
        /// </summary>
        /// <param name="FirstPnt">first point of polyline</param>
        /// <param name="Closed">is polyline closed</param>
        /// <returns></returns>
        public PoliLine Add(Vec2 FirstPnt, bool Closed)
        {
            PoliLine a = Add();
            a.Append(FirstPnt);
            a.Closed = Closed;
            return a;
        }

        /// <summary>
        /// Draws Arrow to end point.
        /// </summary>
        public PoliLine AddArrow3(double EndX, double EndY, double Start2EndX, double Start2EndY, double EndArrSize, bool Close)
        {
            // Start is End minus Start2End, so Start2End is the whole shaft vector.
            return AddArrow(new Vec2(EndX - Start2EndX, EndY - Start2EndY), new Vec2(EndX, EndY), EndArrSize, Close);
        }
        /// <summary>
        /// Draws Arrow to end point.
        /// </summary>
        public PoliLine AddArrow3(Vec2 End, Vec2 Start2End, double EndArrSize, bool Close)
        {
            return AddArrow(End - Start2End, End, EndArrSize, Close);
        }
        public PoliLine AddArrow(double StartX, double StartY, double EndX, double EndY, double EndArrSize, bool Close)
        {
            return AddArrow(new Vec2(StartX, StartY), new Vec2(EndX, EndY), EndArrSize, Close);
        }
        public PoliLine AddArrow(Vec2 Start, Vec2 End, double EndArrSize, bool Close, double ArrawHeadRatio = 0.2)
        {
            PoliLine a = Add();
            AddArrow(a, Start, End, EndArrSize, Close, ArrawHeadRatio);
            return a;
        }
        public static void AddArrow(PoliLine pl, Vec2 Start, Vec2 End, double EndArrSize, bool Close, double ArrawHeadRatio = 0.2)
        {
            // LineDir runs along the shaft with length EndArrSize, and Deviation is its
            // perpendicular scaled by ArrawHeadRatio. With Start (0,0), End (10,0), size 2 and
            // ratio 0.2: St2 is (8,0), and the barbs a2 and b2 are (8,±0.4).
            Vec2 LineDir = (End - (Start)).NormalisedVal() * EndArrSize;
            Vec2 Deviation = LineDir.RotatedPIb2Val() * ArrawHeadRatio;
            Vec2 St2 = End - LineDir;
            Vec2 a2 = St2 + Deviation;
            Vec2 b2 = St2 - Deviation;
            // When closed, the head is drawn as one outline End→b2→a2→End. When open, each barb is
            // a separate stroke out of End and back.
            if (Close)
            {
                pl.Append(End);
                pl.Append(b2);
            }
            else
            {
                pl.Append(End);
                pl.Append(b2);
                pl.Append(End);
            }
            pl.Append(a2);
            pl.Append(End);
            // The path ends at Start, so the shaft is drawn from the tip back to the tail.
            pl.Append(Start);
        }

        /// <summary>
        /// Corners are added in order around the box from any two opposite corners, and Closed adds
        /// the fourth side.
        /// </summary>
        public PoliLine AddRectange(double Pnt1X, double Pnt1Y, double Pnt2X, double Pnt2Y)
        {
            PoliLine a = Add();
            a.Append(Pnt1X, Pnt1Y);
            a.Append(Pnt2X, Pnt1Y);
            a.Append(Pnt2X, Pnt2Y);
            a.Append(Pnt1X, Pnt2Y);
            a.Closed = true;
            return a;
        }
        /// <summary>
        /// Adds an arc from direction Pnt1 to Pnt2
        /// </summary>
        /// <param name="Cent">Center of arc</param>
        /// <param name="R">Radius of arc</param>
        /// <param name="StartInRad">atan2 angle of first point</param>
        /// <param name="RotateInRad">atan2 angle of anticlockwise rotation</param>
        /// <param name="ParSa">Parçalanma sayısı: number of pieces to partition</param>
        public PoliLine AddArc(Vec2 Cent, double R, double StartInRad, double RotateInRad, int ParSa)
        {
            PoliLine a = Add();
            // The angle is recomputed from the index and not accumulated, so rounding does not
            // build up. ParSa 0 makes AngStep non-finite, but the loop then does not run and only
            // the start point is added. For example, Start 0, Rotate π and ParSa 2 give points at
            // angles 0, π/2 and π.
            double AngStep = RotateInRad / ParSa;
            double ab;
            Vec2 v = (new Vec2(StartInRad)) * R;
            a.Append(Cent + v);
            for (int s = 0; s < ParSa; s++)
            {
                ab = StartInRad + (s + 1) * AngStep;
                v = (new Vec2(ab)) * R;
                a.Append(Cent + v);
            }
            return a;
        }
        /// <summary>
        /// Adds an elliptic arc
        /// </summary>
        /// <param name="Cent">Center of ellipse</param>
        /// <param name="Rx">Radius of ellipse in X direction</param>
        /// <param name="Ry">Radius of ellipse in Y direction</param>
        /// <param name="StartInRad">atan2 angle of first point</param>
        /// <param name="RotateInRad">atan2 angle of anticlockwise rotation</param>
        /// <param name="ParSa">Parçalanma sayısı: number of pieces to partition</param>
        public PoliLine AddEllipse(Vec2 Cent, double Rx, double Ry, double StartInRad, double RotateInRad, int ParSa)
        {
            // ParSa segments need ParSa+1 points, from StartInRad to StartInRad+RotateInRad
            // inclusive.
            int SegmentFor2PI = ParSa + 1;
            double deltaRad = RotateInRad / ParSa;
            double RxRx = Rx * Rx;
            double RyRy = Ry * Ry;
            double RxRx_RyRy = RxRx * RyRy;
            PoliLine a = Add();
            // Each point is where the ray at polar angle rad meets the ellipse, not the parametric
            // angle, so points are spaced evenly by direction and not by arc length. From x²/Rx² +
            // y²/Ry² = 1 with y = x·tan(rad), x² = Rx²Ry²/(Ry² + tan²·Rx²). For example, Rx=2,
            // Ry=1 gives (2,0) at rad 0 and (0,1) at rad π/2.
            for (int s = 0; s < SegmentFor2PI; s++)
            {
                double rad = StartInRad + s * deltaRad;
                // Brings rad into [0, 2π) so the quadrant tests below hold. A very large angle
                // takes many loop steps.
                for (; rad < 0; rad += Math.PI * 2) ;
                for (; rad >= Math.PI * 2; rad -= Math.PI * 2) ;
                double b_x, a_y;
                // Near the X axis tan(rad) is used and x takes the sign of the side. Near the Y
                // axis tan(π/2 − rad) is used instead, so tan never nears its pole at π/2 or 3π/2.
                // rad exactly π/4 falls into the second branch.
                if (rad < Math.PI / 4 || rad > Math.PI / 4 * 7)
                {
                    double tanm = Math.Tan(rad);
                    b_x = Math.Sqrt(RxRx_RyRy / (RyRy + tanm * tanm * RxRx));
                    a_y = b_x * tanm;
                }
                else
                    if (rad < Math.PI / 4 * 3)
                    {
                        double tanm = Math.Tan(Math.PI / 2 - rad);
                        a_y = Math.Sqrt(RxRx_RyRy / (RxRx + tanm * tanm * RyRy));
                        b_x = a_y * tanm;
                    }
                    else
                        if (rad < Math.PI / 4 * 5)
                        {
                            double tanm = Math.Tan(rad);
                            b_x = -Math.Sqrt(RxRx_RyRy / (RyRy + tanm * tanm * RxRx));
                            a_y = b_x * tanm;
                        }
                        else
                        {
                            double tanm = Math.Tan(Math.PI / 2 - rad);
                            a_y = -Math.Sqrt(RxRx_RyRy / (RxRx + tanm * tanm * RyRy));
                            b_x = a_y * tanm;
                        }
                a.Append(b_x + Cent.X, a_y + Cent.Y);
            }
            return a;
        }
        public PoliLine AddCross(Vec2 Center, double Width)
        {
            // Draws both diagonals as one polyline through the center. With Center (0,0) and Width
            // 2, AppendDelta stepping from the last point gives (-1,-1), (1,1), (0,0), (-1,1),
            // (1,-1).
            double w = Width * 0.5;
            PoliLine a = Add();
            a.Append(Center.X - w, Center.Y - w);
            a.AppendDelta(Width, Width);
            a.Append(Center);
            a.AppendDelta(-w, w);
            a.AppendDelta(Width, -Width);
            return a;
        }
        /// <summary>
        /// Adds rectange
        /// </summary>
        /// <param name="Pnt1">One corner</param>
        /// <param name="Pnt2">Opposite corner</param>
        /// <returns></returns>
        public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2)
        {
            return AddRectange(Pnt1.X, Pnt1.Y, Pnt2.X, Pnt2.Y);
        }
        /// <summary>
        /// Adds rectange
        /// </summary>
        /// <param name="Center">Center of rectangle</param>
        /// <param name="DirXNorm">Normalised right direction</param>
        /// <param name="w">w</param>
        /// <param name="h">h</param>
        /// <returns></returns>
        public PoliLine AddRectange(Vec2 Center, Vec2 DirXNorm, double w, double h)
        {
            double wdiv2 = w * 0.5;
            double hdiv2 = h * 0.5;
            Vec2 DirYNorm = DirXNorm;
            DirYNorm.RotatePIb2();
            // Starts at the corner +w/2 along X and +h/2 along Y, then steps down h, left w and up
            // h. Closed supplies the fourth side. DirXNorm must be unit length or the sides scale
            // with it.
            PoliLine a = Add(Center + wdiv2 * DirXNorm + hdiv2 * DirYNorm, true);
            a.AppendDelta(-h * DirYNorm);
            a.AppendDelta(-w * DirXNorm);
            a.AppendDelta(+h * DirYNorm);
            return a;
        }
        /// <summary>
        /// In pnt1 and pnt2 directions, min space is w
        /// </summary>
        /// <param name="Pnt1"></param>
        /// <param name="Pnt2"></param>
        /// <param name="w"></param>
        /// <returns></returns>
        public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2, double w)
        {
            // Builds a rectangle of width w centred on the segment Pnt1→Pnt2, with its length
            // equal to their distance. Pnt1 (0,0), Pnt2 (0,10) and w 2 give corners at x = ±1 from
            // y 0 to 10.
            Vec2 DirYNorm = Pnt2 - Pnt1;
            DirYNorm.Normalise();
            Vec2 DirXNorm = DirYNorm;
            DirXNorm.RotatePIb2();
            DirXNorm *= w * 0.5;
            bool ToClose = true;
            return Add(ToClose, Pnt1 + DirXNorm, Pnt2 + DirXNorm, Pnt2 - DirXNorm, Pnt1 - DirXNorm);
        }

        /// <summary>
        /// Removes shape from drawing.
        /// </summary>
        public void Remove(Entity item)
        {
            mybase.Entities.Remove(item);
        }

        internal bool RemoveFromList(PoliLine a)
        {
            return dt.Remove(a);
        }

        /// <summary>
        /// returns indexed PoliLine.
        /// </summary>
        /// <param name="No">index of PoliLine</param>
        /// <returns>Indexed PoliLine</returns>
        public PoliLine this[int No]
        {
            get { return dt[No]; }
        }
        public PoliLine Last
        {
            get { return dt.Last; }
            set { dt.Last = value; }
        }
        public int Count
        {
            get { return dt.Count; }
        }
        /// <summary>
        /// Only this typed list is emptied. Entities.Remove is not called for its polylines.
        /// </summary>
        public void Clear()
        {
            dt.Clear();
        }
        public override string ToString()
        {
            return base.ToString() + ",Count: " + dt.Count;
        }
        public IEnumerator<PoliLine> GetEnumerator()
        {
            return ((IEnumerable<PoliLine>)dt).GetEnumerator();
        }
    }
    //------------------------------------------------------- LISTS
}

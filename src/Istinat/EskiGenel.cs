/*
 * Splits a simple polygon into triangles by ear clipping over a circular doubly linked ring of
 * MyPolygon nodes, and also holds a registry-and-clock check and a dimension-line drawer.
 * GraphMesh builds the ring from a point list, strips degenerate vertices, then repeatedly finds a
 * vertex whose chord to its neighbours crosses no edge and lies inside the polygon, emits that
 * triangle and unlinks the vertex. Every node shares the caller's point list and reads its
 * position through its index, so the triangles refer back to that list. IskeleLockTimeRead
 * compares stored settings with the current date, time and drive C serial number. DrawDimLine
 * draws a line with optional text and end ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Genel;

namespace Istinat
{
	public static class EskiGenel
	{
        /// <summary>
        /// Used only by IskeleLockTimeRead to read the serial number of drive C.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Auto)]
        private static extern bool GetVolumeInformation(string p, StringBuilder v, uint u, out uint q, out uint w, out uint d, StringBuilder g, uint z);
  
        #region Graph Dissecting v2

        /// <summary>
        /// Triangle triples are indices into Polygon, because each node's ID is its position in the
        /// list. The list must hold at least one point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GraphMesh(IList<Vec2> Polygon, out List<int[]> Triangles)
        {
	        return GraphMesh(MyPolygon.MyPolygon_FromArray(Polygon), out Triangles);
        }
        
        /// <summary>
        /// Each pass clips one ear and adds its index triple to b. It returns true when three
        /// vertices remain, and false when no ear is found or the pass limit runs out. On false, b
        /// still holds the triangles found so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GraphMesh(MyPolygon a, out List<int[]> b)
		{
			b = new List<int[]>();
			int number = a.GetNumberOfPoints();
			// Each pass removes at least one vertex, so number + 2 passes is more than any polygon
			// the clipping can finish needs.
			int numberTriangles = number + 2;
			double minX = double.MaxValue;
			var actLength = a;
			for (int i = 0; i < number; i++)
			{
				if (minX > actLength.X)
					minX = actLength.X;
				actLength = actLength.Next;
			}
			// An x value strictly left of every vertex, used as the far end of the horizontal
			// inside test ray.
			minX -= 1;
			Vec2 inkP = new Vec2();
			for (int i = 0; i < numberTriangles; i++)
			{
				// Drops collinear, spike and zero-length vertices first; this may move a to keep
				// it on the ring.
				MyPolygon.CalculateEars(ref a);
				int num_leftpoints = a.GetNumberOfPoints();
				var actprev = a.Prev;
				var actnext = a.Next;
				if (num_leftpoints == 3)
				{
					b.Add(new int[] { a.Prev.ID, a.ID , a.Next.ID});
					return true;
				}
				int ai;
				// Tries each remaining vertex a as the ear tip, with the chord running from
				// actprev to actnext; actprev, a and actnext advance together.
				for (ai = 0; ai < num_leftpoints; ai++)
				{
					var actprevPoint = actprev.Yer;
					var actnextPoint = actnext.Yer;
					// The edges tested run from actnext.Next around to actprev.Prev. The two edges
					// touching the chord's ends are skipped, since they always meet it there.
					var checked_actnext = actnext.Next.Next;
					bool intersect = false;
					while (!checked_actnext.Equals(actprev))
					{
						intersect = MyM.KesisimLL(actprevPoint, actnextPoint,
							checked_actnext.Prev.Yer, checked_actnext.Yer, ref inkP, false);
						if (intersect)
						{
							// A crossing exactly at a chord endpoint is not a blocking
							// intersection.
							if (inkP != actprevPoint && inkP != actnextPoint)
								break;
						}
						checked_actnext = checked_actnext.Next;
					}
					if (!intersect)
					{
						#region recalc angle
						// Convexity test: the ring's signed area is compared with the area after
						// moving a to the chord midpoint. For the unit square, the area is 1, and
						// with vertex 0 at (0.5, 0.5) it is 0.5, so vertex 0 bulges outward.
						var angleOfNext = a.CalculateArea(false);
						var angleOfNextisNegative = angleOfNext < 0;
						if (angleOfNextisNegative) angleOfNext *= -1;

						var actPoint = a.Yer;

						var nextNextPoint = actprevPoint + actnextPoint;
						nextNextPoint /= 2;
						a.Yerler[a.ID] = nextNextPoint;

						var angleOfOrta = a.CalculateArea(false);
						a.Yerler[a.ID] = actPoint;

						var angleOfOrtaisNegative = angleOfOrta < 0;

						if (angleOfOrtaisNegative) angleOfOrta *= -1;
						#endregion

						// The same sign excludes a sign flip, where a smaller magnitude would
						// wrongly pass.
						if (angleOfNext > angleOfOrta && angleOfNextisNegative == angleOfOrtaisNegative)
						{
							// Ray from the chord midpoint leftward to minX; an odd crossing count
							// means the midpoint lies inside the polygon.
							var next_nextPoint = new Vec2(minX, nextNextPoint.Y);
							bool restart;
							int intersectNum;
							do
							{
								restart = false;
								var u = a;
								intersectNum = 0;
								do
								{
									var eb = u.Next;
									intersect = MyM.KesisimLL(nextNextPoint, next_nextPoint, u.Yer, eb.Yer, ref inkP, false);
									if (intersect)
									{
										var u2 = a;
										for (int ou = 0; ou < num_leftpoints; ou++)
										{
											// If the ray passes through a vertex, the crossing
											// count would be ambiguous, so the far end is raised
											// by 1 to tilt the ray and all edges are counted
											// again.
											if (u2.Yer == inkP)
											{
												next_nextPoint.Y += 1;
												restart = true;
												break;
											}

											u2 = u2.Next;
										}
										if (restart)
											break;
										intersectNum++;
									}
									u = u.Next;
								} while (!u.Equals(a));
							} while (restart);
							int IsEven;
							Math.DivRem(intersectNum, 2, out IsEven);
							// An odd count accepts a as the ear and leaves the scan with actprev,
							// a and actnext still pointing at it.
							if (IsEven == 1)
								break;
						}
					}
					actprev = actprev.Next;
					a = a.Next;
					actnext = actnext.Next;
				}
				// The scan ran off the end without accepting any vertex.
				if (ai == num_leftpoints)
				{
					return false;
				}

				b.Add(new int[] {actprev.ID, a.ID , actnext.ID});
				// RemovePoint leaves a's own links intact, and clipping goes on from actnext.
				a.RemovePoint();
				a = actnext;
				// Three nodes remain when going three steps forward returns to a; the last
				// triangle is emitted.
				if (a.Next.Next.Next.Equals(a))
				{
					b.Add(new int[] { a.Prev.ID, a.ID, a.Next.ID});
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Flattens each index triple into three consecutive points, so Triangles.Count is three
		/// times the triangle count. Partial results come back with false as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GraphMesh(IList<Vec2> Polygon,out List<Vec2> Triangles)
		{
			List<int[]> tem;
			bool result = GraphMesh(Polygon, out tem);
			Triangles = new List<Vec2>(3 * tem.Count);
			foreach (var t in tem)
			{
				Triangles.Add(Polygon[t[0]]);
				Triangles.Add(Polygon[t[1]]);
				Triangles.Add(Polygon[t[2]]);
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Returns true only when the volume query succeeds and both the date check and the time
		/// check below hold.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IskeleLockTimeRead()
        {
            bool IsLocked = false;

            // The stored number is scaled by 1/100, passed through Exp, then truncated for the
            // date comparison.
            double d = MyM.SayiYap(VB6.GetSetting("STA4-CAD", "Iskele", "StaID1", "0")) / 100d;
			d = Math.Exp(d);
			int dInteger = (int)d;
			if (d != 0)
			{
				StringBuilder VolumeNameBuffer = new StringBuilder(256);
				StringBuilder FileSystemNameBuffer = new StringBuilder(256);

				bool Result = false;
				uint VolumeSerialNumber = 0;
				// If the query fails, Result stays false and the method returns false.
				try { Result = GetVolumeInformation("C:\\", VolumeNameBuffer, Convert.ToUInt32(VolumeNameBuffer.Capacity) - 1, out VolumeSerialNumber, out uint MaximumComponentLength, out uint FileSystemFlags, FileSystemNameBuffer, Convert.ToUInt32(FileSystemNameBuffer.Capacity) - 1); }
				catch (TypeLoadException) { }
				if (Result)
				{
					// Folds serials above int.MaxValue back down. For example, 4294967280 becomes
					// uint.MaxValue - 4294967280 = 15.
					if (VolumeSerialNumber > int.MaxValue) VolumeSerialNumber = uint.MaxValue - VolumeSerialNumber;
					DateTime myDate = DateTime.Now;
					int Ay = myDate.Month;
					int gün = myDate.Day;
					int saat = myDate.Hour;
					int dakika = myDate.Minute;

					double id2 = MyM.SayiYap(VB6.GetSetting("STA4-CAD", "Iskele", "StaID2", "0"));
					double id3 = MyM.SayiYap(VB6.GetSetting("STA4-CAD", "Iskele", "StaID3", "0"));
					// The date side is the month and day scaled by Exp of StaID2. The time side is
					// the hour and minute minus the serial divided by Exp of StaID3.
					double TotalDays = Math.Exp(id2) * (35 * Ay + gün);
					id3 = Math.Exp(id3);
					int KalanSure = (65 * saat + dakika) - (int)(VolumeSerialNumber / id3);
					int Hata = 10;
					// The date value must lie within 10 of dInteger, and the time difference must
					// be under 70 in absolute value.
					IsLocked = (Math.Abs(TotalDays - dInteger) < 10) && (Math.Abs(KalanSure) < (60 + Hata));
				}
			}
			return IsLocked;
		}

        /// <summary>
        /// Draws the same line twice, first with p1 and then with p2 over it, with no text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawDimLine(Graphics g, Pen p1, Pen p2, double X1, double Y1, double X2, double Y2, float CapHd2, int CapTy)
        {
            DrawDimLine(g, p1, (float)X1, (float)Y1, (float)X2, (float)Y2, CapHd2, CapTy, "", new Font("Arial", 12));
            DrawDimLine(g, p2, (float)X1, (float)Y1, (float)X2, (float)Y2, CapHd2, CapTy, "", new Font("Arial", 12));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawDimLine(Graphics g, Pen p1,Pen p2, PointF N1, PointF N2, float CapHd2, int CapTy)
        {
            DrawDimLine(g, p1, N1.X, N1.Y, N2.X, N2.Y, CapHd2, CapTy, "", new Font("Arial", 12));
            DrawDimLine(g, p2, N1.X, N1.Y, N2.X, N2.Y, CapHd2, CapTy, "", new Font("Arial", 12));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawDimLine(Graphics g, Pen p, PointF N1, PointF N2, float CapHd2, int CapTy)
        {
            DrawDimLine(g, p, N1.X, N1.Y, N2.X, N2.Y, CapHd2, CapTy, "", new Font("Arial", 12));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawDimLine(Graphics g, Pen p, PointF N1, PointF N2, float CapHd2, int CapTy, String Yaz,Font MyFont)
        {
            DrawDimLine(g, p, N1.X, N1.Y, N2.X, N2.Y, CapHd2, CapTy, Yaz, MyFont);
        }

        /// <summary>
        /// Text is drawn only for horizontal or vertical lines. CapTy 1 adds a tick at both ends;
        /// any other value draws a bare line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawDimLine(Graphics g, Pen p, float X1, float Y1, float X2, float Y2, float CapHd2, int CapTy, String Yaz, Font MyFont)
        {
            GraphicsState gs;
            PointF TextLocation;

            #region Draw Text
            if (Yaz != "")
            {
                if (X1 == X2 || Y1 == Y2)
                {
                    TextLocation = MyM.OrtaNokta(X1, Y1, X2, Y2);

                    gs = g.Save();
                    PointF[] PTS = new PointF[3];
                    PTS[0] = TextLocation;
                    PTS[1] = new PointF(0, 0);
                    PTS[2] = new PointF(1, 1);
                    PointF[] ptssarray = PTS;
                    // The midpoint and the points (0,0) and (1,1) are converted together. The gap
                    // between the last two gives the scale between the two spaces along each axis.
                    g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, ptssarray);
                    // Clears the transform so the text is drawn in page units and is not scaled or
                    // rotated with the drawing.
                    g.ResetTransform();
                    StringFormat s1 = new StringFormat();
                    SizeF StrS = g.MeasureString(Yaz, MyFont);
                    if (X1 == X2)
                    {

                        s1.FormatFlags = StringFormatFlags.DirectionVertical;
                        // b turns page lengths into world lengths, so the text width can be
                        // compared with the line length.
                        float b = 1f / Math.Abs(ptssarray[2].Y - ptssarray[1].Y);
                        ptssarray[0].Y -= StrS.Height / 2;
                        // When the line plus cap is shorter than 1.2 times the text width, the
                        // text is pushed half its width to the side instead of overlapping the
                        // line.
                        if ((Math.Abs(Y1 - Y2) + CapHd2) < StrS.Width * 1.2 * b) ptssarray[0].X += StrS.Width / 2;

                    }
                    else
                    {
                        float b = 1f / Math.Abs(ptssarray[2].X - ptssarray[1].X);
                        // Centres the text on the midpoint and lifts it one text height above the
                        // line; a line that is too short lifts it by a further half height.
                        ptssarray[0].X -= StrS.Width / 2;
                        ptssarray[0].Y -= StrS.Height;
                        if ((Math.Abs(X1 - X2) + CapHd2) < StrS.Width * 1.2 * b) ptssarray[0].Y -= StrS.Height / 2;
                    }
                    g.YaziCiz(Yaz, MyFont, Brushes.Black, ptssarray[0], s1);
                    g.Restore(gs);
                }
                #endregion
            }
            switch (CapTy)
            {
                case 1:
                    {
                        double Aci = MyM.AciBul(X1, Y1, X2, Y2);

                        g.DrawLine(p, X1, Y1, X2, Y2);

                        gs = g.Save();
                        g.TranslateTransform(X1, Y1);
                        // AciBul's angle is in radians, while RotateTransform takes degrees.
                        g.RotateTransform((float)(Aci * 180 / Math.PI));
                        // In the rotated frame, x runs along the line, so this tick is
                        // perpendicular, 2*CapHd2 long. The next one is a slanted tick through the
                        // endpoint.
                        g.DrawLine(p, 0, -CapHd2, 0, CapHd2);
                        g.DrawLine(p, -CapHd2 / 2, -CapHd2, CapHd2 / 2, CapHd2);
                        g.Restore(gs);

                        gs = g.Save();
                        g.TranslateTransform(X2, Y2);
                        g.RotateTransform((float)(Aci * 180 / Math.PI));
                        g.DrawLine(p, 0, -CapHd2, 0, CapHd2);
                        g.DrawLine(p, -CapHd2 / 2, -CapHd2, CapHd2 / 2, CapHd2);
                        g.Restore(gs);

                        return;
                    }
                default:
                    {
                        g.DrawLine(p, X1, Y1, X2, Y2);
                    }
                    break;
            }
        }

        /// <summary>
        /// One vertex of a circular doubly linked ring. A position is read live from Yerler[ID], so
        /// writing to the shared list moves the node.
        /// </summary>
        internal class MyPolygon
        {
            internal IList<Vec2> Yerler;
            internal int ID;
            internal MyPolygon Next;
            internal MyPolygon Prev;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MyPolygon(IList<Vec2> Yerler, int ID)
            {
                this.Yerler = Yerler;
                this.ID = ID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RemovePoint()
            {
                // Only the neighbours are relinked. The removed node keeps its own Next and Prev,
                // so a walk standing on it can still step forward.
                Next.Prev = Prev;
                Prev.Next = Next;
            }

            internal float Xf
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Yerler[ID].Xf; }
            }

            internal float Yf
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Yerler[ID].Yf; }
            }

            internal double X
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Yerler[ID].X; }
            }

            internal double Y
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Yerler[ID].Y; }
            }

            internal Vec2 Yer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Yerler[ID]; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PointF[] ToPointFArray()
            {
                return ToPointFList().ToArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CalculateEars(ref MyPolygon a)
            {
                // Walks from a.Next round to a, unlinking degenerate vertices; stepping on from a
                // removed node works because its Next is kept.
                MyPolygon point = a.Next;
                do
                {
                    if (IsDegenerate(point))
                        point.RemovePoint();
                    point = point.Next;
                } while (!point.Equals(a));

                // a is tested last. If it goes, the caller's reference is moved to a.Next so it
                // stays on the ring.
                if (IsDegenerate(point))
                {
                    point.RemovePoint();
                    a = a.Next;
                }
            }

            /// <summary>
            /// A vertex is degenerate if either edge has zero length, which the negated test also
            /// catches for NaN. It is also degenerate if the unit directions are equal (straight
            /// through) or opposite (a spike). For example, (0,0), (1,0), (2,0) give equal
            /// directions (1,0).
            /// </summary>
            private static bool IsDegenerate(MyPolygon point)
            {
                Vec2 toNext = point.Next.Yer - point.Yer;
                Vec2 fromPrev = point.Yer - point.Prev.Yer;
                double nextLength = toNext.Length;
                double prevLength = fromPrev.Length;
                if (!(nextLength > 0))
                    return true;
                toNext /= nextLength;
                if (!(prevLength > 0))
                    return true;
                fromPrev /= prevLength;
                Vec2 difference = toNext - fromPrev;
                Vec2 sum = toNext + fromPrev;
                return difference.LengthSquare < 1e-10 || sum.LengthSquare < 1e-10 || toNext.LengthSquare < 1e-10 || fromPrev.LengthSquare < 1e-10;
            }

            /// <summary>
            /// Links one node per index into a ring and returns node 0. A single point links to
            /// itself, and an empty list throws on points[0].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static MyPolygon MyPolygon_FromArray(IList<Vec2> v2List)
            {
                int count = v2List.Count;
                List<MyPolygon> points = new List<MyPolygon>(count);
                for (int i = 0; i < v2List.Count; i++)
                {
                    points.Add(new MyPolygon(v2List, i));
                }
                points[0].Prev = points[count - 1];
                for (int i = 1; i < count; i++)
                {
                    points[i].Prev = points[i - 1];
                }
                for (int i = count - 2; i >= 0; i--)
                {
                    points[i].Next = points[i + 1];
                }
                points[count - 1].Next = points[0];
                return points[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static MyPolygon MyPolygon_FromPointFArray(IList<PointF> v2List)
            {
                return MyPolygon_FromArray(Vec2.FromPointFArr(v2List));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<PointF> ToPointFList()
            {
                List<PointF> list = new List<PointF>();
                MyPolygon point = this;
                int count = 0;
                do
                {
                    count++;
                    list.Add(point.Yer.ToPointF);
                    point = point.Next;
                    // Returns null after more than 1000 nodes or on a broken link, so a ring that
                    // never closes cannot loop forever.
                    if (count > 1000 || point == null)
                        return null;
                } while (!ReferenceEquals(point, this));
                return list;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double CalculateArea(bool Absolute)
            {
                double area = 0;
                MyPolygon start = this;
                MyPolygon point = start.Next;
                for (; !point.Equals(start); point = point.Next)
                {
                    area += point.Prev.X * point.Y - point.X * point.Prev.Y;
                }
                area += point.Prev.X * point.Y - point.X * point.Prev.Y;
                area /= 2;
                if (area < 0 && Absolute)
                    return -area;
                return area;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 Centroid(out double Area)
            {
                Area = CalculateArea(false);
                // A zero area would divide by zero below, so the default vector is returned
                // instead.
                if (Area == 0)
                    return default(Vec2);
                double centerX = 0;
                double centerY = 0;
                MyPolygon start = this;
                MyPolygon point = start.Next;
                Vec2 current, previous;
                do
                {
                    current = point.Yer;
                    previous = point.Prev.Yer;
                    // Standard polygon centroid terms, using the same cross product as
                    // CalculateArea. For the unit square, the sums are 3 and 3, divided by 6 and
                    // then by an area of 1, giving (0.5, 0.5).
                    centerX += (current.Y * previous.X - current.X * previous.Y) * (previous.X + current.X);
                    centerY += (current.Y * previous.X - current.X * previous.Y) * (previous.Y + current.Y);
                    point = point.Next;
                } while (!point.Equals(start));
                current = point.Yer;
                previous = point.Prev.Yer;
                centerX += (current.Y * previous.X - current.X * previous.Y) * (previous.X + current.X);
                centerY += (current.Y * previous.X - current.X * previous.Y) * (previous.Y + current.Y);
                centerX /= 6;
                centerY /= 6;
                return new Vec2(centerX / Area, centerY / Area);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return X + " / " + Y;
            }

            /// <summary>
            /// Counts nodes by walking Next until returning to this node by reference; a single
            /// self-linked node gives 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetNumberOfPoints()
            {
                int count = 1;
                MyPolygon point = Next;
                while (!point.Equals(this))
                {
                    count++;
                    point = point.Next;
                }
                return count;
            }
        }
    }
}

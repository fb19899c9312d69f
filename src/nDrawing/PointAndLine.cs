/*
 * Defines two drawing entities: a single point and a straight segment between two points. Each
 * keeps its coordinates in public Vec2 fields and overrides the shared Entity operations for
 * bounds, drawing, copying, transforming and selection. Move, Scale and Rotate change the
 * coordinates in place. The copy methods first add a new entity to a collection, then call the
 * base CarbonCopy, then write this entity's coordinates into the new one. Select first calls the
 * base SelectTest, and only Line adds its own geometric hit test.
 */
using Genel;
using static Genel.Tools3D;
using nDrawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace nDrawing
{
	[Serializable]
	public class Point : Entity
	{
		public Vec2 Pnt;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Point(AllEntityCollections AEC)
			: base(AEC)
		{
		}

		public override DrwngEnts MyType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DrwngEnts.Point;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vec2[] Bounds()
		{
			// A point's box has zero size, so the minimum and maximum corners are both Pnt.
			Vec2[] array = new Vec2[2];
			array[0] = Pnt;
			array[1] = Pnt;
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
		{
			// Both corners hold the same pair: Pnt combined with DirX and with DirY through Vec2's
			// % operator.
			Vec2 vec = new Vec2(Pnt % DirX, Pnt % DirY);
			return new Vec2[2] { vec, vec };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override GLList ToGraphics(Vec2 kayd, bool Delete)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ToGraphics(Graphics g)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Pnt + " ; " + base.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Entity CopyTo(double dX, double dY)
		{
			// The new point is added at the original position, and CarbonCopy then replaces it
			// with the shifted position.
			Point target = AEC.Points.Add(Pnt);
			CarbonCopy(target, dX, dY);
			return target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(DrawingBase targetdrawing)
		{
			// The new point starts at the default Vec2, which the next overload replaces with Pnt.
			CarbonCopy(targetdrawing.Points.Add(default(Vec2)), targetdrawing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
		{
			base.CarbonCopy(target, targetdrawing);
			((Point)target).Pnt = Pnt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target)
		{
			CarbonCopy(target, 0.0, 0.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target, double dX, double dY)
		{
			// NaN offsets throw only when Arayuz.Debugging is set; otherwise a NaN passes into the
			// coordinates.
			if (Arayuz.Debugging && (double.IsNaN(dX) || double.IsNaN(dY)))
			{
				throw new NotFiniteNumberException();
			}
			// The base copy gets a zero offset, and the offset is added here to this class's own
			// coordinates. Example: Pnt (2,3) with dX 1 and dY -1 gives a target at (3,2).
			base.CarbonCopy(target, 0.0, 0.0);
			Point point = (Point)target;
			point.Pnt.X = Pnt.X + dX;
			point.Pnt.Y = Pnt.Y + dY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Scale(double Xo, double Yo, double Factor)
		{
			if (Arayuz.Debugging && (double.IsNaN(Xo) || double.IsNaN(Yo)))
			{
				throw new NotFiniteNumberException();
			}
			// Each axis is scaled about the origin (Xo,Yo). Example: X 5, Xo 1, Factor 2 gives num
			// 4, then 8, so X becomes 9. Factor itself is not checked for NaN.
			double num = Pnt.X - Xo;
			num *= Factor;
			Pnt.X = Xo + num;
			num = Pnt.Y - Yo;
			num *= Factor;
			Pnt.Y = Yo + num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Move(double dX, double dY)
		{
			if (Arayuz.Debugging && (double.IsNaN(dX) || double.IsNaN(dY)))
			{
				throw new NotFiniteNumberException();
			}
			Pnt.X += dX;
			Pnt.Y += dY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Rotate(double CentX, double CentY, double AngInRad)
		{
			if (Arayuz.Debugging && (double.IsNaN(CentX) || double.IsNaN(CentY)))
			{
				throw new NotFiniteNumberException();
			}
			// Rotates about (CentX,CentY) by shifting the point so the centre is at zero, calling
			// Vec2.Rotate, then shifting it back.
			Vec2 vec = new Vec2(Pnt.X - CentX, Pnt.Y - CentY);
			vec.Rotate(AngInRad);
			Pnt.X = vec.X + CentX;
			Pnt.Y = vec.Y + CentY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
		{
			int num = SelectTest(Bounds, InsideSelectionWin, Select);
			// Results 0 and 2 from SelectTest are passed through. Any other result becomes 0,
			// because a point has no hit test of its own.
			if (num == 0 || num == 2)
			{
				return num;
			}
			return 0;
		}
	}
	[Serializable]
	public class Line : Entity
	{
		public Vec2 StrPnt;

		public Vec2 EndPnt;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Line(AllEntityCollections AEC)
			: base(AEC)
		{
		}

		public override DrwngEnts MyType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DrwngEnts.Line;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vec2[] Bounds()
		{
			// Each axis is ordered on its own, so [0] is the minimum corner and [1] the maximum.
			// Example: StrPnt (5,1) and EndPnt (2,4) give [(2,1),(5,4)].
			Vec2[] array = new Vec2[2]
			{
				default(Vec2),
				default(Vec2)
			};
			Vec2[] array2 = array;
			if (StrPnt.X > EndPnt.X)
			{
				array2[0].X = EndPnt.X;
				array2[1].X = StrPnt.X;
			}
			else
			{
				array2[0].X = StrPnt.X;
				array2[1].X = EndPnt.X;
			}
			if (StrPnt.Y > EndPnt.Y)
			{
				array2[0].Y = EndPnt.Y;
				array2[1].Y = StrPnt.Y;
			}
			else
			{
				array2[0].Y = StrPnt.Y;
				array2[1].Y = EndPnt.Y;
			}
			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
		{
			Vec2[] array = new Vec2[2]
			{
				default(Vec2),
				default(Vec2)
			};
			Vec2[] array2 = array;
			// Both endpoints are combined with the given axes through the % operator, and the
			// results are ordered per axis the same way as in Bounds().
			Vec2 vec = new Vec2(StrPnt % DirX, StrPnt % DirY);
			Vec2 vec2 = new Vec2(EndPnt % DirX, EndPnt % DirY);
			if (vec.X > vec2.X)
			{
				array2[0].X = vec2.X;
				array2[1].X = vec.X;
			}
			else
			{
				array2[0].X = vec.X;
				array2[1].X = vec2.X;
			}
			if (vec.Y > vec2.Y)
			{
				array2[0].Y = vec2.Y;
				array2[1].Y = vec.Y;
			}
			else
			{
				array2[0].Y = vec.Y;
				array2[1].Y = vec2.Y;
			}
			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ToGraphics(Graphics g)
		{
			// When IsOnScreen is false, nothing is drawn and false is returned.
			if (!IsOnScreen(g))
			{
				return false;
			}
			// With ShowLineWidth on and a width above 1, a new pen is made at 0.3 per width unit
			// (width 5 gives a 1.5 pen). The line is drawn with the scaled line type and the
			// method returns early.
			if (base.AEC.Formats.ShowLineWidth)
			{
				int drawLineWidth = DrawLineWidth;
				if (drawLineWidth > 1)
				{
					Pen pen = new Pen(DrawBrush, (float)drawLineWidth * 0.3f);
					pen.DashStyle = GetDashStyle();
					base.AEC.Formats.DrawMatrix.DrawLine(g, pen, StrPnt, EndPnt, LineTypeScale * base.AEC.Formats.LineTypeScaleScreenMultip);
					return true;
				}
			}
			Pen drawPen = DrawPen;
			// Solid lines are drawn without a line-type scale, and the four dash styles pass the
			// scaled one. Any other DashStyle draws nothing, but the method still returns true.
			switch (drawPen.DashStyle)
			{
			case DashStyle.Solid:
				base.AEC.Formats.DrawMatrix.DrawLine(g, drawPen, StrPnt, EndPnt);
				break;
			case DashStyle.Dash:
			case DashStyle.Dot:
			case DashStyle.DashDot:
			case DashStyle.DashDotDot:
				base.AEC.Formats.DrawMatrix.DrawLine(g, drawPen, StrPnt, EndPnt, LineTypeScale * base.AEC.Formats.LineTypeScaleScreenMultip);
				break;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return StrPnt + " ; " + EndPnt + " ; " + base.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Entity CopyTo(double dX, double dY)
		{
			// The copy is added with the original endpoints, and CarbonCopy then shifts both
			// endpoints by the offset.
			Line target = base.AEC.Lines.Add(StrPnt, EndPnt);
			CarbonCopy(target, dX, dY);
			return target;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
		{
			// The coordinates 0,1,2,3 only create the line. The overload below overwrites them
			// with StrPnt and EndPnt, and the AEC parameter, not this entity's own, receives the
			// new line.
			CarbonCopy(AEC.Lines.Add(0.0, 1.0, 2.0, 3.0), targetdrawing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(DrawingBase targetdrawing)
		{
			CarbonCopy(targetdrawing.Lines.Add(0.0, 1.0, 2.0, 3.0), targetdrawing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
		{
			base.CarbonCopy(target, targetdrawing);
			Line line = (Line)target;
			line.StrPnt = StrPnt;
			line.EndPnt = EndPnt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target)
		{
			CarbonCopy(target, 0.0, 0.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CarbonCopy(Entity target, double dX, double dY)
		{
			if (Arayuz.Debugging && (double.IsNaN(dX) || double.IsNaN(dY)))
			{
				throw new NotFiniteNumberException();
			}
			// As with Point, the base gets a zero offset, and dX and dY are added to both
			// endpoints here.
			base.CarbonCopy(target, 0.0, 0.0);
			Line line = (Line)target;
			line.StrPnt.X = StrPnt.X + dX;
			line.StrPnt.Y = StrPnt.Y + dY;
			line.EndPnt.X = EndPnt.X + dX;
			line.EndPnt.Y = EndPnt.Y + dY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Scale(double Xo, double Yo, double Factor)
		{
			if (Arayuz.Debugging && (double.IsNaN(Xo) || double.IsNaN(Yo)))
			{
				throw new NotFiniteNumberException();
			}
			// Both endpoints use the same formula about (Xo,Yo), so the segment keeps its
			// direction and its length changes by Factor.
			double num = StrPnt.X - Xo;
			num *= Factor;
			StrPnt.X = Xo + num;
			num = StrPnt.Y - Yo;
			num *= Factor;
			StrPnt.Y = Yo + num;
			num = EndPnt.X - Xo;
			num *= Factor;
			EndPnt.X = Xo + num;
			num = EndPnt.Y - Yo;
			num *= Factor;
			EndPnt.Y = Yo + num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Move(double dX, double dY)
		{
			if (Arayuz.Debugging && (double.IsNaN(dX) || double.IsNaN(dY)))
			{
				throw new NotFiniteNumberException();
			}
			StrPnt.X += dX;
			StrPnt.Y += dY;
			EndPnt.X += dX;
			EndPnt.Y += dY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Rotate(double CentX, double CentY, double AngInRad)
		{
			if (Arayuz.Debugging && (double.IsNaN(CentX) || double.IsNaN(CentY)))
			{
				throw new NotFiniteNumberException();
			}
			// Both endpoints turn about the same centre, which keeps the segment's length.
			Vec2 vec = new Vec2(StrPnt.X - CentX, StrPnt.Y - CentY);
			vec.Rotate(AngInRad);
			StrPnt.X = vec.X + CentX;
			StrPnt.Y = vec.Y + CentY;
			vec = new Vec2(EndPnt.X - CentX, EndPnt.Y - CentY);
			vec.Rotate(AngInRad);
			EndPnt.X = vec.X + CentX;
			EndPnt.Y = vec.Y + CentY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
		{
			// Results 0 and 2 from SelectTest return at once. Otherwise
			// DrawingUtulities.LineSelect decides whether the segment is hit, and
			// InsideSelectionWin chooses the mode of that test.
			int num = SelectTest(Bounds, InsideSelectionWin, Select);
			if (num == 0 || num == 2)
			{
				return num;
			}
			if (!DrawingUtulities.LineSelect(StrPnt, EndPnt, Bounds, InsideSelectionWin))
			{
				return 0;
			}
			// On a hit, Selected takes the Select flag. When GroupSelect is on, the same flag is
			// passed to the whole group, and 1 is returned.
			Selected = Select;
			if (base.AEC.Entities.GroupSelect)
			{
				base.AEC.Entities.SelectGroup(Group, Select);
			}
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List<Vec2[]> ToLines()
		{
			// A segment is already a line, so the list holds exactly one pair: StrPnt and EndPnt.
			List<Vec2[]> list = new List<Vec2[]>(1);
			List<Vec2[]> obj = list;
			Vec2[] obj2 = new Vec2[2]
			{
				StrPnt,
				EndPnt
			};
			obj.Add(obj2);
			return list;
		}
	}
}

/*
 * A circle entity stored as a centre point and radius. It computes its bounding boxes, draws
 * itself as an outline or as a filled ten-point polygon, breaks itself into line segments, copies
 * itself into other collections with an optional offset, transforms in place, and decides whether
 * a selection window picks it. LineRepresent is the one source of the polygon that the filled
 * drawing and ToLines share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Tools2D;

namespace nDrawing;

[Serializable]
public class Circle : Entity
{
	public Vec2 CenPnt;

	public double R;

	public override DrwngEnts MyType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DrwngEnts.Circle;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Circle(AllEntityCollections d)
		: base(d)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Vec2[] Bounds()
	{
		// Both corners start at the centre and are pushed R apart; centre (5,5) with R=2 gives
		// (3,3) and (7,7).
		Vec2[] array = new Vec2[2] { CenPnt, CenPnt };
		array[0].X -= R;
		array[1].X += R;
		array[0].Y -= R;
		array[1].Y += R;
		return array;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
	{
		// The centre is first expressed through the two given directions, then widened by R on
		// both axes.
		Vec2 vec = new Vec2(CenPnt % DirX, CenPnt % DirY);
		Vec2[] array = new Vec2[2] { vec, vec };
		array[0].X -= R;
		array[1].X += R;
		array[0].Y -= R;
		array[1].Y += R;
		return array;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool ToGraphics(Graphics g)
	{
		// Returns false when nothing is drawn.
		if (!IsOnScreen(g))
		{
			return false;
		}
		if (Brush == null)
		{
			if (AEC.Formats.ShowLineWidth)
			{
				int drawLineWidth = DrawLineWidth;
				if (drawLineWidth > 1)
				{
					// Thick lines are scaled down; a line width of 5 gives a 1.5 pen.
					Pen pen = new Pen(DrawBrush, (float)drawLineWidth * 0.3f);
					pen.DashStyle = GetDashStyle();
					AEC.Formats.DrawMatrix.DrawArc(g, pen, CenPnt, R);
					return true;
				}
			}
			AEC.Formats.DrawMatrix.DrawArc(g, DrawPen, CenPnt, R);
			return true;
		}
		// A filled circle is drawn as the ten-vertex polygon, not a true curve.
		PointF[] points = Vec2.ToPointFArr(AEC.Formats.DrawMatrix.ModelToScreen(LineRepresent()));
		g.FillPolygon(Brush, points);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override List<Vec2[]> ToLines()
	{
		List<Vec2> list = LineRepresent();
		List<Vec2[]> list2 = new List<Vec2[]>(list.Count);
		// Walks the points backwards, pairing (9,8) down to (1,0). The last Add closes the loop
		// with (0,9), giving ten segments.
		for (int num = list.Count - 1; num > 0; num--)
		{
			list2.Add(new Vec2[2] { list[num], list[num - 1] });
		}
		list2.Add(new Vec2[2] { list[0], list[list.Count - 1] });
		return list2;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public List<Vec2> LineRepresent()
	{
		List<Vec2> list = new List<Vec2>(10);
		// Each pass advances the angle by 2π/10, so the ten points run from angle 0 up to 9·2π/10
		// without repeating the start.
		double num = Math.PI * 2.0 / 10.0;
		double num2 = 0.0;
		for (int i = 0; i < 10; i++)
		{
			list.Add(new Vec2(num2) * R + CenPnt);
			num2 += num;
		}
		return list;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		return "X:" + CenPnt.X + "  Y:" + CenPnt.Y + "  R:" + R;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(DrawingBase targetdrawing)
	{
		// The new circle's initial values are overwritten by the field copy that follows.
		CarbonCopy((Entity)targetdrawing.Circles.Add(0.0, 1.0, 2.0), targetdrawing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
	{
		CarbonCopy((Entity)AEC.Circles.Add(0.0, 1.0, 2.0), targetdrawing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
	{
		base.CarbonCopy(target, targetdrawing);
		((Circle)target).CenPnt = CenPnt;
		((Circle)target).R = R;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target)
	{
		CarbonCopy(target, 0.0, 0.0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target, double dX, double dY)
	{
		// The base part is copied with no offset; only the centre below gets dX and dY.
		base.CarbonCopy(target, 0.0, 0.0);
		Circle obj = (Circle)target;
		obj.CenPnt.X = CenPnt.X + dX;
		obj.CenPnt.Y = CenPnt.Y + dY;
		obj.R = R;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Entity CopyTo(Vec2 Delta)
	{
		return CopyTo(Delta.X, Delta.Y);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Entity CopyTo(double dX, double dY)
	{
		// Adds the copy to this entity's own collection before filling it in.
		Circle circle = AEC.Circles.Add(0.0, 0.0, 0.0);
		CarbonCopy((Entity)circle, dX, dY);
		return circle;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Scale(double Xo, double Yo, double Factor)
	{
		// Each coordinate's distance from (Xo,Yo) is scaled. Centre (4,0) about (0,0) by 2 becomes
		// (8,0), and R doubles too.
		double num = CenPnt.X - Xo;
		num *= Factor;
		CenPnt.X = Xo + num;
		num = CenPnt.Y - Yo;
		num *= Factor;
		CenPnt.Y = Yo + num;
		R *= Factor;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Move(double dX, double dY)
	{
		// The radius is unaffected by moving.
		CenPnt.X += dX;
		CenPnt.Y += dY;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Rotate(double CentX, double CentY, double AngInRad)
	{
		// Rotation only moves the centre about (CentX,CentY); the radius is unchanged.
		Vec2 vec = new Vec2(CenPnt.X - CentX, CenPnt.Y - CentY);
		vec.Rotate(AngInRad);
		CenPnt.X = vec.X + CentX;
		CenPnt.Y = vec.Y + CentY;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
	{
		int num = SelectTest(Bounds, InsideSelectionWin, Select);
		// Results 0 and 2 from SelectTest are passed through unchanged.
		if (num == 0 || num == 2)
		{
			return num;
		}
		// In crossing mode, a circle not fully inside the window is picked only if some window
		// edge cuts it. If none of the four edges gives a positive intersection result, the circle
		// is not picked.
		if (!InsideSelectionWin && SelectTest(Bounds, true, Select) != 1)
		{
			double io = 0.0;
			double io2 = 0.0;
			double io3 = 0.0;
			double io4 = 0.0;
			if (MyM.KesisimLC(Bounds[0].X, Bounds[0].Y, Bounds[1].X, Bounds[0].Y, CenPnt.X, CenPnt.Y, R, ref io, ref io2, ref io3, ref io4, false) <= 0 && MyM.KesisimLC(Bounds[1].X, Bounds[0].Y, Bounds[1].X, Bounds[1].Y, CenPnt.X, CenPnt.Y, R, ref io, ref io2, ref io3, ref io4, false) <= 0 && MyM.KesisimLC(Bounds[1].X, Bounds[1].Y, Bounds[0].X, Bounds[1].Y, CenPnt.X, CenPnt.Y, R, ref io, ref io2, ref io3, ref io4, false) <= 0 && MyM.KesisimLC(Bounds[0].X, Bounds[1].Y, Bounds[0].X, Bounds[0].Y, CenPnt.X, CenPnt.Y, R, ref io, ref io2, ref io3, ref io4, false) <= 0)
			{
				return 0;
			}
		}
		// When group selection is on, the whole group follows this entity's new selection state.
		Selected = Select;
		if (AEC.Entities.GroupSelect)
		{
			AEC.Entities.SelectGroup(Group, Select);
		}
		return 1;
	}
}

/*
 * Models a circular arc as a Circle plus start and end angles in radians. AngSweepInRad turns the
 * two angles into a non-negative sweep, and LineRepresent samples the arc into points through
 * Tools2D.ShapeLib.Arc. Bounds, segments, filled drawing and window selection all work on that
 * sampled polyline rather than on the exact curve. Copies are made by adding a new arc to a
 * collection and then overwriting its center, radius and angles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Tools2D;

namespace nDrawing;

[Serializable]
public class Arc : Circle
{
	/// <summary>
	/// The arc runs from here to AngEndInRad over the sweep AngSweepInRad gives, so swapping the
	/// two angles gives the other part of the circle.
	/// </summary>
	public double AngStInRad;

	public double AngEndInRad;

	public override DrwngEnts MyType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DrwngEnts.Arc;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Arc(AllEntityCollections d)
		: base(d)
	{
	}

	/// <summary>
	/// Adds whole turns until end minus start is not negative: start 5.5 and end 0.5 give -5.0,
	/// then 1.283. Equal angles give 0, not a full turn, and a positive difference is returned as
	/// it is.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double AngSweepInRad()
	{
		double num = AngEndInRad - AngStInRad;
		while (num < 0.0)
		{
			num += Math.PI * 2.0;
		}
		return num;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public List<Vec2> LineRepresent()
	{
		return Tools2D.ShapeLib.Arc(CenPnt, R, AngStInRad, AngSweepInRad());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override List<Vec2[]> ToLines()
	{
		List<Vec2> list = LineRepresent();
		List<Vec2[]> list2 = new List<Vec2[]>(list.Count);
		// Walks from the last sample to the first, so n samples give n-1 segments, each running
		// from the later point to the earlier one; fewer than two samples give an empty list.
		for (int num = list.Count - 1; num > 0; num--)
		{
			list2.Add(new Vec2[2] { list[num], list[num - 1] });
		}
		return list2;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 StrPnt()
	{
		// StrPnt and EndPnt offset the center by new Vec2 of their angle scaled by R.
		return CenPnt + new Vec2(AngStInRad) * R;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vec2 EndPnt()
	{
		return CenPnt + new Vec2(AngEndInRad) * R;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Vec2[] Bounds()
	{
		List<Vec2> list = LineRepresent();
		// Seeds both corners with the first sample, so LineRepresent must return at least one
		// point.
		Vec2[] array = new Vec2[2] { list[0], list[0] };
		{
			foreach (Vec2 item in list)
			{
				BoundAdd(array, item);
			}
			return array;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
	{
		List<Vec2> list = LineRepresent();
		// Inverted extremes let the first projected sample replace both corners; each sample is
		// projected on DirX and DirY with % first.
		Vec2[] array = new Vec2[2]
		{
			new Vec2(double.MaxValue, double.MaxValue),
			new Vec2(double.MinValue, double.MinValue)
		};
		foreach (Vec2 item in list)
		{
			BoundAdd(array, item % DirX, item % DirY);
		}
		return array;
	}

	/// <summary>
	/// Without a Brush the outline is drawn with DrawArc; with ShowLineWidth on and a width above
	/// 1, a pen DrawLineWidth*0.3 wide with the entity's dash style is used. With a Brush the
	/// sampled points go to screen space and are filled.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool ToGraphics(Graphics g)
	{
		if (!IsOnScreen(g))
		{
			return false;
		}
		if (Brush == null)
		{
			double num = AngSweepInRad();
			if (num < 0.0)
			{
				num += Math.PI * 2.0;
			}
			if (AEC.Formats.ShowLineWidth)
			{
				int drawLineWidth = DrawLineWidth;
				if (drawLineWidth > 1)
				{
					Pen pen = new Pen(DrawBrush, (float)drawLineWidth * 0.3f);
					pen.DashStyle = GetDashStyle();
					AEC.Formats.DrawMatrix.DrawArc(g, pen, CenPnt, R, AngStInRad, num);
					return true;
				}
			}
			AEC.Formats.DrawMatrix.DrawArc(g, DrawPen, CenPnt, R, AngStInRad, num);
			return true;
		}
		PointF[] points = Vec2.ToPointFArr(AEC.Formats.DrawMatrix.ModelToScreen(LineRepresent()));
		g.FillPolygon(Brush, points);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		return "X:" + CenPnt.X + "  Y:" + CenPnt.Y + "  R:" + R + "  Açı:" + AngStInRad + "/" + AngEndInRad;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
	{
		// Adds a new arc through Arcs.Add; CarbonCopy(Entity, DrawingFormats) then overwrites its
		// center, radius and both angles.
		CarbonCopy((Entity)AEC.Arcs.Add(0.0, 1.0, 2.0, 3.0, 4.0), targetdrawing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(DrawingBase targetdrawing)
	{
		CarbonCopy((Entity)targetdrawing.Arcs.Add(0.0, 1.0, 2.0, 3.0, 4.0), targetdrawing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
	{
		base.CarbonCopy(target, targetdrawing);
		Arc obj = (Arc)target;
		obj.CenPnt = CenPnt;
		obj.R = R;
		obj.AngStInRad = AngStInRad;
		obj.AngEndInRad = AngEndInRad;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target)
	{
		CarbonCopy(target, 0.0, 0.0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CarbonCopy(Entity target, double dX, double dY)
	{
		base.CarbonCopy(target, 0.0, 0.0);
		Arc obj = (Arc)target;
		// Only the center takes the offset; radius and angles are copied unchanged.
		obj.CenPnt.X = CenPnt.X + dX;
		obj.CenPnt.Y = CenPnt.Y + dY;
		obj.R = R;
		obj.AngStInRad = AngStInRad;
		obj.AngEndInRad = AngEndInRad;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Entity CopyTo(Vec2 Delta)
	{
		return CopyTo(Delta.X, Delta.Y);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Entity CopyTo(double dX, double dY)
	{
		Arc arc = AEC.Arcs.Add(0.0, 1.0, 2.0, 3.0, 4.0);
		CarbonCopy((Entity)arc, dX, dY);
		return arc;
	}

	/// <summary>
	/// Center distance from (Xo, Yo) and radius both scale by Factor; angles stay. Center (3,1),
	/// origin (1,1), factor 2 gives (5,1).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Scale(double Xo, double Yo, double Factor)
	{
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
		CenPnt.X += dX;
		CenPnt.Y += dY;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Rotate(double CentX, double CentY, double AngInRad)
	{
		Vec2 vec = new Vec2(CenPnt.X - CentX, CenPnt.Y - CentY);
		vec.Rotate(AngInRad);
		CenPnt.X = vec.X + CentX;
		CenPnt.Y = vec.Y + CentY;
		// Each angle is corrected by at most one turn: start 6.0 rotated by 0.5 is 6.5, then
		// 0.217.
		AngStInRad += AngInRad;
		if (AngStInRad > Math.PI * 2.0)
		{
			AngStInRad -= Math.PI * 2.0;
		}
		else if (AngStInRad < 0.0)
		{
			AngStInRad += Math.PI * 2.0;
		}
		AngEndInRad += AngInRad;
		if (AngEndInRad > Math.PI * 2.0)
		{
			AngEndInRad -= Math.PI * 2.0;
		}
		else if (AngEndInRad < 0.0)
		{
			AngEndInRad += Math.PI * 2.0;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int Select(Vec2[] SelectBounds, bool InsideSelectionWin, bool Select)
	{
		// Results 0 and 2 from SelectTest stand; otherwise the sampled points decide.
		int num = SelectTest(SelectBounds, InsideSelectionWin, Select);
		if (num == 0 || num == 2)
		{
			return num;
		}
		List<Vec2> list = LineRepresent();
		if (InsideSelectionWin)
		{
			// SelectBounds[0] is the low corner and [1] the high one; one sample outside rejects.
			foreach (Vec2 item in list)
			{
				if (SelectBounds[0].X > item.X)
				{
					return 0;
				}
				if (SelectBounds[1].X < item.X)
				{
					return 0;
				}
				if (SelectBounds[0].Y > item.Y)
				{
					return 0;
				}
				if (SelectBounds[1].Y < item.Y)
				{
					return 0;
				}
			}
		}
		else if (!PoliLine.IntersectsWindow(SelectBounds, list, false))
		{
			return 0;
		}
		Selected = Select;
		if (AEC.Entities.GroupSelect)
		{
			AEC.Entities.SelectGroup(Group, Select);
		}
		return 1;
	}
}

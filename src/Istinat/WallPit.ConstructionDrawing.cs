/*
 * Builds the quantity takeoff and the construction drawing for WallPit from the solved rebar set
 * in Sonuclar.bars and the outline points in GeomPnts, both indexed from 1. MetrajSifirla rebuilds
 * IsMiktari: a steel row for every bar, ordered by the indices ArraySort gives back, plus concrete
 * and formwork figures from Alan and DuvarGen. DrenajCiz writes into a DrawingBase. It first sets
 * up the styles, then draws the outline, soil lines and dimensions, then the longitudinal and
 * cross-section bar details, a notes text and finally the quantity frame. Bar indices 1 to 15 are
 * hardcoded, so Sonuclar.bars must hold at least 16 entries.
 */
namespace Istinat
{
	internal partial class WallPit : global::Istinat.WallGen
	{
		/// <summary>
		/// Maps a section number to its localized caption. Numbers 5, 6 and 7 share one caption,
		/// and 8 to 10 get the same caption with " 1" to " 3" appended.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override string KesitAdi(int a)
		{
			int num = a;
			switch (num)
			{
				case 1:
					return global::Istinat.Dil.WallBase;
				case 2:
					return global::Istinat.Dil.Foundationbody;
				case 3:
					return global::Istinat.Dil.FoundationStirrup;
				case 4:
					return global::Istinat.Dil.Walltooth;
				case 5:
				case 6:
				case 7:
					return global::Istinat.Dil.Wallbackface;
				case 8:
					return global::Istinat.Dil.Wallhorizontal + " 1";
				case 9:
					return global::Istinat.Dil.Wallhorizontal + " 2";
				case 10:
					return global::Istinat.Dil.Wallhorizontal + " 3";
				case 11:
					return global::Istinat.Dil.Wallcenter;
				case 12:
					return global::Istinat.Dil.Walltopsection;
				default:
					// Any number outside 1 to 12, including 0, is rejected here rather than given
					// an empty caption.
					throw new global::System.ArgumentException();
			}
		}

		/// <summary>
		/// Marks bars 2, 8, 9 and 10 as running along the wall. MetrajSifirla counts these from
		/// their spacing along the drawn path, and the others from their per-section bar count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsLengthwiseBar(int a)
		{
			switch (a)
			{
				case 2:
				case 8:
				case 9:
				case 10:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Rebuilds IsMiktari from scratch, so it can be called again after any change to the
		/// geometry or the bars.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void MetrajSifirla()
		{
			this.IsMiktari = new global::Istinat.Metraj();
			// Lengthwise bars get the wall length as their quantity before numbering, so
			// NumberBars sees the final quantities.
			for (int i = 0; i < this.Sonuclar.bars.Length; i++)
			{
				if (this.IsLengthwiseBar(i) && this.Sonuclar.bars[i].HasSection())
				{
					this.Sonuclar.bars[i].Quantity = (float)this.DuvarGen;
				}
			}
			int count = 0;
			// count is only scratch for this call and is overwritten for each bar below.
			global::Istinat.WallResults.Rebar.NumberBars(this.Sonuclar.bars, ref count);
			for (int j = 0; j < this.Sonuclar.bars.Length; j++)
			{
				global::Istinat.WallResults.Rebar result = this.Sonuclar.bars[j];
				if (result.HasSection())
				{
					if (this.IsLengthwiseBar(j))
					{
						count = 0;
						double num = 0.0;
						// Counts the bars on each segment of the bar path from its length and the
						// section spacing. The k == 1 flag lets Aralik2Sayi treat the first
						// segment differently from the rest.
						for (int k = 1; k < result.Points.Count; k++)
						{
							num = global::Genel.MyM.Uzunluk(result.Points[k - 1], result.Points[k]);
							count += global::Istinat.DemirSnif.Aralik2Sayi(num, result.Section.Spacing(), k == 1);
						}
						// A bar with a stirrup length is counted twice, for both faces.
						if (result.StirrupLength > 0.0)
						{
							count *= 2;
						}
						num = this.DuvarGen;
						// Bars longer than DagDemUzun are split with a 0.5 lap. For example,
						// DuvarGen 20 and DagDemUzun 12 give 11.5 per piece, so ceil(20/11.5) = 2
						// pieces. Each piece is then 10 + 0.5*1/2 = 10.25 long, and the count
						// doubles.
						if (num > this.SolvingOpt.DonKis.DagDemUzun)
						{
							double num2 = 0.5;
							double num3 = this.SolvingOpt.DonKis.DagDemUzun - num2;
							int num4 = (int)global::System.Math.Ceiling(num / num3);
							num /= (double)num4;
							count *= num4;
							double num5 = num2 * (double)(num4 - 1);
							double num6 = num5 / (double)num4;
							num += num6;
							num = global::System.Math.Round(num, 2);
						}
						byte diameter = result.Section.Diameter;
						global::Istinat.Metraj.BirimMetraj birimMetraj = new global::Istinat.Metraj.BirimMetraj(result.Code.ToString(), diameter, count, num);
						this.IsMiktari.DemirAyrinti.Add(birimMetraj);
					}
					else
					{
						// The drawn path length is divided by Scale to get the real length. The
						// count is bars per section times wall length, truncated by the int cast.
						double num = result.TotalLength() / (double)global::Istinat.WallResults.Rebar.Scale;
						count = (int)((double)result.Section.BarCount() * this.DuvarGen);
						byte diameter = result.Section.Diameter;
						global::Istinat.Metraj.BirimMetraj birimMetraj3 = new global::Istinat.Metraj.BirimMetraj(result.Code.ToString(), diameter, count, num);
						this.IsMiktari.DemirAyrinti.Add(birimMetraj3);
					}
				}
				else
				{
					// An empty entry keeps DemirAyrinti indices equal to bar indices, which the
					// reordering below relies on.
					this.IsMiktari.DemirAyrinti.Add(default(global::Istinat.Metraj.BirimMetraj));
				}
			}
			global::Istinat.Metraj.BirimMetraj[] array = this.IsMiktari.DemirAyrinti.ToArray();
			int[] array2 = new int[this.Sonuclar.bars.Length];
			for (int l = 0; l < this.Sonuclar.bars.Length; l++)
			{
				array2[l] = this.Sonuclar.bars[l].Code;
			}
			// ArraySort's result is used as bar indices, so array[num7] and bars[num7] refer to
			// the same bar. Entries are re-added in that order, and bars without a section are
			// dropped.
			int[] array3 = global::Genel.MyM.ArraySort(array2);
			this.IsMiktari = new global::Istinat.Metraj();
			for (int m = 0; m < this.Sonuclar.bars.Length; m++)
			{
				int num7 = array3[m];
				if (this.Sonuclar.bars[num7].HasSection())
				{
					this.IsMiktari.DemirAyrinti.Add(array[num7]);
				}
			}
			double num8 = this.Alan;
			// Concrete volume is the section area times the wall length, rounded to 2 decimals.
			this.IsMiktari.Beton = num8 * this.DuvarGen;
			this.IsMiktari.Beton = global::System.Math.Round(this.IsMiktari.Beton, 2);
			// Formwork is both faces, height from point 1 to point 10 times wall length, plus the
			// two end faces of area Alan.
			this.IsMiktari.Kalip = 2f * (this.GeomPnts[10].Y - this.GeomPnts[1].Y);
			this.IsMiktari.Kalip *= this.DuvarGen;
			this.IsMiktari.Kalip += 2.0 * num8;
			this.IsMiktari.Kalip = global::System.Math.Round(this.IsMiktari.Kalip, 2);
		}

		/// <summary>
		/// Draws the section, its dimensions, the bar details and notes into Dr. Dr must be usable
		/// for NewDrawing, since everything previously drawn in it is started over.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void DrenajCiz(global::nDrawing.DrawingBase Dr, double dfrk)
		{
			global::System.Drawing.PointF[] geomPnts = this.GeomPnts;
			Dr.NewDrawing();
			Dr.TextStyles.Last.Height = 1f;
			Dr.ActiveTextStyle = Dr.TextStyles.Last;
			global::nDrawing.TextStyle textStyle = Dr.TextStyles.Add("DimTxt");
			Dr.TextStyles.Last.Height = 0.1f;
			global::nDrawing.DimStyle dimStyle = Dr.DimStyles.Add("StaKons", 0);
			Dr.DimStyles.Last.TextHeight = 0.1f;
			Dr.ActiveDimStyle = Dr.DimStyles.Last;
			Dr.DimStyles.Last.ExtLineDist2 = 0.015;
			Dr.DimStyles.Last.ExtLineDist1 = 0.03;
			Dr.DimStyles.Last.ArrowSize = 0.03;
			Dr.DimStyles.Last.DecimalPrecision = 2;
			Dr.DimStyles.Last.ArrowStyle = global::nDrawing.DimStyle.ArrowStyles.Oblique;
			global::nDrawing.DimStyle dimStyle2 = Dr.DimStyles.Add("Arrw", dimStyle);
			Dr.DimStyles.Last.ArrowStyle = global::nDrawing.DimStyle.ArrowStyles.Arrow;
			// Unsolved walls only get a message, rotated by pi/6, and no layers or geometry.
			if (!this.Sonuclar.solved)
			{
				Dr.Texts.Add(0.0, 0.0, global::Istinat.Dil.İlkOlarakDuvarıAnalizEdin);
				Dr.Texts.Last.RotationInRad = 0.5235987755982988;
				return;
			}
			global::nDrawing.Layer layer = Dr.Layers.Add("Dims");
			Dr.Layers.Last.Color = 5;
			Dr.Layers.Add("WallCont");
			Dr.Layers.Last.Color = 8;
			Dr.ActiveLayer = Dr.Layers.Last;
			Dr.PoliLines.Add();
			Dr.PoliLines.Last.Closed = true;
			// Outline points start at index 1 and run up to GeomNoktaSayisi. The polyline is
			// closed, so the last point joins back to point 1.
			for (int i = 1; i <= this.GeomNoktaSayisi; i++)
			{
				Dr.PoliLines.Last.Append((double)geomPnts[i].X, (double)geomPnts[i].Y);
			}
			// A non-zero dfrk adds two concentric circles of radius 0.5*dfrk and 0.4*dfrk, placed
			// up and to the left of point 1.
			if (dfrk > 0.0)
			{
				global::Genel.Vec2 vec = new global::Genel.Vec2(geomPnts[1].X - dfrk * 0.6, geomPnts[1].Y + dfrk * 0.6);
				Dr.Circles.Add(vec, (float)(dfrk * 0.5));
				Dr.Circles.Add(vec, (float)(dfrk * 0.4));
			}
			global::nDrawing.Layer layer2 = Dr.Layers.Add("Bars");
			layer2.Color = 1;
			layer2.LineWidth = 50;
			global::nDrawing.Layer layer3 = Dr.Layers.Add("Bar2");
			layer3.Color = 3;
			layer3.LineWidth = 50;
			global::nDrawing.Layer layer4 = Dr.Layers.Add("BarTxt");
			layer4.Color = 3;
			global::nDrawing.TextStyle textStyle2 = Dr.TextStyles.Add("Bars");
			Dr.TextStyles.Last.Height = 0.1f;
			global::nDrawing.TextStyle textStyle3 = Dr.TextStyles.Add("BarCut");
			Dr.TextStyles.Last.Height = textStyle2.Height * 0.8f;
			Dr.Layers.Add("Soil");
			Dr.Layers.Last.Color = 30;
			Dr.ActiveLayer = Dr.Layers.Last;
			// Short soil lines: 1 unit leading left from point 10 and 0.3 units right from point
			// 3.
			Dr.Lines.Add((double)(geomPnts[10].X - 1f), (double)geomPnts[10].Y, (double)geomPnts[10].X, (double)geomPnts[10].Y);
			Dr.Lines.Add((double)geomPnts[3].X, (double)geomPnts[3].Y, (double)geomPnts[3].X + 0.3, (double)geomPnts[3].Y);
			Dr.ActiveLayer = layer;
			Dr.ActiveTextStyle = textStyle;
			// The vertical chain dimensions sit 0.3 beyond the free distance on the left, measured
			// over the wall height. The rotation of pi/2 makes them vertical.
			float num = (float)Dr.FindFreeDistanceAtLeftSide((double)geomPnts[1].Y, (double)geomPnts[10].Y);
			global::Genel.Vec2 vec2 = new global::Genel.Vec2((double)(num + 0.3f), 0.0);
			Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)num, (double)geomPnts[2].Y), new global::Genel.Vec2((double)num, (double)geomPnts[3].Y), vec2, 1.5707963267948966);
			// Chain pieces of zero height are skipped when the two points share a Y.
			if (geomPnts[3].Y != geomPnts[5].Y)
			{
				Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)num, (double)geomPnts[3].Y), new global::Genel.Vec2((double)num, (double)geomPnts[5].Y), vec2, 1.5707963267948966);
			}
			if (geomPnts[5].Y != geomPnts[7].Y)
			{
				Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)num, (double)geomPnts[5].Y), new global::Genel.Vec2((double)num, (double)geomPnts[7].Y), vec2, 1.5707963267948966);
			}
			Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)num, (double)geomPnts[7].Y), new global::Genel.Vec2((double)num, (double)geomPnts[9].Y), vec2, 1.5707963267948966);
			// The free distance is measured again after the chain is drawn, so the overall 2 to 9
			// dimension lands outside it.
			vec2 = new global::Genel.Vec2(Dr.FindFreeDistanceAtLeftSide((double)geomPnts[1].Y, (double)geomPnts[10].Y) + 0.30000001192092896, 0.0);
			Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)num, (double)geomPnts[2].Y), new global::Genel.Vec2((double)num, (double)geomPnts[9].Y), vec2, 1.5707963267948966);
			float num2 = geomPnts[1].Y;
			// The base width from point 1 to point 2 is dimensioned 0.3 below the free space under
			// the drawing.
			vec2 = new global::Genel.Vec2(0.0, Dr.FindFreeDistanceAtBottomSide((double)geomPnts[1].X, (double)geomPnts[2].X) - 0.30000001192092896);
			Dr.Dimensions.AddRotated(new global::Genel.Vec2((double)geomPnts[1].X, (double)num2), new global::Genel.Vec2((double)geomPnts[2].X, (double)num2), vec2, 0.0);
			// The top width from point 10 to point 9 sits 0.4 above point 9.
			vec2 = new global::Genel.Vec2(0.0, (double)(geomPnts[9].Y + 0.4f));
			Dr.Dimensions.AddRotated(new global::Genel.Vec2(geomPnts[10]), new global::Genel.Vec2(geomPnts[9]), vec2, 0.0);
			// When a face steps in X, an arrow and the rounded offset are drawn above the step's
			// midpoint.
			if (geomPnts[8].X != geomPnts[7].X)
			{
				global::Genel.Vec2 vec3 = new global::Genel.Vec2((double)((geomPnts[8].X + geomPnts[7].X) / 2f), (double)geomPnts[8].Y);
				global::Genel.Vec2 vec4 = vec3 + new global::Genel.Vec2(0.2, 0.5);
				Dr.PoliLines.AddArrow(vec4, vec3, 0.1, true, 0.2);
				vec4.Y += textStyle.Height / 2f;
				Dr.Texts.Add(vec4, global::Genel.Bir.Round4(geomPnts[7].X - geomPnts[8].X));
			}
			if (geomPnts[6].X != geomPnts[5].X)
			{
				global::Genel.Vec2 vec5 = new global::Genel.Vec2((double)((geomPnts[6].X + geomPnts[5].X) / 2f), (double)geomPnts[6].Y);
				global::Genel.Vec2 vec6 = vec5 + new global::Genel.Vec2(0.2, 0.5);
				Dr.PoliLines.AddArrow(vec6, vec5, 0.1, true, 0.2);
				vec6.Y += textStyle.Height / 2f;
				Dr.Texts.Add(vec6, global::Genel.Bir.Round4(geomPnts[5].X - geomPnts[6].X));
			}
			double num3 = 0.0;
			global::Genel.Arayuz.List2<int> list = new global::Genel.Arayuz.List2<int>();
			int num4 = 1;
			// Each longitudinal bar is drawn to the left of what is already there, shifted by its
			// own width plus 0.2. Its PozNo is collected once for the notes.
			global::Genel.Vec2[] array = this.Sonuclar.bars[num4].Bounds();
			num3 = Dr.FindFreeDistanceAtLeftSide(array[0].Y - 1.0, array[1].Y + 1.0);
			num3 += array[1].X - array[0].X + 0.2;
			this.GenerateDrawingBarBoyuna(num4, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, true, true);
			if (list.IndexOf(this.Sonuclar.bars[num4].PozNo) == -1)
			{
				list.Add(this.Sonuclar.bars[num4].PozNo);
			}
			if (this.Sonuclar.bars[11].HasSection())
			{
				int num5 = 11;
				// Bar 11 sits 0.2 left and bar 12 sits 0.2 right of bar 1's position.
				num3 -= 0.2;
				this.GenerateDrawingBarBoyuna(num5, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, true, true);
				if (list.IndexOf(this.Sonuclar.bars[num5].PozNo) == -1)
				{
					list.Add(this.Sonuclar.bars[num5].PozNo);
				}
			}
			if (this.Sonuclar.bars[12].HasSection())
			{
				int num6 = 12;
				num3 += 0.2;
				this.GenerateDrawingBarBoyuna(num6, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, true, true);
				if (list.IndexOf(this.Sonuclar.bars[num6].PozNo) == -1)
				{
					list.Add(this.Sonuclar.bars[num6].PozNo);
				}
			}
			// Bars 4, 13 and 15 form a second group that is laid out the same way. Their PozNo
			// values are not added to the note list.
			int num7 = 4;
			global::Genel.Vec2[] array2 = this.Sonuclar.bars[num7].Bounds();
			num3 = Dr.FindFreeDistanceAtLeftSide(array2[0].Y - 1.0, array2[1].Y + 1.0);
			num3 += array2[1].X - array2[0].X + 0.2;
			this.GenerateDrawingBarBoyuna(num7, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, false, true);
			if (this.Sonuclar.bars[13].HasSection())
			{
				int num8 = 13;
				num3 += 0.2;
				this.GenerateDrawingBarBoyuna(num8, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, false, true);
			}
			if (this.Sonuclar.bars[15].HasSection())
			{
				int num9 = 15;
				num3 -= 0.2;
				this.GenerateDrawingBarBoyuna(num9, new global::Genel.Vec2(num3, 0.0), Dr, layer2, layer4, textStyle2, textStyle3, false, true);
			}
			if (this.Sonuclar.bars[3].HasSection())
			{
				int num10 = 3;
				// Bar 3 is placed at a fixed X of -(temGen + 0.3) instead of at a free distance.
				this.GenerateDrawingBarBoyuna(num10, new global::Genel.Vec2(-(this.temGen + 0.3), 0.0), Dr, layer2, layer4, textStyle2, textStyle3, false, true);
				if (list.IndexOf(this.Sonuclar.bars[num10].PozNo) == -1)
				{
					list.Add(this.Sonuclar.bars[num10].PozNo);
				}
			}
			// Bar 1's PozNo is always in the list, so list[0] below is never out of range.
			if (list.IndexOf(this.Sonuclar.bars[2].PozNo) == -1)
			{
				list.Add(this.Sonuclar.bars[2].PozNo);
			}
			// After sorting, the items join as "a, b" and the last one is added with the localized
			// "and". For example, [1, 3, 5] gives "1, 3 and 5", and a single item stays as it is.
			list.Sort();
			int num11 = list[0];
			string text = num11.ToString();
			for (int j = 1; j < list.Count - 1; j++)
			{
				text = text + ", " + list[j].ToString();
			}
			if (list.Count > 1)
			{
				object obj = text;
				object[] array3 = new object[5];
				array3[0] = obj;
				array3[1] = " ";
				array3[2] = global::Istinat.Dil.@and;
				array3[3] = " ";
				array3[4] = list.Last;
				text = string.Concat(array3);
			}
			num3 = Dr.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.2;
			Dr.Texts.Add(num3, (double)geomPnts[9].Y, global::Istinat.Dil.Notes);
			// The localized note must split on '_' into at least three pieces. The PozNo text goes
			// between the first two, and the third goes on the next line.
			string[] array4 = global::Istinat.Dil.OnlyBar1wascalculatedotherbarswill_beimportedfrombuildingproject.Split(new char[] { '_' });
			Dr.Texts.Add("1)" + array4[0] + text + array4[1]);
			Dr.Texts.Add(" " + array4[2]);
			// The frame's insertion point is taken 0.2 below the last note line.
			global::Genel.Vec2 insPnt = Dr.Texts.Last.InsPnt;
			insPnt.Y = insPnt.Y - 0.2;
			Dr.ActiveDimStyle = dimStyle2;
			Dr.ActiveLayer = layer2;
			Dr.ActiveTextStyle = textStyle2;
			// Cross sections use the arrow dimension style and the Bars layer. Bar 2 is drawn near
			// the origin.
			global::Genel.Vec2 vec7 = new global::Genel.Vec2(-0.3, -0.3);
			this.GenerateDrawingBarEnine(2, Dr, 0.2, vec7, layer3, layer4, textStyle2, 1);
			// Bars 8 to 10 are drawn from a point that OrtaNokta takes between outline points 3
			// and 4.
			vec7 = new global::Genel.Vec2(global::Genel.MyM.OrtaNokta(geomPnts[3], geomPnts[4], 0.2f));
			int count = Dr.Circles.Count;
			this.GenerateDrawingBarEnine(8, Dr, 0.2, vec7, layer3, layer4, textStyle2, 2);
			// Each circle this call added, except the last one, is copied again, offset in X by
			// the bar's stirrup length.
			int num14 = Dr.Circles.Count - 1;
			for (int k = count; k < num14; k++)
			{
				Dr.Circles[k].CopyTo(this.Sonuclar.bars[8].StirrupLength, 0.0);
			}
			count = Dr.Circles.Count;
			this.GenerateDrawingBarEnine(9, Dr, 0.2, vec7, layer3, layer4, textStyle2, 2);
			num14 = Dr.Circles.Count - 1;
			for (int l = count; l < num14; l++)
			{
				Dr.Circles[l].CopyTo(this.Sonuclar.bars[9].StirrupLength, 0.0);
			}
			count = Dr.Circles.Count;
			this.GenerateDrawingBarEnine(10, Dr, 0.2, vec7, layer3, layer4, textStyle2, 2);
			num14 = Dr.Circles.Count - 1;
			for (int m = count; m < num14; m++)
			{
				Dr.Circles[m].CopyTo(this.Sonuclar.bars[10].StirrupLength, 0.0);
			}
			Dr.ActiveDimStyle = dimStyle;
			// The dimension style is switched back before the quantity frame is drawn at the point
			// found above.
			this.GenerateDrawMetrajCerceve(Dr, geomPnts, insPnt);
		}
	}
}

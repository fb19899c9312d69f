/*
 * Draws one of three views of a gravity retaining wall onto a GDI+ Graphics: the dimensioned
 * cross-section, the stacked earth-pressure diagrams with the base stress block and a scale bar,
 * or the slip-circle check with its safety factor. Every view follows the same path: it reads the
 * wall outline from GeomPnts into g_, adds entities to a fresh DrawingBase, calls SetVisibleArea
 * to fit the view to those entities, and then calls ToGraphics to paint. The pressure and
 * slip-circle views read the computed results held in Sonuclar, so those results must exist before
 * either view is requested. Only the pressure view writes to the returned array, storing its
 * screen scale and pressure scale in the first element.
 */
using Genel;
using Istinat;
using nDrawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Istinat
{
	internal partial class WallGravity : WallGen
	{
		/// <summary>
		/// Returns a 30-element array that stays default for the geometry and slip-circle views;
		/// after a pressure drawing, element 0 holds the screen length of one model unit along x
		/// and the pressure scale pw. A slip-circle view with a zero safety factor returns a
		/// one-element array instead. When mono is 1, the pressure view uses gray hatch brushes
		/// rather than translucent colour fills.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vec2[] DrawView(Graphics graph, SekilTuru plottype, ref object _bmp, int mono)
		{
			Font f = new Font("Arial", 12);
			Vec2[] result = new Vec2[30];
			PointF[] geomp = GeomPnts;
			// Outline polylines use indices 1 through 9 in order; points 10, 11 and 14 are
			// reference points for the ground lines, the slope line and the dimensions.
			Vec2[] g_ = Vec2.FromPointFArr(geomp);
			Pen pkirmizi = new Pen(Brushes.Red);
			Pen psiyah = new Pen(Brushes.Black);
			Pen psiyah2 = new Pen(Brushes.Black);
			Pen psiyah3 = new Pen(Brushes.Black, 8F);
			psiyah3.EndCap = LineCap.ArrowAnchor;
			Brush b = new HatchBrush(HatchStyle.DashedUpwardDiagonal, Color.Gray, Color.Transparent);
			Brush bcol = new SolidBrush(Color.FromArgb(20, System.Drawing.Color.Blue));
			DrawingBase d = new DrawingBase(16);
			Layer ayerler_siyah;
			int elama;
			Vec2 dikV;
			double xtop;
			Vec2 teypaju;
			double sagX;
			Brush tavaylu;
			Brush seytavayi;
			Brush telestavayi;
			Brush enitavayi;
			Brush gtavayi;
			Layer ayerler_bu;
			int tds;
			WallResults.ResultData tasiyicil;
			double yigittopla;
			double pw;
			double diyagramX;
			double[] epada;
			double[] nmasmdam;
			int rerv;
			double cantinop;
			int asomoak;
			int idx;
			double yandan;
			int stade;
			GraphicsState ayar;

			switch (plottype)
			{
			case SekilTuru.Geometry:
				// Every view sets the same layer, text height and dimension style before adding
				// entities, so sizes such as 0.1 are in model units.
				ayerler_siyah = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_siyah.Color = 0;
				d.ActiveLayer = ayerler_siyah;
				d.PoliLines.Add(true);
				for (elama = 1; elama <= 9; elama++)
				{
					d.PoliLines.Last.Append(g_[elama]);
				}
				// Ground line at the height of point 10, starting half a unit to the left of point
				// 9.
				d.Lines.Add(g_[9].X - 0.5, g_[10].Y, g_[10].X, g_[10].Y);
				// dikV is the unit direction of sAng; the line from point 5 runs 0.3 units past
				// point 11 along that direction.
				dikV = new Vec2(this.sAng);
				d.Lines.Add(g_[5], g_[11] + dikV * 0.3);
				if (this.sAng != 0)
				{
					dikV.RotatePIx3b2();
					// (2·start + end)·0.333 lies about one third of the way from the start of the
					// slope line; the label is pushed half a text height off the line along the
					// turned dikV so it does not overlap the line.
					teypaju = (d.Lines.Last.StrPnt * 2 + d.Lines.Last.EndPnt) * 0.333 + dikV * (double)d.TextStyles[0].Height / 2.0;
					d.Texts.Add(teypaju, this.SANG + "°");
					d.Texts.Last.RotationInRad = this.sAng;
				}
				d.Dimensions.AddRotated(g_[1].X, g_[6].Y, g_[6].X, g_[6].Y, 0.3);
				d.Dimensions.AddRotated(g_[6], g_[5], 0.3);
				// This dimension is added only when points 5 and 4 differ in X, which avoids a
				// zero-length dimension.
				if (g_[5].X != g_[4].X)
				{
					d.Dimensions.AddRotated(g_[5].X, g_[5].Y, g_[4].X, g_[5].Y, 0.3);
				}
				d.Dimensions.AddRotated(g_[3].X, g_[1].Y, g_[3].X, g_[14].Y, 0.3);
				d.Dimensions.AddRotated(g_[3].X, g_[3].Y, g_[3].X, g_[1].Y, 0.3);
				d.Dimensions.AddRotated(g_[4], g_[3], 0.3);
				// The same guard applies vertically: no dimension is added when points 4 and 5
				// share a Y value.
				if (g_[4].Y != g_[5].Y)
				{
					d.Dimensions.AddRotated(g_[4].X, g_[5].Y, g_[4].X, g_[4].Y, 0.3);
				}
				d.Dimensions.AddRotated(g_[4].X, g_[5].Y, g_[3].X, g_[1].Y, 0.5);
				d.Dimensions.AddRotated(g_[2], g_[1], 0.3);
				// When DVar() is true, the extra segments 1–9 and 9–8 are dimensioned and a dotted
				// line joins points 1 and 7.
				if (this.DVar())
				{
					d.Dimensions.AddRotated(g_[1], g_[9], 0.3);
					d.Dimensions.AddRotated(g_[9], g_[8], 0.3);
					d.Dimensions.AddRotated(g_[2], g_[9], 0.5);
					d.Lines.Add(g_[1], g_[7]);
					d.Lines.Last.Linetype = Linetype.PenDot;
				}
				// When GetSirtVar() is false, point 14 is joined by dotted lines to points 2 and
				// 3; the dimension text is replaced with its measured length rounded to 2
				// decimals.
				if (!this.GetSirtVar())
				{
					d.Lines.Add(g_[2], g_[14]);
					d.Lines.Last.Linetype = Linetype.PenDot;
					d.Dimensions.AddRotated(g_[14], g_[2], 0.3);
					d.Dimensions.Last.Text = System.Math.Round(d.Dimensions.Last.DistReal, 2).ToString();
					d.Lines.Add(g_[3], g_[14]);
					d.Lines.Last.Linetype = Linetype.PenDot;
				}
				// Labels the angle of the edge from point 9 to point 2. The factor
				// 57.29577951308232 is 180/π, which converts radians to degrees. This label prints
				// 360 minus that angle, so 6.2 rad would print 5°. The text is rotated to follow
				// the edge and set 1.5 text heights off it.
				dikV = g_[2] - g_[9];
				dikV.Normalise();
				xtop = dikV.AciBul();
				dikV.RotatePIb2();
				teypaju = (g_[9] + g_[2]) * 0.5 + 1.5 * dikV * (double)d.TextStyles[0].Height;
				d.Texts.Add(teypaju, System.Math.Round(360 - xtop * 57.29577951308232) + "°");
				d.Texts.Last.RotationInRad = xtop;
				// Labels the edge from point 7 to point 6 the same way, but prints the angle
				// directly with no 360 offset.
				dikV = g_[6] - g_[7];
				dikV.Normalise();
				xtop = dikV.AciBul();
				dikV.RotatePIb2();
				teypaju = (g_[7] + g_[6]) * 0.5 + 1.5 * dikV * (double)d.TextStyles[0].Height;
				d.Texts.Add(teypaju, System.Math.Round(xtop * 57.29577951308232) + "°");
				d.Texts.Last.RotationInRad = xtop;
				// Places the overall height dimension, from point 1 down to ground level at point
				// 10, in free space to the right of everything drawn so far; a dotted leader
				// connects it back to point 1.
				sagX = d.FindFreeDistanceAtRightSide(-100.0, 100.0);
				d.Dimensions.AddRotated(sagX, g_[1].Y, sagX, g_[10].Y, 0.2);
				d.Lines.Add(sagX, g_[1].Y, g_[1].X, g_[1].Y);
				d.Lines.Last.Linetype = Linetype.PenDot;
				// SetVisibleArea must follow every Add call so that the fitted view includes all
				// entities.
				d.SetVisibleArea(graph);
				d.ToGraphics(graph, false, false);
				break;
			case SekilTuru.Pressure:
			{
				// Brush roles: enitavayi fills the Pas group and PpsMoiYuk1, tavaylu fills Qas,
				// seytavayi fills Pad, telestavayi fills Qad, and gtavayi fills the base stress
				// block.
				if (mono == 1)
				{
					enitavayi = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Gray, Color.Transparent);
					Brush brushX3 = new HatchBrush(HatchStyle.Cross, Color.Gray, Color.Transparent);
					Brush brushX7 = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Gray, Color.Transparent);
					tavaylu = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
					Brush brushX2 = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
					seytavayi = new HatchBrush(HatchStyle.ZigZag, Color.Gray, Color.Transparent);
					Brush brushX5 = new HatchBrush(HatchStyle.NarrowVertical, Color.Gray, Color.Transparent);
					telestavayi = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
					Brush brushX8 = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
					gtavayi = new HatchBrush(HatchStyle.Wave, Color.Gray, Color.Transparent);
				}
				else
				{
					enitavayi = new SolidBrush(Color.FromArgb(130, Color.DarkGoldenrod));
					Brush brushX3 = new SolidBrush(Color.FromArgb(200, Color.DarkGoldenrod));
					Brush brushX7 = new SolidBrush(Color.FromArgb(50, Color.DarkGoldenrod));
					tavaylu = new SolidBrush(Color.FromArgb(60, Color.Orange));
					Brush brushX2 = new SolidBrush(Color.FromArgb(90, Color.Orange));
					seytavayi = new SolidBrush(Color.FromArgb(60, Color.Green));
					Brush brushX5 = new SolidBrush(Color.FromArgb(90, Color.Green));
					telestavayi = new SolidBrush(Color.FromArgb(60, Color.Red));
					Brush brushX8 = new SolidBrush(Color.FromArgb(90, Color.Red));
					gtavayi = new SolidBrush(Color.FromArgb(50, Color.Blue));
				}
				ayerler_bu = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_bu.Color = 0;
				d.ActiveLayer = ayerler_bu;
				d.PoliLines.Add(true);
				for (tds = 1; tds <= 9; tds++)
				{
					d.PoliLines.Last.Append(g_[tds]);
				}
				// The wall outline is redrawn in colour 8 as the background for the diagrams.
				d.PoliLines.Last.Color = 8;
				tasiyicil = Sonuclar.data;
				double[] degerler1 = new double[3]
				{
					tasiyicil.PasI.V2,
					tasiyicil.PasII.V2,
					tasiyicil.PasIII.V2
				};
				// yigittopla sums the largest value from each of the four groups (Pas, Qas, Pad,
				// Qad), which equals the combined width of the four columns placed side by side.
				yigittopla = MyM.Max(true, degerler1);
				double toplam1 = yigittopla;
				double[] degerler2 = new double[3]
				{
					tasiyicil.QasI.V2,
					tasiyicil.QasII.V2,
					tasiyicil.QasIII.V2
				};
				yigittopla = toplam1 + MyM.Max(true, degerler2);
				double toplam2 = yigittopla;
				double[] degerler3 = new double[3]
				{
					tasiyicil.PadIIa.V1,
					tasiyicil.PadIIb.V1,
					tasiyicil.PadIIb.V2
				};
				yigittopla = toplam2 + MyM.Max(true, degerler3);
				double toplam3 = yigittopla;
				double[] degerler4 = new double[3]
				{
					tasiyicil.QadI.V1,
					tasiyicil.QadII.V1,
					tasiyicil.QadIII.V1
				};
				yigittopla = toplam3 + MyM.Max(true, degerler4);
				// The total is raised to at least PpsMoiYuk1.V2, so the single right-hand diagram
				// also stays within the same scale.
				if (yigittopla < tasiyicil.PpsMoiYuk1.V2)
				{
					yigittopla = tasiyicil.PpsMoiYuk1.V2;
				}
				// pw converts a load value to a drawing width, so that the summed maxima span the
				// horizontal distance from point 9 to point 3. For example, with a span of 3.0 and
				// a total of 60, pw is 0.05 and a value of 20 is drawn 1.0 wide.
				pw = (g_[3].X - g_[9].X) / yigittopla;
				// Each group's column starts 0.3 beyond the free distance that
				// FindFreeDistanceAtLeftSide reports for the entities drawn so far.
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.PasI.IsActive())
				{
					d.PoliLines.Add(true);
					// Each load becomes a four-point trapezoid. X1 and X2 act as vertical
					// coordinates, and V1 and V2 are intensities drawn leftward from diyagramX.
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasI.V1, tasiyicil.PasI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasI.V2, tasiyicil.PasI.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasI.X2));
					d.PoliLines.Last.Brush = enitavayi;
				}
				if (tasiyicil.PasII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasII.V1, tasiyicil.PasII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasII.V2, tasiyicil.PasII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasII.X2));
					d.PoliLines.Last.Brush = enitavayi;
				}
				if (tasiyicil.PasIII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasIII.V1, tasiyicil.PasIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PasIII.V2, tasiyicil.PasIII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PasIII.X2));
					d.PoliLines.Last.Brush = enitavayi;
				}
				// This is recomputed after the Pas group so the Qas diagrams get their own column
				// clear of the previous one; the Pad and Qad groups below repeat the same step.
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.QasI.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasI.V1, tasiyicil.QasI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasI.V2, tasiyicil.QasI.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasI.X2));
					d.PoliLines.Last.Brush = tavaylu;
				}
				if (tasiyicil.QasII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasII.V1, tasiyicil.QasII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasII.V2, tasiyicil.QasII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasII.X2));
					d.PoliLines.Last.Brush = tavaylu;
				}
				if (tasiyicil.QasIII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasIII.V1, tasiyicil.QasIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QasIII.V2, tasiyicil.QasIII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QasIII.X2));
					d.PoliLines.Last.Brush = tavaylu;
				}
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (Sonuclar.data.PadI.IsActive())
				{
					// PadI is drawn as a sampled curve rather than a trapezoid. Intg.S1Deger
					// returns the sample values epada, and each value is paired with a height in
					// nmasmdam.
					epada = Intg.S1Deger(0.0, (0.0 - (Sonuclar.data.PadI.X1 - Sonuclar.data.PadI.X2)) / Sonuclar.data.PadI.V2, 10, Sonuclar.data.PadI.V2, true);
					nmasmdam = new double[epada.Length];
					// The spacing divides the height range X1 to X2 into Length−1 steps so that
					// the last sample lands exactly on X2. For example, X1=0, X2=−3 with 4 samples
					// gives heights 0, −1, −2, −3.
					yandan = (Sonuclar.data.PadI.X1 - Sonuclar.data.PadI.X2) / (double)(epada.Length - 1);
					for (rerv = 0; rerv < epada.Length; rerv++)
					{
						nmasmdam[rerv] = Sonuclar.data.PadI.X1 - (double)rerv * yandan;
					}
					d.PoliLines.Add(true);
					d.PoliLines.Last.Brush = seytavayi;
					// Samples are scaled by pw·V1 and drawn toward +x from the axis, unlike the
					// trapezoids, which are drawn toward −x.
					cantinop = pw * Sonuclar.data.PadI.V1;
					for (asomoak = 0; asomoak < epada.Length; asomoak++)
					{
						d.PoliLines.Last.Append(diyagramX + epada[asomoak] * cantinop, nmasmdam[asomoak]);
					}
					// The final point returns to the axis at the bottom height to close the filled
					// shape.
					d.PoliLines.Last.Append(diyagramX, nmasmdam[epada.Length - 1]);
				}
				// PadIIa and PadIIb are trapezoids in the same column as PadI, which does not move
				// diyagramX.
				if (tasiyicil.PadIIa.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PadIIa.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PadIIa.V1, tasiyicil.PadIIa.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PadIIa.V2, tasiyicil.PadIIa.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PadIIa.X2));
					d.PoliLines.Last.Brush = seytavayi;
				}
				if (tasiyicil.PadIIb.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PadIIb.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PadIIb.V1, tasiyicil.PadIIb.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PadIIb.V2, tasiyicil.PadIIb.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PadIIb.X2));
					d.PoliLines.Last.Brush = seytavayi;
				}
				if (Sonuclar.data.PadIII.IsActive())
				{
					// PadIII repeats the PadI sampling in the same column, using its own X1, X2,
					// V1 and V2.
					double[] xanadu = Intg.S1Deger(0.0, (0.0 - (Sonuclar.data.PadIII.X1 - Sonuclar.data.PadIII.X2)) / Sonuclar.data.PadIII.V2, 10, Sonuclar.data.PadIII.V2, true);
					double[] fmasmdam = new double[xanadu.Length];
					double temulaina = (Sonuclar.data.PadIII.X1 - Sonuclar.data.PadIII.X2) / (double)(xanadu.Length - 1);
					for (stade = 0; stade < xanadu.Length; stade++)
					{
						fmasmdam[stade] = Sonuclar.data.PadIII.X1 - (double)stade * temulaina;
					}
					d.PoliLines.Add(true);
					d.PoliLines.Last.Brush = seytavayi;
					double yantoya = pw * Sonuclar.data.PadIII.V1;
					for (int levent = 0; levent < xanadu.Length; levent++)
					{
						d.PoliLines.Last.Append(diyagramX + xanadu[levent] * yantoya, fmasmdam[levent]);
					}
					d.PoliLines.Last.Append(diyagramX, fmasmdam[xanadu.Length - 1]);
				}
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.QadI.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadI.V1, tasiyicil.QadI.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadI.V2, tasiyicil.QadI.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadI.X2));
					d.PoliLines.Last.Brush = telestavayi;
				}
				if (tasiyicil.QadII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadII.V1, tasiyicil.QadII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadII.V2, tasiyicil.QadII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadII.X2));
					d.PoliLines.Last.Brush = telestavayi;
				}
				if (tasiyicil.QadIII.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadIII.V1, tasiyicil.QadIII.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.QadIII.V2, tasiyicil.QadIII.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.QadIII.X2));
					d.PoliLines.Last.Brush = telestavayi;
				}
				// PpsMoiYuk1 alone goes on the right side, 0.3 inside the free distance returned
				// for that side.
				diyagramX = d.FindFreeDistanceAtRightSide(-100.0, 100.0) - 0.3;
				if (tasiyicil.PpsMoiYuk1.IsActive())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PpsMoiYuk1.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PpsMoiYuk1.V1, tasiyicil.PpsMoiYuk1.X1));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.PpsMoiYuk1.V2, tasiyicil.PpsMoiYuk1.X2));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.PpsMoiYuk1.X2));
					d.PoliLines.Last.Brush = enitavayi;
				}
				_ = Sonuclar.adequacy.OverturningFactorSeismic;
				WallResults.Yeterlilik hassasSuper = Sonuclar.adequacy;
				// Base contact stresses are normalised by dividing by their maximum, so the larger
				// one becomes 1 and the stress block is drawn in model units independent of pw.
				double sigmaSol = hassasSuper.SeismicStress.SigSol;
				double sigmaSag = hassasSuper.SeismicStress.SigSag;
				double olcek = 1.0 / MyM.Max(true, new double[] { sigmaSag, sigmaSol });
				sigmaSag *= olcek;
				sigmaSol *= olcek;
				// tabanYon runs along the base from point 9 to point 2. dik is that direction
				// turned by RotatePIx3b2, and the stress ordinates are drawn along dik.
				Vec2 tabanVektor = g_[2] - g_[9];
				Vec2 tabanYon = tabanVektor.NormalisedVal();
				Vec2 dik = tabanYon;
				dik.RotatePIx3b2();
				// YerSol and YerSag are distances along the base measured from point 9.
				Vec2 korsesol = g_[9] + hassasSuper.SeismicStress.YerSol * tabanYon;
				Vec2 korsesag = g_[9] + hassasSuper.SeismicStress.YerSag * tabanYon;
				// The block is shifted along dik so its baseline stays 0.1 clear even when a
				// stress is negative. For example, with sigmaSol=1 and sigmaSag=−0.4,
				// baslangicSol=−0.5, so the baseline sits 0.5 along dik and the tops sit at 1.5
				// and 0.1.
				double baslangicSol = System.Math.Min(System.Math.Min(sigmaSol, sigmaSag), 0.0) - 0.1;
				Vec2 basMin1 = korsesol - dik * baslangicSol;
				Vec2 basMin2 = korsesag - dik * baslangicSol;
				d.PoliLines.Add(true);
				d.PoliLines.Last.Append(basMin1 + dik * sigmaSol);
				d.PoliLines.Last.Append(basMin2 + dik * sigmaSag);
				d.PoliLines.Last.Append(basMin2);
				d.PoliLines.Last.Append(basMin1);
				d.PoliLines.Last.Brush = gtavayi;
				// The scale values are read only after SetVisibleArea, because the projection is
				// fixed at that point.
				d.SetVisibleArea(graph);
				// Screen distance covered by one model unit in x, returned to the caller together
				// with pw.
				Vec2 birimEkran = d.Projection.ModelToScreen(1.0, 0.0) - d.Projection.ModelToScreen(0.0, 0.0);
				result[0].X = birimEkran.X;
				result[0].Y = pw;
				d.ActiveLayer = ayerler_bu;
				RectangleF visibleClipBounds = graph.VisibleClipBounds;
				// The scale bar sits 0.3 inside the bottom-left of the visible clip bounds and is
				// one twelfth of their width long, with end ticks reaching 0.15 on each side of
				// the bar.
				Vec2 olcekBas = new Vec2(visibleClipBounds.Left + 0.3, visibleClipBounds.Bottom - 0.3);
				Vec2 olcekSon = new Vec2(visibleClipBounds.Left + visibleClipBounds.Width / 12f + 0.3, visibleClipBounds.Bottom - 0.3);
				d.Lines.Add(olcekBas, olcekSon);
				d.Lines.Add(olcekBas.X, visibleClipBounds.Bottom - 0.15, olcekBas.X, visibleClipBounds.Bottom - 0.45);
				d.Lines.Add(olcekSon.X, visibleClipBounds.Bottom - 0.15, olcekSon.X, visibleClipBounds.Bottom - 0.45);
				double olcekBoy = olcekSon.X - olcekBas.X;
				olcekBas.Y -= 0.2;
				Vec2[] sinirlar = d.Bounds;
				// Text height is set to one fiftieth of the drawing's bounding height so the
				// labels stay legible at any zoom.
				d.TextStyles[0].Height = (float)((sinirlar[1].Y - sinirlar[0].Y) / 50.0);
				d.Texts.Add(olcekBas, Bir.Round4(olcekBoy) + "m");
				// The second label converts the bar length back to a load value through pw and
				// multiplies it by 0.001. For example, a 0.5 bar with pw=0.05 represents 10 load
				// units and prints 0.01 kN.
				d.Texts.Add(Bir.Round4(olcekBoy / pw * 0.001) + "kN");
				d.ToGraphics(graph, false, false);
				break;
			}
			case SekilTuru.SlipCircle:
			{
				Layer ayerler_bu2 = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_bu2.Color = 0;
				d.ActiveLayer = ayerler_bu2;
				d.PoliLines.Add(true);
				for (idx = 1; idx <= 9; idx++)
				{
					d.PoliLines.Last.Append(g_[idx]);
				}
				d.PoliLines.Last.Color = 8;
				double yaricap = Sonuclar.data.ROverturn;
				double merkezX = Sonuclar.data.TopGocMer.X;
				double merkezY = Sonuclar.data.TopGocMer.Y;
				double cizMerkezX = merkezX;
				double cizMerkezY = merkezY;
				double cizYaricap = yaricap;
				// When a user-chosen centre exists, its centre and radius replace the computed
				// ones for drawing, but the view is still fitted around the computed circle.
				if (Sonuclar.data.ToptanGocMerUsrVar)
				{
					cizMerkezX = Sonuclar.data.TopGocMerUsr.X;
					cizMerkezY = Sonuclar.data.TopGocMerUsr.Y;
					cizYaricap = Sonuclar.data.ROverturnUsr;
				}
				// The cross spans the computed circle plus 1 on each side. It is added only so
				// that SetVisibleArea fits the whole circle, and it is removed again right after
				// fitting.
				d.PoliLines.AddCross(new Vec2(merkezX, merkezY), 2.0 * yaricap + 2.0);
				d.SetVisibleArea(graph);
				d.Entities.Remove(d.PoliLines.Last);
				// The transform is saved, reset while the visible model bounds are read, and then
				// restored, so the drawing transform is left unchanged.
				ayar = graph.Save();
				graph.ResetTransform();
				Vec2[] gorunur = d.Projection.VisibleClipBounds(graph);
				graph.Restore(ayar);
				// The safety factor comes from the global result, or from the user-centre result
				// when a user centre is set, in the same way the critical angles are chosen.
				double guvenlikSayisi = Sonuclar.adequacy.GlobalFactor;
				List<double> acilar = new List<double>();
				if (Sonuclar.data.ToptanGocMerUsrVar)
				{
					acilar = Sonuclar.data.KritikAcilarUsr;
					guvenlikSayisi = Sonuclar.data.TopGocFSafetyUsr;
				}
				else
				{
					acilar = Sonuclar.data.KritikAcilar;
				}
				d.Circles.Add(cizMerkezX, cizMerkezY, cizYaricap);
				// Text height is 2% of the visible height.
				d.TextStyles[0].Height = (float)((gorunur[1].Y - gorunur[0].Y) * 0.02);
				Vec2 kesisim = new Vec2();
				// The ground surface beyond point 5 is extended one unit past the right edge. If
				// points 5 and 11 coincide the extension is horizontal; otherwise the 5–11 line is
				// intersected with the vertical line x = right edge + 1.
				if (g_[5] == g_[11])
				{
					kesisim = new Vec2(gorunur[1].X + 1.0, g_[5].Y);
				}
				else
				{
					MyM.KesisimLL(g_[5].X, g_[5].Y, g_[11].X, g_[11].Y, gorunur[1].X + 1.0, 0.0, gorunur[1].X + 1.0, 1.0, ref kesisim.X, ref kesisim.Y, true);
				}
				d.Lines.Add(g_[5], kesisim);
				// The toe-side ground line runs from point 10 to one unit past the left edge.
				d.Lines.Add(g_[10], new Vec2(gorunur[0].X - 1.0, g_[10].Y));
				d.Circles.Add(cizMerkezX, cizMerkezY, 0.1);
				// Centre coordinates and radius are converted from SI to display length units and
				// rounded with Round4.
				d.Texts.Add(cizMerkezX + 0.2, cizMerkezY - d.TextStyles[0].Height, "C(" + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(cizMerkezX, global::Istinat.Optim.Services.Units.DimensionEnum.Length)) + "," + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(cizMerkezY, global::Istinat.Optim.Services.Units.DimensionEnum.Length)) + ")");
				d.Texts.Add("R = " + Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(cizYaricap, global::Istinat.Optim.Services.Units.DimensionEnum.Length)));
				// Marks and labels the model origin, with the label justified to its bottom-right.
				d.Circles.Add(0.0, 0.0, 0.1);
				d.Texts.Add(-0.2, 0.0, "C(0,0)");
				d.Texts.Last.MoveByJustfy(nDrawing.Text.MoveJustfy.BottomRight);
				// The message anchor sits one text height right of and three text heights above
				// the bottom-left corner of the visible area.
				Vec2 yaziYeri = new Vec2(gorunur[0].X + (double)d.TextStyles[0].Height, gorunur[0].Y + d.TextStyles[0].Height * 3f);
				// A zero factor shows an error message in place of the results and ends the method
				// early with a one-element array.
				if (guvenlikSayisi == 0.0)
				{
					d.Texts.Add(yaziYeri, Istinat.Dil.Anerroroccuredpleasecheckwalldimensionsandcontrolpoint);
					d.ToGraphics(graph, false, false);
					return new Vec2[1];
				}
				Vec2 merkez = new Vec2(cizMerkezX, cizMerkezY);
				// Each critical angle is marked by a short vertical tick, 0.2 tall, at the point
				// on the circle in that direction from the centre.
				foreach (double item in acilar)
				{
					double ddangle = item;
					Vec2 cevreNoktasi = merkez + new Vec2(ddangle) * cizYaricap;
					d.Lines.Add(cevreNoktasi.X, cevreNoktasi.Y - 0.1, cevreNoktasi.X, cevreNoktasi.Y + 0.1);
				}
				d.Texts.Add(yaziYeri, Istinat.Dil.Factorofsafety + ": " + Bir.Round4(guvenlikSayisi) + ", " + Istinat.Dil.clickonthescreentochecknewpointsrightclicktoreturninitialstate);
				d.ToGraphics(graph, false, false);
				break;
			}
			}
			return result;
		}
	}
}

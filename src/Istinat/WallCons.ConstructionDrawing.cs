/*
 * Builds the construction drawing of a retaining wall from the solved results and draws the same
 * wall as an on-screen view. DrenajCiz resets the target drawing and sets up text and dimension
 * styles. Only when Sonuclar reports a solution does it go on to draw the wall outline from
 * GeomPnts, an optional drain pipe with its collector outline, sloped hatch lines, the bar groups
 * with their labels, the soil lines, the dimension chains, the tie shapes and a tie schedule. Most
 * later groups are placed with offsets returned by target.FindFreeDistanceAtLeftSide or
 * FindFreeDistanceAtBottomSide, queried after the earlier groups are added, so reordering blocks
 * moves them. The SekilCiz overloads all reach one four-argument version, which draws the base
 * view and then DrawView, or shows a red message if the wall is unsolved or DrawView throws.
 */
using nDrawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Istinat {
public partial class WallCons : WallGen {
	/// <summary>
	/// Writes the whole drawing into target. A DrnBoruCap of zero or less skips the pipe and its
	/// collector outline. Points is read from index 1, and indices 1 to 11, 18, 19, 24 and 25 are
	/// used directly, so GeomPnts must hold them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void DrenajCiz(DrawingBase target, double DrnBoruCap) {
		var Points = GeomPnts;

		target.NewDrawing();

		// Varsayılan yazıyı ayarlayalım
		target.TextStyles.Last.Height = 1;
		target.ActiveTextStyle = target.TextStyles.Last;
		// Varsayılan boyutlandırma nesnesi
		var DefDim = target.DimStyles.Add("StaKons", 0);
		// Each setting goes through DimStyles.Last, which at this point is DefDim, the style just
		// added. Its text style gets the same 0.10 height as the dimension text.
		target.DimStyles.Last.TextHeight = 0.10f;
		target.DimStyles.Last.TextStyle = target.TextStyles.Add("DIMTXT");
		target.DimStyles.Last.TextStyle.Height = target.DimStyles.Last.TextHeight;
		target.ActiveDimStyle = target.DimStyles.Last;
		target.DimStyles.Last.ExtLineDist2 = 0.015;
		target.DimStyles.Last.ExtLineDist1 = 0.03;
		target.DimStyles.Last.ArrowSize = 0.03;
		target.DimStyles.Last.DecimalPrecision = 2;
		target.DimStyles.Last.ArrowStyle = DimStyle.ArrowStyles.Oblique;
		// DimText is added with DefDim as its second argument, and only its arrow style is changed
		// afterwards. It is made active for the bar section, and DefDim is restored before the
		// soil lines.
		var DimText = target.DimStyles.Add("Arrw", DefDim);
		target.DimStyles.Last.ArrowStyle = DimStyle.ArrowStyles.Arrow;

		// Eğer çizime değer verilmedi ise
		if (Sonuclar.solved == false) {
			// Without a solution, only a notice rotated by PI/6 (30 degrees) is placed at the
			// origin. No layers or geometry are created.
			target.Texts.Add(0, 0, Dil.İlkOlarakDuvarıAnalizEdin);
			target.Texts.Last.RotationInRad = Math.PI / 6;
			return; // Bu ifade durumun çizilemeyeceğini belirtiyor
		}

		// DimLay is kept for the dimension block further down. WallCont becomes the active layer
		// for the outline.
		Layer DimLay = target.Layers.Add("Dims");
		target.Layers.Last.Color = 5;
		target.Layers.Add("WallCont");
		target.Layers.Last.Color = 8;
		target.ActiveLayer = target.Layers.Last;
		// The closed outline runs from Points[1] through Points[GeomNoktaSayisi] inclusive.
		target.PoliLines.Add();
		target.PoliLines.Last.Closed = true;
		for (int i = 1; i <= GeomNoktaSayisi; i++) {
			target.PoliLines.Last.Append(Points[i].X, Points[i].Y);
		}
		if (DrnBoruCap > 0) { // 1. Drenaj borusu ve yatay kolektör boşluğu
			// The pipe centre sits 0.6 diameters right of and above point 8, or of point 6 when
			// points 8 and 6 share an X. For example, DrnBoruCap 0.1 with point 8 at (2, 0) gives
			// a centre at (2.06, 0.06), an outer radius of 0.05 and an inner radius of 0.04.
			var v = new Genel.Vec2((Points[8].X + (DrnBoruCap * 0.6)), (Points[8].Y + (DrnBoruCap * 0.6)));
			if (Points[8].X == Points[6].X) {
				v = new Genel.Vec2(Points[6].X + DrnBoruCap * 0.6, Points[6].Y + DrnBoruCap * 0.6);
			}
			target.Circles.Add(v, (float)(DrnBoruCap * 0.5));
			target.Circles.Add(v, (float)(DrnBoruCap * 0.4));
			// TopHer lies one diameter above the centre, DiaPoint 0.7 diameters up and right, and
			// SonPoint 1.2 diameters right. These are the corners of the collector outline.
			var TopHer = v;
			TopHer.Y += DrnBoruCap;
			var DiaPoint = v;
			DiaPoint.X += 0.7 * DrnBoruCap;
			DiaPoint.Y += 0.7 * DrnBoruCap;
			var SonPoint = v;
			SonPoint.X += 1.2 * DrnBoruCap;
			// KonPoint is where the horizontal line through TopHer meets the line from point 8
			// along the direction 8→9.
			var KonPoint = Genel.Vec2.Kesisim(TopHer, Genel.Vec2.VecX, new Genel.Vec2(Points[8]),
											new Genel.Vec2(Points[9].X - Points[8].X, Points[9].Y - Points[8].Y).NormalisedVal());
			// SiLc sets the direction of the line through point 8 used for SiDHer. When point 7
			// coincides with point 8, it falls back to one unit right of point 6 so that direction
			// is not zero.
			var SiLc = ((PointF)Points[7]);
			if (SiLc == Points[8]) {
				SiLc = Points[6];
				SiLc.X += 1;
			} // Eğer temele bitişik boru konması olasılığı var ise diye devam edelim
			// SiDHer is where the vertical line through SonPoint meets that line through point 8.
			var SiDHer = Genel.Vec2.Kesisim(SonPoint, Genel.Vec2.VecY, new Genel.Vec2(Points[8]),
											new Genel.Vec2(Points[8].X - SiLc.X, Points[8].Y - SiLc.Y).NormalisedVal());
			// The open outline goes KonPoint, TopHer, DiaPoint, SonPoint. The points between them
			// are shifted 0.15 diameters down, or 0.08 diameters down and left, so each span
			// bends.
			target.PoliLines.Add(KonPoint, false);
			target.PoliLines.Last.Append(KonPoint.X * 0.5 + TopHer.X * 0.5, KonPoint.Y - DrnBoruCap * 0.15);
			target.PoliLines.Last.Append(TopHer);
			target.PoliLines.Last.Append(((TopHer + DiaPoint) * 0.5) - new Genel.Vec2(DrnBoruCap * 0.08, DrnBoruCap * 0.08));
			target.PoliLines.Last.Append(DiaPoint);
			target.PoliLines.Last.Append(((SonPoint + DiaPoint) * 0.5) - new Genel.Vec2(DrnBoruCap * 0.08, DrnBoruCap * 0.08));
			target.PoliLines.Last.Append(SonPoint);
			// The last two vertices are added only when SiDHer has finite coordinates. Otherwise
			// the outline ends at SonPoint.
			if (!(double.IsInfinity(SiDHer.X) | double.IsNaN(SiDHer.X) |
				double.IsInfinity(SiDHer.Y) | double.IsNaN(SiDHer.Y))) {
				target.PoliLines.Last.Append(SonPoint.X - DrnBoruCap * 0.15, SonPoint.Y * 0.5 + SiDHer.Y * 0.5);
				target.PoliLines.Last.Append(SiDHer);
			}
		}

		// 2. Parselli ortalama saçaklı hatlar
		var y = (double)(Points[8].Y + 1);
		// Rows start 1 above point 8 and stop before 1 below point 9, stepping by 1.5. For
		// example, point 8 at Y 0 and point 9 at Y 5 give sonY 4 and rows at 1 and 2.5 only.
		var sonY = (double)(Points[9].Y - 1);
		var baslikWpy = 0.075;
		// egimVek is the normalised 100:3 direction along which each line runs. NormEgimVek is
		// that vector after RotatePIb2, scaled to 0.075, and is added and subtracted to make a
		// pair of lines per row.
		var egimVek = new Genel.Vec2(100, 3);
		var referansPnt = new Genel.Vec2((PointF)Points[8]);
		var kolonPrj = new Genel.Vec2((PointF)Points[11]);
		egimVek.Normalise();
		var NormEgimVek = egimVek;
		NormEgimVek.RotatePIb2();
		NormEgimVek *= baslikWpy;
		// The unit directions 8→9 and 11→10 give the two edges. Each line starts on the 8–9 edge
		// and ends where the egimVek direction meets the 11–10 edge.
		var TmpBrm8_9 = new Genel.Vec2(Points[9].X - Points[8].X, Points[9].Y - Points[8].Y);
		var TmpBrm11_10 = new Genel.Vec2(Points[10].X - Points[11].X, Points[10].Y - Points[11].Y);
		TmpBrm8_9.Normalise();
		TmpBrm11_10.Normalise();
		for (; y < sonY; y += 1.5) {
			var baslik = Genel.Vec2.Kesisim(new Genel.Vec2(0, y) + NormEgimVek, Genel.Vec2.VecX, referansPnt, TmpBrm8_9);
			var baslik2 = Genel.Vec2.Kesisim(new Genel.Vec2(0, y) - NormEgimVek, Genel.Vec2.VecX, referansPnt, TmpBrm8_9);
			var sac1 = Genel.Vec2.Kesisim(baslik, egimVek, kolonPrj, TmpBrm11_10);
			var sac2 = Genel.Vec2.Kesisim(baslik2, egimVek, kolonPrj, TmpBrm11_10);
			target.Lines.Add(baslik, sac1);
			target.Lines.Add(baslik2, sac2);
		}


		// 3. Donatılar

		var BarLayer = target.Layers.Add("Bars");
		// Bars and Bar2 are separate layers with different colours and the same line width of 50.
		BarLayer.Color = 1;
		BarLayer.LineWidth = 50;
		var Bar2Layer = target.Layers.Add("Bar2");
		Bar2Layer.Color = 3;
		Bar2Layer.LineWidth = 50;
		var BarTextLayer = target.Layers.Add("BarTxt");
		BarTextLayer.Color = 3;
		// BarTextStyle is 0.1 high, and CutTextStyle is 0.8 of that, 0.08.
		var BarTextStyle = target.TextStyles.Add("Bars");
		target.TextStyles.Last.Height = 0.1f;
		var CutTextStyle = target.TextStyles.Add("BarCut");
		target.TextStyles.Last.Height = BarTextStyle.Height * 0.8f;
		target.ActiveDimStyle = DimText;
		target.ActiveLayer = BarLayer;
		target.ActiveTextStyle = BarTextStyle;
		// Müstakil donatılar
		GenerateDrawingBarEnine(6, target, 0.2, new Genel.Vec2(Points[8].X + 0.4, Points[8].Y), Bar2Layer, BarTextLayer, BarTextStyle, 2);
		// Bars 6 and 7 are anchored 0.4 inside points 8 and 11. Bars 8 and 9 are anchored at fixed
		// points left of the origin. Bar 10 is drawn only when its Section is set.
		GenerateDrawingBarEnine(7, target, 0.2, new Genel.Vec2(Points[11].X - 0.4, Points[11].Y), Bar2Layer, BarTextLayer, BarTextStyle, 2);
		GenerateDrawingBarEnine(8, target, 0.001, new Genel.Vec2(-0.4, 0.3), Bar2Layer, BarTextLayer, BarTextStyle);
		GenerateDrawingBarEnine(9, target, 0.001, new Genel.Vec2(-0.4, -0.1), Bar2Layer, BarTextLayer, BarTextStyle);
		if (Sonuclar.bars[10].Section != null) {
			GenerateDrawingBarEnine(10, target, 0.2, new Genel.Vec2(-0.2, -0.3), Bar2Layer, BarTextLayer, BarTextStyle);
		}


		// Zemin çizimi
		target.ActiveDimStyle = DefDim;
		// The two soil lines are tagged "soil1" and "soil2" through AddInf on the entity last
		// added.
		target.Layers.Add("Soil");
		target.Layers.Last.Color = 30;
		target.ActiveLayer = target.Layers.Last;
		target.Lines.Add(Points[24].X, Points[24].Y, Points[25].X, Points[25].Y);
		// The SANG text with a degree sign is placed 1.5 active text heights above the midpoint of
		// 24–25. BarTextStyle is still active here, so the offset is 0.15.
		if (sAng > 0) {
			var TextPnt2 = (Genel.MyM.OrtaNokta(Points[24], Points[25]));
			TextPnt2.Y += target.ActiveTextStyle.Height * 1.5f;
			target.Texts.Add(TextPnt2, SANG + "°");
		}
		target.Entities.Last.AddInf = "soil1";
		target.Lines.Add(Points[18].X, Points[18].Y, Points[19].X, Points[19].Y);
		target.Entities.Last.AddInf = "soil2";


		// Boyutlar
		Genel.Vec2 OffSet;
		target.ActiveLayer = DimLay;
		float dimX = Points[6].X;
		float dimY;
		{ // Yükseklikler
			// The height chain uses the X of point 6 and sits 0.3 beyond the left free distance
			// over the Y range of points 3 to 9. The 24–9 part is skipped when both Y values are
			// equal, which avoids a zero-length dimension.
			OffSet = new Genel.Vec2(target.FindFreeDistanceAtLeftSide(Points[3].Y, Points[9].Y) + 0.3f, 0);
			target.Dimensions.AddRotated(new Genel.Vec2(dimX, Points[6].Y), new Genel.Vec2(dimX, Points[7].Y), OffSet, Math.PI / 2);
			target.Dimensions.AddRotated(new Genel.Vec2(dimX, Points[7].Y), new Genel.Vec2(dimX, Points[24].Y), OffSet, Math.PI / 2);
			if (Points[24].Y != Points[9].Y) {
				target.Dimensions.AddRotated(new Genel.Vec2(dimX, Points[24].Y), new Genel.Vec2(dimX, Points[9].Y), OffSet, Math.PI / 2);
			}
			dimY = Points[3].Y;
			// When DisVar is set, three more dimensions are added: a 1–3 dimension, only when
			// point 3 has a positive X, then a 3–4 dimension and a vertical 4–5 dimension. The new
			// OffSet.Y comes from the bottom free distance, while OffSet.X is kept.
			if (DisVar) {
				OffSet = new Genel.Vec2(OffSet.X, target.FindFreeDistanceAtBottomSide(Points[1].X, Points[6].X) - 0.3f);
				if (Points[3].X > 0) {
					target.Dimensions.AddRotated(new Genel.Vec2(Points[1].X, dimY), new Genel.Vec2(Points[3].X, dimY), OffSet, 0);
				}
				target.Dimensions.AddRotated(new Genel.Vec2(Points[3].X, dimY), new Genel.Vec2(Points[4].X, dimY), OffSet, 0);
				target.Dimensions.AddRotated(new Genel.Vec2(dimX, Points[4].Y), new Genel.Vec2(dimX, Points[5].Y), OffSet, Math.PI / 2);
			}
			// The left free distance is queried again after the height dimensions above have been
			// added, and the overall 6–9 dimension uses it.
			OffSet = new Genel.Vec2(target.FindFreeDistanceAtLeftSide(Points[3].Y, Points[9].Y) + 0.3f, OffSet.Y); // Diğer işlemlerde etkilenmesin diye hesaplıyoruz
			target.Dimensions.AddRotated(new Genel.Vec2(dimX, Points[6].Y), new Genel.Vec2(dimX, Points[9].Y), OffSet, Math.PI / 2);
		}
		// The overall 1–6 width is measured at the Y of point 3. The 10–9 dimension is offset to
		// 0.4 above point 9.
		OffSet = new Genel.Vec2(0, target.FindFreeDistanceAtBottomSide(Points[1].X, Points[6].X) - 0.3f);
		target.Dimensions.AddRotated(new Genel.Vec2(Points[1].X, dimY), new Genel.Vec2(Points[6].X, dimY), OffSet, 0);
		OffSet = new Genel.Vec2(0, Points[9].Y + 0.4f);
		target.Dimensions.AddRotated(new Genel.Vec2(Points[10]), new Genel.Vec2(Points[9]), OffSet, 0);
		// Donatı boyutları
		{ // 1. 4 Nolu sol birinci açıklık donatısı
			double DonatiX = 0;
			const int SNo = 4;
			var DonGrp = Sonuclar.bars[SNo].Bounds();
			// The offset moves bar 4 so that its left bound DonGrp[0].X lands 0.2 past the left
			// free distance over the bar's Y range. For example, a free distance of -3 and a left
			// bound of 0.5 give DonatiX -3.3, so the bar's left edge ends at -2.8.
			DonatiX = target.FindFreeDistanceAtLeftSide(DonGrp[0].Y, DonGrp[1].Y) - DonGrp[0].X + 0.2;
			GenerateDrawingBarBoyuna(SNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle);
			if (Sonuclar.bars[13].HasSection()) { // 4' donatısı varsa
				int BNo = 13;
				// Bar 13 is drawn 0.2 right of bar 4.
				DonatiX += 0.2;
				GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle);
			}
			// Bar 15 is first drawn in place and tagged "p15d1". It is then copied by DonatiX, and
			// the entity then last, tagged "p15d2", joins group 15 with the label text and circle.
			if (Sonuclar.bars[15].HasSection()) { // Etriye donatısı varsa
				int BNo = 15;
				var Agt1 = Sonuclar.bars[BNo];
				var BarBp = Sonuclar.bars[BNo].Bounds();
				DonatiX = target.FindFreeDistanceAtLeftSide(BarBp[0].Y, BarBp[1].Y) - BarBp[0].X + 0.2;
				target.ActiveLayer = BarLayer;
				target.ActiveTextStyle = BarTextStyle;
				Sonuclar.DrawDonati(target, -1, BNo);
				target.Entities.Last.AddInf = "p" + BNo + "d1";
				target.Entities.Last.CopyTo(DonatiX, 0);
				target.Entities.Last.AddInf = "p" + BNo + "d2";
				target.Entities.Last.Group = (byte)BNo;
				target.ActiveLayer = BarTextLayer;
				var Con = Sonuclar.bars[BNo].Bounds();
				Con[0].X += DonatiX;
				Con[1].X += DonatiX;
				// Spacing is multiplied by 100 for the label. For example, PozNo 12, 7 bars of
				// diameter 10 at spacing 0.15 and a length of 2.4 give "12  7ø10/15  l=2.4".
				var Metin = Agt1.PozNo + "  " + Agt1.Section.BarCount() + "ø" + Agt1.Section.Diameter + "/" + (Agt1.Section.Spacing() * 100).ToString();
				Metin += "  l=" + Agt1.TotalLength();
				var MtnPnt = new Genel.Vec2(Con[1].X, Con[0].Y - (1.5 * BarTextStyle.Height));
				target.Texts.Add(MtnPnt, Metin);
				// The text is measured and moved left by its width, so it ends at the bar's right
				// bound Con[1].X.
				target.Texts.Last.WidthHeight(out double bx, out double _);
				MtnPnt.X -= bx;
				target.Texts.Last.InsPnt = MtnPnt;
				target.Entities.Last.AddInf = "p" + BNo + "t";
				target.Entities.Last.Group = (byte)BNo;
				// The circle centre is shifted 0.4 heights right and 0.6 heights down from the
				// text start, with a radius of 0.8 text heights.
				MtnPnt.X += BarTextStyle.Height * 0.4;
				MtnPnt.Y -= BarTextStyle.Height * 0.6;
				target.Circles.Add(MtnPnt, BarTextStyle.Height * 0.8f);
				target.Entities.Last.AddInf = "p" + BNo + "c";
				target.Entities.Last.Group = (byte)BNo;
				GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false, false);
			}
		}
		{ // 2. 1 Nolu sol Uçlardaki açıklık donatısı
			double DonatiX = 0;
			const int SNo = 1;
			var DonGrp = Sonuclar.bars[SNo].Bounds();
			DonatiX = target.FindFreeDistanceAtLeftSide(DonGrp[0].Y, DonGrp[1].Y) - DonGrp[0].X + 0.2;
			GenerateDrawingBarBoyuna(SNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false);
			if (Sonuclar.bars[11].HasSection()) { // 2' donatısı varsa
				int BNo = 11;
				// Bar 11 is drawn 0.2 left of bar 1.
				DonatiX -= 0.2;
				GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false);
			}
			if (Sonuclar.bars[RealPoints].HasSection()) { // 3' donatısı varsa
				int BNo = RealPoints;
				// This step is relative to the current DonatiX. With bar 11 present, this bar
				// returns to bar 1's offset. Without bar 11, it lands 0.2 right of bar 1.
				DonatiX += 0.2;
				GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false);
			}
			if (Sonuclar.bars[14].HasSection()) { // Etriye donatısı
				int BNo = 14;
				var Agt1 = Sonuclar.bars[BNo];
				// Unlike bar 15, bar 14 takes its free distance over the Y range of points 1 to 9
				// and adds 0.1. Its label sits 1.4 heights below the bar.
				DonatiX = target.FindFreeDistanceAtLeftSide(Points[1].Y, Points[9].Y) - Sonuclar.bars[BNo].Bounds()[0].X + 0.1;
				target.ActiveLayer = BarLayer;
				target.ActiveTextStyle = BarTextStyle;
				Sonuclar.DrawDonati(target, -1, BNo);
				target.Entities.Last.AddInf = "p" + BNo + "d1";
				target.Entities.Last.CopyTo(DonatiX, 0);
				target.Entities.Last.AddInf = "p" + BNo + "d2";
				target.Entities.Last.Group = (byte)BNo;
				target.ActiveLayer = BarTextLayer;
				var Con = Sonuclar.bars[BNo].Bounds();
				Con[0].X += DonatiX;
				Con[1].X += DonatiX;
				var Metin = Agt1.PozNo + "  " + Agt1.Section.BarCount() + "ø" + Agt1.Section.Diameter + "/" + (Agt1.Section.Spacing() * 100).ToString();
				Metin += "  l=" + Agt1.TotalLength();
				var MtnPnt = new Genel.Vec2(Con[1].X, Con[0].Y - (1.4 * BarTextStyle.Height));
				target.Texts.Add(MtnPnt, Metin);
				target.Texts.Last.WidthHeight(out double bx, out double _);
				MtnPnt.X -= bx;
				target.Texts.Last.InsPnt = MtnPnt;
				target.Entities.Last.AddInf = "p" + BNo + "t";
				target.Entities.Last.Group = (byte)BNo;
				MtnPnt.X += BarTextStyle.Height * 0.4;
				MtnPnt.Y -= BarTextStyle.Height * 0.6;
				target.Circles.Add(MtnPnt, BarTextStyle.Height * 0.8f);
				target.Entities.Last.AddInf = "p" + BNo + "c";
				target.Entities.Last.Group = (byte)BNo;
				// CutTextStyle is left active for the last call, which passes true and false.
				target.ActiveTextStyle = CutTextStyle;
				GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(DonatiX, 0), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, true, false);
			}
		}
		{ // Üst Boyuna donatlar
			const int BNo = 3;
			var DonGrp = Sonuclar.bars[BNo].Bounds();
			// Bars 3 and 2 are shifted down so that their top bound DonGrp[1].Y sits 0.2 below the
			// bottom free distance over their X range.
			var DonatiY = target.FindFreeDistanceAtBottomSide(DonGrp[0].X, DonGrp[1].X) - DonGrp[1].Y - 0.2;
			GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(0, DonatiY), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle);
		}
		{ // Alt Boyuna donatlar
			const int BNo = 2;
			var DonGrp = Sonuclar.bars[BNo].Bounds();
			var DonatiY = target.FindFreeDistanceAtBottomSide(DonGrp[0].X, DonGrp[1].X) - DonGrp[1].Y - 0.2;
			GenerateDrawingBarBoyuna(BNo, new Genel.Vec2(0, DonatiY), target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false);
		}
		{ // Üst yan donatı
			if (Sonuclar.bars[5].HasSection()) { // Üst yan donatı
				int BNo = 5;
				var Agt1 = Sonuclar.bars[BNo];
				var BarBp = Sonuclar.bars[BNo].Bounds();
				// Bar 5 is offset right of the left free distance over Y -5 to -0.2 plus 1, and
				// down by its top bound plus 0.2. Only its label and circle are added here; the
				// bar itself comes from the final call with MuOfs.
				var DonatiX = target.FindFreeDistanceAtLeftSide(-5, -0.2) - BarBp[0].X + 1;
				var MuOfs = new Genel.Vec2(DonatiX, -BarBp[1].Y - 0.2);
				target.ActiveLayer = BarLayer;
				target.ActiveLayer = BarTextLayer;
				target.ActiveTextStyle = BarTextStyle;
				var Metin = Agt1.PozNo + "  " + Agt1.Section.BarCount() + "ø" + Agt1.Section.Diameter + "/" + (Agt1.Section.Spacing() * 100).ToString();
				Metin += "  l=" + Agt1.TotalLength();
				var MtnPnt = new Genel.Vec2(BarBp[1].X, BarBp[0].Y - (1.5 * BarTextStyle.Height)) + MuOfs;
				target.Texts.Add(MtnPnt, Metin);
				target.Texts.Last.WidthHeight(out double bx, out double _);
				MtnPnt.X -= bx;
				target.Texts.Last.InsPnt = MtnPnt;
				target.Entities.Last.AddInf = "p" + BNo + "t";
				target.Entities.Last.Group = (byte)BNo;
				MtnPnt.X += BarTextStyle.Height * 0.3;
				MtnPnt.Y -= BarTextStyle.Height * 0.5;
				target.Circles.Add(MtnPnt, BarTextStyle.Height * 0.8f);
				target.Entities.Last.AddInf = "p" + BNo + "c";
				target.Entities.Last.Group = (byte)BNo;
				GenerateDrawingBarBoyuna(BNo, MuOfs, target, BarLayer, BarTextLayer, BarTextStyle, CutTextStyle, false, false);
			}
		}

		// Metraj tablosu

		var UerStr = (Sonuclar.bars[6].Section.DiameterMeters() * 0.7);
		var TarStr = (Sonuclar.bars[7].Section.DiameterMeters() * 0.7);
		foreach (var i in Sonuclar.ties) {
			// Each tie must have exactly four points, or the drawing stops with ArgumentException.
			if (i.Points.Count != 4) { throw new ArgumentException(); }
			var RawPoints = Genel.Vec2.FromPointFArr(i.Points);
			// RawPoints[1] + IctenMes equals RawPoints[0], and RawPoints[2] + DistenMes equals
			// RawPoints[3]. So the shape runs from point 0, bends around point 1 at 225, 180, 135
			// and 90 degrees, bends around point 2 at 90, 45, 0 and 315 degrees, and ends at point
			// 3.
			var IctenMes = RawPoints[0] - RawPoints[1];
			var DistenMes = RawPoints[3] - RawPoints[2];
			target.PoliLines.Add(false);
			target.PoliLines.Last.Append(RawPoints[1] + IctenMes);
			target.PoliLines.Last.Append(RawPoints[1] + new Genel.Vec2(225.0 * Genel.Vec2.Dgr2Rad) * UerStr);
			target.PoliLines.Last.Append(RawPoints[1] + new Genel.Vec2(180 * Genel.Vec2.Dgr2Rad) * UerStr);
			target.PoliLines.Last.Append(RawPoints[1] + new Genel.Vec2(135 * Genel.Vec2.Dgr2Rad) * UerStr);
			target.PoliLines.Last.Append(RawPoints[1] + new Genel.Vec2(0, UerStr));

			target.PoliLines.Last.Append(RawPoints[2] + new Genel.Vec2(0, TarStr));
			target.PoliLines.Last.Append(RawPoints[2] + new Genel.Vec2(Math.PI / 4) * TarStr);
			target.PoliLines.Last.Append(RawPoints[2] + new Genel.Vec2(TarStr, 0));
			target.PoliLines.Last.Append(RawPoints[2] + new Genel.Vec2(315 * Genel.Vec2.Dgr2Rad) * TarStr);
			target.PoliLines.Last.Append(RawPoints[2] + DistenMes);
		}


		// Kapak çerçevesi
		{
			// The schedule frame starts 0.3 past the left free distance over Y -100 to 100, at the
			// height of point 9.
			OffSet = new Genel.Vec2(target.FindFreeDistanceAtLeftSide(-100, 100) + 0.3, Points[9].Y);
			GenerateDrawMetrajCerceve(target, Points, OffSet);
			// KapPnt starts from the last text in target, moved to the frame's X and 0.4 lower.
			// Rows are 1.8 active text heights apart.
			if (Sonuclar.ties.Length > 0) {
				var KapPnt = target.Texts.Last.InsPnt;
				var KapRPnt = target.ActiveTextStyle.Height * 1.8;
				KapPnt.X = OffSet.X;
				KapPnt.Y -= 0.4;
				// The sketch has four vertices. Koord[1] and Koord[2] are its upper corners, and
				// they carry the first tie's segment 1 length rotated to 315 and 45 degrees, with
				// "b" placed 0.15 above their midpoint.
				target.PoliLines.Add(false);
				target.PoliLines.Last.Append(KapPnt.X + 1, KapPnt.Y);
				target.PoliLines.Last.AppendDelta(-0.1, 0.1);
				target.PoliLines.Last.AppendDelta(0.7, 0);
				target.PoliLines.Last.AppendDelta(-0.1, -0.1);
				target.Entities.Last.Layer = BarLayer;
				target.ActiveLayer = BarTextLayer;
				var DonCap = Sonuclar.ties[0].SegmentLength(1).ToString();
				target.Texts.Add(target.PoliLines.Last.Koord[1] - new Genel.Vec2(0.1, 0), DonCap);
				target.Texts.Last.Rotate(target.Texts.Last.InsPnt.X + target.Texts.Last.DrawingHeight * 0.5,
					target.Texts.Last.InsPnt.Y - target.Texts.Last.DrawingHeight * 0.5, Genel.Vec2.Dgr2Rad * 315);
				target.Texts.Last.Move(0.05, -0.06);
				target.Texts.Add((target.PoliLines.Last.Koord[1] + target.PoliLines.Last.Koord[2]) * 0.5 + new Genel.Vec2(0, 0.15), "b");
				target.Texts.Add(target.PoliLines.Last.Koord[2], DonCap);
				target.Texts.Last.Rotate(target.Texts.Last.InsPnt.X + target.Texts.Last.DrawingHeight * 0.5,
					target.Texts.Last.InsPnt.Y - target.Texts.Last.DrawingHeight * 0.5, Genel.Vec2.Dgr2Rad * 45);
				target.Texts.Last.Move(0, -0.02);

				target.Texts.Add(KapPnt, Dil.Crosstie);
				var KapTxtYuk = target.Texts.Last.InsPnt.Y - KapRPnt;

				var KapSap = 0.04;
				// Each row line is drawn 0.04 above its text baseline, from 0.04 left of the frame
				// to 2.5 right of it. The columns start at 0, 1.1 and 2.
				target.Lines.Add(KapPnt.X - KapSap, KapTxtYuk + KapSap, KapPnt.X + 2.5, KapTxtYuk + KapSap);
				target.Texts.Add(KapPnt.X, KapTxtYuk, Dil.Mark);
				target.Texts.Add(KapPnt.X + 1.1, KapTxtYuk, "b (cm)");
				target.Texts.Add(KapPnt.X + 2, KapTxtYuk, "T (cm)");
				// Only ties with a Section get a row, so there can be fewer rows than ties. A
				// closing line is drawn one pitch below the last row.
				for (int i = 0; i < Sonuclar.ties.Length; i++) {
					if (Sonuclar.ties[i].Section != null) {
						KapTxtYuk -= KapRPnt;
						target.Texts.Add(KapPnt.X, KapTxtYuk, Sonuclar.ties[i].PozNo.ToString());
						DonCap = Sonuclar.ties[i].SegmentLength(2).ToString();
						target.Texts.Add(KapPnt.X + 1.1, KapTxtYuk, DonCap);
						DonCap = Sonuclar.ties[i].TotalLength().ToString();
						target.Texts.Add(KapPnt.X + 2, KapTxtYuk, DonCap);
						target.Lines.Add(KapPnt.X - KapSap, KapTxtYuk + KapSap, KapPnt.X + 2.5, KapTxtYuk + KapSap);
					}
				}
				KapTxtYuk -= KapRPnt;
				target.Lines.Add(KapPnt.X - KapSap, KapTxtYuk + KapSap, KapPnt.X + 2.5, KapTxtYuk + KapSap);
			}
		}
	}
	/// <summary>
	/// Missing arguments are filled in as a null EkBilgi and a ContFlag of 0 by this and the next
	/// two overloads, which all end in the four-argument version.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Genel.Vec2[] SekilCiz(System.Drawing.Graphics g, SekilTuru MyType) {
		object o = null;
		return SekilCiz(g, MyType, ref o);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Genel.Vec2[] SekilCiz(System.Drawing.Graphics g, SekilTuru MyType, ref object MyO) {
		return SekilCiz(g, MyType, ref MyO, 0);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Genel.Vec2[] SekilCiz(System.Drawing.Graphics g, SekilTuru MyType, int ContFlag) {
		object o = null;
		return SekilCiz(g, MyType, ref o, ContFlag);
	}
	/// <summary>
	/// The base view is always drawn first. An unsolved wall gets a red message and a one-element
	/// array holding a default Vec2. In Debugging mode DrawView runs outside the try, so its
	/// exceptions reach the caller. Otherwise, any exception redraws the base view, writes an error
	/// message and returns the same one-element array.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override Genel.Vec2[] SekilCiz(System.Drawing.Graphics g, SekilTuru MyType, ref object EkBilgi, int ContFlag) {
		base.SekilCiz(g, MyType, ref EkBilgi, ContFlag);
		if (Sonuclar.solved == false) {
			g.DrawString(Dil.Thesystemisunsolvable, new Font("Arial", 12), Brushes.Red, 10, 10);
			return new Genel.Vec2[1];
		}
		if (Genel.Arayuz.Debugging) { return DrawView(g, MyType, ref EkBilgi, ContFlag); }
		try {
			return DrawView(g, MyType, ref EkBilgi, ContFlag);
		} catch {
			base.SekilCiz(g, MyType, ref EkBilgi, ContFlag);
			g.DrawString(Dil.Anerroroccuredpleasecheckwalldimensions, new Font("Arial", 12), Brushes.Red, 10, 10);
			return new Genel.Vec2[1];
		}
	}
}
}

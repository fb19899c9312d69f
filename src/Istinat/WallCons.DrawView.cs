/*
 * Draws one of four views of a retaining-wall section onto a Graphics surface, picked by viewType:
 * a dimensioned geometry sketch, a pressure-diagram drawing built in an nDrawing.DrawingBase, a
 * slip-circle stability sketch, or a reinforcement sketch with a bar table. Every view reads the
 * shared GeomPnts array, which is used from index 1, and the last three also read Sonuclar. The
 * geometry, slip-circle and reinforcement views fit their extent into the clip bounds with a y-up
 * world transform. They then repeatedly convert points to page coordinates, save the state into
 * AdjGrStOut, reset the transform to draw fills and fixed-size text, and restore. The target
 * argument switches screen styling (colored fills, hints) against a plain variant (target 1), and
 * target 0 adds the bar table.
 */
namespace Istinat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Genel;
    using Istinat.Optim.Services;

    public partial class WallCons : WallGen
    {
        /// <summary>
        /// Runs inside a WallCons instance that already holds its geometry in GeomPnts and its
        /// results in Sonuclar. The labels argument is only read by the Reinforcement view, which
        /// casts it to a Label array, so any other object type fails there. The returned array has
        /// ten entries; only the pressure view writes anything into it (entry 0), and the
        /// slip-circle view returns a one-element array when no safety factor is available.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vec2[] DrawView(Graphics graphics, WallGen.SekilTuru viewType, ref object labels, int target)
        {
            // Text is drawn after ResetTransform, so this font keeps the same on-screen size
            // whatever drawing scale a view chooses.
            Font font = new Font("Arial", 12f);
            double width = 0.0;
            double height = 0.0;
            double scale = 0.0;
            // Read before any transform is applied, so these are the raw clip sizes that the
            // fit-to-area scale is computed from.
            double areaWidth = graphics.VisibleClipBounds.Width;
            double areaHeight = graphics.VisibleClipBounds.Height;
            double startX = 0.0;
            double startY = 0.0;
            double endX = 0.0;
            double endY = 0.0;
            double offsetX;
            double offsetY;
            // Only element 0 is ever filled, by the Pressure case with the drawing scale and value
            // scale; callers of the other views receive zeroed vectors.
            Vec2[] result = new Vec2[10];
            // These pen defaults are replaced in the Geometry and SlipCircle views by pens whose
            // width is divided by the view scale.
            Pen circlePen = new Pen(Brushes.Red);
            Pen linePen = new Pen(Brushes.Black);
            Pen waterPen = new Pen(Brushes.Black);
            // The arrow pen is used only in the slip-circle view, after ResetTransform, so its
            // width of 8 is in device units and the ArrowAnchor end cap puts the head at the
            // second point of each DrawLine call.
            Pen arrowPen = new Pen(Brushes.Black, 8f);
            arrowPen.EndCap = LineCap.ArrowAnchor;
            // The hatched brush fills the wall body in the Geometry, Pressure and SlipCircle
            // views; its transparent background lets the water tint under it show through.
            Brush wallBrush = new HatchBrush(HatchStyle.DashedUpwardDiagonal, Color.Gray, Color.Transparent);
            // An alpha of 20 keeps the water band faint so the wall and diagrams stay readable on
            // top of it.
            Brush waterBrush = new SolidBrush(Color.FromArgb(20, Color.Blue));
            Pen outlinePen;
            switch (viewType)
            {
                case WallGen.SekilTuru.Geometry:
                    // The horizontal extent adds three DT to Lt as a margin; the vertical extent
                    // runs from point 3 up to the higher of points 25 and 9 plus 2·DT.
                    width = Lt + 3.0 * DT;
                    height = -GeomPnts[3].Y + Math.Max(GeomPnts[25].Y, GeomPnts[9].Y) + 2.0 * DT;
                    // Keeps at least 3·DT of room above point 9. Example: Y3 = -0.5, Y9 = 4, Y25 =
                    // 4.2, DT = 0.4 gives height 0.5 + 4.2 + 0.8 = 5.5 and minHeight 0.5 + 4 + 1.2
                    // = 5.7, so height becomes 5.7.
                    double minHeight = -GeomPnts[3].Y + GeomPnts[9].Y + 3.0 * DT;
                    if (height < minHeight)
                    {
                        height = minHeight;
                    }
                    // The smaller of the two ratios wins so both dimensions fit. Example: an 800 ×
                    // 600 area with width 5 and height 5.7 gives 160 against 105.3, so scale is
                    // 105.3, then 94.7 after the 10% margin below.
                    if (areaWidth / width < areaHeight / height)
                    {
                        scale = areaWidth / width;
                    }
                    else
                    {
                        scale = areaHeight / height;
                    }
                    scale *= 0.9;
                    // Dividing by scale makes these strokes come out about one (or three) pixel
                    // wide once the world transform multiplies every length by scale.
                    circlePen = new Pen(Brushes.Red, (float)(1.0 / scale));
                    linePen = new Pen(Brushes.Black, (float)(1.0 / scale));
                    outlinePen = new Pen(Brushes.Black, (float)(3.0 / scale));
                    waterPen = new Pen(Brushes.Blue, (float)(1.0 / scale));
                    graphics.TranslateTransform(0f, graphics.VisibleClipBounds.Height);
                    graphics.ScaleTransform((float)scale, -(float)scale);
                    // VisibleClipBounds is read after the scale, so it comes back in world units,
                    // which is why it can be mixed directly with the world-sized width and height
                    // to centre the sketch.
                    offsetX = graphics.VisibleClipBounds.Width / 2f - width / 2.0;
                    offsetY = graphics.VisibleClipBounds.Height / 2f - height / 2.0 + Hd + DT;
                    graphics.TranslateTransform((float)offsetX, (float)offsetY);
                    AdjGrStOut = graphics.Save();
                    // Indices 0 to 10 take points 1 to 11 and index 11 takes point RealPoints, so
                    // RealPoints must be at least 12; any slots past 11 keep their default (0, 0)
                    // and join the polygon.
                    PointF[] outline = new PointF[RealPoints];
                    outline[0] = GeomPnts[1];
                    outline[1] = GeomPnts[2];
                    outline[2] = GeomPnts[3];
                    outline[3] = GeomPnts[4];
                    outline[4] = GeomPnts[5];
                    outline[5] = GeomPnts[6];
                    outline[6] = GeomPnts[7];
                    outline[7] = GeomPnts[8];
                    outline[8] = GeomPnts[9];
                    outline[9] = GeomPnts[10];
                    outline[10] = GeomPnts[11];
                    outline[11] = GeomPnts[RealPoints];
                    // The outline is turned into page coordinates while the world transform is
                    // still active, so after ResetTransform the same polygon can be filled and
                    // stroked in device space.
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, outline);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    // With target 1 the wall is outlined only, without the hatch fill.
                    if (target != 1)
                    {
                        graphics.FillPolygon(wallBrush, outline);
                    }
                    graphics.DrawPolygon(outlinePen, outline);
                    // Restoring the state saved just before the reset brings the world transform
                    // back for the world-unit drawing that follows.
                    graphics.Restore(AdjGrStOut);
                    // Offsets expressed in pixels are converted to world units. At scale 94.7 the
                    // 50-pixel offset becomes about 0.53 and the 10-pixel tick about 0.11.
                    float offset = (float)(50.0 / scale);
                    float tick = (float)(10.0 / scale);
                    // The level marker for points 20 and 21 is drawn only when point 20 lies
                    // strictly between points 4 and 25 in height and the segment 20–21 is not
                    // vertical.
                    if (GeomPnts[20].Y > GeomPnts[4].Y && GeomPnts[20].Y < GeomPnts[25].Y && GeomPnts[20].X != GeomPnts[21].X)
                    {
                        graphics.DrawLine(linePen, GeomPnts[20], GeomPnts[21]);
                        PointF middle = MyM.OrtaNokta(GeomPnts[20], GeomPnts[21]);
                        // A small triangle whose apex sits on the midpoint of 20–21 and whose base
                        // is 1.5 ticks higher, two ticks wide, in y-up world coordinates.
                        PointF[] levelMark = new PointF[3]
                        {
                            middle,
                            new PointF(middle.X - tick, middle.Y + 1.5f * tick),
                            new PointF(middle.X + tick, middle.Y + 1.5f * tick)
                        };
                        // The matching zero-level triangle sits at y = 0, half an offset to the
                        // left of x = 0.
                        PointF[] zeroMark = new PointF[3]
                        {
                            new PointF(-offset / 2f, 0f),
                            new PointF(-tick - offset / 2f, 1.5f * tick),
                            new PointF(tick - offset / 2f, 1.5f * tick)
                        };
                        // Both triangles go to page coordinates so they can be filled and labelled
                        // after the reset with pixel-sized text.
                        graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, levelMark);
                        graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, zeroMark);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        graphics.FillPolygon(Brushes.Black, levelMark);
                        graphics.FillPolygon(Brushes.Black, zeroMark);
                        // In page coordinates y grows downward, so subtracting 1.5 font heights
                        // moves each label anchor above its triangle.
                        levelMark[1].Y -= 1.5f * font.Height;
                        zeroMark[1].Y -= 1.5f * font.Height;
                        // The level of point 20 is converted from SI to the display unit and
                        // rounded by Bir.Round4 before it is printed.
                        string levelText = Bir.Round4(Units.FromSI(GeomPnts[20].Y, Units.DimensionEnum.Length)).ToString();
                        graphics.DrawString(levelText, font, Brushes.Black, levelMark[1]);
                        graphics.DrawString("0", font, Brushes.Black, zeroMark[1]);
                        // Each leader runs from the triangle apex up to the bottom edge of its
                        // text, which is the anchor Y plus one font height.
                        graphics.DrawLine(Pens.Black, levelMark[0].X, levelMark[0].Y, levelMark[0].X, levelMark[1].Y + font.Height);
                        graphics.DrawLine(Pens.Black, zeroMark[0].X, zeroMark[0].Y, zeroMark[0].X, zeroMark[1].Y + font.Height);
                        graphics.Restore(AdjGrStOut);
                    }
                    // These two reference lines stay in world units and use the 1/scale pen.
                    graphics.DrawLine(linePen, GeomPnts[24], GeomPnts[25]);
                    graphics.DrawLine(linePen, GeomPnts[18], GeomPnts[19]);
                    // The first vertical dimension sits 1.5 offsets (75 pixels) left of point 1
                    // and spans from point 1 up to point 18, labelled with HT2.
                    PointF dimStart = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[1].Y);
                    PointF dimEnd = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[18].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(HT2, Units.DimensionEnum.Length).ToString(), font);
                    // Dimensions on the right side sit one offset right of points 6 and 7; the
                    // second one labels the height difference between points 24 and 7.
                    dimStart = new PointF(GeomPnts[6].X + offset, GeomPnts[6].Y);
                    dimEnd = new PointF(GeomPnts[6].X + offset, GeomPnts[7].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(DT, Units.DimensionEnum.Length).ToString(), font);
                    dimStart = new PointF(GeomPnts[7].X + offset, GeomPnts[7].Y);
                    dimEnd = new PointF(GeomPnts[7].X + offset, GeomPnts[24].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Bir.Round4(Units.FromSI(GeomPnts[24].Y - GeomPnts[7].Y, Units.DimensionEnum.Length)), font);
                    // The extra dimension from point 24 to point 9 is skipped when they share a
                    // height, which would give a zero-length dimension.
                    if (GeomPnts[24].Y != GeomPnts[9].Y)
                    {
                        dimStart = new PointF(GeomPnts[7].X + offset, GeomPnts[24].Y);
                        dimEnd = new PointF(GeomPnts[7].X + offset, GeomPnts[9].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Bir.Round4(Units.FromSI(GeomPnts[9].Y - GeomPnts[24].Y, Units.DimensionEnum.Length)), font);
                    }
                    // The HO dimension only appears when point 11 is above point 13; it hugs point
                    // 11 at a third of the offset.
                    if (GeomPnts[11].Y - GeomPnts[13].Y > 0f)
                    {
                        dimStart = new PointF(GeomPnts[11].X + offset / 3f, GeomPnts[11].Y);
                        dimEnd = new PointF(GeomPnts[11].X + offset / 3f, GeomPnts[13].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(HO, Units.DimensionEnum.Length).ToString(), font);
                    }
                    // With DisVar set, three more dimensions are drawn: HD on the left, DD across
                    // points 3–4 and, when A4 is positive, A4 across points 1–2, both at
                    // mid-height of points 2 and 3.
                    if (DisVar)
                    {
                        dimStart = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[1].Y);
                        dimEnd = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[3].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(HD, Units.DimensionEnum.Length).ToString(), font);
                        PointF keyStart = new PointF(GeomPnts[3].X, (GeomPnts[2].Y + GeomPnts[3].Y) / 2f);
                        PointF keyEnd = new PointF(GeomPnts[4].X, keyStart.Y);
                        EskiGenel.DrawDimLine(graphics, linePen, keyStart, keyEnd, tick, 1, Units.FromSI(DD, Units.DimensionEnum.Length).ToString(), font);
                        if (A4 > 0.0)
                        {
                            dimStart = new PointF(GeomPnts[1].X, keyStart.Y);
                            dimEnd = new PointF(GeomPnts[2].X, keyStart.Y);
                            EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(A4, Units.DimensionEnum.Length).ToString(), font);
                        }
                    }
                    if (A1 > 0.0)
                    {
                        // The A1 dimension line sits a third of the way from point 1 toward point
                        // RealPoints. Example: Y1 = 0 and Y of RealPoints = 0.6 gives y = 0.2; DP2
                        // continues on the same line from point 11 to point 8.
                        dimStart = new PointF(GeomPnts[1].X, (GeomPnts[RealPoints].Y + GeomPnts[1].Y * 2f) / 3f);
                        dimEnd = new PointF(GeomPnts[11].X, dimStart.Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(A1, Units.DimensionEnum.Length).ToString(), font);
                        dimStart.X = GeomPnts[11].X;
                        dimEnd.X = GeomPnts[8].X;
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(DP2, Units.DimensionEnum.Length).ToString(), font);
                    }
                    // The overall LT dimension runs beneath the lowest part, 1.3 ticks under point
                    // 3.
                    dimStart = new PointF(GeomPnts[1].X, GeomPnts[3].Y - 1.3f * tick);
                    dimEnd = new PointF(GeomPnts[6].X, dimStart.Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(LT, Units.DimensionEnum.Length).ToString(), font);
                    // The base dimensions sit one tick above the higher of points 9 and 25, but no
                    // lower than one offset above point 9. Example: Y9 = 4, Y25 = 4.2, tick 0.11,
                    // offset 0.53 gives 4.31, raised to 4.53.
                    PointF baseStart = new PointF(GeomPnts[1].X, Math.Max(GeomPnts[9].Y, GeomPnts[25].Y) + tick);
                    if (baseStart.Y < GeomPnts[9].Y + offset)
                    {
                        baseStart.Y = GeomPnts[9].Y + offset;
                    }
                    dimEnd = new PointF(GeomPnts[10].X, baseStart.Y);
                    // A3 and DP1 are chained on the same line: point 1 to point 10, then point 10
                    // to point 9.
                    EskiGenel.DrawDimLine(graphics, linePen, baseStart, dimEnd, tick, 1, Units.FromSI(A3, Units.DimensionEnum.Length).ToString(), font);
                    dimStart = new PointF(GeomPnts[10].X, baseStart.Y);
                    dimEnd = new PointF(GeomPnts[9].X, baseStart.Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Units.FromSI(DP1, Units.DimensionEnum.Length).ToString(), font);
                    // The angle text is placed only for a positive SANG and when point 9 plus one
                    // offset still lies left of point 7, which leaves room for the label.
                    if (SANG > 0.0 && GeomPnts[9].X + offset < GeomPnts[7].X)
                    {
                        PointF[] anglePoint = new PointF[1]
                        {
                            MyM.OrtaNokta(GeomPnts[24], GeomPnts[25])
                        };
                        // The label is anchored at the midpoint of points 24 and 25, converted to
                        // page coordinates so the text is not scaled.
                        graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, anglePoint);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        string angleText = Bir.Round4(Units.FromSI(sAng, Units.DimensionEnum.Angle)).ToString();
                        // A degree sign is appended only when the angle display unit is degrees.
                        if (Units.angle == Units.AngleEnum.degree)
                        {
                            angleText += "°";
                        }
                        graphics.DrawString(angleText, font, Brushes.Black, anglePoint[0]);
                        graphics.Restore(AdjGrStOut);
                    }
                    break;
                case WallGen.SekilTuru.Pressure:
                    // This view does not transform the graphics itself; it collects the wall and
                    // the diagrams as shapes in world coordinates and leaves fitting to
                    // SetVisibleArea.
                    nDrawing.DrawingBase drawing = new nDrawing.DrawingBase();
                    nDrawing.Layer layer = drawing.Layers.Add("Siyah");
                    layer.Color = 0;
                    // Text height is one fiftieth of the vertical span from point 1 to point 10.
                    drawing.TextStyles[0].Height = (float)(GeomPnts[10].Y - GeomPnts[1].Y) / 50f;
                    drawing.ActiveLayer = layer;
                    drawing.PoliLines.Add();
                    // The wall outline takes every point from 1 to RealPoints and is closed and
                    // hatched.
                    for (int pointIndex = 1; pointIndex <= RealPoints; pointIndex++)
                    {
                        drawing.PoliLines.Last.Append(GeomPnts[pointIndex]);
                    }
                    drawing.PoliLines.Last.Closed = true;
                    drawing.PoliLines.Last.Brush = wallBrush;
                    // The margin of 7% of the same span is used as extra room at the ground line
                    // ends and as the gap between diagram groups.
                    double margin = 0.07 * (GeomPnts[10].Y - GeomPnts[1].Y);
                    // The value scale is set by the largest end value |V2| among the four main
                    // diagrams; when all four are zero the whole block is skipped, so only the
                    // wall shape is collected, nothing is drawn to graphics and the result stays
                    // zeroed.
                    double maxValue = Math.Abs(Sonuclar.data.PpsMoiYuk1.V2);
                    maxValue = Math.Max(maxValue, Math.Abs(Sonuclar.data.PpsWatYuk.V2));
                    maxValue = Math.Max(maxValue, Math.Abs(Sonuclar.data.PasMoiYuk1.V2));
                    maxValue = Math.Max(maxValue, Math.Abs(Sonuclar.data.PasWatYuk.V2));
                    if (!(maxValue <= 0.0))
                    {
                        // The largest value maps to 80% of the wall width (point 1 to point 6),
                        // drawn toward negative X. Example: width 3 and maxValue 60 give
                        // valueScale = -0.04, so a value of 60 spans -2.4 units.
                        double valueScale = -0.8 * (GeomPnts[6].X - GeomPnts[1].X) / maxValue;
                        Brush earthBrush;
                        Brush earthBrush2;
                        Brush earthBrush3;
                        Brush loadBrush;
                        Brush loadBrush2;
                        Brush curveBrush;
                        Brush curveBrush2;
                        Brush extraBrush;
                        Brush extraBrush2;
                        Brush lastBrush;
                        // Target 1 gets gray hatch patterns; any other target gets
                        // semi-transparent solid colors.
                        if (target == 1)
                        {
                            earthBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Gray, Color.Transparent);
                            earthBrush2 = new HatchBrush(HatchStyle.Cross, Color.Gray, Color.Transparent);
                            earthBrush3 = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Gray, Color.Transparent);
                            loadBrush = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
                            loadBrush2 = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
                            curveBrush = new HatchBrush(HatchStyle.ZigZag, Color.Gray, Color.Transparent);
                            curveBrush2 = new HatchBrush(HatchStyle.NarrowVertical, Color.Gray, Color.Transparent);
                            extraBrush = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
                            extraBrush2 = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
                            lastBrush = new HatchBrush(HatchStyle.Wave, Color.Gray, Color.Transparent);
                        }
                        else
                        {
                            earthBrush = new SolidBrush(Color.FromArgb(130, Color.DarkGoldenrod));
                            earthBrush2 = new SolidBrush(Color.FromArgb(200, Color.DarkGoldenrod));
                            earthBrush3 = new SolidBrush(Color.FromArgb(50, Color.DarkGoldenrod));
                            loadBrush = new SolidBrush(Color.FromArgb(60, Color.Orange));
                            loadBrush2 = new SolidBrush(Color.FromArgb(90, Color.Orange));
                            curveBrush = new SolidBrush(Color.FromArgb(60, Color.Green));
                            curveBrush2 = new SolidBrush(Color.FromArgb(90, Color.Green));
                            extraBrush = new SolidBrush(Color.FromArgb(60, Color.Red));
                            extraBrush2 = new SolidBrush(Color.FromArgb(90, Color.Red));
                            lastBrush = new SolidBrush(Color.FromArgb(50, Color.Blue));
                        }
                        // A ground line at y = 0 from one margin left of the origin to one margin
                        // past point 6; it carries no linetype.
                        drawing.Lines.Add(-margin, 0.0, GeomPnts[6].X + margin, 0.0);
                        drawing.Lines.Last.Linetype = nDrawing.Linetype.None;
                        double baseX = 0.0;
                        // Each diagram is a filled polygon without a stroke, placed at an X
                        // returned by FindFreeDistanceAtLeftSide or AtRightSide. The call is
                        // repeated before each diagram, so every search runs over the shapes
                        // already added.
                        if (Sonuclar.data.PpsMoiYuk1.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush;
                            // Two consecutive pieces form one outline: base at X1, out to V1 and
                            // V2 of the first piece, then V1 and V2 of the second piece, and back
                            // to the base at the second piece's X2. Example with valueScale -0.04:
                            // V1 = 0, V2 = 20 gives a point 0.8 units left of baseX at level X2.
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PpsMoiYuk1.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsMoiYuk1.V1, Sonuclar.data.PpsMoiYuk1.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsMoiYuk1.V2, Sonuclar.data.PpsMoiYuk1.X2);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsMoiYuk2.V1, Sonuclar.data.PpsMoiYuk2.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsMoiYuk2.V2, Sonuclar.data.PpsMoiYuk2.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PpsMoiYuk2.X2);
                        }
                        if (Sonuclar.data.PasMoiYuk1.IsActive())
                        {
                            // The same two-piece outline for the other side, placed by the
                            // right-side search.
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PasMoiYuk1.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasMoiYuk1.V1, Sonuclar.data.PasMoiYuk1.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasMoiYuk1.V2, Sonuclar.data.PasMoiYuk1.X2);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasMoiYuk2.V1, Sonuclar.data.PasMoiYuk2.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasMoiYuk2.V2, Sonuclar.data.PasMoiYuk2.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PasMoiYuk2.X2);
                        }
                        // Single-piece outlines: base, V1 at X1, V2 at X2, back to base.
                        if (Sonuclar.data.PpsBouYuk.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush2;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PpsBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsBouYuk.V1, Sonuclar.data.PpsBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsBouYuk.V2, Sonuclar.data.PpsBouYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PpsBouYuk.X2);
                        }
                        if (Sonuclar.data.PasBouYuk.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush2;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PasBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasBouYuk.V1, Sonuclar.data.PasBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasBouYuk.V2, Sonuclar.data.PasBouYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PasBouYuk.X2);
                        }
                        if (Sonuclar.data.PpsWatYuk.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush3;
                            // The water outline starts shifted by the end value of the matching
                            // Bou diagram. Example: valueScale -0.04, Bou V2 = 10, water V1 = 0,
                            // V2 = 20 gives X values baseX+0.4, baseX+0.4, baseX-0.8 and baseX.
                            drawing.PoliLines.Last.Append(baseX - valueScale * Sonuclar.data.PpsBouYuk.V2, Sonuclar.data.PpsWatYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * (Sonuclar.data.PpsWatYuk.V1 - Sonuclar.data.PpsBouYuk.V2), Sonuclar.data.PpsWatYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PpsWatYuk.V2, Sonuclar.data.PpsWatYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PpsWatYuk.X2);
                        }
                        if (Sonuclar.data.PasWatYuk.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush3;
                            drawing.PoliLines.Last.Append(baseX - valueScale * Sonuclar.data.PasBouYuk.V2, Sonuclar.data.PasWatYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * (Sonuclar.data.PasWatYuk.V1 - Sonuclar.data.PasBouYuk.V2), Sonuclar.data.PasWatYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.PasWatYuk.V2, Sonuclar.data.PasWatYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.PasWatYuk.X2);
                        }
                        // From here each group is placed one margin beyond the free distance found
                        // on the left, and the two diagrams of a group share that baseX, so they
                        // overlap on the same axis.
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Sonuclar.data.QasMoiYuk.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = loadBrush;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QasMoiYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QasMoiYuk.V1, Sonuclar.data.QasMoiYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QasMoiYuk.V2, Sonuclar.data.QasMoiYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QasMoiYuk.X2);
                        }
                        if (Sonuclar.data.QasBouYuk.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = loadBrush2;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QasBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QasBouYuk.V1, Sonuclar.data.QasBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QasBouYuk.V2, Sonuclar.data.QasBouYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QasBouYuk.X2);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Sonuclar.data.PadMoiYuk.IsActive())
                        {
                            // The curve values come from Intg.S1Deger; the levels are spread
                            // evenly from X1 down to X2 over as many steps as values returned.
                            // Example: X1 = 5, X2 = 2 and 11 values give a step of 0.3 and levels
                            // 5, 4.7, … 2.
                            double[] curveValues = Intg.S1Deger(0.0, -(Sonuclar.data.PadMoiYuk.X1 - Sonuclar.data.PadMoiYuk.X2) / Sonuclar.data.PadMoiYuk.V2, 10, -Sonuclar.data.PadMoiYuk.V2, true);
                            double[] curveLevels = new double[curveValues.Length];
                            double curveStep = (Sonuclar.data.PadMoiYuk.X1 - Sonuclar.data.PadMoiYuk.X2) / (curveValues.Length - 1);
                            for (int levelIndex = 0; levelIndex < curveValues.Length; levelIndex++)
                            {
                                curveLevels[levelIndex] = Sonuclar.data.PadMoiYuk.X1 - levelIndex * curveStep;
                            }
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = curveBrush;
                            // Each curve value is multiplied by V1 and the value scale; the
                            // polygon starts at the first curve point rather than at baseX and
                            // closes back to baseX at the last level.
                            double curveFactor = valueScale * Sonuclar.data.PadMoiYuk.V1;
                            for (int valueIndex = 0; valueIndex < curveValues.Length; valueIndex++)
                            {
                                drawing.PoliLines.Last.Append(baseX + curveValues[valueIndex] * curveFactor, curveLevels[valueIndex]);
                            }
                            drawing.PoliLines.Last.Append(baseX, curveLevels[curveValues.Length - 1]);
                        }
                        if (Sonuclar.data.PadBouYuk.IsActive())
                        {
                            // Same construction for the second curve, with its own brush over the
                            // same baseX.
                            double[] curveValues2 = Intg.S1Deger(0.0, -(Sonuclar.data.PadBouYuk.X1 - Sonuclar.data.PadBouYuk.X2) / Sonuclar.data.PadBouYuk.V2, 10, -Sonuclar.data.PadBouYuk.V2, true);
                            double[] curveLevels2 = new double[curveValues2.Length];
                            double curveStep2 = (Sonuclar.data.PadBouYuk.X1 - Sonuclar.data.PadBouYuk.X2) / (curveValues2.Length - 1);
                            for (int levelIndex2 = 0; levelIndex2 < curveValues2.Length; levelIndex2++)
                            {
                                curveLevels2[levelIndex2] = Sonuclar.data.PadBouYuk.X1 - levelIndex2 * curveStep2;
                            }
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = curveBrush2;
                            double curveFactor2 = valueScale * Sonuclar.data.PadBouYuk.V1;
                            for (int valueIndex2 = 0; valueIndex2 < curveValues2.Length; valueIndex2++)
                            {
                                drawing.PoliLines.Last.Append(baseX + curveValues2[valueIndex2] * curveFactor2, curveLevels2[valueIndex2]);
                            }
                            drawing.PoliLines.Last.Append(baseX, curveLevels2[curveValues2.Length - 1]);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Sonuclar.data.QadMoiYuk.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = extraBrush;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QadMoiYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QadMoiYuk.V1, Sonuclar.data.QadMoiYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QadMoiYuk.V2, Sonuclar.data.QadMoiYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QadMoiYuk.X2);
                        }
                        if (Sonuclar.data.QadBouYuk.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = extraBrush2;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QadBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QadBouYuk.V1, Sonuclar.data.QadBouYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.QadBouYuk.V2, Sonuclar.data.QadBouYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.QadBouYuk.X2);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Sonuclar.data.ChYuk.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = lastBrush;
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.ChYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.ChYuk.V1, Sonuclar.data.ChYuk.X1);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Sonuclar.data.ChYuk.V2, Sonuclar.data.ChYuk.X2);
                            drawing.PoliLines.Last.Append(baseX, Sonuclar.data.ChYuk.X2);
                        }
                        // SetVisibleArea is called before anything is painted so that the water
                        // fill below is placed in the coordinates the drawing will use.
                        drawing.SetVisibleArea(graphics);
                        // The water band is filled first so the diagrams paint over it: it spans
                        // the visible width plus one unit on each side and is one visible height
                        // tall, ending at the Y of point 21.
                        if (target != 1 && wl > 0.0)
                        {
                            graphics.FillRectangle(waterBrush, graphics.VisibleClipBounds.X - 1f, GeomPnts[21].Y - graphics.VisibleClipBounds.Height, graphics.VisibleClipBounds.Width + 2f, graphics.VisibleClipBounds.Height);
                        }
                        drawing.ToGraphics(graphics, false, false);
                        // The drawing scale is the reciprocal of CizimOrani; it and the value
                        // scale, flipped back to positive, are handed to callers through result[0]
                        // and to DrawLegend with the ten brushes.
                        scale = 1f / drawing.CizimOrani;
                        valueScale = -valueScale;
                        result[0].X = scale;
                        result[0].Y = valueScale;
                        DrawLegend(graphics, target, font, earthBrush, earthBrush2, earthBrush3, loadBrush, loadBrush2, curveBrush, curveBrush2, extraBrush, extraBrush2, lastBrush, valueScale, scale);
                    }
                    break;
                case WallGen.SekilTuru.SlipCircle:
                    // The default critical circle from the results sets the horizontal extent as
                    // its diameter.
                    double radius = Sonuclar.data.ROverturn;
                    double centerX = Sonuclar.data.TopGocMer.X;
                    double centerY = Sonuclar.data.TopGocMer.Y;
                    width = 2.0 * radius;
                    // The tried points fix the vertical extent, so DenenenNoktalar must hold at
                    // least one point.
                    PointF searchPoint = Sonuclar.data.DenenenNoktalar[0];
                    double topY = searchPoint.Y;
                    searchPoint = Sonuclar.data.DenenenNoktalar[0];
                    double bottomY = searchPoint.Y;
                    foreach (PointF point in Sonuclar.data.DenenenNoktalar)
                    {
                        if (topY < point.Y)
                        {
                            topY = point.Y;
                        }
                        if (bottomY > point.Y)
                        {
                            bottomY = point.Y;
                        }
                    }
                    // The bottom is pushed down to the circle's lowest point when that is lower.
                    // Example: centre Y = 3, radius 6, points between -1 and 8 give bottomY = -3
                    // and height 11.
                    if (bottomY > centerY - radius)
                    {
                        bottomY = centerY - radius;
                    }
                    height = topY - bottomY;
                    if (areaWidth / width < areaHeight / height)
                    {
                        scale = areaWidth / width;
                    }
                    else
                    {
                        scale = areaHeight / height;
                    }
                    // A 2% margin, tighter than the other views.
                    scale *= 0.98;
                    circlePen = new Pen(Brushes.Red, (float)(1.0 / scale));
                    linePen = new Pen(Brushes.Black, (float)(1.0 / scale));
                    waterPen = new Pen(Brushes.Blue, (float)(1.0 / scale));
                    graphics.TranslateTransform(0f, graphics.VisibleClipBounds.Height);
                    graphics.ScaleTransform((float)scale, -(float)scale);
                    // The view is centred horizontally on the circle centre and vertically on the
                    // middle of the point range, in world units as in the geometry view.
                    offsetX = graphics.VisibleClipBounds.Width / 2f - centerX;
                    offsetY = graphics.VisibleClipBounds.Height / 2f - (topY + bottomY) / 2.0;
                    graphics.TranslateTransform((float)offsetX, (float)offsetY);
                    // Debug rendering treats the tried points in groups of nine: each group draws
                    // one circle from its first point, sized by the X gap to its ninth point, so
                    // the list length has to be a multiple of nine.
                    if (Genel.Arayuz.Debugging && target != 1)
                    {
                        // The first circle's pen is (Count + 1) / 9 pixels wide in integer
                        // division and narrows by one for each later group. Example: 90 points
                        // start at width 10.
                        int shadeWidth = (Sonuclar.data.DenenenNoktalar.Count + 1) / 9;
                        for (int searchIndex = 0; searchIndex < Sonuclar.data.DenenenNoktalar.Count; searchIndex += 9)
                        {
                            // The gray level falls from 250 toward 200 across the list, clamped to
                            // 5–250. Example: 90 points at index 45 give 50·46/90 = 25 in integer
                            // math, so shade 225.
                            int shade = 50 * (searchIndex + 1) / Sonuclar.data.DenenenNoktalar.Count;
                            shade = 250 - shade;
                            if (shade > 250)
                            {
                                shade = 250;
                            }
                            if (shade < 5)
                            {
                                shade = 5;
                            }
                            Pen shadePen = new Pen(Color.FromArgb(shade, shade, shade), (float)(shadeWidth / scale));
                            searchPoint = Sonuclar.data.DenenenNoktalar[searchIndex];
                            float ellipseX = searchPoint.X;
                            float ellipseY = searchPoint.Y;
                            searchPoint = Sonuclar.data.DenenenNoktalar[searchIndex + 8];
                            float ellipseSize = searchPoint.X - ellipseX;
                            graphics.DrawEllipse(shadePen, ellipseX, ellipseY, ellipseSize, ellipseSize);
                            shadeWidth--;
                            // From the second group on, a red line joins the fifth point of the
                            // previous group to the fifth point of this one.
                            if (searchIndex > 0)
                            {
                                graphics.DrawLine(circlePen, Sonuclar.data.DenenenNoktalar[searchIndex - 5], Sonuclar.data.DenenenNoktalar[searchIndex + 4]);
                            }
                        }
                    }
                    AdjGrStOut = graphics.Save();
                    double circleX = centerX;
                    double circleY = centerY;
                    double circleRadius = radius;
                    // A user-chosen circle replaces the computed one for drawing and labels when
                    // ToptanGocMerUsrVar is set.
                    if (Sonuclar.data.ToptanGocMerUsrVar)
                    {
                        circleX = Sonuclar.data.TopGocMerUsr.X;
                        circleY = Sonuclar.data.TopGocMerUsr.Y;
                        circleRadius = Sonuclar.data.ROverturnUsr;
                    }
                    PointF[] wallOutline = new PointF[RealPoints];
                    wallOutline[0] = GeomPnts[1];
                    wallOutline[1] = GeomPnts[2];
                    wallOutline[2] = GeomPnts[3];
                    wallOutline[3] = GeomPnts[4];
                    wallOutline[4] = GeomPnts[5];
                    wallOutline[5] = GeomPnts[6];
                    wallOutline[6] = GeomPnts[7];
                    wallOutline[7] = GeomPnts[8];
                    wallOutline[8] = GeomPnts[9];
                    wallOutline[9] = GeomPnts[10];
                    wallOutline[10] = GeomPnts[11];
                    wallOutline[11] = GeomPnts[RealPoints];
                    // Points 24, 19 and 1 and the circle centre are converted alongside the wall
                    // so the ground lines and labels can be drawn in pixels.
                    PointF[] keyPoints = new PointF[4]
                    {
                        GeomPnts[24],
                        GeomPnts[19],
                        GeomPnts[1],
                        new PointF((float)circleX, (float)circleY)
                    };
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, wallOutline);
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, keyPoints);
                    // The water surface lies wl above point 4; only its page Y is used.
                    PointF[] waterLevel = new PointF[1]
                    {
                        new PointF(0f, (float)(GeomPnts[4].Y + wl))
                    };
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, waterLevel);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    // The water tint fills from that level down past the bottom of the area.
                    if (wl > 0.0 && target != 1)
                    {
                        graphics.FillRectangle(waterBrush, -1f, waterLevel[0].Y, (float)(areaWidth + 2.0), (float)(areaHeight + 1.0 - waterLevel[0].Y));
                    }
                    graphics.FillPolygon(wallBrush, wallOutline);
                    graphics.DrawPolygon(Pens.Gray, wallOutline);
                    // The left ground line runs horizontally from just off the left edge to point
                    // 19.
                    PointF groundLeft = default(PointF);
                    PointF groundRight = default(PointF);
                    groundLeft.X = -1f;
                    groundLeft.Y = keyPoints[1].Y;
                    // groundRight is first worked out by NoktaDondur from point 24 and -sAng, then
                    // replaced by the point KesisimLL returns for the line through point 24 and
                    // groundRight against the vertical line x = areaWidth + 1.
                    MyM.NoktaDondur(keyPoints[0], 1f, 0f, -(float)sAng, ref groundRight);
                    MyM.KesisimLL((double)keyPoints[0].X, (double)keyPoints[0].Y, (double)groundRight.X, (double)groundRight.Y, areaWidth + 1.0, 0.0, areaWidth + 1.0, 10.0, ref startX, ref startY, true);
                    groundRight.X = (float)startX;
                    groundRight.Y = (float)startY;
                    graphics.DrawLine(Pens.Gray, groundLeft, keyPoints[1]);
                    graphics.DrawLine(Pens.Gray, groundRight, keyPoints[0]);
                    // The centre label is moved left by its own width and up by its height so it
                    // sits up-left of the centre, and the radius line is written directly beneath
                    // it.
                    string centerText = "C(" + Bir.Round4(Units.FromSI(circleX, Units.DimensionEnum.Length)) + ";" + Bir.Round4(Units.FromSI(circleY, Units.DimensionEnum.Length)) + ")";
                    SizeF textSize = graphics.MeasureString(centerText, font);
                    keyPoints[3].X -= textSize.Width;
                    keyPoints[3].Y -= textSize.Height;
                    graphics.DrawString(centerText, font, Brushes.Black, keyPoints[3]);
                    keyPoints[3].Y += textSize.Height;
                    graphics.DrawString("R = " + Bir.Round4(Units.FromSI(circleRadius, Units.DimensionEnum.Length)), font, Brushes.Black, keyPoints[3]);
                    // The O(0;0) label is placed immediately left of point 1.
                    centerText = "O(0;0)";
                    textSize = graphics.MeasureString(centerText, font);
                    keyPoints[2].X -= textSize.Width;
                    graphics.DrawString(centerText, font, Brushes.Black, keyPoints[2]);
                    graphics.Restore(AdjGrStOut);
                    List<double> sliceAngles = new List<double>();
                    // The safety factor comes from the overall adequacy result, or from the user
                    // circle's own factor with its own slice angles when a user circle is set.
                    double safetyFactor = Sonuclar.adequacy.GlobalFactor;
                    if (Sonuclar.data.ToptanGocMerUsrVar)
                    {
                        sliceAngles = Sonuclar.data.KritikAcilarUsr;
                        safetyFactor = Sonuclar.data.TopGocFSafetyUsr;
                    }
                    else
                    {
                        sliceAngles = Sonuclar.data.KritikAcilar;
                    }
                    // A factor of exactly zero is taken as a failed search: an error message is
                    // drawn at the top left and the method returns at once, so the circle, slices
                    // and factor text are not drawn.
                    if (safetyFactor == 0.0)
                    {
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        graphics.DrawString(Dil.Anerroroccuredpleasecheckwalldimensionsandcontrolpoint, font, Brushes.Red, 10f, 10f);
                        graphics.Restore(AdjGrStOut);
                        return new Vec2[1];
                    }
                    // The circle is drawn in world units with the thin red pen.
                    graphics.DrawEllipse(circlePen, (float)(circleX - circleRadius), (float)(circleY - circleRadius), (float)(2.0 * circleRadius), (float)(2.0 * circleRadius));
                    // endX/endY start at the first slice angle, so the loop's first pass draws a
                    // zero-length chord. With angles a0, a1, a2 the chords are a0–a1 and a1–a2,
                    // and the vertical ±5-pixel ticks land on a0, a1 and, after the loop, a2.
                    MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[0], out endX, out endY);
                    for (int sliceIndex = 1; sliceIndex <= sliceAngles.Count; sliceIndex++)
                    {
                        startX = endX;
                        startY = endY;
                        MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[sliceIndex - 1], out endX, out endY);
                        graphics.DrawLine(linePen, (float)startX, (float)startY, (float)endX, (float)endY);
                        graphics.DrawLine(linePen, (float)startX, (float)(startY + 5.0 / scale), (float)startX, (float)(startY - 5.0 / scale));
                    }
                    graphics.DrawLine(linePen, (float)endX, (float)(endY + 5.0 / scale), (float)endX, (float)(endY - 5.0 / scale));
                    // The circle points at the last and first slice angles are taken again for the
                    // thick radii and arrows drawn in pixels.
                    MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[sliceAngles.Count - 1], out startX, out startY);
                    MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[0], out endX, out endY);
                    PointF[] circlePoints = new PointF[4]
                    {
                        new PointF((float)circleX, (float)circleY),
                        new PointF((float)startX, (float)startY),
                        new PointF((float)endX, (float)endY),
                        new PointF(GeomPnts[24].X, GeomPnts[24].Y)
                    };
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, circlePoints);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    Pen thickPen = new Pen(Brushes.Black, 3f);
                    graphics.DrawLine(thickPen, circlePoints[0], circlePoints[1]);
                    graphics.DrawLine(thickPen, circlePoints[0], circlePoints[2]);
                    // An orange horizontal line is drawn across the full width at the height of
                    // the last slice point.
                    graphics.DrawLine(Pens.Orange, -1f, circlePoints[1].Y, graphics.VisibleClipBounds.Width + 1f, circlePoints[1].Y);
                    PointF arrowStart = new PointF(0f, 0f);
                    // NoktaUzat gives a start point from the circle point and the centre; with the
                    // arrow pen's end cap the head lands on the circle point.
                    MyM.NoktaUzat(circlePoints[1], circlePoints[0], 3.0, ref arrowStart);
                    graphics.DrawLine(arrowPen, arrowStart, circlePoints[1]);
                    MyM.NoktaUzat(circlePoints[2], circlePoints[0], 3.0, ref arrowStart);
                    graphics.DrawLine(arrowPen, arrowStart, circlePoints[2]);
                    PointF slopePoint = default(PointF);
                    // The slope line from point 24 is cut by the vertical line through the last
                    // slice point, and that cut point is joined to the slice point with the thick
                    // pen.
                    MyM.NoktaDondur(circlePoints[3], 1f, 0f, -(float)sAng, ref slopePoint);
                    MyM.KesisimLL((double)circlePoints[3].X, (double)circlePoints[3].Y, (double)slopePoint.X, (double)slopePoint.Y, (double)circlePoints[1].X, 0.0, (double)circlePoints[1].X, 10.0, ref startX, ref startY, true);
                    slopePoint.X = (float)startX;
                    slopePoint.Y = (float)startY;
                    graphics.DrawLine(thickPen, circlePoints[1], slopePoint);
                    graphics.Restore(AdjGrStOut);
                    // The water line is drawn after the restore, so it is in world units at the
                    // level of point 20, from x = -100 to 100.
                    if (wl > 0.0)
                    {
                        graphics.DrawLine(waterPen, -100f, GeomPnts[20].Y, 100f, GeomPnts[20].Y);
                    }
                    // In debug mode every tried point is marked with a 4-pixel dot.
                    if (Genel.Arayuz.Debugging && target != 1)
                    {
                        foreach (PointF debugPoint in Sonuclar.data.DenenenNoktalar)
                        {
                            graphics.FillEllipse(Brushes.DarkSlateGray, debugPoint.X - (float)(2.0 / scale), debugPoint.Y - (float)(2.0 / scale), (float)(4.0 / scale), (float)(4.0 / scale));
                        }
                    }
                    // Target 1 shows the factor of safety in black alone; other targets show it in
                    // blue followed by the click hint, 50 pixels in from the bottom-left corner.
                    if (target == 1)
                    {
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        string safetyText = Dil.Factorofsafety + ": " + Bir.Round4(safetyFactor);
                        graphics.DrawString(safetyText, font, Brushes.Black, 50f, graphics.VisibleClipBounds.Height - 50f);
                        graphics.Restore(AdjGrStOut);
                    }
                    else
                    {
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        string hintText = Dil.Factorofsafety + ": " + Bir.Round4(safetyFactor) + ", " + Dil.clickonthescreentochecknewpointsrightclicktoreturninitialstate;
                        graphics.DrawString(hintText, font, Brushes.Blue, 50f, graphics.VisibleClipBounds.Height - 50f);
                        graphics.Restore(AdjGrStOut);
                    }
                    break;
                case WallGen.SekilTuru.Reinforcement:
                    // The reinforcement view fits Lt by Ht plus 3·dt plus 3·Hd and shifts up by
                    // 2·Hd, with the same y-up transform set-up as the geometry view.
                    width = Lt;
                    height = Ht + 3.0 * dt + 3.0 * Hd;
                    if (areaWidth / width < areaHeight / height)
                    {
                        scale = areaWidth / width;
                    }
                    else
                    {
                        scale = areaHeight / height;
                    }
                    scale *= 0.8999999761581421;
                    graphics.TranslateTransform(0f, graphics.VisibleClipBounds.Height);
                    graphics.ScaleTransform((float)scale, -(float)scale);
                    offsetX = graphics.VisibleClipBounds.Width / 2f - width / 2.0;
                    offsetY = graphics.VisibleClipBounds.Height / 2f - height / 2.0 + 2.0 * Hd;
                    graphics.TranslateTransform((float)offsetX, (float)offsetY);
                    // Bars are drawn in world units, so the 3/scale width gives about three
                    // pixels.
                    Pen barPen = new Pen(Brushes.Gray, (float)(3.0 / scale));
                    // Same twelve-point outline as the other views, filled only when target is not
                    // 1 and outlined in gray.
                    PointF[] sectionOutline = new PointF[RealPoints];
                    sectionOutline[0] = GeomPnts[1];
                    sectionOutline[1] = GeomPnts[2];
                    sectionOutline[2] = GeomPnts[3];
                    sectionOutline[3] = GeomPnts[4];
                    sectionOutline[4] = GeomPnts[5];
                    sectionOutline[5] = GeomPnts[6];
                    sectionOutline[6] = GeomPnts[7];
                    sectionOutline[7] = GeomPnts[8];
                    sectionOutline[8] = GeomPnts[9];
                    sectionOutline[9] = GeomPnts[10];
                    sectionOutline[10] = GeomPnts[11];
                    sectionOutline[11] = GeomPnts[RealPoints];
                    graphics.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, sectionOutline);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    if (target != 1)
                    {
                        graphics.FillPolygon(wallBrush, sectionOutline);
                    }
                    graphics.DrawPolygon(Pens.Gray, sectionOutline);
                    graphics.Restore(AdjGrStOut);
                    // The X values of static points 5 and 1 decide, below, to which side the
                    // detached bar copies are moved.
                    PointF[] staticPoints = StaticPoints(GeomPnts);
                    // Cast from the ref object; in this view labels must hold a Label array.
                    System.Windows.Forms.Label[] barLabels = (System.Windows.Forms.Label[])labels;
                    // Label positions are copied from each bar's TextPos and passed to DrawMark
                    // with the bar index.
                    PointF[] labelPoints = new PointF[Sonuclar.bars.Length];
                    for (int barIndex = 0; barIndex < Sonuclar.bars.Length; barIndex++)
                    {
                        labelPoints[barIndex].X = Sonuclar.bars[barIndex].TextPos.X;
                        labelPoints[barIndex].Y = Sonuclar.bars[barIndex].TextPos.Y;
                    }
                    float anchorLength;
                    float hookLength;
                    // KenetKancaBoy gives anchorLength and hookLength for the bar diameter; these
                    // lengths set how far the detached copies are shifted.
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[1].Section.Diameter, out anchorLength, out hookLength);
                    // Each bar is drawn once in place and once more as a detached copy, with its
                    // mark, inside a saved state; KonsCekDonAdet decides whether bars 11 and
                    // RealPoints join bar 1.
                    Sonuclar.DrawDonati(barPen, graphics, 1);
                    if (EkAyar.KonsCekDonAdet > 1)
                    {
                        Sonuclar.DrawDonati(barPen, graphics, 11);
                    }
                    if (EkAyar.KonsCekDonAdet == 3)
                    {
                        Sonuclar.DrawDonati(barPen, graphics, RealPoints);
                    }
                    AdjGrStOut = graphics.Save();
                    // The copies are lifted by the Y gap from point 1 to point 8 plus 15 pixels
                    // and 0.1, and moved right by anchorLength plus 0.5.
                    graphics.TranslateTransform(anchorLength + 0.5f, (float)(GeomPnts[8].Y - GeomPnts[1].Y + 15.0 / scale) + 0.1f);
                    Sonuclar.DrawDonati(barPen, graphics, 1);
                    DrawMark(graphics, font, barLabels, labelPoints, 1);
                    if (EkAyar.KonsCekDonAdet > 1)
                    {
                        // Translations add up inside the saved state: bar 11's copy moves another
                        // hook right and up, and bar RealPoints' copy then moves two hooks left
                        // and one up, a net (anchor + 0.5 - hook) across.
                        graphics.TranslateTransform(hookLength, hookLength);
                        Sonuclar.DrawDonati(barPen, graphics, 11);
                        DrawMark(graphics, font, barLabels, labelPoints, 11);
                    }
                    if (EkAyar.KonsCekDonAdet == 3)
                    {
                        graphics.TranslateTransform(-2f * hookLength, hookLength);
                        Sonuclar.DrawDonati(barPen, graphics, RealPoints);
                        DrawMark(graphics, font, barLabels, labelPoints, RealPoints);
                    }
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[2].Section.Diameter, out anchorLength, out hookLength);
                    Sonuclar.DrawDonati(barPen, graphics, 2);
                    AdjGrStOut = graphics.Save();
                    // Bar 2's copy moves half the wall width (point 1 to point 6) toward the side
                    // away from static point 5, and down by Hd plus three PasPayi plus one hook.
                    if (staticPoints[5].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                    {
                        graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                    }
                    else
                    {
                        graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                    }
                    Sonuclar.DrawDonati(barPen, graphics, 2);
                    DrawMark(graphics, font, barLabels, labelPoints, 2);
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[3].Section.Diameter, out anchorLength, out hookLength);
                    Sonuclar.DrawDonati(barPen, graphics, 3);
                    AdjGrStOut = graphics.Save();
                    // Bar 3's copy moves half the wall width away from static point 1's side and
                    // up by two hooks.
                    if (staticPoints[1].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                    {
                        graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), 2f * hookLength);
                    }
                    else
                    {
                        graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), 2f * hookLength);
                    }
                    Sonuclar.DrawDonati(barPen, graphics, 3);
                    DrawMark(graphics, font, barLabels, labelPoints, 3);
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[4].Section.Diameter, out anchorLength, out hookLength);
                    Sonuclar.DrawDonati(barPen, graphics, 4);
                    // KonsBasDonAdet above 1 adds bar 13 beside bar 4.
                    if (EkAyar.KonsBasDonAdet > 1)
                    {
                        Sonuclar.DrawDonati(barPen, graphics, 13);
                    }
                    AdjGrStOut = graphics.Save();
                    // Bar 4's copies mirror bar 1's: moved left by anchorLength plus 0.5, and bar
                    // 13's copy one more hook left and up.
                    graphics.TranslateTransform(-anchorLength - 0.5f, (float)(GeomPnts[8].Y - GeomPnts[1].Y + 15.0 / scale + 0.10000000149011612));
                    Sonuclar.DrawDonati(barPen, graphics, 4);
                    DrawMark(graphics, font, barLabels, labelPoints, 4);
                    if (EkAyar.KonsBasDonAdet > 1)
                    {
                        graphics.TranslateTransform(-hookLength, hookLength);
                        Sonuclar.DrawDonati(barPen, graphics, 13);
                        DrawMark(graphics, font, barLabels, labelPoints, 13);
                    }
                    graphics.Restore(AdjGrStOut);
                    if (DisVar)
                    {
                        SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[5].Section.Diameter, out anchorLength, out hookLength);
                        Sonuclar.DrawDonati(barPen, graphics, 5);
                        AdjGrStOut = graphics.Save();
                        // Bar 5's copy moves in the direction opposite to bar 2's for the same
                        // static-point test.
                        if (staticPoints[5].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                        {
                            graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                        }
                        else
                        {
                            graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                        }
                        Sonuclar.DrawDonati(barPen, graphics, 5);
                        DrawMark(graphics, font, barLabels, labelPoints, 5);
                        graphics.Restore(AdjGrStOut);
                    }
                    // Target 0 also writes the bar table in pixels at the bottom-left corner.
                    if (target == 0)
                    {
                        int markCount = IsMiktari.DemirAyrinti.Count;
                        int[] order = new int[markCount];
                        for (int markIndex = 0; markIndex < markCount; markIndex++)
                        {
                            // The numeric Poz values are sorted and then used directly as indices
                            // into DemirAyrinti, so they must run within 0 to Count-1.
                            order[markIndex] = (int)MyM.SayiYap(IsMiktari.DemirAyrinti[markIndex].Poz);
                        }
                        order = MyM.ArraySort(order);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        SizeF lineSize = graphics.MeasureString("I", font);
                        // The total row is two line heights above the bottom and bar rows stack
                        // upward from one line above it, with columns at 0, 50, 100, 150 and 200
                        // pixels. Example: three bars, 15-pixel lines, bottom 600 gives rows at
                        // 555, 540, 525, the header at 510 and the concrete line at 480.
                        PointF totalPoint = new PointF(lineSize.Height, graphics.VisibleClipBounds.Bottom - 2f * lineSize.Height);
                        PointF rowPoint = new PointF(totalPoint.X, totalPoint.Y - lineSize.Height);
                        // Walking the sorted list from the end while moving up leaves the smallest
                        // mark on the top row.
                        for (int row = IsMiktari.DemirAyrinti.Count - 1; row > -1; row--)
                        {
                            int mark = order[row];
                            graphics.DrawString(IsMiktari.DemirAyrinti[mark].Poz, font, Brushes.SteelBlue, rowPoint);
                            int count = IsMiktari.DemirAyrinti[mark].Adet;
                            graphics.DrawString(count.ToString(), font, Brushes.SteelBlue, rowPoint.X + 50f, rowPoint.Y);
                            byte diameter = IsMiktari.DemirAyrinti[mark].Cap;
                            graphics.DrawString(diameter.ToString(), font, Brushes.SteelBlue, rowPoint.X + 100f, rowPoint.Y);
                            double length = IsMiktari.DemirAyrinti[mark].Boy;
                            graphics.DrawString(length.ToString(), font, Brushes.SteelBlue, rowPoint.X + 150f, rowPoint.Y);
                            graphics.DrawString(IsMiktari.DemirAyrinti[mark].AgirlikStr(), font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                            rowPoint.Y -= lineSize.Height;
                        }
                        // The total weight sits under the weight column on the lowest line, below
                        // the bar rows.
                        graphics.DrawString(IsMiktari.TopDemAgirStr(), font, Brushes.SteelBlue, totalPoint.X + 200f, totalPoint.Y);
                        graphics.DrawString(Dil.Mark, font, Brushes.SteelBlue, rowPoint);
                        graphics.DrawString(Dil.Numb_, font, Brushes.SteelBlue, rowPoint.X + 50f, rowPoint.Y);
                        graphics.DrawString(Dil.Diam_, font, Brushes.SteelBlue, rowPoint.X + 100f, rowPoint.Y);
                        graphics.DrawString(Dil.Len_, font, Brushes.SteelBlue, rowPoint.X + 150f, rowPoint.Y);
                        graphics.DrawString(Dil.Weig_, font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                        // A blank line separates the header from the concrete and formwork
                        // quantities written above it.
                        rowPoint.Y -= lineSize.Height;
                        rowPoint.Y -= lineSize.Height;
                        graphics.DrawString(Dil.Conc + ": " + IsMiktari.Beton.ToString(), font, Brushes.SteelBlue, rowPoint);
                        graphics.DrawString(Dil.Formw + ": " + IsMiktari.Kalip.ToString(), font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                        graphics.Restore(AdjGrStOut);
                    }
                    break;
            }
            // The final state is saved into AdjGrStOut before returning; the arrow pen is disposed
            // of here.
            AdjGrStOut = graphics.Save();
            arrowPen.Dispose();
            return result;
        }
    }
}

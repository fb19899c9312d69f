namespace Istinat
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Genel;
    using Units;

    public partial class WallCons : WallGen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vec2[] DrawView(Graphics graphics, WallGen.ViewType viewType, ref object labels, int target)
        {
            Font font = new Font("Arial", 12f);
            double width = 0.0;
            double height = 0.0;
            double scale = 0.0;
            double areaWidth = graphics.VisibleClipBounds.Width;
            double areaHeight = graphics.VisibleClipBounds.Height;
            double startX = 0.0;
            double startY = 0.0;
            double endX = 0.0;
            double endY = 0.0;
            double offsetX;
            double offsetY;
            Vec2[] result = new Vec2[10];
            Pen circlePen = new Pen(Brushes.Red);
            Pen linePen = new Pen(Brushes.Black);
            Pen waterPen = new Pen(Brushes.Black);
            Pen arrowPen = new Pen(Brushes.Black, 8f);
            arrowPen.EndCap = LineCap.ArrowAnchor;
            Brush wallBrush = new HatchBrush(HatchStyle.DashedUpwardDiagonal, Color.Gray, Color.Transparent);
            Brush waterBrush = new SolidBrush(Color.FromArgb(20, Color.Blue));
            Pen outlinePen;
            switch (viewType)
            {
                case WallGen.ViewType.Geometry:
                    width = Lt + 3.0 * DT;
                    height = -GeomPnts[3].Y + Math.Max(GeomPnts[25].Y, GeomPnts[9].Y) + 2.0 * DT;
                    double minHeight = -GeomPnts[3].Y + GeomPnts[9].Y + 3.0 * DT;
                    if (height < minHeight)
                    {
                        height = minHeight;
                    }
                    if (areaWidth / width < areaHeight / height)
                    {
                        scale = areaWidth / width;
                    }
                    else
                    {
                        scale = areaHeight / height;
                    }
                    scale *= 0.9;
                    circlePen = new Pen(Brushes.Red, (float)(1.0 / scale));
                    linePen = new Pen(Brushes.Black, (float)(1.0 / scale));
                    outlinePen = new Pen(Brushes.Black, (float)(3.0 / scale));
                    waterPen = new Pen(Brushes.Blue, (float)(1.0 / scale));
                    graphics.TranslateTransform(0f, graphics.VisibleClipBounds.Height);
                    graphics.ScaleTransform((float)scale, -(float)scale);
                    offsetX = graphics.VisibleClipBounds.Width / 2f - width / 2.0;
                    offsetY = graphics.VisibleClipBounds.Height / 2f - height / 2.0 + Hd + DT;
                    graphics.TranslateTransform((float)offsetX, (float)offsetY);
                    AdjGrStOut = graphics.Save();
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
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, outline);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    if (target != 1)
                    {
                        graphics.FillPolygon(wallBrush, outline);
                    }
                    graphics.DrawPolygon(outlinePen, outline);
                    graphics.Restore(AdjGrStOut);
                    float offset = (float)(50.0 / scale);
                    float tick = (float)(10.0 / scale);
                    if (GeomPnts[20].Y > GeomPnts[4].Y && GeomPnts[20].Y < GeomPnts[25].Y && GeomPnts[20].X != GeomPnts[21].X)
                    {
                        graphics.DrawLine(linePen, GeomPnts[20], GeomPnts[21]);
                        PointF middle = MyM.OrtaNokta(GeomPnts[20], GeomPnts[21]);
                        PointF[] levelMark = new PointF[3]
                        {
                            middle,
                            new PointF(middle.X - tick, middle.Y + 1.5f * tick),
                            new PointF(middle.X + tick, middle.Y + 1.5f * tick)
                        };
                        PointF[] zeroMark = new PointF[3]
                        {
                            new PointF(-offset / 2f, 0f),
                            new PointF(-tick - offset / 2f, 1.5f * tick),
                            new PointF(tick - offset / 2f, 1.5f * tick)
                        };
                        graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, levelMark);
                        graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, zeroMark);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        graphics.FillPolygon(Brushes.Black, levelMark);
                        graphics.FillPolygon(Brushes.Black, zeroMark);
                        levelMark[1].Y -= 1.5f * font.Height;
                        zeroMark[1].Y -= 1.5f * font.Height;
                        string levelText = Bir.Round4(UnitConverter.ToDisplay(GeomPnts[20].Y, UnitConverter.Quantity.Length)).ToString();
                        graphics.DrawString(levelText, font, Brushes.Black, levelMark[1]);
                        graphics.DrawString("0", font, Brushes.Black, zeroMark[1]);
                        graphics.DrawLine(Pens.Black, levelMark[0].X, levelMark[0].Y, levelMark[0].X, levelMark[1].Y + font.Height);
                        graphics.DrawLine(Pens.Black, zeroMark[0].X, zeroMark[0].Y, zeroMark[0].X, zeroMark[1].Y + font.Height);
                        graphics.Restore(AdjGrStOut);
                    }
                    graphics.DrawLine(linePen, GeomPnts[24], GeomPnts[25]);
                    graphics.DrawLine(linePen, GeomPnts[18], GeomPnts[19]);
                    PointF dimStart = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[1].Y);
                    PointF dimEnd = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[18].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(HT2, UnitConverter.Quantity.Length).ToString(), font);
                    dimStart = new PointF(GeomPnts[6].X + offset, GeomPnts[6].Y);
                    dimEnd = new PointF(GeomPnts[6].X + offset, GeomPnts[7].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(DT, UnitConverter.Quantity.Length).ToString(), font);
                    dimStart = new PointF(GeomPnts[7].X + offset, GeomPnts[7].Y);
                    dimEnd = new PointF(GeomPnts[7].X + offset, GeomPnts[24].Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Bir.Round4(UnitConverter.ToDisplay(GeomPnts[24].Y - GeomPnts[7].Y, UnitConverter.Quantity.Length)), font);
                    if (GeomPnts[24].Y != GeomPnts[9].Y)
                    {
                        dimStart = new PointF(GeomPnts[7].X + offset, GeomPnts[24].Y);
                        dimEnd = new PointF(GeomPnts[7].X + offset, GeomPnts[9].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, Bir.Round4(UnitConverter.ToDisplay(GeomPnts[9].Y - GeomPnts[24].Y, UnitConverter.Quantity.Length)), font);
                    }
                    if (GeomPnts[11].Y - GeomPnts[13].Y > 0f)
                    {
                        dimStart = new PointF(GeomPnts[11].X + offset / 3f, GeomPnts[11].Y);
                        dimEnd = new PointF(GeomPnts[11].X + offset / 3f, GeomPnts[13].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(HO, UnitConverter.Quantity.Length).ToString(), font);
                    }
                    if (DisVar)
                    {
                        dimStart = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[1].Y);
                        dimEnd = new PointF(GeomPnts[1].X - 1.5f * offset, GeomPnts[3].Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(HD, UnitConverter.Quantity.Length).ToString(), font);
                        PointF keyStart = new PointF(GeomPnts[3].X, (GeomPnts[2].Y + GeomPnts[3].Y) / 2f);
                        PointF keyEnd = new PointF(GeomPnts[4].X, keyStart.Y);
                        EskiGenel.DrawDimLine(graphics, linePen, keyStart, keyEnd, tick, 1, UnitConverter.ToDisplay(DD, UnitConverter.Quantity.Length).ToString(), font);
                        if (A4 > 0.0)
                        {
                            dimStart = new PointF(GeomPnts[1].X, keyStart.Y);
                            dimEnd = new PointF(GeomPnts[2].X, keyStart.Y);
                            EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(A4, UnitConverter.Quantity.Length).ToString(), font);
                        }
                    }
                    if (A1 > 0.0)
                    {
                        dimStart = new PointF(GeomPnts[1].X, (GeomPnts[RealPoints].Y + GeomPnts[1].Y * 2f) / 3f);
                        dimEnd = new PointF(GeomPnts[11].X, dimStart.Y);
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(A1, UnitConverter.Quantity.Length).ToString(), font);
                        dimStart.X = GeomPnts[11].X;
                        dimEnd.X = GeomPnts[8].X;
                        EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(DP2, UnitConverter.Quantity.Length).ToString(), font);
                    }
                    dimStart = new PointF(GeomPnts[1].X, GeomPnts[3].Y - 1.3f * tick);
                    dimEnd = new PointF(GeomPnts[6].X, dimStart.Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(LT, UnitConverter.Quantity.Length).ToString(), font);
                    PointF baseStart = new PointF(GeomPnts[1].X, Math.Max(GeomPnts[9].Y, GeomPnts[25].Y) + tick);
                    if (baseStart.Y < GeomPnts[9].Y + offset)
                    {
                        baseStart.Y = GeomPnts[9].Y + offset;
                    }
                    dimEnd = new PointF(GeomPnts[10].X, baseStart.Y);
                    EskiGenel.DrawDimLine(graphics, linePen, baseStart, dimEnd, tick, 1, UnitConverter.ToDisplay(A3, UnitConverter.Quantity.Length).ToString(), font);
                    dimStart = new PointF(GeomPnts[10].X, baseStart.Y);
                    dimEnd = new PointF(GeomPnts[9].X, baseStart.Y);
                    EskiGenel.DrawDimLine(graphics, linePen, dimStart, dimEnd, tick, 1, UnitConverter.ToDisplay(DP1, UnitConverter.Quantity.Length).ToString(), font);
                    if (SANG > 0.0 && GeomPnts[9].X + offset < GeomPnts[7].X)
                    {
                        PointF[] anglePoint = new PointF[1]
                        {
                            MyM.OrtaNokta(GeomPnts[24], GeomPnts[25])
                        };
                        graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, anglePoint);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        string angleText = Bir.Round4(UnitConverter.ToDisplay(sAng, UnitConverter.Quantity.Angle)).ToString();
                        if (UnitConverter.AngleUnit == UnitConverter.AngleUnitKind.Degree)
                        {
                            angleText += "°";
                        }
                        graphics.DrawString(angleText, font, Brushes.Black, anglePoint[0]);
                        graphics.Restore(AdjGrStOut);
                    }
                    break;
                case WallGen.ViewType.Pressure:
                    nDrawing.DrawingBase drawing = new nDrawing.DrawingBase();
                    nDrawing.Layer layer = drawing.Layers.Add("Siyah");
                    layer.Color = 0;
                    drawing.TextStyles[0].Height = (float)(GeomPnts[10].Y - GeomPnts[1].Y) / 50f;
                    drawing.ActiveLayer = layer;
                    drawing.PoliLines.Add();
                    for (int pointIndex = 1; pointIndex <= RealPoints; pointIndex++)
                    {
                        drawing.PoliLines.Last.Append(GeomPnts[pointIndex]);
                    }
                    drawing.PoliLines.Last.Closed = true;
                    drawing.PoliLines.Last.Brush = wallBrush;
                    double margin = 0.07 * (GeomPnts[10].Y - GeomPnts[1].Y);
                    double maxValue = Math.Abs(Design.Results.LeftPressure1.BottomValue);
                    maxValue = Math.Max(maxValue, Math.Abs(Design.Results.LeftPressure4.BottomValue));
                    maxValue = Math.Max(maxValue, Math.Abs(Design.Results.RightPressure1.BottomValue));
                    maxValue = Math.Max(maxValue, Math.Abs(Design.Results.RightPressure4.BottomValue));
                    if (!(maxValue <= 0.0))
                    {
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
                        drawing.Lines.Add(-margin, 0.0, GeomPnts[6].X + margin, 0.0);
                        drawing.Lines.Last.Linetype = nDrawing.Linetype.None;
                        double baseX = 0.0;
                        if (Design.Results.LeftPressure1.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.LeftPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure1.TopValue, Design.Results.LeftPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure1.BottomValue, Design.Results.LeftPressure1.BottomY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure2.TopValue, Design.Results.LeftPressure2.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure2.BottomValue, Design.Results.LeftPressure2.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.LeftPressure2.BottomY);
                        }
                        if (Design.Results.RightPressure1.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.RightPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure1.TopValue, Design.Results.RightPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure1.BottomValue, Design.Results.RightPressure1.BottomY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure2.TopValue, Design.Results.RightPressure2.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure2.BottomValue, Design.Results.RightPressure2.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.RightPressure2.BottomY);
                        }
                        if (Design.Results.LeftPressure3.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush2;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.LeftPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure3.TopValue, Design.Results.LeftPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure3.BottomValue, Design.Results.LeftPressure3.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.LeftPressure3.BottomY);
                        }
                        if (Design.Results.RightPressure3.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush2;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.RightPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure3.TopValue, Design.Results.RightPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure3.BottomValue, Design.Results.RightPressure3.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.RightPressure3.BottomY);
                        }
                        if (Design.Results.LeftPressure4.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush3;
                            drawing.PoliLines.Last.Append(baseX - valueScale * Design.Results.LeftPressure3.BottomValue, Design.Results.LeftPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * (Design.Results.LeftPressure4.TopValue - Design.Results.LeftPressure3.BottomValue), Design.Results.LeftPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.LeftPressure4.BottomValue, Design.Results.LeftPressure4.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.LeftPressure4.BottomY);
                        }
                        if (Design.Results.RightPressure4.IsActive())
                        {
                            baseX = drawing.FindFreeDistanceAtRightSide(-100.0, 100.0);
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = earthBrush3;
                            drawing.PoliLines.Last.Append(baseX - valueScale * Design.Results.RightPressure3.BottomValue, Design.Results.RightPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * (Design.Results.RightPressure4.TopValue - Design.Results.RightPressure3.BottomValue), Design.Results.RightPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.RightPressure4.BottomValue, Design.Results.RightPressure4.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.RightPressure4.BottomY);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Design.Results.ExtraPressure1.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = loadBrush;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure1.TopValue, Design.Results.ExtraPressure1.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure1.BottomValue, Design.Results.ExtraPressure1.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure1.BottomY);
                        }
                        if (Design.Results.ExtraPressure2.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = loadBrush2;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure2.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure2.TopValue, Design.Results.ExtraPressure2.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure2.BottomValue, Design.Results.ExtraPressure2.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure2.BottomY);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Design.Results.CurvedPressure1.IsActive())
                        {
                            double[] curveValues = Intg.S1Deger(0.0, -(Design.Results.CurvedPressure1.TopY - Design.Results.CurvedPressure1.BottomY) / Design.Results.CurvedPressure1.BottomValue, 10, -Design.Results.CurvedPressure1.BottomValue, true);
                            double[] curveLevels = new double[curveValues.Length];
                            double curveStep = (Design.Results.CurvedPressure1.TopY - Design.Results.CurvedPressure1.BottomY) / (curveValues.Length - 1);
                            for (int levelIndex = 0; levelIndex < curveValues.Length; levelIndex++)
                            {
                                curveLevels[levelIndex] = Design.Results.CurvedPressure1.TopY - levelIndex * curveStep;
                            }
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = curveBrush;
                            double curveFactor = valueScale * Design.Results.CurvedPressure1.TopValue;
                            for (int valueIndex = 0; valueIndex < curveValues.Length; valueIndex++)
                            {
                                drawing.PoliLines.Last.Append(baseX + curveValues[valueIndex] * curveFactor, curveLevels[valueIndex]);
                            }
                            drawing.PoliLines.Last.Append(baseX, curveLevels[curveValues.Length - 1]);
                        }
                        if (Design.Results.CurvedPressure2.IsActive())
                        {
                            double[] curveValues2 = Intg.S1Deger(0.0, -(Design.Results.CurvedPressure2.TopY - Design.Results.CurvedPressure2.BottomY) / Design.Results.CurvedPressure2.BottomValue, 10, -Design.Results.CurvedPressure2.BottomValue, true);
                            double[] curveLevels2 = new double[curveValues2.Length];
                            double curveStep2 = (Design.Results.CurvedPressure2.TopY - Design.Results.CurvedPressure2.BottomY) / (curveValues2.Length - 1);
                            for (int levelIndex2 = 0; levelIndex2 < curveValues2.Length; levelIndex2++)
                            {
                                curveLevels2[levelIndex2] = Design.Results.CurvedPressure2.TopY - levelIndex2 * curveStep2;
                            }
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = curveBrush2;
                            double curveFactor2 = valueScale * Design.Results.CurvedPressure2.TopValue;
                            for (int valueIndex2 = 0; valueIndex2 < curveValues2.Length; valueIndex2++)
                            {
                                drawing.PoliLines.Last.Append(baseX + curveValues2[valueIndex2] * curveFactor2, curveLevels2[valueIndex2]);
                            }
                            drawing.PoliLines.Last.Append(baseX, curveLevels2[curveValues2.Length - 1]);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Design.Results.ExtraPressure3.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = extraBrush;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure3.TopValue, Design.Results.ExtraPressure3.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure3.BottomValue, Design.Results.ExtraPressure3.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure3.BottomY);
                        }
                        if (Design.Results.ExtraPressure4.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = extraBrush2;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure4.TopValue, Design.Results.ExtraPressure4.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure4.BottomValue, Design.Results.ExtraPressure4.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure4.BottomY);
                        }
                        baseX = drawing.FindFreeDistanceAtLeftSide(-100.0, 100.0) + margin;
                        if (Design.Results.ExtraPressure5.IsActive())
                        {
                            drawing.PoliLines.Add();
                            drawing.PoliLines.Last.Linetype = nDrawing.Linetype.None;
                            drawing.PoliLines.Last.Brush = lastBrush;
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure5.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure5.TopValue, Design.Results.ExtraPressure5.TopY);
                            drawing.PoliLines.Last.Append(baseX + valueScale * Design.Results.ExtraPressure5.BottomValue, Design.Results.ExtraPressure5.BottomY);
                            drawing.PoliLines.Last.Append(baseX, Design.Results.ExtraPressure5.BottomY);
                        }
                        drawing.SetVisibleArea(graphics);
                        if (target != 1 && wl > 0.0)
                        {
                            graphics.FillRectangle(waterBrush, graphics.VisibleClipBounds.X - 1f, GeomPnts[21].Y - graphics.VisibleClipBounds.Height, graphics.VisibleClipBounds.Width + 2f, graphics.VisibleClipBounds.Height);
                        }
                        drawing.ToGraphics(graphics, false, false);
                        scale = 1f / drawing.CizimOrani;
                        valueScale = -valueScale;
                        result[0].X = scale;
                        result[0].Y = valueScale;
                        DrawLegend(graphics, target, font, earthBrush, earthBrush2, earthBrush3, loadBrush, loadBrush2, curveBrush, curveBrush2, extraBrush, extraBrush2, lastBrush, valueScale, scale);
                    }
                    break;
                case WallGen.ViewType.SlipCircle:
                    double radius = Design.Results.CriticalRadius;
                    double centerX = Design.Results.CriticalCenter.X;
                    double centerY = Design.Results.CriticalCenter.Y;
                    width = 2.0 * radius;
                    PointF searchPoint = Design.Results.SearchPoints[0];
                    double topY = searchPoint.Y;
                    searchPoint = Design.Results.SearchPoints[0];
                    double bottomY = searchPoint.Y;
                    foreach (PointF point in Design.Results.SearchPoints)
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
                    scale *= 0.98;
                    circlePen = new Pen(Brushes.Red, (float)(1.0 / scale));
                    linePen = new Pen(Brushes.Black, (float)(1.0 / scale));
                    waterPen = new Pen(Brushes.Blue, (float)(1.0 / scale));
                    graphics.TranslateTransform(0f, graphics.VisibleClipBounds.Height);
                    graphics.ScaleTransform((float)scale, -(float)scale);
                    offsetX = graphics.VisibleClipBounds.Width / 2f - centerX;
                    offsetY = graphics.VisibleClipBounds.Height / 2f - (topY + bottomY) / 2.0;
                    graphics.TranslateTransform((float)offsetX, (float)offsetY);
                    if (Genel.Arayuz.Debugging && target != 1)
                    {
                        int shadeWidth = (Design.Results.SearchPoints.Count + 1) / 9;
                        for (int searchIndex = 0; searchIndex < Design.Results.SearchPoints.Count; searchIndex += 9)
                        {
                            int shade = 50 * (searchIndex + 1) / Design.Results.SearchPoints.Count;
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
                            searchPoint = Design.Results.SearchPoints[searchIndex];
                            float ellipseX = searchPoint.X;
                            float ellipseY = searchPoint.Y;
                            searchPoint = Design.Results.SearchPoints[searchIndex + 8];
                            float ellipseSize = searchPoint.X - ellipseX;
                            graphics.DrawEllipse(shadePen, ellipseX, ellipseY, ellipseSize, ellipseSize);
                            shadeWidth--;
                            if (searchIndex > 0)
                            {
                                graphics.DrawLine(circlePen, Design.Results.SearchPoints[searchIndex - 5], Design.Results.SearchPoints[searchIndex + 4]);
                            }
                        }
                    }
                    AdjGrStOut = graphics.Save();
                    double circleX = centerX;
                    double circleY = centerY;
                    double circleRadius = radius;
                    if (Design.Results.UserCircleSelected)
                    {
                        circleX = Design.Results.UserCenter.X;
                        circleY = Design.Results.UserCenter.Y;
                        circleRadius = Design.Results.UserRadius;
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
                    PointF[] keyPoints = new PointF[4]
                    {
                        GeomPnts[24],
                        GeomPnts[19],
                        GeomPnts[1],
                        new PointF((float)circleX, (float)circleY)
                    };
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, wallOutline);
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, keyPoints);
                    PointF[] waterLevel = new PointF[1]
                    {
                        new PointF(0f, (float)(GeomPnts[4].Y + wl))
                    };
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, waterLevel);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    if (wl > 0.0 && target != 1)
                    {
                        graphics.FillRectangle(waterBrush, -1f, waterLevel[0].Y, (float)(areaWidth + 2.0), (float)(areaHeight + 1.0 - waterLevel[0].Y));
                    }
                    graphics.FillPolygon(wallBrush, wallOutline);
                    graphics.DrawPolygon(Pens.Gray, wallOutline);
                    PointF groundLeft = default(PointF);
                    PointF groundRight = default(PointF);
                    groundLeft.X = -1f;
                    groundLeft.Y = keyPoints[1].Y;
                    MyM.NoktaDondur(keyPoints[0], 1f, 0f, -(float)sAng, ref groundRight);
                    MyM.KesisimLL((double)keyPoints[0].X, (double)keyPoints[0].Y, (double)groundRight.X, (double)groundRight.Y, areaWidth + 1.0, 0.0, areaWidth + 1.0, 10.0, ref startX, ref startY, true);
                    groundRight.X = (float)startX;
                    groundRight.Y = (float)startY;
                    graphics.DrawLine(Pens.Gray, groundLeft, keyPoints[1]);
                    graphics.DrawLine(Pens.Gray, groundRight, keyPoints[0]);
                    string centerText = "C(" + Bir.Round4(UnitConverter.ToDisplay(circleX, UnitConverter.Quantity.Length)) + ";" + Bir.Round4(UnitConverter.ToDisplay(circleY, UnitConverter.Quantity.Length)) + ")";
                    SizeF textSize = graphics.MeasureString(centerText, font);
                    keyPoints[3].X -= textSize.Width;
                    keyPoints[3].Y -= textSize.Height;
                    graphics.DrawString(centerText, font, Brushes.Black, keyPoints[3]);
                    keyPoints[3].Y += textSize.Height;
                    graphics.DrawString("R = " + Bir.Round4(UnitConverter.ToDisplay(circleRadius, UnitConverter.Quantity.Length)), font, Brushes.Black, keyPoints[3]);
                    centerText = "O(0;0)";
                    textSize = graphics.MeasureString(centerText, font);
                    keyPoints[2].X -= textSize.Width;
                    graphics.DrawString(centerText, font, Brushes.Black, keyPoints[2]);
                    graphics.Restore(AdjGrStOut);
                    List<double> sliceAngles = new List<double>();
                    double safetyFactor = Design.Stability.SafetyFactor;
                    if (Design.Results.UserCircleSelected)
                    {
                        sliceAngles = Design.Results.UserSliceAngles;
                        safetyFactor = Design.Results.UserSafetyFactor;
                    }
                    else
                    {
                        sliceAngles = Design.Results.CriticalSliceAngles;
                    }
                    if (safetyFactor == 0.0)
                    {
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        graphics.DrawString(Dil.Anerroroccuredpleasecheckwalldimensionsandcontrolpoint, font, Brushes.Red, 10f, 10f);
                        graphics.Restore(AdjGrStOut);
                        return new Vec2[1];
                    }
                    graphics.DrawEllipse(circlePen, (float)(circleX - circleRadius), (float)(circleY - circleRadius), (float)(2.0 * circleRadius), (float)(2.0 * circleRadius));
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
                    MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[sliceAngles.Count - 1], out startX, out startY);
                    MyM.NoktaDondur(circleX, circleY, circleRadius, 0.0, sliceAngles[0], out endX, out endY);
                    PointF[] circlePoints = new PointF[4]
                    {
                        new PointF((float)circleX, (float)circleY),
                        new PointF((float)startX, (float)startY),
                        new PointF((float)endX, (float)endY),
                        new PointF(GeomPnts[24].X, GeomPnts[24].Y)
                    };
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, circlePoints);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    Pen thickPen = new Pen(Brushes.Black, 3f);
                    graphics.DrawLine(thickPen, circlePoints[0], circlePoints[1]);
                    graphics.DrawLine(thickPen, circlePoints[0], circlePoints[2]);
                    graphics.DrawLine(Pens.Orange, -1f, circlePoints[1].Y, graphics.VisibleClipBounds.Width + 1f, circlePoints[1].Y);
                    PointF arrowStart = new PointF(0f, 0f);
                    MyM.NoktaUzat(circlePoints[1], circlePoints[0], 3.0, ref arrowStart);
                    graphics.DrawLine(arrowPen, arrowStart, circlePoints[1]);
                    MyM.NoktaUzat(circlePoints[2], circlePoints[0], 3.0, ref arrowStart);
                    graphics.DrawLine(arrowPen, arrowStart, circlePoints[2]);
                    PointF slopePoint = default(PointF);
                    MyM.NoktaDondur(circlePoints[3], 1f, 0f, -(float)sAng, ref slopePoint);
                    MyM.KesisimLL((double)circlePoints[3].X, (double)circlePoints[3].Y, (double)slopePoint.X, (double)slopePoint.Y, (double)circlePoints[1].X, 0.0, (double)circlePoints[1].X, 10.0, ref startX, ref startY, true);
                    slopePoint.X = (float)startX;
                    slopePoint.Y = (float)startY;
                    graphics.DrawLine(thickPen, circlePoints[1], slopePoint);
                    graphics.Restore(AdjGrStOut);
                    if (wl > 0.0)
                    {
                        graphics.DrawLine(waterPen, -100f, GeomPnts[20].Y, 100f, GeomPnts[20].Y);
                    }
                    if (Genel.Arayuz.Debugging && target != 1)
                    {
                        foreach (PointF debugPoint in Design.Results.SearchPoints)
                        {
                            graphics.FillEllipse(Brushes.DarkSlateGray, debugPoint.X - (float)(2.0 / scale), debugPoint.Y - (float)(2.0 / scale), (float)(4.0 / scale), (float)(4.0 / scale));
                        }
                    }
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
                case WallGen.ViewType.Reinforcement:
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
                    Pen barPen = new Pen(Brushes.Gray, (float)(3.0 / scale));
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
                    graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, sectionOutline);
                    AdjGrStOut = graphics.Save();
                    graphics.ResetTransform();
                    if (target != 1)
                    {
                        graphics.FillPolygon(wallBrush, sectionOutline);
                    }
                    graphics.DrawPolygon(Pens.Gray, sectionOutline);
                    graphics.Restore(AdjGrStOut);
                    PointF[] staticPoints = StaticPoints(GeomPnts);
                    System.Windows.Forms.Label[] barLabels = (System.Windows.Forms.Label[])labels;
                    PointF[] labelPoints = new PointF[Design.Bars.Length];
                    for (int barIndex = 0; barIndex < Design.Bars.Length; barIndex++)
                    {
                        labelPoints[barIndex].X = Design.Bars[barIndex].LabelPoint.X;
                        labelPoints[barIndex].Y = Design.Bars[barIndex].LabelPoint.Y;
                    }
                    float anchorLength;
                    float hookLength;
                    SolvingOpt.DonKis.KenetKancaBoy(Design.Bars[1].Rebar.Diameter, out anchorLength, out hookLength);
                    Design.DrawDonati(barPen, graphics, 1);
                    if (Detailing.FootingBarLayers > 1)
                    {
                        Design.DrawDonati(barPen, graphics, 11);
                    }
                    if (Detailing.FootingBarLayers == 3)
                    {
                        Design.DrawDonati(barPen, graphics, RealPoints);
                    }
                    AdjGrStOut = graphics.Save();
                    graphics.TranslateTransform(anchorLength + 0.5f, (float)(GeomPnts[8].Y - GeomPnts[1].Y + 15.0 / scale) + 0.1f);
                    Design.DrawDonati(barPen, graphics, 1);
                    DrawBarLabel(graphics, font, barLabels, labelPoints, 1);
                    if (Detailing.FootingBarLayers > 1)
                    {
                        graphics.TranslateTransform(hookLength, hookLength);
                        Design.DrawDonati(barPen, graphics, 11);
                        DrawBarLabel(graphics, font, barLabels, labelPoints, 11);
                    }
                    if (Detailing.FootingBarLayers == 3)
                    {
                        graphics.TranslateTransform(-2f * hookLength, hookLength);
                        Design.DrawDonati(barPen, graphics, RealPoints);
                        DrawBarLabel(graphics, font, barLabels, labelPoints, RealPoints);
                    }
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Design.Bars[2].Rebar.Diameter, out anchorLength, out hookLength);
                    Design.DrawDonati(barPen, graphics, 2);
                    AdjGrStOut = graphics.Save();
                    if (staticPoints[5].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                    {
                        graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                    }
                    else
                    {
                        graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                    }
                    Design.DrawDonati(barPen, graphics, 2);
                    DrawBarLabel(graphics, font, barLabels, labelPoints, 2);
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Design.Bars[3].Rebar.Diameter, out anchorLength, out hookLength);
                    Design.DrawDonati(barPen, graphics, 3);
                    AdjGrStOut = graphics.Save();
                    if (staticPoints[1].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                    {
                        graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), 2f * hookLength);
                    }
                    else
                    {
                        graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), 2f * hookLength);
                    }
                    Design.DrawDonati(barPen, graphics, 3);
                    DrawBarLabel(graphics, font, barLabels, labelPoints, 3);
                    graphics.Restore(AdjGrStOut);
                    SolvingOpt.DonKis.KenetKancaBoy(Design.Bars[4].Rebar.Diameter, out anchorLength, out hookLength);
                    Design.DrawDonati(barPen, graphics, 4);
                    if (Detailing.StemBarLayers > 1)
                    {
                        Design.DrawDonati(barPen, graphics, 13);
                    }
                    AdjGrStOut = graphics.Save();
                    graphics.TranslateTransform(-anchorLength - 0.5f, (float)(GeomPnts[8].Y - GeomPnts[1].Y + 15.0 / scale + 0.10000000149011612));
                    Design.DrawDonati(barPen, graphics, 4);
                    DrawBarLabel(graphics, font, barLabels, labelPoints, 4);
                    if (Detailing.StemBarLayers > 1)
                    {
                        graphics.TranslateTransform(-hookLength, hookLength);
                        Design.DrawDonati(barPen, graphics, 13);
                        DrawBarLabel(graphics, font, barLabels, labelPoints, 13);
                    }
                    graphics.Restore(AdjGrStOut);
                    if (DisVar)
                    {
                        SolvingOpt.DonKis.KenetKancaBoy(Design.Bars[5].Rebar.Diameter, out anchorLength, out hookLength);
                        Design.DrawDonati(barPen, graphics, 5);
                        AdjGrStOut = graphics.Save();
                        if (staticPoints[5].X > (GeomPnts[6].X - GeomPnts[1].X) / 2f)
                        {
                            graphics.TranslateTransform((float)((GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                        }
                        else
                        {
                            graphics.TranslateTransform((float)(-(GeomPnts[6].X - GeomPnts[1].X) / 2f), (float)(-Hd - (3.0 * SolvingOpt.DonKis.PasPayi + hookLength)));
                        }
                        Design.DrawDonati(barPen, graphics, 5);
                        DrawBarLabel(graphics, font, barLabels, labelPoints, 5);
                        graphics.Restore(AdjGrStOut);
                    }
                    if (target == 0)
                    {
                        int markCount = Quantities.DemirAyrinti.Count;
                        int[] order = new int[markCount];
                        for (int markIndex = 0; markIndex < markCount; markIndex++)
                        {
                            order[markIndex] = (int)MyM.SayiYap(Quantities.DemirAyrinti[markIndex].Poz);
                        }
                        order = MyM.ArraySort(order);
                        AdjGrStOut = graphics.Save();
                        graphics.ResetTransform();
                        SizeF lineSize = graphics.MeasureString("I", font);
                        PointF totalPoint = new PointF(lineSize.Height, graphics.VisibleClipBounds.Bottom - 2f * lineSize.Height);
                        PointF rowPoint = new PointF(totalPoint.X, totalPoint.Y - lineSize.Height);
                        for (int row = Quantities.DemirAyrinti.Count - 1; row > -1; row--)
                        {
                            int mark = order[row];
                            graphics.DrawString(Quantities.DemirAyrinti[mark].Poz, font, Brushes.SteelBlue, rowPoint);
                            int count = Quantities.DemirAyrinti[mark].Adet;
                            graphics.DrawString(count.ToString(), font, Brushes.SteelBlue, rowPoint.X + 50f, rowPoint.Y);
                            byte diameter = Quantities.DemirAyrinti[mark].Cap;
                            graphics.DrawString(diameter.ToString(), font, Brushes.SteelBlue, rowPoint.X + 100f, rowPoint.Y);
                            double length = Quantities.DemirAyrinti[mark].Boy;
                            graphics.DrawString(length.ToString(), font, Brushes.SteelBlue, rowPoint.X + 150f, rowPoint.Y);
                            graphics.DrawString(Quantities.DemirAyrinti[mark].AgirlikStr(), font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                            rowPoint.Y -= lineSize.Height;
                        }
                        graphics.DrawString(Quantities.TopDemAgirStr(), font, Brushes.SteelBlue, totalPoint.X + 200f, totalPoint.Y);
                        graphics.DrawString(Dil.Mark, font, Brushes.SteelBlue, rowPoint);
                        graphics.DrawString(Dil.Numb_, font, Brushes.SteelBlue, rowPoint.X + 50f, rowPoint.Y);
                        graphics.DrawString(Dil.Diam_, font, Brushes.SteelBlue, rowPoint.X + 100f, rowPoint.Y);
                        graphics.DrawString(Dil.Len_, font, Brushes.SteelBlue, rowPoint.X + 150f, rowPoint.Y);
                        graphics.DrawString(Dil.Weig_, font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                        rowPoint.Y -= lineSize.Height;
                        rowPoint.Y -= lineSize.Height;
                        graphics.DrawString(Dil.Conc + ": " + Quantities.Beton.ToString(), font, Brushes.SteelBlue, rowPoint);
                        graphics.DrawString(Dil.Formw + ": " + Quantities.Kalip.ToString(), font, Brushes.SteelBlue, rowPoint.X + 200f, rowPoint.Y);
                        graphics.Restore(AdjGrStOut);
                    }
                    break;
            }
            AdjGrStOut = graphics.Save();
            arrowPen.Dispose();
            return result;
        }
    }
}

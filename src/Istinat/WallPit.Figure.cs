/*
 * Renders one of five wall views onto a GDI+ Graphics, chosen by the SekilTuru case: dimensioned
 * geometry, stacked pressure diagrams, the slip circle with its safety factor, the reinforcement
 * bar layout, or the Fem view. Inputs come from the GeomPnts outline, temGen, temYuk and the
 * results object Sonuclar. The output is pixels plus a Vec2 array whose slots carry scales and
 * label anchors back to the caller. Geometry and Fem build an nDrawing DrawingBase and hand it to
 * SetVisibleArea and ToGraphics, while Pressure, SlipCircle and Reinforcement set up scaling and
 * draw with g directly. Outlines and texts that must keep a fixed pixel size are drawn between
 * Save, ResetTransform and Restore, after their points are converted with DonusturNoktalar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Genel;
using nDrawing;
using UnitConv = global::Istinat.Optim.Services.Units;

namespace Istinat
{
    partial class WallPit : Istinat.WallGen
    {
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #pragma warning disable 612, 618
        Genel.Vec2[] DrawView(Graphics g, SekilTuru Pcase, ref object ClickedSoilObJ, int Mode)
        {
            // Used for text drawn after ResetTransform or through DrawLegend, so its size is not
            // scaled by the drawing transform.
            Font fn = new Font("Arial", 12);
            // Width, hs and hk serve only SlipCircle: the circle diameter, the vertical extent of
            // trial points and circle, and the scale that fits both into the clip.
            double Width = 0, hs = 0, hk = 0;
            // pnt1x and pnt1y keep the clip size; pnt2 and pnt3 are reused for consecutive points
            // on the slip arc and for the line intersection near the end of that case.
            double pnt1x, pnt1y;
            double pnt2x = 0, pnt2y = 0, pnt3x = 0, pnt3y = 0;


            // Pressure only: vrO and hrO are the left and right x limits requested from
            // FitToGraphics, vlO and vrB the visible left and right limits derived from its
            // result.
            float vrO, hrO, vlO, vrB;
            // Result slots: index 0 carries scales, 9 and 10 a reinforcement bracket, and I + 10
            // the label anchor of bar I, so bars 1 to 15 reach index 25; slots no case writes keep
            // their default value.
            Genel.Vec2[] v = new Genel.Vec2[30];

            // Default one-unit pens; Pressure, SlipCircle and Reinforcement replace them with
            // widths divided by their own scale.
            Pen Vkpn = new Pen(Brushes.Red);
            Pen Bkpn = new Pen(Brushes.Black);
            Pen Mkpn = new Pen(Brushes.Black);
            // Thick arrow-ended pen for the two direction arrows at the slip arc ends, drawn after
            // ResetTransform so its width of 8 is not scaled.
            Pen GMpn = new Pen(Brushes.Black, 8);
            GMpn.EndCap = LineCap.ArrowAnchor;

            // Default wall fill for SlipCircle; Pressure replaces it with a mode-dependent brush
            // before any use.
            Brush hb1 = new HatchBrush(HatchStyle.DashedUpwardDiagonal, Color.Gray, Color.Transparent);

            // Clip size read before this method changes the transform; SlipCircle divides it by
            // the diagram size to pick its scale.
            pnt1x = g.VisibleClipBounds.Width;
            pnt1y = g.VisibleClipBounds.Height;

            switch (Pcase)
            {
                // Builds the outline with dimensions in a DrawingBase on a layer named "Siyah",
                // with text height 0.10 and oblique ticks of size 0.1, then fits and paints it at
                // the end of the case.
                case SekilTuru.Geometry:

                    DrawingBase Dr = new DrawingBase();

                    Layer Layiyer = Dr.Layers.Add("Siyah");
                    Dr.TextStyles[0].Height = 0.10f;
                    Dr.DimStyles[0].ExtLineDist1 = 0.1;
                    Dr.DimStyles[0].ExtLineDist2 = 0.1;
                    Dr.DimStyles[0].ArrowSize = 0.1;
                    Dr.DimStyles[0].ArrowStyle = DimStyle.ArrowStyles.Oblique;
                    Layiyer.Color = 0;
                    Dr.ActiveLayer = Layiyer;


                    // GeomPnts is traced in order from index 0 and marked closed, so the last
                    // point joins the first.
                    Dr.PoliLines.Add();
                    foreach (var item in GeomPnts)
                    {
                        Dr.PoliLines.Last.Append(item);
                    }
                    Dr.PoliLines.Last.Closed = true;

                    // dist is the free x left of the outline between the levels of points 1 and
                    // 10; the dimension feet sit at dist and trail puts the dimension lines at
                    // dist + 0.3.
                    float dist = (float)Dr.FindFreeDistanceAtLeftSide(GeomPnts[1].Y, GeomPnts[10].Y);
                    Vec2 trail = new Vec2(dist + 0.3f, 0);

                    // Chain of vertical dimensions through the Y levels of points 2, 3, 5, 7 and
                    // 9; the middle two are skipped when their levels coincide, so no zero-length
                    // dimension appears. Example: if point 5 has the same Y as point 3, the chain
                    // is 2-3, 5-7, 7-9.
                    Dr.Dimensions.AddRotated(
                        new Vec2(dist, GeomPnts[2].Y),
                        new Vec2(dist, GeomPnts[3].Y),
                        trail, Math.PI / 2);
                    if (GeomPnts[3].Y != GeomPnts[5].Y)
                    {
                        Dr.Dimensions.AddRotated(
                        new Vec2(dist, GeomPnts[3].Y),
                        new Vec2(dist, GeomPnts[5].Y),
                        trail, Math.PI / 2);
                    }
                    if (GeomPnts[5].Y != GeomPnts[7].Y)
                    {
                        Dr.Dimensions.AddRotated(
                        new Vec2(dist, GeomPnts[5].Y),
                        new Vec2(dist, GeomPnts[7].Y),
                        trail, Math.PI / 2);
                    }
                    Dr.Dimensions.AddRotated(
                        new Vec2(dist, GeomPnts[7].Y),
                        new Vec2(dist, GeomPnts[9].Y),
                        trail, Math.PI / 2);


                    // The free distance is asked for again after the chain has been added, so the
                    // overall 2-to-9 dimension gets its own offset instead of reusing dist + 0.3.
                    trail = new Vec2(Dr.FindFreeDistanceAtLeftSide(GeomPnts[1].Y, GeomPnts[10].Y) + 0.3f, 0);
                    Dr.Dimensions.AddRotated(
                        new Vec2(dist, GeomPnts[2].Y),
                        new Vec2(dist, GeomPnts[9].Y),
                        trail, Math.PI / 2);

                    // Bottom width between points 1 and 2, both feet taken at point 1's Y so the
                    // dimension stays horizontal even if point 2 lies on another level; its line
                    // sits 0.3 below the free bottom distance over that x span.
                    float tmp = GeomPnts[1].Y;
                    trail = new Vec2(0, Dr.FindFreeDistanceAtBottomSide(GeomPnts[1].X, GeomPnts[2].X) - 0.3f);
                    Dr.Dimensions.AddRotated(
                            new Vec2((double)GeomPnts[1].X, (double)tmp),
                            new Vec2((double)GeomPnts[2].X, (double)tmp),
                            trail, 0);

                    trail = new Vec2(0, (double)(GeomPnts[9].Y + 0.4f));
                    Dr.Dimensions.AddRotated(
                            new Vec2(GeomPnts[10]),
                            new Vec2(GeomPnts[9]),
                            trail, 0);


                    // A step between points 7 and 8 gets a leader instead of a dimension: an arrow
                    // from 0.2 right and 0.5 above the step midpoint down to that midpoint, with
                    // X7 - X8 written half a text height above the arrow's start. Nothing is drawn
                    // when the two X values are equal.
                    if (GeomPnts[8].X != GeomPnts[7].X)
                    {
                        Vec2 va = new Vec2((GeomPnts[8].X + GeomPnts[7].X) / 2, GeomPnts[8].Y);
                        Vec2 vb = va + new Vec2(0.2, 0.5);
                        Dr.PoliLines.AddArrow(vb, va, 0.1, true, 0.2);
                        vb.Y += Dr.TextStyles[0].Height / 2;
                        Dr.Texts.Add(vb, Genel.Bir.Round4(GeomPnts[7].X - GeomPnts[8].X));
                    }


                    // Same leader for the step between points 5 and 6, labelled X5 - X6.
                    if (GeomPnts[6].X != GeomPnts[5].X)
                    {
                        Vec2 va = new Vec2((GeomPnts[6].X + GeomPnts[5].X) / 2, GeomPnts[6].Y);
                        Vec2 vb = va + new Vec2(0.2, 0.5);
                        Dr.PoliLines.AddArrow(vb, va, 0.1, true, 0.2);
                        vb.Y += Dr.TextStyles[0].Height / 2;
                        Dr.Texts.Add(vb, Genel.Bir.Round4(GeomPnts[5].X - GeomPnts[6].X));
                    }

                    // SetVisibleArea fits the finished drawing to g and ToGraphics then paints it,
                    // so every entity must be added before these two calls.
                    Dr.SetVisibleArea(g);
                    Dr.ToGraphics(g, false, false);

                    break;



                // Draws the active pressure diagrams beside the wall outline: the left ones
                // stacked leftwards from x = -Spacing, the PpsMoiYuk1 diagram to the right from
                // temGen + Spacing, all sharing the horizontal scale MidDist.
                case SekilTuru.Pressure:

                    double tToRService, bToRService, Wedge;



                    tToRService = 0;
                    bToRService = 0;
                    Wedge = 0;
                    // Left-side width budget: magnitudes of the end values that set each diagram's
                    // extent, V2 for PasMoiYuk1 and QasMoiYuk and V1 for PadMoiYuk and QadMoiYuk;
                    // inactive diagrams add nothing.
                    if (Sonuclar.data.PasMoiYuk1.IsActive())
                        bToRService += Math.Abs(Sonuclar.data.PasMoiYuk1.V2);
                    if (Sonuclar.data.QasMoiYuk.IsActive())
                        bToRService += Math.Abs(Sonuclar.data.QasMoiYuk.V2);
                    if (Sonuclar.data.PadMoiYuk.IsActive())
                        bToRService += Math.Abs(Sonuclar.data.PadMoiYuk.V1);
                    if (Sonuclar.data.QadMoiYuk.IsActive())
                        bToRService += Math.Abs(Sonuclar.data.QadMoiYuk.V1);
                    // Wedge is the right-side budget from PpsMoiYuk1 alone; tToRService sums both
                    // sides.
                    if (Sonuclar.data.PpsMoiYuk1.IsActive())
                        Wedge += Math.Abs(Sonuclar.data.PpsMoiYuk1.V2);
                    tToRService = Wedge + bToRService;



                    int NoOfSysmteel, NoOfWedge;

                    float MidDist, Spacing;

                    // Five gaps are reserved on the left and two on the right, and Spacing splits
                    // temGen into seven of them; e.g. temGen = 0.7 gives Spacing = 0.1.
                    NoOfSysmteel = 5;
                    NoOfWedge = 2;

                    Spacing = (float)(temGen) / (NoOfSysmteel + NoOfWedge);
                    // First-guess scale maps the total of all magnitudes to twice temGen. Example:
                    // temGen = 0.5 and tToRService = 100 give MidDist = 0.01, so a value of 50 is
                    // drawn 0.5 wide.
                    MidDist = (float)(temGen * 1.0f / tToRService * 2.0f);
                    // Requested x range: left gaps plus scaled left diagrams on one side, wall
                    // width plus right gaps plus the scaled right diagram on the other.
                    vrO = -(float)(NoOfSysmteel * Spacing + MidDist * bToRService);
                    hrO = (float)(NoOfWedge * Spacing + temGen + MidDist * Wedge);

                    // FitToGraphics gets the x range and the levels of points 10 and 1; its result
                    // is read as scale in [0], a visible width in [1] and a visible center x in
                    // [3], which give the visible edges vlO and vrB.
                    float[] GraphGeomSizes = Arayuz.FitToGraphics(g, vrO, hrO, (GeomPnts[10].Y), GeomPnts[1].Y);
                    float GraphScale = GraphGeomSizes[0];
                    vlO = GraphGeomSizes[3] - (float)(GraphGeomSizes[1] / 2.0f);
                    vrB = GraphGeomSizes[3] + (float)(GraphGeomSizes[1] / 2.0f);

                    // The scale goes back to the caller in v[0].X, and pens get width 1 /
                    // GraphScale so a stroke drawn at that scale comes out one unit wide.
                    v[0].X = GraphScale;
                    Vkpn = new Pen(Brushes.Red, 1 / GraphScale);
                    Bkpn = new Pen(Brushes.Black, 1 / GraphScale);
                    Mkpn = new Pen(Brushes.Blue, 1 / GraphScale);


                    double raft;
                    // raft is the visible width left over beyond 1.2 times the requested range;
                    // only when it is positive is MidDist recomputed to use the room.
                    raft = (vrB - vlO - 1.2f * (hrO - vrO));
                    if (raft > 0)
                    {
                        double dleLeft;
                        double dleRight;

                        // Room left of point 1 and right of point 2, minus the reserved gaps,
                        // divided by each side's total magnitude gives the largest scale each side
                        // allows; the smaller is kept so neither side overflows. Example: 3.0 /
                        // 150 = 0.02 and 2.0 / 50 = 0.04 give MidDist = 0.02.
                        dleLeft = GeomPnts[1].X - vlO;
                        dleRight = vrB - GeomPnts[2].X;
                        dleLeft -= NoOfSysmteel * Spacing;
                        dleRight -= NoOfWedge * Spacing;

                        double sclLeft, sclRight;
                        sclLeft = dleLeft / bToRService;
                        sclRight = dleRight / Wedge;

                        MidDist = (float)Math.Min(sclLeft, sclRight);
                    }


                    // The final diagram scale is returned in v[0].Y.
                    v[0].Y = MidDist;


                    AdjGrStOut = g.Save();


                    // Outline points 1 to 10 are converted with DonusturNoktalar between page and
                    // world space so they can be drawn after ResetTransform, keeping the Pens.Gray
                    // outline one pixel wide at any scale.
                    PointF[] GraphPnts = new PointF[10];
                    GraphPnts[0] = GeomPnts[1];
                    GraphPnts[1] = GeomPnts[2];
                    GraphPnts[2] = GeomPnts[3];
                    GraphPnts[3] = GeomPnts[4];
                    GraphPnts[4] = GeomPnts[5];
                    GraphPnts[5] = GeomPnts[6];
                    GraphPnts[6] = GeomPnts[7];
                    GraphPnts[7] = GeomPnts[8];
                    GraphPnts[8] = GeomPnts[9];
                    GraphPnts[9] = GeomPnts[10];
                    g.DonusturNoktalar(
                        CoordinateSpace.Page, CoordinateSpace.World,
                        GraphPnts);



                    AdjGrStOut = g.Save();

                    g.ResetTransform();
                    g.DrawPolygon(Pens.Gray, GraphPnts);



                    // Restoring the saved state brings back the scaled transform for the diagram
                    // fills that follow.
                    g.Restore(AdjGrStOut);

                    Brush hb2, hb3, hb6, hb7, hb8, hb9, hb10, hb11, hb12;

                    // Mode 1 uses gray hatch patterns, other modes translucent solid colors. Only
                    // hb1, hb6, hb8 and hb10 fill diagrams here; all ten brushes go to DrawLegend.
                    if (Mode == 1)
                    {
                        hb1 = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Gray, Color.Transparent);
                        hb2 = new HatchBrush(HatchStyle.Cross, Color.Gray, Color.Transparent);
                        hb3 = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Gray, Color.Transparent);

                        hb6 = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
                        hb7 = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
                        hb8 = new HatchBrush(HatchStyle.ZigZag, Color.Gray, Color.Transparent);
                        hb9 = new HatchBrush(HatchStyle.NarrowVertical, Color.Gray, Color.Transparent);
                        hb10 = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
                        hb11 = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
                        hb12 = new HatchBrush(HatchStyle.Wave, Color.Gray, Color.Transparent);
                    }
                    else
                    {
                        hb1 = new SolidBrush(Color.FromArgb(130, Color.DarkGoldenrod));
                        hb2 = new SolidBrush(Color.FromArgb(200, Color.DarkGoldenrod));
                        hb3 = new SolidBrush(Color.FromArgb(50, Color.DarkGoldenrod));

                        hb6 = new SolidBrush(Color.FromArgb(60, Color.Orange));
                        hb7 = new SolidBrush(Color.FromArgb(90, Color.Orange));
                        hb8 = new SolidBrush(Color.FromArgb(60, Color.Green));
                        hb9 = new SolidBrush(Color.FromArgb(90, Color.Green));
                        hb10 = new SolidBrush(Color.FromArgb(60, Color.Red));
                        hb11 = new SolidBrush(Color.FromArgb(90, Color.Red));
                        hb12 = new SolidBrush(Color.FromArgb(50, Color.Blue));
                    }
                    float yuk, sol;

                    // yuk is the x of the next left diagram's baseline and moves left past each
                    // diagram drawn; sol does the same for the right side, starting one gap past
                    // the wall width temGen.
                    yuk = -Spacing;
                    sol = (float)temGen + Spacing;

                    // CrtPntF takes x,y pairs: baseline at depth X1, value V1 offset left by
                    // MidDist, value V2 at depth X2, back to the baseline. The cursor then moves
                    // left by the V2 width plus one gap; e.g. yuk = -0.1, MidDist = 0.02 and V2 =
                    // 50 give yuk = -1.2.
                    if (Sonuclar.data.PasMoiYuk1.IsActive())
                    {
                        g.FillPolygon(hb1, Arayuz.CrtPntF(yuk,
                            (float)Sonuclar.data.PasMoiYuk1.X1,
                            yuk - (float)(MidDist * Sonuclar.data.PasMoiYuk1.V1),
                            (float)Sonuclar.data.PasMoiYuk1.X1,
                            yuk - (float)(MidDist * Sonuclar.data.PasMoiYuk1.V2),
                            (float)Sonuclar.data.PasMoiYuk1.X2,
                            yuk,
                            (float)Sonuclar.data.PasMoiYuk1.X2));
                        yuk -= (float)(MidDist * Sonuclar.data.PasMoiYuk1.V2) + Spacing;
                    }
                    // Same trapezoid for QasMoiYuk, filled with hb6.
                    if (Sonuclar.data.QasMoiYuk.IsActive())
                    {
                        g.FillPolygon(hb6, Arayuz.CrtPntF(yuk,
                            (float)Sonuclar.data.QasMoiYuk.X1,
                            yuk - (float)(MidDist * Sonuclar.data.QasMoiYuk.V1),
                            (float)Sonuclar.data.QasMoiYuk.X1,
                            yuk - (float)(MidDist * Sonuclar.data.QasMoiYuk.V2),
                            (float)Sonuclar.data.QasMoiYuk.X2,
                            yuk,
                            (float)Sonuclar.data.QasMoiYuk.X2));
                        yuk -= (float)(MidDist * Sonuclar.data.QasMoiYuk.V2) + Spacing;
                    }

                    // PadMoiYuk is drawn as a curve: Intg.S1Deger supplies the profile values in
                    // Xip, each multiplied by -MidDist * V1 and shifted by yuk, so a value of 1
                    // lands MidDist * V1 left of the baseline.
                    if (Sonuclar.data.PadMoiYuk.IsActive())
                    {
                        double[] Xip = Istinat.Intg.S1Deger(0, -(Sonuclar.data.PadMoiYuk.X1 - Sonuclar.data.PadMoiYuk.X2) / Sonuclar.data.PadMoiYuk.V2, 10, -Sonuclar.data.PadMoiYuk.V2, true);
                        double Xip2 = -MidDist * Sonuclar.data.PadMoiYuk.V1;
                        for (int WM = 0; WM < Xip.Length; WM++)
                        {
                            Xip[WM] *= Xip2;
                            Xip[WM] += yuk;
                        }
                        // Zip spaces depths evenly from X1 to X2 across the Xip entries; with 11
                        // entries, X1 = 5 and X2 = 2 the step is 0.3. At least two entries are
                        // needed, since the step divides by Length - 1.
                        double[] Zip = new double[Xip.Length];

                        double Zip2 = (Sonuclar.data.PadMoiYuk.X1 - Sonuclar.data.PadMoiYuk.X2) / (Xip.Length - 1);


                        for (int WM = 0; WM < Xip.Length; WM++)
                        {
                            Zip[WM] = Sonuclar.data.PadMoiYuk.X1 - WM * Zip2;
                        }
                        // The curve polygon closes along the chord from its last point to its
                        // first; the triangle with corner (Xip[0], Zip[last]) fills the area
                        // between that chord and the vertical at Xip[0]. The cursor then moves by
                        // the V1 width plus a gap.
                        g.FillPolygon(hb8, Arayuz.CrtPntF(Xip, Zip));
                        g.FillPolygon(hb8, Arayuz.CrtPntF(Xip[0], Zip[0], Xip[Xip.Length - 1], Zip[Xip.Length - 1], Xip[0], Zip[Xip.Length - 1]));
                        yuk -= (float)(MidDist * Sonuclar.data.PadMoiYuk.V1) + Spacing;
                    }
                    // QadMoiYuk is the outermost left diagram, so yuk is not moved after it.
                    if (Sonuclar.data.QadMoiYuk.IsActive())
                    {
                        g.FillPolygon(hb10, Arayuz.CrtPntF(yuk,
                            (float)Sonuclar.data.QadMoiYuk.X1,
                            yuk - (float)(MidDist * Sonuclar.data.QadMoiYuk.V1),
                            (float)Sonuclar.data.QadMoiYuk.X1,
                            yuk - (float)(MidDist * Sonuclar.data.QadMoiYuk.V2),
                            (float)Sonuclar.data.QadMoiYuk.X2,
                            yuk,
                            (float)Sonuclar.data.QadMoiYuk.X2));
                    }
                    // The right diagram uses the same corner order from sol; because values are
                    // subtracted, negative V values extend it to the right of sol, and sol moves
                    // by -MidDist * V2 plus one gap.
                    if (Sonuclar.data.PpsMoiYuk1.IsActive())
                    {
                        g.FillPolygon(hb1, Arayuz.CrtPntF(sol,
                            (float)Sonuclar.data.PpsMoiYuk1.X1,
                            sol - (float)(MidDist * Sonuclar.data.PpsMoiYuk1.V1),
                            (float)Sonuclar.data.PpsMoiYuk1.X1,
                            sol - (float)(MidDist * Sonuclar.data.PpsMoiYuk1.V2),
                            (float)Sonuclar.data.PpsMoiYuk1.X2,
                            sol,
                            (float)Sonuclar.data.PpsMoiYuk1.X2));
                        sol += (float)(-MidDist * Sonuclar.data.PpsMoiYuk1.V2) + Spacing;
                    }
                    // DrawLegend receives all brushes and both scales so its key matches the fills
                    // above.
                    DrawLegend(g, Mode, fn, hb1,
                        hb2, hb3, hb6, hb7, hb8, hb9, hb10, hb11,
                        hb12, MidDist, GraphScale);

                    break;






                // Draws the wall, the critical slip circle with its arc and arrows, and the safety
                // factor, scaled so the circle and all trial points fit the clip with a 2% margin.
                case SekilTuru.SlipCircle:

                    double Radius = Sonuclar.data.ROverturn;
                    double CenX = Sonuclar.data.TopGocMer.X;
                    double CenY = Sonuclar.data.TopGocMer.Y;
                    Width = 2 * Radius;

                    // Vertical extent spans the highest and lowest trial points, lowered to the
                    // circle bottom CenY - Radius when that is lower. At least one trial point is
                    // needed, since the scan starts from SlipPnts[0].
                    var SlipPnts = Sonuclar.data.DenenenNoktalar;
                    double TopY = SlipPnts[0].Y;
                    double BotY = SlipPnts[0].Y;
                    foreach (PointF item in SlipPnts)
                    {
                        if (TopY < item.Y) TopY = item.Y;
                        if (BotY > item.Y) BotY = item.Y;
                    }
                    if (BotY > CenY - Radius) BotY = CenY - Radius;
                    hs = TopY - BotY;

                    // hk is the smaller of the horizontal and vertical fits, then cut by 2%.
                    // Example: an 800 x 600 clip with Width 20 and hs 10 gives 40 and 60, so hk =
                    // 40 * 0.98 = 39.2.
                    if (pnt1x / Width < pnt1y / hs) hk = pnt1x / Width;
                    else hk = pnt1y / hs;
                    hk *= 0.98;

                    // Widths of 1 / hk make these pens one unit wide under the scale set below.
                    Vkpn = new Pen(Brushes.Red, (float)(1 / hk));
                    Bkpn = new Pen(Brushes.Black, (float)(1 / hk));
                    Mkpn = new Pen(Brushes.Blue, (float)(1 / hk));

                    // Translate to the bottom edge, then scale with -hk on Y so world Y grows
                    // upward; the last shift centers CenX and the middle of the vertical extent in
                    // the clip bounds as read after that scale.
                    g.TranslateTransform(0f, g.VisibleClipBounds.Height);
                    g.ScaleTransform((float)hk, -(float)hk);
                    double ShiftX = g.VisibleClipBounds.Width / 2f - CenX;
                    double ShiftY = g.VisibleClipBounds.Height / 2f - (TopY + BotY) / 2;
                    g.TranslateTransform((float)ShiftX, (float)ShiftY);

                    // Debug view reads the trial points in groups of nine. Each group draws a gray
                    // ellipse from its first point, sized by the X gap to its ninth point, with
                    // width and shade fading per group; the shade runs down from 250, clamped to
                    // 5..250. Example: 90 points give shade 250 at I = 0 and 205 at I = 81. From
                    // the second group on, a red line joins point I - 5 to point I + 4.
                    if (Arayuz.Debugging && Mode != 1)
                    {
                        int SlcWidth = (SlipPnts.Count + 1) / 9;
                        for (int I = 0; I < SlipPnts.Count; I += 9)
                        {
                            int Shade = 50 * (I + 1) / SlipPnts.Count;
                            Shade = 250 - Shade;
                            if (Shade > 250) Shade = 250;
                            if (Shade < 5) Shade = 5;

                            Pen Slcpn = new Pen(Color.FromArgb(Shade, Shade, Shade), (float)(SlcWidth / hk));
                            g.DrawEllipse(Slcpn, SlipPnts[I].X, SlipPnts[I].Y,
                                SlipPnts[I + 8].X - SlipPnts[I].X,
                                SlipPnts[I + 8].X - SlipPnts[I].X);
                            SlcWidth--;
                            if (I > 0)
                            {
                                g.DrawLine(Vkpn, SlipPnts[I - 5], SlipPnts[I + 4]);
                            }
                        }
                    }

                    AdjGrStOut = g.Save();

                    // A user-picked center and radius, when ToptanGocMerUsrVar is set, replace the
                    // computed ones for all drawing below; angles and safety factor switch the
                    // same way further down.
                    double CX = CenX, CY = CenY, CR = Radius;
                    if (Sonuclar.data.ToptanGocMerUsrVar)
                    {
                        CX = Sonuclar.data.TopGocMerUsr.X;
                        CY = Sonuclar.data.TopGocMerUsr.Y;
                        CR = Sonuclar.data.ROverturnUsr;
                    }

                    // Wall corners and the reference points (point 10, point 3, point 1 and the
                    // circle center) are converted together so fills, ground lines and labels can
                    // be drawn in device space.
                    PointF[] WallPnts = new PointF[10];
                    WallPnts[0] = GeomPnts[1];
                    WallPnts[1] = GeomPnts[2];
                    WallPnts[2] = GeomPnts[3];
                    WallPnts[3] = GeomPnts[4];
                    WallPnts[4] = GeomPnts[5];
                    WallPnts[5] = GeomPnts[6];
                    WallPnts[6] = GeomPnts[7];
                    WallPnts[7] = GeomPnts[8];
                    WallPnts[8] = GeomPnts[9];
                    WallPnts[9] = GeomPnts[10];

                    PointF[] RefPnts = new PointF[4];
                    RefPnts[0] = GeomPnts[10];
                    RefPnts[1] = GeomPnts[3];
                    RefPnts[2] = GeomPnts[1];
                    RefPnts[3] = new PointF((float)CX, (float)CY);

                    g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, WallPnts);
                    g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, RefPnts);

                    AdjGrStOut = g.Save();

                    g.ResetTransform();
                    g.FillPolygon(hb1, WallPnts);
                    g.DrawPolygon(Pens.Gray, WallPnts);

                    // Gray ground lines run from just past the left edge to point 10 and from
                    // point 3 to the right edge, each at its point's level.
                    PointF LeftEnd = new PointF(-1f, RefPnts[0].Y);
                    PointF RightEnd = new PointF(g.VisibleClipBounds.Width, RefPnts[1].Y);
                    g.DrawLine(Pens.Gray, LeftEnd, RefPnts[0]);
                    g.DrawLine(Pens.Gray, RightEnd, RefPnts[1]);

                    // The center label is moved left and up by its measured size so its
                    // lower-right corner meets the center; the R line is then written from the
                    // center's own level, just below it. Values pass through UnitConv.FromSI as
                    // lengths.
                    string Lbl = "C(" + Genel.Bir.Round4(UnitConv.FromSI(CX, UnitConv.DimensionEnum.Length))
                        + ";" + Genel.Bir.Round4(UnitConv.FromSI(CY, UnitConv.DimensionEnum.Length)) + ")";
                    SizeF LblSize = g.MeasureString(Lbl, fn);
                    RefPnts[3].X -= LblSize.Width;
                    RefPnts[3].Y -= LblSize.Height;
                    g.DrawString(Lbl, fn, Brushes.Black, RefPnts[3]);
                    RefPnts[3].Y += LblSize.Height;
                    g.DrawString("R = " + Genel.Bir.Round4(UnitConv.FromSI(CR, UnitConv.DimensionEnum.Length)), fn, Brushes.Black, RefPnts[3]);

                    // The origin label is placed left of point 1.
                    Lbl = "O(0;0)";
                    LblSize = g.MeasureString(Lbl, fn);
                    RefPnts[2].X -= LblSize.Width;
                    g.DrawString(Lbl, fn, Brushes.Black, RefPnts[2]);

                    g.Restore(AdjGrStOut);

                    // Angles and safety factor follow the same user override; without it the
                    // factor comes from Sonuclar.adequacy.GlobalFactor.
                    List<double> Angles;
                    double SafetyFactor = Sonuclar.adequacy.GlobalFactor;
                    if (Sonuclar.data.ToptanGocMerUsrVar)
                    {
                        Angles = Sonuclar.data.KritikAcilarUsr;
                        SafetyFactor = Sonuclar.data.TopGocFSafetyUsr;
                    }
                    else
                    {
                        Angles = Sonuclar.data.KritikAcilar;
                    }

                    // A zero factor ends the view: an error text is drawn at the top left and a
                    // new one-element array is returned, so none of the scale slots are filled.
                    if (SafetyFactor == 0)
                    {
                        AdjGrStOut = g.Save();
                        g.ResetTransform();
                        g.DrawString(Istinat.Dil.Anerroroccuredpleasecheckwalldimensionsandcontrolpoint, fn, Brushes.Red, 10f, 10f);
                        g.Restore(AdjGrStOut);
                        return new Genel.Vec2[1];
                    }

                    // Full circle in red, then chords between consecutive critical angles, each
                    // with a tick 5 / hk above and below its start, about five pixels. The first
                    // pass runs from Angles[0] to itself and leaves only a tick; the line after
                    // the loop ticks the final point. At least one angle is required.
                    g.DrawEllipse(Vkpn, (float)(CX - CR), (float)(CY - CR), (float)(2 * CR), (float)(2 * CR));

                    MyM.NoktaDondur(CX, CY, CR, 0, Angles[0], out pnt3x, out pnt3y);
                    for (int I = 1; I <= Angles.Count; I++)
                    {
                        pnt2x = pnt3x;
                        pnt2y = pnt3y;
                        MyM.NoktaDondur(CX, CY, CR, 0, Angles[I - 1], out pnt3x, out pnt3y);
                        g.DrawLine(Bkpn, (float)pnt2x, (float)pnt2y, (float)pnt3x, (float)pnt3y);
                        g.DrawLine(Bkpn, (float)pnt2x, (float)(pnt2y + 5 / hk), (float)pnt2x, (float)(pnt2y - 5 / hk));
                    }
                    g.DrawLine(Bkpn, (float)pnt3x, (float)(pnt3y + 5 / hk), (float)pnt3x, (float)(pnt3y - 5 / hk));

                    // Arc ends: pnt2 at the last angle, pnt3 at the first; with the center and
                    // point 10 they are converted for device-space drawing.
                    MyM.NoktaDondur(CX, CY, CR, 0, Angles[Angles.Count - 1], out pnt2x, out pnt2y);
                    MyM.NoktaDondur(CX, CY, CR, 0, Angles[0], out pnt3x, out pnt3y);

                    PointF[] RotPnts = new PointF[4];
                    RotPnts[0] = new PointF((float)CX, (float)CY);
                    RotPnts[1] = new PointF((float)pnt2x, (float)pnt2y);
                    RotPnts[2] = new PointF((float)pnt3x, (float)pnt3y);
                    RotPnts[3] = new PointF(GeomPnts[10].X, GeomPnts[10].Y);
                    g.DonusturNoktalar(CoordinateSpace.Page, CoordinateSpace.World, RotPnts);

                    AdjGrStOut = g.Save();
                    g.ResetTransform();

                    Pen Rpn = new Pen(Brushes.Black, 3f);
                    g.DrawLine(Rpn, RotPnts[0], RotPnts[1]);
                    g.DrawLine(Rpn, RotPnts[0], RotPnts[2]);
                    g.DrawLine(Pens.Orange, -1f, RotPnts[1].Y, g.VisibleClipBounds.Width + 1f, RotPnts[1].Y);

                    // MyM.NoktaUzat fills ExtPnt from an arc end and the center with factor 3.0;
                    // the thick GMpn arrow is drawn from there to that end, once for each end.
                    PointF ExtPnt = new PointF(0f, 0f);
                    MyM.NoktaUzat(RotPnts[1], RotPnts[0], 3.0, ref ExtPnt);
                    g.DrawLine(GMpn, ExtPnt, RotPnts[1]);
                    MyM.NoktaUzat(RotPnts[2], RotPnts[0], 3.0, ref ExtPnt);
                    g.DrawLine(GMpn, ExtPnt, RotPnts[2]);

                    // A direction from point 10 is built with MyM.NoktaDondur and sAng,
                    // intersected with the vertical through the first arc end; KesisimLL writes
                    // the crossing into pnt2x and pnt2y, and a heavy line joins that arc end to
                    // the crossing.
                    PointF RotPnt = new PointF();
                    MyM.NoktaDondur(RotPnts[3], 1f, 0f, (float)sAng, ref RotPnt);
                    MyM.KesisimLL(RotPnts[3].X, RotPnts[3].Y, RotPnt.X, RotPnt.Y, RotPnts[2].X, 0, RotPnts[2].X, 10, ref pnt2x, ref pnt2y, true);
                    RotPnt.X = (float)pnt2x;
                    RotPnt.Y = (float)pnt2y;
                    g.DrawLine(Rpn, RotPnts[2], RotPnt);

                    g.Restore(AdjGrStOut);

                    // Debug dots of 4 / hk, about four pixels, at every trial point, drawn in
                    // world space over the wall.
                    if (Arayuz.Debugging && Mode != 1)
                    {
                        foreach (PointF item in SlipPnts)
                        {
                            g.FillEllipse(Brushes.DarkSlateGray, item.X - (float)(2 / hk), item.Y - (float)(2 / hk), (float)(4 / hk), (float)(4 / hk));
                        }
                    }

                    // Mode 1 shows only the safety factor in black; other modes add the click
                    // instruction in blue. Both sit 50 pixels from the left and bottom.
                    if (Mode == 1)
                    {
                        AdjGrStOut = g.Save();
                        g.ResetTransform();
                        string FsText = Istinat.Dil.Factorofsafety + ": " + Genel.Bir.Round4(SafetyFactor);
                        g.DrawString(FsText, fn, Brushes.Black, 50f, g.VisibleClipBounds.Height - 50f);
                        g.Restore(AdjGrStOut);
                    }
                    else
                    {
                        AdjGrStOut = g.Save();
                        g.ResetTransform();
                        g.DrawString(Istinat.Dil.Factorofsafety + ": " + Genel.Bir.Round4(SafetyFactor) + ", "
                            + Istinat.Dil.clickonthescreentochecknewpointsrightclicktoreturninitialstate,
                            fn, Brushes.Blue, 50f, g.VisibleClipBounds.Height - 50f);
                        g.Restore(AdjGrStOut);
                    }

                    break;


                // Lays out outline and bar shapes in a DrawingBase to get their bounds, then draws
                // them with g after FitToGraphics; copies of section bars are moved sideways so
                // they stand clear of the wall.
                case SekilTuru.Reinforcement:


                    // Outline through GeomPnts[0] to GeomPnts[GeomNoktaSayisi] inclusive, not
                    // marked closed.
                    DrawingBase MinD = new DrawingBase();
                    var MinP = MinD.PoliLines.Add();
                    for (int I = 0; I <= GeomNoktaSayisi; I++)
                    {
                        MinP.Append(GeomPnts[I]);
                    }
                    // Lstp gets each section bar twice: the shape in place and a copy moved by
                    // Vcs. Bar I's label anchor goes to v[I + 10], moved by the same Vcs so it
                    // follows the copy.
                    List<PoliLine> Lstp = new List<PoliLine>();

                    if (Sonuclar.bars[1].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[1].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        // Bars 1, 11 and 12 are copied 1 to 1.2 units to the left.
                        Vec2 Vcs = new Vec2(-1, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));

                        v[1 + 10] = new Vec2(Sonuclar.bars[1].TextPos) + Vcs;
                    }

                    if (Sonuclar.bars[11].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[11].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        Vec2 Vcs = new Vec2(-1.2, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));

                        v[11 + 10] = new Vec2(Sonuclar.bars[11].TextPos) + Vcs;
                    }

                    if (Sonuclar.bars[12].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[12].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        Vec2 Vcs = new Vec2(-1, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));

                        v[12 + 10] = new Vec2(Sonuclar.bars[12].TextPos) + Vcs;
                    }

                    if (Sonuclar.bars[4].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[4].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        // Bars 4, 13 and 15 are copied temGen plus 0.4 or 0.5 to the right, past
                        // the wall width.
                        Vec2 Vcs = new Vec2(temGen + 0.5, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));
                        v[4 + 10] = new Vec2(Sonuclar.bars[4].TextPos) + Vcs;
                    }
                    if (Sonuclar.bars[13].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[13].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        Vec2 Vcs = new Vec2(temGen + 0.4, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));
                        v[13 + 10] = new Vec2(Sonuclar.bars[13].TextPos) + Vcs;
                    }


                    if (Sonuclar.bars[15].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[15].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }
                        Vec2 Vcs = new Vec2(temGen + 0.5, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));
                        v[15 + 10] = new Vec2(Sonuclar.bars[15].TextPos) + Vcs;
                    }

                    // Bracket ends: Bounds()[0] of Lstp[1], the copy of the first section bar
                    // found, and Bounds()[1] of the last entry so far, both at the latter's Y.
                    // Lstp needs at least two entries here, which one section bar among 1, 11, 12,
                    // 4, 13 and 15 provides.
                    v[9] = Lstp[1].Bounds()[0];
                    v[10] = Lstp[Lstp.Count - 1].Bounds()[1];
                    v[9].Y = v[10].Y;


                    if (Sonuclar.bars[3].HasSection())
                    {
                        Lstp.Add(MinD.PoliLines.Add());
                        var pnts = Sonuclar.bars[3].Points;
                        foreach (var item in pnts)
                        {
                            MinD.PoliLines.Last.Append(item);
                        }

                        // Bar 3 comes after the bracket; its copy moves by the free distance on
                        // the right of everything so far, minus temGen and 0.1.
                        double frSpc = MinD.FindFreeDistanceAtRightSide(-100, 100);
                        Vec2 Vcs = new Vec2(frSpc - temGen - 0.1, 0);
                        Lstp.Add((PoliLine)MinD.PoliLines.Last.CopyTo(Vcs));
                        v[3 + 10] = new Vec2(Sonuclar.bars[3].TextPos) + Vcs;
                    }

                    // Lengthwise bars among 1 to 10 show as three dots of radius 0.03, 0.15 apart
                    // upward from Points[1] (Points[2] for bar 2); the anchor sits 0.2 right and
                    // 0.1 up from the first dot, replacing any anchor stored above for the same
                    // bar.
                    for (int I = 1; I <= 10; I++)
                    {
                        if (Sonuclar.bars[I].HasSection() && IsLengthwiseBar(I))
                        {
                            Vec2 Vcs = new Vec2(Sonuclar.bars[I].Points[1]);
                            if (I == 2) Vcs = new Vec2(Sonuclar.bars[I].Points[2]);

                            v[I + 10] = Vcs;
                            v[I + 10].X += 0.2;
                            v[I + 10].Y += 0.1;
                            MinD.Circles.Add(Vcs, 0.03);
                            Vcs.Y += 0.15;
                            MinD.Circles.Add(Vcs, 0.03);
                            Vcs.Y += 0.15;
                            MinD.Circles.Add(Vcs, 0.03);

                        }
                    }




                    // Bounds of everything added, including copies and dots, drive FitToGraphics;
                    // the scale TT goes back in v[0].X.
                    var Bsi = MinD.Bounds;

                    float[] Tt = Arayuz.FitToGraphics(g, (float)Bsi[0].X, (float)Bsi[1].X, (float)Bsi[1].Y, (float)Bsi[0].Y);
                    float TT = Tt[0];

                    v[0].X = TT;

                    // Widths 1 / TT and 2 / TT give one- and two-unit strokes at that scale; Mode
                    // 1 draws both in black.
                    if (Mode == 1)
                    {
                        Vkpn = new Pen(Brushes.Black, 1 / TT);
                        Mkpn = new Pen(Brushes.Black, 2 / TT);
                    }
                    else
                    {
                        Vkpn = new Pen(Brushes.Gray, 1 / TT);
                        Mkpn = new Pen(Brushes.SteelBlue, 2 / TT);
                    }


                    // The outline is drawn segment by segment between consecutive vertices.
                    for (int I = 1; I < MinP.Koord.Count; I++)
                    {
                        g.DrawLine(Vkpn, MinP.Koord[I - 1].Xf, MinP.Koord[I - 1].Yf, MinP.Koord[I].Xf, MinP.Koord[I].Yf);

                    }


                    for (int k = 0; k < Lstp.Count; k++)
                    {
                        var item = Lstp[k];

                        for (int I = 1; I < item.Koord.Count; I++)
                        {
                            g.DrawLine(Mkpn, item.Koord[I - 1].Xf, item.Koord[I - 1].Yf, item.Koord[I].Xf, item.Koord[I].Yf);
                        }
                    }


                    // Dots are drawn as full 360-degree arcs from each circle's center and radius.
                    for (int j = 0; j < MinD.Circles.Count; j++)
                    {
                        var cir = MinD.Circles[j];
                        g.DrawArc(Mkpn, (float)(cir.CenPnt.X - cir.R), (float)(cir.CenPnt.Y - cir.R), (float)(cir.R * 2), (float)(cir.R * 2), 0f, 360f);
                    }



                    // Mode 0 adds an icon and a two-line note at the bottom in device space; the
                    // text resource is split at '_', its first two parts become the lines, the
                    // second 1.1 font heights lower.
                    if (Mode == 0)
                    {
                        var stt = g.Save();
                        var bm = DialogBox.ImageCanc24x24;
                        g.ResetTransform();
                        g.DrawImage(bm, 12f, g.VisibleClipBounds.Height - 60);
                        var typs = Istinat.Dil.Thebarsthatwillbeimportedfrombuildingprojectwereassignedwithspacing100cm.Split('_');
                        g.DrawString(typs[0], fn, Brushes.DarkBlue,
                            40f, g.VisibleClipBounds.Height - 70);
                        g.DrawString(typs[1], fn, Brushes.DarkBlue,
                            40f, g.VisibleClipBounds.Height - 70 + fn.Height * 1.1f);
                        g.Restore(stt);
                    }




                    break;

                // With kaymaIleHesap set only a red notice is drawn; otherwise a DrawingBase gets
                // the outline and either the spring, displacement and mesh picture (when an
                // elastic length exists) or the force-equilibrium profile, and is fitted to g at
                // the end.
                case SekilTuru.Fem:



                    if (kaymaIleHesap) g.DrawString(Istinat.Dil.ThesystemwasnotsolvedwithFEM, fn, Brushes.Red, 10, 10);
                    else
                    {
                        DrawingBase kDi = new DrawingBase();

                        Layer Layere = kDi.Layers.Add("Siyah");
                        Layere.Color = 0;

                        // Text height is one fiftieth of the Y span from point 1 to point 10.
                        kDi.TextStyles[0].Height = (GeomPnts[10].Y - GeomPnts[1].Y) / 50;
                        kDi.ActiveLayer = Layere;


                        kDi.PoliLines.Add();
                        foreach (var item in GeomPnts)
                        {
                            kDi.PoliLines.Last.Append(item);
                        }
                        kDi.PoliLines.Last.Closed = true;

                        if (Sonuclar.data.HasElasticLength())
                        {

                            // Springs along x = 0 at YTop = LkYukEsit - Parti, starting at LElast
                            // and dropping 0.1 per pass while Parti < LkYukEsit; as a do-while,
                            // one spring is drawn even if Parti starts at or above LkYukEsit.
                            // Example: LkYukEsit 3 and LElast 0.25 give springs at 0.25, 0.15 and
                            // 0.05. Each has a 0.18-wide zigzag and a line of length XMx, from
                            // SoilFemModel.YanYayKatsayisi, ending at x = -0.30.
                            double Parti = Sonuclar.data.LkYukEsit - Sonuclar.data.LElast;
                            double XMx = 0;

                            do
                            {

                                XMx = SoilFemModel.YanYayKatsayisi(1, Sonuclar.data.LkYukEsit, Parti);
                                double YTop = Sonuclar.data.LkYukEsit - Parti;

                                kDi.PoliLines.Add();
                                kDi.PoliLines.Last.Append(0, YTop);
                                kDi.PoliLines.Last.AppendDelta(-0.02, -0.03);
                                kDi.PoliLines.Last.AppendDelta(-0.04, 0.06);
                                kDi.PoliLines.Last.AppendDelta(-0.04, -0.06);
                                kDi.PoliLines.Last.AppendDelta(-0.04, 0.06);
                                kDi.PoliLines.Last.AppendDelta(-0.04, -0.06);

                                kDi.Lines.Add(-XMx - 0.30, YTop, -0.30, YTop);
                                Parti += 0.10;

                            } while (Parti < Sonuclar.data.LkYukEsit);

                            // The label uses the XMx of the last pass.
                            kDi.Texts.Add(-XMx / 2 - 0.5, 0.0, "Kr=Ko");




                            // Springs along y = 0 at steps of at most 0.1 from DusYayBas toward
                            // DusYayBit, without reaching the end value. Example: 0 to 0.55 gives
                            // six springs, the last at about 0.458.
                            int iter10 = (int)Math.Ceiling((Sonuclar.data.DusYayBit - Sonuclar.data.DusYayBas) / 0.1);

                            for (int LSolI = 0; LSolI < iter10; LSolI++)
                            {
                                double Ks_dbl = LSolI / (double)iter10;
                                double X_KsAt = Ks_dbl * Sonuclar.data.DusYayBit + (1 - Ks_dbl) * Sonuclar.data.DusYayBas;

                                kDi.PoliLines.Add();
                                kDi.PoliLines.Last.Append(X_KsAt, 0);
                                kDi.PoliLines.Last.AppendDelta(-0.03, -0.02);
                                kDi.PoliLines.Last.AppendDelta(0.06, -0.04);
                                kDi.PoliLines.Last.AppendDelta(-0.06, -0.04);
                                kDi.PoliLines.Last.AppendDelta(0.06, -0.04);
                                kDi.PoliLines.Last.AppendDelta(-0.06, -0.04);
                            }

                            //Deformasyon

                            double Ux_pys = Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.LElast;
                            // Each side's value at depth LElast is V2 scaled by (X1 - LElast) /
                            // (X1 - X2), on PasMoiYuk1 for the left and PpsMoiYuk1 for the right.
                            // Example: X1 = 4, X2 = 0, LElast = 1 and V2 = 40 give 30.
                            double Dpy_dbl = Ux_pys / (Sonuclar.data.PasMoiYuk1.X1 - Sonuclar.data.PasMoiYuk1.X2);

                            double UxsYL_dpy = Sonuclar.data.PasMoiYuk1.V2 * Dpy_dbl;


                            Ux_pys = Sonuclar.data.PpsMoiYuk1.X1 - Sonuclar.data.LElast;
                            Dpy_dbl = Ux_pys / (Sonuclar.data.PpsMoiYuk1.X1 - Sonuclar.data.PpsMoiYuk1.X2);

                            double UxsPL_dpy = Sonuclar.data.PpsMoiYuk1.V2 * Dpy_dbl;

                            // DplScale makes the larger of the two magnitudes temGen wide; AK is a
                            // gap of temGen / 5 between wall and outlines, and Yz_Dgns sits 0.03
                            // above LElast.
                            double DplScale = temGen / Math.Max(Math.Abs(UxsYL_dpy), Math.Abs(UxsPL_dpy));

                            double AK = temGen / 5;

                            double Yz_Dgns = Sonuclar.data.LElast + 0.03;

                            // Left closed outline at x = -AK from depth X1: a step of QasMoiYuk.V1
                            // to the left, a slanted edge widening by the left value down to
                            // Yz_Dgns, and back to x = -AK.
                            kDi.PoliLines.Add();

                            kDi.PoliLines.Last.Append(-AK, Sonuclar.data.PasMoiYuk1.X1);
                            kDi.PoliLines.Last.AppendDelta(-Sonuclar.data.QasMoiYuk.V1 * DplScale, 0);
                            kDi.PoliLines.Last.AppendDelta(-UxsYL_dpy * DplScale, Yz_Dgns - Sonuclar.data.PasMoiYuk1.X1);
                            kDi.PoliLines.Last.Append(-AK, Yz_Dgns);
                            kDi.PoliLines.Last.Closed = true;




                            // Right closed triangle at x = temGen + AK: from Yz_Dgns a horizontal
                            // edge of -UxsPL_dpy * DplScale, then to temYuk on the same vertical.
                            kDi.PoliLines.Add();

                            kDi.PoliLines.Last.Append(temGen + AK, Yz_Dgns);
                            kDi.PoliLines.Last.AppendDelta(-UxsPL_dpy * DplScale, 0);
                            kDi.PoliLines.Last.Append(temGen + AK, temYuk);
                            kDi.PoliLines.Last.Closed = true;






                            // The displaced mesh is shifted into free space by yy1, and every
                            // displacement is scaled so the longest becomes temGen / 10. Example:
                            // temGen 0.5 and a longest length 0.002 give a factor of 25. With all
                            // displacements zero xDlt stays 0 and both ends keep the joint
                            // position.
                            double xDlt = 0, yDlt = temGen / 10;
                            double yy1 = kDi.FindFreeDistanceAtLeftSide(-1, 20) + AK;

                            for (int ia = 0; ia < Sonuclar.data.FEDispcts.Length; ia++)
                            {
                                if (xDlt < Sonuclar.data.FEDispcts[ia].Length)
                                {
                                    xDlt = Sonuclar.data.FEDispcts[ia].Length;
                                }
                            }

                            // Arrxx rows: columns 0 and 1 are the shifted joint, 2 and 3 its
                            // displaced position; FEJoints and FEDispcts are read with the same
                            // index.
                            double[,] Arrxx = new double[Sonuclar.data.FEJoints.Length, 4];
                            for (int ia = 0; ia < Sonuclar.data.FEJoints.Length; ia++)
                            {
                                var rdlMsnt = new Genel.Vec2(Sonuclar.data.FEJoints[ia].X + yy1, Sonuclar.data.FEJoints[ia].Y);
                                Arrxx[ia, 0] = rdlMsnt.X;
                                Arrxx[ia, 1] = rdlMsnt.Y;
                                Arrxx[ia, 2] = rdlMsnt.X;
                                Arrxx[ia, 3] = rdlMsnt.Y;
                                if (xDlt > 0)
                                {
                                    Arrxx[ia, 2] += yDlt / xDlt * Sonuclar.data.FEDispcts[ia].X;
                                    Arrxx[ia, 3] += yDlt / xDlt * Sonuclar.data.FEDispcts[ia].Y;
                                }
                            }

                            // Index scan: Strt ends as the last joint on x = 0 below LElast, LrFr
                            // as the first joint after index 0 on y = 0, End as the last such
                            // joint. Strt is then turned into the count of joints 0..Strt.
                            int Strt = 0;
                            int LrFr = 0;
                            int End = 0;

                            for (int ia = 0; ia < Sonuclar.data.FEJoints.Length; ia++)
                            {
                                kDi.Lines.Add(
                                    Arrxx[ia, 0],
                                    Arrxx[ia, 1],
                                    Arrxx[ia, 2],
                                    Arrxx[ia, 3]);
                                if (Sonuclar.data.FEJoints[ia].X == 0 && Sonuclar.data.FEJoints[ia].Y < Sonuclar.data.LElast)
                                {
                                    Strt = ia;
                                }

                                if (ia > 0 && Sonuclar.data.FEJoints[ia].Y == 0)
                                {
                                    if (LrFr == 0)
                                    {
                                        LrFr = ia;
                                    }
                                    else
                                    {
                                        End = ia;
                                    }
                                }
                            }





                            Strt++;
                            int LIks1 = End - LrFr + 1;

                            // XDpl holds X displacements of joints 0 to Strt - 1 weighted by
                            // YanYayKatsayisi at each joint's depth and by DplScale; YDpl holds Y
                            // displacements of joints LrFr to End - 1 times Ko and DplScale. MxDpl
                            // tracks the largest magnitude across both.
                            double[] XDpl = new double[Strt];
                            double[] YDpl = new double[LIks1];
                            double MxDpl = 0;

                            for (int ia = 0; ia < Strt; ia++)
                            {
                                XDpl[ia] = Sonuclar.data.FEDispcts[ia].X;
                                XDpl[ia] *= SoilFemModel.YanYayKatsayisi(Ko, Sonuclar.data.LkYukEsit, Sonuclar.data.LkYukEsit - Sonuclar.data.FEJoints[ia].Y);
                                XDpl[ia] *= DplScale;
                                if (MxDpl < Math.Abs(XDpl[ia]))
                                {
                                    MxDpl = Math.Abs(XDpl[ia]);
                                }
                            }
                            for (int ia = LrFr; ia < End; ia++)
                            {
                                int IIKs = ia - LrFr;

                                YDpl[IIKs] = Sonuclar.data.FEDispcts[ia].Y;
                                YDpl[IIKs] *= Ko;
                                YDpl[IIKs] *= DplScale;
                                if (MxDpl < Math.Abs(YDpl[IIKs]))
                                {
                                    MxDpl = Math.Abs(YDpl[IIKs]);
                                }
                            }

                            // RDpl makes that largest value temGen / 2 long.
                            double RDpl = temGen / 2 / MxDpl;

                            // Horizontal arrows stand right of the wall at x + temGen + AK and
                            // point at the joint level from XDpl * RDpl away; zero values get
                            // none.
                            for (int ia = 0; ia < Strt; ia++)
                            {
                                var rdlMsnt = new Genel.Vec2(Sonuclar.data.FEJoints[ia].X + temGen + AK, Sonuclar.data.FEJoints[ia].Y);

                                if (XDpl[ia] != 0)
                                    kDi.PoliLines.AddArrow(rdlMsnt.X + XDpl[ia] * RDpl, rdlMsnt.Y, rdlMsnt.X, rdlMsnt.Y, 0.03, false);
                            }

                            // Vertical arrows only for negative YDpl, placed AK below the joint
                            // and starting YDpl * RDpl further down.
                            for (int ia = LrFr; ia < End; ia++)
                            {
                                int IIKs = ia - LrFr;
                                if (YDpl[IIKs] < 0)
                                {
                                    var rdlMsnt = new Genel.Vec2(Sonuclar.data.FEJoints[ia].X, Sonuclar.data.FEJoints[ia].Y - AK);
                                    kDi.PoliLines.AddArrow(rdlMsnt.X, rdlMsnt.Y + YDpl[IIKs] * RDpl, rdlMsnt.X, rdlMsnt.Y, 0.03, false);
                                }
                            }



                            // FEMembers is read in index pairs, each drawn as a line between the
                            // two joints' displaced positions in Arrxx.
                            for (int ia = 0; ia < Sonuclar.data.FEMembers.Length - 2; ia += 2)
                            {
                                var p1 = Sonuclar.data.FEMembers[ia];
                                var p2 = Sonuclar.data.FEMembers[ia + 1];
                                kDi.Lines.Add(Arrxx[p1, 2], Arrxx[p1, 3], Arrxx[p2, 2], Arrxx[p2, 3]);
                            }






                            kDi.DimStyles[0].ArrowSize = 0.05;
                            kDi.DimStyles[0].ArrowStyle = DimStyle.ArrowStyles.Arrow;
                            kDi.DimStyles[0].ExtLineDist1 = kDi.DimStyles[0].ArrowSize;
                            kDi.DimStyles[0].ExtLineDist2 = kDi.DimStyles[0].ArrowSize;



                            var ep = kDi.FindFreeDistanceAtRightSide(-100, 100);

                            // Zone split at Yz_Dgns: from there to PasMoiYuk1.X1 the text is
                            // Dil.PlasticZone, from point 1's level to there Dil.ElasticZone.
                            kDi.Dimensions.AddRotated(ep, Yz_Dgns, ep, Sonuclar.data.PasMoiYuk1.X1, ep - 0.5, 0, Math.PI / 2);
                            kDi.Dimensions.Last.Text = Istinat.Dil.PlasticZone;

                            kDi.Dimensions.AddRotated(ep, GeomPnts[1].Y, ep, Yz_Dgns, ep - 0.5, 0, Math.PI / 2);
                            kDi.Dimensions.Last.Text = Istinat.Dil.ElasticZone;



                        }
                        else
                        {



                            // Drawn only when KuvDenBasincDeg exists; the wall outline, the last
                            // entity added on this path, is first restyled dash-dot in color 8.
                            if (Sonuclar.data.KuvDenBasincDeg != null)
                            {

                                kDi.Entities.Last.Linetype = Linetype.PenDashDot;
                                kDi.PoliLines.Last.Color = 8;

                                // X_axs is a compressed copy: each value is scaled so entry 4
                                // becomes 100, raised by 1 and replaced by its signed natural log.
                                // Example: entry 4 = 200 and a value 50 give 26, ln 26 ≈ 3.26,
                                // while entry 4 gives ln 101 ≈ 4.62. Entry 4 must be nonzero and
                                // at least five entries are read.
                                double[] X_axs = new double[Sonuclar.data.KuvDenBasincDeg.Length];

                                Array.Copy(Sonuclar.data.KuvDenBasincDeg, X_axs, Sonuclar.data.KuvDenBasincDeg.Length);

                                for (int axs_i = 0; axs_i < Sonuclar.data.KuvDenBasincDeg.Length; axs_i++)
                                {
                                    X_axs[axs_i] *= 100 / Sonuclar.data.KuvDenBasincDeg[4];
                                    X_axs[axs_i] += 1;
                                    X_axs[axs_i] = Math.Sign(X_axs[axs_i]) * Math.Log(Math.Abs(X_axs[axs_i]));
                                }

                                // Xscale puts entry 4 at x = 3.
                                double Xscale = 3 / X_axs[4];

                                // psLenth is the span from point 3's level to ZKuvDenge; texts get
                                // one fifteenth of it as height.
                                double psLenth = GeomPnts[3].Y - Sonuclar.data.ZKuvDenge;
                                kDi.TextStyles[0].Height = (float)(psLenth / 15);

                                // Entry 2 is replaced by a blend of entries 3 and 1 with share
                                // verRate; e.g. psLenth 3 and ZsMaxPasNok 1 give 0.667 of entry 3
                                // plus 0.333 of entry 1.
                                double verRate = (psLenth - Sonuclar.data.ZsMaxPasNok) / psLenth;

                                X_axs[2] = X_axs[3] * verRate + X_axs[1] * (1 - verRate);





                                // P3 samples the profile in three straight pieces: PasMoiYuk1.X1
                                // to point 3's level (entries 0 to 1), that level to Deg1 (1 to
                                // 2), Deg1 to ZKuvDenge (2 to 4). points is the truncated length /
                                // 0.1 plus 1 and t reaches 1; e.g. a length of 0.55 gives points =
                                // 6 and seven samples 0.0917 apart.
                                Arayuz.List2<PointF> P3 = new Arayuz.List2<PointF>();




                                double psAdd = 0.1;

                                int points = (int)((Sonuclar.data.PasMoiYuk1.X1 - GeomPnts[3].Y) / psAdd) + 1;
                                int iter = points + 1;

                                for (int i = 0; i < iter; i++)
                                {
                                    double t = i * 1.0 / points;
                                    double x = X_axs[0] * (1 - t) + X_axs[1] * t;
                                    double y = Sonuclar.data.PasMoiYuk1.X1 * (1 - t) + GeomPnts[3].Y * t;

                                    x *= Xscale;

                                    P3.Add(new PointF((float)x, (float)y));

                                }




                                // Deg1 is ZsMaxPasNok added to ZKuvDenge.
                                double Deg1 = Sonuclar.data.ZsMaxPasNok + Sonuclar.data.ZKuvDenge;
                                points = (int)((GeomPnts[3].Y - Deg1) / psAdd) + 1;
                                iter = points + 1;

                                // Starting at i = 1 skips the joint sample the previous piece
                                // already added; the third piece does the same.
                                for (int i = 1; i < iter; i++)
                                {
                                    double t = i * 1.0 / points;
                                    double x = X_axs[1] * (1 - t) + X_axs[2] * t;
                                    double y = GeomPnts[3].Y * (1 - t) + Deg1 * t;

                                    x *= Xscale;

                                    P3.Add(new PointF((float)x, (float)y));

                                }




                                double Deg2 = Sonuclar.data.ZKuvDenge;

                                points = (int)((Deg1 - Deg2) / psAdd) + 1;
                                iter = points + 1;



                                for (int i = 1; i < iter; i++)
                                {
                                    double t = i * 1.0 / points;
                                    double x = X_axs[2] * (1 - t) + X_axs[4] * t;
                                    double y = Deg1 * (1 - t) + Deg2 * t;

                                    x *= Xscale;

                                    P3.Add(new PointF((float)x, (float)y));

                                }





                                // Each breakpoint gets a P text with its KuvDenBasincDeg entry
                                // converted by UnitConv.FromSI and a Z text with its level; texts
                                // for entries 2 and 3 are moved left by ten text heights.
                                kDi.Texts.Add(X_axs[0] * Xscale + 0.5, (double)P3[0].Y,
                                    "P= " + Genel.Bir.Round4(UnitConv.FromSI(Sonuclar.data.KuvDenBasincDeg[0], UnitConv.DimensionEnum.Force, UnitConv.DimensionEnum.Length, -1)));
                                kDi.Texts.Add("Z= " + Genel.Bir.Round4(UnitConv.FromSI(P3[0].Y, UnitConv.DimensionEnum.Length)));

                                kDi.Texts.Add(X_axs[1] * Xscale + 0.5, (double)GeomPnts[3].Y,
                                    "P= " + Genel.Bir.Round4(UnitConv.FromSI(Sonuclar.data.KuvDenBasincDeg[1], UnitConv.DimensionEnum.Force, UnitConv.DimensionEnum.Length, -1)));
                                kDi.Texts.Add("Z= " + Genel.Bir.Round4(UnitConv.FromSI(GeomPnts[3].Y, UnitConv.DimensionEnum.Length)));


                                kDi.Texts.Add(X_axs[2] * Xscale - 10 * kDi.TextStyles[0].Height, (double)Deg1,
                                    "P= " + Genel.Bir.Round4(UnitConv.FromSI(Sonuclar.data.KuvDenBasincDeg[2], UnitConv.DimensionEnum.Force, UnitConv.DimensionEnum.Length, -1)));
                                kDi.Texts.Add("Z= " + Genel.Bir.Round4(UnitConv.FromSI(Deg1, UnitConv.DimensionEnum.Length)));

                                kDi.Texts.Add(X_axs[3] * Xscale - 10 * kDi.TextStyles[0].Height, (double)Deg2,
                                    "P= " + Genel.Bir.Round4(UnitConv.FromSI(Sonuclar.data.KuvDenBasincDeg[3], UnitConv.DimensionEnum.Force, UnitConv.DimensionEnum.Length, -1)));
                                kDi.Texts.Add("Z= " + Genel.Bir.Round4(UnitConv.FromSI(Deg2, UnitConv.DimensionEnum.Length)));

                                kDi.Texts.Add(X_axs[4] * Xscale + 0.50, (double)Deg2,
                                    "P= " + Genel.Bir.Round4(UnitConv.FromSI(Sonuclar.data.KuvDenBasincDeg[4], UnitConv.DimensionEnum.Force, UnitConv.DimensionEnum.Length, -1)));
                                kDi.Texts.Add("Z= " + Genel.Bir.Round4(UnitConv.FromSI(Deg2, UnitConv.DimensionEnum.Length)));





                                // Horizontal lines from each sample back to x = 0 shade the
                                // profile.
                                foreach (var item in P3) kDi.Lines.Add(item.X, item.Y, 0, item.Y);


                                // Outline through the breakpoints of entries 0, 1, 2 and 4; the
                                // second polyline, from entry 2 through entry 3 to entry 4 at
                                // ZKuvDenge, is the last entity and is made dotted.
                                kDi.PoliLines.Add();
                                kDi.PoliLines.Last.Append(0, Sonuclar.data.PasMoiYuk1.X1);
                                kDi.PoliLines.Last.Append(X_axs[0] * Xscale, Sonuclar.data.PasMoiYuk1.X1);
                                kDi.PoliLines.Last.Append(X_axs[1] * Xscale, (double)GeomPnts[3].Y);
                                kDi.PoliLines.Last.Append(X_axs[2] * Xscale, (double)Deg1);
                                kDi.PoliLines.Last.Append(X_axs[4] * Xscale, (double)Sonuclar.data.ZKuvDenge);


                                kDi.PoliLines.Add();
                                kDi.PoliLines.Last.Append(X_axs[2] * Xscale, (double)Deg1);
                                kDi.PoliLines.Last.Append(X_axs[3] * Xscale, (double)Sonuclar.data.ZKuvDenge);
                                kDi.PoliLines.Last.Append(X_axs[4] * Xscale, (double)Sonuclar.data.ZKuvDenge);



                                kDi.Entities.Last.Linetype = Linetype.PenDot;

                            }
                        }



                        // Fitting and painting run after both branches so every entity is in
                        // place.
                        kDi.SetVisibleArea(g);
                        kDi.ToGraphics(g, false, false);





                        // With the profile shown in Mode 0, the height -ZKuvDenge + temYuk is
                        // written at the bottom in device space with UnitConv.ElementInTxt
                        // appended.
                        if (!Sonuclar.data.HasElasticLength() && Mode == 0 && Sonuclar.data.KuvDenBasincDeg != null)
                        {

                            var stt = g.Save();

                            g.ResetTransform();
                            g.DrawString(Istinat.Dil.Theneededheightofthefoundationforforceequilibrium + Genel.Bir.Round4(-Sonuclar.data.ZKuvDenge + temYuk) + UnitConv.ElementInTxt, fn, Brushes.Black, 10f, g.VisibleClipBounds.Height - 25);

                            g.Restore(stt);
                        }



                    }
                    break;
            }
            // Geometry and Fem leave v at its defaults; the other cases return the scales and
            // anchors set above.
            return v;
        }
    }

    #pragma warning restore 612, 618
}

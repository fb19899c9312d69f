/*
 * Builds a dimensioned section drawing of the wall on a DrawingBase from GeomPnts, and computes
 * the fill volume shown on it. DrenajCiz clears the drawing and sets up text and dimension styles
 * first. If the results are not solved it writes only a message and stops. Otherwise it creates
 * layers and switches the active layer before each group of outline, soil, dimension and label
 * entities. Most steps style the entity just added through a Last property, so each such line must
 * directly follow its Add call. DolguHacmi supplies the volume text.
 */
using System;

namespace Istinat
{
    internal partial class WallGravity : Istinat.WallGen
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void DrenajCiz(nDrawing.DrawingBase dwgbase,double scl)
        
        
        {
            // The code below indexes v up to 14, so GeomPnts must hold at least 15 points.
            Genel.Vec2[] v = Genel.Vec2.FromPointFArr(GeomPnts);
            dwgbase.NewDrawing();
            // Line-type scale given to every dashed helper line on the dline layer.
            float stylscl = 0.2f;
            dwgbase.LineTypeScaleScreenMultip = 20;
            dwgbase.TextStyles.Last.Height = 0.1f;
            dwgbase.ActiveTextStyle = dwgbase.TextStyles.Last;
            // The StaKons style is configured through DimStyles.Last until Arrw is added; adding a
            // text style at the next lines does not change which dim style is Last.
            nDrawing.DimStyle stk = dwgbase.DimStyles.Add("StaKons",0);
            dwgbase.DimStyles.Last.TextHeight = 0.1f;
            dwgbase.DimStyles.Last.TextStyle = dwgbase.TextStyles.Add("DIMTXT");
            dwgbase.DimStyles.Last.TextStyle.Height = dwgbase.DimStyles.Last.TextHeight;
            dwgbase.ActiveDimStyle = dwgbase.DimStyles.Last;
            dwgbase.DimStyles.Last.ExtLineDist2 = 0.015;
            dwgbase.DimStyles.Last.ExtLineDist1 = 0.03;                        
            dwgbase.DimStyles.Last.ArrowSize = 0.03;
            dwgbase.DimStyles.Last.DecimalPrecision = 2;
            dwgbase.DimStyles.Last.ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
            // Arrw is added with stk as its second argument, and only its arrow style is
            // overridden here.
            nDrawing.DimStyle arw = dwgbase.DimStyles.Add("Arrw",stk);
            dwgbase.DimStyles.Last.ArrowStyle = nDrawing.DimStyle.ArrowStyles.Arrow;


            // When there are no results, only a rotated message is drawn, with no layers,
            // dimensions or frame.
            if (!Sonuclar.solved)
            {
                dwgbase.Texts.Add(0d,0d,Istinat.Dil.İlkOlarakDuvarıAnalizEdin);
                // 0.5235987755982988 rad is 30 degrees.
                dwgbase.Texts.Last.RotationInRad = 0.5235987755982988;                
                return;
            }

            nDrawing.Layer dline = dwgbase.Layers.Add("Silik");            
            dline.Color = 4;
            dline.Linetype = nDrawing.Linetype.PenDashDot;

            nDrawing.Layer dem = dwgbase.Layers.Add("Dims");
            dwgbase.Layers.Last.Color = 2;

            nDrawing.Layer main = dwgbase.Layers.Add("WallCont");
            dwgbase.Layers.Last.Color = 3;
            dwgbase.ActiveLayer = dwgbase.Layers.Last;


            // The wall outline is traced through v[1]..v[9]; v[0] and v[10] onward are reference
            // points only.
            dwgbase.PoliLines.Add(true);
            for (int i = 1; i < 10; i++)
            {
                dwgbase.PoliLines.Last.Append(v[i]);
            }

            nDrawing.Layer info = dwgbase.Layers.Add("Info");
            dwgbase.Layers.Last.Color = 3;

            nDrawing.Layer soil = dwgbase.Layers.Add("Soil");
            dwgbase.Layers.Last.Color = 30;
            dwgbase.ActiveLayer = dwgbase.Layers.Last;
            // The ground line runs at v[10].Y, starting 0.5 left of v[9].
            dwgbase.Lines.Add(v[9].X - 0.5, v[10].Y, v[10].X, v[10].Y );
            Genel.Vec2 rot = new Genel.Vec2(sAng);
            dwgbase.Lines.Add(v[5],v[11]+rot*0.3);
            if (sAng != 0)
            {
                rot.RotatePIx3b2();
                // (2·Start + End)·0.333 is about one third along the line; for example, Start
                // (0,0) and End (3,0) give about (1,0). The result is then shifted by half a text
                // height along the rotated direction.
                Genel.Vec2 tmptxt = (dwgbase.Lines.Last.StrPnt*2 + dwgbase.Lines.Last.EndPnt) * 0.333 + rot * (double)dwgbase.TextStyles[0].Height * 0.5 ;
                dwgbase.Texts.Add(tmptxt,SANG+"°");
                dwgbase.Texts.Last.RotationInRad = sAng;
            }

            dwgbase.ActiveLayer = dem;
            dwgbase.ActiveDimStyle = arw;


            // Part widths are drawn at offset 0.3 and the overall width at 0.5, so the total sits
            // outside the parts.
            dwgbase.Dimensions.AddRotated(v[1].X, v[6].Y, v[6].X, v[6].Y, 0.3);
            dwgbase.Dimensions.AddRotated(v[6], v[5], 0.3);
            // Skips a zero-width dimension when v[5] and v[4] share an X.
            if (v[5].X != v[4].X)
            {
                dwgbase.Dimensions.AddRotated(v[5].X, v[5].Y, v[4].X, v[5].Y, 0.3);
            }
            dwgbase.Dimensions.AddRotated(v[1].X, v[6].Y, v[4].X, v[5].Y, 0.5);

            dwgbase.Dimensions.AddRotated(v[3].X, v[1].Y, v[3].X, v[14].Y, 0.3);
            dwgbase.Dimensions.AddRotated(v[3].X, v[3].Y, v[3].X, v[1].Y, 0.3);
            dwgbase.Dimensions.AddRotated(v[4], v[3], 0.3);            
            if (v[5].X != v[4].X)
            {
                dwgbase.Dimensions.AddRotated(v[4].X, v[5].Y, v[4].X, v[4].Y, 0.3);
            }
            dwgbase.Dimensions.AddRotated(v[4].X, v[5].Y, v[3].X, v[1].Y, 0.5);
            
            dwgbase.Dimensions.AddRotated(v[2], v[1], 0.3);

            if (!GetSirtVar())
            {
                dwgbase.Lines.Add(v[2], v[14]);
                dwgbase.Lines.Last.Layer = dline;
                dwgbase.Lines.Last.LineTypeScale = stylscl;
                dwgbase.Dimensions.AddRotated(v[14], v[2], 0.3);
                // The dimension text is replaced by its real distance rounded to 2 decimals.
                dwgbase.Dimensions.Last.Text = Math.Round(dwgbase.Dimensions.Last.DistReal,2).ToString();
                dwgbase.Lines.Add(v[3], v[14]);
                dwgbase.Lines.Last.Layer = dline;
                dwgbase.Lines.Last.LineTypeScale = stylscl;
            }

            // An X clear of existing geometry on the right is used for the vertical dimension
            // chain.
            double Chart = dwgbase.FindFreeDistanceAtRightSide(-100d, 100d);
            if (DVar())
            {
                dwgbase.Dimensions.AddRotated(v[1], v[9], 0.3);
                dwgbase.Dimensions.AddRotated(v[9], v[8], 0.3);

                dwgbase.Dimensions.AddRotated(v[2], v[9], 0.5);

                dwgbase.Lines.Add(v[1], v[7]);
                dwgbase.Lines.Last.Layer = dline;
                dwgbase.Lines.Last.LineTypeScale = stylscl;

                dwgbase.Dimensions.AddRotated(Chart, v[9].Y, Chart, v[8].Y, 0.2);
                dwgbase.Dimensions.AddRotated(Chart, v[8].Y, Chart, v[7].Y, 0.2);
                dwgbase.Dimensions.AddRotated(Chart, v[7].Y, Chart, v[6].Y, 0.2);
            }
            // Recomputed because the chain just added may occupy the previous free X.
            Chart = dwgbase.FindFreeDistanceAtRightSide(-100d, 100d);
            dwgbase.Dimensions.AddRotated(Chart,  v[9].Y, Chart, v[10].Y, 0.3);
            dwgbase.Dimensions.AddRotated(Chart,  v[10].Y, Chart, v[6].Y, 0.3);
            dwgbase.Lines.Add(Chart, v[9].Y, v[9].X, v[9].Y);
            dwgbase.Lines.Last.Layer = dline;
            dwgbase.Lines.Last.LineTypeScale = stylscl;


            dwgbase.ActiveLayer = info;

            rot = (v[2]-v[9]);
            rot.Normalise();
            double ang = rot.AciBul();
            rot.RotatePIb2();
            // The label sits at the edge midpoint, pushed 1.5 text heights perpendicular to the
            // edge.
            Genel.Vec2 txt = (v[9] + v[2]) * 0.5 + 1.5 * rot * (double)dwgbase.TextStyles[0].Height;
            // 57.2957… converts radians to degrees. For example, ang = 6.0 gives 343.77°, so the
            // label reads 360 − 343.77 ≈ 16°.
            dwgbase.Texts.Add(txt,Math.Round(360-ang*57.29577951308232)+"°");
            dwgbase.Texts.Last.RotationInRad = ang;

            rot = (v[6] - v[7]);
            rot.Normalise();
            ang = rot.AciBul();
            rot.RotatePIb2();
            txt = (v[7] + v[6]) * 0.5 + 1.5 * rot * (double)dwgbase.TextStyles[0].Height;
            dwgbase.Texts.Add(txt, Math.Round(ang * 57.29577951308232) + "°");
            dwgbase.Texts.Last.RotationInRad = ang;

            double vol = Math.Round(DolguHacmi(), 2);
            Genel.Vec2[] bnd = dwgbase.Bounds;
            // Placed 0.1 right of bnd[1].X, four fifths of the way from bnd[0].Y toward bnd[1].Y;
            // for example, Y values 0 and 5 give 4.
            dwgbase.Texts.Add(bnd[1].X+0.1, (bnd[1].Y*4 + bnd[0].Y)*0.2, Istinat.Dil.FillMaterialVolume+": "+ vol+" m³");
            dwgbase.Texts.Add( Istinat.Dil.WallLen + ": "+ DuvarGen + " m");



            // These two fixed notes are added only when DilNo is 1.
            if (Genel.Arayuz.DilGenel.DilNo == 1)
            {
                dwgbase.Texts.Add("Geri dolgu malzemesi stabilize dolgu olacaktır");
                dwgbase.Texts.Add("Barbakanlar ø20/200cm şaşırtmalı yerleştirilecektir");
            }
            // The frame is generated after all content has been added.
            GenerateDrawingCerceve(dwgbase);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double DolguHacmi()
        {
            // The volume is Alan times DuvarGen; for example, 2.5 × 10 gives 25, shown in m³ on
            // the drawing.
            double coef = Alan;
            coef *= DuvarGen;
            return coef;
        }
    }
}

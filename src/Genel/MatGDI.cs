/*
 * Holds a 2D affine transform in the same element order as a GDI+ Matrix and uses it to map model
 * coordinates to screen pixels and back while drawing lines, polylines, arcs and text on a
 * Graphics. Points are row vectors: screen x = x*M11 + y*M21 + M31 and screen y = x*M12 + y*M22 +
 * M32. Rotate, Translate and Scale change the matrix so that the new operation is applied in model
 * space before the existing transform. Most drawing methods map each point themselves and draw in
 * pixel space. DrawText and the LineTypeScale overloads change the Graphics transform and reset it
 * to identity afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Genel
{
    /// <summary>
    /// As a value type, each copy carries its own matrix, so changing a copy leaves the original
    /// untouched; default(MatGDI) has an all-zero matrix and a CircQuality of 0.
    /// </summary>
    [Serializable]
    public struct MatGDI
    {        
        public const int DefCircQuality = 8;
        /// <summary>
        /// Multiplies the automatic segment count in DrawArc. A value of 0 from the struct's
        /// default still yields four segments, because of DrawArc's lower bound.
        /// </summary>
        public int CircQuality;
        public double M11, M12, M21, M22, M31, M32;
        /// <summary>
        /// Save and Restore use the order M11, M12, M21, M22, M31, M32, and Restore needs at least
        /// six elements.
        /// </summary>
        public double[] Save() { double[] z = new double[6]; z[0] = M11; z[1] = M12; z[2] = M21; z[3] = M22; z[4] = M31; z[5] = M32; return z; }
        public void Restore(double[] gstate) { M11 = gstate[0]; M12 = gstate[1]; M21 = gstate[2]; M22 = gstate[3];M31 = gstate[4]; M32 = gstate[5]; }
        public MatGDI(double M11, double M12, double M21, double M22, double M31, double M32)
        {
            this.M11 = M11; this.M21 = M21; this.M31 = M31;
            this.M12 = M12; this.M22 = M22; this.M32 = M32;
            CircQuality = DefCircQuality;
        }
        /// <summary>
        /// Copies the current transform of g, with CircQuality starting at the default.
        /// </summary>
        public MatGDI(Graphics g)
        {
            float[] a = g.Transform.Elements;
            M11 = a[0]; M12 = a[1]; M21 = a[2]; M22 = a[3]; M31 = a[4]; M32 = a[5];
            CircQuality = DefCircQuality;
        }
        public static MatGDI Identity { get { return new MatGDI(1, 0, 0, 1, 0, 0); } }
        public void ResetTransform() { M11 = 1; M21 = 0; M31 = 0; M12 = 0; M22 = 1; M32 = 0; }
        /// <summary>
        /// Maps each point by index, so the result has the list's length and order.
        /// </summary>
        public Vec2[] ModelToScreen(List<Vec2> ModelCoords)
        {
            Vec2[] Pnts2D = new Vec2[ModelCoords.Count];
            for (int i = ModelCoords.Count - 1; i > -1; i--)
            {
                Pnts2D[i] = this.ModelToScreen(ModelCoords[i]);
            }
            return Pnts2D;
        }
        public Vec2 ModelToScreen(Vec2 ModelCoord)
        {
            return new Vec2(ModelCoord.X * M11 + ModelCoord.Y * M21 + M31, ModelCoord.X * M12 + ModelCoord.Y * M22 + M32);
        }
        public Vec2 ModelToScreen(double X, double Y)
        {
            return new Vec2(X * M11 + Y * M21 + M31, X * M12 + Y * M22 + M32);
        }
        /// <summary>
        /// Inverts the mapping by subtracting the translation and then applying the inverse of the
        /// 2x2 part. For example, scale 2 with translation (10,5) maps screen (14,9) to model
        /// (2,2). A zero determinant yields infinite or NaN coordinates.
        /// </summary>
        public Vec2 ScreenToModel(Vec2 Point)
        {
            double det = M11 * M22 - M12 * M21;
            double a = M22 / det;
            double d = M11 / det;
            double c = -M12 / det;
            double b = -M21 / det;
            double x = Point.X - M31;
            double y = Point.Y - M32;
            Vec2 v = new Vec2(x * a + y * b, x * c + y * d);
            return v;
        }
        public Vec2 ScreenToModel(double X, double Y)
        {
            double det = M11 * M22 - M12 * M21;
            double a = M22 / det;
            double d = M11 / det;
            double c = -M12 / det;
            double b = -M21 / det;
            double x = X - M31;
            double y = Y - M32;
            Vec2 v = new Vec2(x * a + y * b, x * c + y * d);
            return v;
        }
        /// <summary>
        /// Prepends a rotation: the new first row is cos*row1 + sin*row2 and the new second row is
        /// cos*row2 - sin*row1. The old first row is saved because the second-row update needs it.
        /// </summary>
        public void Rotate(double AngleInRad)
        {
            double cos = Math.Cos(AngleInRad);
            double sin = Math.Sin(AngleInRad);
            double a11 = M11, a12 = M12;
            M11 = M11 * cos + M21 * sin;
            M12 = M12 * cos + M22 * sin;
            M21 = M21 * cos - a11 * sin;
            M22 = M22 * cos - a12 * sin;
        }
        /// <summary>
        /// Moves the origin by (X, Y) in model units, so the screen offset is that step passed
        /// through the current linear part.
        /// </summary>
        public void Translate(double X, double Y)
        {
            M31 = M31 + X * M11 + Y * M21;
            M32 = M32 + X * M12 + Y * M22;
        }
        /// <summary>
        /// Scales model x and y before the current transform, leaving the translation untouched.
        /// </summary>
        public void Scale(double X, double Y)
        {
            M11 = M11 * X; M12 = M12 * X; M21 = M21 * Y; M22 = M22 * Y;
        }
        public void DrawLine(Graphics g, Pen Pen, double PntAX, double PntAY, double PntBX, double PntBY)
        {
            DrawLine(g, Pen, new Vec2(PntAX, PntAY), new Vec2(PntBX, PntBY));
        }
        public void DrawLine(Graphics g, Pen Pen, Vec2 PntA, Vec2 PntB)
        {
            Vec2 p0 = this.ModelToScreen(PntA);
            Vec2 p1 = this.ModelToScreen(PntB);
            g.DrawLine(Pen, p0.Xf, p0.Yf, p1.Xf, p1.Yf);
        }
        public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, params Vec2[] Pnts)
        {
            this.DrawLinePoli(g, Pen, Closed, new List<Vec2>(Pnts));
        }
        /// <summary>
        /// Joins consecutive mapped points, and Closed adds a segment from the last point back to
        /// the first. An empty list throws on Pnts[0]; a single point draws nothing, or a
        /// zero-length segment when Closed.
        /// </summary>
        public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, List<Vec2> Pnts)
        {
            Vec2 Ilk = this.ModelToScreen(Pnts[0]);
            Vec2 pnt0 = Ilk; Vec2 pnt1 = Ilk;
            int lngPnts = Pnts.Count;
            for (int i = 1; i < lngPnts; i++)
            {
                pnt1 = this.ModelToScreen(Pnts[i]);
                g.DrawLine(Pen, pnt0.Xf, pnt0.Yf, pnt1.Xf, pnt1.Yf);
                pnt0 = pnt1;
            }
            if (Closed) { g.DrawLine(Pen, Ilk.Xf, Ilk.Yf, pnt1.Xf, pnt1.Yf); }
        }
        /// <summary>
        /// Scales the Graphics by LineTypeScale and divides mapped points by it, so endpoints land
        /// where they would anyway while pen width and dashes are drawn that many times larger. For
        /// example, a factor of 2 turns screen (100,40) into (50,20), which is drawn back at
        /// (100,40). Factors of 1 and 0 draw plainly.
        /// </summary>
        public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, List<Vec2> Pnts, float LineTypeScale)
        {
            if (LineTypeScale == 1 || LineTypeScale == 0) { DrawLinePoli(g, Pen, Closed, Pnts); return; }
            g.ScaleTransform(LineTypeScale, LineTypeScale);
            Vec2 Ilk = this.ModelToScreen(Pnts[0]) / LineTypeScale;
            Vec2 pnt0 = Ilk; Vec2 pnt1 = Ilk;
            int lngPnts = Pnts.Count;
            for (int i = 1; i < lngPnts; i++)
            {
                pnt1 = this.ModelToScreen(Pnts[i]) / LineTypeScale;
                g.DrawLine(Pen, pnt0.Xf, pnt0.Yf, pnt1.Xf, pnt1.Yf);
                pnt0 = pnt1;
            }
            if (Closed) { g.DrawLine(Pen, Ilk.Xf, Ilk.Yf, pnt1.Xf, pnt1.Yf); }
            // Leaves the Graphics transform at identity, not at whatever it was before the call.
            g.ResetTransform();
        }
        /// <summary>
        /// Applies the same pen scaling as the polyline overload to one segment, also resetting the
        /// Graphics transform to identity afterwards.
        /// </summary>
        public void DrawLine(Graphics g, Pen Pen, Vec2 PntA, Vec2 PntB, float LineTypeScale)
        {
            if (LineTypeScale == 1 || LineTypeScale == 0)
            {
                DrawLine(g, Pen, PntA, PntB);
                return;
            }
            PointF[] P = new PointF[2] { this.ModelToScreen(PntA).ToPointF, this.ModelToScreen(PntB).ToPointF };
            g.ScaleTransform(LineTypeScale, LineTypeScale);
            g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, P);
            g.DrawLine(Pen, P[0], P[1]);
            g.ResetTransform();
        }
        /// <summary>
        /// Full circle: start angle 0, sweep 2π and an automatic segment count.
        /// </summary>
        public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R)
        {
            this.DrawArc(g, Pen, Center, R, 0, 2 * Math.PI, 0);
        }
        public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R, double StartAngInRad, double SweepAngInRad)
        {
            this.DrawArc(g, Pen, Center, R, StartAngInRad, SweepAngInRad, 0);
        }
        /// <summary>
        /// Draws the arc as ParcSa straight chords, rotating the radius vector by an equal step
        /// each time. When ParcSa is under 1, the count is CircQuality times the square root of the
        /// on-screen radius, clamped to 4..50. For example, quality 8 with a 16-pixel radius gives
        /// 32 chords, while 100 pixels gives 80, which is clamped to 50.
        /// </summary>
        public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R, double StartAngInRad, double SweepAngInRad, int ParcSa)
        {
            Vec2 v = new Vec2(StartAngInRad) * R;
            Vec2 pnt0 = this.ModelToScreen(Center + v); Vec2 pnt1;
            double PixR;
            if (ParcSa < 1)
            {
                PixR = (pnt0 - this.ModelToScreen(Center)).Length;
                ParcSa = (int)(this.CircQuality * Math.Sqrt(PixR));
                if (ParcSa < 4) { ParcSa = 4; }
                if (ParcSa > 50) { ParcSa = 50; }
            }
            SweepAngInRad = SweepAngInRad / ParcSa;
            for (int i = 0; i < ParcSa; i++)
            {
                v.Rotate(SweepAngInRad);
                pnt1 = this.ModelToScreen(Center + v);
                g.DrawLine(Pen, pnt0.Xf, pnt0.Yf, pnt1.Xf, pnt1.Yf);
                pnt0 = pnt1;
            }
        }
        /// <summary>
        /// Text is drawn through the full transform, so InsPnt is in model units and the glyphs are
        /// scaled and rotated along with the model.
        /// </summary>
        public void DrawText(Graphics g, Font MyFont, Brush MyBrsh, Vec2 InsPnt, string txt)
        {
                g.Transform = this.ToGDIMatrix;
                g.DrawString(txt, MyFont, MyBrsh, InsPnt.Xf, InsPnt.Yf);
                g.ResetTransform();
        }
        /// <summary>
        /// Maps the visible clip rectangle's corners back to model space, giving the visible extent
        /// in model coordinates.
        /// </summary>
        public Vec2[] VisibleClipBounds(Graphics g)
        {
            //0 : Sol Bottom ; 1 : Sağ Top köşeleridir.
            Vec2[] ArAddrEx = new Vec2[2];
            RectangleF rF = g.VisibleClipBounds;
            ArAddrEx[0] = this.ScreenToModel(new Vec2(rF.Left, rF.Bottom));
            ArAddrEx[1] = this.ScreenToModel(new Vec2(rF.Right, rF.Top));
            return ArAddrEx;
        }
        /// <summary>
        /// Narrows each element to float, so any precision beyond float is lost.
        /// </summary>
        public Matrix ToGDIMatrix { get { return new Matrix((float)this.M11, (float)this.M12, (float)this.M21, (float)this.M22, (float)this.M31, (float)this.M32); } }
        public override string ToString()
        {
            // Lists the elements as floats in pairs, with the pairs separated by " / ".
            return ((float)this.M11).ToString() + ' ' + ((float)this.M12).ToString() + " / " + ((float)this.M21).ToString() + ' ' + ((float)this.M22).ToString()
                + " / " + ((float)this.M31).ToString() + ' ' + ((float)this.M32).ToString();
        }
    }
}

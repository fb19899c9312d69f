using System.Drawing;
using System.Drawing.Drawing2D;

namespace Genel
{
    /// <summary>
    /// Graphics.TransformPoints'un yerine geçer: Mono'nun libgdiplus'ı GdipTransformPoints'u yapmaz
    /// ("NOT IMPLEMENTED YET", noktalar değişmeden döner). Dönüşümü grafiğin kendi matrisleriyle yapar.
    /// </summary>
    public static class GraphicsPoints
    {
        /// <summary>
        /// noktaları src uzayından dest uzayına çevirir (World, Page, Device)
        /// </summary>
        public static void DonusturNoktalar(this Graphics g, CoordinateSpace dest, CoordinateSpace src, PointF[] pts)
        {
            if (pts == null || pts.Length == 0 || dest == src)
                return;
            using (Matrix m = CihazaMatris(g, src))
            using (Matrix back = CihazaMatris(g, dest))
            {
                back.Invert();
                m.Multiply(back, MatrixOrder.Append);
                m.TransformPoints(pts);
            }
        }

        /// <summary>
        /// tamsayı noktalar için aynısı (sonuç yuvarlanır)
        /// </summary>
        public static void DonusturNoktalar(this Graphics g, CoordinateSpace dest, CoordinateSpace src, Point[] pts)
        {
            PointF[] f = System.Array.ConvertAll(pts, p => (PointF)p);
            DonusturNoktalar(g, dest, src, f);
            for (int i = 0; i < pts.Length; i++)
                pts[i] = Point.Round(f[i]);
        }

        /// <summary>
        /// Graphics.DrawString'in yerine geçer: libgdiplus StringFormatFlags.DirectionVertical yazıları çizmez;
        /// dikey yazı, yatay yazının 90° döndürülmesiyle çizilir
        /// </summary>
        public static void YaziCiz(this Graphics g, string s, Font f, Brush b, PointF p, StringFormat sf)
        {
            if ((sf.FormatFlags & StringFormatFlags.DirectionVertical) == 0)
            {
                g.DrawString(s, f, b, p, sf);
                return;
            }
            using (Matrix eski = g.Transform)
            using (StringFormat yatay = (StringFormat)sf.Clone())
            {
                yatay.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                g.TranslateTransform(p.X + f.GetHeight(g), p.Y);
                g.RotateTransform(90);
                g.DrawString(s, f, b, 0, 0, yatay);
                g.Transform = eski;
            }
        }

        /// <summary>
        /// verilen uzaydan cihaz (piksel) uzayına giden matris
        /// </summary>
        static Matrix CihazaMatris(Graphics g, CoordinateSpace space)
        {
            Matrix m = new Matrix();
            if (space == CoordinateSpace.Device)
                return m;
            if (space == CoordinateSpace.World)
            {
                using (Matrix w = g.Transform)
                    m.Multiply(w, MatrixOrder.Append);
            }
            float s = SayfaOlcegi(g);
            m.Scale(s, s, MatrixOrder.Append);
            return m;
        }

        /// <summary>
        /// sayfa biriminden piksele çarpan
        /// </summary>
        static float SayfaOlcegi(Graphics g)
        {
            float unit;
            switch (g.PageUnit)
            {
                case GraphicsUnit.Point: unit = g.DpiX / 72f; break;
                case GraphicsUnit.Inch: unit = g.DpiX; break;
                case GraphicsUnit.Document: unit = g.DpiX / 300f; break;
                case GraphicsUnit.Millimeter: unit = g.DpiX / 25.4f; break;
                default: unit = 1f; break; // Pixel, Display, World
            }
            return unit * g.PageScale;
        }
    }
}

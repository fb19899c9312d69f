using System.Collections.Generic;
using System.Drawing;
using Genel;

namespace nDrawing
{
    /// <summary>Helpers of the drawing entities: window tests and text measuring</summary>
    internal static class DrawingUtulities
    {
        /// <summary>Superscript 5; DXF text has it as "\U+2075" or as the stack {\H0.5x;\S5;}</summary>
        internal const string Ust_5 = "\u2075";

        /// <summary>Cell height of a font for its cap height (1.56 for Arial)</summary>
        const float CellToCapHeight = 1.56f;

        static readonly Graphics MeasureGraphics = Graphics.FromImage(new Bitmap(1, 1));

        /// <summary>True if the box bounds lies inside the box window (both as lower-left, upper-right)</summary>
        internal static bool BoundInBound(Vec2[] window, Vec2[] bounds)
        {
            return window[0].X <= bounds[0].X && window[0].Y <= bounds[0].Y && window[1].X >= bounds[1].X && window[1].Y >= bounds[1].Y;
        }

        /// <summary>The 4 corners of a box: lower-left, lower-right, upper-right, upper-left</summary>
        internal static Vec2[] Bound4(Vec2[] bounds)
        {
            return new Vec2[] { bounds[0], new Vec2(bounds[1].X, bounds[0].Y), bounds[1], new Vec2(bounds[0].X, bounds[1].Y) };
        }

        /// <summary>True if the segment p1-p2 lies inside the window (InsideSelectionWin) or touches it</summary>
        internal static bool LineSelect(Vec2 p1, Vec2 p2, Vec2[] window, bool InsideSelectionWin)
        {
            if (InsideSelectionWin)
                return BoundInBound(window, new Vec2[] { p1, p1 }) && BoundInBound(window, new Vec2[] { p2, p2 });
            return PoliLine.IntersectsWindow(window, new List<Vec2> { p1, p2 }, false);
        }

        /// <summary>A font of the given cell height (ascent + descent) in pixels</summary>
        internal static Font CellHeightFont(string fontName, float cellHeight)
        {
            FontFamily ff;
            using (Font probe = new Font(fontName, 10))
                ff = probe.FontFamily;
            float em = cellHeight * ff.GetEmHeight(FontStyle.Regular) / (ff.GetCellAscent(FontStyle.Regular) + ff.GetCellDescent(FontStyle.Regular));
            return new Font(ff, em, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>Width and height of a text of height Hg in drawing units</summary>
        internal static Vec2f GetTextWidthHeight_(TextStyle.LOGFONT lf, string text, float Hg, float WidthFactor, int flags)
        {
            float w;
            lock (MeasureGraphics)
                using (Font f = CellHeightFont(lf.sFontName, lf.lfHeight))
                    w = MeasureGraphics.MeasureString(text, f, PointF.Empty, StringFormat.GenericTypographic).Width;
            return new Vec2f(w * CellToCapHeight * Hg / lf.lfHeight * (WidthFactor > 0 ? WidthFactor : 1), Hg);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    public static partial class Tools3D
    {
        /// <summary>
        /// One OpenGL display list of a drawing entity, with the colour it is drawn in.
        /// </summary>
        public class GLList
        {
            int list;
            public Vec3 Center;
            /// <summary>Square of the radius around Center that holds the list</summary>
            public double rKare;
            public object Owner;
            public bool LineOnly;
            public Color Color;
            public bool Deleted;

            public GLList(Vec3 center, double rKare, object owner)
            {
                Center = center;
                this.rKare = rKare;
                Owner = owner;
            }

            public void StartFillList()
            {
                list = GL.GenLists(1);
                GL.NewList(list, ListMode.Compile);
            }

            public void StopFillList()
            {
                GL.EndList();
            }

            public void CallList()
            {
                GL.CallList(list);
            }

            public void CallListAndColor()
            {
                GL.Color3(Color);
                GL.CallList(list);
            }

            public void DeleteList()
            {
                GL.DeleteLists(list, 1);
                Deleted = true;
            }

            /// <summary>Sets the line stipple of a GDI dash style</summary>
            public static void SelectPenStyle(DashStyle style)
            {
                switch (style)
                {
                    case DashStyle.Dash: GL.LineStipple(1, unchecked((short)0x00FF)); break;
                    case DashStyle.Dot: GL.LineStipple(1, unchecked((short)0x3333)); break;
                    case DashStyle.DashDot: GL.LineStipple(1, unchecked((short)0x1C7F)); break;
                    case DashStyle.DashDotDot: GL.LineStipple(1, unchecked((short)0x1CE7)); break;
                    default: GL.LineStipple(1, unchecked((short)0xFFFF)); break;
                }
            }
        }

        /// <summary>
        /// A font for OpenGL made from the outlines of a GDI font; glyphs are scaled to a cap height of 1.
        /// </summary>
        public class PoligonFont
        {
            public float XCompress = 1;
            public float YCompress = 1;
            readonly Dictionary<char, Vec2[][]> glyphs = new Dictionary<char, Vec2[][]>();
            readonly Dictionary<char, float> advances = new Dictionary<char, float>();

            public PoligonFont(Graphics gr, string fontName)
            {
                const float em = 100;
                using (Font font = new Font(fontName, em, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    FontFamily family = font.FontFamily;
                    float capHeight, baseLine;
                    using (GraphicsPath h = new GraphicsPath())
                    {
                        h.AddString("H", family, (int)FontStyle.Regular, em, PointF.Empty, StringFormat.GenericTypographic);
                        RectangleF b = h.GetBounds();
                        capHeight = b.Height;
                        baseLine = b.Bottom;
                    }
                    string chars = "ğĞüÜşŞıİöÖçÇ";
                    for (int c = 32; c < 256; c++)
                        chars += (char)c;
                    foreach (char ch in chars)
                    {
                        if (glyphs.ContainsKey(ch)) continue;
                        string s = ch.ToString();
                        float w = ch == ' ' ? gr.MeasureString("a a", font, PointF.Empty, StringFormat.GenericTypographic).Width - gr.MeasureString("aa", font, PointF.Empty, StringFormat.GenericTypographic).Width
                            : gr.MeasureString(s, font, PointF.Empty, StringFormat.GenericTypographic).Width;
                        advances[ch] = w / capHeight;
                        List<Vec2[]> contours = new List<Vec2[]>();
                        using (GraphicsPath p = new GraphicsPath())
                        {
                            p.AddString(s, family, (int)FontStyle.Regular, em, PointF.Empty, StringFormat.GenericTypographic);
                            p.Flatten();
                            if (p.PointCount > 0)
                            {
                                PointF[] pts = p.PathPoints;
                                byte[] types = p.PathTypes;
                                List<Vec2> contour = new List<Vec2>();
                                for (int i = 0; i < pts.Length; i++)
                                {
                                    if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start && contour.Count > 0)
                                    {
                                        contours.Add(contour.ToArray());
                                        contour.Clear();
                                    }
                                    contour.Add(new Vec2(pts[i].X / capHeight, (baseLine - pts[i].Y) / capHeight));
                                }
                                if (contour.Count > 0) contours.Add(contour.ToArray());
                            }
                        }
                        glyphs[ch] = contours.ToArray();
                    }
                }
            }

            /// <summary>Width of a text of cap height 1, before XCompress</summary>
            float Width(string text)
            {
                float w = 0, a;
                foreach (char ch in text)
                    if (advances.TryGetValue(ch, out a)) w += a;
                    else w += advances['?'];
                return w;
            }

            /// <summary>Size of the STA fonts against the others (the same proportions the screen font has); font becomes the family that is drawn</summary>
            public static Vec2f SizeMultip(ref string font, int multip)
            {
                Vec2f r;
                switch (font)
                {
                    case "RomanSTA": r = new Vec2f(36f / 40f, 108f / 100f); break;
                    case "HandySTA": r = new Vec2f(44f / 40f, 145f / 100f); break;
                    case "Verdana": r = new Vec2f(44f / 40f, 105f / 100f); break;
                    default: r = new Vec2f(1f, 1f); break;
                }
                using (Font f = new Font(font, 10))
                    font = f.FontFamily.Name;
                return new Vec2f(r.X * multip, r.Y * multip);
            }

            /// <summary>
            /// One text placed for OpenGL: its corners and the way to draw it.
            /// </summary>
            public class TextHold
            {
                /// <summary>Drawing text height to the glyph scale (glyphs have a cap height of 1)</summary>
                public const float CadDrawHg2GL = 1f;
                /// <summary>Texts smaller than this many pixels are drawn as their box</summary>
                public const float ReadablePixSize = 6f;
                /// <summary>Texts smaller than this many pixels are not drawn</summary>
                public const float VisPixSize = 2f;

                readonly string text;
                readonly PoligonFont font;
                readonly float angleDeg;
                readonly float height;
                readonly Color color;
                /// <summary>Corners: lower left, lower right, upper right, upper left</summary>
                public Vec2 Point, p1, p2, p3;

                /// <param name="FromTop">true if (x, y) is the upper left corner of the text, else the lower left</param>
                public TextHold(string text, double x, double y, float angleDeg, PoligonFont font, float height, bool FromTop, Color color)
                {
                    this.text = text;
                    this.font = font;
                    this.angleDeg = angleDeg;
                    this.height = height;
                    this.color = color;
                    Vec2 dir = new Vec2(angleDeg * Math.PI / 180);
                    Vec2 up = dir.RotatedPIb2Val() * (height * font.YCompress);
                    Vec2 along = dir * (font.Width(text) * height * font.XCompress);
                    Point = new Vec2(x, y);
                    if (FromTop) Point -= up;
                    p1 = Point + along;
                    p2 = p1 + up;
                    p3 = Point + up;
                }

                /// <summary>Draws the text; sizes are in drawing units</summary>
                public void CallGL(float readablePix, float visPix)
                {
                    if (height < visPix) return;
                    GL.Color3(color);
                    if (height < readablePix)
                    {
                        GL.Begin(PrimitiveType.LineLoop);
                        GL.Vertex2(Point.X, Point.Y);
                        GL.Vertex2(p1.X, p1.Y);
                        GL.Vertex2(p2.X, p2.Y);
                        GL.Vertex2(p3.X, p3.Y);
                        GL.End();
                        return;
                    }
                    GL.PushMatrix();
                    GL.Translate(Point.X, Point.Y, 0);
                    GL.Rotate(angleDeg, 0, 0, 1);
                    GL.Scale(height * font.XCompress, height * font.YCompress, 1);
                    float x = 0;
                    foreach (char ch in text)
                    {
                        Vec2[][] g;
                        if (!font.glyphs.TryGetValue(ch, out g)) g = font.glyphs['?'];
                        foreach (Vec2[] c in g)
                        {
                            GL.Begin(PrimitiveType.LineLoop);
                            foreach (Vec2 v in c)
                                GL.Vertex2(x + v.X, v.Y);
                            GL.End();
                        }
                        x += font.advances.ContainsKey(ch) ? font.advances[ch] : font.advances['?'];
                    }
                    GL.PopMatrix();
                }
            }
        }
    }
}

/*
 * Loads a stroke font from an embedded text resource into a 256-entry table of glyphs, each a list
 * of pen moves with a bounding box. Strings are drawn with it as OpenGL line segments in 3D. The
 * constructor parses the resource and computes each glyph's box. WriteGL uses those boxes to
 * measure the string, optionally centre it, and advance from glyph to glyph while drawing.
 */
using System;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    public static partial class Tools3D
    {
        public partial class VectorFont
        {
            /// <summary>
            /// Indexed by character code; the entry stays null for any code the resource does not
            /// define.
            /// </summary>
            public VecChar[] Chars;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public VectorFont(FontType ftype)
            {
                string[] as2;
                switch (ftype)
                {
                    case FontType.RomanC:
                        // The resource is split on Arayuz.nl with empty entries dropped, leaving
                        // one number per entry.
                        as2 = Resources.romanc.Split(new string[] { Arayuz.nl }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    case FontType.RomanD:
                        as2 = Resources.romand.Split(new string[] { Arayuz.nl }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    case FontType.RomanS:
                        as2 = Resources.romans.Split(new string[] { Arayuz.nl }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("ftype");
                }

                Chars = new VecChar[256];

                // b1 cycles through three states over the entries: glyph code, x delta, y delta.
                byte b1 = 0;
                int x12 = 0, y13 = 0, unicode = 0, value3 = 0;
                foreach (string item in as2)
                {
                    switch (b1)
                    {
                        case 0:// Unicode
                            // The code's sign carries the pen state: a positive code draws to the
                            // new point, while zero or negative only moves there. Its absolute
                            // value picks the glyph and must be below 256.
                            value3 = int.Parse(item);
                            if (value3 > 0)
                            {
                                unicode = value3;
                            }
                            else
                            {
                                unicode = -value3;
                            }
                            // Offsets reset only when a glyph is first seen; later triples for it
                            // keep accumulating from its last point.
                            if (Chars[unicode] == null)
                            {
                                Chars[unicode] = new VecChar();
                                x12 = 0;
                                y13 = 0;
                            }
                            b1++;
                            break;
                        case 1:// x
                            // Coordinates are relative, so each delta adds to the running
                            // position.
                            x12 += int.Parse(item);
                            b1++;
                            break;
                        case 2://y
                            y13 += int.Parse(item);
                            // Positions are scaled by 0.0005 and Y is negated. Starting from zero,
                            // the triple (5, 20, 40) adds the pen-down node (0.01, −0.02).
                            Chars[unicode].Nodes.Add(new Node(x12 * 0.0005, -y13 * 0.0005, value3 > 0));
                            b1 = 0;
                            break;
                        default:
                            break;
                    }
                }
                // SolAlt becomes the minimum and SagUst the maximum of each glyph's node
                // coordinates. Glyphs without nodes keep the initial extremes.
                foreach (VecChar item in Chars)
                {
                    if (item != null)
                    {
                        foreach (Node item1 in item.Nodes)
                        {
                            Node nnn = item1;
                            if (item.SolAlt.X > nnn.Point.X)
                            {
                                item.SolAlt.X = nnn.Point.X;
                            }
                            if (item.SolAlt.Y > nnn.Point.Y)
                            {
                                item.SolAlt.Y = nnn.Point.Y;
                            }
                            if (item.SagUst.X < nnn.Point.X)
                            {
                                item.SagUst.X = nnn.Point.X;
                            }
                            if (item.SagUst.Y < nnn.Point.Y)
                            {
                                item.SagUst.Y = nnn.Point.Y;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// 绘制字符串
            /// </summary>
            /// <param name="txt">要写入的字符串</param>
            /// <param name="size">字体大小</param>
            /// <param name="point">文字基准点</param>
            /// <param name="yon">基准点方向，确定字符前后方向</param>
            /// <param name="up">字符朝向</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Vec2 WriteGL(string txt, double size, Vec3 point, Vec3 yon, Vec3 up)
            {
                // Draws starting at point, without centring.
                return WriteGL(txt, size, point, yon, up, false);
            }

            /// <summary>
            /// Writes the text with lines; Ortala centres it on the point. Returns its width and height.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Vec2 WriteGL(string txt, double size, Vec3 point, Vec3 yon, Vec3 up, bool Ortala)
            {
                yon.Normalise();
                up.Normalise();
                // The first pass measures the string. The width sums each glyph's box width and
                // the height is the tallest box, both times size. Codes of 256 or more, and glyphs
                // that are missing or empty, are skipped in both passes and add no width.
                double genislik = 0, yukseklik = 0;
                foreach (char c in txt)
                {
                    VecChar vc = c < Chars.Length ? Chars[c] : null;
                    if (vc == null || vc.Nodes.Count == 0)
                        continue;
                    genislik += (vc.SagUst.X - vc.SolAlt.X) * size;
                    yukseklik = Math.Max(yukseklik, (vc.SagUst.Y - vc.SolAlt.Y) * size);
                }
                Vec3 basla = point;
                // Centring moves the start back half the width along yon and down half the height
                // along up.
                if (Ortala)
                    basla = point - yon * (genislik / 2) - up * (yukseklik / 2);
                double x = 0;
                foreach (char c in txt)
                {
                    VecChar vc = c < Chars.Length ? Chars[c] : null;
                    if (vc == null || vc.Nodes.Count == 0)
                        continue;
                    GL.Begin(BeginMode.Lines);
                    Vec3 onceki = Vec3.Vec0;
                    for (int i = 0; i < vc.Nodes.Count; i++)
                    {
                        Node n = vc.Nodes[i];
                        // Node X is shifted so the glyph's left box edge sits at the running x.
                        // Node Y is used unshifted, so all glyphs share the point's line.
                        Vec3 p = basla + yon * (x + (n.Point.X - vc.SolAlt.X) * size) + up * (n.Point.Y * size);
                        // A segment from the previous node is added only for pen-down nodes after
                        // the first; pen-up nodes only move the current point.
                        if (i > 0 && n.PenDown)
                        {
                            onceki.CallGLVert();
                            p.CallGLVert();
                        }
                        onceki = p;
                    }
                    GL.End();
                    // Advances by the glyph's box width, with no extra gap.
                    x += (vc.SagUst.X - vc.SolAlt.X) * size;
                }
                // Returns the measured width and height from the first pass.
                return new Vec2(genislik, yukseklik);
            }

            /// <summary>
            /// Selects which resource the constructor parses.
            /// </summary>
            public enum FontType
            {
                RomanC,
                RomanD,
                RomanS
            }

            /// <summary>
            /// SolAlt starts at the largest double and SagUst at the smallest, so the first node
            /// sets both.
            /// </summary>
            public class VecChar
            {
                public List<Node> Nodes = new List<Node>();
                public Vec2 SolAlt = new Vec2(double.MaxValue, double.MaxValue);
                public Vec2 SagUst = new Vec2(double.MinValue, double.MinValue);
            }

            /// <summary>
            /// One stroke node: the point reached and whether the pen draws to it.
            /// </summary>
            public struct Node
            {
                public Vec2 Point;
                public bool PenDown;

                public Node(double x, double y, bool PenDown)
                {
                    Point = new Vec2(x, y);
                    this.PenDown = PenDown;
                }
            }
        }
    }
}

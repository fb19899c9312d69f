using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using DocObject = nDocument.Doc.Objects;

using Genel;

namespace nDocument
{
    public partial class DocView
    {
        internal partial class i9MUn93j2Uy20I6xEn
        {
            //Parçalar
            #region Parçalar

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void nqryGu9GyE(DocObject obj, rB85c0dsBOcdKG9Dgj8 page, Y42U9Ygd8KkJgngOVW cursor, Graphics graphics)
            {
                float lineHeight = page.TBB2ODoAZx;
                if (cursor.Pvhy8M21HV + lineHeight > page.hZ9ChAm95G()) { fURyX6n6jk(page, cursor); }

                string text = obj.o == null ? "" : obj.o.ToString();
                float[] xs;
                if (text == "")
                {
                    xs = new float[5];
                    xs[0] = page.CuuCZ6D4qQ.X + 10;
                    xs[4] = page.CuuCZ6D4qQ.X + page.z9DCEoFXjj() - 10;
                    xs[2] = (xs[0] + xs[4]) * 0.5f;
                    xs[1] = xs[2] - 20;
                    xs[3] = xs[2] + 20;
                    cursor.Pvhy8M21HV += lineHeight * 0.5f;
                    TgTybrR27I.Add(new jwOUkXdy09pXaF54Uak(xs[2], cursor.Pvhy8M21HV, 4, Pens.Black, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(xs[0], cursor.Pvhy8M21HV, xs[1], cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(xs[3], cursor.Pvhy8M21HV, xs[4], cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                    cursor.Pvhy8M21HV += lineHeight;
                }
                else
                {
                    float x1 = page.CuuCZ6D4qQ.X + 10;
                    float x2 = page.CuuCZ6D4qQ.X + page.z9DCEoFXjj() - 10;
                    text = "[" + text + "]";
                    float w = St0wHKS2FW(text, page.hu82tBlA3y, graphics).Width;
                    jyYy2q5nck(text, cursor, x2 - w, page, false);
                    cursor.Pvhy8M21HV += lineHeight;
                    TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(x1, cursor.Pvhy8M21HV, x2, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void HM4yw0P1SG(string text, t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq kind, float x, Y42U9Ygd8KkJgngOVW cursor, rB85c0dsBOcdKG9Dgj8 page, bool isHeading)
            {
                float lh = page.TBB2ODoAZx;
                float sp = page.hZ9ChAm95G();
                if (isHeading)
                {
                    if (cursor.Pvhy8M21HV + (kind == t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.text ? page.i0FCufA3A7() * 0.5f : 6 * lh) > sp)
                    {
                        fURyX6n6jk(page, cursor);
                    }
                    else
                    {
                        cursor.Pvhy8M21HV += lh * 0.5f;
                    }
                }
                else if (cursor.Pvhy8M21HV + lh > sp) { fURyX6n6jk(page, cursor); }

                TgTybrR27I.Add(new t1I48tAnADcI6AobOB(text, kind, x, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                cursor.Pvhy8M21HV += isHeading ? 1.5f * lh : lh;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void f5FyywtKiu(DocObject.LinkInfo link, int index, float x, Y42U9Ygd8KkJgngOVW cursor, float width, rB85c0dsBOcdKG9Dgj8 page, bool advance, ivy0oIOasL6acxVLjP.khvRYwzkd2SIRssKdQ mode)
            {
                float lh = page.TBB2ODoAZx;
                float sp = page.hZ9ChAm95G();
                if (cursor.Pvhy8M21HV + lh > sp) { fURyX6n6jk(page, cursor); }
                if (index != -1)
                {
                    TgTybrR27I.Add(new ivy0oIOasL6acxVLjP(link, index, new PointF(width, lh), x, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n, mode));
                }
                if (advance) { cursor.Pvhy8M21HV += lh; }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void j3lyCDFe1d(string text, Y42U9Ygd8KkJgngOVW cursor, rB85c0dsBOcdKG9Dgj8 page, bool advance)
            {
                jyYy2q5nck(text, cursor, page.LfKCPCGhwt(), page, advance);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void jyYy2q5nck(string text, Y42U9Ygd8KkJgngOVW cursor, float x, rB85c0dsBOcdKG9Dgj8 page, bool advance)
            {
                float lh = page.TBB2ODoAZx;
                float sp = page.hZ9ChAm95G();
                if (cursor.Pvhy8M21HV + lh > sp) { fURyX6n6jk(page, cursor); }

                TgTybrR27I.Add(new MjuWkSnhpmmf5WDyR2(text, x, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                if (advance) { cursor.Pvhy8M21HV += lh; }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void RQuy0gfpak(u7ibBqdXoJFCdBACgkb word, Y42U9Ygd8KkJgngOVW cursor, float x, rB85c0dsBOcdKG9Dgj8 page, bool advance)
            {
                float lh = page.TBB2ODoAZx;
                float sp = page.hZ9ChAm95G();
                if (cursor.Pvhy8M21HV + lh > sp) { fURyX6n6jk(page, cursor); }

                if (word.Xg9CgIcSf0 == 0)
                {
                    TgTybrR27I.Add(new R45T2nT94M8bUOaILb(word, x, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                }
                else
                {
                    TgTybrR27I.Add(new R45T2nT94M8bUOaILb(word, x, cursor.Pvhy8M21HV + word.Xg9CgIcSf0, cursor.CA9ysYVP5n));
                }

                if (advance) { cursor.Pvhy8M21HV += lh; }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void fURyX6n6jk(rB85c0dsBOcdKG9Dgj8 page, Y42U9Ygd8KkJgngOVW cursor) { cursor.CA9ysYVP5n++; cursor.Pvhy8M21HV = page.Se4CxlbGd6(); }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private PointF wFLyUS5GJ6(Vec2f point, Vec3f transform)
            {
                return new PointF(transform.X + point.X * transform.Z, transform.Y - point.Y * transform.Z);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void K44yg3XAvk(DocObject obj, Y42U9Ygd8KkJgngOVW cursor, rB85c0dsBOcdKG9Dgj8 page, Graphics graphics, bool framed, out PointF min, out PointF max)
            {
                DocObject.DrawBase drawing = (DocObject.DrawBase)obj.o;
                Vec2f[] bounds = drawing.Bounds(graphics);
                Vec2f[] scaled = (Vec2f[])bounds.Clone();

                float scale = drawing.CizOran;
                if (scale <= 0)
                { scale = DocObject.DrawBase.OranAyarla(page.z9DCEoFXjj() + scale, 1000000, bounds); }

                scaled[0] *= scale; scaled[1] *= scale;
                float height = scaled[1].Y - scaled[0].Y;
                float width = scaled[1].X - scaled[0].X;
                if (cursor.Pvhy8M21HV + height > page.hZ9ChAm95G()) { fURyX6n6jk(page, cursor); }

                float margin = framed ? 2 : 0;
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Single) { margin += 4; }
                else if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Double) { margin += 6; }

                float x, y = cursor.Pvhy8M21HV + height;
                y += margin;
                if (drawing.AlignHor < 100)//Sol hizalama
                {
                    x = page.LfKCPCGhwt() + 3 * drawing.AlignHor; x += margin;
                }
                else if (drawing.AlignHor < 200)//Sağ hizalama
                {
                    x = page.vYyCeSCARS() - width - 3 * (drawing.AlignHor - 100); x -= margin;
                }
                else//Ortalama
                {
                    x = page.LfKCPCGhwt() + (page.z9DCEoFXjj() - width) * 0.5f;
                }

                if (drawing.AddKoordY < 100)
                {
                    y += 3 * drawing.AddKoordY;
                }
                else if (drawing.AddKoordY < 200)
                {
                    y -= 3 * (drawing.AddKoordY - 100);
                    if (y - height < page.Se4CxlbGd6()) { y = page.Se4CxlbGd6() + height; }
                }

                x -= scaled[0].X; y += scaled[0].Y;
                Vec3f	transform = new Vec3f(x, y, scale);
                min = wFLyUS5GJ6(bounds[0], transform);
                max = wFLyUS5GJ6(bounds[1], transform);
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Single || drawing.BorderType == DocObject.DrawBase.BorderTypes.Double)
                {
                    min.X -= 2; min.Y += 2;
                    max.X += 2; max.Y -= 2;
                    PointF corner1 = new PointF(max.X, min.Y), corner2 = new PointF(min.X, max.Y);
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(min, corner1, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(corner1, max, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(max, corner2, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(corner2, min, Pens.Gray, cursor.CA9ysYVP5n));
                }
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Double)
                {
                    min.X -= 4; min.Y += 4;
                    max.X += 4; max.Y -= 4;
                    PointF outer1 = new PointF(max.X, min.Y), outer2 = new PointF(min.X, max.Y);
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(min, outer1, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(outer1, max, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(max, outer2, Pens.Gray, cursor.CA9ysYVP5n));
                    TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(outer2, min, Pens.Gray, cursor.CA9ysYVP5n));
                }

                foreach (DocObject.DrawBase.DrawObject entity in drawing.Entities)
                {
                    switch (entity.Type)
                    {
                        case DocObject.DrawBase.DrawObject.Types.Line:
                            {
                                DocObject.DrawBase.Line line = (DocObject.DrawBase.Line)entity;
                                TgTybrR27I.Add(new h3ZHwHd0M5yHQoYvJOO(wFLyUS5GJ6(line.p1, transform), wFLyUS5GJ6(line.p2, transform), entity.KCLFfcKAsP(), cursor.CA9ysYVP5n));
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.PolyLine:
                            {
                                DocObject.DrawBase.PoliLine polyLine = (DocObject.DrawBase.PoliLine)entity;
                                tItW4odD3fKRHNjPQ3A polyItem = new tItW4odD3fKRHNjPQ3A(entity.KCLFfcKAsP(), polyLine.Closed, cursor.CA9ysYVP5n);
                                TgTybrR27I.Add(polyItem);
                                List<Vec2f> points = polyLine.p;
                                PointF[] pts = new PointF[points.Count];
                                polyItem.NnGC3avh6S = pts;
                                for (int k = points.Count - 1; k >= 0; k--) { pts[k] = wFLyUS5GJ6(points[k], transform); }
                                polyItem.HQ8CTgPTDx = polyLine.ueGFz5jsrw();
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.Circle:
                            {
                                DocObject.DrawBase.Circle circle = (DocObject.DrawBase.Circle)entity;
                                jwOUkXdy09pXaF54Uak circleItem = new jwOUkXdy09pXaF54Uak(wFLyUS5GJ6(circle.cent, transform), circle.rad * scale, entity.KCLFfcKAsP(), cursor.CA9ysYVP5n);
                                TgTybrR27I.Add(circleItem);
                                circleItem.QubCqv8RMb = circle.ueGFz5jsrw();
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.Text:
                            {
                                DocObject.DrawBase.Text textEntity = (DocObject.DrawBase.Text)entity;
                                TgTybrR27I.Add(new lmCkIddfTw24QgIYKFH(wFLyUS5GJ6(textEntity.loc, transform), textEntity.txt, textEntity.Font(scale), new SolidBrush(textEntity.h3OFZdMqtF()), textEntity.RotInRad, cursor.CA9ysYVP5n));
                            } break;
                        default:
                            throw new Exception();
                    }
                }
                cursor.Pvhy8M21HV += 2 * margin;
                cursor.Pvhy8M21HV += height;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void HDTym7FxHJ(Bitmap image, float x, Y42U9Ygd8KkJgngOVW cursor, rB85c0dsBOcdKG9Dgj8 page, bool framed, float maxWidth)
            {
                float scale = RX84Ujdhj9JwNNawLep.nOGConevIU(page.z9DCEoFXjj(), maxWidth, image);
                float height = image.Height * scale;
                if (cursor.Pvhy8M21HV + height > page.hZ9ChAm95G()) { fURyX6n6jk(page, cursor); }
                if (framed)
                {
                    cursor.Pvhy8M21HV += 2;
                    TgTybrR27I.Add(new RX84Ujdhj9JwNNawLep(image, scale, x + 2, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                    cursor.Pvhy8M21HV += 2;
                }
                else
                { TgTybrR27I.Add(new RX84Ujdhj9JwNNawLep(image, scale, x, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                cursor.Pvhy8M21HV += height;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void jW4ynF2tJh(string text, SizeF size, float left, float right, Y42U9Ygd8KkJgngOVW cursor, rB85c0dsBOcdKG9Dgj8 page, Graphics graphics)
            {
                if (text == null) { return; }
                if (text.StartsWith("~b")) { TgTybrR27I.Add(new t1I48tAnADcI6AobOB(text.Substring(2, text.Length - 2), t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.baslik, left, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                else if (text.StartsWith("~m")) { TgTybrR27I.Add(new MjuWkSnhpmmf5WDyR2(text.Substring(2, text.Length - 2), left + (right - left - size.Width) * 0.5f, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                else if (text.StartsWith("~w")) { TgTybrR27I.Add(new t1I48tAnADcI6AobOB(text.Substring(2, text.Length - 2), t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.baslik, left + (right - left - size.Width) * 0.5f, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                else if (text.StartsWith("~r")) { TgTybrR27I.Add(new MjuWkSnhpmmf5WDyR2(text.Substring(2, text.Length - 2), right - size.Width, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                else if (text.StartsWith("~q")) { TgTybrR27I.Add(new t1I48tAnADcI6AobOB(text.Substring(2, text.Length - 2), t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.baslik, right - size.Width, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n)); }
                else if (text.Trim() != "")
                {
                    List<List<Vec2f>>[] lines;
                    List<u7ibBqdXoJFCdBACgkb> words = Fi2yDFvtTv(text, false, graphics, page, out lines)[0];
                    bool allPlain = true;
                    foreach (u7ibBqdXoJFCdBACgkb word in words)
                    { if (!word.fcMCGrhpcc()) { allPlain = false; break; } }
                    if (allPlain)
                    {
                        string joined = "";
                        foreach (u7ibBqdXoJFCdBACgkb word in words)
                        { joined += word.nEMC2nYBwJ + " "; }
                        TgTybrR27I.Add(new MjuWkSnhpmmf5WDyR2(joined, left, cursor.Pvhy8M21HV, cursor.CA9ysYVP5n));
                    }
                    else
                    {
                        for (int k = 0; k < words.Count; k++)
                        {
                            float x = words[k].S5tCUx0gdB + left;
                            if (words[k].fcMCGrhpcc())
                            { jyYy2q5nck(words[k].nEMC2nYBwJ, cursor, x, page, false); }
                            else
                            { RQuy0gfpak(words[k], cursor, x, page, false); }
                        }
                        for (int row = 0; row < 2; row++)
                        {
                            float y = cursor.Pvhy8M21HV - page.TBB2ODoAZx * Go0y5n1SCq[row];
                            foreach (Vec2f segment in lines[row][0])
                            {
                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(segment.X + page.LfKCPCGhwt(), y, segment.Y + page.LfKCPCGhwt(), y, cursor.CA9ysYVP5n, IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.simple));
                            }
                        }
                    }
                }
            }

            #endregion

            //Yardımcı fonksiyonlar
            #region Yardımcı fonksiyonlar

            [MethodImplAttribute(MethodImplOptions.NoInlining)] public static RectangleF jWqyLaeF3L(Graphics graphics, string text, Font font)
            {
                StringFormat format = new StringFormat();
                RectangleF layout = new RectangleF(0, 0, 1000, 1000);
                CharacterRange[] ranges;
                Region[] regions;
                ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };
                regions = new Region[1];
                format.SetMeasurableCharacterRanges(ranges);
                regions = graphics.MeasureCharacterRanges(text, font, layout, format);
                layout = regions[0].GetBounds(graphics);
                return layout;
            }
            #endregion
        }
    }
}

/*
 * Lays out the pieces of a document block as positioned render items appended to Runs, moving a
 * shared PageLocation cursor down the page. Each placement method checks whether its content fits
 * above page.Bottom(). If it does not, it calls NextPage to move the cursor to the top of the next
 * page. It then adds one or more items tagged with cursor.Page and usually advances cursor.LocY.
 * Drawings are mapped from their own Y-up coordinates into page coordinates through ToPagePoint,
 * and AddMarkedText sends prefixed or mixed-style text to the text, textbox and field helpers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

using Genel;

namespace nDocument
{
    public partial class DocView
    {
        internal partial class DocBlock
        {
            //Parçalar
            #region Parçalar

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void LayoutText(DocObject obj, PageLayout page, PageLocation cursor, Graphics graphics)
            {
                float lineHeight = page.LineHeight;
                // The page-break check only reserves one line, although the empty-text branch
                // below advances the cursor by one and a half lines.
                if (cursor.LocY + lineHeight > page.Bottom()) { NextPage(page, cursor); }

                string text = obj.o == null ? "" : obj.o.ToString();
                float[] xs;
                // With no text, the separator is a small circle centred between two horizontal
                // markers. For example, with MarginLeftTop.X 50 and Width 500, the markers run
                // from 60 to 280 and from 320 to 540, and the circle of radius 4 sits at 300.
                if (text == "")
                {
                    xs = new float[5];
                    xs[0] = page.MarginLeftTop.X + 10;
                    xs[4] = page.MarginLeftTop.X + page.Width() - 10;
                    xs[2] = (xs[0] + xs[4]) * 0.5f;
                    xs[1] = xs[2] - 20;
                    xs[3] = xs[2] + 20;
                    // The half-line step puts the separator in the middle of its band. The full
                    // line added afterwards leaves the cursor below it.
                    cursor.LocY += lineHeight * 0.5f;
                    Runs.Add(new CircleItem(xs[2], cursor.LocY, 4, Pens.Black, cursor.Page));
                    Runs.Add(new MarkerItem(xs[0], cursor.LocY, xs[1], cursor.LocY, cursor.Page));
                    Runs.Add(new MarkerItem(xs[3], cursor.LocY, xs[4], cursor.LocY, cursor.Page));
                    cursor.LocY += lineHeight;
                }
                else
                {
                    float x1 = page.MarginLeftTop.X + 10;
                    float x2 = page.MarginLeftTop.X + page.Width() - 10;
                    // Non-empty text is bracketed and right-aligned so it ends 10 units inside the
                    // right margin. Its width is measured with UnderlineFont after the brackets
                    // are added, so they count towards the offset.
                    text = "[" + text + "]";
                    float w = MeasureTextSize(text, page.UnderlineFont, graphics).Width;
                    // Passing advance false keeps the label on the current line. The explicit
                    // advance below then puts the full-width marker underneath it.
                    AddTextAt(text, cursor, x2 - w, page, false);
                    cursor.LocY += lineHeight;
                    Runs.Add(new MarkerItem(x1, cursor.LocY, x2, cursor.LocY, cursor.Page));
                }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void AddTextbox(string text, TextboxItem.BoxKind kind, float x, PageLocation cursor, PageLayout page, bool isHeading)
            {
                float lh = page.LineHeight;
                float sp = page.Bottom();
                // Headings reserve extra room so they do not sit alone at the foot of a page. A
                // text-kind heading needs half the page height free, and any other kind needs six
                // lines.
                if (isHeading)
                {
                    if (cursor.LocY + (kind == TextboxItem.BoxKind.text ? page.Height() * 0.5f : 6 * lh) > sp)
                    {
                        NextPage(page, cursor);
                    }
                    else
                    {
                        // When a heading fits, it gets a half-line gap above it instead of a page
                        // break.
                        cursor.LocY += lh * 0.5f;
                    }
                }
                else if (cursor.LocY + lh > sp) { NextPage(page, cursor); }

                Runs.Add(new TextboxItem(text, kind, x, cursor.LocY, cursor.Page));
                // Headings take one and a half lines and other boxes take one.
                cursor.LocY += isHeading ? 1.5f * lh : lh;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void AddLink(DocObject.LinkInfo link, int index, float x, PageLocation cursor, float width, PageLayout page, bool advance, LinkItem.Kind mode)
            {
                float lh = page.LineHeight;
                float sp = page.Bottom();
                if (cursor.LocY + lh > sp) { NextPage(page, cursor); }
                // An index of -1 adds no item. The page-break check and the optional advance still
                // happen, so the cursor moves as if a link had been placed.
                if (index != -1)
                {
                    // The item's size is given as a point holding the supplied width and one line
                    // height.
                    Runs.Add(new LinkItem(link, index, new PointF(width, lh), x, cursor.LocY, cursor.Page, mode));
                }
                if (advance) { cursor.LocY += lh; }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void AddText(string text, PageLocation cursor, PageLayout page, bool advance)
            {
                AddTextAt(text, cursor, page.Left(), page, advance);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void AddTextAt(string text, PageLocation cursor, float x, PageLayout page, bool advance)
            {
                float lh = page.LineHeight;
                float sp = page.Bottom();
                // The break check runs even when advance is false. Several items placed on the
                // same line by separate calls can therefore each trigger a page break on their
                // own.
                if (cursor.LocY + lh > sp) { NextPage(page, cursor); }

                Runs.Add(new TextItem(text, x, cursor.LocY, cursor.Page));
                if (advance) { cursor.LocY += lh; }
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void RQuy0gfpak(TextRun word, PageLocation cursor, float x, PageLayout page, bool advance)
            {
                float lh = page.LineHeight;
                float sp = page.Bottom();
                if (cursor.LocY + lh > sp) { NextPage(page, cursor); }

                // The word's OffsetY shifts the field vertically from the line's Y. Zero places it
                // on the line itself.
                if (word.OffsetY == 0)
                {
                    Runs.Add(new FieldItem(word, x, cursor.LocY, cursor.Page));
                }
                else
                {
                    Runs.Add(new FieldItem(word, x, cursor.LocY + word.OffsetY, cursor.Page));
                }

                if (advance) { cursor.LocY += lh; }
            }

            /// <summary>
            /// Only the cursor changes here. The page number goes up by one and LocY returns to the
            /// page's top edge, with no reserved space carried over.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void NextPage(PageLayout page, PageLocation cursor) { cursor.Page++; cursor.LocY = page.Top(); }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private PointF ToPagePoint(Vec2f point, Vec3f transform)
            {
                // Scales by Z, adds the X offset and flips Y, because drawing coordinates grow
                // upwards and page coordinates grow downwards. For example, transform (100, 300,
                // 2) maps point (10, 20) to (120, 260).
                return new PointF(transform.X + point.X * transform.Z, transform.Y - point.Y * transform.Z);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void LayoutDrawing(DocObject obj, PageLocation cursor, PageLayout page, Graphics graphics, bool framed, out PointF min, out PointF max)
            {
                DocObject.DrawBase drawing = (DocObject.DrawBase)obj.o;
                Vec2f[] bounds = drawing.Bounds(graphics);
                // The clone is scaled to get page-sized extents, while the unscaled bounds are
                // kept for ToPagePoint, which applies the scale itself.
                Vec2f[] scaled = (Vec2f[])bounds.Clone();

                float scale = drawing.CizOran;
                // A scale of zero or less is not used directly. It is replaced by the result of
                // OranAyarla, which is passed the page width plus that value.
                if (scale <= 0)
                { scale = DocObject.DrawBase.OranAyarla(page.Width() + scale, 1000000, bounds); }

                scaled[0] *= scale; scaled[1] *= scale;
                float height = scaled[1].Y - scaled[0].Y;
                float width = scaled[1].X - scaled[0].X;
                // Only the scaled height is checked against the page bottom. The margins added
                // below are not part of this check.
                if (cursor.LocY + height > page.Bottom()) { NextPage(page, cursor); }

                // Margin combines a framed gap of 2 with the border spacing: 4 for a single border
                // and 6 for a double one. It pads the drawing on each side.
                float margin = framed ? 2 : 0;
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Single) { margin += 4; }
                else if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Double) { margin += 6; }

                // Since Y is flipped, y starts as the bottom edge of the drawing: the cursor plus
                // the height plus the margin.
                float x, y = cursor.LocY + height;
                y += margin;
                // AlignHor below 100 is a left indent of 3 units per step, and 100–199 is a right
                // indent of 3 units per step above 100. Any higher value centres the drawing, and
                // in that case the margin is ignored.
                if (drawing.AlignHor < 100)//Sol hizalama
                {
                    x = page.Left() + 3 * drawing.AlignHor; x += margin;
                }
                else if (drawing.AlignHor < 200)//Sağ hizalama
                {
                    x = page.Right() - width - 3 * (drawing.AlignHor - 100); x -= margin;
                }
                else//Ortalama
                {
                    x = page.Left() + (page.Width() - width) * 0.5f;
                }

                // AddKoordY below 100 moves the drawing down 3 units per step. Values from 100 to
                // 199 move it up 3 units per step above 100, clamped so its top stays at or below
                // page.Top(). Values of 200 or more leave it in place.
                if (drawing.AddKoordY < 100)
                {
                    y += 3 * drawing.AddKoordY;
                }
                else if (drawing.AddKoordY < 200)
                {
                    y -= 3 * (drawing.AddKoordY - 100);
                    if (y - height < page.Top()) { y = page.Top() + height; }
                }

                // Subtracting the scaled minimum makes bounds[0] land exactly at (x, y), the
                // bottom-left corner, and bounds[1] at (x + width, y - height). So min becomes the
                // bottom-left and max the top-right in page space.
                x -= scaled[0].X; y += scaled[0].Y;
                Vec3f	transform = new Vec3f(x, y, scale);
                min = ToPagePoint(bounds[0], transform);
                max = ToPagePoint(bounds[1], transform);
                // The single border is drawn 2 units outside the drawing as four gray lines. For a
                // double border, this block and the next both run, giving rings at 2 and 6 units
                // out. The min and max returned to the caller are the outermost ring.
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Single || drawing.BorderType == DocObject.DrawBase.BorderTypes.Double)
                {
                    min.X -= 2; min.Y += 2;
                    max.X += 2; max.Y -= 2;
                    PointF corner1 = new PointF(max.X, min.Y), corner2 = new PointF(min.X, max.Y);
                    Runs.Add(new LineItem(min, corner1, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(corner1, max, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(max, corner2, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(corner2, min, Pens.Gray, cursor.Page));
                }
                if (drawing.BorderType == DocObject.DrawBase.BorderTypes.Double)
                {
                    min.X -= 4; min.Y += 4;
                    max.X += 4; max.Y -= 4;
                    PointF outer1 = new PointF(max.X, min.Y), outer2 = new PointF(min.X, max.Y);
                    Runs.Add(new LineItem(min, outer1, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(outer1, max, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(max, outer2, Pens.Gray, cursor.Page));
                    Runs.Add(new LineItem(outer2, min, Pens.Gray, cursor.Page));
                }

                // Each entity is converted with the same transform. Circle radii are multiplied by
                // the scale, and text fonts are built at that scale. Any entity type not handled
                // here throws.
                foreach (DocObject.DrawBase.DrawObject entity in drawing.Entities)
                {
                    switch (entity.Type)
                    {
                        case DocObject.DrawBase.DrawObject.Types.Line:
                            {
                                DocObject.DrawBase.Line line = (DocObject.DrawBase.Line)entity;
                                Runs.Add(new LineItem(ToPagePoint(line.p1, transform), ToPagePoint(line.p2, transform), entity.GetPen(), cursor.Page));
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.PolyLine:
                            {
                                DocObject.DrawBase.PoliLine polyLine = (DocObject.DrawBase.PoliLine)entity;
                                // The polyline item is added first, and its Points array and Fill
                                // are filled in afterwards on that same item. The point order is
                                // unchanged, even though the loop walks backwards.
                                PolylineItem polyItem = new PolylineItem(entity.GetPen(), polyLine.Closed, cursor.Page);
                                Runs.Add(polyItem);
                                List<Vec2f> points = polyLine.p;
                                PointF[] pts = new PointF[points.Count];
                                polyItem.Points = pts;
                                for (int k = points.Count - 1; k >= 0; k--) { pts[k] = ToPagePoint(points[k], transform); }
                                polyItem.Fill = polyLine.GetBrush();
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.Circle:
                            {
                                DocObject.DrawBase.Circle circle = (DocObject.DrawBase.Circle)entity;
                                CircleItem circleItem = new CircleItem(ToPagePoint(circle.cent, transform), circle.rad * scale, entity.GetPen(), cursor.Page);
                                Runs.Add(circleItem);
                                circleItem.Fill = circle.GetBrush();
                            } break;
                        case DocObject.DrawBase.DrawObject.Types.Text:
                            {
                                DocObject.DrawBase.Text textEntity = (DocObject.DrawBase.Text)entity;
                                Runs.Add(new TextDrawItem(ToPagePoint(textEntity.loc, transform), textEntity.txt, textEntity.Font(scale), new SolidBrush(textEntity.GetColor()), textEntity.RotInRad, cursor.Page));
                            } break;
                        default:
                            throw new Exception();
                    }
                }
                // The cursor advances by the height plus the margin above and below the drawing.
                // Offsets from AddKoordY are not included.
                cursor.LocY += 2 * margin;
                cursor.LocY += height;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void LayoutImage(Bitmap image, float x, PageLocation cursor, PageLayout page, bool framed, float maxWidth)
            {
                // A framed image is drawn 2 units right and 2 units down. The cursor ends up
                // height + 4 below where it started, while an unframed image advances by height
                // alone.
                float scale = ImageItem.GetScale(page.Width(), maxWidth, image);
                float height = image.Height * scale;
                if (cursor.LocY + height > page.Bottom()) { NextPage(page, cursor); }
                if (framed)
                {
                    cursor.LocY += 2;
                    Runs.Add(new ImageItem(image, scale, x + 2, cursor.LocY, cursor.Page));
                    cursor.LocY += 2;
                }
                else
                { Runs.Add(new ImageItem(image, scale, x, cursor.LocY, cursor.Page)); }
                cursor.LocY += height;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)] private void AddMarkedText(string text, SizeF size, float left, float right, PageLocation cursor, PageLayout page, Graphics graphics)
            {
                // A two-character prefix picks placement: ~b, ~w and ~q make heading boxes at the
                // left, centre or right, and ~m and ~r make plain text at the centre or right.
                // None of these cases checks for a page break or advances the cursor.
                if (text == null) { return; }
                if (text.StartsWith("~b")) { Runs.Add(new TextboxItem(text.Substring(2, text.Length - 2), TextboxItem.BoxKind.baslik, left, cursor.LocY, cursor.Page)); }
                else if (text.StartsWith("~m")) { Runs.Add(new TextItem(text.Substring(2, text.Length - 2), left + (right - left - size.Width) * 0.5f, cursor.LocY, cursor.Page)); }
                else if (text.StartsWith("~w")) { Runs.Add(new TextboxItem(text.Substring(2, text.Length - 2), TextboxItem.BoxKind.baslik, left + (right - left - size.Width) * 0.5f, cursor.LocY, cursor.Page)); }
                else if (text.StartsWith("~r")) { Runs.Add(new TextItem(text.Substring(2, text.Length - 2), right - size.Width, cursor.LocY, cursor.Page)); }
                else if (text.StartsWith("~q")) { Runs.Add(new TextboxItem(text.Substring(2, text.Length - 2), TextboxItem.BoxKind.baslik, right - size.Width, cursor.LocY, cursor.Page)); }
                else if (text.Trim() != "")
                {
                    List<List<Vec2f>>[] lines;
                    // Only the first list of words from LayoutRuns is used. The lines output
                    // carries the marker segments drawn further down.
                    List<TextRun> words = LayoutRuns(text, false, graphics, page, out lines)[0];
                    bool allPlain = true;
                    foreach (TextRun word in words)
                    { if (!word.IsPlain()) { allPlain = false; break; } }
                    // When every word is plain, one TextItem is added holding the words joined
                    // with single spaces, including a trailing space, at the left edge.
                    if (allPlain)
                    {
                        string joined = "";
                        foreach (TextRun word in words)
                        { joined += word.Text + " "; }
                        Runs.Add(new TextItem(joined, left, cursor.LocY, cursor.Page));
                    }
                    else
                    {
                        for (int k = 0; k < words.Count; k++)
                        {
                            // Mixed text keeps each word's laid-out X offset from left. Plain
                            // words go to AddTextAt and the rest go to RQuy0gfpak, all without
                            // advancing, so they share one line.
                            float x = words[k].PositionX + left;
                            if (words[k].IsPlain())
                            { AddTextAt(words[k].Text, cursor, x, page, false); }
                            else
                            { RQuy0gfpak(words[k], cursor, x, page, false); }
                        }
                        // Two rows of straight markers are drawn. Each row's Y is the current line
                        // raised by LineHeight times cachedValues[row], and the segment X and Y
                        // values are start and end offsets from page.Left(), not from left.
                        for (int row = 0; row < 2; row++)
                        {
                            float y = cursor.LocY - page.LineHeight * cachedValues[row];
                            foreach (Vec2f segment in lines[row][0])
                            {
                                Runs.Add(new MarkerItem(segment.X + page.Left(), y, segment.Y + page.Left(), y, cursor.Page, MarkerItem.Kind.Duz));
                            }
                        }
                    }
                }
            }

            #endregion

            //Yardımcı fonksiyonlar
            #region Yardımcı fonksiyonlar

            [MethodImplAttribute(MethodImplOptions.NoInlining)] public static RectangleF MeasureTextBounds(Graphics graphics, string text, Font font)
            {
                // The whole string is marked as one measurable character range inside a 1000 by
                // 1000 layout box. The returned rectangle is the bounds of that range's region, so
                // text wider than 1000 units is measured as wrapped.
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

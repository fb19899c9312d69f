/*
 * Turns a tree of equation nodes into positioned drawing items, and later paints a page's items
 * onto a Graphics surface. LayoutAssembly walks the node tree recursively, reading each node's
 * precomputed width, ascent and descent from a size dictionary. It places children relative to a
 * baseline y and a pen position x, and appends text fields and line markers to the shared Runs
 * list. PaintPage reads that same Runs list and draws only the items whose Page equals the
 * requested index, shifted by the given offsets, so layout must fill Runs before painting.
 * ApplyShift separately moves extra space onto one side of a PageLayout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using static nDocument.DocObject.EquationSystem;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal partial class DocBlock
        {
            /// <summary>
            /// Runs once, before the first use of DocBlock, and fills the shared cachedValues array
            /// with two fractions.
            /// </summary>
            static DocBlock()
            {
            cachedValues = new float[] { 0.1f, 0.9f };
            }
            /// <summary>
            /// A zero offset clears both extras; a positive offset becomes ExtraLeft and a negative
            /// one becomes ExtraRight as its magnitude, and in those two cases the other side's
            /// extra is left as it was. For example, offset -30 sets ExtraRight to 30, and if
            /// Width() then reports 80 it is reset to 0.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            private static void ApplyShift(float offset, PageLayout setting)
            {
            if (offset == 0)
            {
            setting.ExtraLeft = 0;
            setting.ExtraRight = 0;
            }
            else if (offset > 0)
            {
            setting.ExtraLeft = offset;
            // The shift is kept only if Width() is still at least 100 afterwards; otherwise the
            // extra drops to 0, not to its previous value.
            if (setting.Width() < 100)
            {
                setting.ExtraLeft = 0;
            }
            }
            else
            {
            setting.ExtraRight = -offset;
            if (setting.Width() < 100)
            {
                setting.ExtraRight = 0;
            }
            }
            }
            /// <summary>
            /// Precondition: AssmSizes holds an entry for this node and every descendant, or the
            /// dictionary indexer throws KeyNotFoundException. y is the baseline and x the pen
            /// position; children get their own copies of x, so x is advanced exactly once, by this
            /// node's whole width at the end. lineY is passed down unchanged and is only compared,
            /// in the fraction case.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            private void LayoutAssembly(Assambly assembly, Dictionary<Assambly, Assambly.Boyut> AssmSizes, PageLayout setting, System.Drawing.Graphics graphics, PageLocation layout, ref float y, ref float lineY, ref float x)
            {
            Assambly.Boyut AssmSize = AssmSizes[assembly];
            DocObject.EquationSystem.String Chr = assembly as DocObject.EquationSystem.String;
            if (Chr != null)
            {
            TextRun FontSet;
            // Style precedence is SubSup, then Bold, then Italic, so a run that is both bold and
            // italic gets only the Bold style.
            if (Chr.SubSup)
            {
                FontSet = new TextRun(TextRun.RunStyle.SubSup, 0, Chr.s, setting);
            }
            else if (Chr.Bold)
            {
                FontSet = new TextRun(TextRun.RunStyle.Bold, 0, Chr.s, setting);
            }
            else if (Chr.Italic)
            {
                FontSet = new TextRun(TextRun.RunStyle.Italic, 0, Chr.s, setting);
            }
            else
            {
                FontSet = new TextRun(TextRun.RunStyle.None, 0, Chr.s, setting);
            }
            // The text's top edge is the baseline minus the ascent minus 1; with y = 50 and Ascent
            // = 12 the run is placed at 37.
            Runs.Add(new FieldItem(FontSet, x, y - AssmSize.Ascent - 1, layout.Page));
            }
            else
            {
            Sup Sup = assembly as Sup;
            if (Sup != null)
            {
                Assambly.Boyut AssmSizeNorm = AssmSizes[Sup.Norm];
                Assambly.Boyut AssmSizeUst = AssmSizes[Sup.Ust];
                // A separate pen copy keeps the base's advance from moving x; the whole Sup width
                // is added at the end instead.
                float childX = x;
                LayoutAssembly(Sup.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                // Chooses the superscript baseline so its top sits Raise above the base's top.
                // With y = 100, base ascent 10, superscript ascent 6 and Raise r, childY = 96 - r,
                // and the superscript's top is 90 - r.
                float childY = y - AssmSizeNorm.Ascent + AssmSizeUst.Ascent - DocObject.EquationSystem.Sup.Raise(AssmSizeNorm, AssmSizeUst);
                // After the base is laid out, childX is already at the base's right edge; Gap adds
                // the spacing before the script.
                childX += Sub.Gap;
                LayoutAssembly(Sup.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
            }
            else
            {
                SubSup SubSup = assembly as SubSup;
                if (SubSup != null)
                {
                Assambly.Boyut AssmSizeNorm = AssmSizes[SubSup.Norm];
                Assambly.Boyut AssmSizeUst = AssmSizes[SubSup.Ust];
                Assambly.Boyut AssmSizeAlt = AssmSizes[SubSup.Alt];

                float childX = x;
                LayoutAssembly(SubSup.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);

                float childY = y - AssmSizeNorm.Ascent + AssmSizeUst.Ascent - DocObject.EquationSystem.Sup.Raise(AssmSizeNorm, AssmSizeUst);
                // The superscript gets its own pen copy, so the subscript below starts at the same
                // x and the two scripts stack vertically.
                float upperX = childX + Sub.Gap;
                LayoutAssembly(SubSup.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref upperX);

                // The subscript's bottom (childY plus its descent) lands Drop below the base's
                // bottom. With y = 100, base descent 4, subscript descent 3 and Drop 2, childY =
                // 103 and its bottom is 106.
                childY = y + AssmSizeNorm.Descent - AssmSizeAlt.Descent + Sub.Drop;
                childX += Sub.Gap;
                LayoutAssembly(SubSup.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
                }
                else
                {
                Sub Sub = assembly as Sub;
                if (Sub != null)
                {
                    Assambly.Boyut AssmSizeNorm = AssmSizes[Sub.Norm];
                    Assambly.Boyut AssmSizeAlt = AssmSizes[Sub.Alt];

                    float childX = x;

                    LayoutAssembly(Sub.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);

                    // Same subscript rule as in SubSup: the subscript's lowest point sits Sub.Drop
                    // below the base's lowest point.
                    float childY = y + AssmSizeNorm.Descent - AssmSizeAlt.Descent + Sub.Drop;
                    childX += Sub.Gap;
                    LayoutAssembly(Sub.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
                }
                else
                {
                    Division Div = assembly as Division;
                    if (Div != null)
                    {
                    Assambly.Boyut AssmSizeUst = AssmSizes[Div.Ust];
                    Assambly.Boyut AssmSizeAlt = AssmSizes[Div.Alt];

                    // Centers the numerator within the fraction's width; a width of 40 with a
                    // numerator of 20 gives an inset of 10.
                    float childX = x + (AssmSize.Width - AssmSizeUst.Width) * 0.5f;
                    // The numerator's baseline is raised by its own descent, so its lowest point
                    // touches the fraction bar at y.
                    float childY = y - AssmSizeUst.Descent;
                    LayoutAssembly(Div.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);

                    childX = x + (AssmSize.Width - AssmSizeAlt.Width) * 0.5f;
                    // The denominator's baseline is lowered by its ascent, so its top starts at
                    // the bar.
                    childY = y + AssmSizeAlt.Ascent;
                    LayoutAssembly(Div.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);

                    Runs.Add(new MarkerItem(x, y, x + AssmSize.Width, y, layout.Page));

                    // A second line half a unit lower thickens the bar, but only when this
                    // fraction's baseline equals lineY; fractions laid out on a shifted baseline,
                    // such as a numerator or a script, get a single line.
                    if (y == lineY)
                    {
                        Runs.Add(new MarkerItem(x, y + 0.5f, x + AssmSize.Width, y + 0.5f, layout.Page));
                    }
                    }
                    else
                    {
                    DocObject.EquationSystem.Serial Ser = assembly as DocObject.EquationSystem.Serial;
                    if (Ser != null)
                    {
                        float childX = x;
                        // Children are placed left to right, each starting after the previous
                        // child's width plus Serial.Gap. The local pen is then discarded, and x
                        // advances by the Serial's own stored width.
                        foreach (Assambly AssmTamsayi in Ser.Assms)
                        {
                            Assambly.Boyut AssmSize2 = AssmSizes[AssmTamsayi];
                            LayoutAssembly(AssmTamsayi, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                            childX += Serial.Gap;
                        }
                    }
                    else
                    {
                        Parantez Pr = assembly as Parantez;
                        if (Pr != null)
                        {
                        Assambly.Boyut AssmSize2 = AssmSizes[Pr];
                        // Sol and Sag are the left and right bracket strokes, inset by Margin from
                        // the node edges. The two Goturu values are the vertical reach above and
                        // below the baseline, less Margin. The centers sit one Curve width further
                        // inward.
                        float Sol = x + Parantez.Margin;
                        float Sag = x + AssmSize2.Width - Parantez.Margin;
                        float SolUstGoturu = AssmSize2.Ascent - Parantez.Margin;
                        float SolAltGoturu = AssmSize2.Descent - Parantez.Margin;
                        float SolCenter = Sol + Parantez.Curve;
                        float SagCenter = Sag - Parantez.Curve;
                        // A square bracket is a vertical stroke on each side with short horizontal
                        // serifs at top and bottom pointing inward.
                        if (Pr.Koseli)
                        {
                            float c1=y-SolUstGoturu,c2=y+SolAltGoturu;
                            Runs.Add(new MarkerItem(Sol,c1,Sol,c2, layout.Page));
                            Runs.Add(new MarkerItem(Sol,c1,SolCenter,c1, layout.Page));
                            Runs.Add(new MarkerItem(Sol,c2,SolCenter,c2, layout.Page));

                            Runs.Add(new MarkerItem(Sag,c1,Sag,c2, layout.Page));
                            Runs.Add(new MarkerItem(Sag,c1,SagCenter,c1, layout.Page));
                            Runs.Add(new MarkerItem(Sag,c2,SagCenter,c2, layout.Page));
                        }
                        else if (Pr.Abs)
                        {
                            float c1=y-SolUstGoturu,c2=y+SolAltGoturu;
                            Runs.Add(new MarkerItem(Sol,c1,Sol,c2, layout.Page));
                            Runs.Add(new MarkerItem(Sag,c1,Sag,c2, layout.Page));
                        }
                        else
                        {
                            // Round brackets use six sample points per half, at heights of 0, 0.2,
                            // 0.4, 0.6, 0.8 and 1 times the reach. Their X offsets are filled in
                            // below; the first point is fixed at Curve and the last at 0.
                            Genel.Vec2f[] v2t = {new Genel.Vec2f(Parantez.Curve, 0),new Genel.Vec2f(0, 0.2f*SolUstGoturu),new Genel.Vec2f(0, 0.4f*SolUstGoturu),new Genel.Vec2f(0, 0.6f*SolUstGoturu),new Genel.Vec2f(0, 0.8f*SolUstGoturu),new Genel.Vec2f(0, SolUstGoturu)};
                            Genel.Vec2f[] v2l = {new Genel.Vec2f(Parantez.Curve, 0),new Genel.Vec2f(0, 0.2f*SolAltGoturu),new Genel.Vec2f(0, 0.4f*SolAltGoturu),new Genel.Vec2f(0, 0.6f*SolAltGoturu),new Genel.Vec2f(0, 0.8f*SolAltGoturu),new Genel.Vec2f(0, SolAltGoturu)};

                            // Only the four interior points are recomputed, as X = Curve * sqrt(1
                            // - (Y/reach)^2), which gives a quarter ellipse. For the 0.4 point, 1
                            // - 0.16 = 0.84, so X is about 0.917 * Curve.
                            for (int i = v2t.Length - 2; i > 0; i--)
                            {
                                v2t[i].X = v2t[i].Y / SolUstGoturu;
                                v2t[i].X = v2t[i].X * v2t[i].X;
                                v2t[i].X =(float) Math.Sqrt(1 - v2t[i].X) * Parantez.Curve;
                                v2l[i].X = v2l[i].Y / SolAltGoturu;
                                v2l[i].X = v2l[i].X * v2l[i].X;
                                v2l[i].X =(float) Math.Sqrt(1 - v2l[i].X) * Parantez.Curve;
                            }

                            // Joins consecutive sample points with segments. The upper half is
                            // mirrored above the baseline and the lower half below it. The left
                            // bracket bulges left of SolCenter and the right bracket bulges right
                            // of SagCenter, reaching its outermost point, Sol or Sag, at baseline
                            // height.
                            for (int i = v2t.Length - 1; i > 0; i--)
                            {
                                int i1 = i - 1;
                                float 
                                x1=y-v2t[i1].Y,
                                x2=y-v2t[i].Y,
                                x3=y+v2l[i1].Y,
                                x4=y+v2l[i].Y;

                                Runs.Add(new MarkerItem(SolCenter-v2t[i1].X,x1,SolCenter-v2t[i].X,x2, layout.Page));
                                Runs.Add(new MarkerItem(SolCenter-v2l[i1].X,x3,SolCenter-v2l[i].X,x4, layout.Page));

                                Runs.Add(new MarkerItem(SagCenter+v2t[i1].X,x1,SagCenter+v2t[i].X,x2, layout.Page));
                                Runs.Add(new MarkerItem(SagCenter+v2l[i1].X,x3,SagCenter+v2l[i].X,x4, layout.Page));
                            }
                        }
                        // The content starts two margins right of x, whatever the bracket style.
                        float childX = x + Parantez.Margin + Parantez.Margin;
                        LayoutAssembly(Pr.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                        }
                        else
                        {
                        LineSup XLineS = assembly as LineSup;
                        if (XLineS != null)
                        {
                            Assambly.Boyut AssmSize2 = AssmSizes[XLineS];
                            // The overline runs at the node's top plus TopGap across the width
                            // minus 1, and the content is laid out from the same x.
                            float childY = y - AssmSize2.Ascent + Root.TopGap;
                            MarkerItem DusLine = new MarkerItem(x, childY, x + AssmSize2.Width - 1, childY, layout.Page);
                            Runs.Add(DusLine);
                            float childX = x;
                            LayoutAssembly(XLineS.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                        }
                        else
                        {
                            DocObject.EquationSystem.Root Rt = assembly as DocObject.EquationSystem.Root;
                            if (Rt != null)
                            {
                            Assambly.Boyut AssmSize2 = AssmSizes[Rt];

                            // The root sign is four connected segments, each starting at the
                            // previous one's Location2: a short stroke down to the descent, a long
                            // stroke up to the top gap, the overline to the right edge, and a
                            // small tick 2 * Tick down at its end.
                            MarkerItem r1 = new MarkerItem(x, y, x + Root.Step, y + AssmSize2.Descent, layout.Page);
                            MarkerItem r4 = new MarkerItem(r1.Location2.X, r1.Location2.Y, r1.Location2.X + Root.Step, y - AssmSize2.Ascent + Root.TopGap, layout.Page);
                            MarkerItem r5 = new MarkerItem(r4.Location2.X, r4.Location2.Y, x + AssmSize2.Width - 1, r4.Location2.Y, layout.Page);
                            MarkerItem r6 = new MarkerItem(r5.Location2.X, r5.Location2.Y, r5.Location2.X + 1, r5.Location2.Y + 2 * Root.Tick, layout.Page);

                            Runs.Add(r1);
                            Runs.Add(r4);
                            Runs.Add(r5);
                            Runs.Add(r6);

                            // The content starts three Steps right of x, clearing the two diagonal
                            // strokes, which span two Steps.
                            float childX = x + 3 * Root.Step;
                            LayoutAssembly(Rt.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                            }
                            else
                            {
                            // Space nodes draw nothing, but like any other node they still advance
                            // x by their width below.
                            if (!(assembly is DocObject.EquationSystem.Space))
                            {
                                Genel.Arayuz.DebugSkipChk(3926889311U, "Equ type");
                            }
                            }
                        }
                        }
                    }
                    }
                }
                }
                }
                }
                // Every node, including an unrecognized one, advances the caller's pen by its
                // stored width.
                x += AssmSize.Width;
            }
            /// <summary>
            /// Items on other pages are skipped, and drawn items are translated by offsetX and
            /// offsetY. VisibleWords may be null; when it is given, each drawn Text, Field, Textbox
            /// or Link item's WordBox is appended in Runs order, while images, markers and drawings
            /// are not added.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            internal void PaintPage(PageLayout setting, DocViewSettings.Ayarlar viewSettings, System.Drawing.Graphics graphics, int index, float offsetX, float offsetY, List<WordBox> VisibleWords)
            {
            foreach (DocItem item in Runs)
            {
                if (index == item.Page)
                {
                switch (item.Type)
                {
                    case DocItem.ItemType.Image:
                    {
                    // The previous smoothing mode is saved and restored after the image is drawn,
                    // so other items keep the caller's setting.
                    SmoothingMode smoothing = graphics.SmoothingMode;
                    graphics.SmoothingMode = SmoothingMode.Default;
                    ImageItem Img = (ImageItem)item;
                    RectangleF Rect;
                    // At scale 1 the image's own size is used; otherwise width and height are
                    // multiplied by Scale.
                    if(Img.Scale==1f)
                    {
                        Rect = new RectangleF(item.Location.X + offsetX, item.Location.Y + offsetY, Img.Image.Width, Img.Image.Height);    
                    }
                    else
                    {
                        Rect = new RectangleF(item.Location.X + offsetX, item.Location.Y + offsetY, Img.Image.Width * Img.Scale, Img.Image.Height * Img.Scale);
                    }
                    // On screen with a non-zero background setting, white pixels are made
                    // transparent on a clone so the background shows through; printing draws the
                    // original image.
                    if (viewSettings.BackGround != 0 && !setting.ForPrinting)
                    {
                        if (Img.CachedImage == null)
                        {
                        // The clone is cached in CachedImage only if making it transparent took
                        // more than 50 ms. A 30 ms conversion is disposed right after drawing and
                        // redone on the next paint, while an 80 ms one is reused.
                        int start = Environment.TickCount;
                        Bitmap ImgTmp = (Bitmap)Img.Image.Clone();
                        ImgTmp.MakeTransparent(Color.White);
                        start = Environment.TickCount - start;
                        if (start > 50)
                        {
                            Img.CachedImage = ImgTmp;
                        }
                        graphics.DrawImage(ImgTmp, Rect);
                        if (start <= 50)
                        {
                            ImgTmp.Dispose();
                        }
                        }
                        else
                        {
                        graphics.DrawImage(Img.CachedImage, Rect);
                        }
                        }
                        else
                        {
                        graphics.DrawImage(Img.Image, Rect);
                        }
                    graphics.SmoothingMode = smoothing;
                    }
                    break;
                    case DocItem.ItemType.Text:
                    {
                        // Plain text items always use NormalFont in black.
                        WordBox wordItem = new WordBox(item.Location.X + offsetX, item.Location.Y + offsetY, ((TextItem)item).Content, item);
                        graphics.DrawString(wordItem.Text, setting.NormalFont, System.Drawing.Brushes.Black, wordItem.Left, wordItem.Top);
                        if (VisibleWords != null)
                        {
                        VisibleWords.Add(wordItem);
                        }
                    }
                    break;
                    case DocItem.ItemType.Field:
                    {
                    TextRun fontSet = ((FieldItem)item).Field;
                    WordBox styledItem = new WordBox(item.Location.X + offsetX, item.Location.Y + offsetY, fontSet.Text, item);
                        // The default color uses the stock black brush; any other color index
                        // creates a SolidBrush from GetColor.
                        if (fontSet.ColorIndex == TextRun.DefaultColorIndex)
                        {
                        graphics.DrawString(styledItem.Text, fontSet.GetFont(setting), System.Drawing.Brushes.Black, styledItem.Left, styledItem.Top);
                        }
                        else
                        {
                        graphics.DrawString(styledItem.Text, fontSet.GetFont(setting), new System.Drawing.SolidBrush(fontSet.GetColor()), styledItem.Left, styledItem.Top);
                        }
                        if (VisibleWords != null)
                        {
                        VisibleWords.Add(styledItem);
                        }
                    }
                    break;
                    case DocItem.ItemType.Marker:
                    {
                    MarkerItem line = (MarkerItem)item;
                    PointF end = line.Location2;
                    // Any C0uC1C flag bit selects a light gray pen instead of black.
                    Pen pen = (line.MarkerKind & MarkerItem.Kind.C0uC1C) == 0 ? Pens.Black : Pens.LightGray;
                    graphics.DrawLine(pen, item.Location.X + offsetX, item.Location.Y + offsetY, end.X + offsetX, end.Y + offsetY);
                    // The EE flag adds a parallel copy of the line HoverRadius lower.
                    if ((line.MarkerKind & MarkerItem.Kind.EE) > 0)
                        {
                        graphics.DrawLine(pen, item.Location.X + offsetX, item.Location.Y + offsetY + MarkerItem.HoverRadius, end.X + offsetX, end.Y + offsetY + MarkerItem.HoverRadius);
                        }
                    }
                        break;
                    case DocItem.ItemType.Draw:
                    ((DrawItem)item).ToGraphics(graphics, offsetX, offsetY);
                    break;
                    case DocItem.ItemType.Textbox:
                    TextboxItem symbol = (TextboxItem)item;
                    WordBox symbolItem = new WordBox(item.Location.X + offsetX, item.Location.Y + offsetY, symbol.Content, item);
                    // The font comes from the first flag found in the order Heading1, Heading2,
                    // Heading3, baslik, otherwise NormalFont, so when several flags are set the
                    // earliest one wins.
                    if ((symbol.BoxType & TextboxItem.BoxKind.Heading1) > 0)
                    {
                        graphics.DrawString(symbolItem.Text, setting.TitleFont, System.Drawing.Brushes.Black, symbolItem.Left, symbolItem.Top);
                    }
                    else if ((symbol.BoxType & TextboxItem.BoxKind.Heading2) > 0)
                    {
                        graphics.DrawString(symbolItem.Text, setting.HeadingFont, System.Drawing.Brushes.Black, symbolItem.Left, symbolItem.Top);
                    }
                    else if ((symbol.BoxType & TextboxItem.BoxKind.Heading3) > 0)
                    {
                        graphics.DrawString(symbolItem.Text, setting.SubHeadingFont, System.Drawing.Brushes.Black, symbolItem.Left, symbolItem.Top);
                    }
                    else if ((symbol.BoxType & TextboxItem.BoxKind.baslik) > 0)
                    {
                        graphics.DrawString(symbolItem.Text, setting.BoldFont, System.Drawing.Brushes.Black, symbolItem.Left, symbolItem.Top);
                    }
                    else
                    {
                        graphics.DrawString(symbolItem.Text, setting.NormalFont, System.Drawing.Brushes.Black, symbolItem.Left, symbolItem.Top);
                    }
                    if (VisibleWords != null)
                    {
                        VisibleWords.Add(symbolItem);
                    }
                    break;
                    case DocItem.ItemType.Link:
                    {
                    LinkItem field = (LinkItem)item;
                    WordBox fieldItem = new WordBox(item.Location.X + offsetX, item.Location.Y + offsetY, field.GetLinkText(), item);
                    // Anchor is overwritten on every paint with the link's on-surface position,
                    // offsets included.
                    field.Anchor = new PointF(fieldItem.Left, fieldItem.Top);
                    // When printing, LinkKind 0 uses NormalFont and any other kind UnderlineFont.
                    // On screen, the link is drawn in blue UnderlineFont over a translucent yellow
                    // rectangle (alpha 150) sized by measuring the text in that font.
                    if (setting.ForPrinting)
                    {
                        if (field.LinkKind == 0)
                        {
                        graphics.DrawString(fieldItem.Text, setting.NormalFont, System.Drawing.Brushes.Black, field.Anchor);
                        }
                        else
                        {
                        graphics.DrawString(fieldItem.Text, setting.UnderlineFont, System.Drawing.Brushes.Black, field.Anchor);
                        }
                    }
                    else
                    {
                        SizeF sqSize = MeasureTextSize(fieldItem.Text, setting.UnderlineFont, graphics);

                        RectangleF lastRectangle = new RectangleF(field.Anchor.X, field.Anchor.Y, sqSize.Width, sqSize.Height);
                        graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.Yellow)), lastRectangle);

                        graphics.DrawString(fieldItem.Text, setting.UnderlineFont, System.Drawing.Brushes.Blue, field.Anchor);
                    }
                    if (VisibleWords != null)
                    {
                        VisibleWords.Add(fieldItem);
                    }
                    break;
                }
                    // Any other item type on the painted page throws, so every type stored in Runs
                    // must be handled above.
                    default:
                    throw new Exception();
                }
                }
            }
            }
            /// <summary>
            /// Prepends a fixed four-character marker to text; because C# string concatenation
            /// treats null as empty, a null text yields just the marker.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            internal static string HiddenSectionKey(string text)
            {
            return "≤≥" + "ωΩ" + text;
            }
        }
    }
}

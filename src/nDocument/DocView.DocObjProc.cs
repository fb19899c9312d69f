/*
 * Lays out one document object at the position konum. It moves konum down the page and adds the
 * placed items to Runs and to the shared layout state in docViewParameters. A first loop runs
 * before the object is placed. It ends any side-shift region that the position has left, where
 * LastPosition marks the bottom of a picture or drawing that text flows beside. It also drops the
 * object when it sits inside a hidden section that is not open. A switch on the object type then
 * places text, links, tables, headings, pictures, drawings, hidden-section markers and equations.
 * LastPosition, HeaderText and Index persist between calls, so the result depends on the order in
 * which objects are laid out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Genel;

namespace nDocument
{
    public partial class DocView
    {
        internal partial class DocBlock
        {
            /// <summary>
            /// Each branch below moves konum, either directly or through NextPage. ywarz keeps the
            /// starting position so that KeepPosition objects can return to it. Origin.X records
            /// the page where the object starts and Origin.Y the page where it ends.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LayoutObject(PageLayout docViewParameters, Graphics graphics, DocObject docObj, PageLocation konum)
            {
                // Copy of the start position, taken after the loop's adjustments. The KeepPosition
                // step at the end reads it.
                PageLocation ywarz;
                // The loop makes at most two passes. It repeats only for a
                // VerticalSpaceUntilAutoExtraSpaceEnd object while a shift region is active. On
                // the second pass konum is below LastPosition, so the region is closed and the
                // test at the bottom of the loop breaks out.
                while (true)
                {
                    // An object with this flag that sits on the region's page but above its bottom
                    // is moved one unit below it. For example, with LastPosition.LocY 300 and
                    // konum.LocY 250, konum becomes 301, and the check below then closes the
                    // region.
                    if ((docObj.Flag & DocObject.Flags.VerticalSpaceUntilAutoExtraSpaceEnd) != 0 && docViewParameters.LastPosition.Page == konum.Page &&
                        konum.LocY < docViewParameters.LastPosition.LocY)
                        konum.LocY = docViewParameters.LastPosition.LocY + 1;

                    // A LastPosition.Page of -1 means no side-shift region is active.
                    if (docViewParameters.LastPosition.Page != -1)
                    {
                        // The region ends once konum is on another page or below its bottom; a
                        // LocY exactly equal to the bottom still counts as inside. ApplyShift(0)
                        // removes the horizontal offset, and setting Page to -1 stops a second
                        // reset.
                        if (docViewParameters.LastPosition.Page != konum.Page || docViewParameters.LastPosition.LocY < konum.LocY)
                        {
                            ApplyShift(0, docViewParameters);
                            docViewParameters.LastPosition.Page = -1;
                        }
                    }

                    // While a hidden section is open (HeaderText non-empty), every object except
                    // another GizliAlan marker is skipped unless the section key is in the view's
                    // openSections. The return happens before Origin is updated.
                    if (docViewParameters.HeaderText != "" && docObj.ot != ObjType.GizliAlan)
                    {
                        var haricTutAnl = docViewParameters.View.openSections;
                        var qqq = docViewParameters.HeaderText;
                        var www = haricTutAnl.Contains(qqq);
                        if (!www)
                            return;
                    }

                    // Page where this object starts; Origin.Y at the end receives the page where
                    // it finishes.
                    Origin.X = konum.Page;
                    ywarz = konum.Clone();

                    // Normal exit from the loop. Only the vertical-space object with an active
                    // region goes round again.
                    if (docObj.ot != ObjType.VerticalSpaceUntilAutoExtraSpaceEnd || docViewParameters.LastPosition.Page == -1)
                        break;

                    // Moves one unit below the region's bottom. The next pass then closes the
                    // region, because LastPosition.LocY is now less than konum.LocY.
                    konum.LocY = docViewParameters.LastPosition.LocY + 1;
                }

                switch (docObj.ot)
                {
                    // These types emit nothing. The vertical-space object has already done its
                    // work inside the loop.
                    case ObjType.Nothing:
                    case ObjType.EndDoc:
                    case ObjType.VerticalSpaceUntilAutoExtraSpaceEnd:
                        {
                            break;
                        }
                    case ObjType.NewLine:
                        {
                            // Moves down one line height without adding any item.
                            konum.LocY += docViewParameters.LineHeight;
                            break;
                        }
                    case ObjType.NewPage:
                        {
                            NextPage(docViewParameters, konum);
                            break;
                        }
                    case ObjType.Text:
                        {
                            // LayoutRuns splits the string into lines of runs (lll). It also fills
                            // zzzAzzz with two sets of marker segments, indexed first by set and
                            // then by line, in step with lll.
                            var strAlayim = docObj.o.ToString();
                            if (strAlayim == null)
                                break;

                            List<List<Vec2f>>[] zzzAzzz;
                            var lll = LayoutRuns(strAlayim, true, graphics, docViewParameters, out zzzAzzz);
                            // nq is the index of the current line, used to read the matching
                            // segments in zzzAzzz.
                            var nq = 0;
                            foreach (var zz in lll)
                            {
                                var nnn = zz.Count;
                                // Index of the last run in the line. Only that run gets true as
                                // the final argument.
                                var nnnnn = nnn - 1;

                                for (var zqrzqrzq = 0; zqrzqrzq < nnn; zqrzqrzq++)
                                {
                                    // Run positions from LayoutRuns are relative, so the page's
                                    // Left() is added to place them.
                                    var D1 = zz[zqrzqrzq].PositionX + docViewParameters.Left();
                                    if (zz[zqrzqrzq].IsPlain())
                                        AddTextAt(zz[zqrzqrzq].Text, konum, D1, docViewParameters, zqrzqrzq == nnnnn);
                                    else
                                        RQuy0gfpak(zz[zqrzqrzq], konum, D1, docViewParameters, zqrzqrzq == nnnnn);
                                }

                                // For each of the two segment sets, the segments are drawn at
                                // konum.LocY minus LineHeight times cachedValues[u]. X and Y of
                                // each Vec2f are used as the start and end x, both offset by
                                // Left().
                                for (var u = 0; u < 2; u++)
                                {
                                    var xxx1 = konum.LocY - docViewParameters.LineHeight * cachedValues[u];
                                    foreach (var zzzC in zzzAzzz[u][nq])
                                        Runs.Add(new MarkerItem(zzzC.X + docViewParameters.Left(), xxx1, zzzC.Y + docViewParameters.Left(), xxx1, konum.Page, MarkerItem.Kind.Duz));
                                }
                                nq++;
                            }

                            break;
                        }
                    case ObjType.Link:
                        {
                            // Each LinkText entry is laid out left to right from Left(). After
                            // each entry, x advances by its measured width plus 10.
                            var linkInfo = (DocObject.LinkInfo)docObj.o;
                            var sayGEC = linkInfo.LinkText.Length;
                            var grgrgrg = docViewParameters.Left();

                            // When printing, a VisibleInPrint of 0 emits one AddLink with index -1
                            // and zero width, then stops. A value of 1 limits output to the first
                            // entry. Any other value prints every entry.
                            if (docViewParameters.ForPrinting)
                            {
                                if (linkInfo.VisibleInPrint == 0)
                                {
                                    AddLink(linkInfo, -1, grgrgrg, konum, 0, docViewParameters, true, LinkItem.Kind.C);
                                    break;
                                }
                                else if (linkInfo.VisibleInPrint == 1)
                                {
                                    if (sayGEC > 1)
                                        sayGEC = 1;
                                }
                            }

                            // Index of the last entry, the only one that gets true as the final
                            // flag.
                            var vn = sayGEC - 1;

                            for (var i = 0; i < sayGEC; i++)
                            {
                                var linkText = linkInfo.LinkText[i];
                                float linkWidth;
                                // An entry with the "~b" prefix loses the prefix and becomes plain
                                // text, not a link. It is still measured with UnderlineFont, so
                                // its spacing matches the link entries.
                                if (linkText.StartsWith("~b"))
                                {
                                    linkText = linkText.Substring("~b".Length, linkText.Length - "~b".Length);
                                    linkWidth = MeasureTextSize(linkText, docViewParameters.UnderlineFont, graphics).Width;
                                    AddTextAt(linkText, konum, grgrgrg, docViewParameters, i == vn);
                                }
                                else
                                {
                                    linkWidth = MeasureTextSize(linkText, docViewParameters.UnderlineFont, graphics).Width;
                                    AddLink(linkInfo, i, grgrgrg, konum, linkWidth, docViewParameters, i == vn, LinkItem.Kind.C);
                                }
                                grgrgrg += linkWidth + 10;
                            }

                            break;
                        }
                    case ObjType.Table:
                        {
                            // PadRows runs on the source table before any row lengths are read.
                            var tableF = (DocObject.Table)docObj.o;
                            tableF.PadRows();

                            DocObject.Table table;
                            // The table is used as it is when the CiftStun flag is clear or when
                            // it has any links. Otherwise its body rows are folded into two
                            // side-by-side halves with an empty column between them.
                            if (
                                ((tableF.Flag & DocObject.Table.Flags.CiftStun) == 0) ||
                                tableF.Links.Count > 0
                                )
                            {
                                table = tableF;
                            }
                            else
                            {
                                // Worked example: a SutunSa of 3 gives qke 3, qqke 4 and wwke 7.
                                // Columns 0 to 2 hold the left half, column 3 is the empty
                                // separator, and columns 4 to 6 hold the right half.
                                var qke = tableF.SutunSa();
                                var qqke = qke + 1;
                                var wwke = qke + qqke;

                                table = new DocObject.Table();
                                tableF.CopyFormatTo(table);

                                // Each heading row is copied into both halves. Cells past the end
                                // of a shorter heading row are filled with "", as is the
                                // separator.
                                foreach (var heads in tableF.Baslik)
                                {
                                    var headsYep = new string[wwke];
                                    for (var i = 0; i < heads.Length; i++)
                                    {
                                        headsYep[i] = heads[i];
                                        headsYep[qqke + i] = heads[i];
                                    }
                                    headsYep[qke] = "";
                                    for (var i = heads.Length; i < qke; i++)
                                    {
                                        headsYep[i] = "";
                                        headsYep[qqke + i] = "";
                                    }
                                    table.AddHead(headsYep);
                                }

                                var rows = tableF.Govde;
                                // Body rows are taken in pairs: row i goes to the left half and
                                // row i+1 to the right half. With an odd count the last right half
                                // is all "". For example, 5 rows fold into 3.
                                for (var i = 0; i < rows.Count; i += 2)
                                {
                                    var ro = new string[wwke];
                                    var row = rows[i];
                                    var row2 = i + 1 == rows.Count ? null : rows[i + 1];
                                    // The left half is copied, and the loop after it pads with ""
                                    // up to qqke, which also fills the separator column qke.
                                    for (var ii = row.Length - 1; ii >= 0; ii--)
                                        ro[ii] = row[ii];
                                    for (var ii = row.Length; ii < qqke; ii++)
                                        ro[ii] = "";

                                    var row2LogLog = row2 == null ? 0 : row2.Length;
                                    for (var ii = 0; ii < row2LogLog; ii++)
                                        ro[qqke + ii] = row2[ii];
                                    for (var ii = row2LogLog; ii < qke; ii++)
                                        ro[qqke + ii] = "";
                                    table.Add(ro);
                                }
                            }

                            // A table with no rows or no columns produces nothing. No TableInfo is
                            // added for it.
                            var yy = table.SatirSa;
                            var say = table.SutunSa();
                            if (yy == 0 || say == 0)
                                break;

                            var ad = table.Aciklama;
                            // TableInfo gets one extra row when Aciklama is non-empty, because
                            // that text is laid out above the table.
                            var zz = new PageLayout.TableInfo(ad == "" ? yy : yy + 1);
                            docViewParameters.Tables.Add(zz);

                            // xxx holds each cell's measured size, xx the widest cell in each
                            // column, and x the tallest cell in each row.
                            var xxx = new SizeF[yy, say];
                            var xx = new float[say];
                            var x = new float[yy];

                            var rr = 0;
                            var lppp = table.Hepsi();
                            foreach (var z in lppp)
                            {
                                // Cells starting with "~b", "~q" or "~w" are measured in BoldFont.
                                // Every other cell is measured in NormalFont, since the "~m"/"~r"
                                // branch matches the default. Formatting is removed with
                                // Spcl.StripFormatting before measuring.
                                for (var c = z.Length - 1; c >= 0; c--)
                                {
                                    var strRow = z[c];
                                    if (strRow.StartsWith("~b") || strRow.StartsWith("~q") || strRow.StartsWith("~w"))
                                        xxx[rr, c] = MeasureTextSize(Spcl.StripFormatting(strRow), docViewParameters.BoldFont, graphics);
                                    else if (strRow.StartsWith("~m") || strRow.StartsWith("~r"))
                                        xxx[rr, c] = MeasureTextSize(Spcl.StripFormatting(strRow), docViewParameters.NormalFont, graphics);
                                    else
                                        xxx[rr, c] = MeasureTextSize(Spcl.StripFormatting(strRow), docViewParameters.NormalFont, graphics);

                                    if (xx[c] < xxx[rr, c].Width)
                                        xx[c] = xxx[rr, c].Width;

                                    if (x[rr] < xxx[rr, c].Height)
                                        x[rr] = xxx[rr, c].Height;
                                }
                                rr++;
                            }

                            var width = 0f;
                            var height = 0f;
                            // After the loop, maxsutun holds the narrowest column width, raised to
                            // at least 15 just below.
                            var maxsutun = float.MaxValue;
                            for (var i = 0; i < yy; i++)
                                height += x[i];
                            for (var i = 0; i < say; i++)
                            {
                                width += xx[i];
                                if (maxsutun > xx[i])
                                    maxsutun = xx[i];
                            }

                            var minMaxSutun = 15;
                            if (maxsutun < minMaxSutun)
                                maxsutun = minMaxSutun;

                            var satirEkstraSpaceHeight = docViewParameters.LineHeight;
                            var ekSayfaYuksekligi = docViewParameters.Bottom();
                            var docViewWidth = docViewParameters.Width();
                            // fr is the horizontal space left after the natural column widths.
                            var fr = docViewWidth - width;

                            // The free space is shared equally among the say-1 gaps between
                            // columns, capped at the narrowest column width. Example: width 500,
                            // columns totalling 380 and 4 columns give fr 120 and 40 per gap. If
                            // the narrowest column is 25, the gap becomes 25.
                            var seffaflikWeight = Math.Min(fr / (say - 1), maxsutun);
                            // cizgiModu is 0 for no lines (CizgiYok), 1 for horizontal lines only
                            // (YatayCizgi) and 2 for a full grid. With no lines the gap is 0, so
                            // the columns touch.
                            var cizgiModu = (table.Flag & DocObject.Table.Flags.CizgiYok) != 0 ? 0 :
                                (table.Flag & DocObject.Table.Flags.YatayCizgi) != 0 ? 1 : 2;
                            if (cizgiModu == 0)
                                seffaflikWeight = 0;


                            // Half a line of space above the table unless TableNoExtraSpace is
                            // set.
                            if ((table.Flag & DocObject.Table.Flags.TableNoExtraSpace) == 0)
                                konum.LocY += satirEkstraSpaceHeight * 0.5f;

                            List<List<Vec2f>>[] dummVars;
                            // The Aciklama line is laid out with a bold "Tablo:"/"Table:" prefix
                            // chosen through Arayuz.DilGenel.cl. Its marker segments (dummVars)
                            // are not used.
                            var ek = ad != "" ? LayoutRuns(Spcl._BLD(Arayuz.DilGenel.cl("Tablo:", "Table:")) + ad, true, graphics, docViewParameters, out dummVars) : null;

                            // Vertical room left for rows after the Aciklama lines and a half-line
                            // gap. Example: Bottom 1000, LocY 850, one line, line height 20 gives
                            // 1000 - 850 - 30 = 120.
                            var tabloMaxX = ekSayfaYuksekligi - konum.LocY - (ek == null ? 0f : (ek.Count + 0.5f) * satirEkstraSpaceHeight);

                            // There are say+1 x boundaries: the left edge of each column plus the
                            // table's right edge. Example: Left 50, widths 100 and 80, gap 20 give
                            // [50, 170, 250]. The right edge gains 10 more when the space left
                            // after the gaps exceeds 15.
                            var tabloYukseklikX = new float[say+1];
                            tabloYukseklikX[0] = docViewParameters.Left();

                            for (var i = 1; i < say; i++)
                                tabloYukseklikX[i] = tabloYukseklikX[i - 1] + xx[i - 1] + seffaflikWeight;

                            tabloYukseklikX[say] = tabloYukseklikX[say - 1] + xx[say - 1];
                            if (fr - (seffaflikWeight * (say - 1))> minMaxSutun)
                                tabloYukseklikX[say] += 10;

                            // ColumnWidths stores these boundary positions, not widths.
                            zz.ColumnWidths = tabloYukseklikX;

                            
                            // The whole table moves to a new page only when the room left is under
                            // a fifth of the paper height and also less than the summed row
                            // heights. Otherwise it starts here and breaks row by row below.
                            if (tabloMaxX < docViewParameters.PaperSize.Y / 5f && tabloMaxX < height)
                                NextPage(docViewParameters, konum);


                            // The Aciklama lines are emitted the same way as Text lines, with
                            // Left() added to each run's x, followed by a half line of space.
                            if (ek != null)
                            {
                                foreach (var rowBuker in ek)
                                {
                                    var who = rowBuker.Count;
                                    var why = who - 1;

                                    for (var i = 0; i < who; i++)
                                    {
                                        var D1 = rowBuker[i].PositionX + docViewParameters.Left();
                                        if (rowBuker[i].IsPlain())
                                        {
                                            AddTextAt(rowBuker[i].Text, konum, D1, docViewParameters, i==why);
                                        }
                                        else
                                        {
                                            RQuy0gfpak(rowBuker[i], konum, D1, docViewParameters, i==why);
                                        }
                                    }
                                }
                                konum.LocY += 0.5f * satirEkstraSpaceHeight;
                            }




                            // Top border for the full-grid mode.
                            if (cizgiModu > 1)
                            {
                                Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page));
                            }

                            // Top y of the table part on the current page. The vertical grid lines
                            // run from here and restart after each page break.
                            var tabloYYY = konum.LocY;
                            var baslikSayisi = table.Baslik.Count;


                            // kopyalaBaslik is the row-group size: 2, 3 or 4 from the _2, _3 and
                            // _4 flags, checked in that order, or the heading count with
                            // HepsindeBaslik. It is 0 when none of these is set. It decides how
                            // rows are kept together and which separator kind is drawn.
                            var kopyalaBaslik = 0; 
                            if (
                                ((table.Flag & DocObject.Table.Flags._2) != 0)
                                )
                            {
                                kopyalaBaslik = 2;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags._3) != 0)
                                )
                            {
                                kopyalaBaslik = 3;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags._4) != 0)
                                )
                            {
                                kopyalaBaslik = 4;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags.HepsindeBaslik) != 0)
                                )
                            {
                                kopyalaBaslik = baslikSayisi;
                            }

                            zz.Rows = table.Baslik;

                            // Link names have the form "row_column". The row is shifted by the
                            // heading count to index the combined rows. Example: "2_1" with one
                            // heading row maps to row 3, column 1. A later link for the same cell
                            // replaces the earlier one, and int.Parse throws on a name that is not
                            // numeric.
                            var linkInfos = new Dictionary<int, Dictionary<int, DocObject.LinkInfo>>();
                            foreach (var linkInfoRow in table.Links)
                            {
                                var sp = linkInfoRow.Name.Split('_');
                                var spp = int.Parse(sp[0]) + baslikSayisi;
                                var sppp = int.Parse(sp[1]);

                                if (!linkInfos.ContainsKey(spp))
                                    linkInfos.Add(spp, new Dictionary<int, DocObject.LinkInfo>());

                                if (linkInfos[spp].ContainsKey(sppp))
                                    linkInfos[spp][sppp] = linkInfoRow;
                                else
                                    linkInfos[spp].Add(sppp, linkInfoRow);
                            }

                                    
                            // Each row first decides whether it needs a page break, then emits its
                            // cells and its separator line.
                            for (var i = 0; i < yy; i++)
                            {
                                bool? sayfaKes = null;
                                var dop = Math.Max(kopyalaBaslik, baslikSayisi);

                                if (dop > 1)
                                {
                                    var mod = i % dop;
                                    if (mod == 0)
                                    {
                                        if (konum.LocY + satirEkstraSpaceHeight * (dop + 0.2f) > ekSayfaYuksekligi)
                                            sayfaKes = true;
                                        else
                                            sayfaKes = false;
                                    }
                                }

                                if (sayfaKes == null)
                                {
                                    if (konum.LocY + satirEkstraSpaceHeight > ekSayfaYuksekligi)
                                        sayfaKes = true;
                                    else
                                        sayfaKes = false;
                                }

                                // Start is recorded before any break on row 0, so it keeps the
                                // position from before that break.
                                if (i == 0)
                                    zz.Start = konum.Clone();
                                // On a break, the vertical lines for this page's part are closed
                                // and the page advances. A new top border follows, then every
                                // heading row is repeated using its measured sizes.
                                if (sayfaKes == true)
                                {
                                    if (cizgiModu > 1)
                                    {
                                        for (var j = 0; j <= say; j++)
                                            Runs.Add(new MarkerItem(tabloYukseklikX[j], tabloYYY, tabloYukseklikX[j], konum.LocY, konum.Page));
                                    }
                                    NextPage(docViewParameters, konum);
                                    tabloYYY = konum.LocY;
                                    if (cizgiModu > 1)
                                        Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page));
                                    for (var j = 0; j < baslikSayisi; j++)
                                    {
                                        for (var cf = table.Baslik[j].Length - 1; cf >= 0; cf--)
                                            AddMarkedText(table.Baslik[j][cf], xxx[j, cf], tabloYukseklikX[cf], tabloYukseklikX[cf + 1], konum, docViewParameters, graphics);

                                        konum.LocY += satirEkstraSpaceHeight;

                                        // With lines enabled, the last repeated heading row gets
                                        // an EE separator and HoverRadius of extra space. Earlier
                                        // heading rows get C0uC1C when the heading count equals
                                        // kopyalaBaslik, otherwise Duz.
                                        if (cizgiModu != 0)
                                            if (j + 1 == baslikSayisi)
                                            {
                                                Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page, MarkerItem.Kind.EE));
                                                konum.LocY += MarkerItem.HoverRadius;
                                            }
                                            else
                                            {
                                                Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page, baslikSayisi == kopyalaBaslik ? MarkerItem.Kind.C0uC1C : MarkerItem.Kind.Duz));
                                            }
                                    }
                                }

                                // Cells are emitted from right to left between boundaries j and
                                // j+1. A cell with a link entry becomes a kind S link, sized by
                                // its first LinkText.
                                var rowA = lppp[i];
                                if (linkInfos.ContainsKey(i))
                                {
                                    for (var j = rowA.Length - 1; j >= 0; j--)
                                    {
                                        if (linkInfos[i].ContainsKey(j))
                                        {
                                            var sizef = MeasureTextSize(linkInfos[i][j].LinkText[0], docViewParameters.UnderlineFont, graphics);
                                            AddLink(linkInfos[i][j], 0, tabloYukseklikX[j], konum, sizef.Width, docViewParameters, false, LinkItem.Kind.S);
                                        }
                                        else
                                        {
                                            AddMarkedText(rowA[j], xxx[i, j], tabloYukseklikX[j], tabloYukseklikX[j + 1], konum, docViewParameters, graphics);
                                        }
                                    }
                                }
                                else
                                    for (var j = rowA.Length - 1; j >= 0; j--)
                                        AddMarkedText(rowA[j], xxx[i, j], tabloYukseklikX[j], tabloYukseklikX[j + 1], konum, docViewParameters, graphics);

                                // Every row moves down exactly one line height, whatever its
                                // measured height in x.
                                konum.LocY += satirEkstraSpaceHeight;

                                // A row that ends the headings gets an EE separator and
                                // HoverRadius of space. In grouped tables, rows inside a group are
                                // separated by C0uC1C and a group's last row by the default
                                // marker. Example: one heading row and group size 3 give (i-1)%3
                                // values 0, 1, 2 for rows 1 to 3, so only row 3 gets the default.
                                if (cizgiModu > 0)
                                    if (i + 1 == baslikSayisi)
                                    {
                                        Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page, MarkerItem.Kind.EE));
                                        konum.LocY += MarkerItem.HoverRadius;
                                    }
                                    else
                                    {
                                        if (kopyalaBaslik > 0)
                                        {
                                            var mod = (i - baslikSayisi) % kopyalaBaslik;
                                            // C# % keeps the sign of the dividend, so heading rows
                                            // before the last one give a negative value that is
                                            // corrected here. Example: i 0, two heading rows,
                                            // group 3: -2 becomes 1.
                                            if (mod < 0)
                                                mod += kopyalaBaslik;

                                            if (mod < kopyalaBaslik - 1)
                                                Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page, MarkerItem.Kind.C0uC1C));
                                            else
                                                Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page));
                                        }
                                        else
                                            Runs.Add(new MarkerItem(tabloYukseklikX[0], konum.LocY, tabloYukseklikX[say], konum.LocY, konum.Page));
                                    }
                            }

                            // Closes the vertical grid lines on the final page and adds half a
                            // line of space below the table.
                            if (cizgiModu > 1)
                            {
                                for (var i = 0; i <= say; i++)
                                    Runs.Add(new MarkerItem(tabloYukseklikX[i], tabloYYY, tabloYukseklikX[i], konum.LocY, konum.Page));

                                konum.LocY += satirEkstraSpaceHeight * 0.5f;
                            }

                            zz.End = konum.Clone();

                            break;
                        }
                    case ObjType.Heading1:
                        {
                            // Heading text is element 1 followed by element 0. The indent from
                            // Left() is 30, 10, 5 and 2 for levels 1 to 4.
                            var baslik = (string[])docObj.o;
                            AddTextbox(baslik[1] + baslik[0], TextboxItem.BoxKind.Heading1, docViewParameters.Left() + 30, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading2:
                        {
                            var baslik = (string[])docObj.o;
                            AddTextbox(baslik[1] + baslik[0], TextboxItem.BoxKind.Heading2, docViewParameters.Left() + 10, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading3:
                        {
                            var baslik = (string[])docObj.o;
                            AddTextbox(baslik[1] + baslik[0], TextboxItem.BoxKind.Heading3, docViewParameters.Left() + 5, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading4:
                        {
                            var baslik = (string[])docObj.o;
                            AddTextbox(baslik[1] + baslik[0], TextboxItem.BoxKind.Heading4, docViewParameters.Left() + 2, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Picture:
                        {
                            var picInfo = (DocObject.PictInfo)docObj.o;
                            var bitmap = picInfo.Bitmap;
                            if (bitmap == null)
                                break;

                            // AdditionalPosY moves the picture down before its size and position
                            // are worked out.
                            if (picInfo.AdditionalPosY != 0)
                                konum.LocY += picInfo.AdditionalPosY;

                            // width is the scaled bitmap width, and height holds the picture's top
                            // y. Together with the scaled height it gives the bottom stored in
                            // LastPosition.
                            var scale = ImageItem.GetScale(docViewParameters.Width(), picInfo.SizeMultip, bitmap);
                            var width = scale * bitmap.Width;
                            var height = konum.LocY;

                            // PicRight places the picture against the right edge minus 2 and takes
                            // priority over PicCent. PicCent centres it in the page width.
                            // Otherwise it sits at Left() + 2.
                            var sol = (docObj.Flag & DocObject.Flags.PicRight) != DocObject.Flags.PicRight ?
                                (docObj.Flag & DocObject.Flags.PicCent) != DocObject.Flags.PicCent ?
                                docViewParameters.Left() + 2 :
                                docViewParameters.Left() + ((docViewParameters.Width() - width) / 2) :
                                docViewParameters.Right() - width - 2f;

                            LayoutImage(bitmap, sol, konum, docViewParameters, true, picInfo.SizeMultip);

                            // Each picture with an Aciklama increments Index, which numbers the
                            // "Şekil"/"Figure" label. A period is added when the text lacks one.
                            // The two runs are centred under the picture, with 2 units between
                            // them.
                            if (picInfo.Aciklama != null && picInfo.Aciklama != "")
                            {
                                docViewParameters.Index += 1;
                                var kk = new TextRun(TextRun.RunStyle.Bold, TextRun.DefaultColorIndex, "" +
                                    Arayuz.DilGenel.cl("Şekil ", "Figure ") + docViewParameters.Index + ":", docViewParameters);

                                var kkk = new TextRun(TextRun.RunStyle.None, TextRun.DefaultColorIndex,
                                   (picInfo.Aciklama.EndsWith(".") ? picInfo.Aciklama : picInfo.Aciklama + "."), docViewParameters);

                                kk.Width = MeasureTextBounds(graphics, kk.Text, kk.GetFont(docViewParameters)).Right;
                                kkk.Width = MeasureTextBounds(graphics, kkk.Text, kkk.GetFont(docViewParameters)).Right;
                                var yesyes = sol + (width - kk.Width - kkk.Width) / 2;

                                RQuy0gfpak(kk, konum, yesyes, docViewParameters, false);
                                RQuy0gfpak(kkk, konum, yesyes + kk.Width + 2, docViewParameters, true);
                            }

                            // With AutoExtraSpace, the picture's width plus 5 is added to
                            // ExtraRight and passed to ApplyShift. It is negative for
                            // right-aligned pictures; for the rest it is used only when it exceeds
                            // ExtraLeft. LastPosition is set to the picture's bottom, and the
                            // shift stays in force until konum passes it.
                            if ((docObj.Flag & DocObject.Flags.AutoExtraSpace) == DocObject.Flags.AutoExtraSpace)
                            {
                                var zyx = docViewParameters.ExtraRight + width + 5;
                                if ((docObj.Flag & DocObject.Flags.PicRight) == DocObject.Flags.PicRight)
                                {
                                    if (zyx > docViewParameters.ExtraRight)
                                        ApplyShift(-zyx, docViewParameters);
                                }
                                else
                                {
                                    if (zyx > docViewParameters.ExtraLeft)
                                        ApplyShift(zyx, docViewParameters);
                                }

                                docViewParameters.LastPosition = new PageLocation(konum.Page, height + scale * picInfo.Bitmap.Height);
                            }
                            break;
                        }
                    case ObjType.VectorDraw:
                        {
                            PointF max, min;

                            // LayoutDrawing returns the drawn figure's bounding corners in max and
                            // min.
                            LayoutDrawing(docObj, konum, docViewParameters, graphics, true, out max, out min);


                            if ((docObj.Flag & DocObject.Flags.AutoExtraSpace) == DocObject.Flags.AutoExtraSpace)
                            {
                                var grms = (DocObject.DrawBase)docObj.o;

                                // An AlignHor below 100 shifts text by the distance from the left
                                // margin to min.X when that exceeds ExtraLeft. Otherwise text
                                // shifts left by the gap between max.X and the right margin when
                                // that exceeds ExtraRight. The region ends at max.Y.
                                if (grms.AlignHor < 100)
                                {
                                    var zyx = min.X - docViewParameters.Left();
                                    if (zyx > docViewParameters.ExtraLeft)
                                        ApplyShift(min.X - docViewParameters.Left(), docViewParameters);
                                }
                                else
                                {
                                    var zyx = docViewParameters.Right() - max.X;
                                    if (zyx > docViewParameters.ExtraRight)
                                        ApplyShift(-zyx, docViewParameters);
                                }

                                docViewParameters.LastPosition = new PageLocation(konum.Page, max.Y);
                            }
                            break;
                        }
                    case ObjType.GizliAlan:
                        {
                            // An empty value closes the open hidden section; any other value opens
                            // one. Sections do not nest: opening while one is open just replaces
                            // HeaderText. Either mismatch adds a bold warning run, but only when
                            // Arayuz.Debugging is set.
                            var yoyo = docObj.o.ToString();

                            if (yoyo == "")
                            {
                                if (docViewParameters.HeaderText == "" && Arayuz.Debugging)
                                    RQuy0gfpak(new TextRun(TextRun.RunStyle.Bold,
                                        1, "Gizli alan açılmadan bitirme komutu verildi.", docViewParameters), konum, docViewParameters.Left(),
                                        docViewParameters, true);

                                docViewParameters.HeaderText = "";
                                break;
                            }
                            else
                            {
                                if (docViewParameters.HeaderText != "" && Arayuz.Debugging)
                                    RQuy0gfpak(new TextRun(TextRun.RunStyle.Bold,
                                        1, docViewParameters.HeaderText + " alanı açıkken " + yoyo + " açılması komutu verildi.", docViewParameters), konum, docViewParameters.Left(),
                                        docViewParameters, true);
                            }

                            // HeaderText becomes the section key that the check at the top of the
                            // method compares against openSections.
                            docViewParameters.HeaderText = HiddenSectionKey(yoyo);


                            // When printing, an open section shows its name, the part of the value
                            // before the first '_', as a Heading4 box. A closed section gets an
                            // empty box, and no toggle link is added.
                            if (docViewParameters.ForPrinting)
                            {
                                if (docViewParameters.View.openSections.Contains(docViewParameters.HeaderText))
                                    AddTextbox(yoyo.Split('_')[0], TextboxItem.BoxKind.Heading4, docViewParameters.Left(), konum, docViewParameters, false);
                                else
                                    AddTextbox("", TextboxItem.BoxKind.Heading4, docViewParameters.Left(), konum, docViewParameters, false);

                                break;
                            }

                            // On screen, the toggle is a kind S link named by the section key. Its
                            // text wraps the name in angle markers whose direction shows whether
                            // the section is open.
                            var ds = !docViewParameters.View.openSections.Contains(docViewParameters.HeaderText) ? "<<<<  " + yoyo.Split('_')[0] + "  >>>>" : ">>>>  " + yoyo.Split('_')[0] + "  <<<<";



                            var DS = MeasureTextSize(ds, docViewParameters.UnderlineFont, graphics);

                            AddLink(new DocObject.LinkInfo(docViewParameters.HeaderText, 0, new string[] { ds }, null), 0,
                                docViewParameters.Left(), konum, DS.Width, docViewParameters, true, LinkItem.Kind.S);
                            break;
                        }
                    case ObjType.HorizRul:
                        {
                            LayoutText(docObj, docViewParameters, konum, graphics);
                            break;
                        }
                    case ObjType.ExtraSpace:
                        {
                            // The object's text is parsed as a float with float.Parse, which uses
                            // the current culture and throws on a non-number. The result becomes
                            // the horizontal shift.
                            ApplyShift(float.Parse(docObj.o.ToString()), docViewParameters);
                            break;
                        }
                    case ObjType.Equation:
                        {
                            var main = (DocObject.EquationSystem.Main)docObj.o;

                            var ala = new Dictionary<DocObject.EquationSystem.Assambly, DocObject.EquationSystem.Assambly.Boyut>();

                            // Measure fills ala with each part's size, which LayoutAssembly reads
                            // later. The equation moves to a new page when its total height does
                            // not fit.
                            var assambly = main.Measure(docViewParameters, graphics, ala);

                            var rrr = assambly.Height();
                            if (konum.LocY + rrr > docViewParameters.Bottom())
                                NextPage(docViewParameters, konum);

                            // eee is the baseline: the top plus the equation's ascent.
                            var eee = konum.LocY + assambly.Ascent;
                            var sol = docViewParameters.Left();

                            if (main.RefNo == "")
                            {
                                if ((docObj.Flag & DocObject.Flags.PicCent) == DocObject.Flags.PicCent)
                                    sol += (docViewParameters.Width() - assambly.Width) * 0.5f;
                            }
                            else
                            {
                                // A trailing "_" on RefNo is removed and sets a 2-unit right
                                // inset. ShowRef may change ref2 through its ref parameter. The
                                // label is added as a RefLink field, right-aligned and centred
                                // vertically on the baseline, 1 unit higher.
                                var ref2 = main.RefNo;
                                float yesyes;
                                if (ref2.EndsWith("_"))
                                {
                                    yesyes = 2;
                                    ref2 = ref2.Substring(0, ref2.Length - 1);
                                }
                                else
                                    yesyes = 0;

                                var zzC = DocObject.EquationSystem.Main.ShowRef(ref ref2);
                                var refLinkBuRA = MeasureTextBounds(graphics, zzC, docViewParameters.MathFont);

                                var linkInfo = new TextRun(TextRun.RunStyle.RefLink, 0, zzC, docViewParameters);

                                Runs.Add(new FieldItem(linkInfo, docViewParameters.Right() - refLinkBuRA.Right - yesyes, eee - (refLinkBuRA.Height / 2) - 1, konum.Page));


                                // When centred, the reference label's width and inset are taken
                                // off the available width.
                                if ((docObj.Flag & DocObject.Flags.PicCent) == DocObject.Flags.PicCent)
                                {
                                    sol += (docViewParameters.Width() - assambly.Width - refLinkBuRA.Right - yesyes) * 0.5f;
                                }
                            }

                            LayoutAssembly(main, ala, docViewParameters, graphics, konum, ref eee, ref eee, ref sol);

                            // Moves down by the measured equation height after drawing.
                            konum.LocY += rrr;
                            break;
                        }
                }

                // A KeepPosition object restores the starting y when it stayed on the same page.
                // Otherwise y is set to the top margin, so the next object overlaps this one.
                if ((docObj.Flag & DocObject.Flags.KeepPosition) > 0)
                {
                    if (konum.Page == ywarz.Page)
                        konum.LocY = ywarz.LocY;
                    else
                        konum.LocY = docViewParameters.MarginLeftTop.Y;
                }

                // Page where this object ended.
                Origin.Y = konum.Page;
            }
        }
    }
}

/*
 * Turns a document's list of objects into laid-out page blocks for the active layout, either the
 * on-screen one or the print one. RenderDocument resets per-document state and applies the page's
 * background and font preferences. It records the hidden sections and, for a non-null document,
 * calls LayoutDocument. Then it rewinds to the first page, redraws and starts a short timer that
 * nudges the zoom bar. LayoutDocument picks margins from the page format and numbers the headings.
 * It creates one DocBlock per object while a shared page location tracks the current page, fills
 * the heading list for screen layouts and can build a table of contents, either appended at the
 * end or moved to the front with every later page shifted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Genel;
using List2 = Genel.Arayuz.List2<nDocument.DocView.DocBlock>;

namespace nDocument
{
    public partial class DocView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raises ChangingDocument with the old and new document first, then clears sections, fonts
        /// and page numbering. A null document leaves an empty text list and keeps the previous
        /// document field. Otherwise the document is laid out, and in both cases the view is
        /// rewound and redrawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenderDocument(DocBase doc)
        {
            if (ChangingDocument != null)
                ChangingDocument(document, doc);

            hiddenSections = new List<string>();
            openSections = new List<string>();
            fontSettings.Reset();
            firstPageNo = 1;

            // For null, layout is skipped and the document field is not reassigned.
            if (doc == null)
                activeLayout.Texts = new List<DocBlock>();
            else
            {
                // A negative preferred background keeps the current brush, and a non-positive font
                // height keeps the current size; the font name is always taken.
                if (doc.Page.PreferredBckGrnd >= 0)
                    viewSettings.BackBrush = DocViewSettings.Ayarlar.ArkaFonFircasi(doc.Page.PreferredBckGrnd);
                fontSettings.FontName = doc.Page.PreferredFontName;
                if (doc.Page.PreferredFontHght > 0)
                    fontSettings.FontSize = doc.Page.PreferredFontHght;

                // Must be assigned before LayoutDocument, which reads the document field rather
                // than a parameter.
                document = doc;
                foreach (DocObject d in doc.Data)
                {
                    // Only hidden areas with a non-empty name are recorded, each under the key
                    // DocBlock.HiddenSectionKey builds from that name.
                    if (d.ot == ObjType.GizliAlan && d.o.ToString() != "")
                        hiddenSections.Add(DocBlock.HiddenSectionKey(d.o.ToString()));
                }
                LayoutDocument(viewGraphics);
            }

            // The scroll handler is called directly with null sender and args after moving to the
            // minimum, with the flag raised for just that call.
            suspendZoomUpdate = true;
            pageScrollBar.Value = pageScrollBar.Minimum;
            PageScrollBar_Scroll(null, null);
            suspendZoomUpdate = false;

            Redraw();
            {
                // A Windows Forms timer ticks on the UI thread; RefreshSlideBar disables and
                // unhooks it on its first tick, so it fires once, about 100 ms later.
                Timer refresh = new Timer();
                refresh.Tick += RefreshSlideBar;
                refresh.Interval = 100;
                refresh.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
                          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshSlideBar(object sender, EventArgs e)
        {
            // Growing and then restoring the height pushes the zoom bar through two resizes and
            // leaves its size unchanged.
            zoomBar.Height += 1;
            zoomBar.Height -= 1;
            ((Timer)sender).Enabled = false;
            ((Timer)sender).Tick -= RefreshSlideBar;
        }

        /// <summary>
        /// Lays out the current document on the given Graphics into activeLayout. For a screen
        /// layout it also rebuilds the heading list and the scrollbar range; an unknown page format
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutDocument(Graphics cGrph)
        {
            int lstIdx;
            DocBlock.PageLocation sctx;
            List<DocBlock> dt;

            // Two formats use 60/60 left-top and 20/20 right-bottom margins, and Sta4CADv13 adds
            // 25 to the top (85). All of them then fall into None, which keeps whatever margins
            // are already set.
            DocBase.PageSettings.PageFormats pf = document.Page.PageFormat;
            switch (pf)
            {
                case DocBase.PageSettings.PageFormats.PageNoOnly:
                case DocBase.PageSettings.PageFormats.StaDefault:
                    activeLayout.MarginLeftTop = new PointF(60.0f, 60.0f);
                    activeLayout.MarginRightBottom = new PointF(20.0f, 20.0f);
                    goto case DocBase.PageSettings.PageFormats.None;
                case DocBase.PageSettings.PageFormats.Sta4CADv13:
                    activeLayout.MarginLeftTop = new PointF(60.0f, 25.0f + 60.0f);
                    activeLayout.MarginRightBottom = new PointF(20.0f, 20.0f);
                    goto case DocBase.PageSettings.PageFormats.None;

                case DocBase.PageSettings.PageFormats.None:
                    lstIdx = 0;
                    activeLayout.Index = 0;
                    // Layout starts on page 0 at the top margin; the same location object is
                    // handed to every DocBlock, and its Page is read afterwards as the current
                    // page.
                    sctx = new DocBlock.PageLocation(0,
                        activeLayout.MarginLeftTop.Y);
                    // The list is attached to the layout before it is filled, so the layout holds
                    // the very list the loop below appends to.
                    dt = new List<DocBlock>(document.Data.Count);
                    activeLayout.Texts = dt;
                    activeLayout.Tables.Clear();

                    activeLayout.LoadFonts(fontSettings, DocViewText);

                    // A print layout with render-for-print off reuses the screen layout's blocks
                    // and page count and returns before measuring or numbering headings.
                    if (activeLayout.ForPrinting && !viewSettings.EnableRenderForPrint)
                    {
                        activeLayout.Texts = screenLayout.Texts;
                        activeLayout.PageCount = screenLayout.PageCount;
                        return;
                    }
                    activeLayout.Measure(cGrph);

                    if (!activeLayout.ForPrinting)
                    {
                        pageListView.Clear();
                        pageListView.Columns.Add(DocViewText.c("Başlık", "Heading"));
                        pageListView.Columns.Add(DocViewText.c("Sayfa", "Page"));
                        pageListView.Columns[1].Width = 50;
                        // With column 1 at 50, column 0 gets the list width minus 60 (50 × 1.2).
                        pageListView.Columns[0].Width = pageListView.Width - (int)(pageListView.Columns[1].Width * 1.2);
                        pageListView.FullRowSelect = true;
                    }
                    PrepareRange(0, document.Data.Count);

                    int startTick = Environment.TickCount;
                    List<object[]> headings = new List<object[]>();
                    // Smallest level among Heading1–3 present; it stays int.MaxValue when there
                    // are none, and Heading4 is ignored.
                    int topLevel = int.MaxValue;
                    foreach (DocObject o in document.Data)
                    {
                        switch (o.ot)
                        {
                            case ObjType.Heading1:
                                topLevel = Math.Min(topLevel, 1);
                                break;
                            case ObjType.Heading2:
                                topLevel = Math.Min(topLevel, 2);
                                break;
                            case ObjType.Heading3:
                                topLevel = Math.Min(topLevel, 3);
                                break;
                        }
                    }

                    // Numbers go into element 1 of each heading's string array, and element 0
                    // holds the text. With top level 1, H1,H2,H3,H2 give "1. ", "1.1. ", "1.1.1.
                    // ", "1.2. ". With top level 2, the always-zero first counter is left out, so
                    // H2,H3 give "1. ", "1.1. ". Heading4 gets no number.
                    if (document.Page.AutoAddNumbersForHeadings)
                    {
                        int[] headingNo = new int[3];
                        foreach (DocObject o in document.Data)
                        {
                            switch (o.ot)
                            {
                                case ObjType.Heading1:
                                    headingNo[0]++;
                                    headingNo[1] = 0;
                                    headingNo[2] = 0;
                                    ((string[])o.o)[1] = headingNo[0] + ". ";
                                    break;
                                case ObjType.Heading2:
                                    headingNo[1]++;
                                    headingNo[2] = 0;
                                    if (topLevel == 2)
                                        ((string[])o.o)[1] = headingNo[1] + ". ";
                                    else
                                        ((string[])o.o)[1] = headingNo[0] + "." + headingNo[1] + ". ";
                                    break;
                                case ObjType.Heading3:
                                    headingNo[2]++;
                                    if (topLevel == 3)
                                        ((string[])o.o)[1] = headingNo[2] + ". ";
                                    else if (topLevel == 2)
                                        ((string[])o.o)[1] = headingNo[1] + "." + headingNo[2] + ". ";
                                    else
                                        ((string[])o.o)[1] = headingNo[0] + "." + headingNo[1] + "." + headingNo[2] + ". ";
                                    break;
                                case ObjType.Heading4:
                                    ((string[])o.o)[1] = "";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Without auto-numbering, any prefix left from an earlier layout is
                        // cleared.
                        foreach (DocObject o in document.Data)
                        {
                            switch (o.ot)
                            {
                                case ObjType.Heading1:
                                case ObjType.Heading2:
                                case ObjType.Heading3:
                                case ObjType.Heading4:
                                    ((string[])o.o)[1] = "";
                                    break;
                            }
                        }
                    }

                    // Blocks are created in document order. Heading1–3 go into the list view with
                    // indentation and a 1-based page, and into headings with a 0-based page and a
                    // dot prefix that marks the level.
                    foreach (DocObject o in document.Data)
                    {
                        dt.Add(new DocBlock(o, cGrph, activeLayout, sctx));
                        if (o.ot == ObjType.Heading1)
                        {
                            string[] txt = (string[])o.o;
                            if (!activeLayout.ForPrinting)
                            {
                                ListViewItem cm = new ListViewItem(
                                    txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.Page + 1));
                                pageListView.Items.Add(cm);
                            }
                            headings.Add(new object[] { txt[1] + txt[0], sctx.Page });
                        }
                        else if (o.ot == ObjType.Heading2)
                        {
                            string[] txt = (string[])o.o;
                            if (!activeLayout.ForPrinting)
                            {
                                ListViewItem cm = new ListViewItem(
                                    "   " + txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.Page + 1));
                                pageListView.Items.Add(cm);
                            }
                            headings.Add(new object[] { ".." + txt[1] + txt[0], sctx.Page });
                        }
                        else if (o.ot == ObjType.Heading3)
                        {
                            string[] txt = (string[])o.o;
                            if (!activeLayout.ForPrinting)
                            {
                                ListViewItem cm = new ListViewItem(
                                    "     " + txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.Page + 1));
                                pageListView.Items.Add(cm);
                            }
                            headings.Add(new object[] { "......" + txt[1] + txt[0], sctx.Page });
                        }

                        // Progress is reported only when the page changes and more than 2 seconds
                        // have passed since layout began.
                        if (lstIdx != sctx.Page)
                        {
                            lstIdx = sctx.Page;
                            if (Environment.TickCount - startTick > 2000)
                                ShowStatus(DocViewText.RenderingPages() + "(" + (sctx.Page + 1) + ")", dt.Count);
                        }
                    }

                    targetPage = -1;
                    // A zero mode still produces a front table of contents (mode 1) when
                    // layoutDocId matches this document's DOCID.
                    int tocMode = document.Page.AutoAddIndexOnRender;
                    if (tocMode == 0 && layoutDocId == document.DOCID)
                        tocMode = 1;

                    // No table is built when no Heading1–3 exists.
                    if (tocMode != 0 && headings.Count > 0)
                    {
                        ShowStatus("Sayfa oluşturma(" + DocViewText.TableOfContents() + ")", -1);
                        foreach (object[] h in headings)
                        {
                            string txt = h[0].ToString();
                            // When the top level is 2 or 3, the first two dots of each label are
                            // dropped, so "..1. Intro" becomes "1. Intro".
                            switch (topLevel)
                            {
                                case 2:
                                    h[0] = txt.Substring(2, txt.Length - 2);
                                    break;
                                case 3:
                                    h[0] = txt.Substring(2, txt.Length - 2);
                                    break;
                            }
                        }

                        // Each table-of-contents block is recorded in tocItems by Add2 and also
                        // appended to dt, so the group can later be removed from dt and reinserted
                        // as a unit.
                        int tocStart = dt.Count;
                        List2 tocItems = new List2();
                        // The table starts with a page break, and tocPage is the page it begins
                        // on.
                        dt.Add(tocItems.Add2(new DocBlock(new DocObject(ObjType.NewPage), cGrph, activeLayout, sctx)));
                        int tocPage = sctx.Page;
                        switch (topLevel)
                        {
                            case 1:
                            case 2:
                            case 3:
                                dt.Add(tocItems.Add2(new DocBlock(
                                    new DocObject((byte)topLevel, DocViewText.TableOfContents()), cGrph, activeLayout, sctx)));
                                break;
                            default:
                                if (Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "")
                                    throw new Exception();
                                dt.Add(tocItems.Add2(new DocBlock(
                                    new DocObject(Spcl._BLD(DocViewText.TableOfContents())), cGrph, activeLayout, sctx)));
                                break;
                        }

                        DocObject.Table toc = new DocObject.Table(DocObject.Table.Flags.CizgiYok,
                            new string[] { "", DocViewText.c("Sayfa", "Page") });
                        // In mode 1 the table lists itself first with page -1; otherwise it lists
                        // itself last with its real page.
                        if (tocMode == 1)
                            headings.Insert(0, new object[] { DocViewText.TableOfContents(), -1 });
                        else
                            headings.Add(new object[] { DocViewText.TableOfContents(), tocPage });

                        // In mode 1 each label cell ends with "_", which lets the fix-up below
                        // tell label links from page-number links.
                        string mark = tocMode == 1 ? "_" : "";
                        foreach (object[] h in headings)
                        {
                            string txt = h[0].ToString();
                            int page = (int)h[1];
                            // The shown number is the 0-based page plus firstPageNo, and both
                            // cells link to the 0-based page.
                            toc.Add(new object[] { "   " + txt + mark, page + firstPageNo });
                            toc.ConvToLink(0, new PageLink(page));
                            toc.ConvToLink(1, new PageLink(page));
                        }
                        dt.Add(tocItems.Add2(new DocBlock(new DocObject(toc), cGrph, activeLayout, sctx)));

                        // Mode 1 moves the table to the front. Its length is shift = last page −
                        // tocPage + 1, so a table on pages 5–6 gives 2. All content blocks, runs,
                        // table spans and list-view numbers then move down by that many pages.
                        if (tocMode == 1)
                        {
                            int shift = sctx.Page - tocPage + 1;
                            // tocItems still includes the page-break block here, so the whole
                            // table group comes out of dt.
                            dt.RemoveRange(tocStart, tocItems.Count);
                            foreach (DocBlock item in dt)
                            {
                                item.Origin.X += shift;
                                item.Origin.Y += shift;
                                foreach (DocBlock.DocItem part in item.Runs)
                                    part.Page += shift;
                            }
                            foreach (PageLayout.TableInfo link in activeLayout.Tables)
                            {
                                link.Start.Page += shift;
                                link.End.Page += shift;
                            }
                            if (!activeLayout.ForPrinting)
                            {
                                foreach (ListViewItem cm in pageListView.Items)
                                    cm.SubItems[1].Text = (int.Parse(cm.SubItems[1].Text) + shift).ToString();
                            }

                            // The leading page break is dropped so the table starts on page 0 with
                            // no break before it, and the remaining blocks are moved back by
                            // tocPage.
                            tocItems.RemoveAt(0);
                            List<DocBlock.LinkItem> fixedLinks =
                                new List<DocBlock.LinkItem>();
                            foreach (DocBlock item in tocItems)
                            {
                                item.Origin.X -= tocPage;
                                item.Origin.Y -= tocPage;
                                foreach (DocBlock.DocItem part in item.Runs)
                                {
                                    part.Page -= tocPage;
                                    DocBlock.LinkItem pageLink =
                                        part as DocBlock.LinkItem;
                                    if (pageLink == null)
                                        continue;

                                    if (pageLink.Link.LinkText.Length != 1
                                        && Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "")
                                        throw new Exception("İçindekiler tablosu hatalı(9845314354)");

                                    // Each page-number link not yet fixed is remapped, e.g. shown
                                    // "4" with firstPageNo 1 is old page 3; with shift 2 it
                                    // becomes page 5, shown "6". The self entry, shown "0", is old
                                    // page -1 and maps to 0, shown "1".
                                    if (!pageLink.GetLinkText().EndsWith(mark) && !fixedLinks.Contains(pageLink))
                                    {
                                        int oldPage = int.Parse(pageLink.GetLinkText()) - firstPageNo;
                                        int newPage = oldPage < 0 ? 0 : oldPage + shift;
                                        pageLink.Link.LinkText[0] = (newPage + firstPageNo).ToString();
                                        ((PageLink)pageLink.Link.AutoRun).pageIndex = newPage;
                                        fixedLinks.Add(pageLink);

                                        // The first unfixed label link in the same block that
                                        // still points at the old page loses its "_" and is
                                        // retargeted; fixedLinks keeps any link from being
                                        // remapped twice.
                                        foreach (DocBlock.DocItem other in item.Runs)
                                        {
                                            DocBlock.LinkItem textLink =
                                                other as DocBlock.LinkItem;
                                            if (textLink != null && textLink.GetLinkText().EndsWith(mark)
                                                && !fixedLinks.Contains(textLink))
                                            {
                                                PageLink target =
                                                    (PageLink)textLink.Link.AutoRun;
                                                if (target.pageIndex == oldPage)
                                                {
                                                    string linkTxt = textLink.Link.LinkText[0];
                                                    textLink.Link.LinkText[0] =
                                                        linkTxt.Substring(0, linkTxt.Length - mark.Length);
                                                    target.pageIndex = newPage;
                                                    fixedLinks.Add(textLink);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With the table at the front its displayed page is 1; in the other
                            // branch it is tocPage + 1.
                            dt.InsertRange(0, tocItems);
                            targetPage = 1;
                        }
                        else
                            targetPage = tocPage + 1;

                        // The table of contents row goes to the top of the heading list, showing
                        // the page number just chosen.
                        if (!activeLayout.ForPrinting)
                        {
                            ListViewItem cm = new ListViewItem(DocViewText.TableOfContents());
                            cm.SubItems.Add(targetPage.ToString());
                            pageListView.Items.Insert(0, cm);
                        }
                    }

                    ShowStatus("", -1);
                    // The location still sits on the table's last page. After a shift this equals
                    // the content's last page plus the table's length, so the count holds either
                    // way.
                    activeLayout.PageCount = sctx.Page + 1;
                    if (!activeLayout.ForPrinting)
                    {
                        // Each page spans 100 scroll units, so 3 pages give a range of 100 to 500
                        // with one page per large step.
                        pageScrollBar.Minimum = 100;
                        pageScrollBar.Maximum = 100 * (activeLayout.PageCount + 2);
                        pageScrollBar.LargeChange = 100;
                        pageOffsetY = 0.0f;
                        pageScrollBar.Value = pageScrollBar.Minimum;
                    }
                    break;

                default:
                    // Page formats without a case here are rejected.
                    throw new Exception();
            }
        }
    }
}

/*
 * Handles the document viewer's user input: mouse dragging, scrolling, zooming, text selection and
 * copying, page navigation, toolbar buttons, text search and printing to a printer or PDF printer.
 * Vertical position is kept as a scroll-bar value of page number times 100 plus a percentage of
 * the page, which PageScrollBar_Scroll turns into currentPage and pageOffsetY and
 * SyncScrollBarToPosition turns back. GotoPage writes the number plus a newline into
 * pageNumberBox, whose TextChanged handler moves the scroll bar. Printing swaps activeLayout to
 * printLayout and clears its texts so the first PrintPage call lays the document out for the
 * printer, then restores screenLayout.
 */
using Genel;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using Encoding = System.Text.Encoding;

namespace nDocument
{
    public partial class DocView: UserControl
    {
        /// <summary>
        /// Mouse move over the page view: updates the cursor and hover state, then either scrolls
        /// (left drag), zooms (right drag) or extends a Control+left-drag word selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse input is ignored for half a second after lastPopupTick.
            if (DesignMode || Environment.TickCount - lastPopupTick < 500)
                return;

            UpdateHover(sender, e);

            Point[] points = new Point[] { new Point(e.X, e.Y) };

            // The pointer is converted from world to page coordinates; link areas, word boxes and
            // dragStartX/dragStartY are compared in that space.
            viewGraphics.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, points);

            Point location = points[0];

            if (pageListView.Visible)
            {
                // The page list closes once the pointer is more than 10 pixels left of or above
                // it; focus goes to the scroll bar first.
                if (e.X <= pageListView.Left - 10 || e.Y <= pageListView.Top - 10)
                {
                    pageScrollBar.Focus();
                    pageListView.Visible = false;
                }
            }

            bool overLink = IsOverLink(location);

            // Besides IsOverLink, each entry in linkAreas is hit-tested with strict inequalities,
            // so a point exactly on an edge does not count.
            foreach (DocBlock.LinkItem area in linkAreas)
                if (area.Anchor.X < location.X && area.Anchor.Y < location.Y && area.Anchor.X + area.Extent.X > location.X && area.Anchor.Y + area.Extent.Y > location.Y)
                {
                    overLink = true;
                    break;
                }

            // Cursor 3 over a link, 5 while Control is held, otherwise 0.
            if (overLink)
                ChangeCursor(3);
            else
                if ((ModifierKeys & Keys.Control) != Keys.None)
                ChangeCursor(5);
            else
                ChangeCursor(0);

            // Plain left drag scrolls: the vertical distance from dragStartY, as a percentage of
            // the page display height, is subtracted from the scroll value saved at drag start.
            // Example: dragging down half a display height gives step -50, moving back half a page
            // from dragStartScroll.
            if (ModifierKeys == Keys.None && e.Button == MouseButtons.Left)
            {
                float
                    offset = location.Y - dragStartY,
                    step = (-(int)(100 * offset / GetPageDisplayHeight()));

                int
                    value = dragStartScroll + (int)step;

                if (value < pageScrollBar.Minimum)
                    pageScrollBar.Value = pageScrollBar.Minimum;
                else
                    if (value > pageScrollBar.Maximum)
                    pageScrollBar.Value = pageScrollBar.Maximum;
                else
                    pageScrollBar.Value = value;

                // Passing null arguments makes the scroll handler read pageScrollBar.Value instead
                // of event data.
                PageScrollBar_Scroll(null, null);

                return;
            }
            else
            {
                // Plain right drag zooms: every 15 screen pixels below dragStartScreenY is one
                // zoom level, truncated, so 40 pixels gives 2 levels above dragStartZoom.
                if (ModifierKeys == Keys.None && e.Button == MouseButtons.Right)
                {
                    float
                        offset = e.Y - dragStartScreenY,
                        step = offset / 15;

                    int
                        value = dragStartZoom + (int)step,
                        previous = zoomBar.Value;

                    if (value < zoomBar.Minimum)
                        zoomBar.Value = zoomBar.Minimum;
                    else
                        if (value > zoomBar.Maximum)
                        zoomBar.Value = zoomBar.Maximum;
                    else
                        zoomBar.Value = value;

                    // The zoom handler is called only when the clamped value actually changed.
                    if (zoomBar.Value != previous)
                        ZoomBar_ValueChanged(null, null);

                    return;
                }
                else
                    if ((ModifierKeys & Keys.Control) != Keys.None && e.Button == MouseButtons.Left && pageWords.Count > 0)
                {
                    // Control+left drag selects words. The tick is stored in selectionStamp; if
                    // another call overwrites it while this one runs, every loop below stops so
                    // only the newest pass finishes drawing.
                    int
                        stamp = Environment.TickCount;

                    selectionStamp = stamp;

                    // Word widths and bottoms are measured lazily, for all words at once, the
                    // first time the first word has zero width.
                    if (pageWords[0].Width == 0)
                        foreach (WordBox word in pageWords)
                        {
                            SizeF
                                size = MeasureTextSize(word.Text, screenLayout.NormalFont, viewGraphics);

                            word.Bottom = word.Top + size.Height;
                            word.Width = size.Width;
                        }

                    // The drag rectangle is normalised so left ≤ right and top ≤ bottom, after
                    // both vertical edges are shifted down by 30% of the first word's height.
                    float
                        left = dragStartX,
                        right = location.X,
                        top = dragStartY,
                        bottom = location.Y,
                        padding = (pageWords[0].Bottom - pageWords[0].Top) * 0.3f;

                    top += padding;
                    bottom += padding;

                    if (left > right)
                        Genel.MyM.swap(ref left, ref right);

                    if (top > bottom)
                        Genel.MyM.swap(ref top, ref bottom);

                    List<WordBox>
                        previousSelection = selectedWords;

                    selectedWords = new List<WordBox>();

                    // Selection follows text flow: on the row containing the top edge, words right
                    // of the left edge are taken (and left of the right edge if the bottom is on
                    // the same row); rows wholly inside are taken completely; on the row
                    // containing the bottom edge, words starting left of the right edge are taken.
                    // Words ending at or above the top are skipped.
                    foreach (WordBox word in pageWords)
                    {
                        if (selectionStamp != stamp)
                            break;

                        if (selectedWords.Contains(word) || word.Bottom <= top)
                            continue;

                        if (word.Top <= top && top <= word.Bottom)
                        {
                            if (bottom <= word.Bottom)
                            {
                                if (left < word.Left && word.Left < right)
                                    selectedWords.Add(word);
                            }
                            else if (left < word.Left)
                                selectedWords.Add(word);
                        }
                        else if (top <= word.Top && word.Bottom <= bottom)
                            selectedWords.Add(word);
                        else if (word.Top <= bottom && bottom <= word.Bottom)
                        {
                            if (word.Left < right)
                                selectedWords.Add(word);
                        }
                        else
                            if (bottom > word.Top && Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "")
                            throw new Exception("kontrol");
                    }

                    if (selectionStamp == stamp)
                    {
                        // The selection counts as changed if its size differs or, walking from the
                        // last entry back, any position refers to a different Item object.
                        bool
                            changed = previousSelection.Count != selectedWords.Count;

                        if (!changed)
                        {
                            int
                                last = selectedWords.Count - 1;

                            for (int index = last; index >= 0; index--)
                                if (!ReferenceEquals(previousSelection[index].Item, selectedWords[index].Item))
                                {
                                    changed = true;

                                    break;
                                }
                        }

                        // On a change the view is redrawn and every selected word is highlighted
                        // again, then the control is refreshed once.
                        if (changed && selectionStamp == stamp)
                        {
                            hasSelection = true;

                            Redraw();

                            foreach (WordBox word in selectedWords)
                            {
                                HighlightWord(word.Item, word);

                                if (selectionStamp != stamp)
                                    break;
                            }

                            if (selectionStamp == stamp)
                                Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mouse up resets the cursor and, if words are selected, copies them to the clipboard as
        /// lines of text; selectedWords is emptied in the process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode || Environment.TickCount - lastPopupTick < 500)
                return;

            ChangeCursor(1);

            if (selectedWords.Count <= 0)
                return;

            string
                text = "";

            // The line threshold starts at the smallest Top among the selected words.
            float
                lineTop = selectedWords[0].Top;

            foreach (WordBox word in selectedWords)
                lineTop = Math.Min(lineTop, word.Top);

            while (true)
            {
                // Words whose Top is less than 2 units below that smallest Top form one line.
                // Example: tops 10, 11 and 30 give a first line of the two words at 10 and 11.
                lineTop += 2f;

                List<WordBox>
                    line = new List<WordBox>();

                foreach (WordBox word in selectedWords)
                    if (word.Top < lineTop)
                        line.Add(word);

                foreach (WordBox word in line)
                    selectedWords.Remove(word);

                // The line's words are emitted left to right by repeatedly taking the smallest
                // Left, trimmed and separated by single spaces.
                for (; ; )
                {
                    WordBox
                        leftmost = line[0];

                    foreach (WordBox word in line)
                        if (leftmost.Left > word.Left)
                            leftmost = word;

                    text += leftmost.Text.Trim();

                    line.Remove(leftmost);

                    if (line.Count == 0)
                        break;

                    text += " ";
                }

                if (selectedWords.Count == 0)
                    break;

                // Lines are separated by Genel.Arayuz.nl and the next line starts from the
                // smallest remaining Top.
                text += Genel.Arayuz.nl;
                lineTop = selectedWords[0].Top;

                foreach (WordBox word in selectedWords)
                    lineTop = Math.Min(lineTop, word.Top);
            }

            Genel.VB6.Clipboard_SetText(text);
            Redraw();
        }

        /// <summary>
        /// Turns a scroll value into currentPage and pageOffsetY; a null event means read
        /// pageScrollBar.Value. Events whose new value equals the old one are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null && e.NewValue == e.OldValue)
                return;

            int remainder;

            // Example: value 350 gives quotient 3 and remainder 50, so currentPage is 2 and
            // pageOffsetY is -0.5 × PaperHeight.
            currentPage = Math.DivRem(e == null ? pageScrollBar.Value : e.NewValue, 100, out remainder) - 1;

            pageOffsetY = -remainder * PaperHeight / 100f;

            // If the top of the position after the last page lies above the control's bottom edge,
            // the offset is raised by the gap so the view does not scroll past the end.
            float pageTop = PageTop(screenLayout.PageCount + 1);

            if (pageTop < Height)
                pageOffsetY -= pageTop - Height;

            Redraw();
        }

        /// <summary>
        /// Inverse of PageScrollBar_Scroll: currentPage 2 with pageOffsetY -0.5 × PaperHeight gives
        /// 100 × (3 + 0.5) = 350. The value is clamped to the bar's range and then applied through
        /// the scroll handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncScrollBarToPosition()
        {
            int value = (int)(100f * (currentPage + 1 - pageOffsetY / PaperHeight));

            if (value < pageScrollBar.Minimum)
                pageScrollBar.Value = pageScrollBar.Minimum;
            else
                if (value > pageScrollBar.Maximum)
                pageScrollBar.Value = pageScrollBar.Maximum;
            else
                pageScrollBar.Value = value;

            PageScrollBar_Scroll(null, null);
        }

        /// <summary>
        /// Acts only when the box text ends with a newline, as GotoPage writes it; updatingPageBox
        /// stops the changes made here from re-entering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageNumberBox_TextChanged(object sender, EventArgs e)
        {
            if (updatingPageBox || !pageNumberBox.Text.EndsWith("\n"))
                return;

            updatingPageBox = true;

            string
                digits = "";

            // Spaces are removed and only the leading digits are kept, so "12a3" yields 12.
            foreach (char character in pageNumberBox.Text.Replace(" ", "").ToCharArray())
            {
                if (character != '0' && character != '1' && character != '2' && character != '3' && character != '4' && character != '5' && character != '6' && character != '7' && character != '8' && character != '9')
                    break;

                digits += character;
            }

            // An empty digit string or a page outside 1..PageCount leaves the position unchanged.
            if (digits.Length == 0)
            {
                updatingPageBox = false;
                return;
            }

            int
                page = int.Parse(digits);

            if (page < 1 || page > screenLayout.PageCount)
            {
                updatingPageBox = false;
                return;
            }

            // Page 3 becomes scroll value 300, i.e. the top of zero-based page 2.
            pageScrollBar.Value = page * 100;

            PageScrollBar_Scroll(null, null);

            updatingPageBox = false;
        }

        /// <summary>
        /// Over the scroll bar the cursor becomes 4 and hover state is updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            ChangeCursor(4);

            UpdateHover(sender, e);
        }

        /// <summary>
        /// Sends the document to the configured printer (with a page-choice dialog) or to the PDF
        /// printer (all pages). Nothing is printed without a document or a licence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrintTo(object button)
        {
            if (document == null || document.Count == 0)
            {
                Genel.DialogBox.MessageBox(DocViewText.PrepareFirst());
                return;
            }

            if (!isLicensed)
            {
                Genel.DialogBox.MessageBox(DocViewText.OutputRestricted());
                return;
            }

            // The licence code is split into the bits above the low byte and the low byte, and the
            // low byte is XORed with the high part.
            int
                licenseHigh = licenseCode >> 8,
                licenseLow = licenseCode & 255;

            licenseLow ^= licenseHigh;

            global::System.Drawing.Printing.PrintDocument
                printDocument = new global::System.Drawing.Printing.PrintDocument();

            if (ReferenceEquals(button, printButton))
            {
                if (viewSettings.Printer == "")
                {
                    Genel.DialogBox.MessageBox(DocViewText.NoPrinter());
                    return;
                }

                // The dialog's secenek result is null when no page choice was confirmed, and
                // printing then stops.
                YazdirmaSecenek
                    options = new YazdirmaSecenek(PageSa, viewSettings.Printer);

                options.ShowDialog(this);

                printOrder = options.secenek;

                if (printOrder == null)
                    return;

                printDocument.PrinterSettings.PrinterName = viewSettings.Printer;
            }
            else
            {
                if (viewSettings.PdfPrinter == "")
                {
                    Genel.DialogBox.MessageBox(DocViewText.NoPdfPrinter());
                    return;
                }

                // A PDF printer name not yet accepted needs confirmation once; the accepted name
                // is then saved in the settings.
                if (viewSettings.PdfPrinter != viewSettings.AcceptedPdfPrinter)
                {
                    if (Genel.DialogBox.MessageBox(DocViewText.PdfSoftwareConfirm(viewSettings.PdfPrinter),
                        DocViewText.PdfSoftwareTitle(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;

                    viewSettings.AcceptedPdfPrinter = viewSettings.PdfPrinter;

                    viewSettings.Kaydet();
                }

                printOrder = new YazdirmaSecenek.YazdirmaSecimi(YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.HEPSINI);

                printDocument.PrinterSettings.PrinterName = viewSettings.PdfPrinter;

                // The first printer resolution of kind High, if any, becomes the default for both
                // the document and the printer settings.
                foreach (global::System.Drawing.Printing.PrinterResolution resolution in printDocument.PrinterSettings.PrinterResolutions)
                    if (resolution.Kind == global::System.Drawing.Printing.PrinterResolutionKind.High)
                    {
                        printDocument.DefaultPageSettings.PrinterResolution =
                        printDocument.PrinterSettings.DefaultPageSettings.PrinterResolution = resolution;

                        break;
                    }
            }

            if (!printDocument.PrinterSettings.IsValid)
            {
                Genel.DialogBox.MessageBox(DocViewText.CheckPrinter(printDocument.PrinterSettings.PrinterName));
                return;
            }

            printLayout.PaperSize.X = (licenseLow < 100 && isLicensed ? printDocument : null).DefaultPageSettings.PaperSize.Width;
            printLayout.PaperSize.Y = printDocument.DefaultPageSettings.PaperSize.Height;

            // Clearing printLayout's paths and texts makes PrintDocument_PrintPage lay the
            // document out again with the printer's graphics on the first page.
            printLayout.Paths = null;
            activeLayout = printLayout;

            activeLayout.Texts = null;

            if (document.Page.DocumentSaveName != "")
                printDocument.PrinterSettings.PrintFileName = document.Page.DocumentSaveName;

            if (document.Page.ProjectFileName != "")
                printDocument.DocumentName = document.Page.ProjectFileName;

            printDocument.DefaultPageSettings.Landscape = false;
            printDocument.DefaultPageSettings.PrinterSettings.Collate = true;
            // The page handler is attached only for this Print call and removed afterwards.
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);

            try
            {
                // Any exception thrown by Print is caught and ignored, so the handler is still
                // detached, the status cleared and the screen layout restored.
                printDocument.Print();
            }
            catch (Exception)
            {
            }

            printDocument.PrintPage -= new PrintPageEventHandler(PrintDocument_PrintPage);

            ShowStatus("", -1);

            activeLayout = screenLayout;

            Redraw();
        }

        /// <summary>
        /// Called once per printed page. The first call lays out the document and picks the
        /// starting page; each call draws one page and sets HasMorePages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrintDocument_PrintPage(object sender, global::System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (!activeLayout.IsReady)
                throw new Exception();

            if (activeLayout.Texts == null)
            {
                LayoutDocument(e.Graphics);

                // PrepareRange runs over every page of the printer layout before the first page is
                // drawn.
                PrepareRange(0, activeLayout.PageCount);

                YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu
                    mode = printOrder.mod;

                switch (mode)
                {
                    case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.HEPSINI:
                        printPageIndex = 0;
                        break;

                    case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.TEKSAYFA:
                        printPageIndex = 0;
                        break;

                    case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.CIFTSAYFA:
                        printPageIndex = 1;
                        break;

                    // In ARALIK mode sayfalar holds one-based page numbers, which are consumed
                    // from the front one at a time.
                    case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.ARALIK:
                        printPageIndex = printOrder.sayfalar[0] - 1;

                        printOrder.sayfalar.RemoveAt(0);

                        break;

                    default:
                        throw new Exception();
                }
            }

            ShowStatus(DocViewText.c("Yazdırma(", "Printing(") + (printPageIndex + 1) + "/" + activeLayout.PageCount + ")", printPageIndex);

            DrawPage(this, e.Graphics, 0, 0, printPageIndex);

            // HEPSINI advances one page; TEKSAYFA and CIFTSAYFA advance two, so with 5 pages they
            // print indices 0, 2, 4 and 1, 3 respectively; ARALIK continues while sayfalar is not
            // empty.
            switch (printOrder.mod)
            {
                case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.HEPSINI:
                    printPageIndex += 1;

                    e.HasMorePages = printPageIndex < activeLayout.PageCount;
                    break;

                case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.TEKSAYFA:
                case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.CIFTSAYFA:
                    printPageIndex += 2;

                    e.HasMorePages = printPageIndex < activeLayout.PageCount;

                    break;

                case YazdirmaSecenek.YazdirmaSecimi.YazdirmaModu.ARALIK:
                    e.HasMorePages = printOrder.sayfalar.Count > 0;

                    if (e.HasMorePages)
                    {
                        printPageIndex = printOrder.sayfalar[0] - 1;

                        printOrder.sayfalar.RemoveAt(0);
                    }

                    break;

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// A mouse press on a child control moves keyboard focus to the page scroll bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            pageScrollBar.Focus();
        }

        /// <summary>
        /// Maps the zoom bar position to a scale through zoomLevels and redraws only if the scale
        /// changes; suspendZoomUpdate blocks this entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomBar_ValueChanged(object sender, EventArgs e)
        {
            if (suspendZoomUpdate)
                return;

            float
                zoom = zoomLevels[zoomBar.Value];

            if (screenLayout.Scale == zoom)
                return;

            screenLayout.Scale = zoom;

            Redraw();
        }

        /// <summary>
        /// Jumps to the page number shown in the second column of the first selected list item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageList_Click(object sender, EventArgs e)
        {
            if (pageListView.SelectedItems.Count == 0)
                return;

            GotoPage(pageListView.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>
        /// Appending a newline makes PageNumberBox_TextChanged act on the number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GotoPage(int PageNo)
        {
            pageNumberBox.Text = PageNo + "\n";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GotoPage(string PageNo)
        {
            pageNumberBox.Text = PageNo + "\n";
        }

        /// <summary>
        /// Dispatches toolbar clicks by comparing the sender with each button. Focus moves to the
        /// scroll bar first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolButton_MouseClick(object sender, MouseEventArgs e)
        {
            pageScrollBar.Focus();

            // Reset restores the default zoom position and re-applies the current page through the
            // page box.
            if (ReferenceEquals(sender, resetViewButton))
            {
                zoomBar.Value = defaultZoom.Y;

                GotoPage(CurrentPage1);

                return;
            }

            if (ReferenceEquals(sender, docTypeButton))
            {
                if (document == null || document.Count == 0)
                {
                    Genel.DialogBox.MessageBox(DocViewText.PrepareFirst());
                    return;
                }

                if (!isLicensed)
                {
                    Genel.DialogBox.MessageBox(DocViewText.OutputRestricted());
                    return;
                }

                // The same licence split as in PrintTo decides whether the document itself is
                // passed to the dialog; the second argument is 1 under the tr-TR UI culture,
                // otherwise 2.
                int
                    licenseHigh = licenseCode >> 8,
                    licenseLow = licenseCode & 255;

                licenseLow ^= licenseHigh;

                new SelectDocType(licenseLow < 100 && isLicensed ? document : null, Thread.CurrentThread.CurrentUICulture.Name == "tr-TR" ? 1 : 2).ShowDialog(this);

                return;
            }

            if (ReferenceEquals(sender, fontButton))
            {
                new SelectFonts(fontSettings.FontName, fontSettings.FontSize).ShowDialog(this);

                // An empty ConfirmedFont leaves the font settings unchanged; otherwise the
                // document is laid out again with the new font.
                if (SelectFonts.ConfirmedFont != "")
                {
                    fontSettings.FontName = SelectFonts.ConfirmedFont;
                    fontSettings.FontSize = SelectFonts.ConfirmedYuksek;

                    if (document != null)
                        Relayout();
                }

                return;
            }

            if (ReferenceEquals(sender, searchButton))
            {
                StartSearch(e.Button, true);
                return;
            }

            // After the settings dialog closes, settings are reloaded from storage and the view
            // redrawn.
            if (ReferenceEquals(sender, settingsButton))
            {
                settingsButton.BorderStyle = BorderStyle.None;

                new DocViewSettings().ShowDialog(this);

                viewSettings = DocViewSettings.Ayarlar.Yukle(false);

                Redraw();

                return;
            }

            if (ReferenceEquals(sender, pdfButton) || ReferenceEquals(sender, printButton))
            {
                PrintTo(sender);
                return;
            }

            // A right click first offers to build the table of contents when targetPage is below
            // 1, and jumps to targetPage once it is positive; any other click, or a right click
            // without a target, shows the page list.
            if (ReferenceEquals(sender, pageListButton))
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (targetPage < 1 && document != null)
                        if (Genel.DialogBox.MessageBox(DocViewText.CreateTocPrompt(), "",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            layoutDocId = document.DOCID;

                            LayoutDocument(viewGraphics);
                        }

                    if (targetPage > 0)
                    {
                        GotoPage(targetPage);
                        return;
                    }
                }

                pageListView.Visible = true;

                return;
            }

            // Previous and next clamp currentPage to 0..PageCount-1 before jumping.
            if (ReferenceEquals(sender, previousPageButton))
            {
                currentPage -= 1;

                if (currentPage < 0)
                    currentPage = 0;

                GotoPage(currentPage + 1);

                return;
            }

            if (ReferenceEquals(sender, nextPageButton))
            {
                currentPage += 1;

                if (currentPage >= screenLayout.PageCount)
                    currentPage = screenLayout.PageCount - 1;

                GotoPage(currentPage + 1);
            }

        }

        /// <summary>
        /// Over the toolbar the cursor becomes 4 and hover state is updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Toolbar_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            ChangeCursor(4);

            UpdateHover(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Toolbar_MouseEnter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            ChangeCursor(4);
        }

        /// <summary>
        /// Starts or repeats a search. Calls within 100 ms of the last search are ignored; a right
        /// click with an earlier search text repeats it without asking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartSearch(MouseButtons button, bool forward)
        {
            if (Environment.TickCount - lastSearchTick < 100)
                return;

            if (button == MouseButtons.Right && lastSearchText != "")
                SearchText(lastSearchText, forward);
            else
            {
                string text = Genel.DialogBox.InputBox(DocViewText.SearchPrompt((currentPage + 1).ToString()), DocViewText.SearchTitle(), lastSearchText).Trim();

                if (text == "")
                    return;

                // Search text with a space is refused with a message.
                if (text.Contains(' '))
                    Genel.DialogBox.MessageBox(DocViewText.NoSpaceInSearch());
                else
                {
                    List<DocBlock>
                        blocks = screenLayout.Texts;

                    int
                        count = blocks.Count;

                    bool
                        found = false;

                    // The search begins at the first text block that has a run on the current page
                    // or later; if none has one, searchPosition stays as it was.
                    for (int blockIndex = 0; blockIndex < count && !found; blockIndex++)
                    {
                        foreach (DocBlock.DocItem item in blocks[blockIndex].Runs)
                            if (item.Page >= currentPage)
                            {
                                searchPosition = new Point(blockIndex, 0);

                                found = true;

                                break;
                            }
                    }

                    SearchText(text, forward);
                }
            }

            lastSearchTick = Environment.TickCount;
        }

        /// <summary>
        /// Searches for text from searchPosition, forward or backward over blocks, while runs
        /// inside a block are always checked in ascending order. A hit scrolls to it, highlights it
        /// and stores the next position; a miss can wrap around once after asking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SearchText(string text, bool forward)
        {
            lastSearchText = text;

            char[]
                pattern = NormalizeChars(text);

            List<DocBlock>
                blocks = activeLayout.Texts;

            int
                blockCount = blocks.Count,
                patternLength = pattern.Length,
                matchIndex,
                startBlock = searchPosition.X,//Araysıra bilgisi

                startItem = searchPosition.Y,

                endBlock = forward ? blockCount : -1,

                step = forward ? 1 : -1,

                wraps = 0;

            for (; ; )
            {
                int
                    blockIndex = startBlock;//Araysıra bilgisi

                do
                {
                    List<DocBlock.DocItem>
                        items = blocks[blockIndex].Runs;

                    int itemCount = items.Count;

                    // Both the pattern and each run's text are passed through NormalizeChars
                    // before FindSequence compares them.
                    for (int itemIndex = startItem; itemIndex < itemCount; itemIndex++)
                        if (FindSequence(pattern, ref patternLength, NormalizeChars(items[itemIndex].TEXT), out matchIndex))
                        {
                            currentPage = items[itemIndex].Page;

                            // The hit is placed 20% of a paper height below the top of the view,
                            // but never above the start of the first page.
                            pageOffsetY = -items[itemIndex].Location.Y + PaperHeight * 0.2f;

                            if (pageOffsetY > 0 && currentPage == 0)
                                pageOffsetY = 0;

                            SyncScrollBarToPosition();

                            HighlightMatch(items[itemIndex], true, matchIndex, text.Length);

                            Refresh();

                            // The next search resumes at the run after the hit in the same block.
                            searchPosition = new Point(blockIndex, itemIndex + 1);

                            return;
                        }

                    startItem = 0;

                    blockIndex += step;
                }
                while (blockIndex != endBlock);

                // A search that began at block 0, or that has already wrapped once, reports not
                // found; otherwise the user is asked whether to restart from the other end.
                if (startBlock == 0 || wraps == 1)
                {
                    Genel.DialogBox.MessageBox(DocViewText.NotFound(text), DocViewText.SearchTitle());
                    return;
                }
                else
                    if (Genel.DialogBox.MessageBox(forward == true ? DocViewText.NotFoundRestart(text) :
                    DocViewText.NotFoundReverse(text), DocViewText.SearchTitle(), MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                // On wrap the scan ends at the starting block, or goes through it again when the
                // earlier pass began mid-block. Example: forward from block 4, item 3 rescans
                // blocks 0 to 4, including block 4's early items.
                endBlock = startBlock;

                if (searchPosition.Y != 0)
                    endBlock += step;

                startBlock = forward == true ? 0 : blockCount - 1;

                wraps += 1;
            }
        }

        /// <summary>
        /// Measures text with TextRenderer on the given device context; the integer size is
        /// returned as SizeF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureTextSize(string text, Font font, IDeviceContext context)
        {
            return TextRenderer.MeasureText(context, text, font);
        }

        /// <summary>
        /// Highlights a whole selected word using its word box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighlightWord(DocBlock.DocItem item, WordBox word)
        {
            DrawInvertedHighlight(item, false, 0, item.TEXT.Length, word);
        }

        /// <summary>
        /// Highlights length characters from start in a run, flagged as a search hit or not,
        /// without a word box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighlightMatch(DocBlock.DocItem item, bool isSearchHit, int start, int length)
        {
            DrawInvertedHighlight(item, isSearchHit, start, length, null);
        }

    }
}

/*
 * Renders a document's laid-out pages onto the control's Graphics and handles the first step of
 * mouse interaction. Redraw resets the per-frame collections, positions each page with PageTop,
 * and calls DrawPage for every page that overlaps the viewport. DrawPage paints the paper, the
 * text blocks and a header frame chosen by PageFormat. While doing so it records link runs in
 * linkAreas and page-number box corners in the layout's Points. DocView_MouseDown hit-tests
 * against those collections, so it depends on the most recent Redraw having filled them. Relayout
 * rebuilds the layout while keeping the current scroll position.
 */
using Genel;
#pragma warning disable 169, 219, 414
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace nDocument
{
  public partial class DocView : UserControl
  {
	#region DocView.cs(private static void DrawPage)
	/// <summary>
	/// Paints the single page startPageIndex with its top-left corner at (x, y) in world units. On
	/// screen it also adds that page's link runs to view.linkAreas and its page-number box corner
	/// to activeLayout.Points. Cached header paths in doc.Paths are reused when printing and
	/// rebuilt on every screen draw.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void DrawPage(DocView view, Graphics gr, float x, float y, int startPageIndex)
	{
	  gr.InterpolationMode = InterpolationMode.High;
	  gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
	  gr.SmoothingMode = SmoothingMode.HighQuality;
	  gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
	  PageLayout doc = view.activeLayout;
	  // When printing, a single dot is drawn near the right edge of the clip. If SolaHizalama is 0
	  // or 1, pages whose index parity matches it are shifted 20 units left; with SolaHizalama 1,
	  // pages 1, 3, 5 and so on move.
	  if (doc.ForPrinting)
	  {
		float right = gr.VisibleClipBounds.Right - 1;
		gr.DrawString(".", doc.NormalFont, Brushes.Black, right, 1);
		if (view.viewSettings.SolaHizalama == 0 || view.viewSettings.SolaHizalama == 1)
		{
		  int rem; Math.DivRem(startPageIndex, 2, out rem);
		  if (rem == view.viewSettings.SolaHizalama)
		  {
			gr.TranslateTransform(-20, 0);
		  }
		}
	  }
	  else
	  {
		// The paper fill is translated by y only and then translated back, so later drawing on
		// this Graphics still uses untranslated coordinates.
		gr.TranslateTransform(0, y);
		gr.FillRectangle(view.viewSettings.BackBrush, x, 0, view.PaperWidth, view.PaperHeight);
		gr.TranslateTransform(0, -y);
	  }
	  // DemoPath is shared and is transformed in place. It is first rotated by 310 and moved to
	  // (80, 4/5 of paper height + y), then the inverse transform is applied so the next call
	  // starts from the original shape.
	  if (view.DemoMode && doc != null && doc.DemoPath != null)
	  {
		var tx = 80.0f;
		var ty = doc.PaperSize.Y * 4f / 5f + y;
		var an = 310.0f;
		var m = new Matrix();
		m.Translate(tx, ty);
		m.Rotate(an);
		doc.DemoPath.Transform(m);
		gr.FillPath(Brushes.PaleTurquoise, doc.DemoPath);
		m = new Matrix();
		m.Rotate(360.0f - an);
		m.Translate(-tx, -ty);
		doc.DemoPath.Transform(m);
	  }
	  // A block is painted when Origin.X ≤ page ≤ Origin.Y. The loop stops at the first block
	  // whose Origin.X exceeds the page. For example, on page 3 a block at (2,4) is painted, and a
	  // block at (4,5) ends the loop.
	  if (view.activeLayout.Texts != null)
	  {
		foreach (DocBlock item in view.activeLayout.Texts)
		{
		  if (item.Origin.X > startPageIndex)
		  {
			break;
		  }
		  if (item.Origin.Y >= startPageIndex)
		  {
			// On screen, word positions go into pageWords, and link runs that fall on this page
			// are collected for hit-testing in DocView_MouseDown. When printing, null is passed
			// instead and no links are collected.
			if (!doc.ForPrinting)
			{
			  item.PaintPage(view.activeLayout, view.viewSettings, gr, startPageIndex, x, y, view.pageWords);
			  foreach (var element in item.Runs)
			  {
				if (element.Type == DocBlock.DocItem.ItemType.Link)
				{
				  if (element.Page == startPageIndex)
				  {
					view.linkAreas.Add((DocBlock.LinkItem)(object)element);
				  }
				}
			  }
			}
			else
			{
			  item.PaintPage(view.activeLayout, view.viewSettings, gr, startPageIndex, x, y, null);
			}
		  }
		}
	  }
	  if (view.document == null)
	  {
		return;
	  }
	  switch (view.document.Page.PageFormat)
	  {
		case DocBase.PageSettings.PageFormats.None:
		  {
			return;
		  }
		case DocBase.PageSettings.PageFormats.PageNoOnly:
		case DocBase.PageSettings.PageFormats.StaDefault:
		  {
			// The frame is the margin box grown by 2 units on every side. With PaperSize.X 800 and
			// both horizontal margins at 50, Left is x + 48 and Width is 704.
			var rSelf = new RectangleF(
				x + doc.MarginLeftTop.X - 2,
				y + doc.MarginLeftTop.Y - 2,
				doc.PaperSize.X - doc.MarginLeftTop.X - doc.MarginRightBottom.X + 4,
				doc.PaperSize.Y - doc.MarginLeftTop.Y - doc.MarginRightBottom.Y + 4);
			var rUst = new RectangleF(rSelf.Left, rSelf.Top - 25, rSelf.Width, 25);
			gr.DrawRectangle(Pens.Black, rSelf.Left, rSelf.Top, rSelf.Width, rSelf.Height);
			gr.DrawRectangle(Pens.Black, rUst.Left, rUst.Top, rUst.Width, rUst.Height);
			var gp = new GraphicsPath();
			float ds = doc.NormalFont.Size + 3;
			// If ProjeIsim is empty, only the date is written as day/month/year. Otherwise the
			// text is an optional Proje label, then the name, then " - ", then the date.
			gp.AddString((view.document.Page.ProjeIsim == "") ? "" : ((view.document.Page.ProjeBaslikYaz ? view.DocViewText.Proje + ": " : "") + view.document.Page.ProjeIsim + " - ") +
				DateTime.Today.Day + "/" + DateTime.Today.Month + "/" + DateTime.Today.Year,
				doc.NormalFont.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			// The page-number box corner goes into doc.Points, where IsOverLink checks clicks
			// inside an 80×15 area from it. The green highlight is drawn on screen only.
			var sayfa = new Point((int)(rUst.Left + rUst.Width - 90), (int)(rUst.Top + 5));
			doc.Points.Add(sayfa);
			if (!doc.ForPrinting)
			{
			  gr.FillRectangle(Brushes.LightGreen, sayfa.X, sayfa.Y, 80, 15);
			}
			// The displayed number is the zero-based index plus firstPageNo. Style 1 is
			// FontStyle.Bold.
			gp.AddString(view.DocViewText.Sayfa + ": " + (startPageIndex + view.firstPageNo), doc.NormalFont.FontFamily, 1, ds, sayfa, StringFormat.GenericDefault);
			gr.FillPath(Brushes.Black, gp);
			if (view.document.Page.PageFormat == DocBase.PageSettings.PageFormats.StaDefault)
			{
			  // Each rotated side text is built at (-y - 220, x + MarginLeftTop.X - 35) and then
			  // rotated 270 degrees, which maps (px, py) to (py, -px). The text therefore starts
			  // at (x + MarginLeftTop.X - 35, y + 220) and reads bottom to top along the left
			  // margin.
			  if (doc.Paths == null || !doc.ForPrinting)
			  {
				// When YaziBols returns two pieces, the second is placed after the first. It is
				// shifted by ab.Y - ab.X, the span between the minimum and maximum X of the first
				// path's points.
				var ss = Genel.Arayuz.YaziBols(view.document.Page.ProgIsim, 2, new string[] { "<r>" });
				if (ss.Length == 1)
				{
				  doc.Paths = new GraphicsPath[1];
				  doc.Paths[0] = new GraphicsPath();
				  doc.Paths[0].AddString(
				  view.document.Page.ProgIsim,
				  doc.NormalFont.FontFamily,
				  (int)FontStyle.Italic | (int)FontStyle.Bold,
				  30,
				  new Point((int)(-y - 220), (int)(x + doc.MarginLeftTop.X - 35)),
				  StringFormat.GenericDefault);
				}
				else
				{
				  doc.Paths = new GraphicsPath[2];
				  doc.Paths[0] = new GraphicsPath();
				  doc.Paths[1] = new GraphicsPath();
				  doc.Paths[0].AddString(ss[0],
  					doc.NormalFont.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold, 30,
  					new Point((int)(-y - 220), (int)(x + doc.MarginLeftTop.X - 35)),
  					StringFormat.GenericDefault);
				  var ab = new Genel.Vec2f(doc.Paths[0].PathPoints[0].X, doc.Paths[0].PathPoints[0].X);
				  foreach (var u in doc.Paths[0].PathPoints)
				  {
					ab.X = Math.Min(ab.X, u.X);
					ab.Y = Math.Max(ab.Y, u.X);
				  }
				  doc.Paths[1].AddString(ss[1],
				doc.NormalFont.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold,
				30,
				new Point((int)(-y - 220 + ab.Y - ab.X), (int)(x + doc.MarginLeftTop.X - 35)),
				StringFormat.GenericDefault);
				}
				var mx = new Matrix();
				mx.Rotate(270);
				foreach (GraphicsPath path in doc.Paths)
				{
				  path.Transform(mx);
				}
				// The firm line uses the same rotation. It lands at (x + MarginLeftTop.X - 1.5·ds,
				// y + rSelf.Height + MarginLeftTop.Y), near the bottom of the frame.
				doc.Path = new GraphicsPath();
				doc.Path.AddString(
					view.DocViewText.Firma + ": " + view.document.Page.FirmaIs,
					doc.NormalFont.FontFamily, 1, ds,
					new Point((int)(-y - rSelf.Height - doc.MarginLeftTop.Y), (int)(x + doc.MarginLeftTop.X - 1.5 * ds)),
					StringFormat.GenericDefault);
				doc.Path.Transform(mx);
			  }
			  gr.FillPath(Brushes.SteelBlue, doc.Paths[0]);
			  if (doc.Paths.Length > 1)
			  {
				gr.FillPath(Brushes.DarkRed, doc.Paths[1]);
			  }
			  gr.FillPath(Brushes.Black, doc.Path);
			  return;
			}
			return;
		  }
		// This format uses a 50-unit header split by a horizontal line at yatay into two 25-unit
		// rows: the firm goes in the top row and the project in the lower row. The project file
		// name is right-aligned using its measured width.
		case DocBase.PageSettings.PageFormats.Sta4CADv13:
		  {
			var rSelf = new RectangleF(
				x + doc.MarginLeftTop.X - 2,
				y + doc.MarginLeftTop.Y - 2,
				doc.PaperSize.X - doc.MarginLeftTop.X - doc.MarginRightBottom.X + 4,
				doc.PaperSize.Y - doc.MarginLeftTop.Y - doc.MarginRightBottom.Y + 4);
			var rUst = new RectangleF(rSelf.Left, rSelf.Top - 50, rSelf.Width, 50);
			gr.DrawRectangle(Pens.Black, rSelf.Left, rSelf.Top, rSelf.Width, rSelf.Height);
			gr.DrawRectangle(Pens.Black, rUst.Left, rUst.Top, rUst.Width, rUst.Height);
			var yatay = rSelf.Top - 25;
			gr.DrawLine(Pens.Black, rSelf.Left, yatay, rSelf.Right, yatay);
			var ds = doc.NormalFont.Size + 3;
			GraphicsPath gp = new GraphicsPath();
			gp.AddString("FİRMA : " + view.document.Page.FirmaIs,
				doc.NormalFont.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			gp.AddString("PROJE : " + view.document.Page.ProjeIsim,
				doc.NormalFont.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(yatay + 5)),
				StringFormat.GenericDefault);
			if (view.document.Page.ProjectFileName != "")
			{
			  var metin = "(" + view.document.Page.ProjectFileName + ")";
			  SizeF gs = gr.MeasureString(metin, doc.NormalFont);
			  gp.AddString(metin,
				  doc.NormalFont.FontFamily, 0, ds,
				  new Point((int)(rUst.Right - gs.Width), (int)(yatay + 5)),
				  StringFormat.GenericDefault);
			}
			// A vertical divider 200 units from the right encloses the date. A second divider just
			// before sayfa, at x2 + 105, separates the page number.
			var x2 = rSelf.Right - 200;
			gr.DrawLine(Pens.Black, x2, yatay, x2, rUst.Top);
			gp.AddString(DateTime.Today.Day + "-" + DateTime.Today.Month + "-" + DateTime.Today.Year,
				doc.NormalFont.FontFamily, 0, ds,
				new Point((int)x2 + 5, (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			var sayfa = new Point((int)(x2 + 105), (int)(rUst.Top + 5));
			doc.Points.Add(sayfa);
			gr.DrawLine(Pens.Black, sayfa.X - 5, yatay, sayfa.X - 5, rUst.Top);
			if (!doc.ForPrinting)
			{
			  gr.FillRectangle(Brushes.LightGreen, sayfa.X, sayfa.Y, 80, 15);
			}
			gp.AddString(view.DocViewText.Sayfa + ": " + (startPageIndex + view.firstPageNo),
				doc.NormalFont.FontFamily, 1, ds,
				sayfa,
				StringFormat.GenericDefault);
			gr.FillPath(Brushes.Black, gp);
			// The same caching rule as above applies: when printing, paths are built once and
			// reused. The text is filled yellow and outlined in black.
			if (doc.Paths == null || !doc.ForPrinting)
			{
			  doc.Paths = new GraphicsPath[1];
			  doc.Paths[0] = new GraphicsPath();
			  doc.Paths[0].AddString(
				  view.document.Page.ProgIsim,
				  doc.NormalFont.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold,
				  30,
				  new Point((int)(-y - 220), (int)(x + doc.MarginLeftTop.X - 35)),
				  StringFormat.GenericDefault);
			  var mx = new Matrix();
			  mx.Rotate(270);
			  doc.Paths[0].Transform(mx);
			}
			gr.FillPath(Brushes.Yellow, doc.Paths[0]);
			gr.DrawPath(Pens.Black, doc.Paths[0]);
			return;
		  }
		default:
		  // Any PageFormat outside the three handled values throws.
		  throw new NotSupportedException();
	  }
	}
	#endregion

	#region DocView.cs(private float PageTop)
	/// <summary>
	/// Example: with currentPage 2, a display height of 1000, pageTopOffset 10 and pageOffsetY
	/// -300, page 3 returns 1000 + 10 - 300 = 710.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private float PageTop(int pageIndex) { return (pageIndex - currentPage) * GetPageDisplayHeight() + pageTopOffset + pageOffsetY; }
	#endregion

	#region DocView.cs(private void Redraw)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Redraw()
	{
	  // Redraw is screen-only: a printing layout throws.
	  if (skipRedraw)
	  {
		return;
	  }
	  if (viewGraphics == null || activeLayout == null)
	  {
		return;
	  }
	  if (activeLayout.ForPrinting)
	  {
		throw new Exception();
	  }
	  // suspendZoomUpdate stays set for the whole redraw, so nested calls return early unless
	  // forceRedraw is set.
	  if (suspendZoomUpdate && !forceRedraw)
	  {
		return;
	  }
	  suspendZoomUpdate = true;
	  if (zoomLevels != null)
	  {
		screenLayout.Scale = zoomLevels[zoomBar.Value];
	  }
	  viewGraphics.ResetTransform();
	  viewGraphics.ScaleTransform(activeLayout.Scale, activeLayout.Scale);
	  viewGraphics.Clear(zoomBar.BackColor);
	  // The 15-pixel left gap is converted to world units by dividing by the scale.
	  pageLeft = 15 / activeLayout.Scale;
	  // Collections gathered by DrawPage are cleared on every frame. pageWords is kept while a
	  // selection exists.
	  visiblePages.Clear();
	  linkAreas.Clear();
	  if (!hasSelection)
	  {
		pageWords.Clear();
	  }
	  activeLayout.Points.Clear();
	  int pageCount = activeLayout.PageCount;
	  for (int page = 0; page < pageCount; page++)
	  {
		// Pages entirely above the viewport are skipped. The loop ends at the first page whose top
		// is below the bottom edge, Height / Scale in world units.
		float y = PageTop(page);
		if (y + PaperHeight >= 0)
		{
		  if (y > Height / activeLayout.Scale)
		  {
			break;
		  }
		  visiblePages.Add(page);
		  DrawPage(this, viewGraphics, pageLeft, y, page);
		  // When the page's top is scrolled off-screen, the header rows of the first table
		  // crossing the top edge are painted pinned at y = 0. Only the first table that reaches
		  // this point is considered: the loop breaks if it has no rows, fewer than 10 columns, or
		  // less than two header heights of room left.
		  if (y < 0)
		  {
			float pageTop = y + activeLayout.MarginLeftTop.Y;
			foreach (var table in activeLayout.Tables)
			{
			  if (table.Start.Page > page || (table.Start.Page == page && table.Start.LocY + pageTop > 0))
			  {
				break;
			  }
			  if (table.End.Page >= page)
			  {
				if (table.End.Page != page || table.End.LocY + pageTop >= 0)
				{
				  if (table.Rows.Count == 0 || table.ColumnCount < 10)
				  {
					break;
				  }
				  float ddd = activeLayout.LineHeight * table.Rows.Count;
				  if (table.End.Page == page && table.End.LocY + pageTop < 2 * ddd || activeLayout.PaperSize.Y + y < 2 * ddd)
				  {
					break;
				  }
				  // ColumnWidths holds cumulative x offsets, so each column's width is the next
				  // offset minus this one. Even columns are light yellow and odd columns light
				  // blue.
				  for (int w = table.ColumnWidths.Length - 2; w >= 0; w--)
				  {
					int rem;
					Math.DivRem(w, 2, out rem);
					viewGraphics.FillRectangle(rem == 0 ? Brushes.LightYellow : Brushes.LightBlue, pageLeft + table.ColumnWidths[w], 0, table.ColumnWidths[w + 1] - table.ColumnWidths[w], ddd);
				  }
				  for (int r = table.Rows.Count - 1; r >= 0; r--)
				  {
					var cells = table.Rows[r];
					for (int w = cells.Length - 1; w >= 0; w--)
					{
					  viewGraphics.DrawString(Spcl.StripFormatting(cells[w]), activeLayout.NormalFont, Brushes.Black, table.ColumnWidths[w] + pageLeft, activeLayout.LineHeight * r);
					}
				  }
				  // A 3-unit line marks the bottom of the pinned header.
				  viewGraphics.DrawLine(new Pen(Brushes.Black, 3), pageLeft + table.ColumnWidths[0], ddd, pageLeft + table.ColumnWidths[table.ColumnWidths.Length - 1], ddd);
				  break;
				}
			  }
			}
		  }
		}
	  }
	  pageNumberBox.Text = CurrentPage1 + "/" + pageCount;
	  if (zoomLevels != null)
	  {
		int x;
		// The search finds the zoom index that exactly equals the current scale, so the zoom bar
		// follows scale changes made elsewhere.
		for (x = zoomLevels.Length - 1; x >= 0; x--)
		{
		  if (activeLayout.Scale == zoomLevels[x])
		  {
			break;
		  }
		}
		if (zoomBar.Value != x)
		{
		  zoomBar.Value = x;
		}
	  }
	  // After a selection, one Refresh is skipped and the flag is cleared.
	  if (hasSelection)
	  {
		hasSelection = false;
	  }
	  else
	  {
		Refresh();
	  }
	  suspendZoomUpdate = false;
	}
	#endregion

	#region DocView.cs(private bool IsOverLink)
	/// <summary>
	/// Checks whether a page-space point falls strictly inside any 80×15 page-number box recorded
	/// by DrawPage, so points on a box edge do not count.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool IsOverLink(Point point)
	{
	  foreach (Point loc in screenLayout.Points)
	  {
		if (point.X > loc.X && point.X < loc.X + 80 && point.Y > loc.Y && point.Y < loc.Y + 15)
		{
		  return true;
		}
	  }
	  return false;
	}
	#endregion

	#region DocView.cs(private void DocView_MouseDown)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DocView_MouseDown(object sender, MouseEventArgs e)
	{
	  resetOnMouseDown = false;
	  if (screenLayout.PageCount <= 0 || this.DesignMode)
	  {
		return;
	  }
	  lastPopupTick = 0;
	  var ps = new Point[] { new Point(e.X, e.Y) };
	  // The click is converted to page coordinates so it matches the units of linkAreas and
	  // Points.
	  viewGraphics.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, ps);
	  var ps0 = ps[0];
	  bool pageNoChanged = false;
	  if (IsOverLink(ps0))
	  {
		// Clicking a page-number box asks for a new first page number. It is applied only if
		// SayiMi accepts the input, and a successful change skips the link handling.
		var input = Genel.DialogBox.InputBox(DocViewText.c("Ilk sayfa no giriniz", "Enter first page no"), "", firstPageNo.ToString()).Trim();
		if (Genel.MyM.SayiMi(input, true))
		{
		  firstPageNo = Genel.MyM.SayiYapI(input);
		  Relayout();
		  pageNoChanged = true;
		}
	  }

	  if (!pageNoChanged)
	  {
		foreach (DocBlock.LinkItem link in linkAreas)
		{
		  if (link.Anchor.X < ps0.X && link.Anchor.Y < ps0.Y && link.Anchor.X + link.Extent.X > ps0.X && link.Anchor.Y + link.Extent.Y > ps0.Y)
		  {
			var command = "";
			// A link whose name appears in hiddenSections toggles that section in openSections and
			// relayouts, instead of firing an event.
			foreach (string s in hiddenSections)
			{
			  if (s == link.Link.Name)
			  {
				command = s;
				break;
			  }
			}
			if (command == "")
			{
			  // AutoRun takes priority over LinkPressed. When no handler exists, the loop moves on
			  // so other overlapping link areas are still tried.
			  if (link.Link.AutoRun != null)
			  {
				lastPopupTick = Environment.TickCount;
				link.Link.AutoRun.RunCommand(link.Link, link.LinkIndex, document, this, ParentForm);
				return;
			  }
			  if (LinkPressed == null)
			  {
				continue;
			  }
			  lastPopupTick = Environment.TickCount;
			  LinkPressed(link.Link.Name, link.LinkIndex, document);
			  return;
			}
			else
			{
			  if (openSections.Contains(command))
			  {
				openSections.Remove(command);
			  }
			  else
			  {
				openSections.Add(command);
			  }
			  Relayout();
			}
			break;
		  }
		}
	  }
	  // Drag state is recorded on every press, including after a section toggle or a page-number
	  // change.
	  ChangeCursor(2);
	  dragStartX = ps0.X;
	  dragStartY = ps0.Y;
	  dragStartScroll = pageScrollBar.Value;
	  dragStartScreenY = e.Y;
	  dragStartZoom = zoomBar.Value;
	}
	#endregion

	#region DocView.cs(private void ChangeCursor)
	/// <summary>
	/// Mode 0 restores the remembered cursor. Modes 1 and 2 also replace the remembered cursor,
	/// while modes 3–5 change only the displayed one. Unknown modes throw only when Debugging is
	/// set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ChangeCursor(byte mode)
	{
	  if (this.DesignMode)
	  {
		throw new Exception();
	  }
	  switch (mode)
	  {
		case 0: { if (this.Cursor != currentCursor) { this.Cursor = currentCursor; } break; }
		case 1: { currentCursor = idleCursor; this.Cursor = currentCursor; break; }
		case 2: { currentCursor = dragCursor; this.Cursor = currentCursor; break; }
		case 3: { if (this.Cursor != Cursors.Hand) { this.Cursor = Cursors.Hand; } break; }
		case 4: { if (this.Cursor != Cursors.Arrow) { this.Cursor = Cursors.Arrow; } break; }
		case 5: { if (this.Cursor != Cursors.IBeam) { this.Cursor = Cursors.IBeam; } break; }
		default:
		  if (Genel.Arayuz.Debugging)
		  {
			throw new Exception();
		  }
		  break;
	  }
	}
	#endregion

	#region DocView.cs(private void Relayout)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Relayout()
	{
	  {
		// LayoutDocument can change currentPage and pageOffsetY, so both are saved and restored,
		// and the scroll bar is resynced so the view stays in place.
		int savedPage = currentPage;
		float savedOffset = pageOffsetY;
		LayoutDocument(viewGraphics);
		currentPage = savedPage;
		pageOffsetY = savedOffset;
	  }
	  SyncScrollBarToPosition();
	}
	#endregion
  }
}

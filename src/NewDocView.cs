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
	#region DocView.cs(private static void D1XGEQmiu9)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void D1XGEQmiu9(DocView view, Graphics gr, float x, float y, int startPageIndex)
	{
	  gr.InterpolationMode = InterpolationMode.High;
	  gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
	  gr.SmoothingMode = SmoothingMode.HighQuality;
	  gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
	  rB85c0dsBOcdKG9Dgj8 doc = view.kfaw2PKgGY;
	  if (doc.zUh2ldhtjk)
	  {
		float right = gr.VisibleClipBounds.Right - 1;
		gr.DrawString(".", doc.SQ02MeiylB, Brushes.Black, right, 1);
		if (view.VFXwXiVWF0.HMY0x6bOjv == 0 || view.VFXwXiVWF0.HMY0x6bOjv == 1)
		{
		  int rem; Math.DivRem(startPageIndex, 2, out rem);
		  if (rem == view.VFXwXiVWF0.HMY0x6bOjv)
		  {
			gr.TranslateTransform(-20, 0);
		  }
		}
	  }
	  else
	  {
		gr.TranslateTransform(0, y);
		gr.FillRectangle(view.VFXwXiVWF0.PqO05aSDaJ, x, 0, view.PaperWidth, view.PaperHeight);
		gr.TranslateTransform(0, -y);
	  }
	  if (view.DemoMode && doc != null && doc.y2Z2VHmHYJ != null)
	  {
		var tx = 80.0f;
		var ty = doc.m6PC8Qv5Kh.Y * 4f / 5f + y;
		var an = 310.0f;
		var m = new Matrix();
		m.Translate(tx, ty);
		m.Rotate(an);
		doc.y2Z2VHmHYJ.Transform(m);
		gr.FillPath(Brushes.PaleTurquoise, doc.y2Z2VHmHYJ);
		m = new Matrix();
		m.Rotate(360.0f - an);
		m.Translate(-tx, -ty);
		doc.y2Z2VHmHYJ.Transform(m);
	  }
	  if (view.kfaw2PKgGY.DDYCzRZGJY != null)
	  {
		foreach (i9MUn93j2Uy20I6xEn item in view.kfaw2PKgGY.DDYCzRZGJY)
		{
		  if (item.lrfyhhpBrr.X > startPageIndex)
		  {
			break;
		  }
		  if (item.lrfyhhpBrr.Y >= startPageIndex)
		  {
			if (!doc.zUh2ldhtjk)
			{
			  item.VVTyBeKHp9(view.kfaw2PKgGY, view.VFXwXiVWF0, gr, startPageIndex, x, y, view.q92yRZnvmh);
			  foreach (var element in item.TgTybrR27I)
			  {
				if (element.Type == i9MUn93j2Uy20I6xEn.KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Link)
				{
				  if (element.dhByfqw6ed == startPageIndex)
				  {
					view.aACyoMMdio.Add((i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP)(object)element);
				  }
				}
			  }
			}
			else
			{
			  item.VVTyBeKHp9(view.kfaw2PKgGY, view.VFXwXiVWF0, gr, startPageIndex, x, y, null);
			}
		  }
		}
	  }
	  if (view.vX4wxZYDR5 == null)
	  {
		return;
	  }
	  switch (view.vX4wxZYDR5.Page.PageFormat)
	  {
		case DocBase.PageSettings.PageFormats.None:
		  {
			return;
		  }
		case DocBase.PageSettings.PageFormats.PageNoOnly:
		case DocBase.PageSettings.PageFormats.StaDefault:
		  {
			var rSelf = new RectangleF(
				x + doc.CuuCZ6D4qQ.X - 2,
				y + doc.CuuCZ6D4qQ.Y - 2,
				doc.m6PC8Qv5Kh.X - doc.CuuCZ6D4qQ.X - doc.j7YCf2K1AB.X + 4,
				doc.m6PC8Qv5Kh.Y - doc.CuuCZ6D4qQ.Y - doc.j7YCf2K1AB.Y + 4);
			var rUst = new RectangleF(rSelf.Left, rSelf.Top - 25, rSelf.Width, 25);
			gr.DrawRectangle(Pens.Black, rSelf.Left, rSelf.Top, rSelf.Width, rSelf.Height);
			gr.DrawRectangle(Pens.Black, rUst.Left, rUst.Top, rUst.Width, rUst.Height);
			var gp = new GraphicsPath();
			float ds = doc.SQ02MeiylB.Size + 3;
			gp.AddString((view.vX4wxZYDR5.Page.ProjeIsim == "") ? "" : ((view.vX4wxZYDR5.Page.ProjeBaslikYaz ? view.JnAwUsiaDM.Proje + ": " : "") + view.vX4wxZYDR5.Page.ProjeIsim + " - ") +
				DateTime.Today.Day + "/" + DateTime.Today.Month + "/" + DateTime.Today.Year,
				doc.SQ02MeiylB.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			var sayfa = new Point((int)(rUst.Left + rUst.Width - 90), (int)(rUst.Top + 5));
			doc.Qn62ag1Gty.Add(sayfa);
			if (!doc.zUh2ldhtjk)
			{
			  gr.FillRectangle(Brushes.LightGreen, sayfa.X, sayfa.Y, 80, 15);
			}
			gp.AddString(view.JnAwUsiaDM.Sayfa + ": " + (startPageIndex + view.dMGwnXtFc5), doc.SQ02MeiylB.FontFamily, 1, ds, sayfa, StringFormat.GenericDefault);
			gr.FillPath(Brushes.Black, gp);
			if (view.vX4wxZYDR5.Page.PageFormat == DocBase.PageSettings.PageFormats.StaDefault)
			{
			  if (doc.ypg2qVM2Hb == null || !doc.zUh2ldhtjk)
			  {
				var ss = Genel.Arayuz.YaziBols(view.vX4wxZYDR5.Page.ProgIsim, 2, new string[] { "<r>" });
				if (ss.Length == 1)
				{
				  doc.ypg2qVM2Hb = new GraphicsPath[1];
				  doc.ypg2qVM2Hb[0] = new GraphicsPath();
				  doc.ypg2qVM2Hb[0].AddString(
				  view.vX4wxZYDR5.Page.ProgIsim,
				  doc.SQ02MeiylB.FontFamily,
				  (int)FontStyle.Italic | (int)FontStyle.Bold,
				  30,
				  new Point((int)(-y - 220), (int)(x + doc.CuuCZ6D4qQ.X - 35)),
				  StringFormat.GenericDefault);
				}
				else
				{
				  doc.ypg2qVM2Hb = new GraphicsPath[2];
				  doc.ypg2qVM2Hb[0] = new GraphicsPath();
				  doc.ypg2qVM2Hb[1] = new GraphicsPath();
				  doc.ypg2qVM2Hb[0].AddString(ss[0],
  					doc.SQ02MeiylB.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold, 30,
  					new Point((int)(-y - 220), (int)(x + doc.CuuCZ6D4qQ.X - 35)),
  					StringFormat.GenericDefault);
				  var ab = new Genel.Vec2f(doc.ypg2qVM2Hb[0].PathPoints[0].X, doc.ypg2qVM2Hb[0].PathPoints[0].X);
				  foreach (var u in doc.ypg2qVM2Hb[0].PathPoints)
				  {
					ab.X = Math.Min(ab.X, u.X);
					ab.Y = Math.Max(ab.Y, u.X);
				  }
				  doc.ypg2qVM2Hb[1].AddString(ss[1],
				doc.SQ02MeiylB.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold,
				30,
				new Point((int)(-y - 220 + ab.Y - ab.X), (int)(x + doc.CuuCZ6D4qQ.X - 35)),
				StringFormat.GenericDefault);
				}
				var mx = new Matrix();
				mx.Rotate(270);
				foreach (GraphicsPath path in doc.ypg2qVM2Hb)
				{
				  path.Transform(mx);
				}
				doc.dR129DyLTu = new GraphicsPath();
				doc.dR129DyLTu.AddString(
					view.JnAwUsiaDM.Firma + ": " + view.vX4wxZYDR5.Page.FirmaIs,
					doc.SQ02MeiylB.FontFamily, 1, ds,
					new Point((int)(-y - rSelf.Height - doc.CuuCZ6D4qQ.Y), (int)(x + doc.CuuCZ6D4qQ.X - 1.5 * ds)),
					StringFormat.GenericDefault);
				doc.dR129DyLTu.Transform(mx);
			  }
			  gr.FillPath(Brushes.SteelBlue, doc.ypg2qVM2Hb[0]);
			  if (doc.ypg2qVM2Hb.Length > 1)
			  {
				gr.FillPath(Brushes.DarkRed, doc.ypg2qVM2Hb[1]);
			  }
			  gr.FillPath(Brushes.Black, doc.dR129DyLTu);
			  return;
			}
			return;
		  }
		case DocBase.PageSettings.PageFormats.LantaViav13:
		  {
			var rSelf = new RectangleF(
				x + doc.CuuCZ6D4qQ.X - 2,
				y + doc.CuuCZ6D4qQ.Y - 2,
				doc.m6PC8Qv5Kh.X - doc.CuuCZ6D4qQ.X - doc.j7YCf2K1AB.X + 4,
				doc.m6PC8Qv5Kh.Y - doc.CuuCZ6D4qQ.Y - doc.j7YCf2K1AB.Y + 4);
			var rUst = new RectangleF(rSelf.Left, rSelf.Top - 50, rSelf.Width, 50);
			gr.DrawRectangle(Pens.Black, rSelf.Left, rSelf.Top, rSelf.Width, rSelf.Height);
			gr.DrawRectangle(Pens.Black, rUst.Left, rUst.Top, rUst.Width, rUst.Height);
			var yatay = rSelf.Top - 25;
			gr.DrawLine(Pens.Black, rSelf.Left, yatay, rSelf.Right, yatay);
			var ds = doc.SQ02MeiylB.Size + 3;
			GraphicsPath gp = new GraphicsPath();
			gp.AddString("FİRMA : " + view.vX4wxZYDR5.Page.FirmaIs,
				doc.SQ02MeiylB.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			gp.AddString("PROJE : " + view.vX4wxZYDR5.Page.ProjeIsim,
				doc.SQ02MeiylB.FontFamily, 0, ds,
				new Point((int)(rUst.Left + 2), (int)(yatay + 5)),
				StringFormat.GenericDefault);
			if (view.vX4wxZYDR5.Page.ProjectFileName != "")
			{
			  var metin = "(" + view.vX4wxZYDR5.Page.ProjectFileName + ")";
			  SizeF gs = gr.MeasureString(metin, doc.SQ02MeiylB);
			  gp.AddString(metin,
				  doc.SQ02MeiylB.FontFamily, 0, ds,
				  new Point((int)(rUst.Right - gs.Width), (int)(yatay + 5)),
				  StringFormat.GenericDefault);
			}
			var x2 = rSelf.Right - 200;
			gr.DrawLine(Pens.Black, x2, yatay, x2, rUst.Top);
			gp.AddString(DateTime.Today.Day + "-" + DateTime.Today.Month + "-" + DateTime.Today.Year,
				doc.SQ02MeiylB.FontFamily, 0, ds,
				new Point((int)x2 + 5, (int)(rUst.Top + 5)),
				StringFormat.GenericDefault);
			var sayfa = new Point((int)(x2 + 105), (int)(rUst.Top + 5));
			doc.Qn62ag1Gty.Add(sayfa);
			gr.DrawLine(Pens.Black, sayfa.X - 5, yatay, sayfa.X - 5, rUst.Top);
			if (!doc.zUh2ldhtjk)
			{
			  gr.FillRectangle(Brushes.LightGreen, sayfa.X, sayfa.Y, 80, 15);
			}
			gp.AddString(view.JnAwUsiaDM.Sayfa + ": " + (startPageIndex + view.dMGwnXtFc5),
				doc.SQ02MeiylB.FontFamily, 1, ds,
				sayfa,
				StringFormat.GenericDefault);
			gr.FillPath(Brushes.Black, gp);
			if (doc.ypg2qVM2Hb == null || !doc.zUh2ldhtjk)
			{
			  doc.ypg2qVM2Hb = new GraphicsPath[1];
			  doc.ypg2qVM2Hb[0] = new GraphicsPath();
			  doc.ypg2qVM2Hb[0].AddString(
				  view.vX4wxZYDR5.Page.ProgIsim,
				  doc.SQ02MeiylB.FontFamily, (int)FontStyle.Italic | (int)FontStyle.Bold,
				  30,
				  new Point((int)(-y - 220), (int)(x + doc.CuuCZ6D4qQ.X - 35)),
				  StringFormat.GenericDefault);
			  var mx = new Matrix();
			  mx.Rotate(270);
			  doc.ypg2qVM2Hb[0].Transform(mx);
			}
			gr.FillPath(Brushes.Yellow, doc.ypg2qVM2Hb[0]);
			gr.DrawPath(Pens.Black, doc.ypg2qVM2Hb[0]);
			return;
		  }
		default:
		  throw new NotSupportedException();
	  }
	}
	#endregion

	#region DocView.cs(private float GppGBamVUA)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private float GppGBamVUA(int pageIndex) { return (pageIndex - WKowB1EdGj) * fWNw3XVdFx() + sTuwPDksrc + ulEwDMWkAr; }
	#endregion

	#region DocView.cs(private void CohGuwmflr)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CohGuwmflr()
	{
	  if (Dn2wEHXB2f)
	  {
		return;
	  }
	  if (dmuw5x5mRQ == null || kfaw2PKgGY == null)
	  {
		return;
	  }
	  if (kfaw2PKgGY.zUh2ldhtjk)
	  {
		throw new Exception();
	  }
	  if (D0Ywetflld && !kJIwWr7Pmf)
	  {
		return;
	  }
	  D0Ywetflld = true;
	  if (FtcwL4oppA != null)
	  {
		ASBwCAqbpy.tsS2KXrqcx = FtcwL4oppA[iJYyTNaIOu.Value];
	  }
	  dmuw5x5mRQ.ResetTransform();
	  dmuw5x5mRQ.ScaleTransform(kfaw2PKgGY.tsS2KXrqcx, kfaw2PKgGY.tsS2KXrqcx);
	  dmuw5x5mRQ.Clear(iJYyTNaIOu.BackColor);
	  VULwIyFQ22 = 15 / kfaw2PKgGY.tsS2KXrqcx;
	  nEOyldJU4w.Clear();
	  aACyoMMdio.Clear();
	  if (!NEdyY5uhSB)
	  {
		q92yRZnvmh.Clear();
	  }
	  kfaw2PKgGY.Qn62ag1Gty.Clear();
	  int pageCount = kfaw2PKgGY.mCH2RMjBlM;
	  for (int page = 0; page < pageCount; page++)
	  {
		float y = GppGBamVUA(page);
		if (y + PaperHeight >= 0)
		{
		  if (y > Height / kfaw2PKgGY.tsS2KXrqcx)
		  {
			break;
		  }
		  nEOyldJU4w.Add(page);
		  D1XGEQmiu9(this, dmuw5x5mRQ, VULwIyFQ22, y, page);
		  if (y < 0)
		  {
			float pageTop = y + kfaw2PKgGY.CuuCZ6D4qQ.Y;
			foreach (var table in kfaw2PKgGY.MDo26u6WUE)
			{
			  if (table.QaZ2IcFANI.CA9ysYVP5n > page || (table.QaZ2IcFANI.CA9ysYVP5n == page && table.QaZ2IcFANI.Pvhy8M21HV + pageTop > 0))
			  {
				break;
			  }
			  if (table.OjK2QtptZ9.CA9ysYVP5n >= page)
			  {
				if (table.OjK2QtptZ9.CA9ysYVP5n != page || table.OjK2QtptZ9.Pvhy8M21HV + pageTop >= 0)
				{
				  if (table.JpQ2kujqgq.Count == 0 || table.T1S2FrjeiQ < 10)
				  {
					break;
				  }
				  float ddd = kfaw2PKgGY.TBB2ODoAZx * table.JpQ2kujqgq.Count;
				  if (table.OjK2QtptZ9.CA9ysYVP5n == page && table.OjK2QtptZ9.Pvhy8M21HV + pageTop < 2 * ddd || kfaw2PKgGY.m6PC8Qv5Kh.Y + y < 2 * ddd)
				  {
					break;
				  }
				  for (int w = table.wkL2SK7MdV.Length - 2; w >= 0; w--)
				  {
					int rem;
					Math.DivRem(w, 2, out rem);
					dmuw5x5mRQ.FillRectangle(rem == 0 ? Brushes.LightYellow : Brushes.LightBlue, VULwIyFQ22 + table.wkL2SK7MdV[w], 0, table.wkL2SK7MdV[w + 1] - table.wkL2SK7MdV[w], ddd);
				  }
				  for (int r = table.JpQ2kujqgq.Count - 1; r >= 0; r--)
				  {
					var cells = table.JpQ2kujqgq[r];
					for (int w = cells.Length - 1; w >= 0; w--)
					{
					  dmuw5x5mRQ.DrawString(Spcl.BtI01Gj1HL(cells[w]), kfaw2PKgGY.SQ02MeiylB, Brushes.Black, table.wkL2SK7MdV[w] + VULwIyFQ22, kfaw2PKgGY.TBB2ODoAZx * r);
					}
				  }
				  dmuw5x5mRQ.DrawLine(new Pen(Brushes.Black, 3), VULwIyFQ22 + table.wkL2SK7MdV[0], ddd, VULwIyFQ22 + table.wkL2SK7MdV[table.wkL2SK7MdV.Length - 1], ddd);
				  break;
				}
			  }
			}
		  }
		}
	  }
	  dZtyru4vsC.Text = CurrentPage1 + "/" + pageCount;
	  if (FtcwL4oppA != null)
	  {
		int x;
		for (x = FtcwL4oppA.Length - 1; x >= 0; x--)
		{
		  if (kfaw2PKgGY.tsS2KXrqcx == FtcwL4oppA[x])
		  {
			break;
		  }
		}
		if (iJYyTNaIOu.Value != x)
		{
		  iJYyTNaIOu.Value = x;
		}
	  }
	  if (NEdyY5uhSB)
	  {
		NEdyY5uhSB = false;
	  }
	  else
	  {
		Refresh();
	  }
	  D0Ywetflld = false;
	}
	#endregion

	#region DocView.cs(private bool h3HGbqxCAx)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool h3HGbqxCAx(Point point)
	{
	  foreach (Point loc in ASBwCAqbpy.Qn62ag1Gty)
	  {
		if (point.X > loc.X && point.X < loc.X + 80 && point.Y > loc.Y && point.Y < loc.Y + 15)
		{
		  return true;
		}
	  }
	  return false;
	}
	#endregion

	#region DocView.cs(private void RqIGhn6q3s)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RqIGhn6q3s(object sender, MouseEventArgs e)
	{
	  ROCwjeiQ4B = false;
	  if (ASBwCAqbpy.mCH2RMjBlM <= 0 || this.DesignMode)
	  {
		return;
	  }
	  fpnw8eohd3 = 0;
	  var ps = new Point[] { new Point(e.X, e.Y) };
	  dmuw5x5mRQ.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, ps);
	  var ps0 = ps[0];
	  bool pageNoChanged = false;
	  if (h3HGbqxCAx(ps0))
	  {
		var input = Genel.DialogBox.InputBox(JnAwUsiaDM.c("Ilk sayfa no giriniz", "Enter first page no"), "", dMGwnXtFc5.ToString()).Trim();
		if (Genel.MyM.SayiMi(input, true))
		{
		  dMGwnXtFc5 = Genel.MyM.SayiYapI(input);
		  n1pGxgRG2D();
		  pageNoChanged = true;
		}
	  }

	  if (!pageNoChanged)
	  {
		foreach (i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP link in aACyoMMdio)
		{
		  if (link.SBACA62awO.X < ps0.X && link.SBACA62awO.Y < ps0.Y && link.SBACA62awO.X + link.nfnCMVUBx8.X > ps0.X && link.SBACA62awO.Y + link.nfnCMVUBx8.Y > ps0.Y)
		  {
			var command = "";
			foreach (string s in v0ewgJKYjO)
			{
			  if (s == link.Cl4Ci2baXv.F2oF4LHL7J)
			  {
				command = s;
				break;
			  }
			}
			if (command == "")
			{
			  if (link.Cl4Ci2baXv.P3UFsRD0wP != null)
			  {
				fpnw8eohd3 = Environment.TickCount;
				link.Cl4Ci2baXv.P3UFsRD0wP.RunCommand(link.Cl4Ci2baXv, link.K2oCKjot8P, vX4wxZYDR5, this, ParentForm);
				return;
			  }
			  if (h0pwkb85tj == null)
			  {
				continue;
			  }
			  fpnw8eohd3 = Environment.TickCount;
			  h0pwkb85tj(link.Cl4Ci2baXv.F2oF4LHL7J, link.K2oCKjot8P, vX4wxZYDR5);
			  return;
			}
			else
			{
			  if (snewmarxqw.Contains(command))
			  {
				snewmarxqw.Remove(command);
			  }
			  else
			  {
				snewmarxqw.Add(command);
			  }
			  n1pGxgRG2D();
			}
			break;
		  }
		}
	  }
	  LSMG5GpAnA(2);
	  w62w4gMIFE = ps0.X;
	  x4xwsWpTGd = ps0.Y;
	  wAgwzrqDYq = B0qydHCLJp.Value;
	  h6owfkrugM = e.Y;
	  PIIy6DkXAc = iJYyTNaIOu.Value;
	}
	#endregion

	#region DocView.cs(private void LSMG5GpAnA)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void LSMG5GpAnA(byte mode)
	{
	  if (this.DesignMode)
	  {
		throw new Exception();
	  }
	  switch (mode)
	  {
		case 0: { if (this.Cursor != gnxyARb498) { this.Cursor = gnxyARb498; } break; }
		case 1: { gnxyARb498 = ybxyMPHUWw; this.Cursor = gnxyARb498; break; }
		case 2: { gnxyARb498 = caYy7YXCMj; this.Cursor = gnxyARb498; break; }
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

	#region DocView.cs(private void n1pGxgRG2D)
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void n1pGxgRG2D()
	{
	  {
		int savedPage = WKowB1EdGj;
		float savedOffset = ulEwDMWkAr;
		q1NGjLCFPS(dmuw5x5mRQ);
		WKowB1EdGj = savedPage;
		ulEwDMWkAr = savedOffset;
	  }
	  a3lGZ2Pr64();
	}
	#endregion
  }
}

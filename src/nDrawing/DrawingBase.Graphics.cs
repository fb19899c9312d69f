/*
 * Paints the drawing's entities onto a Graphics surface or a new bitmap, exports lines, polylines,
 * circles and texts as code lines, selects entities by point or rectangle, shows the drawing in
 * its own modal window and loads DXF files. Bitmap output, the window's load and resize handlers
 * and the control overload all end in the three-argument ToGraphics, which paints the background
 * first and then calls Entities.Plot. The point Select overloads widen the point into a small box
 * and pass it to the rectangle overload. ShowDrawingInForm changes MousePanWithLeftBut and wires
 * its handlers only while its dialog is open.
 */
using Genel;
using nDocument;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;





namespace nDrawing
{
  public partial class DrawingBase:DrawingFormats//ok2.05
  {
    #region Public properties

    /// <summary>
    /// Values of zero or below are ignored, so the previous pick size stays.
    /// </summary>
    public int SelectPixel
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return varsayilanBoyut; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        if (value > 0) { varsayilanBoyut = value; }
      }
    }

    public int BackColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return varsayilanRenk.R + 256 * varsayilanRenk.G + 65536 * varsayilanRenk.B; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // The value is a palette index, not a packed color, and index 7 is refused because it is
        // rewritten below as the inverse of the new background.
        if (value >= 0 && value <= 255 && value != 7)
        {
          varsayilanRenk = ColorIndexCol[value];
          varsayilanBrush = new SolidBrush(varsayilanRenk);
          // Each channel is inverted, so a white background (255,255,255) makes index 7 black
          // (0,0,0); FillOneColorInfo(7) runs only after all three bytes are written.
          ColorIndexRgb[7, 0] = (byte)(255 - varsayilanRenk.R);
          ColorIndexRgb[7, 1] = (byte)(255 - varsayilanRenk.G);
          ColorIndexRgb[7, 2] = (byte)(255 - varsayilanRenk.B);
          FillOneColorInfo(7);
        }
      }
    }

    #endregion

    #region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Bitmap ToBitmap(int w, int h)
    {
      Bitmap bmp = new Bitmap(w, h);
      Graphics g = Graphics.FromImage(bmp);
      // SetVisibleArea changes DrawMatrix for the bitmap size, so the old matrix is saved here and
      // restored before returning.
      double[] oldcoord = DrawMatrix.Save();
      SetVisibleArea(g);
      g.Clear(Color.White);
      // clear is false because the bitmap was just cleared to white, so the background image,
      // brush and color are not painted.
      ToGraphics(g, false, false);
      g.Dispose();
      DrawMatrix.Restore(oldcoord);
      return bmp;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ToDocCode()
    {
      DocBase doc = new DocBase();
      doc.AddDrawBase();
      List<string> StrList = new List<string>();
      foreach (Line item in Lines)
      {
        // Replacing commas with dots keeps the decimal separator a dot under cultures that format
        // numbers with a comma.
        StrList.Add("draw.AddLine(" + item.StrPnt.X.ToString().Replace(",", ".") + "," + item.StrPnt.Y.ToString().Replace(",", ".") + "," + item.EndPnt.X.ToString().Replace(",", ".") + "," + item.EndPnt.Y.ToString().Replace(",", ".") + ");");
      }
      foreach (PoliLine item in PoliLines)
      {
        List<Vec2> ptarr = item.Koord;
        // Walks backwards and emits the segment from point i to point i-1; for three open points
        // this gives 2→1 and 1→0, and a closed polyline also gets 0→2.
        for (int i = ptarr.Count - 1; i >= 0; i--)
        {
          if (i == 0 && !item.Closed)
          {
            break;
          }
          int j = (i == 0) ? ptarr.Count - 1 : i - 1;
          StrList.Add("draw.AddLine(" + ptarr[i].X.ToString().Replace(",", ".") + "," + ptarr[i].Y.ToString().Replace(",", ".") + "," + ptarr[j].X.ToString().Replace(",", ".") + "," + ptarr[j].Y.ToString().Replace(",", ".") + ");");
        }
      }

      foreach (Circle item in Circles)
      {
        StrList.Add("draw.AddCircle(" + item.CenPnt.X.ToString().Replace(",", ".") + "," + item.CenPnt.Y.ToString().Replace(",", ".") + "," + item.R.ToString().Replace(",", ".") + ");");
      }
      foreach (Text item in Texts)
      {
        // The insertion point is shifted by the text height, e.g. height 10 at (5,5) gives (4,17).
        StrList.Add("draw.AddText(" + (item.InsPnt.X - item.DrawingHeight * 0.1).ToString().Replace(",", ".") + "," + (item.InsPnt.Y + item.DrawingHeight * 1.2).ToString().Replace(",", ".") + ",\"" + item.text + "\"," + item.DrawingHeight.ToString().Replace(",", ".") + ");");
      }
      string code = "";

      foreach (string item in StrList)
      {
        code += item + Arayuz.nl;
      }

      // The clipboard contents are replaced by the generated code, which is also returned.
      Clipboard.Clear();
      Clipboard.SetText(code);

      return code;

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ToGraphics(DrawingCtl dctl)//ok2.05
    {
      ToGraphics(dctl.g);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ToGraphics(Graphics g)
    {
      ToGraphics(g, true, false);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ToGraphics(Graphics g, bool clear, bool SelectedOnly)
    {
      // Background order: the ArkaFon image tiled, else an ArkaBrush fill, else a clear with the
      // default color.
      if (clear)
      {
        if (ArkaFon != null)
        {
          GraphicsState oldgs = g.Save();
          // The transform is reset so tiles are placed in device pixels; the saved state is
          // restored before the entities are plotted.
          g.ResetTransform();
          float startx = 0, starty = 0;
          // Tiles from the top-left until the visible bounds are covered, e.g. a 100x50 image on a
          // 250x120 area draws 3 columns in 3 rows.
          for (float y = 0, endy = g.VisibleClipBounds.Height; y < endy; y += ArkaFon.Height, starty += ArkaFon.Height)
          {
            for (float x = 0, endx = g.VisibleClipBounds.Width; x < endx; x += ArkaFon.Width, startx += ArkaFon.Width)
            {
              RectangleF r = new RectangleF(startx, starty, ArkaFon.Width, ArkaFon.Height);
              g.DrawImage(ArkaFon, r);

            }
            startx = 0;
          }
          g.Restore(oldgs);

        }
        else if (ArkaBrush != null)
        {
          GraphicsState oldgs = g.Save();
          g.ResetTransform();
          // The fill reaches one pixel past each edge of the visible area.
          g.FillRectangle(ArkaBrush, -1, -1, g.VisibleClipBounds.Width + 2, g.VisibleClipBounds.Height + 2);
          g.Restore(oldgs);
        }
        else { g.Clear(varsayilanRenk); }
      }

      Entities.Plot(g, SelectedOnly);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Select(Vec2 Mouse,bool Select)//ok2.05
    {
      return this.Select(Mouse.X, Mouse.Y, Select);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Select(double X, double Y,bool Select)//ok2.05
    {
      // Builds a box of half-size d around the point with X1 = X+d and X2 = X-d, e.g. X=10, d=2
      // gives 12 and 8, so X1 > X2 and newselect comes out false.
      double d = varsayilanBoyut * CizOran;
      return this.Select(X + d, Y - d, X - d, Y + d, Select);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Select(double X1, double Y1, double X2, double Y2, bool Select)//ok2.05
    {
      bool selected = false;
      // newselect is read from the corner order before the swaps below sort the corners.
      bool newselect = X1 < X2;
      if (X1 > X2) { MyM.swap(ref X1, ref X2); }
      if (Y1 > Y2) { MyM.swap(ref Y1, ref Y2); }
      Vec2[] secim = new[] { new Vec2(X1, Y1), new Vec2(X2, Y2) };

      // Every entity is asked, from last to first, and the result is true if any of them returned
      // 1.
      for (int i = Entities.Count - 1; i > -1; i--)
      {
        if (Entities[i].Select(secim, newselect, Select) == 1) { selected = true; }
      }
      return selected;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SelectAll(bool Select)
    {
      bool selected = false;
      // Returns true only if at least one entity actually changed its selected state.
      for (int i = Entities.Count - 1; i > -1; i--)
      {
        if (Entities[i].Selected != Select)
        {
          Entities[i].Selected = Select;
          selected = true;
        }
      }
      return selected;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowDrawingInForm(Form ownerform)//ok2.05
    {
			DrawingCtl dctl=new DrawingCtl();
			Panel pnl=new Panel();
			Form frm=new Form();
			Button btn=new Button();
			dctl.Parent=frm;
			pnl.Parent=frm;
			btn.Parent=pnl;
			
			pnl.Height=70;
			pnl.Dock=DockStyle.Bottom;
			dctl.Dock=DockStyle.Fill;
			
			
			btn.Left=20;btn.Top=20;
			btn.Text="DXF";
			
			// The old panning setting is kept and put back once the dialog closes.
			bool oldMousePanWithLeftBut=MousePanWithLeftBut; MousePanWithLeftBut=true;


			HandleEvents(dctl);
			SetVisibleArea(dctl);

			frm.Width=800;frm.Height=700;
			frm.WindowState=FormWindowState.Normal;
			frm.Tag=dctl;

      SetVisibleArea(dctl);
			frm.Resize += new EventHandler(frm_Resize);
			frm.Load+=new EventHandler(frm_Doubleclick);
      btn.Click+= new EventHandler(button2_Click);


			// ShowDialog blocks until the window closes, so the handlers below are removed only
			// after it is gone.
			if (ownerform==null) {frm.ShowDialog();}
			else frm.ShowDialog(ownerform);
			
			// Removal with new delegates works because delegates compare equal by target and
			// method.
			btn.Click-= new EventHandler(button2_Click);			
			frm.Load-=new EventHandler(frm_Doubleclick);
			frm.Resize -= new EventHandler(frm_Resize);
			HandleEvents(dctl, false);
			MousePanWithLeftBut=oldMousePanWithLeftBut;

    }


    /// <summary>
    /// Attached to the form's Load event, so the drawing is painted when the window first opens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void frm_Doubleclick(object sender, EventArgs e)
    {
      Form frm=(Form)sender;
      DrawingCtl dctl=(DrawingCtl)frm.Tag;
			ToGraphics(dctl);
			frm.Refresh();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void button2_Click(object sender, EventArgs e)
    {
			Button btn=(Button)sender;
      // The button's parent is the panel, and the panel's parent is the form.
      SaveCAD((Form)btn.Parent.Parent);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void frm_Resize(object sender, EventArgs e)
    {
      Form frm=(Form)sender;
      DrawingCtl dctl=(DrawingCtl)frm.Tag;
			ToGraphics(dctl);
			frm.Refresh();

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      // Without a file name it returns the entity count, e.g. "Ent:12".
      if (LastFileName == "") { return "Ent:" + Entities.Count; }
      return LastFileName;
    }

    #region Load Save

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string LoadDXF(Form Owner, DrawingBase Result)
    {
      OpenFileDialog frm=new OpenFileDialog();
      frm.Filter="AutoCAD 2000/R12 DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
      frm.ShowDialog(Owner);
      string str=frm.FileName;
      // A cancelled dialog leaves FileName empty, so null is returned and nothing is read.
      if (str=="") { return null; }
      return LoadDXF(str,Result);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string LoadDXF(string DosyaYol, DrawingBase Result)
    {
      // Returns "" on success and the exception message on failure; while debugging, exceptions
      // from ReadDxf are not caught and propagate.
      if (Arayuz.Debugging)
      {
        ReadDxf(DosyaYol, Result);
      }
      else
      {
        try
        {
          ReadDxf(DosyaYol, Result);
        }
        catch (Exception ex)
        {
          return ex.Message;
        }
      }
      return "";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string CheckEntHandNum(string DosyaYol)
    {
      string HandleStr;
      int HandleInt;

      int comcount;
      int[] Codes;
      string[] Datas;
      LoadDxfCommands(DosyaYol, out comcount, out Codes, out Datas);
      List<int> Handles=new List<int>();
      // Scans the DXF group code 5 (handle) records from last to first and parses each as hex,
      // e.g. "1A" gives 26; values that fail to parse are skipped.
      for (int i = comcount- 1; i >-1; i--)
      {
        if (Codes[i] == 5)
        {
          try
          {
            HandleStr = Datas[i];
            HandleInt = int.Parse(HandleStr, NumberStyles.AllowHexSpecifier);
          }
          catch {continue; }

          // On the first repeated handle it returns the index of the earlier record and the handle
          // in decimal; "" means no handle repeats.
          foreach (var item in Handles){if(item==HandleInt){  return "Com:" + i + "  hand:" + HandleInt;}}
          Handles.Add(HandleInt);
        }
      }
      return "";
    }
    #endregion

    #endregion
  }


}

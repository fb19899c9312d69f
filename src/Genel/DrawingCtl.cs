/*
 * Gives a WinForms control an off-screen drawing surface. Callers draw through the public g, which
 * belongs to a buffer the size of the control, and the Paint handler copies that buffer to the
 * screen. The constructor and every resize allocate the buffer and clear it to the background
 * colour with a framed cross. On resize the control also raises NeedReDraw so subscribers repaint
 * into the new g. ForceReDraw does the same on demand and then refreshes, and ToBitmap copies the
 * current buffer into an image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Genel
{
    public class DrawingCtl : UserControl
    {
        /// <summary>
        /// Shared application buffer context; its MaximumBuffer is set to one pixel above the
        /// control size before each allocation.
        /// </summary>
        private BufferedGraphicsContext myBufferedgraphicContext;
        private BufferedGraphics buffDraw;
        /// <summary>
        /// Replaced on every reallocation, so callers must read it again after NeedReDraw rather
        /// than keep an earlier reference.
        /// </summary>
        public Graphics g;
        public event System.EventHandler NeedReDraw;
        /// <summary>
        /// Width and Height plus one at the last allocation, e.g. 252 and 275 for the default 251
        /// by 274; Yenile compares against these to detect a size change, and ToBitmap uses them as
        /// the image size.
        /// </summary>
        private int GenislikMod;
        private int YukseklikMod;
        private System.ComponentModel.IContainer components = null;
        public DrawingCtl()
        {
            try
            {
                InitializeComponent();
            }
            catch { ;}
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer let painting go through
            // DrawingCtl_Paint, which renders the buffer.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            myBufferedgraphicContext = BufferedGraphicsManager.Current;
            GenislikMod = Width + 1;
            YukseklikMod = Height + 1;
            myBufferedgraphicContext.MaximumBuffer = new Size(GenislikMod, YukseklikMod);
            buffDraw = myBufferedgraphicContext.Allocate(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height));
            g = buffDraw.Graphics;
            this.Cls();
            this.Refresh();
        }
        private void DrawingCtl_Paint(object sender, PaintEventArgs e)
        {
            buffDraw.Render(e.Graphics);
        }
        public Bitmap ToBitmap()
        {
            Bitmap B = new Bitmap(GenislikMod, YukseklikMod);
            Graphics GG = Graphics.FromImage(B);
            buffDraw.Render(GG);
            GG.Dispose();
            return B;
        }
        public void Cls()
        {
            g.Clear(this.BackColor);
            // Two diagonals, then four edges inset by one pixel; at 251 by 274 the frame corners
            // are (1,1), (250,1), (250,273) and (1,273).
            g.DrawLine(Pens.Black, 1, 1, this.Width - 1, this.Height - 1);
            g.DrawLine(Pens.Black, this.Width - 1, 1, 1, this.Height - 1);
            g.DrawLine(Pens.Black, 1, 1, this.Width - 1, 1);
            g.DrawLine(Pens.Black, this.Width - 1, 1, this.Width - 1, this.Height - 1);
            g.DrawLine(Pens.Black, this.Width - 1, this.Height - 1, 1, this.Height - 1);
            g.DrawLine(Pens.Black, 1, this.Height - 1, 1, 1);
        }
        /// <summary>
        /// Runs on Resize. A zero width or height keeps the old buffer. No Refresh is issued here,
        /// so the new content appears on the next paint.
        /// </summary>
        private void Yenile(object sender, EventArgs e)
        {
            if (GenislikMod != Width + 1 || YukseklikMod != Height + 1)
            {
                if (this.Width != 0 && this.Height != 0)
                {
                    GenislikMod = Width + 1;
                    YukseklikMod = Height + 1;
                    // g is set to null before the old buffer is disposed and then takes the new
                    // buffer's Graphics.
                    g = null;
                    myBufferedgraphicContext.MaximumBuffer = new Size(GenislikMod, YukseklikMod);
                    if (buffDraw != null) { buffDraw.Dispose(); buffDraw = null; }
                    buffDraw = myBufferedgraphicContext.Allocate(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height));
                    g = buffDraw.Graphics;
                    this.Cls();
                    // Subscribers receive null as the EventArgs, here and in ForceReDraw.
                    if (NeedReDraw != null) { NeedReDraw(this, null); }
                }
            }
        }
        public void ForceReDraw()
        {
            this.Cls();
            if (NeedReDraw != null)
            {
                NeedReDraw(this, null);
            }
            this.Refresh();
        }
        private void DrawingCtl_BackColorChanged(object sender, EventArgs e)
        {
            this.Cls();
            this.Refresh();
        }
        private void DrawingCtl_Load(object sender, EventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DrawingCtl";
            this.Size = new System.Drawing.Size(251, 274);
            this.Load += new System.EventHandler(this.DrawingCtl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawingCtl_Paint);
            this.BackColorChanged += new System.EventHandler(this.DrawingCtl_BackColorChanged);
            this.Resize += new System.EventHandler(this.Yenile);
            this.ResumeLayout(false);
        }
    }
}

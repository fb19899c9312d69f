/*
 * A WinForms control that shows a GLBitmap by copying its image onto the control's Graphics on
 * every paint. The constructor sizes the GLBitmap to the control and forwards its DrawWorld
 * callback through the control's own DrawWorld event, then repaints. Wheel, mouse press and drag,
 * and resize events are passed to the GLBitmap for zoom, rotate, pan and resizing, and most of
 * them end in Refresh.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    public class GLBitmapCtl : UserControl
    {
        public GLBitmap gl;

        private System.ComponentModel.IContainer components = null;

        public GLBitmapCtl()
        {
            InitializeComponent();

            // The GLBitmap takes the size the control has right after InitializeComponent; later
            // sizes arrive through the Resize handler.
            gl = new GLBitmap(Width, Height);
            gl.DrawWorld += new GLMatrCont.drawworddelegate(gl_DrawWorld);

            MouseWheel += new MouseEventHandler(GLBitmapCtl_MouseWheel);
        }
       
        protected override void OnPaint(PaintEventArgs e)
        {
            gl.BitBlt(e.Graphics);
        }

        /// <summary>
        /// The empty override skips background erasing, so a paint shows only what BitBlt draws.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        void gl_DrawWorld()
        {
            // Subscribers draw first, then Refresh repaints the control.
            if (DrawWorld != null) DrawWorld();
            Refresh();
        }

        private void GLBitmapCtl_Load(object sender, EventArgs e)
        {
        }

        private void GLBitmapCtl_Resize(object sender, EventArgs e)
        {
            // A zero width or height is ignored, so the GLBitmap keeps its last size.
            if((Width==0)||
               (Height==0))
            {
                return;
            }

            gl.Resize(Width, Height);
            Refresh();
        }

        #region Mouse
        public void Draw3D() 
        {
            gl.Draw3D(false);
            Refresh();
        }

        void GLBitmapCtl_MouseWheel(object sender, MouseEventArgs e)
        {
            gl.WheelZoom(e.Delta);
            Refresh();
        }

        private void GLBitmapCtl_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is handed to the GLBitmap before any drag in MouseMove.
            gl.AsgnMsDwnPnts(new Vec2(e.X, e.Y));
        }

        private void GLBitmapCtl_MouseMove(object sender, MouseEventArgs e)
        {
            gl.MouseMove(new Vec2(e.X, e.Y));
            // A left drag rotates and a middle drag pans; other buttons only update the position
            // above.
            switch(e.Button)
            {
                case MouseButtons.Left:
                    gl.DisplayRotate(e.X, e.Y);
                    Refresh();
                    break;

                case MouseButtons.Middle:
                    gl.DisplayMove(new Vec2(e.X, e.Y));
                    Refresh();
                    break;
            }
        }
        #endregion


        public event drawworddelegate DrawWorld = null;
        public delegate void drawworddelegate();
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           
            this.Name = "GLBitmapCtl";
            this.Load += new System.EventHandler(this.GLBitmapCtl_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GLBitmapCtl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GLBitmapCtl_MouseMove);
            this.Resize += new System.EventHandler(this.GLBitmapCtl_Resize);

            this.ResumeLayout(false);
        }
    }
}

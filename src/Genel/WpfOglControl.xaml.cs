/*
 * Hosts an OpenTK GLControl inside a WPF UserControl and displays its rendering through GLImage by
 * reading each finished frame back from OpenGL into a WriteableBitmap. Camera state, resizing,
 * zoom, rotation and panning live in a GLMatrCont. This control forwards WPF size, mouse and wheel
 * events to it, then calls Draw3D, which makes the canvas context current before GLMatrCont draws.
 * GLMatrCont calls back through three hooks: DrawWorld, which is relayed to subscribers;
 * NeedMakeCurrent; and Draw3DFinished, which triggers the copy of the frame into GLImage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.ComponentModel;

using OpenTK;
using OpenTK.Graphics.OpenGL;

using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Windows.Interop;



namespace Genel
{   
    public partial class WpfOglControl : UserControl, IglControl
    {
        /// <summary>
        /// Cached frame target. It is set to null on each resize, so the next PaintScreenToImage
        /// builds it again at the new size from a full screenshot, and later frames reuse its back
        /// buffer.
        /// </summary>
        WriteableBitmap writeableBitmap;

        OpenTK.GLControl MyGLCanvas;
                
        /// <summary>
        /// Starts as true, but the constructor overwrites it through the out argument of
        /// GLControl3.SelectGraphicsMode, so AntiAliasing reports whatever that selection returned.
        /// </summary>
        bool _GraphicsMode_AntiAliasing = true;

        public event MouseEvntDel MouseMove2;
        public event MouseEvntDel MouseDown2;
        public event drawworddelegate DrawWorld;

        public bool AntiAliasing
        {
            get { return _GraphicsMode_AntiAliasing; }
        }

        public GLMatrCont glMatrCont { get; set; }

        public event EventHandler HandleDestroyed;

        public bool PressedButtonOnMouseMoveEnabled { get; set; }
        
        /// <summary>
        /// GLMatrCont is created and its callbacks are wired before the canvas exists.
        /// RaiseDraw3DFinished is switched on so that each draw ends in Draw3DFinished, and the
        /// frame is then copied into GLImage.
        /// </summary>
        public WpfOglControl()
        {
            _GraphicsMode_AntiAliasing = true;
            InitializeComponent();
            PressedButtonOnMouseMoveEnabled = true;

            glMatrCont = new GLMatrCont();
            glMatrCont.RaiseDraw3DFinished = true;
            glMatrCont.SetZRotate(false);
            glMatrCont.AnimZoom = false;
            glMatrCont.DrawWorld += new GLMatrCont.drawworddelegate(glMatrCont_DrawWorld);
            glMatrCont.Draw3DFinished += new GLMatrCont.drawworddelegate(glMatrCont_Draw3DFinished);
            glMatrCont.NeedMakeCurrent += new GLMatrCont.drawworddelegate(glMatrCont_NeedMakeCurrent);

            MyGLCanvas = new OpenTK.GLControl(GLControl3.SelectGraphicsMode(out _GraphicsMode_AntiAliasing));
            MyGLCanvas.HandleDestroyed += new EventHandler(GLCanvas_HandleDestroyed);
        }

        /// <summary>
        /// Lets GLMatrCont ask for the canvas context to be made current before it issues GL calls
        /// of its own.
        /// </summary>
        void glMatrCont_NeedMakeCurrent()
        {
            MakeCurrent();
        }

        void glMatrCont_Draw3DFinished()
        {
            PaintScreenToImage();
        }

        public System.Drawing.Graphics CreateGraphics()
        {
            return MyGLCanvas.CreateGraphics();
        }

        /// <summary>
        /// Returns without drawing when there is no canvas. Otherwise the canvas context is made
        /// current first, because OpenGL calls go to whichever context is current on the calling
        /// thread.
        /// </summary>
        public void Draw3D()
        {
            if (MyGLCanvas == null)
                return;

            MyGLCanvas.MakeCurrent();

            glMatrCont.Draw3D(false);
        }

        void glMatrCont_DrawWorld()
        {
            if (DrawWorld != null)
                DrawWorld(this);
        }

        /// <summary>
        /// Ignores design mode and any zero or NaN size, since no viewport or bitmap could be built
        /// from them. If no canvas exists yet, a default one is created here.
        /// </summary>
        private void GLContent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) || GLContent.ActualWidth == 0 || GLContent.ActualHeight == 0 ||
                double.IsNaN(GLContent.ActualWidth) || double.IsNaN(GLContent.ActualHeight))
                return;

            if (MyGLCanvas == null)
            {
                MyGLCanvas = new OpenTK.GLControl();
                MyGLCanvas.HandleDestroyed +=new EventHandler(GLCanvas_HandleDestroyed);
            }
            
            // Dropping the cached bitmap makes PaintScreenToImage rebuild it at the new size,
            // instead of reading new-size pixels into a buffer of the old size.
            writeableBitmap = null;

            // The casts truncate toward zero, so an ActualWidth of 640.7 becomes 640. The canvas
            // then takes its size from glMatrCont.Width and Height after Resize, not from the raw
            // WPF size.
            glMatrCont.Resize((int)GLContent.ActualWidth, (int)GLContent.ActualHeight);
            MyGLCanvas.Size = new System.Drawing.Size(glMatrCont.Width, glMatrCont.Height);

            Draw3D();                       
        }

        void GLCanvas_HandleDestroyed(object sender, EventArgs e)
        {
            if (HandleDestroyed != null)
                HandleDestroyed(sender, e);
        }

        /// <summary>
        /// On the first frame after a resize, a screenshot is converted into a new WriteableBitmap.
        /// On later frames, BGRA pixels are read straight into that bitmap's back buffer, and the
        /// whole client area is marked dirty so that WPF repaints it.
        /// </summary>
        void PaintScreenToImage()
        {
            if (writeableBitmap == null)
            {
                writeableBitmap = new WriteableBitmap(GLBitmap.BitmapToImageSource(GrabScreenshot()));
            }
            else
            {
                GL.ReadPixels(0, 0, MyGLCanvas.ClientSize.Width, MyGLCanvas.ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, writeableBitmap.BackBuffer);
                writeableBitmap.Lock();

                writeableBitmap.AddDirtyRect(new Int32Rect(0, 0, MyGLCanvas.ClientSize.Width, MyGLCanvas.ClientSize.Height));
                
                writeableBitmap.Unlock();
            }

            GLImage.Source = null;            
            if (writeableBitmap != null)
            {                
                GLImage.Source = writeableBitmap;                
            }
        }

        /// <summary>
        /// Reads the canvas client area from the current OpenGL framebuffer as 24-bit BGR into a
        /// new bitmap. The canvas context must already be current when this is called.
        /// </summary>
        public System.Drawing.Bitmap GrabScreenshot()
        {
            System.Drawing.Size wh = MyGLCanvas.ClientSize;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(wh.Width, MyGLCanvas.ClientSize.Height);
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(MyGLCanvas.ClientRectangle, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            GL.ReadPixels(0, 0, MyGLCanvas.ClientSize.Width, MyGLCanvas.ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, data.Scan0);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        /// <summary>
        /// The position is taken relative to GLContent in WPF device-independent units, the same
        /// units as the ActualWidth and ActualHeight passed to glMatrCont.Resize.
        /// </summary>
        Vec2 GetMousePoint()
        {
            System.Windows.Point p = System.Windows.Input.Mouse.GetPosition(GLContent);
            return new Vec2(p.X, p.Y);
        }

        public double Cad2PixOrtho()
        {
            return glMatrCont.Cad2PixOrtho();
        }

        /// <summary>
        /// Hands the press point to glMatrCont before MouseDown2 is raised. The model-space point
        /// from VB2Model is computed only when a handler is attached.
        /// </summary>
        private void GLContent_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Vec2 p = GetMousePoint();
            
            glMatrCont.AsgnMsDwnPnts(p);
            
            if (MouseDown2 != null)
            {
                Vec3 PointIN_OGLModel = glMatrCont.VB2Model(p);

                MouseDown2(sender, new MouseInfo(e), p, PointIN_OGLModel);
            }
        }

        /// <summary>
        /// glMatrCont receives every move. When PressedButtonOnMouseMoveEnabled is set, a held left
        /// button rotates the view, and otherwise a held middle button pans it; each is followed by
        /// a redraw. If both buttons are held, only the rotation happens. Subscribers are then
        /// given the control-space and model-space points.
        /// </summary>
        private void GLContent_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Vec2 p = GetMousePoint();
            
            glMatrCont.MouseMove(p);

            if (PressedButtonOnMouseMoveEnabled)
            {
	            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
	            {
	                glMatrCont.DisplayRotate(p.X, p.Y);
	                Draw3D();
	            }
	            else
	                if (e.MiddleButton == System.Windows.Input.MouseButtonState.Pressed)
	                {
	                    glMatrCont.DisplayMove(p);
	                    Draw3D();
	                }
            }

            if (MouseMove2 != null)
            {
                Vec3 PointIN_OGLModel = glMatrCont.VB2Model(p);

                MouseMove2(sender, new MouseInfo(e), p, PointIN_OGLModel);
            }
        }
                
        /// <summary>
        /// Passes the raw WPF wheel delta, which is a multiple of 120 per notch on a standard
        /// wheel, to glMatrCont and then redraws.
        /// </summary>
        private void GLContent_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            glMatrCont.WheelZoom(e.Delta);
            Draw3D();
        }

        /// <summary>
        /// This property and the ones below are pass-throughs to glMatrCont; the control keeps no
        /// copy of these settings.
        /// </summary>
        public double WheelRatio
        {
            get { return glMatrCont.WheelRatio; }
            set { glMatrCont.WheelRatio = value; }
        }

        public bool WheelReverse
        {
            get { return glMatrCont.WheelReverse; }
            set { glMatrCont.WheelReverse = value; }
        }
                
        public bool AnimZoom
        {
            get { return glMatrCont.AnimZoom; }
            set { glMatrCont.AnimZoom = value; }
        }

        public bool DisableDraw
        {
            get { return glMatrCont.DisableDraw; }
            set { glMatrCont.DisableDraw = value; }
        }

        public event drawworddelegate MouseUp2;
        /// <summary>
        /// Unlike MouseDown2 and MouseMove2, MouseUp2 passes only the sender, with no button state
        /// and no points.
        /// </summary>
        private void GLContent_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (MouseUp2 != null)
                MouseUp2(sender);
        }
            
        /// <summary>
        /// Makes the context current before glMatrCont.ZoomAll runs. This method does not call
        /// Draw3D itself.
        /// </summary>
        public void ZoomAll(bool ResetRotate = false)
        {
            MyGLCanvas.MakeCurrent();
            glMatrCont.ZoomAll(ResetRotate);
        }

        public void MakeCurrent()
        {
            MyGLCanvas.MakeCurrent();
        }

        public bool CleverRotate { get; set; }

        public GLControl2.UCSTypes ColorUcs
        {
            get { return glMatrCont.UCSIcon; }
            set { glMatrCont.UCSIcon = value; }
        }

        /// <summary>
        /// A snapshot of which of the left, right and middle buttons were down, built from either
        /// WPF or WinForms mouse arguments. None is true only when none of the three is pressed.
        /// </summary>
        public class MouseInfo
        {
            public bool None
            {
                get { return (Left == false && Right == false && Middle == false); }
            }

            public bool Left;
            public bool Right;
            public bool Middle;

            internal MouseInfo(System.Windows.Input.MouseEventArgs e)
            {
                this.Left = (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed);
                this.Right = (e.RightButton == System.Windows.Input.MouseButtonState.Pressed);
                this.Middle = (e.MiddleButton == System.Windows.Input.MouseButtonState.Pressed);
            }

            /// <summary>
            /// WinForms reports buttons as a flag set, so each one is tested with a bitwise AND.
            /// For example, Left|Middle gives Left and Middle true and Right false.
            /// </summary>
            internal MouseInfo(System.Windows.Forms.MouseEventArgs e)
            {
                Left = ((e.Button & System.Windows.Forms.MouseButtons.Left) != 0);
                Right = ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0);
                Middle = ((e.Button & System.Windows.Forms.MouseButtons.Middle) != 0);
            }
        }
    }   
}

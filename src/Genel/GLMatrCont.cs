using System;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    /// <summary>
    /// View of a GL surface that is not a GLControl2 (GLControl3, WpfOglControl, GLBitmap): size, camera
    /// (a GLProperties), mouse rotate/move/zoom and the drawing events.
    /// </summary>
    public class GLMatrCont
    {
        public delegate void drawworddelegate();

        public event drawworddelegate DrawWorld;
        public event drawworddelegate Draw3DFinished;
        public event drawworddelegate NeedMakeCurrent;

        public static class GL
        {
            public static void glVertex3d(double x, double y, double z)
            {
                OpenTK.Graphics.OpenGL.GL.Vertex3(x, y, z);
            }

            public static void glVertex3f(float x, float y, float z)
            {
                OpenTK.Graphics.OpenGL.GL.Vertex3(x, y, z);
            }
        }

        public GLProperties GLProp = new GLProperties(null);
        public int Width;
        public int Height;
        public bool AnimZoom;
        public bool DisableDraw;
        public bool WheelReverse;
        public double WheelRatio = 0.15;
        public GLControl2.UCSTypes UCSIcon = GLControl2.UCSTypes.None;
        /// <summary>Raise Draw3DFinished after each drawing (the picture is copied elsewhere).</summary>
        public bool RaiseDraw3DFinished;

        Vec2 lastMouse;
        Vec2 mousePos;

        public GLMatrCont()
        {
        }

        public GLMatrCont(int Width, int Height)
        {
            this.Width = Width;
            this.Height = Height;
            GLProp.SetViewPort(Width, Height);
        }

        public virtual void Resize(int Width, int Height)
        {
            this.Width = Width;
            this.Height = Height;
            GLProp.SetViewPort(Width, Height);
        }

        public virtual void MakeCurrent()
        {
            if (NeedMakeCurrent != null)
                NeedMakeCurrent();
        }

        public void SetZRotate(bool value)
        {
            GLProp.ZRotate = value;
        }

        public void InitializeGL(bool DepthTest)
        {
            MakeCurrent();
            OpenTK.Graphics.OpenGL.GL.ShadeModel(ShadingModel.Smooth);
            OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.ColorMaterial);
            OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.Normalize);
            if (DepthTest)
                OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.DepthTest);
            else
                OpenTK.Graphics.OpenGL.GL.Disable(EnableCap.DepthTest);
        }

        public void LoadAll(bool DepthTest)
        {
            InitializeGL(DepthTest);
            GLProp.SetViewPort(Width, Height);
        }

        public void Draw3D(bool ZoomFirst)
        {
            if (DisableDraw)
                return;
            MakeCurrent();
            if (ZoomFirst)
                ZoomAll(false);
            OpenTK.Graphics.OpenGL.GL.ClearColor(GLProp.BackColUst);
            OpenTK.Graphics.OpenGL.GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            GLProp.MatrixToGL();
            if (UCSIcon != GLControl2.UCSTypes.None)
                GLProp.DrawUCS(UCSIcon == GLControl2.UCSTypes.Color);
            if (DrawWorld != null)
                DrawWorld();
            OpenTK.Graphics.OpenGL.GL.Flush();
            if (RaiseDraw3DFinished && Draw3DFinished != null)
                Draw3DFinished();
        }

        public void ZoomAll(bool ResetRotate)
        {
            if (ResetRotate)
                GLProp.SetRotation(Matrix4.Identity);
            Vec3[] box = GLProp.v.ObjBox;
            GLProp.Fit(Width, Height, (box[1] - box[0]).Length * 0.5 * 1.05, (box[0] + box[1]) * 0.5, GLProperties.CamPosDfn.None);
            Draw3D(false);
        }

        /// <summary>Pixels per drawing unit in plan.</summary>
        public double Cad2PixOrtho()
        {
            return 1 / GLProp.Get2DScale();
        }

        public void AsgnMsDwnPnts(Vec2 p)
        {
            lastMouse = p;
            mousePos = p;
            GLProp.SetAnchor(p.Xi, p.Yi);
        }

        public void MouseMove(Vec2 p)
        {
            mousePos = p;
        }

        public void DisplayRotate(double x, double y)
        {
            GLProp.Orbit(-(x - lastMouse.X) / Math.Max(Width, 1), (y - lastMouse.Y) / Math.Max(Height, 1), 3);
            lastMouse = new Vec2(x, y);
        }

        public void DisplayMove(Vec2 p)
        {
            GLProp.PanToAnchor(p.Xi, p.Yi);
            lastMouse = p;
        }

        public void WheelZoom(int Delta)
        {
            double factor = 1 + WheelRatio * Math.Sign(Delta) * (WheelReverse ? -1 : 1);
            GLProp.SetAnchor(mousePos.Xi, mousePos.Yi);
            GLProp.Zoom(factor);
            GLProp.FixCamera(false);
            GLProp.PanToAnchor(mousePos.Xi, mousePos.Yi);
        }

        /// <summary>Point of the plane z = 0 under the screen point.</summary>
        public Vec3 VB2Model(Vec2 p)
        {
            Vec3 hit;
            GLProp.Find3DInt(p.Xi, p.Yi, new Plane(Vec3.VecZ, 0), out hit);
            return hit;
        }
    }
}

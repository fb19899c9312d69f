using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace Genel
{
    /// <summary>
    /// Camera and light of a GLControl2: view (target, eye, up), 2-D plan mode, viewport and matrices,
    /// background colours, navigation cube and UCS icon.
    /// </summary>
    public class GLProperties
    {
        public enum CamPosDfn
        {
            None,
            Top,
            Bottom,
            Front,
            Left,
            Right,
            Special1,
            Special2,
            Random,
            Plan2D,
            Pers3D,
            Switch2D3D
        }

        /// <summary>Saved camera: plan mode, up vector, eye (from target to eye) and target. Orantila(a, b, t) gives a at t = 1, b at t = 0.</summary>
        public struct SaveInfo
        {
            public bool WorkXY;
            public Vec3 Up;
            public Vec3 Eye;
            public Vec3 Target;

            public static SaveInfo Orantila(SaveInfo a, SaveInfo b, double t)
            {
                SaveInfo s;
                s.WorkXY = (t < 0.5) ? b.WorkXY : a.WorkXY;
                s.Up = a.Up * t + b.Up * (1 - t);
                s.Eye = a.Eye * t + b.Eye * (1 - t);
                s.Target = a.Target * t + b.Target * (1 - t);
                return s;
            }

            public static bool operator ==(SaveInfo a, SaveInfo b)
            {
                return a.WorkXY == b.WorkXY && a.Up == b.Up && a.Eye == b.Eye && a.Target == b.Target;
            }

            public static bool operator !=(SaveInfo a, SaveInfo b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                return obj is SaveInfo && this == (SaveInfo)obj;
            }

            public override int GetHashCode()
            {
                return Eye.GetHashCode() ^ Target.GetHashCode();
            }
        }

        /// <summary>View and light.</summary>
        public class ViewLight
        {
            public Vec3 UpVector = Vec3.VecZ;
            public Vec3 Target = Vec3.Vec0;
            public Vec3 Eye = new Vec3(10, -10, 10);
            public Vec3[] ObjBox = new Vec3[] { new Vec3(-1, -1, -1), new Vec3(1, 1, 1) };
            public double Light1Angle = 0;
            public double Light1Val = 1;
            public double Light2Angle = Math.PI / 4;
            public double Light2Val = 0.8;
            public double LightBrightness = 50;
            public double LightDiffusion = 2;

            /// <summary>From the eye to the target.</summary>
            public Vec3 Eye2Obj
            {
                get { return -Eye; }
            }

            /// <summary>Unit vector from the target towards the eye.</summary>
            public Vec3 EyePos
            {
                get { return Eye.NormalisedVal(); }
            }

            public void ChangeObjBox(Vec3[] Box)
            {
                ObjBox = new Vec3[] { Box[0], Box[1] };
            }

            /// <summary>Light falling on the face a-b-c (0..1), seen from the eye side.</summary>
            public double LightMultip(Vec3 a, Vec3 b, Vec3 c)
            {
                Vec3 n = (b - a) * (c - a);
                if (n.Length == 0)
                    return 1;
                n.Normalise();
                Vec3 e = EyePos;
                if (n % e < 0)
                    n = -n;
                Vec3 l1 = Dondur(e, Light1Angle, UpVector);
                Vec3 l2 = Dondur(e, Light2Angle, UpVector);
                double total = Light1Val + Light2Val;
                if (total <= 0)
                    return 1;
                return (Light1Val * Math.Max(0, n % l1) + Light2Val * Math.Max(0, n % l2)) / total;
            }

            public double LightMultip(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
            {
                return LightMultip(new Vec3(x1, y1, z1), new Vec3(x2, y2, z2), new Vec3(x3, y3, z3));
            }

            public Color LightCol(Color Seed, double Multip)
            {
                double m = Math.Abs(Multip);
                if (LightDiffusion > 0)
                    m = Math.Pow(m, 1 / LightDiffusion);
                double amb = LightBrightness / 100;
                double k = amb + (1 - amb) * m;
                return Color.FromArgb(Seed.A, Kirp(Seed.R * k), Kirp(Seed.G * k), Kirp(Seed.B * k));
            }

            static int Kirp(double c)
            {
                if (c > 255)
                    return 255;
                if (c < 0)
                    return 0;
                return (int)c;
            }
        }

        public ViewLight v = new ViewLight();
        public bool WorkXY;
        public bool ZRotate;
        public int[] ViewPort = new int[4];
        public Matrix4 ProjMat = Matrix4.Identity;
        public Matrix4 ModelMat = Matrix4.Identity;
        public Color BackColAlt = Color.Bisque;
        public Color BackColUst = Color.LightBlue;

        const double Fov = Math.PI / 6;
        const int CubeSize = 100;
        Control owner;
        Matrix4 rotation = Matrix4.Identity;
        Vec3 anchor;
        Vec3 cubeHover = Vec3.Vec0;

        public GLProperties(Control Owner)
        {
            owner = Owner;
            Reset();
        }

        static Vec3 Dondur(Vec3 p, double angle, Vec3 axis)
        {
            axis.Normalise();
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            return p * c + (axis * p) * s + axis * ((axis % p) * (1 - c));
        }

        double ObjSize()
        {
            double size = (v.ObjBox[1] - v.ObjBox[0]).Length;
            return size > 0 ? size : 1;
        }

        public void Reset()
        {
            WorkXY = false;
            rotation = Matrix4.Identity;
            v.Target = (v.ObjBox[0] + v.ObjBox[1]) * 0.5;
            v.Eye = new Vec3(1, -1, 1).NormalisedVal() * (ObjSize() * 2);
            v.UpVector = Vec3.VecZ;
            FixCamera(true);
        }

        /// <summary>Viewport from the control's size.</summary>
        public void UpdateViewPort()
        {
            SetViewPort(owner.ClientSize.Width, owner.ClientSize.Height);
        }

        public void SetViewPort(int Width, int Height)
        {
            ViewPort = new int[] { 0, 0, Width, Height };
            UpdateMatrices();
        }

        void UpdateMatrices()
        {
            double w = Math.Max(ViewPort[2], 1);
            double h = Math.Max(ViewPort[3], 1);
            double dist = v.Eye.Length;
            double size = ObjSize();
            double halfH = dist * Math.Tan(Fov / 2);
            double halfW = halfH * w / h;
            Matrix4 about = Matrix4.CreateTranslation(-v.Target) * rotation * Matrix4.CreateTranslation(v.Target);
            ModelMat = about * Matrix4.LookAt(v.Target + v.Eye, v.Target, v.UpVector);
            if (WorkXY)
            {
                ProjMat = Matrix4.Ortho(-halfW, halfW, -halfH, halfH, dist - 2 * size, dist + 2 * size);
                return;
            }
            double near = Math.Max(dist - 2 * size, dist * 0.01);
            double far = dist + 2 * size;
            double k = near / dist;
            ProjMat = Matrix4.Frustum(-halfW * k, halfW * k, -halfH * k, halfH * k, near, far);
        }

        public void MatrixToGL()
        {
            GL.Viewport(ViewPort[0], ViewPort[1], ViewPort[2], ViewPort[3]);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ProjMat.ToArray());
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ModelMat.ToArray());
        }

        public SaveInfo SaveMatrices()
        {
            SaveInfo s;
            s.WorkXY = WorkXY;
            s.Up = v.UpVector;
            s.Eye = v.Eye;
            s.Target = v.Target;
            return s;
        }

        public void LoadMatrices(SaveInfo s)
        {
            WorkXY = s.WorkXY;
            v.UpVector = s.Up;
            v.Eye = s.Eye;
            v.Target = s.Target;
            UpdateMatrices();
        }

        /// <summary>Mode 1: world to screen (pixels, y down, depth 0..1); mode 2: screen to world.</summary>
        public Vec3 Cs2Gl(Vec3 p, int Mode)
        {
            Matrix4 m = ModelMat * ProjMat;
            double w = Math.Max(ViewPort[2], 1);
            double h = Math.Max(ViewPort[3], 1);
            if (Mode == 1)
            {
                Vec4 c = m * new Vec4(p, 1);
                return new Vec3(ViewPort[0] + (c.X / c.W + 1) / 2 * w, h - (c.Y / c.W + 1) / 2 * h, (c.Z / c.W + 1) / 2);
            }
            if (Mode == 2)
            {
                Vec4 n = new Vec4(2 * (p.X - ViewPort[0]) / w - 1, 2 * (h - p.Y) / h - 1, 2 * p.Z - 1, 1);
                Vec4 r = Matrix4.Inverse(m) * n;
                return new Vec3(r.X / r.W, r.Y / r.W, r.Z / r.W);
            }
            return p;
        }

        /// <summary>Point where the ray through the screen point (x, y) meets the plane.</summary>
        public bool Find3DInt(int x, int y, Plane Pl, out Vec3 Hit)
        {
            Vec3 a = Cs2Gl(new Vec3(x, y, 0), 2);
            Vec3 b = Cs2Gl(new Vec3(x, y, 1), 2);
            return Pl.Intersection(a, (b - a).NormalisedVal(), out Hit);
        }

        Vec3 ScreenToDepthPlane(int x, int y, Vec3 PointOnPlane)
        {
            Vec3 hit;
            Find3DInt(x, y, new Plane(v.EyePos, PointOnPlane), out hit);
            return hit;
        }

        /// <summary>Remembers the point under (x, y) for PanToAnchor.</summary>
        public void SetAnchor(int x, int y)
        {
            anchor = ScreenToDepthPlane(x, y, v.Target);
        }

        /// <summary>Moves the view so that the anchor lies under (x, y).</summary>
        public void PanToAnchor(int x, int y)
        {
            MovePointTo(anchor, x, y);
        }

        /// <summary>Moves the view so that the point c lies under the screen point (sx, sy).</summary>
        public void KeepPointAt(int sx, int sy, Vec3 c)
        {
            MovePointTo(c, sx, sy);
        }

        void MovePointTo(Vec3 p, int x, int y)
        {
            v.Target += p - ScreenToDepthPlane(x, y, p);
            UpdateMatrices();
        }

        /// <summary>Turns the eye around the target; dx, dy are fractions of the control's size.</summary>
        public void Orbit(double dx, double dy, double Speed)
        {
            Vec3 axis = ZRotate ? Vec3.VecZ : v.UpVector;
            v.Eye = Dondur(v.Eye, dx * Speed, axis);
            v.UpVector = Dondur(v.UpVector, dx * Speed, axis);
            Vec3 right = v.UpVector * v.Eye;
            v.Eye = Dondur(v.Eye, -dy * Speed, right);
            v.UpVector = Dondur(v.UpVector, -dy * Speed, right);
            FixCamera(true);
        }

        /// <summary>Multiplies the eye distance (and the 2-D scale) by Factor.</summary>
        public void Zoom(double Factor)
        {
            v.Eye *= Factor;
            UpdateMatrices();
        }

        /// <summary>Makes the up vector perpendicular to the view; unless NoLimit keeps the distance within the model's scale.</summary>
        public void FixCamera(bool NoLimit)
        {
            Vec3 right = v.UpVector * v.Eye;
            if (right.Length == 0)
                right = Vec3.BaskaVectorNorm(v.Eye) * v.Eye;
            v.UpVector = (v.Eye * right).NormalisedVal();
            if (!NoLimit)
            {
                double size = ObjSize();
                double dist = v.Eye.Length;
                if (dist < size * 1E-3)
                    v.Eye *= size * 1E-3 / dist;
                else if (dist > size * 1E+3)
                    v.Eye *= size * 1E+3 / dist;
            }
            UpdateMatrices();
        }

        /// <summary>World units per pixel in plan mode.</summary>
        public double Get2DScale()
        {
            return 2 * v.Eye.Length * Math.Tan(Fov / 2) / Math.Max(ViewPort[3], 1);
        }

        public void Set2DScale(double Scale)
        {
            v.Eye = v.EyePos * (Scale * Math.Max(ViewPort[3], 1) / (2 * Math.Tan(Fov / 2)));
            UpdateMatrices();
        }

        public void Set2DCenterX(double x)
        {
            v.Target.X = x;
            UpdateMatrices();
        }

        public void Set2DCenterY(double y)
        {
            v.Target.Y = y;
            UpdateMatrices();
        }

        /// <summary>Rotation of the model about the target.</summary>
        public void SetRotation(Matrix4 Rotation)
        {
            rotation = Rotation;
            UpdateMatrices();
        }

        /// <summary>Looks from the direction EyeDir (target towards eye) with the given up vector.</summary>
        public void SetViewDirection(Vec3 EyeDir, Vec3 Up)
        {
            v.Eye = EyeDir.NormalisedVal() * v.Eye.Length;
            v.UpVector = Up;
            FixCamera(true);
        }

        /// <summary>Puts the target at Center and the eye far enough that a sphere of Radius fills the view.</summary>
        public void Fit(double Width, double Height, double Radius, Vec3 Center, CamPosDfn CamPos)
        {
            Vec3 dir = v.EyePos;
            Vec3 up = v.UpVector;
            switch (CamPos)
            {
                case CamPosDfn.Top: dir = Vec3.VecZ; up = Vec3.VecY; break;
                case CamPosDfn.Bottom: dir = -Vec3.VecZ; up = Vec3.VecY; break;
                case CamPosDfn.Front: dir = -Vec3.VecY; up = Vec3.VecZ; break;
                case CamPosDfn.Left: dir = -Vec3.VecX; up = Vec3.VecZ; break;
                case CamPosDfn.Right: dir = Vec3.VecX; up = Vec3.VecZ; break;
                case CamPosDfn.Special1: dir = new Vec3(1, -1, 1); up = Vec3.VecZ; break;
                case CamPosDfn.Special2: dir = new Vec3(-1, -1, 1); up = Vec3.VecZ; break;
                case CamPosDfn.Random:
                    Random rnd = new Random();
                    double az = -Math.PI / 2 + (rnd.NextDouble() - 0.5) * Math.PI / 2;
                    double el = (20 + rnd.NextDouble() * 30) * Math.PI / 180;
                    dir = new Vec3(Math.Cos(el) * Math.Cos(az), Math.Cos(el) * Math.Sin(az), Math.Sin(el));
                    up = Vec3.VecZ;
                    break;
            }
            if (WorkXY)
            {
                dir = Vec3.VecZ;
                up = Vec3.VecY;
            }
            double h = Math.Max(Height, 1);
            double fovH = 2 * Math.Atan(Math.Tan(Fov / 2) * Math.Max(Width, 1) / h);
            double f = Math.Min(Fov, fovH);
            if (Radius <= 0)
                Radius = 1;
            v.Target = Center;
            v.Eye = dir.NormalisedVal() * (Radius / Math.Sin(f / 2));
            v.UpVector = up;
            FixCamera(true);
        }

        /// <summary>3-D point under (x, y): from the depth buffer, else on the plane through the target.</summary>
        public Vec3 Pick3D(int x, int y)
        {
            float[] depth = new float[1];
            GL.ReadPixels(x, ViewPort[3] - y - 1, 1, 1, PixelFormat.DepthComponent, PixelType.Float, depth);
            if (depth[0] > 0 && depth[0] < 1)
                return Cs2Gl(new Vec3(x, y, depth[0]), 2);
            return ScreenToDepthPlane(x, y, v.Target);
        }

        //----- UCS icon
        public void DrawUCS(bool Colour)
        {
            int s = 70;
            GL.Viewport(ViewPort[0], ViewPort[1], s, s);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(Matrix4.Ortho(-1.2, 1.2, -1.2, 1.2, -3, 3).ToArray());
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix((rotation * Matrix4.LookAt(v.EyePos, Vec3.Vec0, v.UpVector)).ToArray());
            GL.Disable(EnableCap.DepthTest);
            GL.Disable(EnableCap.Lighting);
            GL.LineWidth(2);
            GL.Begin(BeginMode.Lines);
            GL.Color3(Colour ? Color.Red : Color.Black);
            GL.Vertex3(0.0, 0.0, 0.0);
            GL.Vertex3(1.0, 0.0, 0.0);
            GL.Color3(Colour ? Color.Green : Color.Black);
            GL.Vertex3(0.0, 0.0, 0.0);
            GL.Vertex3(0.0, 1.0, 0.0);
            GL.Color3(Colour ? Color.Blue : Color.Black);
            GL.Vertex3(0.0, 0.0, 0.0);
            GL.Vertex3(0.0, 0.0, 1.0);
            GL.End();
            GL.LineWidth(1);
            GL.Enable(EnableCap.DepthTest);
            MatrixToGL();
        }

        //----- navigation cube: corner 0 top right, 1 top left, 2 bottom left, 3 bottom right
        Point CubeOrigin(int Corner)
        {
            int x = (Corner == 1 || Corner == 2) ? 0 : ViewPort[2] - CubeSize;
            int y = (Corner == 2 || Corner == 3) ? ViewPort[3] - CubeSize : 0;
            return new Point(x, y);
        }

        Matrix4 CubeMatrix()
        {
            return rotation * Matrix4.LookAt(v.EyePos * 2, Vec3.Vec0, v.UpVector);
        }

        static Vec3 CubeButton(int px, int py)
        {
            if (py < 2 || py > 18)
                return Vec3.Vec0;
            if (px >= 2 && px <= 18)
                return new Vec3(11, 0, 0);
            if (px >= CubeSize - 36 && px <= CubeSize - 20)
                return new Vec3(-10, 0, 0);
            if (px >= CubeSize - 18 && px <= CubeSize - 2)
                return new Vec3(10, 0, 0);
            return Vec3.Vec0;
        }

        /// <summary>Hit on the navigation cube: {view direction, up}, or {button, 0} for the home (X=11) and roll (X=-10, 10) buttons; null elsewhere.</summary>
        public Vec3[] NavCubeHit(Vec2 Mouse)
        {
            return NavCubeHit(Mouse, 0);
        }

        Vec3[] NavCubeHit(Vec2 Mouse, int Corner)
        {
            Point o = CubeOrigin(Corner);
            int px = Mouse.Xi - o.X;
            int py = Mouse.Yi - o.Y;
            if (px < 0 || py < 0 || px >= CubeSize || py >= CubeSize)
                return null;
            Vec3 button = CubeButton(px, py);
            if (button != Vec3.Vec0)
                return new Vec3[] { button, Vec3.Vec0 };
            Matrix4 inv = Matrix4.Inverse(CubeMatrix());
            double ox = 2.0 * px / CubeSize - 1;
            double oy = 1 - 2.0 * py / CubeSize;
            Vec4 p0 = inv * new Vec4(ox, oy, 5, 1);
            Vec4 d0 = inv * new Vec4(0, 0, -1, 0);
            Vec3 p = new Vec3(p0.X, p0.Y, p0.Z);
            Vec3 d = new Vec3(d0.X, d0.Y, d0.Z);
            double tIn = double.MinValue, tOut = double.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1E-12)
                {
                    if (Math.Abs(p[i]) > 0.5)
                        return null;
                    continue;
                }
                double t1 = (-0.5 - p[i]) / d[i];
                double t2 = (0.5 - p[i]) / d[i];
                tIn = Math.Max(tIn, Math.Min(t1, t2));
                tOut = Math.Min(tOut, Math.Max(t1, t2));
            }
            if (tIn > tOut)
                return null;
            Vec3 hit = p + d * tIn;
            Vec3 dir = new Vec3(CubeCell(hit.X), CubeCell(hit.Y), CubeCell(hit.Z));
            Vec3 up = (dir.X == 0 && dir.Y == 0) ? Vec3.VecY : Vec3.VecZ;
            return new Vec3[] { dir, up };
        }

        static double CubeCell(double c)
        {
            if (c > 0.35)
                return 1;
            if (c < -0.35)
                return -1;
            return 0;
        }

        /// <summary>Follows the mouse over the cube; Changed when the lit part changes.</summary>
        public void CubeHover(Vec2 Mouse, int Corner, out bool Changed, bool Clear)
        {
            Vec3 hover = Vec3.Vec0;
            if (!Clear)
            {
                Vec3[] hit = NavCubeHit(Mouse, Corner);
                if (hit != null)
                    hover = hit[0];
            }
            Changed = hover != cubeHover;
            cubeHover = hover;
        }

        public void DrawNavCube(int Corner, bool Transparent)
        {
            Point o = CubeOrigin(Corner);
            int glY = ViewPort[3] - o.Y - CubeSize;
            GL.Viewport(o.X, glY, CubeSize, CubeSize);
            GL.Enable(EnableCap.ScissorTest);
            GL.Scissor(o.X, glY, CubeSize, CubeSize);
            GL.Clear(ClearBufferMask.DepthBufferBit);
            GL.Disable(EnableCap.ScissorTest);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(Matrix4.Ortho(-1, 1, -1, 1, -5, 5).ToArray());
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(CubeMatrix().ToArray());
            GL.Disable(EnableCap.Lighting);
            GL.Enable(EnableCap.DepthTest);
            if (Transparent)
            {
                GL.Enable(EnableCap.Blend);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            }
            int alpha = Transparent ? 128 : 255;
            double[] cells = { -0.5, -0.35, 0.35, 0.5 };
            GL.Begin(BeginMode.Quads);
            for (int axis = 0; axis < 3; axis++)
                for (int sign = -1; sign <= 1; sign += 2)
                    for (int a = 0; a < 3; a++)
                        for (int b = 0; b < 3; b++)
                        {
                            Vec3 dir = Vec3.Vec0;
                            dir[axis] = sign;
                            dir[(axis + 1) % 3] = a - 1;
                            dir[(axis + 2) % 3] = b - 1;
                            Color c = (dir == cubeHover) ? Color.SkyBlue : (a == 1 && b == 1 ? Color.WhiteSmoke : Color.Gainsboro);
                            GL.Color4(c.R, c.G, c.B, (byte)alpha);
                            double[,] q = { { cells[a], cells[b] }, { cells[a + 1], cells[b] }, { cells[a + 1], cells[b + 1] }, { cells[a], cells[b + 1] } };
                            for (int k = 0; k < 4; k++)
                            {
                                Vec3 p = Vec3.Vec0;
                                p[axis] = sign * 0.5;
                                p[(axis + 1) % 3] = q[k, 0];
                                p[(axis + 2) % 3] = q[k, 1];
                                GL.Vertex3(p.X, p.Y, p.Z);
                            }
                        }
            GL.End();
            GL.Disable(EnableCap.DepthTest);
            GL.Color3(Color.DimGray);
            GL.Begin(BeginMode.Lines);
            for (int axis = 0; axis < 3; axis++)
                for (int i = -1; i <= 1; i += 2)
                    for (int j = -1; j <= 1; j += 2)
                    {
                        Vec3 p = Vec3.Vec0;
                        p[(axis + 1) % 3] = i * 0.5;
                        p[(axis + 2) % 3] = j * 0.5;
                        p[axis] = -0.5;
                        GL.Vertex3(p.X, p.Y, p.Z);
                        p[axis] = 0.5;
                        GL.Vertex3(p.X, p.Y, p.Z);
                    }
            GL.End();
            // buttons: home, roll left, roll right (in pixels of the cube area)
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(Matrix4.Ortho(0, CubeSize, CubeSize, 0, -1, 1).ToArray());
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            GL.Color3(cubeHover == new Vec3(11, 0, 0) ? Color.SkyBlue : Color.DimGray);
            GL.Begin(BeginMode.Triangles);
            GL.Vertex2(10, 2); GL.Vertex2(2, 10); GL.Vertex2(18, 10);
            GL.End();
            GL.Begin(BeginMode.Quads);
            GL.Vertex2(4, 10); GL.Vertex2(16, 10); GL.Vertex2(16, 18); GL.Vertex2(4, 18);
            GL.End();
            GL.Begin(BeginMode.Triangles);
            GL.Color3(cubeHover == new Vec3(-10, 0, 0) ? Color.SkyBlue : Color.DimGray);
            GL.Vertex2(CubeSize - 36, 10); GL.Vertex2(CubeSize - 20, 2); GL.Vertex2(CubeSize - 20, 18);
            GL.Color3(cubeHover == new Vec3(10, 0, 0) ? Color.SkyBlue : Color.DimGray);
            GL.Vertex2(CubeSize - 2, 10); GL.Vertex2(CubeSize - 18, 2); GL.Vertex2(CubeSize - 18, 18);
            GL.End();
            if (Transparent)
                GL.Disable(EnableCap.Blend);
            GL.Enable(EnableCap.DepthTest);
            MatrixToGL();
        }
    }
}

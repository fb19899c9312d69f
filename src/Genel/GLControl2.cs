/*
 * Provides a WinForms OpenGL view, built on OpenTK, that paints a two-colour background, raises
 * events so callers can draw shadow and model geometry, overlays an axis indicator and a
 * navigation cube, then swaps buffers. Mouse, wheel and cube clicks become orbit, pan and zoom
 * calls on the shared GLProperties object, which holds the camera. View changes snapshot the
 * camera with SaveMatrices before changing it and pass that snapshot to AnimateView, which either
 * redraws once or steps from the old view to the new one over about a second. GL calls need this
 * control's context current, which MakeCurrent arranges, and most handlers return early in
 * DesignMode.
 */
using OpenTK;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;


namespace Genel
{
    public class GLControl2 : OpenTK.GLControl
    {
        /// <summary>
        /// Handlers get the usual mouse arguments plus the 3D point that Find3DInt reports for the
        /// cursor against the plane with normal (0,0,1) and offset 0.
        /// </summary>
        public delegate void MouseEvntDel(object sender, MouseEventArgs e, Vec3 vec);

        /// <summary>
        /// None hides the axis indicator. BlckWht and Color draw it through DrawUCS(false) and
        /// DrawUCS(true), and BlckWht also lightens the background gradient in Draw3D.
        /// </summary>
        public enum UCSTypes
        {
            None,
            BlckWht,
            Color
        }

        /// <summary>
        /// Raised at the end of every mouse move, after any orbit or pan the move caused, so
        /// handlers see the updated view.
        /// </summary>
        public  event MouseEvntDel MouseMove2;
        /// <summary>
        /// Raised only when the press is not taken by the navigation cube. A cube click returns
        /// before reaching it.
        /// </summary>
        public  event MouseEvntDel MouseDown2;

        /// <summary>
        /// Created in the constructor with this control. Every orbit, pan, zoom, fit and snapshot
        /// in this class goes through it.
        /// </summary>
        public GLProperties GLProp;
        /// <summary>
        /// lastMousePos is updated on each move and press, so drag deltas are measured from the
        /// previous event. lastWheelPos lets the wheel handler tell whether the cursor moved
        /// between wheel events.
        /// </summary>
        private Point lastMousePos, mouseDownPos, lastWheelPos;
        private GLProperties.SaveInfo mouseDownView;

        /// <summary>
        /// Raised in Draw3D after the gradient, with the camera reloaded and pushed to GL by
        /// MatrixToGL. EventArgs is null.
        /// </summary>
        public event EventHandler DrawModelEvent;
        /// <summary>
        /// Raised before DrawModelEvent, after the depth buffer is cleared and the camera snapshot
        /// is reloaded. EventArgs is null.
        /// </summary>
        public event EventHandler DrawShadowEvent;

        /// <summary>
        /// When true, a left drag orbits (or pans in WorkXY mode) without holding Ctrl.
        /// </summary>
        public bool Rotate3dEnabled = false;
        /// <summary>
        /// Makes Draw3D return at once, so nothing renders or swaps, including redraws from resize,
        /// wheel and animation.
        /// </summary>
        public bool DisableDraw = false;
        /// <summary>
        /// When false, drags neither orbit nor pan, but MouseMove2 still fires with the hit point.
        /// </summary>
        public bool PressedButtonOnMouseMoveEnabled = true;
        /// <summary>
        /// With this set, the paint handler does a full Draw3D the first time it runs after any
        /// Draw3D call. It only swaps buffers on later paints.
        /// </summary>
        public bool DrawAllOnPaint = true;
        public UCSTypes colorucs = UCSTypes.None;
        /// <summary>
        /// A positive value enables polygon-offset fill with this value as units. Zero or less
        /// disables it.
        /// </summary>
        public float GLPolyOffset = 0;

        /// <summary>
        /// GLProp is created before the handlers are attached because the Resize and Paint handlers
        /// use it as soon as they fire.
        /// </summary>
        public GLControl2()
        {
            GLProp = new GLProperties(this);
            InitializeComponent();
            Resize += GLControl2_Resize;
            MouseMove += GLControl2_MouseMove;
            MouseDown += GLControl2_MouseDown;
            MouseUp += GLControl2_MouseUp;
            Paint += GLControl2_Paint;
        }

        public bool DrawCube
        {
            get
            {
                return drawCube;
            }
            set
            {
                drawCube = value;
            }
        }
        public bool AnimZoom
        {
            get
            {
                return animZoom;
            }

            set
            {
                animZoom = value;
            }
        }

        bool handleWheel = false;
        /// <summary>
        /// The setter attaches or detaches the wheel handler. In the designer it only stores the
        /// flag.
        /// </summary>
        public bool HandleWheel
        {
            get
            {
                return handleWheel;
            }
            set
            {
                handleWheel = value;
                if (DesignMode)
                    return;
                if (handleWheel)
                    MouseWheel += GLControl_MouseWheel;
                else
                    MouseWheel -= GLControl_MouseWheel;
            }
        }

        [DefaultValue(false)]
        public bool WheelReverse
        {
            get
            {
                return wheelReverse;
            }
            set
            {
                wheelReverse = value;
            }
        }

        [DefaultValue(true)]
        public bool CleverRotate
        {
            get
            {
                return cleverRotate;
            }
            set
            {
                cleverRotate = value;
            }
        }

        /// <summary>
        /// Values at or below 0.01 are ignored and the previous ratio is kept. The default 0.15
        /// gives a zoom factor of 1.15 or 0.85 per wheel event.
        /// </summary>
        public float WheelRatio
        {
            get
            {
                return wheelRatio;
            }
            set
            {
                if (value > 0.01f)
                    wheelRatio = value;
            }
        }

        public UCSTypes ColorUcs
        {
            get
            {
                return colorucs;
            }
            // An unchanged value returns early, so no redraw happens. Switching to None needs a
            // full Draw3D to remove the indicator. Otherwise only the indicator is drawn into the
            // back buffer and swapped, without redrawing the scene.
            set
            {
                if (colorucs == value)
                    return;
                colorucs = value;
                if (DesignMode)
                    return;
                MakeCurrent();
                if (ColorUcs == UCSTypes.None)
                {
                    Draw3D();
                    return;
                }
                GLProp.DrawUCS((ColorUcs == UCSTypes.Color));
                PresentFrame();
            }
        }

        /// <summary>
        /// Set on a press the cube does not take, and cleared on release. Drag handling in
        /// MouseMove acts only while it is true.
        /// </summary>
        bool mouseIsDown = false;
        /// <summary>
        /// Cleared by every Draw3D and set by the paint handler after its own full redraw.
        /// </summary>
        bool paintedOnce = false;
        /// <summary>
        /// World point picked at the viewport centre when a rotate-mode press starts. With
        /// cleverRotate, each orbit step calls KeepPointAt to hold this point at
        /// rotateCenterScreen.
        /// </summary>
        Vec3 rotateCenter;
        Vec2 rotateCenterScreen;

        public static bool SelectGraphicsMode = true;
        // Mono has no WPF: a field of a WPF type would stop GLControl2 from loading, so the bitmap is
        // kept in its own small class, which is loaded only when GenerateBitmapImage runs.
        class WpfBitmap { internal System.Windows.Media.Imaging.WriteableBitmap Value; }
        WpfBitmap wpfBitmap;
        /// <summary>
        /// The wrapper is created on the first assignment. Until then the getter returns null,
        /// which makes GenerateBitmapImage build a new bitmap.
        /// </summary>
        System.Windows.Media.Imaging.WriteableBitmap screenBitmap
        {
            get { return wpfBitmap == null ? null : wpfBitmap.Value; }
            set
            {
                if (wpfBitmap == null)
                    wpfBitmap = new WpfBitmap();
                wpfBitmap.Value = value;
            }
        }

        /// <summary>
        /// Keeps one WriteableBitmap per client size. The first call, or a call after a resize,
        /// builds it from a converted screenshot. Later calls copy new pixels into the same
        /// instance, so callers holding the returned object see it update.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource GenerateBitmapImage()
        {
            if (screenBitmap == null || screenBitmap.PixelWidth != ClientSize.Width || screenBitmap.PixelHeight != ClientSize.Height)
            {
                screenBitmap =
                    new System.Windows.Media.Imaging.WriteableBitmap(new System.Windows.Media.Imaging.FormatConvertedBitmap(GLBitmap.BitmapToImageSource(GrabScreenshot()), System.Windows.Media.PixelFormats.Bgra32, null, 0));
            }
            else
            {
                using (Bitmap shot = GrabScreenshot())
                {
                    // Asking a 24bpp bitmap for Format32bppArgb makes GDI+ hand back converted
                    // pixels in B,G,R,A byte order. That matches the Bgra32 WriteableBitmap, so
                    // stride and layout can be copied straight across.
                    System.Drawing.Imaging.BitmapData shotData = shot.LockBits(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height),
                                              System.Drawing.Imaging.ImageLockMode.ReadOnly,
                                              System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    screenBitmap.WritePixels(new System.Windows.Int32Rect(0, 0, ClientSize.Width, ClientSize.Height), shotData.Scan0, shotData.Stride * ClientSize.Height, shotData.Stride);
                    shot.UnlockBits(shotData);
                }
                // Marking the whole client area dirty makes WPF pick up the pixels just written.
                screenBitmap.Lock();
                screenBitmap.AddDirtyRect(new System.Windows.Int32Rect(0, 0, ClientSize.Width, ClientSize.Height));
                screenBitmap.Unlock();
            }

            return screenBitmap;
        }

        /// <summary>
        /// Reads the current GL read buffer into a new bitmap. The caller owns and must dispose it.
        /// GDI+ 24bpp stores bytes as B,G,R with rows padded to 4 bytes, which matches ReadPixels
        /// with Bgr and GL's default pack alignment of 4.
        /// </summary>
        public Bitmap GrabScreenshot()
        {
            Bitmap screenshot = new Bitmap(ClientSize.Width, ClientSize.Height);
            System.Drawing.Imaging.BitmapData BmData = screenshot.LockBits(ClientRectangle,
                                              System.Drawing.Imaging.ImageLockMode.WriteOnly,
                                              System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            GL.ReadPixels(0, 0, ClientSize.Width, ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, BmData.Scan0);

            screenshot.UnlockBits(BmData);

            // GL returns rows bottom-up. Rotate180FlipX is the same as a vertical flip, which puts
            // the top row first as GDI+ expects.
            screenshot.RotateFlip(RotateFlipType.Rotate180FlipX);

            return screenshot;
        }

        /// <summary>
        /// Skips the switch when there is no context or it is already current, so it is cheap to
        /// call at the start of every drawing path.
        /// </summary>
        public void MakeCurrent()
        {
            if (DesignMode)
                return;
            if (Context != null)
            {
                if (!Context.IsCurrent)
                {
                    base.MakeCurrent();
                }
            }
        }

        private void GLControl2_MouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            mouseIsDown = false;
        }

        /// <summary>
        /// The viewport must match the new size before redrawing, or the scene would render at the
        /// old size.
        /// </summary>
        private void GLControl2_Resize(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            GLProp.UpdateViewPort();
            Draw3D();
        }

        public void SetZRotate(bool value)
        {
            GLProp.ZRotate = value;
        }

        /// <summary>
        /// ModifierKeys must equal Control exactly, so Ctrl+Shift or Ctrl+Alt does not enter rotate
        /// mode.
        /// </summary>
        private bool IsRotateMode()
        {
            return Rotate3dEnabled || (ModifierKeys == Keys.Control);
        }

        private void GLControl2_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            MakeCurrent();
            GLProp.Cs2Gl(new Vec3(e.X, e.Y, 0), 2);

            // Find 3d point at cursor
            Vec3 hit;
            GLProp.Find3DInt(e.X, e.Y, new Plane(new Vec3(0, 0, 1), 0), out hit);

            GLProp.Cs2Gl(new Vec3(2, 3, 0), 1);
            // The cube highlights under the cursor, and Refresh repaints only when CubeHover
            // reports that the highlight changed.
            if (DrawCube)
            {
                bool changed;
                GLProp.CubeHover(new Vec2(e.X, e.Y), 0, out changed, false);
                if (changed)
                    Refresh();
            }

            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (mouseIsDown && this.PressedButtonOnMouseMoveEnabled)
                    {
                        if (IsRotateMode())
                        {
                            // In 3D, the drag is scaled by the control size, so a drag across the
                            // full width passes 1.0 to Orbit. For example, 100 px to the right on
                            // an 800 px control gives dx = -0.125. In WorkXY mode a rotate drag
                            // pans instead.
                            if (!GLProp.WorkXY)
                            {
                                double dx = -((double)(e.X - lastMousePos.X));
                                double dy = e.Y - lastMousePos.Y;
                                GLProp.Orbit(dx / (double)base.Width, dy / (double)base.Height, 3.0);
                                if (cleverRotate)
                                    GLProp.KeepPointAt(rotateCenterScreen.Xi, rotateCenterScreen.Yi, rotateCenter);
                                Draw3D();
                            }
                            else
                            {
                                GLProp.PanToAnchor(e.X, e.Y);
                                Draw3D();
                            }
                        }
                    }
                    break;

                // Right and middle drags pan whether or not rotate mode is active.
                case MouseButtons.Right:
                case MouseButtons.Middle:
                    if (mouseIsDown && this.PressedButtonOnMouseMoveEnabled)
                    {
                        GLProp.PanToAnchor(e.X, e.Y);
                        Draw3D();
                    }
                    break;
            }
            // Updated after the switch so the next move measures its delta from this event.
            lastMousePos.X = e.X;
            lastMousePos.Y = e.Y;
            if (MouseMove2 != null)
                MouseMove2(this, e, hit);
        }

        private void GLControl2_MouseDown(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            // A press on the cube changes the view and returns without setting mouseIsDown, so no
            // drag follows. If the second vector is non-zero, the pair is passed to
            // SetViewDirection. Otherwise the first vector's X picks the action: 11 shows the
            // Special1 view, -10 and 10 turn the up vector a quarter turn in opposite directions
            // about Eye2Obj while keeping the eye position, and any other value just takes the
            // click.
            if (DrawCube)
            {
                Vec3[] cubeHit = GLProp.NavCubeHit(new Vec2((double)e.X, (double)e.Y));
                if (cubeHit != null)
                {
                    GLProperties.SaveInfo viewBefore = GLProp.SaveMatrices();
                    if (cubeHit[1] != Vec3.Vec0)
                    {
                        GLProp.SetViewDirection(cubeHit[0], cubeHit[1]);
                        AnimateView(viewBefore);
                        return;
                    }
                    if (cubeHit[0].X == 11)
                    {
                        SetView(GLProperties.CamPosDfn.Special1, false);
                        return;
                    }
                    if (cubeHit[0].X == -10)
                    {
                        Vec3 upVector = GLProp.v.UpVector;
                        Vec3 rotatedUp = upVector.Rotate(Math.PI / 2, GLProp.v.Eye2Obj);
                        GLProp.SetViewDirection(GLProp.v.EyePos, rotatedUp);
                        AnimateView(viewBefore);
                        return;
                    }
                    if (cubeHit[0].X == 10)
                    {
                        Vec3 upVector = GLProp.v.UpVector;
                        Vec3 rotatedUp = upVector.Rotate(-Math.PI / 2, GLProp.v.Eye2Obj);
                        GLProp.SetViewDirection(GLProp.v.EyePos, rotatedUp);
                        AnimateView(viewBefore);
                        return;
                    }
                    return;
                }
            }
            mouseIsDown = true;
            lastMousePos.X = e.X;
            lastMousePos.Y = e.Y;
            mouseDownPos = lastMousePos;
            // SetAnchor records the press point that the PanToAnchor calls during the drag work
            // from.
            mouseDownView = GLProp.SaveMatrices();
            GLProp.SetAnchor(e.X, e.Y);
            // Find 3d point at cursor
            Vec3 hit;
            GLProp.Find3DInt(e.X, e.Y, new Plane(new Vec3(0, 0, 1), 0), out hit);
            if (MouseDown2 != null)
                MouseDown2(this, e, hit);

            // The rotate centre is found only if rotate mode is active at the press. Pressing Ctrl
            // later in the same drag orbits with the centre from an earlier press.
            if (IsRotateMode())
                FindRotateCenter();
        }

        /// <summary>
        /// Picks the world point under the viewport centre (integer halves of width and height) and
        /// stores where Cs2Gl places it on screen. Clever rotation keeps that point fixed there.
        /// </summary>
        private void FindRotateCenter()
        {
            this.rotateCenter = GLProp.Pick3D(GLProp.ViewPort[2] / 2, GLProp.ViewPort[3] / 2); // view ortasi
            Vec3 vec = GLProp.Cs2Gl(rotateCenter, 1);
            this.rotateCenterScreen = new Vec2((double)vec.X, (double)vec.Y);
        }


        /// <summary>
        /// Paints after a Draw3D trigger one full redraw. Later paints only present the existing
        /// frame, which avoids re-rendering the scene on every Paint.
        /// </summary>
        private void GLControl2_Paint(object sender, PaintEventArgs e)
        {
            if (DesignMode)
                return;
            if (DrawAllOnPaint && !this.paintedOnce)
            {
                Draw3D();
                this.paintedOnce = true;
                return;
            }
            PresentFrame();
        }


        //-----fit
        private double GetFitRadius(out Vec3 center)
        {
            // Returns the largest distance from the object box centre to its eight corners,
            // enlarged by 5%. For box (0,0,0)-(2,2,1) the centre is (1,1,0.5), the corner distance
            // is 1.5, and the result is 1.575.
            Vec3[] objBox = GLProp.v.ObjBox;
            Vec3 boxCenter = (objBox[1] + objBox[0]) * 0.5;
            center = boxCenter;

            Vec3 d0 = boxCenter - new Vec3(objBox[0].X, objBox[0].Y, objBox[0].Z);
            Vec3 d1 = boxCenter - new Vec3(objBox[1].X, objBox[0].Y, objBox[0].Z);
            Vec3 d2 = boxCenter - new Vec3(objBox[1].X, objBox[1].Y, objBox[0].Z);
            Vec3 d3 = boxCenter - new Vec3(objBox[0].X, objBox[1].Y, objBox[0].Z);
            Vec3 d4 = boxCenter - new Vec3(objBox[0].X, objBox[0].Y, objBox[1].Z);
            Vec3 d5 = boxCenter - new Vec3(objBox[1].X, objBox[0].Y, objBox[1].Z);
            Vec3 d6 = boxCenter - new Vec3(objBox[1].X, objBox[1].Y, objBox[1].Z);
            Vec3 d7 = boxCenter - new Vec3(objBox[0].X, objBox[1].Y, objBox[1].Z);
            double radius = Math.Max(d0.Length,
                                        Math.Max(d1.Length,
                                        Math.Max(d2.Length,
                                        Math.Max(d3.Length,
                                        Math.Max(d4.Length,
                                        Math.Max(d5.Length,
                                        Math.Max(d6.Length, d7.Length)))))));
            radius *= 1.05;
            return radius;
        }

        /// <summary>
        /// Without AnimZoom, or when the view did not change, it draws once. Otherwise it
        /// interpolates from saveInfo (the old view) to the camera now loaded, which is restored
        /// exactly on the last step.
        /// </summary>
        private void AnimateView(GLProperties.SaveInfo saveInfo)
        {
            if (!AnimZoom)
            {
                Draw3D();
                return;
            }
            GLProperties.SaveInfo currentView = GLProp.SaveMatrices();
            if (saveInfo == currentView)
            {
                Draw3D();
                return;
            }
            int steps = 1000;
            int durationMs = 1000;
            // Linear progress values from 0 to 1 in 1001 entries, indexed by step.
            double[] ratios = new double[steps + 1];
            int i;
            for (i = 0; i <= steps; i++)
                ratios[i] = (double)((double)i / (double)steps);
            // When switching between 2D and 3D, progress is raised to the power 1 / box diagonal.
            // A diagonal of 10 turns 0.5 into about 0.933, so most of the change happens early.
            // Going into 3D mirrors the curve as 1 - (1 - t)^e, so most of the change happens late
            // instead.
            if (GLProp.WorkXY != saveInfo.WorkXY)
            {
                Vec3 boxDiagonal = GLProp.v.ObjBox[1] - GLProp.v.ObjBox[0];
                double exponent = boxDiagonal.Length;
                exponent = 1.0 / exponent;
                for (i = 0; i <= steps; i++)
                    ratios[i] = Math.Pow(ratios[i], exponent);
                if (!GLProp.WorkXY)
                {
                    double[] reversed = new double[steps + 1];
                    for (i = 0; i <= steps; i++)
                        reversed[steps - i] = 1.0 - ratios[i];
                    ratios = reversed;
                }
            }
            bool flipAround = false;
            // If the up vectors differ by less than pi/100 radians (about 1.8 degrees) and the
            // view directions are within that of opposite, flipAround is set. There is no single
            // in-between direction for opposite vectors, so the eye is swung about the old up axis
            // instead.
            double angle = Vec3.AngleInRad(saveInfo.Up, currentView.Up);
            if (angle < 0.031415926535897934)
            {
                angle = Math.Abs(Vec3.AngleInRad(saveInfo.Eye - saveInfo.Target, currentView.Eye - currentView.Target) - Math.PI);
                flipAround = (angle < 0.031415926535897934);
            }
            // Step follows elapsed time, so the animation lasts about 1000 ms however slow drawing
            // is. At 250 ms the loop jumps to step 250. The loop's own increment still advances at
            // least one step per frame. A TickCount wrap (now below start) jumps straight to the
            // end.
            int startTime = Environment.TickCount;
            for (int step = 0; step <= steps; step++)
            {
                int now = Environment.TickCount;
                if (now < startTime)
                {
                    step = steps;
                }
                else
                {
                    int elapsed = now - startTime;
                    int target = (int)((float)elapsed / (float)durationMs * (float)steps);
                    if (target > step)
                        step = target;
                    if (step > steps)
                        step = steps;
                }
                if (step == steps)
                {
                    GLProp.LoadMatrices(currentView);
                }
                else
                {
                    GLProperties.SaveInfo interpolated = GLProperties.SaveInfo.Orantila(currentView, saveInfo, ratios[step]);
                    if (!currentView.WorkXY && !saveInfo.WorkXY)
                    {
                        Vec3 eyeVec;
                        Vec3 axisVec;
                        if (flipAround)
                        {
                            axisVec = saveInfo.Up;
                            eyeVec = saveInfo.Eye.Rotate(Math.PI * ratios[step], saveInfo.Up);
                        }
                        else
                        {
                            axisVec = Vec3.AraVecBul(saveInfo.Up, currentView.Up, ratios[step], true);
                            eyeVec = Vec3.AraVecBul(saveInfo.Eye, currentView.Eye, ratios[step], true);
                        }
                        // The eye distance is interpolated linearly and applied to the
                        // interpolated direction. Going from length 10 to 20 at ratio 0.25 gives
                        // 12.5.
                        double length = ((double)saveInfo.Eye.Length * (1.0 - ratios[step])) + (ratios[step] * (double)currentView.Eye.Length);
                        eyeVec.Normalise();
                        eyeVec *= length;
                        interpolated.Eye = eyeVec;
                        interpolated.Up = axisVec;
                        GLProp.LoadMatrices(interpolated);
                        GLProp.FixCamera(true);
                    }
                    else
                    {
                        GLProp.LoadMatrices(interpolated);
                    }
                }
                Draw3D();
            }
        }

        private void ZoomToRectAnimated(double x1, double y1, double x2, double y2)
        {
            ZoomToRect(x1, y1, x2, y2, true);
        }

        //-----ResizeFormat
        private void ZoomToRect(double x1, double y1, double x2, double y2, bool animate)
        {
            if (x1 == x2 || y1 == y2)
                return;
            if (x1 > x2)
                MyM.swap(ref x1, ref x2);
            if (y1 > y2)
                MyM.swap(ref y1, ref y2);
            double width = (double)base.Width;
            double height = (double)base.Height;
            double rectWidth = x2 - x1;
            double rectHeight = y2 - y1;
            double scaleX = rectWidth / width;
            double scaleY = rectHeight / height;
            GLProperties.SaveInfo viewBefore = GLProp.SaveMatrices();
            if (scaleX > scaleY)
            {
                if (scaleX < 1E-10 || scaleX > 1E+10)
                    return;
                rectHeight = scaleX * height;
                GLProp.Set2DScale(scaleX);
            }
            else
            {
                if (scaleY < 1E-10 || scaleY > 1E+10)
                    return;

                rectWidth = scaleY * width;
                GLProp.Set2DScale(scaleY);
            }
            GLProp.Set2DCenterX((x1 + x2) / 2);
            GLProp.Set2DCenterY((y1 + y2) / 2);
            if (animate)
                AnimateView(viewBefore);
        }

        public void ZoomAll()
        {
            ZoomAll(true);
        }

        /// <summary>
        /// In WorkXY mode this zooms to the object box's X/Y extent plus 1% per side: X from 0 to
        /// 200 becomes -2 to 202. In 3D it resets rotation to identity, fits to the box, and
        /// animates only when ReDraw is true.
        /// </summary>
        public void ZoomAll(bool ReDraw)
        {
            MakeCurrent();
            if (GLProp.WorkXY)
            {
                Vec3[] objBox = GLProp.v.ObjBox;
                double marginX = (objBox[1].X - objBox[0].X) * 0.01;
                double marginY = (objBox[1].Y - objBox[0].Y) * 0.01;
                ZoomToRect((double)objBox[0].X - marginX, (double)objBox[0].Y - marginY, (double)objBox[1].X + marginX, (double)objBox[1].Y + marginY, ReDraw);
                return;
            }
            GLProperties.SaveInfo viewBefore = GLProp.SaveMatrices();
            GLProp.SetRotation(Matrix4.Identity);
            FitView(GLProperties.CamPosDfn.None);
            if (ReDraw)
                AnimateView(viewBefore);

        }

        /// <summary>
        /// Fits the camera to the sphere from GetFitRadius, using the control's size in pixels.
        /// </summary>
        private void FitView(GLProperties.CamPosDfn camPos)
        {
            Vec3 center;

            GLProp.Fit((double)base.Width, (double)base.Height, GetFitRadius(out center), center, camPos);
        }

        /// <summary>
        /// Each branch resets the camera, sets WorkXY, and fits. Switch2D3D toggles the mode and
        /// fits with Top, and the default branch fits with the given flag. The parameter named
        /// ZoomAll hides the method, hence this.ZoomAll. The result is always 0.
        /// </summary>
        public int SetView(GLProperties.CamPosDfn Flag, bool ZoomAll)
        {

            GLProperties.SaveInfo viewBefore = GLProp.SaveMatrices();
            switch (Flag)
            {
                case GLProperties.CamPosDfn.Plan2D:
                    GLProp.Reset();
                    GLProp.WorkXY = true;
                    FitView(GLProperties.CamPosDfn.None);
                    if (ZoomAll)
                        this.ZoomAll(false);
                    break;

                case GLProperties.CamPosDfn.Pers3D:
                    GLProp.Reset();
                    GLProp.WorkXY = false;
                    FitView(GLProperties.CamPosDfn.None);
                    if (ZoomAll)
                        this.ZoomAll(false);
                    break;

                case GLProperties.CamPosDfn.Switch2D3D:
                    GLProp.Reset();
                    GLProp.WorkXY = !GLProp.WorkXY;
                    FitView(GLProperties.CamPosDfn.Top);
                    if (ZoomAll)
                        this.ZoomAll(false);
                    break;

                default:
                    GLProp.Reset();
                    GLProp.WorkXY = false;
                    FitView(Flag);
                    if (ZoomAll)
                        this.ZoomAll(false);

                    break;
            }
            AnimateView(viewBefore);
            return 0;
        }

        /// <summary>
        /// Public so it can be attached to other controls. Events from those controls are handled
        /// even when handleWheel is false. Math.Sign ignores notch size, so each event zooms by the
        /// same factor, and WheelReverse swaps zoom in and out.
        /// </summary>
        public void GLControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            if ((!handleWheel) && (sender == this))
                return;
            float factor = 1.0f + wheelRatio * Math.Sign(e.Delta) * ((WheelReverse) ? -1 : 1);
            if (GLProp.WorkXY)
            {
                GLProp.SetAnchor(e.X, e.Y);
                GLProp.Zoom(factor);
                GLProp.PanToAnchor(e.X, e.Y);
            }
            else
            {
                // In 3D the anchor is reset only when the cursor moved since the last wheel event,
                // so repeated scrolling at one spot keeps the first anchor.
                if ((lastWheelPos.X != e.X) || (lastWheelPos.Y != e.Y))
                {
                    GLProp.SetAnchor(e.X, e.Y);
                }
                GLProp.Zoom(factor);
                GLProp.FixCamera(false);
                GLProp.PanToAnchor(e.X, e.Y);
            }
            Draw3D();
            lastWheelPos.X = e.X;
            lastWheelPos.Y = e.Y;
        }

        bool restoreGLState = false;

        public void Draw3D()
        {
            if (DesignMode)
                return;

            if (DisableDraw)
                return;
            MakeCurrent();
            // When the flag is set, restores the fixed-function state the scene draws with, then
            // clears the flag.
            if (this.restoreGLState)
            {
                GL.ShadeModel(ShadingModel.Smooth);
                GL.Enable(EnableCap.AlphaTest);
                GL.Enable(EnableCap.DepthTest);
                GL.Enable(EnableCap.ColorMaterial);
                GL.Enable(EnableCap.Normalize);
                GL.Enable(EnableCap.PolygonOffsetLine);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcColor);
                GL.LineWidth(1);
                restoreGLState = false;
            }
            // Marks the frame as drawn from code, so the next Paint redraws once (see the paint
            // handler).
            paintedOnce = false;
            float z1 = this.Width;
            float z2 = this.Height;
            float z3 = 100;
            // The camera is saved so the background can be drawn with identity projection and an
            // orthographic model matrix sized to the control in pixels, then restored.
            GLProperties.SaveInfo savedView = GLProp.SaveMatrices();
            GLProp.ProjMat = Matrix4.Identity;
            GLProp.ModelMat = Matrix4.Identity;
            // Setup parallel projection
            GL.Disable(EnableCap.Lighting);
            GL.Disable(EnableCap.ColorMaterial);
            GL.Disable(EnableCap.DepthTest);
            GL.Disable(EnableCap.LineSmooth);
            float left = -z1 / 2f;
            float right = z1 / 2f;
            GLProp.ModelMat = Matrix4.Ortho(left, right, -z2 / 2f, z2 / 2f, -10, 10);
            // Scaling Z to 0 before the orthographic step flattens the quad's z = 100 to 0.
            // Otherwise it would fall outside the -10 to 10 depth range and be clipped.
            Matrix4 matrix4 = Matrix4.CreateScale(1, 1, 0);
            GLProp.ModelMat = matrix4 * GLProp.ModelMat;
            GLProp.MatrixToGL();
            Color c1 = GLProp.BackColAlt; Color c2 = GLProp.BackColUst;
            if (this.ColorUcs == UCSTypes.BlckWht)
            {
                // Blends each channel 95% original and 5% toward 180, then clamps to 0-255. R=0
                // becomes 9 and R=255 becomes 251.
                double mix = 0.05; double keep = 1 - mix;int r = (int)((c1.R * keep) + (180 * mix));
                int g = (int)((c1.G * keep) + (180 * mix)); int bl = (int)((c1.B * keep) + (180 * mix));
                if (r > 255)
                {
                    r = 255;
                }
                if (r < 0)
                {
                    r = 0;
                }
                if (g > 255)
                {
                    g = 255;
                }
                if (g < 0)
                {
                    g = 0;
                }
                if (bl > 255)
                {
                    bl = 255;
                }
                if (bl < 0)
                {
                    bl = 0;
                }
                c1 = Color.FromArgb(r, g, bl);
                r = (int)((c2.R * keep) + (180 * mix));
                g = (int)((c2.G * keep) + (180 * mix));
                bl = (int)((c2.B * keep) + (180 * mix));
                if (r > 255)
                {
                    r = 255;
                }
                if (r < 0)
                {
                    r = 0;
                }
                if (g > 255)
                {
                    g = 255;
                }
                if (g < 0)
                {
                    g = 0;
                }
                if (bl > 255)
                {
                    bl = 255;
                }
                if (bl < 0)
                {
                    bl = 0;
                }
                c2 = Color.FromArgb(r, g, bl);
            }
            // The bottom edge uses BackColAlt and the top edge BackColUst, giving a vertical
            // gradient across the whole control.
            GL.Color3(c1);
            GL.Begin(BeginMode.Quads);
            GL.Vertex3(left, -z2 / 2, z3);
            GL.Vertex3(right, -z2 / 2, z3);
            GL.Color3(c2);
            GL.Vertex3(right, z2 / 2, z3);
            GL.Vertex3(left, z2 / 2, z3);
            GL.End();
            GLProp.LoadMatrices(savedView);
            GL.Enable(EnableCap.DepthTest);
            // Only depth is cleared. The background quad already covers every colour pixel, and
            // depth testing was off while it was drawn.
            GL.Clear(ClearBufferMask.DepthBufferBit);
            if (GLPolyOffset > 0)
            {
                GL.Enable(EnableCap.PolygonOffsetFill);
                GL.PolygonOffset(0, GLPolyOffset);
            }
            else
            {
                GL.Disable(EnableCap.PolygonOffsetFill);
            }
            // Drawing order is shadow, model, axis indicator, cube, then swap, so later layers
            // draw over earlier ones.
            if (this.DrawShadowEvent != null)
            {
                DrawShadowEvent(this, null);
            }
            if (this.DrawModelEvent != null)
            {
                GLProp.MatrixToGL();
                DrawModelEvent(this, null);
            }
            if (this.ColorUcs != UCSTypes.None)
            {
                GLProp.DrawUCS(ColorUcs == UCSTypes.Color);
            }
            if (DrawCube)
                GLProp.DrawNavCube(0,false);
            PresentFrame();
        }

        /// <summary>
        /// Swaps without redrawing. Whatever is in the back buffer is shown.
        /// </summary>
        private void PresentFrame()
        {
            if (DesignMode)
                return;
            MakeCurrent();
            SwapBuffers();
        }

        public void ResetView(GLProperties.CamPosDfn View4_3D)
        {
            ResetView(true, View4_3D);
        }

        /// <summary>
        /// In 3D it first fits to the given camera position, then runs ZoomAll. ReDraw decides
        /// whether ZoomAll animates.
        /// </summary>
        public void ResetView(bool ReDraw, GLProperties.CamPosDfn View4_3D)
        {

            if (!GLProp.WorkXY)
                FitView(View4_3D);
            ZoomAll(ReDraw);
        }

        /// <summary>
        /// Takes two screen points in any order and returns on a zero-width or zero-height box. The
        /// larger size ratio sets the zoom: a 200x100 box on 800x600 gives max(0.25, 0.167) = 0.25.
        /// The box midpoint is then panned to the control centre, and the change is animated.
        /// </summary>
        public void ZoomWin(Point z1, Point z2)
        {
            if (z1.X == z2.X || z1.Y == z2.Y)
                return;
            if (z1.X > z2.X)
            {
                int tmp = z1.X;
                z1.X = z2.X;
                z2.X = tmp;
            }
            if (z1.Y > z2.Y)
            {
                int tmp = z1.Y;
                z1.Y = z2.Y;
                z2.Y = tmp;
            }
            Point midPoint = MyM.OrtaNokta(z1, z2);
            GLProp.SetAnchor(midPoint.X, midPoint.Y);
            double scale = Math.Max(((double)(z2.X - z1.X)) / ((double)base.Width), ((double)(z2.Y - z1.Y)) / ((double)base.Height));
            GLProperties.SaveInfo viewBefore = GLProp.SaveMatrices();
            if (GLProp.WorkXY)
            {
                GLProp.Set2DScale(GLProp.Get2DScale() * scale);
            }
            else
            {
                GLProp.Zoom(scale);
            }
            GLProp.PanToAnchor(base.Width / 2, base.Height / 2);

            AnimateView(viewBefore);
        }

        /// <summary>
        /// Copies the camera and object box into another GLProperties. Neither view is redrawn.
        /// </summary>
        public void CopyGLViewTo(GLProperties target)
        {
            target.LoadMatrices(GLProp.SaveMatrices());
            target.v.ChangeObjBox(GLProp.v.ObjBox);
        }

        //----Rotate
        public void RotateView(double dx, double dy, bool ReDraw)
        {
            GLProp.Orbit((double)dx / (double)base.Width, (double)dy / (double)base.Height, 1);
            if (ReDraw)
                Draw3D();
        }

        private void InitializeComponent()
        {

            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            Name = "GLControl2";
            Load += GLControl2_Load;
            ResumeLayout(false);
        }

        private void GLControl2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates a maximized form with a new control docked to fill it. The caller shows the form
        /// and uses the control returned through gl.
        /// </summary>
        public static Form NewGlForm(out GLControl2 gl)
        {
            Form form = new Form();
            form.WindowState = FormWindowState.Maximized;
            gl = new GLControl2();
            form.Controls.Add(gl);
            gl.Dock = DockStyle.Fill;
            return form;
        }

        /// <summary>
        /// Defaults behind the properties. cleverRotate true and wheelReverse false match their
        /// DefaultValue attributes.
        /// </summary>
        bool cleverRotate = true;
        float wheelRatio = 0.15f;
        bool wheelReverse;
        bool drawCube = false;
        bool animZoom = false;
    }
}

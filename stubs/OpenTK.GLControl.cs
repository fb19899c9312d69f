// Stands in for OpenTK.GLControl (package OpenTK.GLControl, not served here): a UserControl that
// owns an OpenGL context made through OpenTK 2.0 on its own window (X11 through Mono's XplatUIX11,
// WGL on Windows). Only the members Istinat uses; the handle and the context are made on first use.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        IGraphicsContext context;
        IWindowInfo windowInfo;
        GraphicsMode format;
        bool? initialVsync;
        bool resizeEventSuppressed;

        public GLControl()
            : this(GraphicsMode.Default)
        {
        }

        public GLControl(GraphicsMode mode)
        {
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
            format = mode;
        }

        public IGraphicsContext Context
        {
            get
            {
                ValidateState();
                return context;
            }
        }

        public bool VSync
        {
            get
            {
                if (!IsHandleCreated)
                    return initialVsync ?? false;
                ValidateState();
                return context.VSync;
            }
            set
            {
                if (!IsHandleCreated)
                {
                    initialVsync = value;
                    return;
                }
                ValidateState();
                context.VSync = value;
            }
        }

        public void MakeCurrent()
        {
            ValidateState();
            context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            ValidateState();
            context.SwapBuffers();
        }

        void ValidateState()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            if (!IsHandleCreated)
                CreateControl();
            if (!IsHandleCreated)
                CreateHandle();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (context != null)
                context.Dispose();
            if (windowInfo != null)
                windowInfo.Dispose();
            windowInfo = CreateWindowInfo();
            context = new GraphicsContext(format, windowInfo);
            context.MakeCurrent(windowInfo);
            context.LoadAll();
            if (initialVsync.HasValue)
            {
                context.VSync = initialVsync.Value;
                initialVsync = null;
            }
            base.OnHandleCreated(e);
            if (resizeEventSuppressed)
            {
                OnResize(EventArgs.Empty);
                resizeEventSuppressed = false;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            if (windowInfo != null)
            {
                windowInfo.Dispose();
                windowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context == null)
            {
                resizeEventSuppressed = true;
                return;
            }
            context.Update(windowInfo);
            base.OnResize(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (context != null)
                context.Update(windowInfo);
            base.OnParentChanged(e);
        }

        IWindowInfo CreateWindowInfo()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return Utilities.CreateWindowsWindowInfo(Handle);
            Type xplatui = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            IntPtr display = (IntPtr)xplatui.GetField("DisplayHandle", flags).GetValue(null);
            IntPtr rootWindow = (IntPtr)xplatui.GetField("RootWindow", flags).GetValue(null);
            int screen = (int)xplatui.GetField("ScreenNo", flags).GetValue(null);
            return Utilities.CreateX11WindowInfo(display, screen, Handle, rootWindow, IntPtr.Zero);
        }
    }
}

/*
 * Renders OpenGL off screen into a Windows GDI bitmap and hands the result out as a System.Drawing
 * Bitmap, a WPF BitmapSource or a direct blit. The constructor builds a memory device context and
 * selects a 24-bit DIB section into it. It then picks a pixel format that draws to that bitmap and
 * creates a WGL context on the same device context. MakeCurrent must bind that context before any
 * output method reads the pixels. Resize rebuilds the DIB in the same device context, and Dispose
 * releases the context, the bitmap and the device context in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

//https://www.opentk.com/doc/3.x/graphics/framebuffers.html
//https://www.opentk.com/doc/chapter/1/legacyopengl
//https://stackoverflow.com/questions/18304918/is-there-any-way-to-convert-a-winforms-panel-control-to-a-object-of-type-an-open
namespace Genel
{
    public class GLBitmap : GLMatrCont, IDisposable
    {
        #region PUBLICDE
        /// <summary>
        /// Raised before the bitmap is disposed
        /// </summary>
        public delegate void beforedisposedelegate();
        /// <summary>
        /// Raised before the bitmap is disposed
        /// </summary>
        public event beforedisposedelegate BeforeDispose;
        #endregion
        #region PRIVATE
        //WGL
        public System.IntPtr hBitmap;
        /// <summary>
        /// The object that SelectObject returned when hBitmap was first selected; Dispose selects
        /// it back so hBitmap is no longer in use when it is deleted.
        /// </summary>
        public System.IntPtr hBitmapOld;
        /// <summary>
        /// Memory device context that owns both the DIB section and the pixel format used by
        /// WglCtxt.
        /// </summary>
        public System.IntPtr HandleDevCont;

        /// <summary>
        /// WGL rendering context; a zero value means it has not been created yet or has already
        /// been released.
        /// </summary>
        public System.IntPtr WglCtxt;

        private System.Windows.Media.Imaging.WriteableBitmap writeableBitmap;
        #endregion
        #region BITMAP OPERATIONS
        /// <summary>
        /// Starts every handle at zero so that a constructor failure, caught by Dispose, releases
        /// only what was actually created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //this is OFFSCREEN GL Bitmap already initialized in GLMatrCont
        public GLBitmap(int Width, int Height) : base(Width, Height)
        {
                    ////////////////////////////////
            //http://www.opentk.com/repo/OpenTK/OpenTK/Tests/Test.OpenGL/WglBitmap.cs
            hBitmap = System.IntPtr.Zero;
            hBitmapOld = System.IntPtr.Zero;
            HandleDevCont = System.IntPtr.Zero;
            WglCtxt = System.IntPtr.Zero;

            //https://github.com/mono/opentk/blob/master/Source/OpenTK/Platform/Windows/WinWglBitmap.cs
            #region "LOG"
            FileStream getLogFile = null;
            StreamWriter log = null;
            log = getLogFile == null ? null : new StreamWriter(getLogFile);
            #endregion
            // Loads opengl32.dll before any wgl or pixel format call that needs it.
            GDI.LoadLibrary("opengl32.dll");

            log_write(log, "WglCtxt: " + WglCtxt.ToString());

            DrawingCtl OA = new DrawingCtl();
            var g2 = OA.g;
            IntPtr hw = g2.GetHdc();
            HandleDevCont = GDI.CreateCompatibleDC(hw);

            log_write(log, "HandleDevCont: " + HandleDevCont.ToString());

            OA.g.ReleaseHdc();
            // The DIB section must be selected into the device context before the pixel format is
            // set, so the PFD_DRAW_TO_BITMAP format is matched against this bitmap.
            CreateBuffer(Width, Height, HandleDevCont, false, ref hBitmap, ref hBitmapOld);

            log_write(log, "hBitmap: " + hBitmap.ToString());

            GDI.PIXELFORMATDESCRIPTOR pfd = new GDI.PIXELFORMATDESCRIPTOR();
            pfd.nSize = (ushort)Marshal.SizeOf(typeof(GDI.PIXELFORMATDESCRIPTOR));
            pfd.nVersion = 1;
            pfd.dwLayerMask = GDI.PFD_LAYER_TYPES.PFD_MAIN_PLANE;
            pfd.iPixelType = GDI.PFD_PIXEL_TYPE.PFD_TYPE_RGBA;
            // The flags ask for a single-buffered format that renders into a bitmap and allows GDI
            // and OpenGL to mix on the same surface.
            pfd.dwFlags = GDI.PFD_FLAGS.PFD_DRAW_TO_BITMAP | GDI.PFD_FLAGS.PFD_SUPPORT_GDI | GDI.PFD_FLAGS.PFD_SUPPORT_OPENGL;

            // Color depths are tried in this order and the loop stops at the first one
            // SetPixelFormat accepts. A ChoosePixelFormat result of zero throws at once rather
            // than moving on to the next depth.
            byte[] colorDepths = { 24, 32, 16 };
            bool pixelSuccess = false;
            int cPixelFormat = 0;
            for (int i = 0; i < colorDepths.Length; i++)
            {
                pfd.cColorBits = colorDepths[i];

                log_write(log, "cColorBits: " + colorDepths[i].ToString());

                cPixelFormat = GDI.ChoosePixelFormat(HandleDevCont, ref pfd);
                log_write(log, "PixelFormat: " + cPixelFormat.ToString());

                if (cPixelFormat == 0)
                    throw new System.Exception("ChoosePixelFormat failed");

                pixelSuccess = GDI.SetPixelFormat(HandleDevCont, cPixelFormat, ref pfd);

                log_write(log, "SetPF: " + pixelSuccess.ToString());

                if (pixelSuccess)
                    break;
            }
            if (pixelSuccess == false)
                throw new System.Exception("SetPixelFormat failed");

            // Overwrites pfd with the description of the format that was actually applied, which
            // can differ from the requested one.
            GDI.DescribePixelFormat(HandleDevCont, cPixelFormat, pfd.nSize, ref pfd);


            // The context is tied to the pixel format of HandleDevCont, so it can only be made
            // current on that device context.
            WglCtxt = WGL.wglCreateContext(HandleDevCont);

            log_write(log, "WglCtxt: " + WglCtxt.ToString());

            if (WglCtxt == System.IntPtr.Zero)
                throw new System.Exception("OpenGL Context Error");

            //other initialisation
            LoadAll(true);
            
            #region "LOG CLOSE"
            if (log != null)
                log.Close();
            if (getLogFile != null)
                getLogFile.Close();
            #endregion
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~GLBitmap()
        {
            Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Called first so that an explicit Dispose stops the finalizer from running this code
            // again. Each handle is zeroed once released, so calling Dispose again does nothing
            // beyond raising BeforeDispose.
            GC.SuppressFinalize(this);
            if (BeforeDispose != null)
                BeforeDispose();
            if (WglCtxt != System.IntPtr.Zero)
            {
                // Unbinds whatever context is current on this thread before deleting, so the
                // context is not deleted while it is still current here.
                WGL.wglMakeCurrent(System.IntPtr.Zero, System.IntPtr.Zero);
                WGL.wglDeleteContext(WglCtxt);
                WglCtxt = System.IntPtr.Zero;
            }
            if (hBitmap != System.IntPtr.Zero)
            {
                if (HandleDevCont != System.IntPtr.Zero)
                {
                    // Puts the original object back in the device context because GDI does not
                    // delete a bitmap that is still selected.
                    GDI.SelectObject(HandleDevCont, hBitmapOld);
                }
                GDI.DeleteObject(hBitmap);
                hBitmap = System.IntPtr.Zero;
            }
            if (HandleDevCont != System.IntPtr.Zero)
            {
                GDI.DeleteDC(HandleDevCont);
                HandleDevCont = System.IntPtr.Zero;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Resize(int Width, int Height)
        {
            // A zero width or height would produce an empty DIB, so such calls are ignored and the
            // existing buffer is kept.
            if (Width == 0 || Height == 0) return;
            base.Resize(Width, Height);
            /// dikkat -> Asıl resize CreateBuffer ile gerçekleşiyor
             CreateBuffer(Width, Height, HandleDevCont, true, ref hBitmap, ref hBitmapOld);
            // Redraws into the new buffer right away so its contents match the new size.
            Draw3D(false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void MakeCurrent()
        {
            // wglMakeCurrent returns zero on failure; the exception message is in Turkish and
            // means "wglMakeCurrent error".
            if (WGL.wglMakeCurrent(HandleDevCont, WglCtxt) == 0)
            {
                throw new Exception("wglMakeCurrent hatası");
            }

        }
        #endregion
        #region LOG
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void log_write(StreamWriter log, string x)
        {
            // A null writer makes logging a no-op; each line is flushed so it reaches the file
            // even if construction throws later.
            if (log != null)
            {
                log.WriteLine(x);
                log.Flush();
            }
        }
        #endregion
        #region GDI Bitmap Operations
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Bitmap ExamplePostProcessBitmap()
        {
            Bitmap bitmap = GenerateBitmap();
            Graphics g = Graphics.FromImage(bitmap);
            Font f = new Font("Arial", 20f);
            // Environment.TickCount is appended to the text, so each call to this method draws a
            // different label.
            g.DrawString("BMP PROCESSED" + System.Environment.TickCount, f, Brushes.Black, new PointF(10f, 10f));
            g.DrawString("WD:" + Width + ", HG:" + Height, f, Brushes.Black, new PointF(10f, 40f));
            return bitmap;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // http://stackoverflow.com/questions/22997935/building-a-back-buffer-from-scratch
        public Bitmap GenerateBitmap()
        {
            // Binds the context first so that pending OpenGL output is associated with this device
            // context before the bitmap is read.
            MakeCurrent();
            if (hBitmap == IntPtr.Zero)
                return null;

            try
            {
                // If conversion throws, a blank 10x10 bitmap is returned instead. Callers then get
                // a usable Bitmap of the wrong size rather than an exception.
                return Image.FromHbitmap(hBitmap);
            }
            catch
            {
                return new Bitmap(10, 10);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Windows.Media.Imaging.BitmapSource GenerateBitmapImage()
        {
            // The GDI+ Bitmap is disposed once it is converted, because the returned BitmapSource
            // does not depend on it.
            using (Bitmap bitmap = GenerateBitmap())
                return BitmapToImageSource(bitmap);
        }

        #region "BmpToBmpSrc"
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Windows.Media.Imaging.BitmapSource BitmapToImageSource(Bitmap bitmap)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // The bitmap is encoded as BMP so the pixels pass through without any lossy
                // compression.
                bitmap.Save(memory, ImageFormat.Bmp);
                memory.Position = 0;
                System.Windows.Media.Imaging.BitmapImage bitmapimage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                // OnLoad makes EndInit decode the whole stream right away, so the image stays
                // valid after the using block disposes the MemoryStream.
                bitmapimage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();
                return bitmapimage;
            }
        }
        #endregion
        // BltBitmap to graphics
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BitBlt(System.Drawing.Graphics g)
        {
            // Copies Width by Height pixels from the origin of the memory device context to the
            // origin of the target. The HDC taken from g must be released before g can be used
            // again.
            MakeCurrent();
            // GDI kullanarak çiziyor
            IntPtr pGraph = g.GetHdc();
            GDI.BitBlt(pGraph, 0, 0, Width, Height,
                HandleDevCont, 0, 0, GDI.TernaryRasterOperations.SRCCOPY);
            g.ReleaseHdc();
        }
        #endregion
        #region INIT
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CreateBuffer(int width, int height, System.IntPtr hdc, bool recreate,
            ref System.IntPtr hBmp, ref System.IntPtr hBmpOld)
        {
            System.IntPtr hCurBmp;
            // With recreate set, the bitmaps held by the device context are released before a new
            // DIB is built. A failed DeleteObject is only reported through Arayuz.DebugSkipChk and
            // does not stop the rebuild.
            if (recreate)
            {
                hCurBmp = GDI.SelectObject(hdc, hBmp);
                if (GDI.DeleteObject(hCurBmp) == false)
                {
                    Arayuz.DebugSkipChk(1008236466u, "hBmp GDI.DeleteObject(hCurBmp)");
                }
                hCurBmp = GDI.SelectObject(hdc, hBmpOld);
                if (GDI.DeleteObject(hCurBmp) == false)
                {
                    Arayuz.DebugSkipChk(1008236466u, "hBmpOld GDI.DeleteObject(hCurBmp)");
                 }
            }
           
            GDI.BITMAPINFO bi = new GDI.BITMAPINFO();
            var bitsPerPixel = (uint)24;
            // Unpadded byte count of the pixel data at 3 bytes per pixel. For example, 100x50
            // gives 100*50*24 = 120000 bits, which is 15000 bytes. The product is computed in int,
            // so very large sizes overflow before the division.
            var imageSize = ((uint)(width * height * (int)bitsPerPixel)) / 8;
            var bmp = new GDI.BITMAPINFOHEADER();
            bmp.biSize = (uint)(Marshal.SizeOf(typeof(GDI.BITMAPINFOHEADER)));
            bmp.biWidth = width;
            // A positive height makes a bottom-up DIB, with the first row in memory being the
            // bottom of the image.
            bmp.biHeight = height;
            bmp.biPlanes = 1;
            bmp.biBitCount = 24;
            bmp.biCompression = GDI.BitmapCompressionMode.BI_RGB;
            bmp.biSizeImage = imageSize;
            bmp.biXPelsPerMeter = 2952;
            bmp.biYPelsPerMeter = 2952;
            bi.bmiHeader = bmp;
            System.IntPtr bits;
            // A usage value of 0 means DIB_RGB_COLORS. The bits pointer to the pixel memory is
            // returned but not kept.
            hBmp = GDI.CreateDIBSection(hdc, ref bi,/*iUsage*/ 0, out bits, IntPtr.Zero, 0);
            if ((int)hBmp == 0)
                throw new System.Exception("CreateDIBSection Error");
            // The previous selection is stored through the ref parameter so that Dispose can
            // restore it later.
            hBmpOld = GDI.SelectObject(hdc, hBmp);

        }
        #endregion
    }
}

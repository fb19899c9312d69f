/*
 * A Windows Forms OpenGL control built on OpenTK's GLControl that hands camera state, zooming and
 * scene setup to a GLMatrCont instance. Mouse down, move and wheel input are turned into
 * GLMatrCont calls (press point, rotate, pan, zoom). The control then redraws and re-raises the
 * input with screen and model coordinates. GL setup waits for the first Resize, which also
 * subscribes OnDrawWorld to GLMatrCont's DrawWorld. Public drawing and zoom methods call
 * MakeCurrent before delegating, and GLMatrCont can ask for the same through NeedMakeCurrent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;


namespace Genel
{
	public class GLControl3 : GLControl,IglControl
	{
		private bool initialized;

		private IContainer components;

		private GLMatrCont glMatrContValue;

		/// <summary>
		/// Gates the mouse down, move and wheel handlers, which return at once when it is false;
		/// mouse up is not gated.
		/// </summary>
		private bool pressedButtonOnMouseMoveEnabled;

		private bool cleverRotate;

		public GLMatrCont glMatrCont
		{
			get
			{
				return glMatrContValue;
			}
			set
			{
				glMatrContValue = value;
			}
		}

		public bool PressedButtonOnMouseMoveEnabled
		{
			get
			{
				return pressedButtonOnMouseMoveEnabled;
			}
			set
			{
				pressedButtonOnMouseMoveEnabled = value;
			}
		}

		public event MouseEvntDel MouseMove2;

		public event MouseEvntDel MouseDown2;

		public event drawworddelegate DrawWorld;

		public event drawworddelegate MouseUp2;

		public bool AnimZoom
		{
			get
			{
				return glMatrCont.AnimZoom;
			}
			set
			{
				glMatrCont.AnimZoom = value;
			}
		}

		public bool DisableDraw
		{
			get
			{
				return glMatrCont.DisableDraw;
			}
			set
			{
				glMatrCont.DisableDraw = value;
			}
		}

		public bool WheelReverse
		{
			get
			{
				return glMatrCont.WheelReverse;
			}
			set
			{
				glMatrCont.WheelReverse = value;
			}
		}

		public double WheelRatio
		{
			get
			{
				return glMatrCont.WheelRatio;
			}
			set
			{
				glMatrCont.WheelRatio = value;
			}
		}

		public GLControl2.UCSTypes ColorUcs
		{
			get
			{
				return glMatrCont.UCSIcon;
			}
			set
			{
				glMatrCont.UCSIcon = value;
			}
		}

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

		
		public GLControl3()
		{
			InitializeComponent();
			PressedButtonOnMouseMoveEnabled = true;
			glMatrCont = new GLMatrCont();
			MouseWheel += GLControl3_MouseWheel;
			MouseUp += GLControl3_MouseUp;
			// GLMatrCont raises NeedMakeCurrent when it needs this control's GL context to be
			// active.
			glMatrCont.NeedMakeCurrent += OnNeedMakeCurrent;
		}
		
		public static GraphicsMode SelectGraphicsMode()
		{
			bool antialiasing;
			return SelectGraphicsMode(out antialiasing);
		}

		/// <summary>
		/// Tries 32-bit then 24-bit colour with a 24-bit depth buffer, then both again with a
		/// 16-bit depth buffer. Each of these asks for no stencil and 8 samples. Only if all four
		/// throw does it use the default mode and report antialiasing as false.
		/// </summary>
		public static GraphicsMode SelectGraphicsMode(out bool antialiasing)
		{
			antialiasing = true;
			GraphicsMode result;
			try
			{
				result = new GraphicsMode(32, 24, 0, 8);
			}
			catch
			{
				try
				{
					result = new GraphicsMode(24, 24, 0, 8);
				}
				catch
				{
					try
					{
						result = new GraphicsMode(32, 16, 0, 8);
					}
					catch
					{
						try
						{
							result = new GraphicsMode(24, 16, 0, 8);
						}
						catch
						{
							result = new GraphicsMode();
							antialiasing = false;
						}
					}
				}
			}

			return result;
		}

		
		private void OnNeedMakeCurrent()
		{
			MakeCurrent();
		}
		
		private void GLControl3_MouseUp(object a, MouseEventArgs b)
		{
			if (MouseUp2 != null)
			{
				MouseUp2(a);
			}
		}
		
		private void GLControl3_Load(object a, EventArgs b)
		{
		}

		public void ZoomAll(bool ResetRotate = false)
		{
			MakeCurrent();
			glMatrCont.ZoomAll(ResetRotate);
		}
		
		/// <summary>
		/// Left empty so WinForms does not paint a background over the client area before OpenGL
		/// draws it.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		public void Draw3D()
		{
			MakeCurrent();
			glMatrCont.Draw3D(false);
		}

		
		private void GLControl3_Resize(object a, EventArgs b)
		{
			// The flag keeps InitializeGL and the DrawWorld subscription to the first resize, so
			// later resizes never add a second OnDrawWorld handler.
			if (!initialized)
			{
				initialized = true;
				glMatrCont.InitializeGL(true);
				glMatrCont.AnimZoom = false;
				glMatrCont.DrawWorld += OnDrawWorld;
			}

			// Every resize passes the new client size to GLMatrCont and redraws at that size.
			glMatrCont.Resize(ClientSize.Width, ClientSize.Height);
			Draw3D();
		}
		
		public double Cad2PixOrtho()
		{
			return glMatrCont.Cad2PixOrtho();
		}
		
		private void OnDrawWorld()
		{
			if (DrawWorld != null)
			{
				// The caller's drawing must finish before SwapBuffers, or it would not reach the
				// buffer being shown.
				DrawWorld(this);
			}

			SwapBuffers();
		}

		
		/// <summary>
		/// Reads the current context without calling MakeCurrent first. OpenGL returns rows
		/// bottom-up, so Rotate180FlipX, a vertical flip, restores top-down order. Bgr matches the
		/// byte order of Format24bppRgb.
		/// </summary>
		public Bitmap GrabScreenshot()
		{
			Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
			BitmapData bitmapData = bitmap.LockBits(ClientRectangle, ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			OpenTK.Graphics.OpenGL.GL.ReadPixels(0, 0, ClientSize.Width, ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, bitmapData.Scan0);
			bitmap.UnlockBits(bitmapData);
			bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
			return bitmap;
		}

		private void GLControl3_MouseDown(object a, MouseEventArgs b)
		{
			if (!PressedButtonOnMouseMoveEnabled)
			{
				return;
			}
			Vec2 vec = new Vec2(b.X, b.Y);
			// The press point is stored before anything else so later drag rotation and panning
			// have a start point.
			glMatrCont.AsgnMsDwnPnts(vec);
			if (MouseDown2 != null)
			{
				// VB2Model is only computed when someone subscribes to MouseDown2.
				Vec3 vec2 = glMatrCont.VB2Model(vec);
				MouseDown2(a, new WpfOglControl.MouseInfo(b), vec, vec2);
			}
		}

		private void GLControl3_MouseMove(object a, MouseEventArgs b)
		{
			if (!PressedButtonOnMouseMoveEnabled)
			{
				return;
			}
			Vec2 vec = new Vec2(b.X, b.Y);
			glMatrCont.MouseMove(vec);
			WpfOglControl.MouseInfo mouseInfo = new WpfOglControl.MouseInfo(b);
			bool left = mouseInfo.Left;
			// A left drag rotates and a middle drag pans; left wins if both are held. MouseMove2
			// is still raised on every move, hover included.
			if (left)
			{
				glMatrCont.DisplayRotate(vec.X, vec.Y);
				Draw3D();
			}
			else
			{
				bool middle = mouseInfo.Middle;
				if (middle)
				{
					glMatrCont.DisplayMove(vec);
					Draw3D();
				}
			}

			if (MouseMove2 != null)
			{
				Vec3 vec2 = glMatrCont.VB2Model(vec);
				MouseMove2(a, mouseInfo, vec, vec2);
			}
		}


		
		private void GLControl3_MouseWheel(object a, MouseEventArgs b)
		{
			if (!PressedButtonOnMouseMoveEnabled)
			{
				return;
			}
			// The raw wheel delta, usually ±120 per notch, goes to GLMatrCont.WheelZoom, and the
			// view is redrawn.
			glMatrCont.WheelZoom(b.Delta);
			Draw3D();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "GLControl3";
			Load += GLControl3_Load;
			MouseDown += GLControl3_MouseDown;
			MouseMove += GLControl3_MouseMove;
			Resize += GLControl3_Resize;
			base.ResumeLayout(false);
		}
		
		/// <summary>
		/// These explicit interface members forward to the inherited GLControl and Control methods.
		/// </summary>
		void IglControl.MakeCurrent()
		{
			MakeCurrent();
		}
		
		Graphics IglControl.CreateGraphics()
		{
			return CreateGraphics();
		}
	}
}

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using nUtil;
using nControl;


namespace nDocument {
	public partial class DocView : System.Windows.Forms.UserControl {

		static string defaultText = "";
		static bool DemoModeDefault = false;


		#region draw

		void DrawInvertedHighlight (i9MUn93j2Uy20I6xEn.KUh5lwITDIaTJaQJ6J run, bool showArrow, int start, int length, f3TNEHdEokJbL4o9XFC cache) {
			float left; float top; float bottom; float right;
			if (start == 0 && length == run.TEXT.Length) {
				left = VULwIyFQ22 + run.w9xyZLfyFQ.X;
				top = GppGBamVUA (run.dhByfqw6ed) + run.w9xyZLfyFQ.Y;
				bottom = top + ASBwCAqbpy.Olg2HYwoOO.Height;
				right = left + (cache != null ? cache.WbH07gPGBx : St0wHKS2FW (run.TEXT, ASBwCAqbpy.SQ02MeiylB, dmuw5x5mRQ).Width);
			}
			else {
				string prefix = run.TEXT.Substring (0, start);
				left = VULwIyFQ22 + run.w9xyZLfyFQ.X + St0wHKS2FW (prefix, ASBwCAqbpy.SQ02MeiylB, dmuw5x5mRQ).Width;
				top = GppGBamVUA (run.dhByfqw6ed) + run.w9xyZLfyFQ.Y;
				bottom = top + ASBwCAqbpy.Olg2HYwoOO.Height;
				right = left + St0wHKS2FW (run.TEXT.Substring (start, length), ASBwCAqbpy.SQ02MeiylB, dmuw5x5mRQ).Width;
			}
			if (showArrow) {
				float middle = (top + bottom) / 2;
				dmuw5x5mRQ.DrawLine (new Pen (Brushes.Red, 3), 5, middle, ASBwCAqbpy.LfKCPCGhwt () - 5, middle);
				Pen arrowPen;
				(arrowPen = new Pen (Brushes.Red, 8)).EndCap = LineCap.ArrowAnchor;
				dmuw5x5mRQ.DrawLine (arrowPen, ASBwCAqbpy.LfKCPCGhwt () - 5, middle, ASBwCAqbpy.LfKCPCGhwt (), middle);
				dmuw5x5mRQ.DrawLine (arrowPen, ASBwCAqbpy.LfKCPCGhwt () - 15, middle, ASBwCAqbpy.LfKCPCGhwt () - 10, middle);
			}
			Point[] corners = new Point[] {new Point ((int)left, (int)top), new Point ((int)right, (int)bottom)};
			dmuw5x5mRQ.TransformPoints (CoordinateSpace.Page, CoordinateSpace.World, corners);
			int x1 = corners[0].X, x2 = corners[1].X, y1 = corners[0].Y, y2 = corners[1].Y;
			Bitmap image = cache == null ? null : cache.fr90HkdjJF;
			if (image == null) {
				int width = x2 - x1;
				int height = y2 - y1;
				Color[,] colors = new Color[width, height];
				IntPtr hdc = dmuw5x5mRQ.GetHdc ();
				for (int row = y1; row < y2; row++) {
					for (int col = x1; col < x2; col++) {
						uint pixel = SjdGCR8Qlu (hdc, col, row);
						int red = ((int)pixel) & 0xFF;
						int green = (((int)pixel) >> 8) & 0xFF;
						int blue = (((int)pixel) >> 16) & 0xFF;
						blue = 255 - blue;
						red = 255 - red;
						colors[col - x1, row - y1] = Color.FromArgb (red, green, blue);
					}
				}
				j43GyDVCf7 (IntPtr.Zero, hdc);
				dmuw5x5mRQ.ReleaseHdc ();
				image = new Bitmap (width, height);
				Graphics imageGraphics = Graphics.FromImage (image);
				for (int row = 0; row < height; row++) {
					for (int col = 0; col < width; col++) {
						imageGraphics.FillRectangle (new SolidBrush (colors[col, row]), col, row, 1, 1);
					}
				}
				imageGraphics.Dispose ();
				if (cache != null) {
					cache.fr90HkdjJF = image;
				}
			}
			GraphicsState state = dmuw5x5mRQ.Save ();
			dmuw5x5mRQ.ResetTransform ();
			dmuw5x5mRQ.DrawImage (image, x1, y1);
			dmuw5x5mRQ.Restore (state);
		}

		internal partial class i9MUn93j2Uy20I6xEn {
			internal List<KUh5lwITDIaTJaQJ6J> Runs = new List<KUh5lwITDIaTJaQJ6J> ();
			internal Point Origin;

			static float[] cachedValues;

			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal i9MUn93j2Uy20I6xEn (DocObject document, Graphics graphics, rB85c0dsBOcdKG9Dgj8 settings, Y42U9Ygd8KkJgngOVW options) {
				aTyyebFHim (settings, graphics, document, options);
			}
		}

		static bool FindSequence (char[] pattern, ref int patternLength, char[] text, out int index) {
			int textLength = text.Length; int matched = 0;
			for (index = 0; index < textLength; index++) {
				if (pattern[matched] == text[index]) {
					if (++matched == patternLength) {
						index = index - patternLength + 1;
						return true;
					}
				} else {
					index -= matched;
					matched = 0;
				}
			}
			return false;
		}

		static char[] NormalizeChars (string text) {
			char[] chars = text.ToCharArray ();
			for (int i = chars.Length - 1; i >= 0; i--) {
				switch (chars[i]) {
					case 'Ü':
					case 'ü':
						chars[i] = 'u';
						break;
					case 'Ö':
					case 'ö':
						chars[i] = 'o';
						break;
					case 'Ğ':
					case 'ğ':
						chars[i] = 'g';
						break;
					case 'Ç':
					case 'ç':
						chars[i] = 'c';
						break;
					case 'İ':
					case 'ı':
						chars[i] = 'i';
						break;
					case 'Ş':
					case 'ş':
						chars[i] = 's';
						break;
					case 'a':
					case 'A':
						chars[i] = 'a';
						break;
					case 'b':
					case 'B':
						chars[i] = 'b';
						break;
					case 'c':
					case 'C':
						chars[i] = 'c';
						break;
					case 'd':
					case 'D':
						chars[i] = 'd';
						break;
					case 'e':
					case 'E':
						chars[i] = 'e';
						break;
					case 'f':
					case 'F':
						chars[i] = 'f';
						break;
					case 'g':
					case 'G':
						chars[i] = 'g';
						break;
					case 'h':
					case 'H':
						chars[i] = 'h';
						break;
					case 'i':
					case 'I':
						chars[i] = 'i';
						break;
					case 'j':
					case 'J':
						chars[i] = 'j';
						break;
					case 'k':
					case 'K':
						chars[i] = 'k';
						break;
					case 'l':
					case 'L':
						chars[i] = 'l';
						break;
					case 'm':
					case 'M':
						chars[i] = 'm';
						break;
					case 'n':
					case 'N':
						chars[i] = 'n';
						break;
					case 'o':
					case 'O':
						chars[i] = 'o';
						break;
					case 'p':
					case 'P':
						chars[i] = 'p';
						break;
					case 'q':
					case 'Q':
						chars[i] = 'q';
						break;
					case 'r':
					case 'R':
						chars[i] = 'r';
						break;
					case 's':
					case 'S':
						chars[i] = 's';
						break;
					case 't':
					case 'T':
						chars[i] = 't';
						break;
					case 'u':
					case 'U':
						chars[i] = 'u';
						break;
					case 'v':
					case 'V':
						chars[i] = 'v';
						break;
					case 'w':
					case 'W':
						chars[i] = 'w';
						break;
					case 'x':
					case 'X':
						chars[i] = 'x';
						break;
					case 'y':
					case 'Y':
						chars[i] = 'y';
						break;
					case 'z':
					case 'Z':
						chars[i] = 'z';
						break;
					case '!':
					case '"':
					case '#':
					case '$':
					case '%':
					case '&':
					case '\'':
					case '(':
					case ')':
					case '*':
					case '+':
					case ',':
					case '-':
					case '.':
					case '/':
					case '0':
					case '1':
					case '2':
					case '3':
					case '4':
					case '5':
					case '6':
					case '7':
					case '8':
					case '9':
					case ':':
					case ';':
					case '<':
					case '=':
					case '>':
					case '?':
					case '[':
					case '\\':
					case ']':
					case '^':
					case '_':
					case '{':
					case '|':
					case '}':
						break;
					default:
						chars[i] = '?';
						break;
				}
			}
			return chars;
		}

		#endregion


		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnControlKeyDown (object sender, KeyEventArgs e) {
			if (DesignMode) {
				return;
			}
			ShortcutPress (e.KeyCode, e.Modifiers);
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShortcutPress (Keys KeyCode, Keys Modifiers) {
			if (KeyCode == Keys.F3) {
				iDwwAAwdeG (MouseButtons.Right, true);
			}
			else if (KeyCode == Keys.F2) {
				iDwwAAwdeG (MouseButtons.Right, false);
			}
			else if (KeyCode == Keys.F && Modifiers == Keys.Control) {
				iDwwAAwdeG (MouseButtons.Left, true);
			}
		}

	}


}

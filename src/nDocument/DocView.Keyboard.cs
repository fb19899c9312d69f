/*
 * Handles three areas of the document view: keyboard shortcuts, drawing a color-inverted highlight
 * over a text run, and the character matching used for text search. Key presses from the view and
 * its child controls go through OnControlKeyDown into ShortcutPress, which starts a search. For
 * search, NormalizeChars folds text to a simple lowercase alphabet and FindSequence scans for a
 * pattern in the folded characters. DrawInvertedHighlight reads pixels from the back buffer
 * already drawn on viewGraphics and paints an inverted copy over the matched run.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;


namespace nDocument {
	public partial class DocView : System.Windows.Forms.UserControl {

		static string defaultText = "";
		static bool DemoModeDefault = false;


		#region draw

		/// <summary>
		/// Highlights characters start to start+length of a run. It uses NormalizeFont widths for
		/// the rectangle and TitleFont height for its vertical size. When the whole run is covered
		/// and cache is given, cache.Width is used instead of measuring the text again. The arrow
		/// is drawn in the left margin at the vertical middle of the rectangle.
		/// </summary>
		void DrawInvertedHighlight (DocBlock.DocItem run, bool showArrow, int start, int length, WordBox cache) {
			float left; float top; float bottom; float right;
			if (start == 0 && length == run.TEXT.Length) {
				left = pageLeft + run.Location.X;
				top = PageTop (run.Page) + run.Location.Y;
				bottom = top + screenLayout.TitleFont.Height;
				right = left + (cache != null ? cache.Width : MeasureTextSize (run.TEXT, screenLayout.NormalFont, viewGraphics).Width);
			}
			else {
				// For a partial run, the left edge moves right by the measured width of the text
				// before start, and the width is that of the selected substring only.
				string prefix = run.TEXT.Substring (0, start);
				left = pageLeft + run.Location.X + MeasureTextSize (prefix, screenLayout.NormalFont, viewGraphics).Width;
				top = PageTop (run.Page) + run.Location.Y;
				bottom = top + screenLayout.TitleFont.Height;
				right = left + MeasureTextSize (run.TEXT.Substring (start, length), screenLayout.NormalFont, viewGraphics).Width;
			}
			if (showArrow) {
				float middle = (top + bottom) / 2;
				viewGraphics.DrawLine (new Pen (Brushes.Red, 3), 5, middle, screenLayout.Left () - 5, middle);
				Pen arrowPen;
				(arrowPen = new Pen (Brushes.Red, 8)).EndCap = LineCap.ArrowAnchor;
				viewGraphics.DrawLine (arrowPen, screenLayout.Left () - 5, middle, screenLayout.Left (), middle);
				viewGraphics.DrawLine (arrowPen, screenLayout.Left () - 15, middle, screenLayout.Left () - 10, middle);
			}
			// The two corners are converted from Page to World space, so the pixel loop below can
			// index backBuffer with them.
			Point[] corners = new Point[] {new Point ((int)left, (int)top), new Point ((int)right, (int)bottom)};
			Genel.GraphicsPoints.DonusturNoktalar (viewGraphics, CoordinateSpace.Page, CoordinateSpace.World, corners);
			int x1 = corners[0].X, x2 = corners[1].X, y1 = corners[0].Y, y2 = corners[1].Y;
			Bitmap image = cache == null ? null : cache.HighlightImage;
			if (image == null) {
				int width = x2 - x1;
				int height = y2 - y1;
				Color[,] colors = new Color[width, height];
				for (int row = y1; row < y2; row++) {
					for (int col = x1; col < x2; col++) {
						// Pixels outside the back buffer count as white. Red and blue are inverted
						// and green is kept, so (200,100,50) becomes (55,100,205).
						Color pixel = col >= 0 && row >= 0 && col < backBuffer.Width && row < backBuffer.Height ? backBuffer.GetPixel (col, row) : Color.White;
						int red = pixel.R;
						int green = pixel.G;
						int blue = pixel.B;
						blue = 255 - blue;
						red = 255 - red;
						colors[col - x1, row - y1] = Color.FromArgb (red, green, blue);
					}
				}
				image = new Bitmap (width, height);
				for (int row = 0; row < height; row++) {
					for (int col = 0; col < width; col++) {
						image.SetPixel (col, row, colors[col, row]);
					}
				}
				// The built image is stored on the cache and reused on later calls that pass the
				// same cache, which skips the per-pixel loops.
				if (cache != null) {
					cache.HighlightImage = image;
				}
			}
			GraphicsState state = viewGraphics.Save ();
			// The transform is cleared so the image lands at the converted pixel corners, then the
			// saved state is restored for later drawing.
			viewGraphics.ResetTransform ();
			viewGraphics.DrawImage (image, x1, y1);
			viewGraphics.Restore (state);
		}

		internal partial class DocBlock {
			internal List<DocItem> Runs = new List<DocItem> ();
			internal Point Origin;

			static float[] cachedValues;

			/// <summary>
			/// Lays out the block at construction by passing the document, graphics, settings and
			/// options to LayoutObject.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal DocBlock (DocObject document, Graphics graphics, PageLayout settings, PageLocation options) {
				LayoutObject (settings, graphics, document, options);
			}
		}

		/// <summary>
		/// Naive scan for the first patternLength characters of pattern in text. On a mismatch,
		/// index steps back by the matched count, so the next try starts one past the previous
		/// start. For pattern "aab" in "aaab", the mismatch at index 2 restarts at index 1, and the
		/// match returns index 1. On failure, index ends equal to text.Length.
		/// </summary>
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

		/// <summary>
		/// Returns an array of the same length as the input, so a match index also points into the
		/// original text. Turkish letters fold to ASCII, ASCII letters fold to lowercase, and the
		/// listed digits and punctuation stay as they are. Any other character, including space,
		/// becomes '?', so "Şeker 5!" gives "seker?5!".
		/// </summary>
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
			// Keys are ignored while the control is being designed.
			if (DesignMode) {
				return;
			}
			ShortcutPress (e.KeyCode, e.Modifiers);
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShortcutPress (Keys KeyCode, Keys Modifiers) {
			if (KeyCode == Keys.F3) {
				StartSearch (MouseButtons.Right, true);
			}
			else if (KeyCode == Keys.F2) {
				StartSearch (MouseButtons.Right, false);
			}
			else if (KeyCode == Keys.F && Modifiers == Keys.Control) {
				StartSearch (MouseButtons.Left, true);
			}
		}

	}


}

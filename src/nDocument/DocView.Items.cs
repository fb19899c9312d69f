/*
 * Defines the items a document block holds (text, text boxes, fields, links, images, markers and
 * vector drawings) plus a page-and-vertical-position pair. Each item records a page number and a
 * location, reports its kind through Type, and exposes any text through TEXT. Drawing items render
 * themselves through ToGraphics, which adds the same x and y offset to every stored coordinate
 * before drawing. Non-text kinds keep the empty TEXT default.
 */
using Genel;
namespace nDocument {
	public partial class DocView : System.Windows.Forms.UserControl {
		internal partial class DocBlock {
			/// <summary>
			/// Pairs a page number with a vertical position on that page.
			/// </summary>
			internal class PageLocation {
				internal int Page;
				internal float LocY;

				internal PageLocation(int a, float b) {
					this.Page = a;
					this.LocY = b;
				}

				/// <summary>
				/// Returns a separate instance so later changes to the copy leave this one
				/// untouched.
				/// </summary>
				internal PageLocation Clone() { return new PageLocation(Page, LocY); }

				/// <summary>
				/// Writes into an existing instance instead of allocating, so any holder of the
				/// target sees the new values.
				/// </summary>
				internal void CopyTo(PageLocation a) {
					a.LocY = this.LocY;
					a.Page = this.Page;
				}

				public override string ToString() { return "Page:" + Page.ToString() + ", LocY:" + LocY.ToString(); }
			}

			internal abstract partial class DocItem {
				/// <summary>
				/// The base getter throws, so every concrete item must override Type before it is
				/// queried.
				/// </summary>
				internal virtual ItemType Type { get { throw new System.Exception(); } }
				internal System.Drawing.PointF Location;
				internal int Page;

				/// <summary>
				/// Empty by default; subclasses that carry text override it.
				/// </summary>
				internal virtual string TEXT { get { return ""; } }
			}

			internal class TextItem : DocItem {
				internal TextItem(string a, float b, float c, int d) {
					this.Location = new System.Drawing.PointF(b, c);
					this.Page = d;
					this.Content = a;
				}

				internal override ItemType Type { get { return ItemType.Text; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + "  " + Content; }

				internal string Content;
				internal override string TEXT { get { return Content; } }
			}

			internal partial class TextboxItem : TextItem {
				internal BoxKind BoxType;

				internal TextboxItem(string a, BoxKind b, float c, float d, int e) : base(a, c, d, e) { this.BoxType = b; }

				internal override ItemType Type { get { return ItemType.Textbox; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + "  t:" + BoxType + "  " + Content; }

				internal override string TEXT { get { return Content; } }
			}

			internal class FieldItem : DocItem {
				/// <summary>
				/// The item's text comes from this run, so it must be set before TEXT or ToString
				/// is read.
				/// </summary>
				internal TextRun Field;

				internal FieldItem(TextRun a, float b, float c, int d) {
					this.Location = new System.Drawing.PointF(b, c);
					this.Page = d;
					this.Field = a;
				}

				internal override ItemType Type { get { return ItemType.Field; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + "  " + Field.Text; }

				internal override string TEXT { get { return Field.Text; } }
			}

			internal partial class LinkItem : DocItem {
				internal DocObject.LinkInfo Link;
				/// <summary>
				/// Indexes the link's text list with LinkIndex; an index outside that list throws.
				/// </summary>
				internal string GetLinkText() {
					return Link.LinkText[LinkIndex];
				}
				internal int LinkIndex;
				internal System.Drawing.PointF Extent;
				internal Kind LinkKind;
				/// <summary>
				/// Not set by the constructor; it stays at the default point until assigned
				/// elsewhere.
				/// </summary>
				internal System.Drawing.PointF Anchor;
				internal LinkItem(DocObject.LinkInfo a, int b, System.Drawing.PointF c, float d, float e, int f, Kind g) {
					this.Link = a;
					this.LinkIndex = b;
					this.Location = new System.Drawing.PointF(d, e);
					this.Page = f;
					this.Extent = c;
					this.LinkKind = g;
				}

				internal override ItemType Type { get { return ItemType.Link; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + "  Link:" + GetLinkText(); }

				internal override string TEXT { get { return GetLinkText(); } }
			}

			internal class ImageItem : DocItem {
				internal System.Drawing.Bitmap Image;
				internal System.Drawing.Bitmap CachedImage;
				internal float Scale;

				/// <summary>
				/// Takes an explicit scale b when it is a number; otherwise it shrinks the bitmap
				/// to fit width a. For example, a = 300 with a 600-pixel-wide image gives 0.5,
				/// while a = 800 gives 1, so images are never enlarged.
				/// </summary>
				internal static float GetScale(float a, float b, System.Drawing.Bitmap c) {
					if (!float.IsNaN(b)) return b;
					else if (a <= c.Width)
						return a / c.Width;
					else return 1.0f;
				}
				internal ImageItem(System.Drawing.Bitmap a, float b, float c, float d, int e) {
					this.Scale = 1;
					this.Location = new System.Drawing.PointF(c, d);
					this.Page = e;
					this.Image = a;
					this.Scale = b;
				}

				internal override ItemType Type { get { return ItemType.Image; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + " Pic:" + Image.Width.ToString() + "/" + Image.Height.ToString(); }
			}

			internal partial class MarkerItem : DocItem {
				/// <summary>
				/// Static, so one value is shared by every marker.
				/// </summary>
				internal static float HoverRadius = 2f;
				internal System.Drawing.PointF Location2;
				internal Kind MarkerKind;
				/// <summary>
				/// MarkerKind keeps its default value with this overload.
				/// </summary>
				internal MarkerItem(float a, float b, float c, float d, int e) {
					this.Location = new System.Drawing.PointF(a, b);
					this.Page = e;
					this.Location2 = new System.Drawing.PointF(c, d);
				}

				internal MarkerItem(float a, float b, float c, float d, int e, Kind f) {
					this.Location = new System.Drawing.PointF(a, b);
					this.Page = e;
					this.Location2 = new System.Drawing.PointF(c, d);
					this.MarkerKind = f;
				}

				internal override ItemType Type { get { return ItemType.Marker; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + " Loc2:" + Location2.X.ToString() + "/" + Location2.Y.ToString(); }
			}

			internal class DrawItem : DocItem {
				internal override ItemType Type { get { return ItemType.Draw; } }
				internal System.Drawing.Pen Pen;
				/// <summary>
				/// The base throws, so each drawable subclass must override this; b and c are the x
				/// and y offsets.
				/// </summary>
				internal virtual void ToGraphics(System.Drawing.Graphics a, float b, float c) { throw new System.Exception(); }
				public DrawItem() { }
			}

			internal class LineItem : DrawItem {
				internal System.Drawing.PointF EndLocation;
				internal LineItem(float a, float b, float c, float d, System.Drawing.Pen e, int f) {
					this.Page = f;
					this.Pen = e;
					this.Location = new System.Drawing.PointF(a, b);
					this.EndLocation = new System.Drawing.PointF(c, d);
				}

				internal LineItem(System.Drawing.PointF a, System.Drawing.PointF b, System.Drawing.Pen c, int d) {
					this.Page = d;
					this.Pen = c;
					this.Location = a;
					this.EndLocation = b;
				}

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + " Loc2:" + EndLocation.X.ToString() + "/" + EndLocation.Y.ToString(); }

				internal override void ToGraphics(System.Drawing.Graphics a, float b, float c) {
					// The caller's smoothing mode is saved here and restored on both branches.
					System.Drawing.Drawing2D.SmoothingMode d = a.SmoothingMode;
					a.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					if (Pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid) {
						// Solid lines are drawn directly in the current coordinate space with the
						// offsets applied.
						a.DrawLine(Pen, Location.X + b, Location.Y + c, EndLocation.X + b, EndLocation.Y + c);
						a.SmoothingMode = d;
						return;
					} else {
						// Dashed lines: the offset end points go through DonusturNoktalar under
						// the caller's transform, then again after the transform is reset to a
						// fixed 4× scale, and the line is drawn with those points. Save and
						// Restore return the caller's transform afterwards.
						var points = new[] { new System.Drawing.PointF(Location.X + b, Location.Y + c), new System.Drawing.PointF(EndLocation.X + b, EndLocation.Y + c) };
						a.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, points);
						var state = a.Save();
						a.ResetTransform();
						a.ScaleTransform(4, 4);
						a.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, points);

						a.DrawLine(Pen, points[0], points[1]);

						a.Restore(state);
						a.SmoothingMode = d;
					}
				}
			}

			internal class PolylineItem : DrawItem {
				/// <summary>
				/// Not set by the constructor; it must be assigned before ToGraphics or ToString,
				/// since both read its Length.
				/// </summary>
				internal System.Drawing.PointF[] Points;
				internal System.Drawing.Brush Fill;
				/// <summary>
				/// Only the value 1 closes the shape; any other value leaves it open.
				/// </summary>
				byte closed;

				internal PolylineItem(System.Drawing.Pen a, byte b, int c) {
					this.Page = c;
					this.Pen = a;
					closed = b;
				}

				public override string ToString() { return "Page:" + Page.ToString() + " NokSa:" + Points.Length; }

				internal override void ToGraphics(System.Drawing.Graphics a, float b, float c) {
					if (Points.Length == 0) return;
					var shifted = new System.Drawing.PointF[Points.Length];
					// Builds an offset copy so the stored points stay unchanged.
					for (int i = Points.Length - 1; i >= 0; i--) { shifted[i] = new System.Drawing.PointF(Points[i].X + b, Points[i].Y + c); }
					// The fill is painted first so the outline is drawn over it.
					if (Fill != null) a.FillPolygon(Fill, shifted);
					// Draws one segment per pair of neighbouring points, walking from last to
					// first; a single point draws nothing.
					for (int i = Points.Length - 1; i > 0; i--) {
						a.DrawLine(Pen, shifted[i].X, shifted[i].Y, shifted[i - 1].X, shifted[i - 1].Y);
					}
					if (closed == 1) {
						// Joins the last point back to the first.
						a.DrawLine(Pen, shifted[shifted.Length - 1].X, shifted[shifted.Length - 1].Y, shifted[0].X, shifted[0].Y);
					}
				}
			}

			internal class CircleItem : DrawItem {
				internal float Radius;
				internal System.Drawing.Brush Fill;
				internal CircleItem(System.Drawing.PointF a, float b, System.Drawing.Pen c, int d) {
					this.Page = d;
					this.Pen = c;
					this.Location = a;
					// A zero or negative radius is replaced with 0.01 so the circle still draws.
					// The debug message is shown only while DebugStop1 is set, and clearing the
					// flag stops it from repeating.
					if (b <= 0) {
						if (Genel.Arayuz.DebugStop1) { Genel.DialogBox.MessageBox("Çizim çapı hatalı(2389737133)"); Genel.Arayuz.DebugStop1 = false; }
						b = 0.01f;
					}
					this.Radius = b;
				}

				internal CircleItem(float a, float b, float c, System.Drawing.Pen d, int e) {
					this.Page = e;
					this.Pen = d;
					this.Location = new System.Drawing.PointF(a, b);
					// Same clamping as the other constructor, applied to the radius argument c.
					if (c <= 0) {
						if (Genel.Arayuz.DebugStop1) { Genel.DialogBox.MessageBox("Çizim çapı hatalı(2389737133)"); Genel.Arayuz.DebugStop1 = false; }
						c = 0.01f;
					}
					this.Radius = c;
				}

				internal override ItemType Type { get { return ItemType.Draw; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + " rad:" + Radius.ToString(); }

				internal override void ToGraphics(System.Drawing.Graphics a, float b, float c) {
					var diameter = Radius * 2;
					// Location is the centre, so the bounding square starts one radius up and
					// left. For example, a centre of (10, 10) with radius 2 gives the square (8,
					// 8, 4, 4).
					var rect = new System.Drawing.RectangleF(Location.X + b - Radius, Location.Y + c - Radius, diameter, diameter);
					if (Fill != null) a.FillEllipse(Fill, rect);
					// A 0 to 360 degree sweep draws the full outline.
					a.DrawArc(Pen, rect, 0, 360);
				}
			}

			internal partial class TextDrawItem : DrawItem {
				/// <summary>
				/// These values are set only by the constructor.
				/// </summary>
				string text;
				System.Drawing.Font font;
				float angle;
				System.Drawing.Brush brush;

				internal TextDrawItem(System.Drawing.PointF a, string b, System.Drawing.Font c, System.Drawing.Brush d, float e, int f) {
					this.Page = f;
					this.Location = a;
					this.text = b;
					this.font = c;
					this.brush = d;
					this.angle = e;
				}

				internal override ItemType Type { get { return ItemType.Draw; } }

				public override string ToString() { return "Page:" + Page.ToString() + " Loc:" + Location.X.ToString() + "/" + Location.Y.ToString() + " str:" + text; }

				internal override void ToGraphics(System.Drawing.Graphics a, float b, float c) {
					var location = new System.Drawing.PointF(Location.X + b, Location.Y + c);
					// With no rotation the text is drawn at the offset location without touching
					// the transform.
					if (angle == 0) {
						a.DrawString(text, font, brush, location);
					} else {
						var state = a.Save();
						a.TranslateTransform(location.X, location.Y);
						// The angle is taken in radians and converted to degrees. The sign is
						// flipped because GDI+ rotates clockwise with y pointing down, so a
						// positive angle turns the text counter-clockwise on screen. For example,
						// 0.5 becomes about −28.6°.
						a.RotateTransform(angle * (-360 / (2 * (float)System.Math.PI)));
						// Drawing at the origin after the translation makes the text rotate around
						// its own location; Restore then returns the caller's transform.
						a.DrawString(text, font, brush, 0, 0);
						a.Restore(state);
					}
				}
			}
		}
	}
}

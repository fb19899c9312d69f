/*
 * Supplies the localized messages, page geometry, font set and styled text runs that DocView uses
 * to lay out and draw pages. DocViewTexts fills a string table in Turkish or English and sets the
 * toolbar tooltips, then hands out messages with a placeholder swapped for a caller's value.
 * PageLayout holds paper size, margins and fonts; LoadFonts must run before Measure, because
 * Measure reads NormalFont to set LineHeight. Fonts builds every font variant from one name and
 * size, and TextRun picks among the layout's fonts and colors by its style flags. PageLink moves
 * the view to a page when a contents link runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Genel;


using nDrawing;
using Point = System.Drawing.Point;

namespace nDocument
{
    public partial class DocView : UserControl
    {
		#region About Language Texts

		private class DocViewTexts: Arayuz.DilGenel
        {
            /// <summary>
            /// DilNo equal to 1 selects the Turkish entries and returns early; any other value
            /// falls through to English. Only slots 0 to 19 of the 30-entry table are filled.
            /// Building this object also rewrites the view's tooltips, so each construction
            /// relabels the toolbar in the chosen language.
            /// </summary>
            internal DocViewTexts(DocView view)
            {
                aa = new string[30];
				if (DilNo==1)
				{
					aa[0]="Çıktı kısıtlaması var, çıktı alamazsınız.";
					aa[1]="Sistemde yazıcı yüklü değil, sayfa köşesindeki ayarlar menüsünden yazıcı seçiniz.";
					aa[2]="Sistemde PDF yazıcısı yüklü değil, sayfa köşesindeki ayarlar menüsünden PDF yazıcısı seçiniz.";
					aa[3]="Pdf oluşturmak için \"XXXXXXX\" kullanılacak, başka bir yazılım kullanmak istiyorsanız \"İptal\" düğmesine basıp \"Ayarlar\" kısmına girin";
					aa[4]="Pdf Programı Onayı";
					aa[5]="\"XXXXXXX\" yazıcısı özelliklerini kontrol edin";
					aa[6]="Dosyanız \"XXXXXXX\" yazıcısı ile yazdırılacak";
                    aa[7] = "\"XXXXXXX\" numaralı sayfa ve sonrasında aranacak kelimeyi belirtiniz" + Arayuz.nl + Arayuz.nl + "(Not: Arama düğmesi sağ tıklandığında veya F3 tuşu kullanılırsa son aranan kelime tekrar aranır. CTRL+F ile yeni kelime aranır. F2 ile geri arama yapılır)";
					aa[8]="\"XXXXXXX\" bulunamadı";
					aa[9]="\"XXXXXXX\" bulunamadı, dökümanın başından ileri doğru arama yapılsın mı";
					aa[10]="Aranacak kelimede boşluk olamaz";
					aa[11]="Kelime Ara";
					aa[12]="\"XXXXXXX\" bulunamadı, dökümanın sonundan geriye doğru arama yapılsın mı";
					aa[13]="İçindekiler";
					aa[14]="Sayfa oluşturma";
					aa[15]="İçindekiler sayfası bulunmuyor, oluşturulsun mu?";
					aa[16]="Çıktı almadan önce dökümanı hazırlayın";
					aa[17]="Proje";
					aa[18]="Sayfa";
					aa[19]="Firma";
					view.toolTip.SetToolTip(view.pageNumberBox, "Sayfa No / Toplam Sayfa");
					view.toolTip.SetToolTip(view.previousPageButton, "Önceki sayfa");
					view.toolTip.SetToolTip(view.nextPageButton, "Sonraki sayfa");
					view.toolTip.SetToolTip(view.zoomBar, "Yakınlaştır");
					view.toolTip.SetToolTip(view.resetViewButton, "Tüm sayfa");
					view.toolTip.SetToolTip(view.searchButton, "Bul");
					view.toolTip.SetToolTip(view.pageListButton, "İçindekiler");
					view.toolTip.SetToolTip(view.docTypeButton, "Farklı kaydet");
					view.toolTip.SetToolTip(view.pdfButton, "Pdf oluştur");
					view.toolTip.SetToolTip(view.printButton, "Yazdır");
					view.toolTip.SetToolTip(view.fontButton, "Yazı tipi");
					view.toolTip.SetToolTip(view.settingsButton, "Ayarlar");
					// Returning here keeps the English block below from overwriting the Turkish
					// strings and tooltips.
					return;
				}
                // English is the fallback for every language number other than 1.
                aa[0] = "This version does not generate output.";
				aa[1]="No printer selected, please select a printer from settings menu";
				aa[2]="No PDF printer selected, please select a PDF printer from settings menu";
				aa[3]="\"XXXXXXX\" will be used to generate PDF documents, if you want to select another software, press \"Cancel\" and goto \"Settings\" menu";
				aa[4]="Pdf Software";
				aa[5]="Check \"XXXXXXX\" printer properties";
				aa[6]="The document will be printed by using \"XXXXXXX\"";
                aa[7] = "Specify word to find after page \"XXXXXXX\" " + Arayuz.nl + Arayuz.nl + "(Note: Right click find icon or press F3 to search again. CTRL+F starts new search. Press F2 to search backwards)";
				aa[8]="Can't find \"XXXXXXX\"";
				aa[9]="Can't find \"XXXXXXX\", start from beginnig of document?";
				aa[10]="Don't use space in search word";
				aa[11]="Search Word";
				aa[12]="Can't find \"XXXXXXX\", reverse search from end of document?";
				aa[13]="Table of Contents";
				aa[14]="Rendering pages";
				aa[15]="Table of contents page does not exist, generate?";
				aa[16]="You must prepare document before generating outputs.";
				aa[17]="Project";
				aa[18]="Page";
				aa[19]="Firm";
				view.toolTip.SetToolTip(view.pageNumberBox, "Page No / Total Pages");
				view.toolTip.SetToolTip(view.previousPageButton, "Previous page");
				view.toolTip.SetToolTip(view.nextPageButton, "Next page");
				view.toolTip.SetToolTip(view.zoomBar, "Zoom");
				view.toolTip.SetToolTip(view.resetViewButton, "Zoom all");
				view.toolTip.SetToolTip(view.searchButton, "Find");
				view.toolTip.SetToolTip(view.pageListButton, "Index");
				view.toolTip.SetToolTip(view.docTypeButton, "Save as");
				view.toolTip.SetToolTip(view.pdfButton, "Convert to pdf");
				view.toolTip.SetToolTip(view.printButton, "Print");
				view.toolTip.SetToolTip(view.fontButton, "Select Font");
				view.toolTip.SetToolTip(view.settingsButton, "Settings");
			}
			internal string OutputRestricted()
			{
				return aa[0];
			}
			internal string NoPrinter()
			{
				return aa[1];
			}
			internal string NoPdfPrinter()
			{
				return aa[2];
			}
			/// <summary>
			/// Replace swaps every occurrence of the inherited placeholder x for str, not just the
			/// first one.
			/// </summary>
			internal string PdfSoftwareConfirm(string str)
			{
				return aa[3].Replace(x, str);
			}
			internal string PdfSoftwareTitle()
			{
				return aa[4];
			}
			internal string CheckPrinter(string str)
			{
				return aa[5].Replace(x, str);
			}
			internal string PrintingWith(string str)
			{
				return aa[6].Replace(x, str);
			}
			internal string SearchPrompt(string str)
			{
				// str is the page number shown in the search prompt, so the user knows where the
				// search starts.
				return aa[7].Replace(x, str);
			}
			internal string NotFound(string str)
			{
				return aa[8].Replace(x, str);
			}
			internal string NotFoundRestart(string str)
			{
				return aa[9].Replace(x, str);
			}
			internal string NoSpaceInSearch()
			{
				return aa[10];
			}
			internal string SearchTitle()
			{
				return aa[11];
			}
			internal string NotFoundReverse(string str)
			{
				return aa[12].Replace(x, str);
            }
            internal string TableOfContents()
            {
                return aa[13];
            }
            internal string RenderingPages()
            {
                return aa[14];
            }
            internal string CreateTocPrompt()
            {
                return aa[15];
            }
            internal string PrepareFirst()
            {
                return aa[16];
            }
            internal string Proje
            {
                get
                {
                    return aa[17];
                }
            }
            internal string Sayfa
            {
                get
                {
                    return aa[18];
                }
            }
            internal string Firma
            {
                get
                {
                    return aa[19];
                }
            }
            
		}
		#endregion

		#region About Document
		/// <summary>
		/// PageLayout holds per-page geometry and fonts for one rendering pass, either on screen or
		/// for printing, as ForPrinting records.
		/// </summary>
		internal class PageLayout
		{
			/// <summary>
			/// TableInfo collects a table's text rows between two page locations. ColumnWidths is
			/// not set here and stays null until assigned.
			/// </summary>
			internal class TableInfo
			{
                internal DocBlock.PageLocation Start;
				internal DocBlock.PageLocation End;
				internal float[] ColumnWidths;
				internal List<string[]> Rows;
				internal int ColumnCount;
				internal TableInfo(int columnCount)
				{
					Rows = new List<string[]>();
					ColumnCount = columnCount;
				}
			}
			internal DocView View;
			internal PointF PaperSize;
			internal PointF MarginLeftTop;
			internal PointF MarginRightBottom;
			internal bool ForPrinting;
			internal List<DocBlock> Texts;
			internal List<TableInfo> Tables;
			internal int PageCount;
			internal int Index;
			internal float Scale;
			internal List<Point> Points;
			internal Font NormalFont;
			internal Font MathFont;
			internal Font MathBoldFont;
			internal Font MathItalicFont;
			internal Font TitleFont;
			internal Font HeadingFont;
			internal Font SubHeadingFont;
			internal Font BoldFont;
			internal Font ItalicFont;
			internal Font SmallFont;
			internal Font UnderlineFont;
			/// <summary>
			/// LineHeight starts at -1 and only gets a real value when Measure runs.
			/// </summary>
			internal float LineHeight;
			internal float ExtraLeft;
			internal float ExtraRight;
			internal string HeaderText;
			/// <summary>
			/// LastPosition starts as (-1, -1), a location that no real page position uses.
			/// </summary>
			internal DocBlock.PageLocation LastPosition;
			internal System.Drawing.Drawing2D.GraphicsPath[] Paths;
			internal System.Drawing.Drawing2D.GraphicsPath Path;
			internal System.Drawing.Drawing2D.GraphicsPath DemoPath;
			/// <summary>
			/// Margins default to 20 left, 30 top, 20 right and 20 bottom, in the same units as
			/// PaperSize. PageCount starts at 1, so an empty layout still counts one page.
			/// </summary>
			internal PageLayout(bool forPrinting, DocView view)
			{
				PaperSize = DocView.DefaultPaper;
				MarginLeftTop = new PointF(20f, 30f);
				MarginRightBottom = new PointF(20f, 20f);
				Tables = new List<TableInfo>();
				Points = new List<Point>();
				PageCount = 1;
				Scale = 1f;
				LineHeight = -1f;
				HeaderText = "";
				LastPosition = new DocBlock.PageLocation(-1, -1f);
				ForPrinting = forPrinting;
				View = view;
			}
			/// <summary>
			/// The left text edge includes ExtraLeft, so an indent shifts text without changing the
			/// stored margins.
			/// </summary>
			internal float Left()
			{
				return MarginLeftTop.X+ExtraLeft;
			}
			internal float Right()
			{
				return PaperSize.X - MarginRightBottom.X-ExtraRight;
			}
			/// <summary>
			/// Width is the room left between the indented edges. For example, a 210-wide paper
			/// with 20 and 20 margins and no extras gives 210 - 20 - 20 = 170.
			/// </summary>
			internal float Width()
			{
				return PaperSize.X - MarginLeftTop.X-MarginRightBottom.X-ExtraLeft-ExtraRight;
            }
            /// <summary>
            /// Height and Bottom ignore ExtraLeft and ExtraRight, because those indents apply only
            /// horizontally.
            /// </summary>
            internal float Height()
            {
                return PaperSize.Y - MarginLeftTop.Y - MarginRightBottom.Y;
            }
            internal float Bottom()
            {
                return PaperSize.Y - MarginRightBottom.Y;
            }
            internal float Top()
            {
                return MarginLeftTop.Y;
            }
            /// <summary>
            /// Ready means only that the owning view has a document.
            /// </summary>
            internal bool IsReady
            {
                get
                {
                    return View.document != null;
                }
            }
            /// <summary>
            /// Replaces all eleven fonts through CreateFonts. DemoPath then holds a bold outline of
            /// the text from language.c, drawn at 144 em size in NormalFont's family from the
            /// origin, ready to be scaled or moved when drawn.
            /// </summary>
            internal void LoadFonts(Fonts fonts, Arayuz.DilGenel language)
            {
                fonts.CreateFonts(out NormalFont, out TitleFont, out HeadingFont, out SubHeadingFont, out BoldFont, out ItalicFont, out UnderlineFont, out SmallFont, out MathFont, out MathBoldFont, out MathItalicFont);
                DemoPath = new System.Drawing.Drawing2D.GraphicsPath();
                DemoPath.AddString(language.c("DEMO SÜRÜM", "DEMO VERSION"), NormalFont.FontFamily, (int)FontStyle.Bold, 144, new PointF(0f, 0f), StringFormat.GenericDefault);
            }
            /// <summary>
            /// Measuring "Ij" spans both a tall capital and a descender, which gives a full line
            /// height for NormalFont. The extra indents are reset to zero here, so any indent must
            /// be set after Measure.
            /// </summary>
            internal void Measure(Graphics g)
            {
                LineHeight = DocView.MeasureTextSize("Ij", NormalFont, g).Height;
                ExtraLeft = 0f;
                ExtraRight = 0f;
            }
        }
        #endregion

		#region About Fonts
		/// <summary>
		/// Fonts keeps only a name and a size; every font variant is built from these two values in
		/// CreateFonts.
		/// </summary>
		public class Fonts
        {
            internal int FontSize;
            internal string FontName;
            internal Fonts()
            {
				Reset();
			}
			/// <summary>
			/// The defaults are 9-point Calibri; the constructor and Clone both start from them.
			/// </summary>
			internal void Reset()
            {
                FontSize = 9;
                FontName = "Calibri";
            }
            /// <summary>
            /// Sizes are offsets from FontSize: with the default 9, title is 12, heading 11,
            /// subheading 10 and small 6. Font throws for a size of zero or less, so a FontSize
            /// below 4 makes the small font fail.
            /// </summary>
            internal void CreateFonts(out Font normal, out Font title, out Font heading, out Font subHeading, out Font bold, out Font italic, out Font underline, out Font small, out Font math, out Font mathBold, out Font mathItalic)
            {
                normal = new Font(FontName, FontSize);
                title = new Font(FontName, FontSize + 3, FontStyle.Underline | FontStyle.Bold);
                heading = new Font(FontName, FontSize + 2, FontStyle.Bold);
                subHeading = new Font(FontName, FontSize + 1, FontStyle.Underline | FontStyle.Italic);
                bold = new Font(FontName, FontSize, FontStyle.Bold);
                italic = new Font(FontName, FontSize, FontStyle.Italic);
                underline = new Font(FontName, FontSize, FontStyle.Underline);
                small = new Font(FontName, FontSize - 3);
                // When Cambria is missing, GDI+ substitutes another family and Font.Name no longer
                // matches. In that case math falls back to the main font at the normal size,
                // without the +1.
                math = new Font("Cambria", FontSize + 1);
                if (math.Name.ToLower().Trim() != "Cambria".ToLower().Trim())
                {
                    math = new Font(FontName, FontSize);
                }
                // The bold and italic math fonts copy the name and size of whichever math font
                // survived the check above.
                mathBold = new Font(math.Name, math.Size, FontStyle.Bold);
                mathItalic = new Font(math.Name, math.Size, FontStyle.Italic);
            }
            /// <summary>
            /// Only the name and size are copied; the new instance runs Reset first and then gets
            /// both values overwritten.
            /// </summary>
            internal Fonts Clone()
            {
				Fonts copy = new Fonts();
				copy.FontName = FontName;
				copy.FontSize = FontSize;
                return copy;
            }
        }
		#endregion

		#region About Single Text
		internal partial class DocBlock
		{
			internal partial class TextDrawItem : DrawItem
			{
				internal override string TEXT
				{
					get
					{
						return text;
					}
				}
			}
			internal partial class TextRun
			{
				/// <summary>
				/// TextRun is a piece of text drawn with one style and one color. PositionX and
				/// Width are left for layout code to fill in.
				/// </summary>
				internal string Text;
				private RunStyle style;
				internal byte ColorIndex;
				internal float PositionX;
				internal float OffsetY;
				internal float Width;
				/// <summary>
				/// Index 7 is special-cased in ColorFromIndex to black, without a table lookup.
				/// </summary>
				internal static byte DefaultColorIndex = 7;
				/// <summary>AutoCAD renk numaraları (ACI) -> COLORREF: metindeki &lt;cRED&gt;, &lt;cNNN&gt; bu numaraları verir</summary>
				private static readonly DrawingFormats AciColors = new DrawingFormats();
				/// <summary>
				/// A superscript is raised by 5% of NormalFont's height and a subscript is lowered
				/// by 35%, because positive y points down. For example, a height of 15 gives -0.75
				/// and 5.25. If both flags are set, the superscript branch wins.
				/// </summary>
				internal TextRun(RunStyle textStyle, byte colorIndex, string text, PageLayout layout)
				{
					style = textStyle;
					ColorIndex = colorIndex;
					Text = text;
					if ((style & RunStyle.Superscript) != 0)
					{
						OffsetY = layout.NormalFont.Height * -0.05f;
					}
					else if ((style & RunStyle.Subscript) != 0)
					{
						OffsetY = layout.NormalFont.Height * 0.35f;
					}
				}
				internal RunStyle GetStyle()
				{
					return style;
				}
				/// <summary>
				/// A run whose only flag is MouseOver still counts as plain, so hovering does not
				/// change how the run is classified.
				/// </summary>
				internal bool IsPlain()
				{
					return (GetStyle() == 0 || GetStyle() == RunStyle.MouseOver) && ColorIndex == DefaultColorIndex;
				}
				internal Color GetColor()
				{
					return ColorFromIndex(ColorIndex);
				}
				/// <summary>
				/// The table value is unpacked as 0x00BBGGRR: the low byte is red, the middle byte
				/// is green and the high byte is blue. For example, 65280 gives num = 0, num2 = 255
				/// and num3 = 0, which is pure green.
				/// </summary>
				internal static Color ColorFromIndex(byte index)
				{
                    int rgb = ((index == DefaultColorIndex) ? 0 : AciColors.ColorIndexInt[index]);
					int num = rgb / 65536;
					rgb = rgb - num * 65536;
					int num2=rgb / 256;
					int num3 = rgb - num2 * 256;
					return Color.FromArgb(num3, num2, num);
				}
				/// <summary>
				/// Flags are checked in a fixed order: subscript, superscript, math, bold, italic,
				/// then normal. So a bold subscript still gets SmallFont. The bold-and-italic case
				/// builds a new Font from the view's font settings on every call, while every other
				/// branch returns a font shared from the layout.
				/// </summary>
				internal Font GetFont(PageLayout layout)
				{
					if ((GetStyle() & RunStyle.Subscript) != 0)
					{
						return layout.SmallFont;
					}
					if ((GetStyle() & RunStyle.Superscript) != 0)
					{
						return layout.SmallFont;
					}
					if ((GetStyle() & RunStyle.Math) != 0)
					{
						if ((GetStyle() & RunStyle.Bold) != 0)
						{
							return layout.MathBoldFont;
						}
						if ((GetStyle() & RunStyle.Italic) != 0)
						{
							return layout.MathItalicFont;
						}
						return layout.MathFont;
					}
					if ((GetStyle() & RunStyle.Bold) != 0)
					{
						if ((GetStyle() & RunStyle.Italic) != 0)
						{
							return new Font(layout.View.fontSettings.FontName, layout.View.fontSettings.FontSize, FontStyle.Bold | FontStyle.Italic);
						}
						return layout.BoldFont;
					}
					if ((GetStyle() & RunStyle.Italic) != 0)
					{
						return layout.ItalicFont;
					}
					return layout.NormalFont;
				}
				public override string ToString()
				{
					// The style flags are printed before the text, which shows both at once when
					// inspecting a run.
					return GetStyle()+"  "+Text;
				}
				/// <summary>
				/// MouseOver is not added only when the style is exactly Disabled; a disabled flag
				/// combined with others still gets it. Clearing checks the bit before the XOR, so
				/// this call can never set the flag by toggling it.
				/// </summary>
				internal void SetMouseOver(bool over)
				{
					if (over)
					{
						if (style != RunStyle.Disabled)
						{
							style |= RunStyle.MouseOver;
						}
					}
					else if ((style & RunStyle.MouseOver) != 0)
					{
						style ^= RunStyle.MouseOver;
					}
				}
			}
		}
		#endregion
		#region About TOC Link
		/// <summary>
		/// PageLink is attached to a contents entry and stores the target page as a zero-based
		/// index.
		/// </summary>
		private class PageLink : DocObject.LinkInfo.IAutoRun
        {
            internal int pageIndex;
            /// <summary>
            /// Only pageIndex is used: the link, index, document and form arguments are ignored,
            /// and GotoPage receives the index plus one.
            /// </summary>
            public void RunCommand(DocObject.LinkInfo link, int index, DocBase doc, DocView view, Form form)
            {
                view.GotoPage(pageIndex + 1);
            }
            internal PageLink(int page)
            {
                pageIndex = page;
            }
            /// <summary>
            /// The label shows the same one-based page number that RunCommand passes to GotoPage.
            /// </summary>
            public override string ToString()
            {
                return "Sayfa Link:" + (pageIndex + 1);
            }
        }
        #endregion
    }
}

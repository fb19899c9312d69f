using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        #region Controls
        private VScrollBar pageScrollBar;
        private TextBox pageNumberBox;
        private PictureBox settingsButton;
        private PictureBox printButton;
        private PictureBox pdfButton;
        private TrackBar zoomBar;
        private ListView pageListView;
        private PictureBox pageListButton;
        private PictureBox previousPageButton;
        private PictureBox nextPageButton;
        private PictureBox resetViewButton;
        private PictureBox docTypeButton;
        private ToolTip toolTip;
        private PictureBox fontButton;
        private PictureBox searchButton;
        private Panel statusPanel;
        private ProgressBar statusProgress;
        private Label statusLabel;
        #endregion

        #region State
        private DocBase document;
        private PageLayout activeLayout;
        private PageLayout screenLayout;
        private PageLayout printLayout;
        private DocViewSettings.Ayarlar viewSettings;
        private Bitmap backBuffer;
        private Graphics viewGraphics;
        private DocViewTexts DocViewText;
        internal Fonts fontSettings;
        private int currentPage;
        private float pageOffsetY;
        private int firstPageNo = 1;
        private float[] zoomLevels;
        private Point defaultZoom;
        private List<WordBox> pageWords = new List<WordBox>();
        private List<WordBox> selectedWords = new List<WordBox>();
        private int selectionStamp;
        private bool hasSelection;
        private List<DocBlock.LinkItem> linkAreas = new List<DocBlock.LinkItem>();
        private List<int> visiblePages = new List<int>();
        private List<string> hiddenSections = new List<string>();
        internal List<string> openSections = new List<string>();
        private int targetPage = -1;
        private ulong layoutDocId;
        private int lastPopupTick;
        private float dragStartX, dragStartY;
        private int dragStartScroll, dragStartScreenY, dragStartZoom;
        private Cursor currentCursor, idleCursor, dragCursor;
        private bool suspendZoomUpdate;
        private bool skipRedraw;
        private bool forceRedraw;
        private bool resetOnMouseDown;
        private float pageLeft;
        private float pageTopOffset = 10f;
        private bool updatingPageBox;
        private Point searchPosition;
        private string lastSearchText = "";
        private int lastSearchTick;
        private YazdirmaSecenek.YazdirmaSecimi printOrder;
        private int printPageIndex;

        // Lisans kapısı: hiçbir yer bunları lisanslı yapmaz
        private readonly bool isLicensed;
        private readonly int licenseCode;
        #endregion

        public event changingdocumentdelegate ChangingDocument;
        public event linkpresseddelegate LinkPressed;
        public event renderdocumentprocessdelegete RenderProgress;

        public static PointF DefaultPaper = new PointF(827f, 1169f);

        public DocView()
        {
            InitializeComponent();
            screenLayout = new PageLayout(false, this);
            printLayout = new PageLayout(true, this);
            activeLayout = screenLayout;
            DocViewText = new DocViewTexts(this);
            fontSettings = new Fonts();
            viewSettings = DocViewSettings.Ayarlar.Yukle(false);
            DemoMode = DemoModeDefault;
            // araç çubuğu sağ kenarda durur (ölçeklenen yazı tipinde de)
            foreach (Control c in Controls)
                if (c != statusPanel && c != pageListView)
                    c.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pageScrollBar.Anchor |= AnchorStyles.Bottom;
            CreateBuffer();
        }

        #region Properties
        public int CurrentPage1
        {
            get { return currentPage + 1; }
            set { if (value > 0) GotoPage(value); }
        }
        public bool DemoMode { get; set; }
        public bool EnableOutput { get; set; }
        public float MarginLeft
        {
            get { return screenLayout.MarginLeftTop.X; }
            set { screenLayout.MarginLeftTop.X = value; }
        }
        public float MarginTop
        {
            get { return screenLayout.MarginLeftTop.Y; }
            set { screenLayout.MarginLeftTop.Y = value; }
        }
        public float MarginRight
        {
            get { return screenLayout.MarginRightBottom.X; }
            set { screenLayout.MarginRightBottom.X = value; }
        }
        public float MarginBottom
        {
            get { return screenLayout.MarginRightBottom.Y; }
            set { screenLayout.MarginRightBottom.Y = value; }
        }
        public float PaperWidth
        {
            get { return screenLayout.PaperSize.X; }
        }
        public float PaperHeight
        {
            get { return screenLayout.PaperSize.Y; }
        }
        public void SetPaper(PointF size)
        {
            screenLayout.PaperSize = size;
        }
        internal int PageSa
        {
            get { return screenLayout.PageCount; }
        }
        #endregion

        #region Load, Paint, Resize
        private void CreateBuffer()
        {
            if (Width <= 0 || Height <= 0)
                return;
            if (viewGraphics != null)
                viewGraphics.Dispose();
            if (backBuffer != null)
                backBuffer.Dispose();
            backBuffer = new Bitmap(Width, Height);
            viewGraphics = Graphics.FromImage(backBuffer);
        }

        private void DocView_Load(object sender, EventArgs e)
        {
            zoomLevels = new float[] { 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1f, 1.2f, 1.5f, 2f, 3f };
            defaultZoom = new Point(0, 2);
            suspendZoomUpdate = true;
            zoomBar.Minimum = 0;
            zoomBar.Maximum = zoomLevels.Length - 1;
            zoomBar.Value = defaultZoom.Y;
            suspendZoomUpdate = false;
            screenLayout.Scale = zoomLevels[defaultZoom.Y];
            idleCursor = Cursors.Default;
            dragCursor = Cursors.SizeAll;
            currentCursor = idleCursor;
            foreach (PictureBox button in new PictureBox[] { settingsButton, printButton, pdfButton, pageListButton, resetViewButton, docTypeButton, fontButton, searchButton })
            {
                button.MouseUp += ToolButton_MouseClick;
                button.MouseMove += Toolbar_MouseMove;
            }
            DocView_Resize(this, EventArgs.Empty);
        }

        private void DocView_Paint(object sender, PaintEventArgs e)
        {
            if (backBuffer != null)
                e.Graphics.DrawImageUnscaled(backBuffer, 0, 0);
        }

        private void DocView_Resize(object sender, EventArgs e)
        {
            pageListView.Left = pageListButton.Left - pageListView.Width - 3;
            statusPanel.Left = Math.Max(0, (pageListView.Left - statusPanel.Width) / 2);
            CreateBuffer();
            Redraw();
        }
        #endregion

        #region Status
        internal void ShowStatus(string text, int value)
        {
            if (text == "" && value < 0)
                statusPanel.Visible = false;
            else
            {
                statusPanel.Visible = true;
                statusLabel.Text = text;
                if (value >= statusProgress.Minimum && value <= statusProgress.Maximum)
                    statusProgress.Value = value;
                statusPanel.Refresh();
            }
            if (RenderProgress != null)
                RenderProgress(text, value < 0 || statusProgress.Maximum <= 0 ? -1 : 100 * value / statusProgress.Maximum);
        }

        internal void PrepareRange(int min, int max)
        {
            statusProgress.Minimum = min;
            statusProgress.Maximum = max;
            statusProgress.Value = min;
        }

        private float GetPageDisplayHeight()
        {
            return PaperHeight + 20f;
        }

        private void UpdateHover(object sender, MouseEventArgs e)
        {
            foreach (Control c in Controls)
            {
                PictureBox button = c as PictureBox;
                if (button == null)
                    continue;
                BorderStyle style = ReferenceEquals(button, sender) ? BorderStyle.FixedSingle : BorderStyle.None;
                if (button.BorderStyle != style)
                    button.BorderStyle = style;
            }
        }
        #endregion

        #region Nested types
        /// <summary>Ekranda görünen bir kelime</summary>
        internal class WordBox
        {
            internal string Text;
            internal float Left;
            internal float Top;
            internal float Bottom;
            internal float Width;
            internal Bitmap HighlightImage;
            internal DocBlock.DocItem Item;

            internal WordBox(float x, float y, string text, DocBlock.DocItem item)
            {
                Left = x;
                Top = y;
                Text = text;
                Item = item;
            }
        }

        internal partial class DocBlock
        {
            internal abstract partial class DocItem
            {
                internal enum ItemType { Text, Textbox, Field, Link, Image, Marker, Draw }
            }
            internal partial class TextboxItem
            {
                [Flags]
                internal enum BoxKind { text = 0, baslik = 1, Heading1 = 2, Heading2 = 4, Heading3 = 8, Heading4 = 16 }
            }
            internal partial class LinkItem
            {
                internal enum Kind { C, S }
            }
            internal partial class MarkerItem
            {
                [Flags]
                internal enum Kind { Duz = 0, EE = 1, C0uC1C = 2 }
            }
            internal partial class TextRun
            {
                [Flags]
                internal enum RunStyle
                {
                    None = 0, Bold = 1, Italic = 2, Underline = 4, Overline = 8, Superscript = 16, Subscript = 32, SubSup = 64,
                    Math = 128, MouseOver = 256, Disabled = 512, Spacer = 1024, SpaceBefore = 2048, RefLink = 4096
                }
                internal void SetSpaceBefore(bool on)
                {
                    if (on)
                        style |= RunStyle.SpaceBefore;
                    else
                        style &= ~RunStyle.SpaceBefore;
                }
            }
        }
        #endregion
    }
}

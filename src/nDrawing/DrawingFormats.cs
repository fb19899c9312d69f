/*
 * Holds the formatting state of one drawing: the layer, text style and dimension style
 * collections, display flags, a drawing transform and scale, and a 256-entry indexed colour table
 * kept in several forms (RGB bytes, packed integer, Color, and GDI+ brush and pen). The
 * constructor fills the colour table first, then creates the three collections, passing this
 * object to each, and then empties them through ResetFormats. ResetFormats can be called again
 * with an entity-collections object; it empties the formats and points that object's active layer,
 * text style and dimension style at the first entry of each collection. A nested IdGenerator hands
 * out increasing integer ids under a lock, starting after a fixed list of used ids and three
 * reserved ranges. A group-number counter and a block-insert name counter are also kept per
 * instance.
 */
using System;
using System.Linq;
using System.Drawing;

namespace nDrawing
{
    /// <summary>
    /// One instance holds every per-drawing format table and counter, so two DrawingFormats objects
    /// never share colours, ids or group numbers.
    /// </summary>
    public class DrawingFormats
    {
        /// <summary>
        /// Created once in the constructor with a reference back to this object. ResetFormats
        /// empties this collection with Clear rather than replacing it, so any reference to it held
        /// elsewhere stays valid across resets.
        /// </summary>
        public Layers Layers;
        /// <summary>
        /// Same lifetime as Layers: built in the constructor with this object passed in, and
        /// emptied, not replaced, by ResetFormats.
        /// </summary>
        public TextStyles TextStyles;
        /// <summary>
        /// Same lifetime as Layers and TextStyles. ResetFormats reads index 0 of this collection
        /// right after clearing it.
        /// </summary>
        public DimStyles DimStyles;

        /// <summary>
        /// Stored here for callers. No method in this class reads or changes it, and it starts
        /// false.
        /// </summary>
        public bool ShowLineWidth;
        /// <summary>
        /// Like ShowLineWidth, this class only stores this flag. It starts false.
        /// </summary>
        public bool BlackOnly;
        /// <summary>
        /// Starts at 1. Nothing in this class changes it.
        /// </summary>
        public float LineTypeScaleScreenMultip = 1;

        /// <summary>
        /// Starts as Genel.MatGDI.Identity, so a drawing that never sets a transform keeps that
        /// value. It is internal, so only code in the same assembly can replace it.
        /// </summary>
        internal Genel.MatGDI DrawMatrix = Genel.MatGDI.Identity;
        /// <summary>
        /// Public and left at the default value of Genel.Vec2. Nothing in this class assigns it.
        /// </summary>
        public Genel.Vec2 TranslDrw;
        /// <summary>
        /// Backing value for CizimOrani. It starts at 1 and is protected, so only this class or a
        /// subclass can change it. Outside code can only read it through the property below.
        /// </summary>
        protected float CizOran = 1;
        /// <summary>
        /// Read-only view of CizOran. It has no setter, so callers outside the class hierarchy
        /// cannot change the value.
        /// </summary>
        public float CizimOrani
        {
            get { return CizOran; }
        }

        /// <summary>
        /// Source of truth for the colour table. Each row holds three bytes, which FillOneColorInfo
        /// passes to Color.FromArgb as red, green and blue, in that order. The other colour arrays
        /// are derived from these bytes, so changing an entry here has no effect until
        /// FillOneColorInfo runs for that index.
        /// </summary>
        internal byte[,] ColorIndexRgb = new byte[256, 3];
        /// <summary>
        /// Packed form of each entry, built by FillOneColorInfo as byte0 + 256·byte1 + 65536·byte2.
        /// For example, bytes (128, 128, 128) give 128 + 32768 + 8388608 = 8421504. The largest
        /// possible value is 16777215, so it always fits in an int.
        /// </summary>
        internal int[] ColorIndexInt = new int[256];
        /// <summary>
        /// Opaque Color for each index, with alpha fixed at 255. It is rebuilt from ColorIndexRgb
        /// by FillOneColorInfo.
        /// </summary>
        public Color[] ColorIndexCol = new Color[256];
        /// <summary>
        /// One SolidBrush per index, built from ColorIndexCol. The NonSerialized attribute tells
        /// serializers that honour it to skip this array, so after such a load the array holds no
        /// brushes until ResetColorValues or FillOneColorInfo runs.
        /// </summary>
        [NonSerialized]
        internal Brush[] ColorIndexBrush = new Brush[256];
        /// <summary>
        /// One Pen per index, built on the matching brush. Like the brush array, it is marked to be
        /// skipped by serialization, and ResetColorValues replaces the whole array.
        /// </summary>
        [NonSerialized]
        internal Pen[] ColorIndexPen = new Pen[256];
        /// <summary>
        /// Each DrawingFormats has its own generator. Its constructor runs as a field initializer,
        /// so its starting id is fixed before the DrawingFormats constructor body begins.
        /// </summary>
        internal IdGenerator IdGen = new IdGenerator();
        /// <summary>
        /// Public to the assembly and starts at 0. This class never changes it.
        /// </summary>
        internal uint SerialNo;
        /// <summary>
        /// Each drawing gets its own instance, so its name counter starts at 0 per drawing and is
        /// never shared between drawings.
        /// </summary>
        internal BlockInsertProps BlckInsrtProp = new BlockInsertProps();

        /// <summary>Marks the default arrow blocks</summary>
        public enum BlockDefLineType { ClosedBlank, Oblique, None }

        /// <summary>
        /// Small holder for counters used when blocks are inserted. It is created fresh with each
        /// DrawingFormats and has no methods, so callers change its field directly.
        /// </summary>
        internal class BlockInsertProps
        {
            /// <summary>Counter of the anonymous dimension block names "*D"+n</summary>
            internal int CreatedNameCount;
        }

        /// <summary>
        /// Last group number handed out by EmptyGroupNo. It starts at 0 and goes back to 0 in
        /// ResetFormats.
        /// </summary>
        protected ushort emptyegroupno = 0;
        /// <summary>
        /// Increments first and then returns, so the first call after construction or after
        /// ResetFormats returns 1, then 2, and so on. The counter is a ushort, so in an unchecked
        /// context the call after 65535 returns 0.
        /// </summary>
        public ushort EmptyGroupNo()
        {
            emptyegroupno++;
            return emptyegroupno;
        }

        /// <summary>
        /// Field initializers have already allocated the colour arrays and the id generator before
        /// this body runs. The body fills the colours, builds the three collections around this
        /// object, and empties them.
        /// </summary>
        public DrawingFormats()
        {
            // Runs before the collections are created, so every colour array slot is filled by the
            // time Layers, TextStyles and DimStyles receive this object.
            ResetColorValues();

            // Each collection receives this object. The three collections are created in this
            // order before any of them is cleared.
            Layers = new Layers(this);
            TextStyles = new TextStyles(this);
            DimStyles = new DimStyles(this);
            // Passing null skips the active-item assignment, so this call only clears the three
            // collections and resets the group counter.
            ResetFormats(null);
        }

        /// <summary>
        /// Empties the layer, text style and dimension style collections, optionally repoints an
        /// entity-collections object at their first entries, and restarts group numbering. The
        /// colour table, ids and the block name counter are not touched.
        /// </summary>
        internal void ResetFormats(AllEntityCollections collections)
        {
            // Clear is called on each collection in turn, before any index-0 lookup below, so the
            // lookups read the post-clear contents.
            Layers.Clear();
            TextStyles.Clear();
            DimStyles.Clear();

            // With a null argument only the clearing and the counter reset happen. Otherwise the
            // element at index 0 of each cleared collection must exist, because the lines below
            // read it directly with no count check.
            if (collections != null)
            {
                // The active layer, text style and dimension style become the first entry of each
                // freshly cleared collection. This replaces whatever was active before the reset.
                collections.ActiveLayer = Layers[0];
                collections.ActiveTextStyle = TextStyles[0];
                collections.ActiveDimStyle = DimStyles[0];
            }
            // Restarting at 0 means the next EmptyGroupNo call returns 1 again, so group numbers
            // issued before the reset can be handed out a second time.
            emptyegroupno = 0;
        }

        /// <summary>
        /// Derives every cached form of one colour index from its three bytes in ColorIndexRgb. No
        /// must be 0 to 255, or the array access throws. The brush and pen arrays must already
        /// exist, which ResetColorValues ensures before its loop.
        /// </summary>
        protected void FillOneColorInfo(int No)
        {
            // Packs the three bytes with the first byte lowest. For index 1, with bytes (255, 0,
            // 0), this gives 255 + 256·0 + 65536·0 = 255. For index 4, with bytes (0, 255, 255),
            // it gives 0 + 65280 + 16711680 = 16776960.
            ColorIndexInt[No] = ColorIndexRgb[No, 0] + 256 * ColorIndexRgb[No, 1] + 65536 * ColorIndexRgb[No, 2];
            // Alpha is fixed at 255, so every palette entry is fully opaque. Color.FromArgb takes
            // red, green and blue after alpha, which maps the bytes in their stored order.
            ColorIndexCol[No] = Color.FromArgb(255, ColorIndexRgb[No, 0], ColorIndexRgb[No, 1], ColorIndexRgb[No, 2]);
            // A new SolidBrush is created on each call and stored over the previous slot, so the
            // slot always matches the current Color.
            ColorIndexBrush[No] =
                new SolidBrush(ColorIndexCol[No]);
            // The pen is built from the brush just stored. With the Pen(Brush) constructor its
            // width is 1.
            ColorIndexPen[No] =
                new Pen(ColorIndexBrush[No]);
        }

        /// <summary>
        /// Writes all 256 palette entries and then rebuilds their derived forms, discarding any
        /// colour a caller changed earlier. The constructor calls it, and it can also be called
        /// later to restore the table. Each entry sets a packed int and three bytes, but
        /// FillOneColorInfo recomputes the packed int from the bytes, so the bytes decide the final
        /// value.
        /// </summary>
        public void ResetColorValues()
        {
            // Index 0: all three bytes are 0, so the packed value is 0 and the Color is opaque
            // with zero channels.
            ColorIndexInt[0] = (int)(0 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[0, 0] = (byte)0;
            ColorIndexRgb[0, 1] = (byte)0;
            ColorIndexRgb[0, 2] = (byte)0;

            // The written int uses the same layout FillOneColorInfo computes: third byte times
            // 65536, plus second byte times 256, plus first byte. Here 0·65536 + 0·256 + 255 = 255
            // matches the bytes (255, 0, 0).
            ColorIndexInt[1] = (int)(0 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[1, 0] = (byte)255;
            ColorIndexRgb[1, 1] = (byte)0;
            ColorIndexRgb[1, 2] = (byte)0;

            ColorIndexInt[2] = (int)(0 * 65536 + 255 * 256 + 255);
            ColorIndexRgb[2, 0] = (byte)255;
            ColorIndexRgb[2, 1] = (byte)255;
            ColorIndexRgb[2, 2] = (byte)0;

            ColorIndexInt[3] = (int)(0 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[3, 0] = (byte)0;
            ColorIndexRgb[3, 1] = (byte)255;
            ColorIndexRgb[3, 2] = (byte)0;

            ColorIndexInt[4] = (int)(255 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[4, 0] = (byte)0;
            ColorIndexRgb[4, 1] = (byte)255;
            ColorIndexRgb[4, 2] = (byte)255;

            ColorIndexInt[5] = (int)(255 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[5, 0] = (byte)0;
            ColorIndexRgb[5, 1] = (byte)0;
            ColorIndexRgb[5, 2] = (byte)255;

            ColorIndexInt[6] = (int)(255 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[6, 0] = (byte)255;
            ColorIndexRgb[6, 1] = (byte)0;
            ColorIndexRgb[6, 2] = (byte)255;

            ColorIndexInt[7] = (int)(255 * 65536 + 255 * 256 + 255);
            ColorIndexRgb[7, 0] = (byte)255;
            ColorIndexRgb[7, 1] = (byte)255;
            ColorIndexRgb[7, 2] = (byte)255;

            // Index 8 has three equal bytes of 128. Its packed value is 128·65536 + 128·256 + 128
            // = 8421504, the same number FillOneColorInfo derives later.
            ColorIndexInt[8] = (int)(128 * 65536 + 128 * 256 + 128);
            ColorIndexRgb[8, 0] = (byte)128;
            ColorIndexRgb[8, 1] = (byte)128;
            ColorIndexRgb[8, 2] = (byte)128;

            ColorIndexInt[9] = (int)(192 * 65536 + 192 * 256 + 192);
            ColorIndexRgb[9, 0] = (byte)192;
            ColorIndexRgb[9, 1] = (byte)192;
            ColorIndexRgb[9, 2] = (byte)192;

            // Index 10 holds the same three bytes as index 1. Duplicate colours are allowed,
            // because entries are found by index, not by value.
            ColorIndexInt[10] = (int)(0 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[10, 0] = (byte)255;
            ColorIndexRgb[10, 1] = (byte)0;
            ColorIndexRgb[10, 2] = (byte)0;

            ColorIndexInt[11] = (int)(127 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[11, 0] = (byte)255;
            ColorIndexRgb[11, 1] = (byte)127;
            ColorIndexRgb[11, 2] = (byte)127;

            ColorIndexInt[12] = (int)(0 * 65536 + 0 * 256 + 204);
            ColorIndexRgb[12, 0] = (byte)204;
            ColorIndexRgb[12, 1] = (byte)0;
            ColorIndexRgb[12, 2] = (byte)0;

            ColorIndexInt[13] = (int)(102 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[13, 0] = (byte)204;
            ColorIndexRgb[13, 1] = (byte)102;
            ColorIndexRgb[13, 2] = (byte)102;

            ColorIndexInt[14] = (int)(0 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[14, 0] = (byte)153;
            ColorIndexRgb[14, 1] = (byte)0;
            ColorIndexRgb[14, 2] = (byte)0;

            ColorIndexInt[15] = (int)(76 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[15, 0] = (byte)153;
            ColorIndexRgb[15, 1] = (byte)76;
            ColorIndexRgb[15, 2] = (byte)76;

            ColorIndexInt[16] = (int)(0 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[16, 0] = (byte)127;
            ColorIndexRgb[16, 1] = (byte)0;
            ColorIndexRgb[16, 2] = (byte)0;

            ColorIndexInt[17] = (int)(63 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[17, 0] = (byte)127;
            ColorIndexRgb[17, 1] = (byte)63;
            ColorIndexRgb[17, 2] = (byte)63;

            ColorIndexInt[18] = (int)(0 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[18, 0] = (byte)76;
            ColorIndexRgb[18, 1] = (byte)0;
            ColorIndexRgb[18, 2] = (byte)0;

            ColorIndexInt[19] = (int)(38 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[19, 0] = (byte)76;
            ColorIndexRgb[19, 1] = (byte)38;
            ColorIndexRgb[19, 2] = (byte)38;

            ColorIndexInt[20] = (int)(0 * 65536 + 63 * 256 + 255);
            ColorIndexRgb[20, 0] = (byte)255;
            ColorIndexRgb[20, 1] = (byte)63;
            ColorIndexRgb[20, 2] = (byte)0;

            ColorIndexInt[21] = (int)(127 * 65536 + 159 * 256 + 255);
            ColorIndexRgb[21, 0] = (byte)255;
            ColorIndexRgb[21, 1] = (byte)159;
            ColorIndexRgb[21, 2] = (byte)127;

            ColorIndexInt[22] = (int)(0 * 65536 + 51 * 256 + 204);
            ColorIndexRgb[22, 0] = (byte)204;
            ColorIndexRgb[22, 1] = (byte)51;
            ColorIndexRgb[22, 2] = (byte)0;

            ColorIndexInt[23] = (int)(102 * 65536 + 127 * 256 + 204);
            ColorIndexRgb[23, 0] = (byte)204;
            ColorIndexRgb[23, 1] = (byte)127;
            ColorIndexRgb[23, 2] = (byte)102;

            ColorIndexInt[24] = (int)(0 * 65536 + 38 * 256 + 153);
            ColorIndexRgb[24, 0] = (byte)153;
            ColorIndexRgb[24, 1] = (byte)38;
            ColorIndexRgb[24, 2] = (byte)0;

            ColorIndexInt[25] = (int)(76 * 65536 + 95 * 256 + 153);
            ColorIndexRgb[25, 0] = (byte)153;
            ColorIndexRgb[25, 1] = (byte)95;
            ColorIndexRgb[25, 2] = (byte)76;

            ColorIndexInt[26] = (int)(0 * 65536 + 31 * 256 + 127);
            ColorIndexRgb[26, 0] = (byte)127;
            ColorIndexRgb[26, 1] = (byte)31;
            ColorIndexRgb[26, 2] = (byte)0;

            ColorIndexInt[27] = (int)(63 * 65536 + 79 * 256 + 127);
            ColorIndexRgb[27, 0] = (byte)127;
            ColorIndexRgb[27, 1] = (byte)79;
            ColorIndexRgb[27, 2] = (byte)63;

            ColorIndexInt[28] = (int)(0 * 65536 + 19 * 256 + 76);
            ColorIndexRgb[28, 0] = (byte)76;
            ColorIndexRgb[28, 1] = (byte)19;
            ColorIndexRgb[28, 2] = (byte)0;

            ColorIndexInt[29] = (int)(38 * 65536 + 47 * 256 + 76);
            ColorIndexRgb[29, 0] = (byte)76;
            ColorIndexRgb[29, 1] = (byte)47;
            ColorIndexRgb[29, 2] = (byte)38;

            ColorIndexInt[30] = (int)(0 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[30, 0] = (byte)255;
            ColorIndexRgb[30, 1] = (byte)127;
            ColorIndexRgb[30, 2] = (byte)0;

            ColorIndexInt[31] = (int)(127 * 65536 + 191 * 256 + 255);
            ColorIndexRgb[31, 0] = (byte)255;
            ColorIndexRgb[31, 1] = (byte)191;
            ColorIndexRgb[31, 2] = (byte)127;

            ColorIndexInt[32] = (int)(0 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[32, 0] = (byte)204;
            ColorIndexRgb[32, 1] = (byte)102;
            ColorIndexRgb[32, 2] = (byte)0;

            ColorIndexInt[33] = (int)(102 * 65536 + 153 * 256 + 204);
            ColorIndexRgb[33, 0] = (byte)204;
            ColorIndexRgb[33, 1] = (byte)153;
            ColorIndexRgb[33, 2] = (byte)102;

            ColorIndexInt[34] = (int)(0 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[34, 0] = (byte)153;
            ColorIndexRgb[34, 1] = (byte)76;
            ColorIndexRgb[34, 2] = (byte)0;

            ColorIndexInt[35] = (int)(76 * 65536 + 114 * 256 + 153);
            ColorIndexRgb[35, 0] = (byte)153;
            ColorIndexRgb[35, 1] = (byte)114;
            ColorIndexRgb[35, 2] = (byte)76;

            ColorIndexInt[36] = (int)(0 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[36, 0] = (byte)127;
            ColorIndexRgb[36, 1] = (byte)63;
            ColorIndexRgb[36, 2] = (byte)0;

            ColorIndexInt[37] = (int)(63 * 65536 + 95 * 256 + 127);
            ColorIndexRgb[37, 0] = (byte)127;
            ColorIndexRgb[37, 1] = (byte)95;
            ColorIndexRgb[37, 2] = (byte)63;

            ColorIndexInt[38] = (int)(0 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[38, 0] = (byte)76;
            ColorIndexRgb[38, 1] = (byte)38;
            ColorIndexRgb[38, 2] = (byte)0;

            ColorIndexInt[39] = (int)(38 * 65536 + 57 * 256 + 76);
            ColorIndexRgb[39, 0] = (byte)76;
            ColorIndexRgb[39, 1] = (byte)57;
            ColorIndexRgb[39, 2] = (byte)38;

            ColorIndexInt[40] = (int)(0 * 65536 + 191 * 256 + 255);
            ColorIndexRgb[40, 0] = (byte)255;
            ColorIndexRgb[40, 1] = (byte)191;
            ColorIndexRgb[40, 2] = (byte)0;

            ColorIndexInt[41] = (int)(127 * 65536 + 223 * 256 + 255);
            ColorIndexRgb[41, 0] = (byte)255;
            ColorIndexRgb[41, 1] = (byte)223;
            ColorIndexRgb[41, 2] = (byte)127;

            ColorIndexInt[42] = (int)(0 * 65536 + 153 * 256 + 204);
            ColorIndexRgb[42, 0] = (byte)204;
            ColorIndexRgb[42, 1] = (byte)153;
            ColorIndexRgb[42, 2] = (byte)0;

            ColorIndexInt[43] = (int)(102 * 65536 + 178 * 256 + 204);
            ColorIndexRgb[43, 0] = (byte)204;
            ColorIndexRgb[43, 1] = (byte)178;
            ColorIndexRgb[43, 2] = (byte)102;

            ColorIndexInt[44] = (int)(0 * 65536 + 114 * 256 + 153);
            ColorIndexRgb[44, 0] = (byte)153;
            ColorIndexRgb[44, 1] = (byte)114;
            ColorIndexRgb[44, 2] = (byte)0;

            ColorIndexInt[45] = (int)(76 * 65536 + 133 * 256 + 153);
            ColorIndexRgb[45, 0] = (byte)153;
            ColorIndexRgb[45, 1] = (byte)133;
            ColorIndexRgb[45, 2] = (byte)76;

            ColorIndexInt[46] = (int)(0 * 65536 + 95 * 256 + 127);
            ColorIndexRgb[46, 0] = (byte)127;
            ColorIndexRgb[46, 1] = (byte)95;
            ColorIndexRgb[46, 2] = (byte)0;

            ColorIndexInt[47] = (int)(63 * 65536 + 111 * 256 + 127);
            ColorIndexRgb[47, 0] = (byte)127;
            ColorIndexRgb[47, 1] = (byte)111;
            ColorIndexRgb[47, 2] = (byte)63;

            ColorIndexInt[48] = (int)(0 * 65536 + 57 * 256 + 76);
            ColorIndexRgb[48, 0] = (byte)76;
            ColorIndexRgb[48, 1] = (byte)57;
            ColorIndexRgb[48, 2] = (byte)0;

            ColorIndexInt[49] = (int)(38 * 65536 + 66 * 256 + 76);
            ColorIndexRgb[49, 0] = (byte)76;
            ColorIndexRgb[49, 1] = (byte)66;
            ColorIndexRgb[49, 2] = (byte)38;

            ColorIndexInt[50] = (int)(0 * 65536 + 255 * 256 + 255);
            ColorIndexRgb[50, 0] = (byte)255;
            ColorIndexRgb[50, 1] = (byte)255;
            ColorIndexRgb[50, 2] = (byte)0;

            ColorIndexInt[51] = (int)(127 * 65536 + 255 * 256 + 255);
            ColorIndexRgb[51, 0] = (byte)255;
            ColorIndexRgb[51, 1] = (byte)255;
            ColorIndexRgb[51, 2] = (byte)127;

            ColorIndexInt[52] = (int)(0 * 65536 + 204 * 256 + 204);
            ColorIndexRgb[52, 0] = (byte)204;
            ColorIndexRgb[52, 1] = (byte)204;
            ColorIndexRgb[52, 2] = (byte)0;

            ColorIndexInt[53] = (int)(102 * 65536 + 204 * 256 + 204);
            ColorIndexRgb[53, 0] = (byte)204;
            ColorIndexRgb[53, 1] = (byte)204;
            ColorIndexRgb[53, 2] = (byte)102;

            ColorIndexInt[54] = (int)(0 * 65536 + 153 * 256 + 153);
            ColorIndexRgb[54, 0] = (byte)153;
            ColorIndexRgb[54, 1] = (byte)153;
            ColorIndexRgb[54, 2] = (byte)0;

            ColorIndexInt[55] = (int)(76 * 65536 + 153 * 256 + 153);
            ColorIndexRgb[55, 0] = (byte)153;
            ColorIndexRgb[55, 1] = (byte)153;
            ColorIndexRgb[55, 2] = (byte)76;

            ColorIndexInt[56] = (int)(0 * 65536 + 127 * 256 + 127);
            ColorIndexRgb[56, 0] = (byte)127;
            ColorIndexRgb[56, 1] = (byte)127;
            ColorIndexRgb[56, 2] = (byte)0;

            ColorIndexInt[57] = (int)(63 * 65536 + 127 * 256 + 127);
            ColorIndexRgb[57, 0] = (byte)127;
            ColorIndexRgb[57, 1] = (byte)127;
            ColorIndexRgb[57, 2] = (byte)63;

            ColorIndexInt[58] = (int)(0 * 65536 + 76 * 256 + 76);
            ColorIndexRgb[58, 0] = (byte)76;
            ColorIndexRgb[58, 1] = (byte)76;
            ColorIndexRgb[58, 2] = (byte)0;

            ColorIndexInt[59] = (int)(38 * 65536 + 76 * 256 + 76);
            ColorIndexRgb[59, 0] = (byte)76;
            ColorIndexRgb[59, 1] = (byte)76;
            ColorIndexRgb[59, 2] = (byte)38;

            ColorIndexInt[60] = (int)(0 * 65536 + 255 * 256 + 191);
            ColorIndexRgb[60, 0] = (byte)191;
            ColorIndexRgb[60, 1] = (byte)255;
            ColorIndexRgb[60, 2] = (byte)0;

            ColorIndexInt[61] = (int)(127 * 65536 + 255 * 256 + 223);
            ColorIndexRgb[61, 0] = (byte)223;
            ColorIndexRgb[61, 1] = (byte)255;
            ColorIndexRgb[61, 2] = (byte)127;

            ColorIndexInt[62] = (int)(0 * 65536 + 204 * 256 + 153);
            ColorIndexRgb[62, 0] = (byte)153;
            ColorIndexRgb[62, 1] = (byte)204;
            ColorIndexRgb[62, 2] = (byte)0;

            ColorIndexInt[63] = (int)(102 * 65536 + 204 * 256 + 178);
            ColorIndexRgb[63, 0] = (byte)178;
            ColorIndexRgb[63, 1] = (byte)204;
            ColorIndexRgb[63, 2] = (byte)102;

            ColorIndexInt[64] = (int)(0 * 65536 + 153 * 256 + 114);
            ColorIndexRgb[64, 0] = (byte)114;
            ColorIndexRgb[64, 1] = (byte)153;
            ColorIndexRgb[64, 2] = (byte)0;

            ColorIndexInt[65] = (int)(76 * 65536 + 153 * 256 + 133);
            ColorIndexRgb[65, 0] = (byte)133;
            ColorIndexRgb[65, 1] = (byte)153;
            ColorIndexRgb[65, 2] = (byte)76;

            ColorIndexInt[66] = (int)(0 * 65536 + 127 * 256 + 95);
            ColorIndexRgb[66, 0] = (byte)95;
            ColorIndexRgb[66, 1] = (byte)127;
            ColorIndexRgb[66, 2] = (byte)0;

            ColorIndexInt[67] = (int)(63 * 65536 + 127 * 256 + 111);
            ColorIndexRgb[67, 0] = (byte)111;
            ColorIndexRgb[67, 1] = (byte)127;
            ColorIndexRgb[67, 2] = (byte)63;

            ColorIndexInt[68] = (int)(0 * 65536 + 76 * 256 + 57);
            ColorIndexRgb[68, 0] = (byte)57;
            ColorIndexRgb[68, 1] = (byte)76;
            ColorIndexRgb[68, 2] = (byte)0;

            ColorIndexInt[69] = (int)(38 * 65536 + 76 * 256 + 66);
            ColorIndexRgb[69, 0] = (byte)66;
            ColorIndexRgb[69, 1] = (byte)76;
            ColorIndexRgb[69, 2] = (byte)38;

            ColorIndexInt[70] = (int)(0 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[70, 0] = (byte)127;
            ColorIndexRgb[70, 1] = (byte)255;
            ColorIndexRgb[70, 2] = (byte)0;

            ColorIndexInt[71] = (int)(127 * 65536 + 255 * 256 + 191);
            ColorIndexRgb[71, 0] = (byte)191;
            ColorIndexRgb[71, 1] = (byte)255;
            ColorIndexRgb[71, 2] = (byte)127;

            ColorIndexInt[72] = (int)(0 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[72, 0] = (byte)102;
            ColorIndexRgb[72, 1] = (byte)204;
            ColorIndexRgb[72, 2] = (byte)0;

            ColorIndexInt[73] = (int)(102 * 65536 + 204 * 256 + 153);
            ColorIndexRgb[73, 0] = (byte)153;
            ColorIndexRgb[73, 1] = (byte)204;
            ColorIndexRgb[73, 2] = (byte)102;

            ColorIndexInt[74] = (int)(0 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[74, 0] = (byte)76;
            ColorIndexRgb[74, 1] = (byte)153;
            ColorIndexRgb[74, 2] = (byte)0;

            ColorIndexInt[75] = (int)(76 * 65536 + 153 * 256 + 114);
            ColorIndexRgb[75, 0] = (byte)114;
            ColorIndexRgb[75, 1] = (byte)153;
            ColorIndexRgb[75, 2] = (byte)76;

            ColorIndexInt[76] = (int)(0 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[76, 0] = (byte)63;
            ColorIndexRgb[76, 1] = (byte)127;
            ColorIndexRgb[76, 2] = (byte)0;

            ColorIndexInt[77] = (int)(63 * 65536 + 127 * 256 + 95);
            ColorIndexRgb[77, 0] = (byte)95;
            ColorIndexRgb[77, 1] = (byte)127;
            ColorIndexRgb[77, 2] = (byte)63;

            ColorIndexInt[78] = (int)(0 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[78, 0] = (byte)38;
            ColorIndexRgb[78, 1] = (byte)76;
            ColorIndexRgb[78, 2] = (byte)0;

            ColorIndexInt[79] = (int)(38 * 65536 + 76 * 256 + 57);
            ColorIndexRgb[79, 0] = (byte)57;
            ColorIndexRgb[79, 1] = (byte)76;
            ColorIndexRgb[79, 2] = (byte)38;

            ColorIndexInt[80] = (int)(0 * 65536 + 255 * 256 + 63);
            ColorIndexRgb[80, 0] = (byte)63;
            ColorIndexRgb[80, 1] = (byte)255;
            ColorIndexRgb[80, 2] = (byte)0;

            ColorIndexInt[81] = (int)(127 * 65536 + 255 * 256 + 159);
            ColorIndexRgb[81, 0] = (byte)159;
            ColorIndexRgb[81, 1] = (byte)255;
            ColorIndexRgb[81, 2] = (byte)127;

            ColorIndexInt[82] = (int)(0 * 65536 + 204 * 256 + 51);
            ColorIndexRgb[82, 0] = (byte)51;
            ColorIndexRgb[82, 1] = (byte)204;
            ColorIndexRgb[82, 2] = (byte)0;

            ColorIndexInt[83] = (int)(102 * 65536 + 204 * 256 + 127);
            ColorIndexRgb[83, 0] = (byte)127;
            ColorIndexRgb[83, 1] = (byte)204;
            ColorIndexRgb[83, 2] = (byte)102;

            ColorIndexInt[84] = (int)(0 * 65536 + 153 * 256 + 38);
            ColorIndexRgb[84, 0] = (byte)38;
            ColorIndexRgb[84, 1] = (byte)153;
            ColorIndexRgb[84, 2] = (byte)0;

            ColorIndexInt[85] = (int)(76 * 65536 + 153 * 256 + 95);
            ColorIndexRgb[85, 0] = (byte)95;
            ColorIndexRgb[85, 1] = (byte)153;
            ColorIndexRgb[85, 2] = (byte)76;

            ColorIndexInt[86] = (int)(0 * 65536 + 127 * 256 + 31);
            ColorIndexRgb[86, 0] = (byte)31;
            ColorIndexRgb[86, 1] = (byte)127;
            ColorIndexRgb[86, 2] = (byte)0;

            ColorIndexInt[87] = (int)(63 * 65536 + 127 * 256 + 79);
            ColorIndexRgb[87, 0] = (byte)79;
            ColorIndexRgb[87, 1] = (byte)127;
            ColorIndexRgb[87, 2] = (byte)63;

            ColorIndexInt[88] = (int)(0 * 65536 + 76 * 256 + 19);
            ColorIndexRgb[88, 0] = (byte)19;
            ColorIndexRgb[88, 1] = (byte)76;
            ColorIndexRgb[88, 2] = (byte)0;

            ColorIndexInt[89] = (int)(38 * 65536 + 76 * 256 + 47);
            ColorIndexRgb[89, 0] = (byte)47;
            ColorIndexRgb[89, 1] = (byte)76;
            ColorIndexRgb[89, 2] = (byte)38;

            ColorIndexInt[90] = (int)(0 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[90, 0] = (byte)0;
            ColorIndexRgb[90, 1] = (byte)255;
            ColorIndexRgb[90, 2] = (byte)0;

            ColorIndexInt[91] = (int)(127 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[91, 0] = (byte)127;
            ColorIndexRgb[91, 1] = (byte)255;
            ColorIndexRgb[91, 2] = (byte)127;

            ColorIndexInt[92] = (int)(0 * 65536 + 204 * 256 + 0);
            ColorIndexRgb[92, 0] = (byte)0;
            ColorIndexRgb[92, 1] = (byte)204;
            ColorIndexRgb[92, 2] = (byte)0;

            ColorIndexInt[93] = (int)(102 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[93, 0] = (byte)102;
            ColorIndexRgb[93, 1] = (byte)204;
            ColorIndexRgb[93, 2] = (byte)102;

            ColorIndexInt[94] = (int)(0 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[94, 0] = (byte)0;
            ColorIndexRgb[94, 1] = (byte)153;
            ColorIndexRgb[94, 2] = (byte)0;

            ColorIndexInt[95] = (int)(76 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[95, 0] = (byte)76;
            ColorIndexRgb[95, 1] = (byte)153;
            ColorIndexRgb[95, 2] = (byte)76;

            ColorIndexInt[96] = (int)(0 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[96, 0] = (byte)0;
            ColorIndexRgb[96, 1] = (byte)127;
            ColorIndexRgb[96, 2] = (byte)0;

            ColorIndexInt[97] = (int)(63 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[97, 0] = (byte)63;
            ColorIndexRgb[97, 1] = (byte)127;
            ColorIndexRgb[97, 2] = (byte)63;

            ColorIndexInt[98] = (int)(0 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[98, 0] = (byte)0;
            ColorIndexRgb[98, 1] = (byte)76;
            ColorIndexRgb[98, 2] = (byte)0;

            ColorIndexInt[99] = (int)(38 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[99, 0] = (byte)38;
            ColorIndexRgb[99, 1] = (byte)76;
            ColorIndexRgb[99, 2] = (byte)38;

            ColorIndexInt[100] = (int)(63 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[100, 0] = (byte)0;
            ColorIndexRgb[100, 1] = (byte)255;
            ColorIndexRgb[100, 2] = (byte)63;

            ColorIndexInt[101] = (int)(159 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[101, 0] = (byte)127;
            ColorIndexRgb[101, 1] = (byte)255;
            ColorIndexRgb[101, 2] = (byte)159;

            ColorIndexInt[102] = (int)(51 * 65536 + 204 * 256 + 0);
            ColorIndexRgb[102, 0] = (byte)0;
            ColorIndexRgb[102, 1] = (byte)204;
            ColorIndexRgb[102, 2] = (byte)51;

            ColorIndexInt[103] = (int)(127 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[103, 0] = (byte)102;
            ColorIndexRgb[103, 1] = (byte)204;
            ColorIndexRgb[103, 2] = (byte)127;

            ColorIndexInt[104] = (int)(38 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[104, 0] = (byte)0;
            ColorIndexRgb[104, 1] = (byte)153;
            ColorIndexRgb[104, 2] = (byte)38;

            ColorIndexInt[105] = (int)(95 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[105, 0] = (byte)76;
            ColorIndexRgb[105, 1] = (byte)153;
            ColorIndexRgb[105, 2] = (byte)95;

            ColorIndexInt[106] = (int)(31 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[106, 0] = (byte)0;
            ColorIndexRgb[106, 1] = (byte)127;
            ColorIndexRgb[106, 2] = (byte)31;

            ColorIndexInt[107] = (int)(79 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[107, 0] = (byte)63;
            ColorIndexRgb[107, 1] = (byte)127;
            ColorIndexRgb[107, 2] = (byte)79;

            ColorIndexInt[108] = (int)(19 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[108, 0] = (byte)0;
            ColorIndexRgb[108, 1] = (byte)76;
            ColorIndexRgb[108, 2] = (byte)19;

            ColorIndexInt[109] = (int)(47 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[109, 0] = (byte)38;
            ColorIndexRgb[109, 1] = (byte)76;
            ColorIndexRgb[109, 2] = (byte)47;

            ColorIndexInt[110] = (int)(127 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[110, 0] = (byte)0;
            ColorIndexRgb[110, 1] = (byte)255;
            ColorIndexRgb[110, 2] = (byte)127;

            ColorIndexInt[111] = (int)(191 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[111, 0] = (byte)127;
            ColorIndexRgb[111, 1] = (byte)255;
            ColorIndexRgb[111, 2] = (byte)191;

            ColorIndexInt[112] = (int)(102 * 65536 + 204 * 256 + 0);
            ColorIndexRgb[112, 0] = (byte)0;
            ColorIndexRgb[112, 1] = (byte)204;
            ColorIndexRgb[112, 2] = (byte)102;

            ColorIndexInt[113] = (int)(153 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[113, 0] = (byte)102;
            ColorIndexRgb[113, 1] = (byte)204;
            ColorIndexRgb[113, 2] = (byte)153;

            ColorIndexInt[114] = (int)(76 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[114, 0] = (byte)0;
            ColorIndexRgb[114, 1] = (byte)153;
            ColorIndexRgb[114, 2] = (byte)76;

            ColorIndexInt[115] = (int)(114 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[115, 0] = (byte)76;
            ColorIndexRgb[115, 1] = (byte)153;
            ColorIndexRgb[115, 2] = (byte)114;

            ColorIndexInt[116] = (int)(63 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[116, 0] = (byte)0;
            ColorIndexRgb[116, 1] = (byte)127;
            ColorIndexRgb[116, 2] = (byte)63;

            ColorIndexInt[117] = (int)(95 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[117, 0] = (byte)63;
            ColorIndexRgb[117, 1] = (byte)127;
            ColorIndexRgb[117, 2] = (byte)95;

            ColorIndexInt[118] = (int)(38 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[118, 0] = (byte)0;
            ColorIndexRgb[118, 1] = (byte)76;
            ColorIndexRgb[118, 2] = (byte)38;

            ColorIndexInt[119] = (int)(57 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[119, 0] = (byte)38;
            ColorIndexRgb[119, 1] = (byte)76;
            ColorIndexRgb[119, 2] = (byte)57;

            ColorIndexInt[120] = (int)(191 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[120, 0] = (byte)0;
            ColorIndexRgb[120, 1] = (byte)255;
            ColorIndexRgb[120, 2] = (byte)191;

            ColorIndexInt[121] = (int)(223 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[121, 0] = (byte)127;
            ColorIndexRgb[121, 1] = (byte)255;
            ColorIndexRgb[121, 2] = (byte)223;

            ColorIndexInt[122] = (int)(153 * 65536 + 204 * 256 + 0);
            ColorIndexRgb[122, 0] = (byte)0;
            ColorIndexRgb[122, 1] = (byte)204;
            ColorIndexRgb[122, 2] = (byte)153;

            ColorIndexInt[123] = (int)(178 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[123, 0] = (byte)102;
            ColorIndexRgb[123, 1] = (byte)204;
            ColorIndexRgb[123, 2] = (byte)178;

            ColorIndexInt[124] = (int)(114 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[124, 0] = (byte)0;
            ColorIndexRgb[124, 1] = (byte)153;
            ColorIndexRgb[124, 2] = (byte)114;

            ColorIndexInt[125] = (int)(133 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[125, 0] = (byte)76;
            ColorIndexRgb[125, 1] = (byte)153;
            ColorIndexRgb[125, 2] = (byte)133;

            ColorIndexInt[126] = (int)(95 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[126, 0] = (byte)0;
            ColorIndexRgb[126, 1] = (byte)127;
            ColorIndexRgb[126, 2] = (byte)95;

            ColorIndexInt[127] = (int)(111 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[127, 0] = (byte)63;
            ColorIndexRgb[127, 1] = (byte)127;
            ColorIndexRgb[127, 2] = (byte)111;

            ColorIndexInt[128] = (int)(57 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[128, 0] = (byte)0;
            ColorIndexRgb[128, 1] = (byte)76;
            ColorIndexRgb[128, 2] = (byte)57;

            ColorIndexInt[129] = (int)(66 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[129, 0] = (byte)38;
            ColorIndexRgb[129, 1] = (byte)76;
            ColorIndexRgb[129, 2] = (byte)66;

            ColorIndexInt[130] = (int)(255 * 65536 + 255 * 256 + 0);
            ColorIndexRgb[130, 0] = (byte)0;
            ColorIndexRgb[130, 1] = (byte)255;
            ColorIndexRgb[130, 2] = (byte)255;

            ColorIndexInt[131] = (int)(255 * 65536 + 255 * 256 + 127);
            ColorIndexRgb[131, 0] = (byte)127;
            ColorIndexRgb[131, 1] = (byte)255;
            ColorIndexRgb[131, 2] = (byte)255;

            ColorIndexInt[132] = (int)(204 * 65536 + 204 * 256 + 0);
            ColorIndexRgb[132, 0] = (byte)0;
            ColorIndexRgb[132, 1] = (byte)204;
            ColorIndexRgb[132, 2] = (byte)204;

            ColorIndexInt[133] = (int)(204 * 65536 + 204 * 256 + 102);
            ColorIndexRgb[133, 0] = (byte)102;
            ColorIndexRgb[133, 1] = (byte)204;
            ColorIndexRgb[133, 2] = (byte)204;

            ColorIndexInt[134] = (int)(153 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[134, 0] = (byte)0;
            ColorIndexRgb[134, 1] = (byte)153;
            ColorIndexRgb[134, 2] = (byte)153;

            ColorIndexInt[135] = (int)(153 * 65536 + 153 * 256 + 76);
            ColorIndexRgb[135, 0] = (byte)76;
            ColorIndexRgb[135, 1] = (byte)153;
            ColorIndexRgb[135, 2] = (byte)153;

            ColorIndexInt[136] = (int)(127 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[136, 0] = (byte)0;
            ColorIndexRgb[136, 1] = (byte)127;
            ColorIndexRgb[136, 2] = (byte)127;

            ColorIndexInt[137] = (int)(127 * 65536 + 127 * 256 + 63);
            ColorIndexRgb[137, 0] = (byte)63;
            ColorIndexRgb[137, 1] = (byte)127;
            ColorIndexRgb[137, 2] = (byte)127;

            ColorIndexInt[138] = (int)(76 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[138, 0] = (byte)0;
            ColorIndexRgb[138, 1] = (byte)76;
            ColorIndexRgb[138, 2] = (byte)76;

            ColorIndexInt[139] = (int)(76 * 65536 + 76 * 256 + 38);
            ColorIndexRgb[139, 0] = (byte)38;
            ColorIndexRgb[139, 1] = (byte)76;
            ColorIndexRgb[139, 2] = (byte)76;

            ColorIndexInt[140] = (int)(255 * 65536 + 191 * 256 + 0);
            ColorIndexRgb[140, 0] = (byte)0;
            ColorIndexRgb[140, 1] = (byte)191;
            ColorIndexRgb[140, 2] = (byte)255;

            ColorIndexInt[141] = (int)(255 * 65536 + 223 * 256 + 127);
            ColorIndexRgb[141, 0] = (byte)127;
            ColorIndexRgb[141, 1] = (byte)223;
            ColorIndexRgb[141, 2] = (byte)255;

            ColorIndexInt[142] = (int)(204 * 65536 + 153 * 256 + 0);
            ColorIndexRgb[142, 0] = (byte)0;
            ColorIndexRgb[142, 1] = (byte)153;
            ColorIndexRgb[142, 2] = (byte)204;

            ColorIndexInt[143] = (int)(204 * 65536 + 178 * 256 + 102);
            ColorIndexRgb[143, 0] = (byte)102;
            ColorIndexRgb[143, 1] = (byte)178;
            ColorIndexRgb[143, 2] = (byte)204;

            ColorIndexInt[144] = (int)(153 * 65536 + 114 * 256 + 0);
            ColorIndexRgb[144, 0] = (byte)0;
            ColorIndexRgb[144, 1] = (byte)114;
            ColorIndexRgb[144, 2] = (byte)153;

            ColorIndexInt[145] = (int)(153 * 65536 + 133 * 256 + 76);
            ColorIndexRgb[145, 0] = (byte)76;
            ColorIndexRgb[145, 1] = (byte)133;
            ColorIndexRgb[145, 2] = (byte)153;

            ColorIndexInt[146] = (int)(127 * 65536 + 95 * 256 + 0);
            ColorIndexRgb[146, 0] = (byte)0;
            ColorIndexRgb[146, 1] = (byte)95;
            ColorIndexRgb[146, 2] = (byte)127;

            ColorIndexInt[147] = (int)(127 * 65536 + 111 * 256 + 63);
            ColorIndexRgb[147, 0] = (byte)63;
            ColorIndexRgb[147, 1] = (byte)111;
            ColorIndexRgb[147, 2] = (byte)127;

            ColorIndexInt[148] = (int)(76 * 65536 + 57 * 256 + 0);
            ColorIndexRgb[148, 0] = (byte)0;
            ColorIndexRgb[148, 1] = (byte)57;
            ColorIndexRgb[148, 2] = (byte)76;

            ColorIndexInt[149] = (int)(76 * 65536 + 66 * 256 + 38);
            ColorIndexRgb[149, 0] = (byte)38;
            ColorIndexRgb[149, 1] = (byte)66;
            ColorIndexRgb[149, 2] = (byte)76;

            ColorIndexInt[150] = (int)(255 * 65536 + 127 * 256 + 0);
            ColorIndexRgb[150, 0] = (byte)0;
            ColorIndexRgb[150, 1] = (byte)127;
            ColorIndexRgb[150, 2] = (byte)255;

            ColorIndexInt[151] = (int)(255 * 65536 + 191 * 256 + 127);
            ColorIndexRgb[151, 0] = (byte)127;
            ColorIndexRgb[151, 1] = (byte)191;
            ColorIndexRgb[151, 2] = (byte)255;

            ColorIndexInt[152] = (int)(204 * 65536 + 102 * 256 + 0);
            ColorIndexRgb[152, 0] = (byte)0;
            ColorIndexRgb[152, 1] = (byte)102;
            ColorIndexRgb[152, 2] = (byte)204;

            ColorIndexInt[153] = (int)(204 * 65536 + 153 * 256 + 102);
            ColorIndexRgb[153, 0] = (byte)102;
            ColorIndexRgb[153, 1] = (byte)153;
            ColorIndexRgb[153, 2] = (byte)204;

            ColorIndexInt[154] = (int)(153 * 65536 + 76 * 256 + 0);
            ColorIndexRgb[154, 0] = (byte)0;
            ColorIndexRgb[154, 1] = (byte)76;
            ColorIndexRgb[154, 2] = (byte)153;

            ColorIndexInt[155] = (int)(153 * 65536 + 114 * 256 + 76);
            ColorIndexRgb[155, 0] = (byte)76;
            ColorIndexRgb[155, 1] = (byte)114;
            ColorIndexRgb[155, 2] = (byte)153;

            ColorIndexInt[156] = (int)(127 * 65536 + 63 * 256 + 0);
            ColorIndexRgb[156, 0] = (byte)0;
            ColorIndexRgb[156, 1] = (byte)63;
            ColorIndexRgb[156, 2] = (byte)127;

            ColorIndexInt[157] = (int)(127 * 65536 + 95 * 256 + 63);
            ColorIndexRgb[157, 0] = (byte)63;
            ColorIndexRgb[157, 1] = (byte)95;
            ColorIndexRgb[157, 2] = (byte)127;

            ColorIndexInt[158] = (int)(76 * 65536 + 38 * 256 + 0);
            ColorIndexRgb[158, 0] = (byte)0;
            ColorIndexRgb[158, 1] = (byte)38;
            ColorIndexRgb[158, 2] = (byte)76;

            ColorIndexInt[159] = (int)(76 * 65536 + 57 * 256 + 38);
            ColorIndexRgb[159, 0] = (byte)38;
            ColorIndexRgb[159, 1] = (byte)57;
            ColorIndexRgb[159, 2] = (byte)76;

            ColorIndexInt[160] = (int)(255 * 65536 + 63 * 256 + 0);
            ColorIndexRgb[160, 0] = (byte)0;
            ColorIndexRgb[160, 1] = (byte)63;
            ColorIndexRgb[160, 2] = (byte)255;

            ColorIndexInt[161] = (int)(255 * 65536 + 159 * 256 + 127);
            ColorIndexRgb[161, 0] = (byte)127;
            ColorIndexRgb[161, 1] = (byte)159;
            ColorIndexRgb[161, 2] = (byte)255;

            ColorIndexInt[162] = (int)(204 * 65536 + 51 * 256 + 0);
            ColorIndexRgb[162, 0] = (byte)0;
            ColorIndexRgb[162, 1] = (byte)51;
            ColorIndexRgb[162, 2] = (byte)204;

            ColorIndexInt[163] = (int)(204 * 65536 + 127 * 256 + 102);
            ColorIndexRgb[163, 0] = (byte)102;
            ColorIndexRgb[163, 1] = (byte)127;
            ColorIndexRgb[163, 2] = (byte)204;

            ColorIndexInt[164] = (int)(153 * 65536 + 38 * 256 + 0);
            ColorIndexRgb[164, 0] = (byte)0;
            ColorIndexRgb[164, 1] = (byte)38;
            ColorIndexRgb[164, 2] = (byte)153;

            ColorIndexInt[165] = (int)(153 * 65536 + 95 * 256 + 76);
            ColorIndexRgb[165, 0] = (byte)76;
            ColorIndexRgb[165, 1] = (byte)95;
            ColorIndexRgb[165, 2] = (byte)153;

            ColorIndexInt[166] = (int)(127 * 65536 + 31 * 256 + 0);
            ColorIndexRgb[166, 0] = (byte)0;
            ColorIndexRgb[166, 1] = (byte)31;
            ColorIndexRgb[166, 2] = (byte)127;

            ColorIndexInt[167] = (int)(127 * 65536 + 79 * 256 + 63);
            ColorIndexRgb[167, 0] = (byte)63;
            ColorIndexRgb[167, 1] = (byte)79;
            ColorIndexRgb[167, 2] = (byte)127;

            ColorIndexInt[168] = (int)(76 * 65536 + 19 * 256 + 0);
            ColorIndexRgb[168, 0] = (byte)0;
            ColorIndexRgb[168, 1] = (byte)19;
            ColorIndexRgb[168, 2] = (byte)76;

            ColorIndexInt[169] = (int)(76 * 65536 + 47 * 256 + 38);
            ColorIndexRgb[169, 0] = (byte)38;
            ColorIndexRgb[169, 1] = (byte)47;
            ColorIndexRgb[169, 2] = (byte)76;

            ColorIndexInt[170] = (int)(255 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[170, 0] = (byte)0;
            ColorIndexRgb[170, 1] = (byte)0;
            ColorIndexRgb[170, 2] = (byte)255;

            ColorIndexInt[171] = (int)(255 * 65536 + 127 * 256 + 127);
            ColorIndexRgb[171, 0] = (byte)127;
            ColorIndexRgb[171, 1] = (byte)127;
            ColorIndexRgb[171, 2] = (byte)255;

            ColorIndexInt[172] = (int)(204 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[172, 0] = (byte)0;
            ColorIndexRgb[172, 1] = (byte)0;
            ColorIndexRgb[172, 2] = (byte)204;

            ColorIndexInt[173] = (int)(204 * 65536 + 102 * 256 + 102);
            ColorIndexRgb[173, 0] = (byte)102;
            ColorIndexRgb[173, 1] = (byte)102;
            ColorIndexRgb[173, 2] = (byte)204;

            ColorIndexInt[174] = (int)(153 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[174, 0] = (byte)0;
            ColorIndexRgb[174, 1] = (byte)0;
            ColorIndexRgb[174, 2] = (byte)153;

            ColorIndexInt[175] = (int)(153 * 65536 + 76 * 256 + 76);
            ColorIndexRgb[175, 0] = (byte)76;
            ColorIndexRgb[175, 1] = (byte)76;
            ColorIndexRgb[175, 2] = (byte)153;

            ColorIndexInt[176] = (int)(127 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[176, 0] = (byte)0;
            ColorIndexRgb[176, 1] = (byte)0;
            ColorIndexRgb[176, 2] = (byte)127;

            ColorIndexInt[177] = (int)(127 * 65536 + 63 * 256 + 63);
            ColorIndexRgb[177, 0] = (byte)63;
            ColorIndexRgb[177, 1] = (byte)63;
            ColorIndexRgb[177, 2] = (byte)127;

            ColorIndexInt[178] = (int)(76 * 65536 + 0 * 256 + 0);
            ColorIndexRgb[178, 0] = (byte)0;
            ColorIndexRgb[178, 1] = (byte)0;
            ColorIndexRgb[178, 2] = (byte)76;

            ColorIndexInt[179] = (int)(76 * 65536 + 38 * 256 + 38);
            ColorIndexRgb[179, 0] = (byte)38;
            ColorIndexRgb[179, 1] = (byte)38;
            ColorIndexRgb[179, 2] = (byte)76;

            ColorIndexInt[180] = (int)(255 * 65536 + 0 * 256 + 63);
            ColorIndexRgb[180, 0] = (byte)63;
            ColorIndexRgb[180, 1] = (byte)0;
            ColorIndexRgb[180, 2] = (byte)255;

            ColorIndexInt[181] = (int)(255 * 65536 + 127 * 256 + 159);
            ColorIndexRgb[181, 0] = (byte)159;
            ColorIndexRgb[181, 1] = (byte)127;
            ColorIndexRgb[181, 2] = (byte)255;

            ColorIndexInt[182] = (int)(204 * 65536 + 0 * 256 + 51);
            ColorIndexRgb[182, 0] = (byte)51;
            ColorIndexRgb[182, 1] = (byte)0;
            ColorIndexRgb[182, 2] = (byte)204;

            ColorIndexInt[183] = (int)(204 * 65536 + 102 * 256 + 127);
            ColorIndexRgb[183, 0] = (byte)127;
            ColorIndexRgb[183, 1] = (byte)102;
            ColorIndexRgb[183, 2] = (byte)204;

            ColorIndexInt[184] = (int)(153 * 65536 + 0 * 256 + 38);
            ColorIndexRgb[184, 0] = (byte)38;
            ColorIndexRgb[184, 1] = (byte)0;
            ColorIndexRgb[184, 2] = (byte)153;

            ColorIndexInt[185] = (int)(153 * 65536 + 76 * 256 + 95);
            ColorIndexRgb[185, 0] = (byte)95;
            ColorIndexRgb[185, 1] = (byte)76;
            ColorIndexRgb[185, 2] = (byte)153;

            ColorIndexInt[186] = (int)(127 * 65536 + 0 * 256 + 31);
            ColorIndexRgb[186, 0] = (byte)31;
            ColorIndexRgb[186, 1] = (byte)0;
            ColorIndexRgb[186, 2] = (byte)127;

            ColorIndexInt[187] = (int)(127 * 65536 + 63 * 256 + 79);
            ColorIndexRgb[187, 0] = (byte)79;
            ColorIndexRgb[187, 1] = (byte)63;
            ColorIndexRgb[187, 2] = (byte)127;

            ColorIndexInt[188] = (int)(76 * 65536 + 0 * 256 + 19);
            ColorIndexRgb[188, 0] = (byte)19;
            ColorIndexRgb[188, 1] = (byte)0;
            ColorIndexRgb[188, 2] = (byte)76;

            ColorIndexInt[189] = (int)(76 * 65536 + 38 * 256 + 47);
            ColorIndexRgb[189, 0] = (byte)47;
            ColorIndexRgb[189, 1] = (byte)38;
            ColorIndexRgb[189, 2] = (byte)76;

            ColorIndexInt[190] = (int)(255 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[190, 0] = (byte)127;
            ColorIndexRgb[190, 1] = (byte)0;
            ColorIndexRgb[190, 2] = (byte)255;

            ColorIndexInt[191] = (int)(255 * 65536 + 127 * 256 + 191);
            ColorIndexRgb[191, 0] = (byte)191;
            ColorIndexRgb[191, 1] = (byte)127;
            ColorIndexRgb[191, 2] = (byte)255;

            ColorIndexInt[192] = (int)(204 * 65536 + 0 * 256 + 102);
            ColorIndexRgb[192, 0] = (byte)102;
            ColorIndexRgb[192, 1] = (byte)0;
            ColorIndexRgb[192, 2] = (byte)204;

            ColorIndexInt[193] = (int)(204 * 65536 + 102 * 256 + 153);
            ColorIndexRgb[193, 0] = (byte)153;
            ColorIndexRgb[193, 1] = (byte)102;
            ColorIndexRgb[193, 2] = (byte)204;

            ColorIndexInt[194] = (int)(153 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[194, 0] = (byte)76;
            ColorIndexRgb[194, 1] = (byte)0;
            ColorIndexRgb[194, 2] = (byte)153;

            ColorIndexInt[195] = (int)(153 * 65536 + 76 * 256 + 114);
            ColorIndexRgb[195, 0] = (byte)114;
            ColorIndexRgb[195, 1] = (byte)76;
            ColorIndexRgb[195, 2] = (byte)153;

            ColorIndexInt[196] = (int)(127 * 65536 + 0 * 256 + 63);
            ColorIndexRgb[196, 0] = (byte)63;
            ColorIndexRgb[196, 1] = (byte)0;
            ColorIndexRgb[196, 2] = (byte)127;

            ColorIndexInt[197] = (int)(127 * 65536 + 63 * 256 + 95);
            ColorIndexRgb[197, 0] = (byte)95;
            ColorIndexRgb[197, 1] = (byte)63;
            ColorIndexRgb[197, 2] = (byte)127;

            ColorIndexInt[198] = (int)(76 * 65536 + 0 * 256 + 38);
            ColorIndexRgb[198, 0] = (byte)38;
            ColorIndexRgb[198, 1] = (byte)0;
            ColorIndexRgb[198, 2] = (byte)76;

            ColorIndexInt[199] = (int)(76 * 65536 + 38 * 256 + 57);
            ColorIndexRgb[199, 0] = (byte)57;
            ColorIndexRgb[199, 1] = (byte)38;
            ColorIndexRgb[199, 2] = (byte)76;

            ColorIndexInt[200] = (int)(255 * 65536 + 0 * 256 + 191);
            ColorIndexRgb[200, 0] = (byte)191;
            ColorIndexRgb[200, 1] = (byte)0;
            ColorIndexRgb[200, 2] = (byte)255;

            ColorIndexInt[201] = (int)(255 * 65536 + 127 * 256 + 223);
            ColorIndexRgb[201, 0] = (byte)223;
            ColorIndexRgb[201, 1] = (byte)127;
            ColorIndexRgb[201, 2] = (byte)255;

            ColorIndexInt[202] = (int)(204 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[202, 0] = (byte)153;
            ColorIndexRgb[202, 1] = (byte)0;
            ColorIndexRgb[202, 2] = (byte)204;

            ColorIndexInt[203] = (int)(204 * 65536 + 102 * 256 + 178);
            ColorIndexRgb[203, 0] = (byte)178;
            ColorIndexRgb[203, 1] = (byte)102;
            ColorIndexRgb[203, 2] = (byte)204;

            ColorIndexInt[204] = (int)(153 * 65536 + 0 * 256 + 114);
            ColorIndexRgb[204, 0] = (byte)114;
            ColorIndexRgb[204, 1] = (byte)0;
            ColorIndexRgb[204, 2] = (byte)153;

            ColorIndexInt[205] = (int)(153 * 65536 + 76 * 256 + 133);
            ColorIndexRgb[205, 0] = (byte)133;
            ColorIndexRgb[205, 1] = (byte)76;
            ColorIndexRgb[205, 2] = (byte)153;

            ColorIndexInt[206] = (int)(127 * 65536 + 0 * 256 + 95);
            ColorIndexRgb[206, 0] = (byte)95;
            ColorIndexRgb[206, 1] = (byte)0;
            ColorIndexRgb[206, 2] = (byte)127;

            ColorIndexInt[207] = (int)(127 * 65536 + 63 * 256 + 111);
            ColorIndexRgb[207, 0] = (byte)111;
            ColorIndexRgb[207, 1] = (byte)63;
            ColorIndexRgb[207, 2] = (byte)127;

            ColorIndexInt[208] = (int)(76 * 65536 + 0 * 256 + 57);
            ColorIndexRgb[208, 0] = (byte)57;
            ColorIndexRgb[208, 1] = (byte)0;
            ColorIndexRgb[208, 2] = (byte)76;

            ColorIndexInt[209] = (int)(76 * 65536 + 38 * 256 + 66);
            ColorIndexRgb[209, 0] = (byte)66;
            ColorIndexRgb[209, 1] = (byte)38;
            ColorIndexRgb[209, 2] = (byte)76;

            ColorIndexInt[210] = (int)(255 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[210, 0] = (byte)255;
            ColorIndexRgb[210, 1] = (byte)0;
            ColorIndexRgb[210, 2] = (byte)255;

            ColorIndexInt[211] = (int)(255 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[211, 0] = (byte)255;
            ColorIndexRgb[211, 1] = (byte)127;
            ColorIndexRgb[211, 2] = (byte)255;

            ColorIndexInt[212] = (int)(204 * 65536 + 0 * 256 + 204);
            ColorIndexRgb[212, 0] = (byte)204;
            ColorIndexRgb[212, 1] = (byte)0;
            ColorIndexRgb[212, 2] = (byte)204;

            ColorIndexInt[213] = (int)(204 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[213, 0] = (byte)204;
            ColorIndexRgb[213, 1] = (byte)102;
            ColorIndexRgb[213, 2] = (byte)204;

            ColorIndexInt[214] = (int)(153 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[214, 0] = (byte)153;
            ColorIndexRgb[214, 1] = (byte)0;
            ColorIndexRgb[214, 2] = (byte)153;

            ColorIndexInt[215] = (int)(153 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[215, 0] = (byte)153;
            ColorIndexRgb[215, 1] = (byte)76;
            ColorIndexRgb[215, 2] = (byte)153;

            ColorIndexInt[216] = (int)(127 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[216, 0] = (byte)127;
            ColorIndexRgb[216, 1] = (byte)0;
            ColorIndexRgb[216, 2] = (byte)127;

            ColorIndexInt[217] = (int)(127 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[217, 0] = (byte)127;
            ColorIndexRgb[217, 1] = (byte)63;
            ColorIndexRgb[217, 2] = (byte)127;

            ColorIndexInt[218] = (int)(76 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[218, 0] = (byte)76;
            ColorIndexRgb[218, 1] = (byte)0;
            ColorIndexRgb[218, 2] = (byte)76;

            ColorIndexInt[219] = (int)(76 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[219, 0] = (byte)76;
            ColorIndexRgb[219, 1] = (byte)38;
            ColorIndexRgb[219, 2] = (byte)76;

            ColorIndexInt[220] = (int)(191 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[220, 0] = (byte)255;
            ColorIndexRgb[220, 1] = (byte)0;
            ColorIndexRgb[220, 2] = (byte)191;

            ColorIndexInt[221] = (int)(223 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[221, 0] = (byte)255;
            ColorIndexRgb[221, 1] = (byte)127;
            ColorIndexRgb[221, 2] = (byte)223;

            ColorIndexInt[222] = (int)(153 * 65536 + 0 * 256 + 204);
            ColorIndexRgb[222, 0] = (byte)204;
            ColorIndexRgb[222, 1] = (byte)0;
            ColorIndexRgb[222, 2] = (byte)153;

            ColorIndexInt[223] = (int)(178 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[223, 0] = (byte)204;
            ColorIndexRgb[223, 1] = (byte)102;
            ColorIndexRgb[223, 2] = (byte)178;

            ColorIndexInt[224] = (int)(114 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[224, 0] = (byte)153;
            ColorIndexRgb[224, 1] = (byte)0;
            ColorIndexRgb[224, 2] = (byte)114;

            ColorIndexInt[225] = (int)(133 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[225, 0] = (byte)153;
            ColorIndexRgb[225, 1] = (byte)76;
            ColorIndexRgb[225, 2] = (byte)133;

            ColorIndexInt[226] = (int)(95 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[226, 0] = (byte)127;
            ColorIndexRgb[226, 1] = (byte)0;
            ColorIndexRgb[226, 2] = (byte)95;

            ColorIndexInt[227] = (int)(111 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[227, 0] = (byte)127;
            ColorIndexRgb[227, 1] = (byte)63;
            ColorIndexRgb[227, 2] = (byte)111;

            ColorIndexInt[228] = (int)(57 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[228, 0] = (byte)76;
            ColorIndexRgb[228, 1] = (byte)0;
            ColorIndexRgb[228, 2] = (byte)57;

            ColorIndexInt[229] = (int)(66 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[229, 0] = (byte)76;
            ColorIndexRgb[229, 1] = (byte)38;
            ColorIndexRgb[229, 2] = (byte)66;

            ColorIndexInt[230] = (int)(127 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[230, 0] = (byte)255;
            ColorIndexRgb[230, 1] = (byte)0;
            ColorIndexRgb[230, 2] = (byte)127;

            ColorIndexInt[231] = (int)(191 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[231, 0] = (byte)255;
            ColorIndexRgb[231, 1] = (byte)127;
            ColorIndexRgb[231, 2] = (byte)191;

            ColorIndexInt[232] = (int)(102 * 65536 + 0 * 256 + 204);
            ColorIndexRgb[232, 0] = (byte)204;
            ColorIndexRgb[232, 1] = (byte)0;
            ColorIndexRgb[232, 2] = (byte)102;

            ColorIndexInt[233] = (int)(153 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[233, 0] = (byte)204;
            ColorIndexRgb[233, 1] = (byte)102;
            ColorIndexRgb[233, 2] = (byte)153;

            ColorIndexInt[234] = (int)(76 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[234, 0] = (byte)153;
            ColorIndexRgb[234, 1] = (byte)0;
            ColorIndexRgb[234, 2] = (byte)76;

            ColorIndexInt[235] = (int)(114 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[235, 0] = (byte)153;
            ColorIndexRgb[235, 1] = (byte)76;
            ColorIndexRgb[235, 2] = (byte)114;

            ColorIndexInt[236] = (int)(63 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[236, 0] = (byte)127;
            ColorIndexRgb[236, 1] = (byte)0;
            ColorIndexRgb[236, 2] = (byte)63;

            ColorIndexInt[237] = (int)(95 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[237, 0] = (byte)127;
            ColorIndexRgb[237, 1] = (byte)63;
            ColorIndexRgb[237, 2] = (byte)95;

            ColorIndexInt[238] = (int)(38 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[238, 0] = (byte)76;
            ColorIndexRgb[238, 1] = (byte)0;
            ColorIndexRgb[238, 2] = (byte)38;

            ColorIndexInt[239] = (int)(57 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[239, 0] = (byte)76;
            ColorIndexRgb[239, 1] = (byte)38;
            ColorIndexRgb[239, 2] = (byte)57;

            ColorIndexInt[240] = (int)(63 * 65536 + 0 * 256 + 255);
            ColorIndexRgb[240, 0] = (byte)255;
            ColorIndexRgb[240, 1] = (byte)0;
            ColorIndexRgb[240, 2] = (byte)63;

            ColorIndexInt[241] = (int)(159 * 65536 + 127 * 256 + 255);
            ColorIndexRgb[241, 0] = (byte)255;
            ColorIndexRgb[241, 1] = (byte)127;
            ColorIndexRgb[241, 2] = (byte)159;

            ColorIndexInt[242] = (int)(51 * 65536 + 0 * 256 + 204);
            ColorIndexRgb[242, 0] = (byte)204;
            ColorIndexRgb[242, 1] = (byte)0;
            ColorIndexRgb[242, 2] = (byte)51;

            ColorIndexInt[243] = (int)(127 * 65536 + 102 * 256 + 204);
            ColorIndexRgb[243, 0] = (byte)204;
            ColorIndexRgb[243, 1] = (byte)102;
            ColorIndexRgb[243, 2] = (byte)127;

            ColorIndexInt[244] = (int)(38 * 65536 + 0 * 256 + 153);
            ColorIndexRgb[244, 0] = (byte)153;
            ColorIndexRgb[244, 1] = (byte)0;
            ColorIndexRgb[244, 2] = (byte)38;

            ColorIndexInt[245] = (int)(95 * 65536 + 76 * 256 + 153);
            ColorIndexRgb[245, 0] = (byte)153;
            ColorIndexRgb[245, 1] = (byte)76;
            ColorIndexRgb[245, 2] = (byte)95;

            ColorIndexInt[246] = (int)(31 * 65536 + 0 * 256 + 127);
            ColorIndexRgb[246, 0] = (byte)127;
            ColorIndexRgb[246, 1] = (byte)0;
            ColorIndexRgb[246, 2] = (byte)31;

            ColorIndexInt[247] = (int)(79 * 65536 + 63 * 256 + 127);
            ColorIndexRgb[247, 0] = (byte)127;
            ColorIndexRgb[247, 1] = (byte)63;
            ColorIndexRgb[247, 2] = (byte)79;

            ColorIndexInt[248] = (int)(19 * 65536 + 0 * 256 + 76);
            ColorIndexRgb[248, 0] = (byte)76;
            ColorIndexRgb[248, 1] = (byte)0;
            ColorIndexRgb[248, 2] = (byte)19;

            ColorIndexInt[249] = (int)(47 * 65536 + 38 * 256 + 76);
            ColorIndexRgb[249, 0] = (byte)76;
            ColorIndexRgb[249, 1] = (byte)38;
            ColorIndexRgb[249, 2] = (byte)47;

            // Indices 250 to 255 each have three equal bytes that rise from 51 to 255. Index 250
            // packs to 51·65536 + 51·256 + 51 = 3355443.
            ColorIndexInt[250] = (int)(51 * 65536 + 51 * 256 + 51);
            ColorIndexRgb[250, 0] = (byte)51;
            ColorIndexRgb[250, 1] = (byte)51;
            ColorIndexRgb[250, 2] = (byte)51;

            ColorIndexInt[251] = (int)(91 * 65536 + 91 * 256 + 91);
            ColorIndexRgb[251, 0] = (byte)91;
            ColorIndexRgb[251, 1] = (byte)91;
            ColorIndexRgb[251, 2] = (byte)91;

            ColorIndexInt[252] = (int)(132 * 65536 + 132 * 256 + 132);
            ColorIndexRgb[252, 0] = (byte)132;
            ColorIndexRgb[252, 1] = (byte)132;
            ColorIndexRgb[252, 2] = (byte)132;

            ColorIndexInt[253] = (int)(173 * 65536 + 173 * 256 + 173);
            ColorIndexRgb[253, 0] = (byte)173;
            ColorIndexRgb[253, 1] = (byte)173;
            ColorIndexRgb[253, 2] = (byte)173;

            ColorIndexInt[254] = (int)(214 * 65536 + 214 * 256 + 214);
            ColorIndexRgb[254, 0] = (byte)214;
            ColorIndexRgb[254, 1] = (byte)214;
            ColorIndexRgb[254, 2] = (byte)214;

            // Index 255 packs to 255·65536 + 255·256 + 255 = 16777215, the largest packed value in
            // the table.
            ColorIndexInt[255] = (int)(255 * 65536 + 255 * 256 + 255);
            ColorIndexRgb[255, 0] = (byte)255;
            ColorIndexRgb[255, 1] = (byte)255;
            ColorIndexRgb[255, 2] = (byte)255;

            // New arrays replace the old ones before the loop. Code that kept a reference to an
            // earlier array keeps its old brush and pen objects, while this object's arrays get
            // new ones for all 256 slots.
            ColorIndexBrush = new Brush[256];
            ColorIndexPen = new Pen[256];
            // Covers every index from 0 to 255 exactly once. FillOneColorInfo reads the bytes
            // written above, so this loop must come after all the byte assignments.
            for (int i = 0; i < 256; i++)
            {
                FillOneColorInfo(i);
            }
        }

        /// <summary>
        /// Issues unique integer ids for one drawing. The constructor sets a starting point above a
        /// fixed list of used ids, leaves a 5000 gap, and lays out three reserved ranges. NextId
        /// and Reserve then count upward from there, one at a time or in blocks.
        /// </summary>
        internal class IdGenerator
        {
            /// <summary>
            /// Next id to hand out. It is changed by the constructor, by SetNext, and under the
            /// lock by NextId and Reserve.
            /// </summary>
            private int nextId = 0;

            /// <summary>
            /// Start of the first reserved range, fixed by the constructor. It is the value reached
            /// after the 5000 gap, and the range is Block.Error ids long.
            /// </summary>
            internal int FirstReservedStart;
            /// <summary>
            /// Start of the second reserved range, Block.Error ids after FirstReservedStart.
            /// </summary>
            internal int SecondReservedStart;
            /// <summary>
            /// Start of the third reserved range, Block.Error ids after SecondReservedStart.
            /// Ordinary ids begin Block.Error ids after this.
            /// </summary>
            internal int ThirdReservedStart;

            /// <summary>
            /// Sets nextId to the largest listed id, adds a gap of 5000, and records three
            /// consecutive ranges of Block.Error ids each. Ordinary ids from NextId start after all
            /// three ranges.
            /// </summary>
            internal IdGenerator()
            {
                // Only the largest value in this list affects the result. Its order and its
                // duplicates do not matter. The largest entry is 95, so an id added here changes
                // the layout only if it is greater than 95.
                int[] usedIds = new int[] { 95, 19, 52, 
            16,31,32,33,60,61,62,63,64,65,66,67,68,69,
            70,71,72,73,74,75,76,77,78,79,80,81,82,83, 

            13,27,14,28,17,18,20,29,53,54,55,56,57,91, 92,93,94,

            21,
            12,42,38,46,6,8,9,43,44,39,40,47,48, 
            84,7, 90,85,86,87,88,89, 

            10, 
            23,24,37, 34,36, 25,58, 41,49,45,35,26,59,
            };
                // Starting from 0, Math.Max keeps the largest entry, so nextId ends at 95. An
                // empty list would leave it at 0.
                foreach (int usedId in usedIds)
                    nextId = Math.Max(nextId, usedId);
                // With the maximum of 95, this gives 5095, which becomes FirstReservedStart.
                nextId += 5000;
                FirstReservedStart = nextId;
                // Each reserved range is Block.Error ids long. With N for that value, the starts
                // are 5095, 5095 + N and 5095 + 2N.
                nextId += Block.Error;
                SecondReservedStart = nextId;
                nextId += Block.Error;
                ThirdReservedStart = nextId;
                // After the third range, nextId is 5095 + 3N, so the first NextId call returns
                // that value.
                nextId += Block.Error;
            }
            /// <summary>
            /// Overwrites the counter with no lock and no check against ids already issued. The
            /// caller must pass a value above every id still in use, or later NextId and Reserve
            /// calls will return ids that were handed out before.
            /// </summary>
            internal void SetNext(int value)
            {
                nextId = value;
            }
            /// <summary>
            /// Returns the current counter and then advances it by one. For example, if nextId is
            /// 6000, the call returns 6000 and the next call returns 6001.
            /// </summary>
            internal int NextId()
            {
                int id;
                // Locking on this object makes the read and the increment one step with respect to
                // other NextId and Reserve calls on the same generator. Two threads therefore
                // never receive the same id from these methods.
                lock (this)
                {
                    id = nextId;
                    nextId++;
                }
                return id;
            }
            /// <summary>
            /// Hands out a contiguous block of count ids and returns its first value. For example,
            /// if nextId is 6000, Reserve(3) returns 6000, the caller owns 6000, 6001 and 6002, and
            /// the next id is 6003. A count of 0 returns the value the next call will also return.
            /// </summary>
            internal int Reserve(int count)
            {
                int first;
                // Uses the same lock as NextId, so a reserved block never overlaps an id issued
                // concurrently by either method.
                lock (this)
                {
                    first = nextId;
                    nextId += count;
                }
                return first;
            }
        }
    }
}

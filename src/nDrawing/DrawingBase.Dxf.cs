/*
 * Serializes the drawing into ASCII DXF text. It appends alternating group-code and value strings
 * to one in-memory list, then writes that list to the stream line by line. The sections come in a
 * fixed order: HEADER, CLASSES, TABLES, BLOCKS, ENTITIES, OBJECTS, then EOF. Structural records
 * use literal hex handles that point at each other across sections. Layers, dimension styles,
 * blocks and entities instead take fresh handles from one integer counter, passed by reference
 * into the Write* helpers. The header's handle seed stays a placeholder until every handle is
 * issued, so nothing reaches the writer before the list is complete.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace nDrawing {
    /// <summary>
    /// Basic vector drawing class (DXF methods)
    /// </summary>
    public partial class DrawingBase : DrawingFormats {
        /// <summary>
        /// Save drawing as DXF file
        /// </summary>
        /// <param name="writer">Destination stream writer</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteDxf(StreamWriter writer) {
            //Create DXF file
            {
                // Scratch string used only when padding a layer's line width for group 370. It is
                // overwritten for each written layer, so its initial empty value never reaches the
                // output.
                string temp = String.Empty;

                //Ref indices
                int ref_processor = IdGen.Reserve(0);
                // Block names compared exactly, case included, against Blocks[i].Name in the
                // BLOCK_RECORD table. A block carrying one of these three names receives the
                // matching reserved arrow handle instead of a fresh one. That is how a dimension
                // style that cites an arrow handle in group 342 ends up pointing at that block's
                // record.
                const string ClosedArrowBlockName = "_CLOSEDBLANK";
                const string CustomArrowStyleName1 = "_OBLIQUE";
                const string EmptyArrowBlockName = "_NONE";
                // Name shared by the $DIMBLK header variable, block record 6 and the block
                // definition with handle 54. All three places must carry the same string, or the
                // default arrow block and its record no longer match.
                const string DefaultBlockRecordName = "AVC_DEFAULT";
                // Application names written after group 1001 in extended data; each of the six
                // also gets a record in the APPID table further down.
                const string AvcTempHatchAppName = "AVC_TEMPHATCH";
                const string AvcExtraParamAppName = "AVCEXTRAPARAM";
                const string CompanyAppName = "Company";
                const string CommentsAppName = "Comments";
                const string UnitAppName = "Unit";
                const string ScaleAppName = "Scale";
                // Set once in the header to the default block name and reused as the name of block
                // record 6, so the $DIMBLK value names a record written in the tables.
                string ArrowCustomName;
                // Zero-based index in the DXF list of the $HANDSEED value. The last step
                // overwrites exactly that entry once the final counter value is known.
                int HandSeedLineNumber;
                // Handles reserved at the start of the DIMSTYLE table, before any style record:
                // the first serves oblique arrows, the second closed arrows, the third no arrow.
                // The dimension style records (group 342) and the block records for the matching
                // block names both use them, so the two places agree without any lookup.
                int ref_arrowstyle1, ref_arrowstyle2, ref_arrowstyle_empty;

                //Strings to be stored
                //  DXF file format works in a special way. Data strings can only be writen to file
                //at the end of process, so they are stored in a List buffer.
                List<string> DXF = new List<string>();

                //Header
                {
                    // Every piece of output is a pair of list entries: a group code, padded to
                    // three characters with leading spaces ("  0", " 70"), then its value as the
                    // next entry. Codes of three digits or more are written as they are. Small
                    // integer values keep a six-character width ("     0") and 90-range counts a
                    // nine-character width; new entries follow the same pattern. Group 0 with
                    // SECTION and group 2 with the section name open each section, and group 0
                    // with ENDSEC closes it.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2"); //DXF entity gorup name
                    DXF.Add("HEADER");
                    // In the header, group 9 carries a variable name and the next group carries
                    // its value. Each scalar variable is therefore four list entries, and
                    // coordinate variables add one code/value pair per axis (10, 20, 30).
                    DXF.Add("  9"); //DXF header name
                    DXF.Add("$ACADVER");
                    DXF.Add("  1"); //DXF header content
                    DXF.Add("AC1015");
                    DXF.Add("  9");
                    DXF.Add("$ACADMAINTVER");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$DWGCODEPAGE");
                    DXF.Add("  3");
                    DXF.Add("ANSI_1254");
                    DXF.Add("  9");
                    DXF.Add("$INSBASE");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    // The model extents are fixed literals, not computed from Bounds; only the
                    // viewport record below reads Bounds. The same four numbers reappear as the
                    // Model layout's extents (groups 14/24 and 15/25) in the OBJECTS section, so
                    // changing one set means changing the other.
                    DXF.Add("$EXTMIN");
                    DXF.Add(" 10");
                    DXF.Add("-8.021854400634766");
                    DXF.Add(" 20");
                    DXF.Add("-7.976882934570313");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$EXTMAX");
                    DXF.Add(" 10");
                    DXF.Add("59.91352844238281");
                    DXF.Add(" 20");
                    DXF.Add("10.90313339233398");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$LIMMIN");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$LIMMAX");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$ORTHOMODE");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$REGENMODE");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$FILLMODE");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$QTEXTMODE");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$MIRRTEXT");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$LTSCALE");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$ATTMODE");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$TEXTSIZE");
                    DXF.Add(" 40");
                    DXF.Add("0.2");
                    DXF.Add("  9");
                    DXF.Add("$TRACEWID");
                    DXF.Add(" 40");
                    DXF.Add("0.05");
                    DXF.Add("  9");
                    DXF.Add("$TEXTSTYLE");
                    DXF.Add("  7");
                    // The current text style, layer and dimension style are written by name from
                    // ActiveTextStyle, ActiveLayer and ActiveDimStyle. A reader resolves these
                    // names against the style, LAYER and DIMSTYLE records written later in the
                    // TABLES section, so the names must match those records exactly.
                    DXF.Add(ActiveTextStyle.Name);
                    DXF.Add("  9");
                    DXF.Add("$CLAYER");
                    DXF.Add("  8");
                    DXF.Add(ActiveLayer.Name);
                    DXF.Add("  9");
                    DXF.Add("$CELTYPE");
                    DXF.Add("  6");
                    DXF.Add("ByLayer");
                    DXF.Add("  9");
                    DXF.Add("$CECOLOR");
                    DXF.Add(" 62");
                    // Color 256 is the DXF BYLAYER color. Layer records below express the same
                    // idea differently: they omit group 62 entirely when their color equals
                    // ColByLayer.
                    DXF.Add("   256");
                    DXF.Add("  9");
                    DXF.Add("$CELTSCALE");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DISPSILH");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSCALE");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMASZ");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMEXO");
                    DXF.Add(" 40");
                    DXF.Add("0.5");
                    DXF.Add("  9");
                    DXF.Add("$DIMDLI");
                    DXF.Add(" 40");
                    DXF.Add("0.38");
                    DXF.Add("  9");
                    DXF.Add("$DIMRND");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMDLE");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMEXE");
                    DXF.Add(" 40");
                    DXF.Add("0.5");
                    DXF.Add("  9");
                    DXF.Add("$DIMTP");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTM");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTXT");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMCEN");
                    DXF.Add(" 40");
                    DXF.Add("0.09");
                    DXF.Add("  9");
                    DXF.Add("$DIMTSZ");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTOL");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMLIM");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTIH");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTOH");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSE1");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSE2");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTAD");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMZIN");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    // The default arrow block name goes into $DIMBLK through ArrowCustomName.
                    // $DIMBLK1, $DIMBLK2 and $DIMLDRBLK below are left as empty strings, so only
                    // this variable names a block.
                    DXF.Add("$DIMBLK");
                    DXF.Add("  1");
                    // Assigned inside the header so that $DIMBLK and block record 6 read the same
                    // variable. Block record 6 is emitted much later, in the BLOCK_RECORD table.
                    ArrowCustomName = DefaultBlockRecordName;
                    DXF.Add(ArrowCustomName);
                    DXF.Add("  9");
                    DXF.Add("$DIMASO");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMSHO");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMPOST");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$DIMAPOST");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$DIMALT");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTD");
                    DXF.Add(" 70");
                    DXF.Add("     2");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTF");
                    DXF.Add(" 40");
                    DXF.Add("25.4");
                    DXF.Add("  9");
                    DXF.Add("$DIMLFAC");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTOFL");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMTVP");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTIX");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMSOXD");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSAH");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    // Empty string values are still written as their own list entries. Skipping
                    // them would shift every later code/value pair by one line.
                    DXF.Add("$DIMBLK1");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$DIMBLK2");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$DIMSTYLE");
                    DXF.Add("  2");
                    // Names a style that a reader looks up among the DIMSTYLE records, which are
                    // written from DimStyles with no filtering.
                    DXF.Add(ActiveDimStyle.Name);
                    DXF.Add("  9");
                    DXF.Add("$DIMCLRD");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMCLRE");
                    DXF.Add(" 70");
                    DXF.Add("   256");
                    DXF.Add("  9");
                    DXF.Add("$DIMCLRT");
                    DXF.Add(" 70");
                    DXF.Add("   256");
                    DXF.Add("  9");
                    DXF.Add("$DIMTFAC");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMGAP");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMJUST");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSD1");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMSD2");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMTOLJ");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMTZIN");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTZ");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTTZ");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMUPT");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$DIMDEC");
                    DXF.Add(" 70");
                    DXF.Add("     4");
                    DXF.Add("  9");
                    DXF.Add("$DIMTDEC");
                    DXF.Add(" 70");
                    DXF.Add("     4");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTU");
                    DXF.Add(" 70");
                    DXF.Add("     2");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTTD");
                    DXF.Add(" 70");
                    DXF.Add("     2");
                    DXF.Add("  9");
                    // A text style referred to by name; a reader looks it up in the style table
                    // written by WriteTextStyleTable.
                    DXF.Add("$DIMTXSTY");
                    DXF.Add("  7");
                    DXF.Add("STANDARD");
                    DXF.Add("  9");
                    DXF.Add("$DIMAUNIT");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMADEC");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMALTRND");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$DIMAZIN");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMDSEP");
                    DXF.Add(" 70");
                    DXF.Add("    46");
                    DXF.Add("  9");
                    DXF.Add("$DIMATFIT");
                    DXF.Add(" 70");
                    DXF.Add("     3");
                    DXF.Add("  9");
                    DXF.Add("$DIMFRAC");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$DIMLDRBLK");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$DIMLUNIT");
                    DXF.Add(" 70");
                    DXF.Add("     2");
                    DXF.Add("  9");
                    DXF.Add("$DIMLWD");
                    DXF.Add(" 70");
                    DXF.Add("    -2");
                    DXF.Add("  9");
                    DXF.Add("$DIMLWE");
                    DXF.Add(" 70");
                    DXF.Add("    -2");
                    DXF.Add("  9");
                    DXF.Add("$DIMTMOVE");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$LUNITS");
                    DXF.Add(" 70");
                    DXF.Add("     2");
                    DXF.Add("  9");
                    DXF.Add("$LUPREC");
                    DXF.Add(" 70");
                    DXF.Add("     4");
                    DXF.Add("  9");
                    DXF.Add("$SKETCHINC");
                    DXF.Add(" 40");
                    DXF.Add("0.1");
                    DXF.Add("  9");
                    DXF.Add("$FILLETRAD");
                    DXF.Add(" 40");
                    DXF.Add("0.5");
                    DXF.Add("  9");
                    DXF.Add("$AUNITS");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$AUPREC");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$MENU");
                    DXF.Add("  1");
                    DXF.Add(".");
                    DXF.Add("  9");
                    DXF.Add("$ELEVATION");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PELEVATION");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$THICKNESS");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$LIMCHECK");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$CHAMFERA");
                    DXF.Add(" 40");
                    DXF.Add("0.5");
                    DXF.Add("  9");
                    DXF.Add("$CHAMFERB");
                    DXF.Add(" 40");
                    DXF.Add("0.5");
                    DXF.Add("  9");
                    DXF.Add("$CHAMFERC");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$CHAMFERD");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$SKPOLY");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$TDCREATE");
                    DXF.Add(" 40");
                    DXF.Add("2454926.597226019");
                    DXF.Add("  9");
                    DXF.Add("$TDUCREATE");
                    DXF.Add(" 40");
                    DXF.Add("2454926.513892685");
                    DXF.Add("  9");
                    DXF.Add("$TDUPDATE");
                    DXF.Add(" 40");
                    DXF.Add("2454926.638892697");
                    DXF.Add("  9");
                    DXF.Add("$TDUUPDATE");
                    DXF.Add(" 40");
                    DXF.Add("2454926.513892697");
                    DXF.Add("  9");
                    DXF.Add("$TDINDWG");
                    DXF.Add(" 40");
                    DXF.Add("0.0000000116");
                    DXF.Add("  9");
                    DXF.Add("$TDUSRTIMER");
                    DXF.Add(" 40");
                    DXF.Add("0.0000000116");
                    DXF.Add("  9");
                    DXF.Add("$USRTIMER");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$ANGBASE");
                    DXF.Add(" 50");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$ANGDIR");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PDMODE");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PDSIZE");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PLINEWID");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$SPLFRAME");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$SPLINETYPE");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$SPLINESEGS");
                    DXF.Add(" 70");
                    DXF.Add("     8");
                    DXF.Add("  9");
                    DXF.Add("$HANDSEED");
                    DXF.Add("  5");
                    // DXF.Count, taken before the Add, is the index the placeholder is about to
                    // occupy. With 300 strings already in the list, the placeholder lands at index
                    // 300 and the final step overwrites DXF[300].
                    HandSeedLineNumber = DXF.Count;
                    // Marker text only. The whole entry is replaced at the end, and nothing passes
                    // it through String.Format, so its content never reaches the file.
                    DXF.Add("{0:X}, DxfFreeHandle");
                    DXF.Add("  9");
                    DXF.Add("$SURFTAB1");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$SURFTAB2");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$SURFTYPE");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$SURFU");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$SURFV");
                    DXF.Add(" 70");
                    DXF.Add("     6");
                    DXF.Add("  9");
                    DXF.Add("$UCSBASE");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$UCSNAME");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$UCSORG");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSXDIR");
                    DXF.Add(" 10");
                    DXF.Add("1.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSYDIR");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("1.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORTHOREF");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$UCSORTHOVIEW");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGTOP");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGBOTTOM");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGLEFT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGRIGHT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGFRONT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$UCSORGBACK");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSBASE");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$PUCSNAME");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORG");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSXDIR");
                    DXF.Add(" 10");
                    DXF.Add("1.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSYDIR");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("1.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORTHOREF");
                    DXF.Add("  2");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORTHOVIEW");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGTOP");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGBOTTOM");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGLEFT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGRIGHT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGFRONT");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PUCSORGBACK");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$USERI1");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$USERI2");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$USERI3");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$USERI4");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$USERI5");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$USERR1");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$USERR2");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$USERR3");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$USERR4");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$USERR5");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$WORLDVIEW");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$SHADEDGE");
                    DXF.Add(" 70");
                    DXF.Add("     3");
                    DXF.Add("  9");
                    DXF.Add("$SHADEDIF");
                    DXF.Add(" 70");
                    DXF.Add("    70");
                    DXF.Add("  9");
                    DXF.Add("$TILEMODE");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$MAXACTVP");
                    DXF.Add(" 70");
                    DXF.Add("    64");
                    DXF.Add("  9");
                    DXF.Add("$PINSBASE");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add(" 30");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$PLIMCHECK");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PEXTMIN");
                    DXF.Add(" 10");
                    // $PEXTMIN is set above $PEXTMAX on every axis, so the paper-space extents
                    // describe no region. The Layout1 object in the OBJECTS section repeats the
                    // same pair.
                    DXF.Add("1.000000000000000E+20");
                    DXF.Add(" 20");
                    DXF.Add("1.000000000000000E+20");
                    DXF.Add(" 30");
                    DXF.Add("1.000000000000000E+20");
                    DXF.Add("  9");
                    DXF.Add("$PEXTMAX");
                    DXF.Add(" 10");
                    DXF.Add("-1.000000000000000E+20");
                    DXF.Add(" 20");
                    DXF.Add("-1.000000000000000E+20");
                    DXF.Add(" 30");
                    DXF.Add("-1.000000000000000E+20");
                    DXF.Add("  9");
                    DXF.Add("$PLIMMIN");
                    DXF.Add(" 10");
                    DXF.Add("0.0");
                    DXF.Add(" 20");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    // The 12 by 9 paper limits here reappear as the limits (groups 11/21) of the
                    // Layout1 object in OBJECTS.
                    DXF.Add("$PLIMMAX");
                    DXF.Add(" 10");
                    DXF.Add("12.0");
                    DXF.Add(" 20");
                    DXF.Add("9.0");
                    DXF.Add("  9");
                    DXF.Add("$UNITMODE");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$VISRETAIN");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$PLINEGEN");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PSLTSCALE");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$TREEDEPTH");
                    DXF.Add(" 70");
                    DXF.Add("  3020");
                    DXF.Add("  9");
                    // The multiline style named here matches the Standard entry of dictionary 22
                    // and the MLINESTYLE object 23 in the OBJECTS section.
                    DXF.Add("$CMLSTYLE");
                    DXF.Add("  2");
                    DXF.Add("Standard");
                    DXF.Add("  9");
                    DXF.Add("$CMLJUST");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$CMLSCALE");
                    DXF.Add(" 40");
                    DXF.Add("1.0");
                    DXF.Add("  9");
                    DXF.Add("$PROXYGRAPHICS");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$MEASUREMENT");
                    DXF.Add(" 70");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$CELWEIGHT");
                    // The lineweight, end-cap, join, flag and plot-style variables use three-digit
                    // codes. Like every code of 100 or more, these are written without leading
                    // spaces.
                    DXF.Add("370");
                    DXF.Add("    -1");
                    DXF.Add("  9");
                    DXF.Add("$ENDCAPS");
                    DXF.Add("280");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$JOINSTYLE");
                    DXF.Add("280");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$LWDISPLAY");
                    DXF.Add("290");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$INSUNITS");
                    DXF.Add(" 70");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$HYPERLINKBASE");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$STYLESHEET");
                    DXF.Add("  1");
                    DXF.Add("");
                    DXF.Add("  9");
                    DXF.Add("$XEDIT");
                    DXF.Add("290");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$CEPSNTYPE");
                    DXF.Add("380");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$PSTYLEMODE");
                    DXF.Add("290");
                    DXF.Add("     0");
                    DXF.Add("  9");
                    DXF.Add("$FINGERPRINTGUID");
                    DXF.Add("  2");
                    DXF.Add("{FAEB1C30-E019-11D5-929B-00C0DF256EC4}");
                    DXF.Add("  9");
                    DXF.Add("$VERSIONGUID");
                    DXF.Add("  2");
                    DXF.Add("{FAEB1C32-E019-11D5-929B-00C0DF256EC4}");
                    DXF.Add("  9");
                    DXF.Add("$EXTNAMES");
                    DXF.Add("290");
                    DXF.Add("     1");
                    DXF.Add("  9");
                    DXF.Add("$PSVPSCALE");
                    DXF.Add(" 40");
                    DXF.Add("0.0");
                    DXF.Add("  9");
                    DXF.Add("$OLESTARTUP");
                    DXF.Add("290");
                    DXF.Add("     0");
                    // Closes the header; $HANDSEED inside it still holds the placeholder at this
                    // point.
                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }

                //Classes
                {
                    // Declares three custom classes. Their record names (group 1) are the object
                    // type names used later in the OBJECTS section: ACDBDICTIONARYWDFLT for handle
                    // 19, ACDBPLACEHOLDER for handle 1A, and LAYOUT for handles 29, 31 and 2D.
                    // Removing a class here leaves those objects without a declaration.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2");
                    DXF.Add("CLASSES");
                    DXF.Add("  0");
                    DXF.Add("CLASS");
                    DXF.Add("  1");
                    DXF.Add("ACDBDICTIONARYWDFLT");
                    DXF.Add("  2");
                    DXF.Add("AcDbDictionaryWithDefault");
                    DXF.Add("  3");
                    DXF.Add("AutoCAD 2000");
                    DXF.Add(" 90");
                    DXF.Add("        0");
                    DXF.Add("280");
                    DXF.Add("     0");
                    DXF.Add("281");
                    DXF.Add("     0");
                    DXF.Add("  0");
                    DXF.Add("CLASS");
                    DXF.Add("  1");
                    DXF.Add("ACDBPLACEHOLDER");
                    DXF.Add("  2");
                    DXF.Add("AcDbPlaceHolder");
                    DXF.Add("  3");
                    DXF.Add("ObjectDBX Classes");
                    DXF.Add(" 90");
                    DXF.Add("        0");
                    DXF.Add("280");
                    DXF.Add("     0");
                    DXF.Add("281");
                    DXF.Add("     0");
                    DXF.Add("  0");
                    DXF.Add("CLASS");
                    DXF.Add("  1");
                    DXF.Add("LAYOUT");
                    DXF.Add("  2");
                    DXF.Add("AcDbLayout");
                    DXF.Add("  3");
                    DXF.Add("ObjectDBX Classes");
                    DXF.Add(" 90");
                    DXF.Add("        0");
                    DXF.Add("280");
                    DXF.Add("     0");
                    DXF.Add("281");
                    DXF.Add("     0");
                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }

                //Tables
                {
                    // TABLES holds, in order, VPORT, the linetype table from DxfLinetypeTable,
                    // LAYER, the text style table from WriteTextStyleTable, VIEW, UCS, APPID,
                    // DIMSTYLE and BLOCK_RECORD. Each table is a TABLE record with its own handle
                    // (group 5), owner 0 and a count in group 70, followed by its records and
                    // ENDTAB. The fixed VPORT, APPID and BLOCK_RECORD records point back at their
                    // table handle through group 330.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2");
                    DXF.Add("TABLES");

                    //VPORT table
                    {
                        // VPORT table with fixed handle 13. The single *Active record below names
                        // 13 as its owner in group 330.
                        DXF.Add("  0");
                        DXF.Add("TABLE");
                        DXF.Add("  2");
                        DXF.Add("VPORT");
                        DXF.Add("  5");
                        DXF.Add("13"); //Ref
                        DXF.Add("330");
                        // Owner handle 0 means no owner object, as for every table header in this
                        // section.
                        DXF.Add("0"); //Owner DICT ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTable");
                        DXF.Add(" 70");
                        DXF.Add("     2"); //max VPORT record count

                        //VPORT record *Active
                        {
                            // The *Active viewport record has fixed handle 34. Only its center
                            // (groups 12/22), view height (40) and aspect ratio (41) depend on the
                            // drawing; everything else is constant.
                            DXF.Add("  0");
                            DXF.Add("VPORT");
                            DXF.Add("  5");
                            DXF.Add("34"); //Ref
                            DXF.Add("330");
                            DXF.Add("13"); //Owner table ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTableRecord");
                            DXF.Add("100");
                            DXF.Add("AcDbViewportTableRecord");
                            DXF.Add("  2");
                            DXF.Add("*Active");
                            DXF.Add(" 70");
                            DXF.Add("     0");
                            DXF.Add(" 10");
                            DXF.Add("0.0");
                            DXF.Add(" 20");
                            DXF.Add("0.0");
                            DXF.Add(" 11");
                            DXF.Add("1.0");
                            DXF.Add(" 21");
                            DXF.Add("1.0");
                            DXF.Add(" 12");
                            // Bounds is read once here. Elements 0 and 1 are treated as opposite
                            // corners, and the width and height below are element 1 minus element
                            // 0.
                            Genel.Vec2[] DrawingBounds = Bounds;
                            // The view center is the midpoint of the two corners. For corners
                            // (0,0) and (40,20), the center is (20,10), written as groups 12 and
                            // 22.
                            Genel.Vec2 DrawingBoundsCenter = (DrawingBounds[0] + DrawingBounds[1]) / 2d;
                            DXF.Add(DoubleToDxf(DrawingBoundsCenter.X));
                            DXF.Add(" 22");
                            DXF.Add(DoubleToDxf(DrawingBoundsCenter.Y));
                            DXF.Add(" 13");
                            DXF.Add("0.0");
                            DXF.Add(" 23");
                            DXF.Add("0.0");
                            DXF.Add(" 14");
                            DXF.Add("1.0");
                            DXF.Add(" 24");
                            DXF.Add("1.0");
                            DXF.Add(" 15");
                            DXF.Add("1.0");
                            DXF.Add(" 25");
                            DXF.Add("1.0");
                            DXF.Add(" 16");
                            DXF.Add("0.0");
                            DXF.Add(" 26");
                            DXF.Add("0.0");
                            DXF.Add(" 36");
                            DXF.Add("1.0");
                            DXF.Add(" 17");
                            DXF.Add("0.0");
                            DXF.Add(" 27");
                            DXF.Add("0.0");
                            DXF.Add(" 37");
                            DXF.Add("0.0");
                            DXF.Add(" 40");
                            // The height goes to group 40 and width divided by height to group 41.
                            // With corners (0,0) and (40,20), the width is 40, the height 20 and
                            // the aspect 2. A drawing with zero height makes the double division
                            // yield infinity, or NaN when the width is also zero, and that value
                            // is passed to DoubleToDxf as it is.
                            double BoundsWidth = DrawingBounds[1].X - DrawingBounds[0].X;
                            double BoundsHeight = DrawingBounds[1].Y - DrawingBounds[0].Y;
                            double DrawingAspect = BoundsWidth / BoundsHeight;
                            DXF.Add(DoubleToDxf(BoundsHeight));
                            DXF.Add(" 41");
                            DXF.Add(DoubleToDxf(DrawingAspect));
                            DXF.Add(" 42");
                            DXF.Add("50.0");
                            DXF.Add(" 43");
                            DXF.Add("0.0");
                            DXF.Add(" 44");
                            DXF.Add("0.0");
                            DXF.Add(" 50");
                            DXF.Add("0.0");
                            DXF.Add(" 51");
                            DXF.Add("0.0000000000007958");
                            DXF.Add(" 71");
                            DXF.Add("     0");
                            DXF.Add(" 72");
                            DXF.Add("   100");
                            DXF.Add(" 73");
                            DXF.Add("     1");
                            DXF.Add(" 74");
                            DXF.Add("     3");
                            DXF.Add(" 75");
                            DXF.Add("     0");
                            DXF.Add(" 76");
                            DXF.Add("     0");
                            DXF.Add(" 77");
                            DXF.Add("     0");
                            DXF.Add(" 78");
                            DXF.Add("     0");
                            DXF.Add("281");
                            DXF.Add("     0");
                            DXF.Add(" 65");
                            DXF.Add("     1");
                            DXF.Add("110");
                            DXF.Add("0.0");
                            DXF.Add("120");
                            DXF.Add("0.0");
                            DXF.Add("130");
                            DXF.Add("0.0");
                            DXF.Add("111");
                            DXF.Add("1.0");
                            DXF.Add("121");
                            DXF.Add("0.0");
                            DXF.Add("131");
                            DXF.Add("0.0");
                            DXF.Add("112");
                            DXF.Add("0.0");
                            DXF.Add("122");
                            DXF.Add("1.0");
                            DXF.Add("132");
                            DXF.Add("0.0");
                            DXF.Add(" 79");
                            DXF.Add("     0");
                            DXF.Add("146");
                            DXF.Add("0.0");
                        }

                        // Ends the VPORT table; the linetype table follows directly through
                        // DxfLinetypeTable.
                        DXF.Add("  0");
                        DXF.Add("ENDTAB");
                    }

                    //LTYPE table
                    DxfLinetypeTable(DXF, true);

                    //LAYER table
                    {
                        // LAYER table with fixed handle D. Unlike the fixed records elsewhere,
                        // layer records get counter handles and write no owner group 330.
                        DXF.Add("  0");
                        DXF.Add("TABLE");
                        DXF.Add("  2");
                        DXF.Add("LAYER");
                        DXF.Add("  5");
                        DXF.Add("D"); //Ref
                        DXF.Add("330");
                        DXF.Add("0"); //Owner DICT ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTable");
                        DXF.Add(" 70");
                        DXF.Add("     1"); //max LAYER record count
                        // Advances the counter before the first layer record, so the value
                        // IdGen.Reserve(0) returned is not itself used as a layer handle. Starting
                        // at 0x40, the first written layer gets 41, the next 42, and so on.
                        ref_processor++;

                        //LAYER records
                        foreach (Layer i in Layers) {
                            // A layer whose SkipLayer is anything other than None is left out of
                            // the file entirely and consumes no handle. The BLOCKS and ENTITIES
                            // sections apply the same test to the layer of each block and entity.
                            if (i.SkipLayer == Layer.SkipType.None) {
                                DXF.Add("  0");
                                DXF.Add("LAYER");
                                DXF.Add("  5");
                                // Handles are the counter in uppercase hex with no prefix or
                                // padding: a counter of 75 is written as 4B. The increment right
                                // after gives each record its own value.
                                DXF.Add(String.Format("{0:X}", ref_processor)); //Ref
                                ref_processor++;
                                DXF.Add("100");
                                DXF.Add("AcDbSymbolTableRecord");
                                DXF.Add("100");
                                DXF.Add("AcDbLayerTableRecord");
                                DXF.Add("  2");
                                // The layer name is written unchanged; entities, blocks and the
                                // $CLAYER header variable refer to the layer by this exact text.
                                DXF.Add(i.Name);
                                DXF.Add(" 70");
                                DXF.Add("     0");
                                // Group 62 is written only when the color differs from ColByLayer;
                                // otherwise the record carries no color group at all. The color is
                                // formatted with ToString, without the six-character padding used
                                // for fixed integers.
                                if (i.Color != ColByLayer) {
                                    DXF.Add(" 62");
                                    DXF.Add(i.Color.ToString());
                                }
                                DXF.Add("  6");
                                // LinetypeName turns the layer's Linetype into the text of group
                                // 6. A reader matches that text against the linetype records
                                // written above by DxfLinetypeTable.
                                DXF.Add(LinetypeName(i.Linetype));
                                DXF.Add("290");
                                // Group 290 is the plot flag and is the inverse of DisablePlot:
                                // true writes 0 and false writes 1.
                                if (i.DisablePlot) {
                                    DXF.Add("0");
                                }
                                else {
                                    DXF.Add("1");
                                }
                                DXF.Add("370");
                                // Prefixing six spaces and keeping the last six characters
                                // right-aligns the width in a six-character field. If FloatToDxf
                                // returns "25", the result is "    25". A result longer than six
                                // characters keeps only its last six, so "1234567" becomes
                                // "234567".
                                temp = "      " + FloatToDxf(i.LineWidth);
                                temp = temp.Substring(temp.Length - 6);
                                DXF.Add(temp);
                                // Group 390 is the plot style handle; every layer gets 0, which
                                // refers to no object.
                                DXF.Add("390");
                                DXF.Add("0");
                            }
                        }

                        DXF.Add("  0");
                        DXF.Add("ENDTAB");
                    }

                    //Tables
                    {
                        // Filled by WriteTextStyleTable. The DIMSTYLE loop indexes it by a style's
                        // position in TextStyles to get the handle for group 340, so its order has
                        // to follow TextStyles.
                        int[] StyleNameRef;
                        // Runs between the LAYER and VIEW tables and advances ref_processor
                        // through the ref parameter. The DIMSTYLE, BLOCK_RECORD and entity steps
                        // that follow therefore continue after the handles it issued.
                        WriteTextStyleTable(ref ref_processor, out StyleNameRef, DXF, true); //Text styles

                        // The VIEW table (handle 11) and the UCS table (handle 12) are written
                        // empty, with a record count of 0 and ENDTAB straight after the header.
                        DXF.Add("  0");
                        DXF.Add("TABLE");
                        DXF.Add("  2");
                        DXF.Add("VIEW");
                        DXF.Add("  5");
                        DXF.Add("11"); //Ref
                        DXF.Add("330");
                        DXF.Add("0"); //Owner DICT ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTable");
                        DXF.Add(" 70");
                        DXF.Add("     0"); //max VIEW record count
                        DXF.Add("  0");
                        DXF.Add("ENDTAB");

                        DXF.Add("  0");
                        DXF.Add("TABLE");
                        DXF.Add("  2");
                        DXF.Add("UCS");
                        DXF.Add("  5");
                        DXF.Add("12"); //Ref
                        DXF.Add("330");
                        DXF.Add("0"); //Owner DICT ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTable");
                        DXF.Add(" 70");
                        DXF.Add("     0"); //max UCS record count
                        DXF.Add("  0");
                        DXF.Add("ENDTAB");

                        // APPID table with handle 14. DXF requires every application name that
                        // follows a group 1001 in extended data to have a record here.
                        // AVCEXTRAPARAM and AVC_TEMPHATCH (default block), and Company, Comments,
                        // Unit and Scale (Model layout) are all registered below, so any new 1001
                        // name needs a matching record too.
                        DXF.Add("  0");
                        DXF.Add("TABLE");
                        DXF.Add("  2");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("14"); //Ref
                        DXF.Add("330");
                        DXF.Add("0"); //Owner DICT ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTable");
                        DXF.Add(" 70");
                        DXF.Add("    10"); //max APPID record count

                        // Each APPID record has a fixed handle (1D, 35 to 39, 5B to 5E) and owner
                        // 14. These literal handles share one handle space with the counter-issued
                        // ones, and handles in a DXF file have to be unique.
                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("1D"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        DXF.Add("ACAD");
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("35"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2"); //AVC_INVISIBLE_NOT_FOR_READ
                        const string AvcInvisibleAppName = "AVC_INVISIBLE_NOT_FOR_READ";
                        DXF.Add(AvcInvisibleAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("36"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2"); //AVC_TEMPHATCH
                        DXF.Add(AvcTempHatchAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("37"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2"); //AVCEXTRAPARAM
                        DXF.Add(AvcExtraParamAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("38"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        const string PeUrlAppName = "PE_URL";
                        DXF.Add(PeUrlAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("39"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        const string VcUnknownAppName = "AVC_UNKNOWN";
                        DXF.Add(VcUnknownAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        // The Company, Comments, Unit and Scale records, with handles 5B to 5E,
                        // back the four extended-data groups attached to the Model layout in the
                        // OBJECTS section.
                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("5B"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        DXF.Add(CompanyAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("5C"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        DXF.Add(CommentsAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("5D"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        DXF.Add(UnitAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        DXF.Add("  0");
                        DXF.Add("APPID");
                        DXF.Add("  5");
                        DXF.Add("5E"); //Ref
                        DXF.Add("330");
                        DXF.Add("14"); //Owner table ref
                        DXF.Add("100");
                        DXF.Add("AcDbSymbolTableRecord");
                        DXF.Add("100");
                        DXF.Add("AcDbRegAppTableRecord");
                        DXF.Add("  2");
                        DXF.Add(ScaleAppName);
                        DXF.Add(" 70");
                        DXF.Add("     0");

                        // Ends the APPID table; the DIMSTYLE table follows and starts reserving
                        // counter handles again.
                        DXF.Add("  0");
                        DXF.Add("ENDTAB");

                        //DIMSTYLE table
                        {
                            // DIMSTYLE table with handle 15. After the count, a second subclass
                            // marker (AcDbDimStyleTable) is written, which the other tables here
                            // do not have.
                            DXF.Add("  0");
                            DXF.Add("TABLE");
                            DXF.Add("  2");
                            DXF.Add("DIMSTYLE");
                            DXF.Add("  5");
                            DXF.Add("15"); //Ref
                            DXF.Add("330");
                            DXF.Add("0"); //Owner DICT ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTable");
                            DXF.Add(" 70");
                            DXF.Add("     1"); //max DIMSTYLE record count
                            DXF.Add("100");
                            DXF.Add("AcDbDimStyleTable");
                            // Four increments reserve three arrow handles and move past them. If
                            // the counter is 0x50 on entry, the oblique handle is 51, the
                            // closed-arrow handle 52 and the empty handle 53, and the first
                            // dimension style record gets 54. These three values stay fixed for
                            // the rest of the method.
                            ref_processor++;
                            ref_arrowstyle1 = ref_processor;
                            ref_processor++;
                            ref_arrowstyle2 = ref_processor;
                            ref_processor++;
                            ref_arrowstyle_empty = ref_processor;
                            ref_processor++;

                            //DIMSTYLE records
                            for (int i=0; i<DimStyles.Count; i++) {
                                // One record for each DimStyles entry, with no layer or skip
                                // filter; each takes the next counter handle.
                                DXF.Add("  0");
                                DXF.Add("DIMSTYLE");
                                // Dimension style records carry their handle in group 105 rather
                                // than group 5, as DXF defines for DIMSTYLE records.
                                DXF.Add("105");
                                DXF.Add(String.Format("{0:X}", ref_processor)); //Ref
                                ref_processor++;
                                DXF.Add("100");
                                DXF.Add("AcDbSymbolTableRecord");
                                DXF.Add("100");
                                DXF.Add("AcDbDimStyleTableRecord");
                                DXF.Add("  2");
                                DXF.Add(DimStyles[i].Name);
                                DXF.Add(" 70");
                                DXF.Add("     0");
                                DXF.Add(" 41");
                                DXF.Add(DoubleToDxf(DimStyles[i].ArrowSize));
                                DXF.Add(" 42");
                                DXF.Add(DoubleToDxf(DimStyles[i].ExtLineDist2));
                                DXF.Add(" 43");
                                DXF.Add(DoubleToDxf(DimStyles[i].ExtLineDist2));
                                DXF.Add(" 44");
                                DXF.Add(DoubleToDxf(DimStyles[i].ExtLineDist1));
                                DXF.Add(" 73");
                                DXF.Add("     0");
                                DXF.Add(" 74");
                                DXF.Add("     0");
                                DXF.Add("140");
                                // The text height comes from DrawingHeight through FloatToDxf,
                                // while the other sizes in this record go through DoubleToDxf.
                                DXF.Add(FloatToDxf(DimStyles[i].DrawingHeight));
                                DXF.Add("144");
                                // DimScale goes to group 144 unchanged; the header's $DIMSCALE
                                // stays at its fixed 1.0 regardless of the styles.
                                DXF.Add(DoubleToDxf(DimStyles[i].DimScale));
                                DXF.Add("147");
                                DXF.Add("0.0");
                                DXF.Add("172");
                                DXF.Add("     1");
                                DXF.Add("174");
                                DXF.Add("     1");
                                DXF.Add("177");
                                DXF.Add("   256");
                                DXF.Add("178");
                                DXF.Add("   256");
                                DXF.Add("288");
                                DXF.Add("     1");
                                DXF.Add("340");
                                // IndexOf searches the TextStyles list. A style not in that list
                                // gives -1, and StyleNameRef[-1] then throws
                                // IndexOutOfRangeException, ending the export before anything
                                // reaches the writer.
                                int TextStyleIndex = TextStyles.IndexOf(DimStyles[i].TextStyle);
                                DXF.Add(String.Format("{0:X}", StyleNameRef[TextStyleIndex]));
                                DXF.Add("342");
                                // The arrow style picks one of the three reserved handles: Arrow
                                // uses the closed-arrow handle, Oblique the oblique handle, and
                                // None the empty handle. The BLOCK_RECORD loop gives the same
                                // handles to blocks named _CLOSEDBLANK, _OBLIQUE and _NONE, so
                                // group 342 names those block records.
                                switch (DimStyles[i].ArrowStyle) {
                                    case DimStyle.ArrowStyles.Arrow: {
                                        DXF.Add(String.Format("{0:X}", ref_arrowstyle2));
                                        break;
                                    }
                                    case DimStyle.ArrowStyles.Oblique: {
                                        DXF.Add(String.Format("{0:X}", ref_arrowstyle1));
                                        break;
                                    }
                                    case DimStyle.ArrowStyles.None: {
                                        DXF.Add(String.Format("{0:X}", ref_arrowstyle_empty));
                                        break;
                                    }
                                }
                            }

                            // Ends the DIMSTYLE table; the counter now sits one past the last
                            // style handle.
                            DXF.Add("  0");
                            DXF.Add("ENDTAB");
                        }

                        //Model BLOCK RECORD table
                        {
                            // BLOCK_RECORD table with handle C. Four fixed records come first:
                            // *Model_Space (2A), *Paper_Space (26), *Paper_Space0 (2E) and the
                            // default arrow block record (6). The drawing's own blocks follow.
                            DXF.Add("  0");
                            DXF.Add("TABLE");
                            DXF.Add("  2");
                            DXF.Add("BLOCK_RECORD");
                            DXF.Add("  5");
                            DXF.Add("C"); //Ref
                            DXF.Add("330");
                            DXF.Add("0"); //Owner DICT ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTable");
                            DXF.Add(" 70");
                            DXF.Add("     4"); //max BLOCK RECORD record count
                            // Group 340 links each space record to its layout object: 2A to layout
                            // 2D (Model), 26 to 29 (Layout1) and 2E to 31 (Layout2). The layouts
                            // point back with a group 330 at the end of their layout data, so
                            // handles on both sides must change together.
                            DXF.Add("  0");
                            DXF.Add("BLOCK_RECORD");
                            DXF.Add("  5");
                            DXF.Add("2A"); //Ref
                            DXF.Add("330");
                            DXF.Add("C"); //Owner table ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTableRecord");
                            DXF.Add("100");
                            DXF.Add("AcDbBlockTableRecord");
                            DXF.Add("  2");
                            DXF.Add("*Model_Space");
                            DXF.Add("340");
                            DXF.Add("2D");
                            DXF.Add("  0");
                            DXF.Add("BLOCK_RECORD");
                            DXF.Add("  5");
                            DXF.Add("26"); //Ref
                            DXF.Add("330");
                            DXF.Add("C"); //Owner table ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTableRecord");
                            DXF.Add("100");
                            DXF.Add("AcDbBlockTableRecord");
                            DXF.Add("  2");
                            DXF.Add("*Paper_Space");
                            DXF.Add("340");
                            DXF.Add("29");
                            DXF.Add("  0");
                            DXF.Add("BLOCK_RECORD");
                            DXF.Add("  5");
                            DXF.Add("2E"); //Ref
                            DXF.Add("330");
                            DXF.Add("C"); //Owner table ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTableRecord");
                            DXF.Add("100");
                            DXF.Add("AcDbBlockTableRecord");
                            DXF.Add("  2");
                            DXF.Add("*Paper_Space0");
                            DXF.Add("340");
                            DXF.Add("31");
                            // Record 6 owns the default arrow block: its BLOCK header (54), the
                            // polyline (7), the hatch (5A) and its ENDBLK (55) all name 6 as
                            // owner. A group 340 value of 0 means no layout.
                            DXF.Add("  0");
                            DXF.Add("BLOCK_RECORD");
                            DXF.Add("  5");
                            DXF.Add("6"); //Ref
                            DXF.Add("330");
                            DXF.Add("C"); //Owner table ref
                            DXF.Add("100");
                            DXF.Add("AcDbSymbolTableRecord");
                            DXF.Add("100");
                            DXF.Add("AcDbBlockTableRecord");
                            DXF.Add("  2"); //Block name   AVC_DEFAULT
                            DXF.Add(ArrowCustomName);
                            DXF.Add("340");
                            DXF.Add("0");

                            //BLOCK_RECORD records
                            int BlocksCount = Blocks.Count;
                            // Skips one value: the counter was already one past the last dimension
                            // style handle, so that value stays unissued and the first ordinary
                            // block record gets the one after it.
                            ref_processor++;
                            {
                                // Every block gets a record here whatever its layer's SkipLayer
                                // is. The BLOCKS section further down writes definitions only for
                                // blocks whose layer is not skipped.
                                for (int i = 0; i < BlocksCount; i++) {
                                    DXF.Add("  0");
                                    DXF.Add("BLOCK_RECORD");
                                    DXF.Add("  5");
                                    // Names are compared exactly, case included. Only a name equal
                                    // to one of the three arrow constants reuses a reserved
                                    // handle, so two blocks sharing such a name would both receive
                                    // that same handle.
                                    switch (Blocks[i].Name) {
                                        case ClosedArrowBlockName: {
                                            DXF.Add(String.Format("{0:X}", ref_arrowstyle2));
                                            break;
                                        }
                                        case CustomArrowStyleName1: {
                                            DXF.Add(String.Format("{0:X}", ref_arrowstyle1));
                                            break;
                                        }
                                        case EmptyArrowBlockName: {
                                            DXF.Add(String.Format("{0:X}", ref_arrowstyle_empty));
                                            break;
                                        }
                                        // Any other name takes the next counter handle. With the
                                        // counter at 0x60, blocks named A, _OBLIQUE and B get 60,
                                        // the reserved oblique handle, and 61.
                                        default: {
                                            DXF.Add(String.Format("{0:X}", ref_processor)); //Ref
                                            ref_processor++;
                                            break;
                                        }
                                    }
                                    DXF.Add("100");
                                    DXF.Add("AcDbSymbolTableRecord");
                                    DXF.Add("100");
                                    DXF.Add("AcDbBlockTableRecord");
                                    DXF.Add("  2");
                                    // The record name must equal the name written with the block
                                    // definition in the BLOCKS section, since records and
                                    // definitions are paired by name.
                                    DXF.Add(Blocks[i].Name);
                                    DXF.Add("340");
                                    DXF.Add("0");
                                }
                            }

                            // Ends the BLOCK_RECORD table and, with the ENDSEC below, the TABLES
                            // section.
                            DXF.Add("  0");
                            DXF.Add("ENDTAB");
                        }
                    }

                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }

                //Blocks
                {
                    // Counted once; the loop over the blocks below also filters each one by its
                    // layer.
                    int BlocksCount = Blocks.Count;

                    // BLOCKS holds one BLOCK/ENDBLK pair per definition. The three space blocks
                    // and the default arrow block use fixed handles; each non-skipped drawing
                    // block uses counter handles.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2");
                    DXF.Add("BLOCKS");

                    //Model header
                    {
                        // Model space block: BLOCK 2B and ENDBLK 2C, both owned by record 2A, with
                        // no entities between them because model-space entities go to the ENTITIES
                        // section.
                        DXF.Add("  0"); //Entity
                        DXF.Add("BLOCK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("2B");
                        DXF.Add("330"); //Owner
                        DXF.Add("2A");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        // Fixed blocks sit on layer 0, unlike drawing blocks, which write their
                        // own layer's name here.
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockBegin");
                        DXF.Add("  2"); //Name
                        DXF.Add("*Model_Space");
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        DXF.Add(" 10"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 20"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 30"); ///Value
                        DXF.Add("0.0");
                        DXF.Add("  3"); //Name
                        DXF.Add("*Model_Space");
                        DXF.Add("  1");
                        // Group 1 is written with an empty value for every block in this method.
                        DXF.Add("");

                        //Model footer
                        DXF.Add("  0"); //Entity
                        DXF.Add("ENDBLK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("2C");
                        DXF.Add("330"); //Owner
                        DXF.Add("2A");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockEnd");
                    }

                    //Paper header
                    {
                        // Paper space block: BLOCK 27 and ENDBLK 28, owned by record 26. Group 67
                        // set to 1 marks both as paper-space objects.
                        DXF.Add("  0"); //Entity
                        DXF.Add("BLOCK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("27");
                        DXF.Add("330"); //Owner
                        DXF.Add("26");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add(" 67"); //Absent from C.03
                        DXF.Add("     1");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockBegin");
                        DXF.Add("  2"); //Name
                        DXF.Add("*Paper_Space");
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        DXF.Add(" 10"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 20"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 30"); ///Value
                        DXF.Add("0.0");
                        DXF.Add("  3"); //Name
                        DXF.Add("*Paper_Space");
                        DXF.Add("  1");
                        DXF.Add("");

                        //Paper footer
                        DXF.Add("  0"); //Entity
                        DXF.Add("ENDBLK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("28");
                        DXF.Add("330"); //Owner
                        DXF.Add("26");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add(" 67"); //Absent from C.03
                        DXF.Add("     1");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockEnd");
                    }

                    //Paper_space0 header
                    {
                        // *Paper_Space0 block: BLOCK 2F and ENDBLK 30, owned by record 2E. Unlike
                        // *Paper_Space, it carries no group 67.
                        DXF.Add("  0"); //Entity
                        DXF.Add("BLOCK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("2F");
                        DXF.Add("330"); //Owner
                        DXF.Add("2E");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockBegin");
                        DXF.Add("  2"); //Name
                        DXF.Add("*Paper_Space0");
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        DXF.Add(" 10"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 20"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 30"); ///Value
                        DXF.Add("0.0");
                        DXF.Add("  3"); //Name
                        DXF.Add("*Paper_Space0");
                        DXF.Add("  1");
                        DXF.Add("");

                        //Paper_space0 footer
                        DXF.Add("  0"); //Entity
                        DXF.Add("ENDBLK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("30");
                        DXF.Add("330"); //Owner
                        DXF.Add("2E");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockEnd");
                    }

                    //Default block header
                    {
                        // Default arrow block named by $DIMBLK: BLOCK 54, owned by record 6. It
                        // contains an outline polyline and a solid hatch of the same triangle.
                        DXF.Add("  0"); //Entity
                        DXF.Add("BLOCK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("54");
                        DXF.Add("330"); //Owner
                        DXF.Add("6");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockBegin");
                        DXF.Add("  2"); //Name
                        DXF.Add(DefaultBlockRecordName);
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        DXF.Add(" 10"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 20"); ///Value
                        DXF.Add("0.0");
                        DXF.Add(" 30"); ///Value
                        DXF.Add("0.0");
                        DXF.Add("  3"); //Name
                        DXF.Add(DefaultBlockRecordName);
                        DXF.Add("  1");
                        DXF.Add("");

                        //Default block entities
                        DXF.Add("  0");
                        // Lightweight polyline with handle 7. Its four vertices are (0,0),
                        // (-1,-0.1665), (-1,0.1665) and (0,0) again: a triangle with its tip at
                        // the origin, one unit long and 0.333 wide. Group 90 holds the vertex
                        // count 4 and must match the number of 10/20 pairs that follow. Group 70
                        // of 0 leaves the polyline open, so the outline closes only through the
                        // repeated first vertex.
                        DXF.Add("LWPOLYLINE");
                        DXF.Add("  5");
                        DXF.Add("7");
                        DXF.Add("330");
                        DXF.Add("6");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8");
                        DXF.Add("0");
                        DXF.Add("  6");
                        DXF.Add("Continuous");
                        // Color 0 is the DXF BYBLOCK color, so the arrow takes the color of
                        // whatever inserts the block; the hatch below uses the same value.
                        DXF.Add(" 62");
                        DXF.Add("     0");
                        DXF.Add("100");
                        DXF.Add("AcDbPolyline");
                        DXF.Add(" 90");
                        DXF.Add("        4");
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add(" 43");
                        DXF.Add("0.0");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 10");
                        DXF.Add("-1.0");
                        DXF.Add(" 20");
                        DXF.Add("-0.1665");
                        DXF.Add(" 10");
                        DXF.Add("-1.0");
                        DXF.Add(" 20");
                        DXF.Add("0.1665");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");

                        // Extended data under AVCEXTRAPARAM follows the polyline. The hatch below
                        // carries an identical group of values.
                        DXF.Add("1001");
                        DXF.Add(AvcExtraParamAppName);
                        DXF.Add("1071");
                        DXF.Add("        1");
                        DXF.Add("1071");
                        DXF.Add("        0");
                        DXF.Add("1071");
                        DXF.Add("        0");
                        DXF.Add("1040");
                        DXF.Add("1.0");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1040");
                        DXF.Add("0.0");
                        DXF.Add("1040");
                        DXF.Add("0.0");

                        // Solid hatch with handle 5A that fills the same triangle. Its elevation
                        // point (10/20/30) is the origin and its extrusion direction (210/220/230)
                        // is +Z.
                        DXF.Add("  0");
                        DXF.Add("HATCH");
                        DXF.Add("  5");
                        DXF.Add("5A");
                        DXF.Add("330");
                        DXF.Add("6");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8");
                        DXF.Add("0");
                        DXF.Add("  6");
                        DXF.Add("Continuous");
                        DXF.Add(" 62");
                        DXF.Add("     0");
                        DXF.Add("100");
                        DXF.Add("AcDbHatch");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 30");
                        DXF.Add("0.0");
                        DXF.Add("210");
                        DXF.Add("0.0");
                        DXF.Add("220");
                        DXF.Add("0.0");
                        DXF.Add("230");
                        DXF.Add("1.0");
                        // The pattern name SOLID together with group 70 set to 1 marks a solid
                        // fill. Group 71 of 0 makes the hatch non-associative, which matches group
                        // 97 later reporting zero source objects.
                        DXF.Add("  2"); //Fill type
                        const string HatchFillPattern = "SOLID";
                        DXF.Add(HatchFillPattern);
                        DXF.Add(" 70");
                        DXF.Add("     1");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        // One boundary path (91 = 1) of polyline type (92 = 2), without bulges (72
                        // = 0), closed (73 = 1), with three vertices (93 = 3). Only three points
                        // are listed because the closed flag returns the path to its first vertex,
                        // unlike the open polyline above, which repeats (0,0).
                        DXF.Add(" 91");
                        DXF.Add("        1");
                        DXF.Add(" 92");
                        DXF.Add("        2");
                        DXF.Add(" 72");
                        DXF.Add("     0");
                        DXF.Add(" 73");
                        DXF.Add("     1");
                        DXF.Add(" 93");
                        DXF.Add("        3");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 10");
                        DXF.Add("-1.0");
                        DXF.Add(" 20");
                        DXF.Add("-0.1665");
                        DXF.Add(" 10");
                        DXF.Add("-1.0");
                        DXF.Add(" 20");
                        DXF.Add("0.1665");
                        DXF.Add(" 97");
                        DXF.Add("        0");
                        // Hatch style 0 and pattern type 1, then one seed point (98 = 1) at the
                        // origin, the triangle's tip.
                        DXF.Add(" 75");
                        DXF.Add("     0");
                        DXF.Add(" 76");
                        DXF.Add("     1");
                        DXF.Add(" 98");
                        DXF.Add("        1");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");

                        DXF.Add("1001");
                        DXF.Add(AvcExtraParamAppName);
                        DXF.Add("1071");
                        DXF.Add("        1");
                        DXF.Add("1071");
                        DXF.Add("        0");
                        DXF.Add("1071");
                        DXF.Add("        0");
                        DXF.Add("1040");
                        DXF.Add("1.0");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1040");
                        DXF.Add("0.0");
                        DXF.Add("1040");
                        DXF.Add("0.0");

                        // A second extended-data group, AVC_TEMPHATCH, whose single string value
                        // is the application name itself.
                        DXF.Add("1001");
                        DXF.Add(AvcTempHatchAppName);
                        DXF.Add("1000");
                        DXF.Add(AvcTempHatchAppName);

                        //Default block footer
                        DXF.Add("  0");
                        DXF.Add("ENDBLK");
                        DXF.Add("  5"); //Handle
                        DXF.Add("55");
                        DXF.Add("330"); //Owner
                        DXF.Add("6");
                        DXF.Add("100");
                        DXF.Add("AcDbEntity");
                        DXF.Add("  8"); //Layer name
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbBlockEnd");
                        // Advances the counter once more before the drawing's own blocks. The
                        // value left by the BLOCK_RECORD loop stays unissued, and the first block
                        // definition starts one above it.
                        ref_processor++;
                    }

                    //BLOCK-ENTITIES-BLOCKEND RECORD table
                    {
                        //Blocks
                        for (int b=0; b<BlocksCount; b++) {
                            // Definitions are written in Blocks order, only for blocks whose layer
                            // is not skipped.
                            Block blockJ = Blocks[b];
                            if (blockJ.Layer.SkipLayer == Layer.SkipType.None) {
                                //BEGIN ---------------- BEGIN
                                DXF.Add("  0");
                                DXF.Add("BLOCK");
                                DXF.Add("  5"); //Handle
                                // Each definition reserves two consecutive handles up front:
                                // header_ref for BLOCK and header_ref + 1 for ENDBLK. Entity
                                // handles issued inside therefore start after both. With the
                                // counter at 0x70, BLOCK gets 70, ENDBLK 71, and the first entity
                                // starts from 72.
                                int header_ref = ref_processor;
                                DXF.Add(String.Format("{0:X}", ref_processor));
                                ref_processor++;
                                ref_processor++;
                                DXF.Add("100");
                                DXF.Add("AcDbEntity");
                                DXF.Add("  8"); //Layer name
                                // Drawing blocks carry their own layer's name, while the ENDBLK
                                // below always uses layer 0.
                                DXF.Add(blockJ.Layer.Name);
                                DXF.Add("100");
                                DXF.Add("AcDbBlockBegin");
                                DXF.Add("  2"); //Name
                                DXF.Add(blockJ.Name);
                                // Same color rule as for layers: group 62 appears only when the
                                // block's color differs from ColByLayer.
                                if (blockJ.Color != ColByLayer) {
                                    DXF.Add(" 62");
                                    DXF.Add(blockJ.Color.ToString());
                                }
                                DXF.Add(" 70");
                                // Group 70 is 1 for names beginning with an asterisk, the DXF
                                // anonymous-block flag, and 0 otherwise. These values are written
                                // without the six-character padding used elsewhere.
                                if (blockJ.Name.StartsWith("*")) {
                                    DXF.Add("1");
                                }
                                else {
                                    DXF.Add("0");
                                }
                                DXF.Add(" 71");
                                DXF.Add("     0");
                                DXF.Add(" 10"); ///Value
                                DXF.Add("0.0");
                                DXF.Add(" 20"); ///Value
                                DXF.Add("0.0");
                                DXF.Add(" 30"); ///Value
                                DXF.Add("0.0");
                                // The name is written twice, under group 2 and group 3, as in the
                                // fixed blocks above.
                                DXF.Add("  3"); //Name
                                DXF.Add(blockJ.Name);
                                DXF.Add("  1");
                                DXF.Add("");
                                //ENTITIES ------------ ENTITIES
                                {
                                    // Every entity of the block goes to WriteEntity with the
                                    // owning block and the shared counter, with no layer test at
                                    // this level. Entity handles continue from the block's
                                    // reserved pair, and the next block picks up after the last
                                    // entity.
                                    int jCount = blockJ.Entities.Count;
                                    for (int j = 0; j < jCount; j++) {
                                        WriteEntity(DXF, blockJ.Entities[j], blockJ, ref ref_processor);
                                    }
                                }
                                //END -------------------- END
                                DXF.Add("  0");
                                DXF.Add("ENDBLK");
                                DXF.Add("  5"); //Handle
                                // Reuses the second reserved handle rather than the current
                                // counter: with header_ref at 70, ENDBLK is 71 however many
                                // entities came between.
                                DXF.Add(String.Format("{0:X}", (header_ref + 1)));
                                DXF.Add("100");
                                DXF.Add("AcDbEntity");
                                DXF.Add("  8"); //Layer name
                                DXF.Add("0");
                                DXF.Add("100");
                                DXF.Add("AcDbBlockEnd");
                            }
                        }
                    }

                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }

                //Entities
                {
                    // ENTITIES holds the model-space geometry, written type by type: lines,
                    // polylines, circles, arcs, texts, dimensions and inserts. Within a type the
                    // list order is kept, so the file is grouped by type, not by drawing order.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2");
                    DXF.Add("ENTITIES");

                    //Entities
                    {
                        int Count;
                        int i;

                        // Each loop skips items whose layer is skipped and passes null in the slot
                        // where the block loop passes the owning block. The counter is shared by
                        // reference, so handles keep rising across all seven types.
                        Count = Lines.Count;
                        for (i = 0; i < Count; i++) {
                            if (Lines[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteLine(DXF, Lines[i], null, ref ref_processor);
                            }
                        }

                        Count = PoliLines.Count;
                        for (i = 0; i < Count; i++) {
                            if (PoliLines[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WritePolyLine(DXF, PoliLines[i], null, ref ref_processor);
                            }
                        }

                        Count = Circles.Count;
                        for (i = 0; i < Count; i++) {
                            if (Circles[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteCircle(DXF, Circles[i], null, ref ref_processor);
                            }
                        }

                        Count = Arcs.Count;
                        for (i = 0; i < Count; i++) {
                            if (Arcs[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteArc(DXF, Arcs[i], null, ref ref_processor);
                            }
                        }

                        Count = Texts.Count;
                        for (i = 0; i < Count; i++) {
                            if (Texts[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteText(DXF, Texts[i], null, ref ref_processor);
                            }
                        }

                        Count = Dimensions.Count;
                        for (i = 0; i < Count; i++) {
                            if (Dimensions[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteDimension(DXF, Dimensions[i], null, ref ref_processor);
                            }
                        }

                        Count = Inserts.Count;
                        for (i = 0; i < Count; i++) {
                            if (Inserts[i].Layer.SkipLayer == Layer.SkipType.None) {
                                WriteInsert(DXF, Inserts[i], null, ref ref_processor);
                            }
                        }
                    }

                    // Ends the ENTITIES section; the counter now holds the value the handle seed
                    // is derived from, as the OBJECTS section issues no counter handles.
                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }

                //Objects
                {
                    // OBJECTS holds the non-graphical objects that the fixed handles above refer
                    // to: the root dictionary and its children, three layouts, a multiline style,
                    // a placeholder and an xrecord. All handles here are literals.
                    DXF.Add("  0");
                    DXF.Add("SECTION");
                    DXF.Add("  2");
                    DXF.Add("OBJECTS"); //Objects
                    //DICT ------- DICT
                    {
                        // Root dictionary 17 with owner 0. Each group 3/350 pair maps a key to a
                        // child handle: group 18, layout 25, multiline style 22, plot settings 24,
                        // plot style names 19, and a sixth dictionary 3A. Every child names 17 as
                        // owner.
                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("17");
                        DXF.Add("330");
                        DXF.Add("0");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");
                        DXF.Add("  3");
                        DXF.Add("ACAD_GROUP");
                        DXF.Add("350");
                        DXF.Add("18");
                        DXF.Add("  3");
                        DXF.Add("ACAD_LAYOUT");
                        DXF.Add("350");
                        DXF.Add("25");
                        DXF.Add("  3");
                        DXF.Add("ACAD_MLINESTYLE");
                        DXF.Add("350");
                        DXF.Add("22");
                        DXF.Add("  3");
                        DXF.Add("ACAD_PLOTSETTINGS");
                        DXF.Add("350");
                        DXF.Add("24");
                        DXF.Add("  3");
                        DXF.Add("ACAD_PLOTSTYLENAME");
                        DXF.Add("350");
                        DXF.Add("19");
                        DXF.Add("  3");
                        DXF.Add("VECTORDRAW_OBJECTS");
                        DXF.Add("350");
                        DXF.Add("3A");

                        // The group dictionary 18 and the plot settings dictionary 24 contain no
                        // entries.
                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("18");
                        DXF.Add("102");
                        // Between "{ACAD_REACTORS" and "}" (both under group 102) sits a reactor
                        // list of group 330 handles. Every child object here lists its owner
                        // inside that list and again in the group 330 that follows.
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");

                        // Layout dictionary 25 maps Layout1 to 29, Layout2 to 31 and Model to 2D;
                        // each of those LAYOUT objects names 25 as owner.
                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("25");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");
                        DXF.Add("  3");
                        DXF.Add("Layout1");
                        DXF.Add("350");
                        DXF.Add("29");
                        DXF.Add("  3");
                        DXF.Add("Layout2");
                        DXF.Add("350");
                        DXF.Add("31");
                        DXF.Add("  3");
                        DXF.Add("Model");
                        DXF.Add("350");
                        DXF.Add("2D");

                        // Multiline style dictionary 22 maps Standard to 23, the MLINESTYLE object
                        // further down.
                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("22");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");
                        DXF.Add("  3");
                        DXF.Add("Standard");
                        DXF.Add("350");
                        DXF.Add("23");

                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("24");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");

                        // Dictionary with a default, handle 19. Its one entry, Normal, and its
                        // default (group 340) both point at placeholder 1A, which names 19 as
                        // owner. The object type comes from the ACDBDICTIONARYWDFLT class declared
                        // in CLASSES.
                        DXF.Add("  0");
                        DXF.Add("ACDBDICTIONARYWDFLT");
                        DXF.Add("  5");
                        DXF.Add("19");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");
                        DXF.Add("  3");
                        DXF.Add("Normal");
                        DXF.Add("350");
                        DXF.Add("1A");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionaryWithDefault");
                        DXF.Add("340");
                        DXF.Add("1A");

                        // Dictionary 3A holds a single SERIALNO entry pointing at xrecord 3B.
                        DXF.Add("  0");
                        DXF.Add("DICTIONARY");
                        DXF.Add("  5");
                        DXF.Add("3A");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("17");
                        DXF.Add("100");
                        DXF.Add("AcDbDictionary");
                        DXF.Add("281");
                        DXF.Add("     1");
                        DXF.Add("  3");
                        DXF.Add("SERIALNO");
                        DXF.Add("350");
                        DXF.Add("3B");

                        // LAYOUT 29 (Layout1) begins with plot settings, then layout data. Its
                        // final group 330 names block record 26, closing the loop with that
                        // record's group 340.
                        DXF.Add("  0");
                        DXF.Add("LAYOUT");
                        DXF.Add("  5");
                        DXF.Add("29");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("25");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("25");

                        // This plot-settings block is repeated unchanged for Layout2; the Model
                        // layout writes its own values.
                        DXF.Add("100");
                        DXF.Add("AcDbPlotSettings");
                        DXF.Add("  1");
                        DXF.Add("");
                        DXF.Add("  2");
                        DXF.Add("");
                        DXF.Add("  4");
                        DXF.Add("");
                        DXF.Add("  6");
                        DXF.Add("");
                        DXF.Add(" 40");
                        DXF.Add("0.0");
                        DXF.Add(" 41");
                        DXF.Add("0.0");
                        DXF.Add(" 42");
                        DXF.Add("0.0");
                        DXF.Add(" 43");
                        DXF.Add("0.0");
                        DXF.Add(" 44");
                        DXF.Add("0.0");
                        DXF.Add(" 45");
                        DXF.Add("0.0");
                        DXF.Add(" 46");
                        DXF.Add("0.0");
                        DXF.Add(" 47");
                        DXF.Add("0.0");
                        DXF.Add(" 48");
                        DXF.Add("0.0");
                        DXF.Add(" 49");
                        DXF.Add("0.0");
                        DXF.Add("140");
                        DXF.Add("0.0");
                        DXF.Add("141");
                        DXF.Add("0.0");
                        DXF.Add("142");
                        DXF.Add("1.0");
                        DXF.Add("143");
                        DXF.Add("1.0");
                        DXF.Add(" 70");
                        DXF.Add("   688");
                        DXF.Add(" 72");
                        DXF.Add("     0");
                        DXF.Add(" 73");
                        DXF.Add("     0");
                        DXF.Add(" 74");
                        DXF.Add("     5");
                        DXF.Add("  7");
                        DXF.Add("");
                        DXF.Add(" 75");
                        DXF.Add("    16");
                        DXF.Add("147");
                        DXF.Add("1.0");
                        DXF.Add("148");
                        DXF.Add("0.0");
                        DXF.Add("149");
                        DXF.Add("0.0");

                        // Layout1's limits (11/21) of 12 by 9 repeat $PLIMMAX from the header, and
                        // its extents repeat the empty-box pair of $PEXTMIN and $PEXTMAX. Group 71
                        // is the tab order: 1 here, 2 for Layout2 and 0 for Model.
                        DXF.Add("100");
                        DXF.Add("AcDbLayout");
                        DXF.Add("  1");
                        DXF.Add("Layout1");
                        DXF.Add(" 70");
                        DXF.Add("     1");
                        DXF.Add(" 71");
                        DXF.Add("     1");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 11");
                        DXF.Add("12.0");
                        DXF.Add(" 21");
                        DXF.Add("9.0");
                        DXF.Add(" 12");
                        DXF.Add("0.0");
                        DXF.Add(" 22");
                        DXF.Add("0.0");
                        DXF.Add(" 32");
                        DXF.Add("0.0");
                        DXF.Add(" 14");
                        DXF.Add("1.000000000000000E+20");
                        DXF.Add(" 24");
                        DXF.Add("1.000000000000000E+20");
                        DXF.Add(" 34");
                        DXF.Add("1.000000000000000E+20");
                        DXF.Add(" 15");
                        DXF.Add("-1.000000000000000E+20");
                        DXF.Add(" 25");
                        DXF.Add("-1.000000000000000E+20");
                        DXF.Add(" 35");
                        DXF.Add("-1.000000000000000E+20");
                        DXF.Add("146");
                        DXF.Add("0.0");
                        DXF.Add(" 13");
                        DXF.Add("0.0");
                        DXF.Add(" 23");
                        DXF.Add("0.0");
                        DXF.Add(" 33");
                        DXF.Add("0.0");
                        DXF.Add(" 16");
                        DXF.Add("1.0");
                        DXF.Add(" 26");
                        DXF.Add("0.0");
                        DXF.Add(" 36");
                        DXF.Add("0.0");
                        DXF.Add(" 17");
                        DXF.Add("0.0");
                        DXF.Add(" 27");
                        DXF.Add("1.0");
                        DXF.Add(" 37");
                        DXF.Add("0.0");
                        DXF.Add(" 76");
                        DXF.Add("     0");
                        DXF.Add("330");
                        DXF.Add("26");

                        // LAYOUT 31 (Layout2) names block record 2E in its final group 330; its
                        // limits and extents are all zero.
                        DXF.Add("  0");
                        DXF.Add("LAYOUT");
                        DXF.Add("  5");
                        DXF.Add("31");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("25");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("25");

                        DXF.Add("100");
                        DXF.Add("AcDbPlotSettings");
                        DXF.Add("  1");
                        DXF.Add("");
                        DXF.Add("  2");
                        DXF.Add("");
                        DXF.Add("  4");
                        DXF.Add("");
                        DXF.Add("  6");
                        DXF.Add("");
                        DXF.Add(" 40");
                        DXF.Add("0.0");
                        DXF.Add(" 41");
                        DXF.Add("0.0");
                        DXF.Add(" 42");
                        DXF.Add("0.0");
                        DXF.Add(" 43");
                        DXF.Add("0.0");
                        DXF.Add(" 44");
                        DXF.Add("0.0");
                        DXF.Add(" 45");
                        DXF.Add("0.0");
                        DXF.Add(" 46");
                        DXF.Add("0.0");
                        DXF.Add(" 47");
                        DXF.Add("0.0");
                        DXF.Add(" 48");
                        DXF.Add("0.0");
                        DXF.Add(" 49");
                        DXF.Add("0.0");
                        DXF.Add("140");
                        DXF.Add("0.0");
                        DXF.Add("141");
                        DXF.Add("0.0");
                        DXF.Add("142");
                        DXF.Add("1.0");
                        DXF.Add("143");
                        DXF.Add("1.0");
                        DXF.Add(" 70");
                        DXF.Add("   688");
                        DXF.Add(" 72");
                        DXF.Add("     0");
                        DXF.Add(" 73");
                        DXF.Add("     0");
                        DXF.Add(" 74");
                        DXF.Add("     5");
                        DXF.Add("  7");
                        DXF.Add("");
                        DXF.Add(" 75");
                        DXF.Add("    16");
                        DXF.Add("147");
                        DXF.Add("1.0");
                        DXF.Add("148");
                        DXF.Add("0.0");
                        DXF.Add("149");
                        DXF.Add("0.0");

                        DXF.Add("100");
                        DXF.Add("AcDbLayout");
                        DXF.Add("  1");
                        DXF.Add("Layout2");
                        DXF.Add(" 70");
                        DXF.Add("     1");
                        DXF.Add(" 71");
                        DXF.Add("     2");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 11");
                        DXF.Add("0.0");
                        DXF.Add(" 21");
                        DXF.Add("0.0");
                        DXF.Add(" 12");
                        DXF.Add("0.0");
                        DXF.Add(" 22");
                        DXF.Add("0.0");
                        DXF.Add(" 32");
                        DXF.Add("0.0");
                        DXF.Add(" 14");
                        DXF.Add("0.0");
                        DXF.Add(" 24");
                        DXF.Add("0.0");
                        DXF.Add(" 34");
                        DXF.Add("0.0");
                        DXF.Add(" 15");
                        DXF.Add("0.0");
                        DXF.Add(" 25");
                        DXF.Add("0.0");
                        DXF.Add(" 35");
                        DXF.Add("0.0");
                        DXF.Add("146");
                        DXF.Add("0.0");
                        DXF.Add(" 13");
                        DXF.Add("0.0");
                        DXF.Add(" 23");
                        DXF.Add("0.0");
                        DXF.Add(" 33");
                        DXF.Add("0.0");
                        DXF.Add(" 16");
                        DXF.Add("1.0");
                        DXF.Add(" 26");
                        DXF.Add("0.0");
                        DXF.Add(" 36");
                        DXF.Add("0.0");
                        DXF.Add(" 17");
                        DXF.Add("0.0");
                        DXF.Add(" 27");
                        DXF.Add("1.0");
                        DXF.Add(" 37");
                        DXF.Add("0.0");
                        DXF.Add(" 76");
                        DXF.Add("     0");
                        DXF.Add("330");
                        DXF.Add("2E");

                        // LAYOUT 2D (Model) names block record 2A at the end of its layout data.
                        // Its extents (14/24 and 15/25) are the same fixed numbers as $EXTMIN and
                        // $EXTMAX in the header, and its plot settings differ from the paper
                        // layouts in the first string and several flags.
                        DXF.Add("  0");
                        DXF.Add("LAYOUT");
                        DXF.Add("  5");
                        DXF.Add("2D");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("25");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("25");

                        DXF.Add("100");
                        DXF.Add("AcDbPlotSettings");
                        DXF.Add("  1");
                        DXF.Add("VectorDraw Printer Drawing");
                        DXF.Add("  2");
                        DXF.Add("");
                        DXF.Add("  4");
                        DXF.Add("");
                        DXF.Add("  6");
                        DXF.Add("");
                        DXF.Add(" 40");
                        DXF.Add("0.0");
                        DXF.Add(" 41");
                        DXF.Add("0.0");
                        DXF.Add(" 42");
                        DXF.Add("0.0");
                        DXF.Add(" 43");
                        DXF.Add("0.0");
                        DXF.Add(" 44");
                        DXF.Add("0.0");
                        DXF.Add(" 45");
                        DXF.Add("0.0");
                        DXF.Add(" 46");
                        DXF.Add("0.0");
                        DXF.Add(" 47");
                        DXF.Add("0.0");
                        DXF.Add(" 48");
                        DXF.Add("0.0");
                        DXF.Add(" 49");
                        DXF.Add("0.0");
                        DXF.Add("140");
                        DXF.Add("0.0");
                        DXF.Add("141");
                        DXF.Add("0.0");
                        DXF.Add("142");
                        DXF.Add("1.0");
                        DXF.Add("143");
                        DXF.Add("1.0");
                        DXF.Add(" 70");
                        DXF.Add("  1712");
                        DXF.Add(" 72");
                        DXF.Add("     0");
                        DXF.Add(" 73");
                        DXF.Add("     0");
                        DXF.Add(" 74");
                        DXF.Add("     0");
                        DXF.Add("  7");
                        DXF.Add("");
                        DXF.Add(" 75");
                        DXF.Add("     0");
                        DXF.Add("147");
                        DXF.Add("1.0");
                        DXF.Add("148");
                        DXF.Add("0.0");
                        DXF.Add("149");
                        DXF.Add("0.0");

                        DXF.Add("100");
                        DXF.Add("AcDbLayout");
                        DXF.Add("  1");
                        DXF.Add("Model");
                        DXF.Add(" 70");
                        DXF.Add("     1");
                        DXF.Add(" 71");
                        DXF.Add("     0");
                        DXF.Add(" 10");
                        DXF.Add("0.0");
                        DXF.Add(" 20");
                        DXF.Add("0.0");
                        DXF.Add(" 11");
                        DXF.Add("0.0");
                        DXF.Add(" 21");
                        DXF.Add("0.0");
                        DXF.Add(" 12");
                        DXF.Add("0.0");
                        DXF.Add(" 22");
                        DXF.Add("0.0");
                        DXF.Add(" 32");
                        DXF.Add("0.0");
                        DXF.Add(" 14");
                        DXF.Add("-8.021854400634766");
                        DXF.Add(" 24");
                        DXF.Add("-7.976882934570313");
                        DXF.Add(" 34");
                        DXF.Add("0.0");
                        DXF.Add(" 15");
                        DXF.Add("59.91352844238281");
                        DXF.Add(" 25");
                        DXF.Add("10.90313339233398");
                        DXF.Add(" 35");
                        DXF.Add("0.0");
                        DXF.Add("146");
                        DXF.Add("0.0");
                        DXF.Add(" 13");
                        DXF.Add("0.0");
                        DXF.Add(" 23");
                        DXF.Add("0.0");
                        DXF.Add(" 33");
                        DXF.Add("0.0");
                        DXF.Add(" 16");
                        DXF.Add("1.0");
                        DXF.Add(" 26");
                        DXF.Add("0.0");
                        DXF.Add(" 36");
                        DXF.Add("0.0");
                        DXF.Add(" 17");
                        DXF.Add("0.0");
                        DXF.Add(" 27");
                        DXF.Add("1.0");
                        DXF.Add(" 37");
                        DXF.Add("0.0");
                        DXF.Add(" 76");
                        DXF.Add("     0");
                        DXF.Add("330");
                        DXF.Add("2A");

                        // Four extended-data groups follow the Model layout, each under an
                        // application name registered in the APPID table. Company and Comments
                        // each carry six empty strings; Unit and Scale each carry six 16-bit
                        // integers (group 1070) of 1.
                        DXF.Add("1001");
                        DXF.Add(CompanyAppName);
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");

                        DXF.Add("1001");
                        DXF.Add(CommentsAppName);
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");
                        DXF.Add("1000");
                        DXF.Add("");

                        DXF.Add("1001");
                        DXF.Add(UnitAppName);
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");

                        DXF.Add("1001");
                        DXF.Add(ScaleAppName);
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");
                        DXF.Add("1070");
                        DXF.Add("     1");

                        // MLINESTYLE 23, owned by dictionary 22, with start and end angles of 90
                        // (groups 51, 52). It has two elements (group 71 = 2) at offsets 0.5 and
                        // -0.5, each with color 256 and linetype BYLAYER. Each element is a
                        // 49/62/6 triple, so group 71 must match the number of triples.
                        DXF.Add("  0");
                        DXF.Add("MLINESTYLE");
                        DXF.Add("  5");
                        DXF.Add("23");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("22");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("22");
                        DXF.Add("100");
                        DXF.Add("AcDbMlineStyle");
                        DXF.Add("  2");
                        DXF.Add("Standard");
                        DXF.Add(" 70");
                        DXF.Add("     0");
                        DXF.Add("  3");
                        DXF.Add("");
                        DXF.Add(" 62");
                        DXF.Add("   256");
                        DXF.Add(" 51");
                        DXF.Add("90.0");
                        DXF.Add(" 52");
                        DXF.Add("90.0");
                        DXF.Add(" 71");
                        DXF.Add("     2");
                        DXF.Add(" 49");
                        DXF.Add("0.5");
                        DXF.Add(" 62");
                        DXF.Add("   256");
                        DXF.Add("  6");
                        DXF.Add("BYLAYER");
                        DXF.Add(" 49");
                        DXF.Add("-0.5");
                        DXF.Add(" 62");
                        DXF.Add("   256");
                        DXF.Add("  6"); //Linetype name
                        DXF.Add("BYLAYER");

                        // Placeholder object 1A, owned by dictionary 19. It is the target of both
                        // the Normal entry and the default of that dictionary, and its type comes
                        // from the ACDBPLACEHOLDER class.
                        DXF.Add("  0");
                        DXF.Add("ACDBPLACEHOLDER");
                        DXF.Add("  5");
                        DXF.Add("1A");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("19");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("19");

                        // Xrecord 3B, owned by dictionary 3A, holding a fixed string followed by
                        // two 16-bit integers.
                        DXF.Add("  0");
                        DXF.Add("XRECORD");
                        DXF.Add("  5");
                        DXF.Add("3B");
                        DXF.Add("102");
                        DXF.Add("{ACAD_REACTORS");
                        DXF.Add("330");
                        DXF.Add("3A");
                        DXF.Add("102");
                        DXF.Add("}");
                        DXF.Add("330");
                        DXF.Add("3A");
                        DXF.Add("100");
                        DXF.Add("AcDbXrecord");
                        DXF.Add("280");
                        DXF.Add("     1");
                        DXF.Add("1000");
                        DXF.Add("SERIAL_NUMBER_PLACEHOLDER");
                        DXF.Add("1070");
                        DXF.Add("     4");
                        DXF.Add("1070");
                        DXF.Add("     6");
                    }
                    // Closes OBJECTS, the last section; only the EOF marker remains.
                    DXF.Add("  0");
                    DXF.Add("ENDSEC");
                }
                // EOF ends the file. Since the list is written in order, nothing added after this
                // point would land after the end marker.
                DXF.Add("  0");
                DXF.Add("EOF");

                // The handle seed has to exceed every handle in the file. In the code shown, each
                // counter handle is followed by an increment, so the counter already sits past
                // them, and adding 100 places the seed 100 above that. A counter ending at 0x120
                // (288) becomes 388, written as 184.
                ref_processor += 100;
                // Overwrites the placeholder in place, so the header keeps its position in the
                // list. The value uses uppercase hex without prefix, the same format as every
                // other handle.
                DXF[HandSeedLineNumber] = String.Format("{0:X}", ref_processor);

                // Each list entry becomes its own line, giving one code or value per line. The
                // writer is neither flushed nor closed here; that stays with the caller. An
                // exception from any earlier step, such as the StyleNameRef lookup, leaves the
                // stream untouched, because nothing is written before this loop.
                foreach (string line in DXF) {
                    writer.WriteLine(line);
                }
            }
        }
    }
}

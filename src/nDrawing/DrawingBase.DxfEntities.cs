/*
 * Turns the drawing's entities into DXF group-code/value string pairs and writes the drawing to a
 * DXF file, or to a DWG file by way of an external converter program. WriteEntity chooses one
 * writer per entity type; each writer appends pairs to a shared list and takes the next handle
 * from a counter passed by reference. SaveCAD asks for a file name, SaveDXF opens the file and
 * hands the stream to the writer for the chosen format, and a temporary DXF is deleted once the
 * converter process exits. The chosen format is kept in DXFSaveVer, which SelectDrwingFile4Save
 * sets before the write reads it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

#endregion

namespace nDrawing
{
    /// <summary>
    /// The drawing base.
    /// </summary>
    public partial class DrawingBase : DrawingFormats
    {
        #region Converting to string

        /// <summary>
        /// Writes an entity as DXF group codes, unless its layer is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteEntity(
                List<string> DXFSave,
                Entity entity,
                Block block,
                ref int handle)
        {
            // Any entity whose layer has a nonzero SkipLayer value is left out entirely, and it
            // uses no handle.
            if ((int)entity.Layer.SkipLayer != 0)
                return;
            // Each case casts the entity to the class that matches its MyType. An entity type with
            // no case throws, so every type that reaches this switch needs its own writer.
            switch (entity.MyType)
            {
                case DrwngEnts.Line:
                    this.WriteLine(DXFSave, (Line)entity, block, ref handle);
                    break;
                case DrwngEnts.PLine:
                    this.WritePolyLine(DXFSave, (PoliLine)entity, block, ref handle);
                    break;
                case DrwngEnts.Circle:
                    this.WriteCircle(DXFSave, (Circle)entity, block, ref handle);
                    break;
                case DrwngEnts.Arc:
                    this.WriteArc(DXFSave, (Arc)entity, block, ref handle);
                    break;
                case DrwngEnts.Text:
                    this.WriteText(DXFSave, (Text)entity, block, ref handle);
                    break;
                case DrwngEnts.Dimension:
                    this.WriteDimension(DXFSave, (Dimension)entity, block, ref handle);
                    break;
                case DrwngEnts.Insert:
                    this.WriteInsert(DXFSave, (Insert)entity, block, ref handle);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Writes a LINE entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteLine(
                List<string> DXFSave,
                Line line,
                Block block,
                ref int handle)
        {
            // Every value follows its group code on its own line. Codes are right-aligned in a
            // three-character field, for example "  0" for the entity type and "  5" for the
            // handle.
            DXFSave.Add("  0");
            DXFSave.Add("LINE");
            DXFSave.Add("  5");
            // The handle is written in hexadecimal, for example 26 becomes "1A". It is then
            // incremented, so the next entity written gets "1B" and handles stay unique across the
            // whole output.
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            // Group 6 (linetype) is written only for an explicit line type, so a ByLayer line
            // inherits its layer's line type. This also means LinetypeName never receives ByLayer
            // from here.
            if (line.Linetype != Linetype.ByLayer)
            {
                DXFSave.Add("  6");
                DXFSave.Add(LinetypeName(line.Linetype));
            }
            DXFSave.Add("  8");
            DXFSave.Add(line.Layer.Name);
            // Group 62 (color number) is written only when the color differs from ColByLayer.
            // Otherwise the reader takes the layer's color.
            if (line.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(line.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbLine");
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(line.StrPnt.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(line.StrPnt.Y));
            // The drawing is flat, so each Z coordinate (groups 30 and 31) is written as 0.0.
            DXFSave.Add(" 30");
            DXFSave.Add("0.0");
            DXFSave.Add(" 11");
            DXFSave.Add(DoubleToDxf(line.EndPnt.X));
            DXFSave.Add(" 21");
            DXFSave.Add(DoubleToDxf(line.EndPnt.Y));
            DXFSave.Add(" 31");
            DXFSave.Add("0.0");
            // The linetype scale (group 48) is written only when it is not the default 1.0.
            if (line.LineTypeScale != 1.0)
            {
                DXFSave.Add(" 48");
                DXFSave.Add(FloatToDxf(line.LineTypeScale));
            }
        }

        /// <summary>
        /// Writes an LWPOLYLINE entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WritePolyLine(
                List<string> DXFSave,
                PoliLine polyLine,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("LWPOLYLINE");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            if (polyLine.Linetype != Linetype.ByLayer)
            {
                DXFSave.Add("  6");
                DXFSave.Add(LinetypeName(polyLine.Linetype));
            }
            DXFSave.Add("  8");
            DXFSave.Add(polyLine.Layer.Name);
            if (polyLine.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(polyLine.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbPolyline");
            DXFSave.Add(" 90");
            // The vertex count (group 90) is padded on the left to nine characters. For example, 4
            // vertices give eight spaces followed by "4".
            var count = polyLine.Koord.Count;
            string str8 = "         " + count.ToString();
            str8 = str8.Substring(str8.Length - 9);
            DXFSave.Add(str8);
            // Group 70 holds the polyline flag: 1 marks a closed polyline and 0 an open one.
            DXFSave.Add(" 70");
            if (polyLine.Closed)
                DXFSave.Add("     1");
            else
                DXFSave.Add("     0");
            // Group 43 gives a constant width of 0.0 to every segment, so no per-vertex width is
            // written.
            DXFSave.Add(" 43");
            DXFSave.Add("0.0");
            // Only X and Y are written for each vertex. The pairs keep the order of Koord, which
            // fixes the direction of the polyline.
            for (var j = 0; j < count; j++)
            {
                DXFSave.Add(" 10");
                DXFSave.Add(DoubleToDxf(polyLine.Koord[j].X));
                DXFSave.Add(" 20");
                DXFSave.Add(DoubleToDxf(polyLine.Koord[j].Y));
            }
            if (polyLine.LineTypeScale != 1.0)
            {
                DXFSave.Add(" 48");
                DXFSave.Add(FloatToDxf(polyLine.LineTypeScale));
            }
        }

        /// <summary>
        /// Writes a CIRCLE entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteCircle(
                List<string> DXFSave,
                Circle circle,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("CIRCLE");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            if (circle.Linetype != Linetype.ByLayer)
            {
                DXFSave.Add("  6");
                DXFSave.Add(LinetypeName(circle.Linetype));
            }
            DXFSave.Add("  8");
            DXFSave.Add(circle.Layer.Name);
            if (circle.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(circle.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbCircle");
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(circle.CenPnt.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(circle.CenPnt.Y));
            DXFSave.Add(" 30");
            DXFSave.Add("0");
            DXFSave.Add(" 40");
            DXFSave.Add(DoubleToDxf(circle.R));
            if (circle.LineTypeScale != 1.0)
            {
                DXFSave.Add(" 48");
                DXFSave.Add(FloatToDxf(circle.LineTypeScale));
            }
        }

        /// <summary>
        /// Writes an ARC entity; angles are written in degrees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteArc(
                List<string> DXFSave,
                Arc arc,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("ARC");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            if (arc.Linetype != Linetype.ByLayer)
            {
                DXFSave.Add("  6");
                DXFSave.Add(LinetypeName(arc.Linetype));
            }
            DXFSave.Add("  8");
            DXFSave.Add(arc.Layer.Name);
            if (arc.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(arc.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbCircle");
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(arc.CenPnt.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(arc.CenPnt.Y));
            DXFSave.Add(" 30");
            DXFSave.Add("0");
            DXFSave.Add(" 40");
            DXFSave.Add(DoubleToDxf(arc.R));
            DXFSave.Add("100");
            DXFSave.Add("AcDbArc");
            DXFSave.Add(" 50");
            // The angles are stored in radians but DXF expects degrees. For example, AngStInRad =
            // π/2 is written as 90.
            DXFSave.Add(DoubleToDxf(arc.AngStInRad * (180.0 / Math.PI)));
            DXFSave.Add(" 51");
            DXFSave.Add(DoubleToDxf(arc.AngEndInRad * (180.0 / Math.PI)));
            if (arc.LineTypeScale != 1.0)
            {
                DXFSave.Add(" 48");
                DXFSave.Add(FloatToDxf(arc.LineTypeScale));
            }
        }

        /// <summary>
        /// Writes a text as an MTEXT entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteText(
                List<string> DXFSave,
                Text text,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("MTEXT");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            DXFSave.Add("  8");
            DXFSave.Add(text.Layer.Name);
            if (text.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(text.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbMText");
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(text.InsPnt.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(text.InsPnt.Y));
            DXFSave.Add(" 30");
            DXFSave.Add("0.0");
            double width;
            double height;
            text.WidthHeight(out width, out height);
            DXFSave.Add(" 40");
            DXFSave.Add(FloatToDxf(text.DrawingHeight));
            // Group 71 is the MTEXT attachment point. TopLeft maps to 1 and BottomLeft to 7, and
            // any other justification throws before the text content is written.
            DXFSave.Add(" 71");
            switch (text.Just)
            {
                case Text.Justify.TopLeft: DXFSave.Add("     1"); break;
                case Text.Justify.BottomLeft: DXFSave.Add("     7"); break;
                default: throw new NotImplementedException();
            }
            // Group 72 is the drawing direction. It is always 5 here, which the DXF standard
            // defines as taking the direction from the text style.
            DXFSave.Add(" 72");
            DXFSave.Add("     5");
            DXFSave.Add("  1");
            DXFSave.Add(EncodeDxfText(text.text));
            DXFSave.Add("  7");
            DXFSave.Add(text.TextStyle.Name);
            // The rotation is written as a direction vector. For example, a rotation of 0 gives
            // (1, 0) and π/2 gives (about 0, 1).
            DXFSave.Add(" 11");
            DXFSave.Add(DoubleToDxf(Math.Cos(text.RotationInRad)));
            DXFSave.Add(" 21");
            DXFSave.Add(DoubleToDxf(Math.Sin(text.RotationInRad)));
            DXFSave.Add(" 31");
            DXFSave.Add("0.0");
            // Group 73 sets the line-spacing style to 1 and group 44 sets the spacing factor to
            // 1.0.
            DXFSave.Add(" 73");
            DXFSave.Add("     1");
            DXFSave.Add(" 44");
            DXFSave.Add("1.0");
            // An extended-data block under the application name ACAD, bracketed by MTEXTBEGIN and
            // MTEXTEND, repeats the 73 and 44 settings as 1070/1040 values and adds 74 with value
            // 0.
            DXFSave.Add("1001");
            DXFSave.Add("ACAD");
            DXFSave.Add("1000");
            DXFSave.Add("MTEXTBEGIN");
            DXFSave.Add("1070");
            DXFSave.Add("    73");
            DXFSave.Add("1070");
            DXFSave.Add("     1");
            DXFSave.Add("1070");
            DXFSave.Add("    44");
            DXFSave.Add("1040");
            DXFSave.Add("1.0");
            DXFSave.Add("1070");
            DXFSave.Add("    74");
            DXFSave.Add("1070");
            DXFSave.Add("     0");
            DXFSave.Add("1000");
            DXFSave.Add("MTEXTEND");
        }

        /// <summary>
        /// Writes a DIMENSION entity (aligned and rotated dimensions).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteDimension(
                List<string> DXFSave,
                Dimension dimension,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("DIMENSION");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            DXFSave.Add("  8");
            DXFSave.Add(dimension.Layer.Name);
            if (dimension.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(dimension.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbDimension");
            // Group 1 (the dimension text override) is written only when the text was changed.
            // Without it, the reader shows the measured value.
            if (dimension.ischangedtxt)
            {
                DXFSave.Add("1");
                DXFSave.Add(EncodeDxfText(dimension.Text));
            }
            // Group 2 names the block that holds the dimension's graphics. It is taken from the
            // dimension's own Insert.
            DXFSave.Add("  2");
            DXFSave.Add(dimension.Insert.Block.Name);
            // Group 10 is the dimension line position and group 11 is the text midpoint, both with
            // Z fixed at 0.
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(dimension.LinePosition.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(dimension.LinePosition.Y));
            DXFSave.Add(" 30");
            DXFSave.Add("0.0");
            DXFSave.Add(" 11");
            DXFSave.Add(DoubleToDxf(dimension.TextPosition.X));
            DXFSave.Add(" 21");
            DXFSave.Add(DoubleToDxf(dimension.TextPosition.Y));
            DXFSave.Add(" 31");
            DXFSave.Add("0.0");
            // Group 70 holds the dimension type: 1 for aligned and 0 for rotated. Group 71 with
            // value 5 sets the text attachment.
            DXFSave.Add(" 70");
            switch (dimension.DimType)
            {
                case Dimension.DimTypes.dim_Aligned:
                    DXFSave.Add("1");
                    DXFSave.Add(" 71");
                    DXFSave.Add("5");
                    DXFSave.Add(" 3");
                    DXFSave.Add(dimension.DimStyle.Name);
                    DXFSave.Add("100");
                    DXFSave.Add("AcDbAlignedDimension");
                    // Groups 13 and 14 are the two points being measured.
                    DXFSave.Add(" 13");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint1.X));
                    DXFSave.Add(" 23");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint1.Y));
                    DXFSave.Add(" 33");
                    DXFSave.Add("0.0");
                    DXFSave.Add(" 14");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint2.X));
                    DXFSave.Add(" 24");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint2.Y));
                    DXFSave.Add(" 34");
                    DXFSave.Add("0.0");
                    break;
                // A rotated dimension writes the same AcDbAlignedDimension data as an aligned one
                // and then adds the angle (group 50) in degrees. Its own subclass marker comes
                // after that data.
                case Dimension.DimTypes.dim_Rotated:
                    DXFSave.Add("0");
                    DXFSave.Add(" 71");
                    DXFSave.Add("5");
                    DXFSave.Add(" 3");
                    DXFSave.Add(dimension.DimStyle.Name);
                    DXFSave.Add("100");
                    DXFSave.Add("AcDbAlignedDimension");
                    DXFSave.Add(" 13");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint1.X));
                    DXFSave.Add(" 23");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint1.Y));
                    DXFSave.Add(" 33");
                    DXFSave.Add("0.0");
                    DXFSave.Add(" 14");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint2.X));
                    DXFSave.Add(" 24");
                    DXFSave.Add(DoubleToDxf(dimension.DefPoint2.Y));
                    DXFSave.Add(" 34");
                    DXFSave.Add("0.0");
                    DXFSave.Add(" 50");
                    DXFSave.Add(DoubleToDxf(dimension.RotInRad * (180.0 / Math.PI)));
                    DXFSave.Add("100");
                    DXFSave.Add("AcDbRotatedDimension");
                    break;
                // For diameter, radial and angular dimensions, the type value is appended to the
                // list before the exception is thrown. The list is left holding a partly written
                // entity.
                case Dimension.DimTypes.dim_Diameter:
                    DXFSave.Add("3");
                    throw new NotImplementedException();
                case Dimension.DimTypes.dim_Radial:
                    DXFSave.Add("4");
                    throw new NotImplementedException();
                case Dimension.DimTypes.dim_Angular:
                    DXFSave.Add("2");
                    throw new NotImplementedException();
                case Dimension.DimTypes.dim_Angular_Tp:
                case Dimension.DimTypes.dim_Radial_Tp:
                case Dimension.DimTypes.dim_Diameter_Tp:
                case Dimension.DimTypes.dim_Aligned_Tp:
                case Dimension.DimTypes.dim_Rotated_Tp:
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Writes an INSERT (block reference) entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteInsert(
                List<string> DXFSave,
                Insert insert,
                Block block,
                ref int handle)
        {
            DXFSave.Add("  0");
            DXFSave.Add("INSERT");
            DXFSave.Add("  5");
            DXFSave.Add(string.Format("{0:X}", handle));
            ++handle;
            DXFSave.Add("100");
            DXFSave.Add("AcDbEntity");
            DXFSave.Add("  8");
            DXFSave.Add(insert.Layer.Name);
            if (insert.Color != ColByLayer)
            {
                DXFSave.Add(" 62");
                DXFSave.Add(insert.Color.ToString());
            }
            DXFSave.Add("100");
            DXFSave.Add("AcDbBlockReference");
            DXFSave.Add("  2");
            // Group 2 is the name of the referenced block. Groups 41 and 42 give its X and Y
            // scale.
            DXFSave.Add(insert.Block.Name);
            DXFSave.Add(" 10");
            DXFSave.Add(DoubleToDxf(insert.InsPnt.X));
            DXFSave.Add(" 20");
            DXFSave.Add(DoubleToDxf(insert.InsPnt.Y));
            DXFSave.Add(" 30");
            DXFSave.Add("0");
            DXFSave.Add(" 41");
            DXFSave.Add(DoubleToDxf(insert.ScaleX));
            DXFSave.Add(" 42");
            DXFSave.Add(DoubleToDxf(insert.ScaleY));
            // RotInDer is written as stored. It does not go through the radian-to-degree
            // conversion that arcs and rotated dimensions use.
            DXFSave.Add(" 50");
            DXFSave.Add(DoubleToDxf(insert.RotInDer));
        }
        #endregion

        #region [Drawing stuff]

        public partial class CadGraphics
        {
            /// <summary>
            /// Both lists are created for each new instance, so they start out empty.
            /// </summary>
            public List<Genel.Tools3D.PoligonFont> FontKeep = new List<Genel.Tools3D.PoligonFont>();
            public List<EntGrps> DrawAll = new List<EntGrps>();
        }

        /// <summary>
        /// Returns the DXF line type name of a line type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string LinetypeName(Linetype linetype)
        {
            switch (linetype)
            {
                case Linetype.PenDash: return DxfLtDashed;
                case Linetype.PenDot: return DxfLtDot;
                case Linetype.PenDashDot: return DxfLtDashDot;
                case Linetype.PenDashDotDot: return DxfLtDivide; //divide 
                case Linetype.LineCENTER: return DxfLtCenter;
                case Linetype.LineHIDDEN: return DxfLtHidden;
                // Writers never pass ByLayer here, because they skip group 6 in that case. If it
                // does arrive, it throws only when DebugStop1 is set, and otherwise falls back to
                // continuous.
                case Linetype.ByLayer:
                    if (Genel.Arayuz.DebugStop1)
                        throw new Exception("Error: Bylayer linetype not defied - 1746686");
                    return DxfLtContinuous;
                case Linetype.None:
                case Linetype.PenSolid:
                default: return DxfLtContinuous;
            }
        }

        /// <summary>
        /// Returns the line type of a DXF line type name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Linetype ParseLinetype(string name)
        {
            // The match ignores case. Any name not listed, including continuous, becomes PenSolid,
            // so ByLayer and None never come back from this method.
            switch (name.ToLower())
            {
                case "dashed": return Linetype.PenDash;
                case "dot": return Linetype.PenDot;
                case "dashdot": return Linetype.PenDashDot;
                case "divide": return Linetype.PenDashDotDot;
                case "center": return Linetype.LineCENTER;
                case "hidden": return Linetype.LineHIDDEN;
                default: return Linetype.PenSolid;
            }
        }


        /// <summary>
        /// Formats a float with a dot as decimal separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FloatToDxf(float value)
        {
            // Uses the current culture, then turns a comma decimal separator into a dot. For
            // example, 1,5 written under a comma culture becomes "1.5".
            return value.ToString().Replace(",", ".");
        }

        /// <summary>
        /// Formats a double with a dot as decimal separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DoubleToDxf(double value)
        {
            // Works the same way as FloatToDxf, but keeps double precision, which coordinates
            // need.
            return value.ToString().Replace(",", ".");
        }

        #endregion

        #region Saving & Loading

        /// <summary>
        /// Asks for a file name and saves the drawing, showing an error message on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveCAD(Form Owner)
        {
            // Shows the error message by default.
            return SaveCAD(Owner, true);
        }

        /// <summary>
        /// Asks for a file name and saves the drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveCAD(Form Owner, bool ErrorMessage)
        {
            var fileName = SelectDrwingFile4Save(Owner);
            // An empty name means the dialog was cancelled. The method then returns false without
            // any message.
            if (fileName != "")
            {
                if (!SaveCAD(fileName))
                {
                    if (ErrorMessage)
                        Genel.DialogBox.MessageBox("Could not save file: " + fileName);
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shows a save dialog, sets the save format and returns the chosen file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SelectDrwingFile4Save(Form Owner)
        {
            var dialog = new SaveFileDialog();
            SupportedDxfSave[] formats;
            if (DWGAvailable)
            {
                // Each array entry lines up with a filter entry at the same position. The R12
                // entry uses the enum's default value, and "All files" has no entry.
                formats = new SupportedDxfSave[] { SupportedDxfSave.DWG2004, SupportedDxfSave.DXF2000v3, default(SupportedDxfSave) };
                dialog.Filter = "DWG(*.dwg)|*.dwg|DXF 2000(*.dxf)|*.dxf|DXF R12(*.dxf)|*.dxf|All files (*.*)|*.*";
            }
            else
            {
                formats = new SupportedDxfSave[] { SupportedDxfSave.DXF2000v3, default(SupportedDxfSave) };
                dialog.Filter = "DXF 2000(*.dxf)|*.dxf|DXF R12(*.dxf)|*.dxf|All files (*.*)|*.*";
            }
            // The dialog is modal. It is owned by the form when one is given.
            if (Owner == null) dialog.ShowDialog();
            else dialog.ShowDialog(Owner);
            // A cancelled dialog leaves FileName empty. In that case DXFSaveVer is not changed.
            if (dialog.FileName == "") return "";
            // FilterIndex counts from 1. When "All files" is chosen, the index falls outside the
            // array and DXFSaveVer keeps its earlier value. For example, index 4 with three
            // formats leaves it unchanged.
            if (dialog.FilterIndex - 1 < formats.Length)
                DXFSaveVer = formats[dialog.FilterIndex - 1];
            return dialog.FileName;
        }

        /// <summary>
        /// Gets a value indicating whether d w g available.
        /// </summary>
        public static bool DWGAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The file system is checked on every read, so the result changes as soon as the
                // converter is added or removed.
                return GetViewDwgPath() != "";
            }
        }

        /// <summary>
        /// Returns the path of the DWG converter beside the executable, or "" if it is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetViewDwgPath()
        {
            var path = Genel.Arayuz.GetFolderOf(Application.ExecutablePath);
            // A trailing backslash is added only if it is missing, so the folder and the file name
            // never run together or double the separator.
            if (!path.EndsWith("\\")) path += "\\";
            path += "VIEWDWG.exe";
            if (File.Exists(path))
                return path;
            return "";
        }

        /// <summary>
        /// Saves the drawing as DXF, or as DWG through the external converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveCAD(string FileName)
        {
            string FileNameDWG;
            string FileNameDXF;
            // Only a name ending in "dwg" (in any case) takes the DWG path. Every other name is
            // written directly as DXF.
            if (FileName.ToLower().EndsWith("dwg"))
            {
                // DWG output is allowed only when either of two stored settings equals "1". The
                // DXF is then first written to a temporary file with a unique GUID name.
                if (Genel.VB6.GetSetting("GALTEVIK", "Settings", "VdproDwg2013", "0") == "1" || Genel.VB6.GetSetting(false, "TeltaVel\\GALTEVIK\\Settings", true, "VdproDwg2013", "0") == "1")
                {
                    FileNameDXF = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
                    FileNameDWG = FileName;
                }
                else
                {
                    // Without the setting, the user gets a yes/no prompt. On Yes, an installer
                    // download is opened. Either way nothing is saved and the method returns
                    // false.
                    if (Genel.DialogBox.MessageBox("DWG kaydetmek için, DWG kütüphanesini indirip kurmanız gerekmektedir. Dwg kütüphanesi indirilsin mi?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Genel.VB6.ShellExecute("http://downloads.example/cad/dwgsaver2013.exe");
                    }
                    return false;
                }
            }
            else
            {
                FileNameDXF = FileName;
                FileNameDWG = "";
            }
            // For a DWG target, the converter starts only after the temporary DXF has been written
            // successfully.
            bool doc = SaveDXF(FileNameDXF);
            if (doc && FileNameDWG != "")
            {
                var converter = GetViewDwgPath();
                if (converter == "")
                    doc = false;
                else
                {
                    // The input and output file names are stored as settings before the converter
                    // starts with the "/h" argument.
                    Genel.VB6.SaveSetting("ViewDwg", "Settings", "LoadDwgName", FileNameDXF);
                    Genel.VB6.SaveSetting("ViewDwg", "Settings", "SaveDwgName", FileNameDWG);
                    var startInfo = new ProcessStartInfo(converter);
                    startInfo.Arguments = "/h";
                    // EnableRaisingEvents must be true for Exited to fire. The process is recorded
                    // together with its temporary DXF so the exit handler can find the file. A
                    // true result means the conversion was started, not that it has finished.
                    var process = Process.Start(startInfo);
                    process.EnableRaisingEvents = true;
                    WorkingProcess.Add(process, FileNameDXF);
                    process.Exited += new EventHandler(ConverterExited);
                }
            }
            // SaveDXF has already set LastFileName to the DXF name, which may be the temporary
            // file. Setting it again here makes it the name the user chose.
            LastFileName = FileName;
            return doc;
        }

        /// <summary>
        /// Deletes the intermediate DXF file once the converter has exited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConverterExited(object sender, EventArgs e)
        {
            var process = (Process)sender;
            // The handler detaches itself, so it runs only once for each process.
            process.Exited -= new EventHandler(ConverterExited);
            var fileName = WorkingProcess[process];
            WorkingProcess.Remove(process);
            // Any failure to delete the temporary file is ignored. The save has already been
            // reported.
            try { File.Delete(fileName); }
            catch (Exception) { }
        }


        /// <summary>
        /// Writes the drawing to a DXF file in the selected format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveDXF(string fileName)
        {
            // Names shorter than five characters are rejected before any file is created.
            if (fileName.Length < 5)
                return false;
            LastFileName = fileName;
            FileStream file;
            StreamWriter FileStr;
            try
            {
                file = new System.IO.FileStream(fileName, FileMode.Create, System.IO.FileAccess.Write);
                // The file is created or truncated and written with Windows code page 1254. If
                // opening fails, the method returns false and nothing is written.
                FileStr = new System.IO.StreamWriter(file, Encoding.GetEncoding(1254));
            }
            catch (Exception)
            {
                return false;
            }
            var result = true;
            // In debugging mode there is no catch around the write, so its exceptions reach the
            // caller. Otherwise, any exception makes the method return false.
            if (Genel.Arayuz.Debugging)
            {
                switch (DXFSaveVer)
                {
                    case SupportedDxfSave.DXF12:
                        this.WriteDxfR12(FileStr);
                        break;
                    case SupportedDxfSave.DXF2000v3:
                    case SupportedDxfSave.DWG2004:
                        this.WriteDxf(FileStr);
                        break;
                    // An unknown format throws only when DebugStop1 is set. Otherwise it is
                    // written as DXF 2000.
                    default:
                        if (Genel.Arayuz.DebugStop1)
                            throw new NotImplementedException();
                        goto case SupportedDxfSave.DXF2000v3;
                }
            }
            else
                try
                {
                    switch (DXFSaveVer)
                    {
                        case SupportedDxfSave.DXF12:
                            this.WriteDxfR12(FileStr);
                            break;
                        case SupportedDxfSave.DXF2000v3:
                        case SupportedDxfSave.DWG2004:
                            this.WriteDxf(FileStr);
                            break;
                        default:
                            if (Genel.Arayuz.DebugStop1)
                                throw new NotImplementedException();
                            goto case SupportedDxfSave.DXF2000v3;
                    }
                }
                catch (Exception)
                {
                    result = false;
                }
            // The writer is flushed and closed on both paths, even when a caught exception made
            // result false.
            FileStr.Flush();
            FileStr.Close();
            return result;
        }
        #endregion
    }
}

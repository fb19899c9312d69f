using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// DXF linetypes, reading DXF group codes and the DXF R12 (AC1009) writer.
    /// </summary>
    public partial class DrawingBase : DrawingFormats
    {
        #region Linetypes

        private const string DxfLtContinuous = "CONTINUOUS";
        private const string DxfLtDashed = "DASHED";
        private const string DxfLtDot = "DOT";
        private const string DxfLtDashDot = "DASHDOT";
        private const string DxfLtDivide = "DIVIDE";
        private const string DxfLtCenter = "CENTER";
        private const string DxfLtHidden = "HIDDEN";

        private static readonly string[] DxfLtNames = { DxfLtContinuous, DxfLtDashed, DxfLtDot, DxfLtDashDot, DxfLtDivide, DxfLtCenter, DxfLtHidden };
        private static readonly string[] DxfLtDescriptions = { "Solid line", "Dashed __ __ __ __", "Dot . . . . . .", "Dash dot __ . __ . __", "Divide __ . . __ . . __", "Center ____ _ ____ _ ____", "Hidden __ __ __ __" };
        /// <summary>Dash lengths of the linetypes (acad.lin): positive line, negative gap, 0 dot</summary>
        private static readonly double[][] DxfLtDashes = {
            new double[0],
            new double[] { 0.5, -0.25 },
            new double[] { 0.0, -0.25 },
            new double[] { 0.5, -0.25, 0.0, -0.25 },
            new double[] { 0.5, -0.25, 0.0, -0.25, 0.0, -0.25 },
            new double[] { 1.25, -0.25, 0.25, -0.25 },
            new double[] { 0.25, -0.125 } };

        /// <summary>
        /// Writes the LTYPE table of DXF 2000: ByBlock, ByLayer, Continuous and the pattern linetypes.
        /// </summary>
        private void DxfLinetypeTable(List<string> DXF, bool addTableHeader)
        {
            string[] handles = { "3C", "3D", "3E", "3F", "40", "41", "42" };
            if (addTableHeader)
            {
                DXF.Add("  0");
                DXF.Add("TABLE");
                DXF.Add("  2");
                DXF.Add("LTYPE");
                DXF.Add("  5");
                DXF.Add("5"); //Ref
                DXF.Add("330");
                DXF.Add("0");
                DXF.Add("100");
                DXF.Add("AcDbSymbolTable");
                DXF.Add(" 70");
                DXF.Add("     " + (DxfLtNames.Length + 2));
            }
            DxfLinetypeRecord(DXF, "1F", "ByBlock", "", new double[0]);
            DxfLinetypeRecord(DXF, "20", "ByLayer", "", new double[0]);
            for (int i = 0; i < DxfLtNames.Length; i++)
                DxfLinetypeRecord(DXF, handles[i], DxfLtNames[i], DxfLtDescriptions[i], DxfLtDashes[i]);
            if (addTableHeader)
            {
                DXF.Add("  0");
                DXF.Add("ENDTAB");
            }
        }

        private void DxfLinetypeRecord(List<string> DXF, string handle, string name, string description, double[] dashes)
        {
            double total = 0;
            foreach (double d in dashes)
                total += Math.Abs(d);
            DXF.Add("  0");
            DXF.Add("LTYPE");
            DXF.Add("  5");
            DXF.Add(handle);
            DXF.Add("330");
            DXF.Add("5");
            DXF.Add("100");
            DXF.Add("AcDbSymbolTableRecord");
            DXF.Add("100");
            DXF.Add("AcDbLinetypeTableRecord");
            DXF.Add("  2");
            DXF.Add(name);
            DXF.Add(" 70");
            DXF.Add("     0");
            DXF.Add("  3");
            DXF.Add(description);
            DXF.Add(" 72");
            DXF.Add("    65");
            DXF.Add(" 73");
            DXF.Add("     " + dashes.Length);
            DXF.Add(" 40");
            DXF.Add(DoubleToDxf(total));
            foreach (double d in dashes)
            {
                DXF.Add(" 49");
                DXF.Add(DoubleToDxf(d));
                DXF.Add(" 74");
                DXF.Add("     0");
            }
        }

        #endregion

        #region Reading

        /// <summary>
        /// Reads a DXF file as pairs of lines: group code, then value (trimmed).
        /// </summary>
        private static void LoadDxfCommands(string path, out int count, out int[] codes, out string[] values)
        {
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding(1254));
            count = lines.Length / 2;
            codes = new int[count];
            values = new string[count];
            for (int i = 0; i < count; i++)
            {
                codes[i] = int.Parse(lines[2 * i].Trim());
                values[i] = lines[2 * i + 1].Trim();
            }
        }

        #endregion

        #region DXF R12

        /// <summary>
        /// Adds one group code and its value to the DXF lines.
        /// </summary>
        private static void Dxf12(List<string> DXF, int code, string value)
        {
            DXF.Add(code.ToString().PadLeft(3));
            DXF.Add(value);
        }

        /// <summary>
        /// Writes the drawing as DXF R12 (AC1009): header, LTYPE/LAYER/STYLE tables, blocks and entities without handles.
        /// </summary>
        private void WriteDxfR12(StreamWriter writer)
        {
            List<string> DXF = new List<string>();
            Vec2[] bounds = Entities.Bounds();

            Dxf12(DXF, 0, "SECTION");
            Dxf12(DXF, 2, "HEADER");
            Dxf12(DXF, 9, "$ACADVER");
            Dxf12(DXF, 1, "AC1009");
            Dxf12(DXF, 9, "$DWGCODEPAGE");
            Dxf12(DXF, 3, "ANSI_1254");
            Dxf12(DXF, 9, "$INSBASE");
            Dxf12(DXF, 10, "0.0");
            Dxf12(DXF, 20, "0.0");
            Dxf12(DXF, 30, "0.0");
            Dxf12(DXF, 9, "$EXTMIN");
            Dxf12(DXF, 10, DoubleToDxf(bounds[0].X));
            Dxf12(DXF, 20, DoubleToDxf(bounds[0].Y));
            Dxf12(DXF, 30, "0.0");
            Dxf12(DXF, 9, "$EXTMAX");
            Dxf12(DXF, 10, DoubleToDxf(bounds[1].X));
            Dxf12(DXF, 20, DoubleToDxf(bounds[1].Y));
            Dxf12(DXF, 30, "0.0");
            Dxf12(DXF, 9, "$LTSCALE");
            Dxf12(DXF, 40, "1.0");
            Dxf12(DXF, 9, "$CLAYER");
            Dxf12(DXF, 8, ActiveLayer.Name);
            Dxf12(DXF, 9, "$TEXTSTYLE");
            Dxf12(DXF, 7, ActiveTextStyle.Name);
            Dxf12(DXF, 0, "ENDSEC");

            Dxf12(DXF, 0, "SECTION");
            Dxf12(DXF, 2, "TABLES");
            Dxf12(DXF, 0, "TABLE");
            Dxf12(DXF, 2, "LTYPE");
            Dxf12(DXF, 70, DxfLtNames.Length.ToString());
            for (int i = 0; i < DxfLtNames.Length; i++)
            {
                double total = 0;
                foreach (double d in DxfLtDashes[i])
                    total += Math.Abs(d);
                Dxf12(DXF, 0, "LTYPE");
                Dxf12(DXF, 2, DxfLtNames[i]);
                Dxf12(DXF, 70, "0");
                Dxf12(DXF, 3, DxfLtDescriptions[i]);
                Dxf12(DXF, 72, "65");
                Dxf12(DXF, 73, DxfLtDashes[i].Length.ToString());
                Dxf12(DXF, 40, DoubleToDxf(total));
                foreach (double d in DxfLtDashes[i])
                    Dxf12(DXF, 49, DoubleToDxf(d));
            }
            Dxf12(DXF, 0, "ENDTAB");

            Dxf12(DXF, 0, "TABLE");
            Dxf12(DXF, 2, "LAYER");
            Dxf12(DXF, 70, Layers.Count.ToString());
            foreach (Layer layer in Layers)
            {
                if (layer.SkipLayer != Layer.SkipType.None) continue;
                Dxf12(DXF, 0, "LAYER");
                Dxf12(DXF, 2, layer.Name);
                Dxf12(DXF, 70, "0");
                Dxf12(DXF, 62, layer.Color.ToString());
                Dxf12(DXF, 6, LinetypeName(layer.Linetype));
            }
            Dxf12(DXF, 0, "ENDTAB");

            Dxf12(DXF, 0, "TABLE");
            Dxf12(DXF, 2, "STYLE");
            Dxf12(DXF, 70, TextStyles.Count.ToString());
            foreach (TextStyle style in TextStyles)
            {
                Dxf12(DXF, 0, "STYLE");
                Dxf12(DXF, 2, style.Name);
                Dxf12(DXF, 70, "0");
                Dxf12(DXF, 40, DoubleToDxf(style.Height));
                Dxf12(DXF, 41, DoubleToDxf(style.WidthFactor));
                Dxf12(DXF, 50, "0.0");
                Dxf12(DXF, 71, "0");
                Dxf12(DXF, 42, "0.2");
                Dxf12(DXF, 3, style.Font);
                Dxf12(DXF, 4, "");
            }
            Dxf12(DXF, 0, "ENDTAB");
            Dxf12(DXF, 0, "ENDSEC");

            Dxf12(DXF, 0, "SECTION");
            Dxf12(DXF, 2, "BLOCKS");
            foreach (Block block in Blocks)
            {
                if (block.Layer.SkipLayer != Layer.SkipType.None) continue;
                Dxf12(DXF, 0, "BLOCK");
                Dxf12(DXF, 8, block.Layer.Name);
                Dxf12(DXF, 2, block.Name);
                Dxf12(DXF, 70, block.Name.StartsWith("*") ? "1" : "0");
                Dxf12(DXF, 10, "0.0");
                Dxf12(DXF, 20, "0.0");
                Dxf12(DXF, 30, "0.0");
                Dxf12(DXF, 3, block.Name);
                foreach (Entity e in block.Entities)
                    WriteEntityR12(DXF, e);
                Dxf12(DXF, 0, "ENDBLK");
                Dxf12(DXF, 8, "0");
            }
            Dxf12(DXF, 0, "ENDSEC");

            Dxf12(DXF, 0, "SECTION");
            Dxf12(DXF, 2, "ENTITIES");
            foreach (Line e in Lines) WriteEntityR12(DXF, e);
            foreach (PoliLine e in PoliLines) WriteEntityR12(DXF, e);
            foreach (Circle e in Circles) WriteEntityR12(DXF, e);
            foreach (Arc e in Arcs) WriteEntityR12(DXF, e);
            foreach (Text e in Texts) WriteEntityR12(DXF, e);
            foreach (Dimension e in Dimensions) WriteEntityR12(DXF, e);
            foreach (Insert e in Inserts) WriteEntityR12(DXF, e);
            Dxf12(DXF, 0, "ENDSEC");
            Dxf12(DXF, 0, "EOF");

            foreach (string line in DXF)
                writer.WriteLine(line);
        }

        /// <summary>
        /// Writes an entity in R12 form (no handles, no subclass markers), unless its layer is skipped.
        /// A polyline becomes POLYLINE/VERTEX/SEQEND, a text a TEXT at its baseline, a dimension the INSERT of its block.
        /// </summary>
        private void WriteEntityR12(List<string> DXF, Entity entity)
        {
            if (entity.Layer.SkipLayer != Layer.SkipType.None)
                return;
            if (entity.MyType == DrwngEnts.Dimension)
            {
                WriteEntityR12(DXF, ((Dimension)entity).Insert);
                return;
            }
            switch (entity.MyType)
            {
                case DrwngEnts.Line: Dxf12(DXF, 0, "LINE"); break;
                case DrwngEnts.PLine: Dxf12(DXF, 0, "POLYLINE"); break;
                case DrwngEnts.Circle: Dxf12(DXF, 0, "CIRCLE"); break;
                case DrwngEnts.Arc: Dxf12(DXF, 0, "ARC"); break;
                case DrwngEnts.Text: Dxf12(DXF, 0, "TEXT"); break;
                case DrwngEnts.Insert: Dxf12(DXF, 0, "INSERT"); break;
                default: throw new NotImplementedException();
            }
            Dxf12(DXF, 8, entity.Layer.Name);
            if (entity.Linetype != Linetype.ByLayer)
                Dxf12(DXF, 6, LinetypeName(entity.Linetype));
            if (entity.Color != ColByLayer)
                Dxf12(DXF, 62, entity.Color.ToString());
            switch (entity.MyType)
            {
                case DrwngEnts.Line:
                    {
                        Line line = (Line)entity;
                        Dxf12(DXF, 10, DoubleToDxf(line.StrPnt.X));
                        Dxf12(DXF, 20, DoubleToDxf(line.StrPnt.Y));
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 11, DoubleToDxf(line.EndPnt.X));
                        Dxf12(DXF, 21, DoubleToDxf(line.EndPnt.Y));
                        Dxf12(DXF, 31, "0.0");
                    }
                    break;
                case DrwngEnts.PLine:
                    {
                        PoliLine polyLine = (PoliLine)entity;
                        Dxf12(DXF, 66, "1");
                        Dxf12(DXF, 10, "0.0");
                        Dxf12(DXF, 20, "0.0");
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 70, polyLine.Closed ? "1" : "0");
                        foreach (Vec2 p in polyLine.Koord)
                        {
                            Dxf12(DXF, 0, "VERTEX");
                            Dxf12(DXF, 8, entity.Layer.Name);
                            Dxf12(DXF, 10, DoubleToDxf(p.X));
                            Dxf12(DXF, 20, DoubleToDxf(p.Y));
                            Dxf12(DXF, 30, "0.0");
                        }
                        Dxf12(DXF, 0, "SEQEND");
                        Dxf12(DXF, 8, entity.Layer.Name);
                    }
                    break;
                case DrwngEnts.Circle:
                    {
                        Circle circle = (Circle)entity;
                        Dxf12(DXF, 10, DoubleToDxf(circle.CenPnt.X));
                        Dxf12(DXF, 20, DoubleToDxf(circle.CenPnt.Y));
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 40, DoubleToDxf(circle.R));
                    }
                    break;
                case DrwngEnts.Arc:
                    {
                        Arc arc = (Arc)entity;
                        Dxf12(DXF, 10, DoubleToDxf(arc.CenPnt.X));
                        Dxf12(DXF, 20, DoubleToDxf(arc.CenPnt.Y));
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 40, DoubleToDxf(arc.R));
                        Dxf12(DXF, 50, DoubleToDxf(arc.AngStInRad * (180.0 / Math.PI)));
                        Dxf12(DXF, 51, DoubleToDxf(arc.AngEndInRad * (180.0 / Math.PI)));
                    }
                    break;
                case DrwngEnts.Text:
                    {
                        Text text = (Text)entity;
                        // TEXT stands on its baseline: the bottom of the text box
                        Vec2 basePnt = text.InsPnt;
                        if (text.Just == Text.Justify.TopLeft)
                            basePnt -= new Vec2(text.RotationInRad).RotatedPIb2Val() * text.DrawingHeight;
                        Dxf12(DXF, 10, DoubleToDxf(basePnt.X));
                        Dxf12(DXF, 20, DoubleToDxf(basePnt.Y));
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 40, DoubleToDxf(text.DrawingHeight));
                        Dxf12(DXF, 1, EncodeDxfText(text.text));
                        Dxf12(DXF, 50, DoubleToDxf(text.RotationInRad * (180.0 / Math.PI)));
                        Dxf12(DXF, 7, text.TextStyle.Name);
                    }
                    break;
                case DrwngEnts.Insert:
                    {
                        Insert insert = (Insert)entity;
                        Dxf12(DXF, 2, insert.Block.Name);
                        Dxf12(DXF, 10, DoubleToDxf(insert.InsPnt.X));
                        Dxf12(DXF, 20, DoubleToDxf(insert.InsPnt.Y));
                        Dxf12(DXF, 30, "0.0");
                        Dxf12(DXF, 41, DoubleToDxf(insert.ScaleX));
                        Dxf12(DXF, 42, DoubleToDxf(insert.ScaleY));
                        Dxf12(DXF, 50, DoubleToDxf(insert.RotInDer));
                    }
                    break;
            }
        }

        #endregion
    }
}

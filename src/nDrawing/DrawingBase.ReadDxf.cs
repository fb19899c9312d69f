using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Genel;
using Istinat;

namespace nDrawing
{
	public partial class DrawingBase : DrawingFormats
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadDxf(string source, DrawingBase drawing)
		{
			drawing.NewDrawing();
			int commandCount;
			int[] codes;
			string[] values;
			DrawingBase.LoadDxfCommands(source, out commandCount, out codes, out values);
			string section = "";
			string table = "";
			string block = "";
			DrwngObjTypes objType = DrwngObjTypes.None;
			DrwngObjTypes previousObjType = objType;
			int layerIndex = -1;
			int layerColor = -1;
			int layerLineWidth = -1;
			int textStyleIndex = -1;
			Entity entity = null;
			Genel.Vec2 textBase = default(Genel.Vec2);
			drawing.DxfKoordZ = new Dictionary<Entity, double[]>();
			double vertexX = 0.0;
			double lineStartZ = 0.0;
			bool isMText = false;
			double mtextDirX = 1.0;
			CultureInfo cultureInfo = new CultureInfo("en-US");
			cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
			IFormatProvider formatProvider = cultureInfo.NumberFormat;
			for (int i = 0; i < commandCount; i++)
			{
				switch (codes[i])
				{
				case 0:
				{
					previousObjType = objType;
					entity = null;
					objType = DrwngObjTypes.None;
					string objName = values[i].ToUpper();
					switch (objName)
					{
					case "SECTION":
						if (section != "")
						{
							throw new Exception("A section started before last closed in command: " + i);
						}
						section = values[i + 1];
						break;
					case "ENDSEC":
						if (section == "")
						{
							throw new Exception("A section ended before started in command: " + i);
						}
						section = "";
						break;
					case "TABLE":
						if (table != "")
						{
							throw new Exception("A table started before last closed in command: " + i);
						}
						table = values[i + 1];
						break;
					case "ENDTAB":
						if (table == "")
						{
							throw new Exception("A table ended before started in command: " + i);
						}
						table = "";
						break;
					case "BLOCK":
						if (block != "")
						{
							throw new Exception("A block started before last closed in command: " + i);
						}
						block = values[i + 1];
						if (section == "BLOCKS")
						{
							objType = DrwngObjTypes.LastPrimativeCheck;
							drawing.Blocks.Add("_");
						}
						break;
					case "ENDBLK":
						if (block == "")
						{
							throw new Exception("A block ended before started in command: " + i);
						}
						block = "";
						for (int j = 0; j < drawing.Entities.Count; j++)
						{
							drawing.Blocks.Last.AddEntity(drawing.Entities[j]);
						}
						drawing.Entities.Clear();
						break;
					case "LAYER":
						if (table == "LAYER" && section == "TABLES")
						{
							objType = DrwngObjTypes.Layer;
							layerIndex = -1;
							layerColor = -1;
							layerLineWidth = -1;
						}
						break;
					case "STYLE":
						if (table == "STYLE" && section == "TABLES")
						{
							objType = DrwngObjTypes.TextStyle;
							textStyleIndex = -1;
						}
						break;
					case "LINE":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.Line;
							entity = drawing.Lines.Add(0.0, 0.0, 0.0, 0.0);
						}
						break;
					case "LWPOLYLINE":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.PLine;
							entity = drawing.PoliLines.Add();
						}
						break;
					case "POLYLINE":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.PLine2;
							entity = drawing.PoliLines.Add();
						}
						break;
					case "VERTEX":
						if ((section == "ENTITIES" || section == "BLOCKS") && (previousObjType == DrwngObjTypes.PLine2 || previousObjType == DrwngObjTypes.Vertex))
						{
							objType = DrwngObjTypes.Vertex;
						}
						break;
					case "CIRCLE":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.Circle;
							entity = drawing.Circles.Add(0.0, 0.0, 1.0);
						}
						break;
					case "ARC":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.Arc;
							entity = drawing.Arcs.Add(0.0, 0.0, 1.0, 0.0, 3.141592653589793);
						}
						break;
					case "TEXT":
					case "MTEXT":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.Text;
							entity = drawing.Texts.Add(0.0, 0.0, "");
							drawing.Texts.Last.Just = Text.Justify.BottomLeft;
							isMText = objName == "MTEXT";
						}
						break;
					case "INSERT":
						if (section == "ENTITIES" || section == "BLOCKS")
						{
							objType = DrwngObjTypes.Insert;
							entity = drawing.Inserts.Add(drawing.Blocks[0]);
						}
						break;
					}
					break;
				}
				case 1:
					if (objType == DrwngObjTypes.Text)
					{
						drawing.Texts.Last.text = DrawingBase.DecodeDxfText(values[i]);
					}
					break;
				case 2:
					switch (objType)
					{
					case DrwngObjTypes.Layer:
						layerIndex = drawing.Layers.IndexOf(drawing.Layers.Add(values[i]));
						if (layerColor >= 0)
						{
							drawing.Layers[layerIndex].Color = layerColor;
						}
						if (layerLineWidth >= 0)
						{
							drawing.Layers[layerIndex].LineWidth = layerLineWidth;
						}
						break;
					case DrwngObjTypes.TextStyle:
						textStyleIndex = drawing.TextStyles.IndexOf(drawing.TextStyles.Add(values[i]));
						break;
					case DrwngObjTypes.LastPrimativeCheck:
						drawing.Blocks.Last.Name = values[i];
						break;
					case DrwngObjTypes.Insert:
						drawing.Inserts.Last.Block = drawing.Blocks[drawing.Blocks.BlockNum(values[i])];
						break;
					}
					break;
				case 3:
					if (objType == DrwngObjTypes.LastPrimativeCheck)
					{
						drawing.Blocks.Last.Name = values[i];
					}
					else if (objType == DrwngObjTypes.TextStyle)
					{
						if (textStyleIndex >= 0)
						{
							drawing.TextStyles[textStyleIndex].Font = values[i];
						}
					}
					break;
				case 6:
					if (objType == DrwngObjTypes.Layer)
					{
						if (layerIndex >= 0)
						{
							drawing.Layers[layerIndex].Linetype = DrawingBase.ParseLinetype(values[i]);
						}
						else
						{
							DrawingBase.ParseLinetype(values[i]);
						}
					}
					else if (entity != null)
					{
						entity.Linetype = DrawingBase.ParseLinetype(values[i]);
					}
					break;
				case 7:
				{
					TextStyle textStyle = drawing.TextStyles.TextStyleFromName(values[i]);
					if (textStyle != null && entity is Text)
					{
						drawing.Texts.Last.TextStyle = textStyle;
					}
					break;
				}
				case 8:
				{
					int layerNum = drawing.Layers.LayerNum(values[i]);
					if (layerNum > -1 && entity != null)
					{
						entity.Layer = drawing.Layers[layerNum];
					}
					break;
				}
				case 9:
					if (values[i] == "$ACADVER" && table == "" && section == "HEADER")
					{
						Genel.MyM.SayiYap(Genel.VB6.Right(values[i + 1], values[i + 1].Length - 2));
					}
					break;
				case 10:
					switch (objType)
					{
					case DrwngObjTypes.Text:
						textBase.X = double.Parse(values[i], formatProvider);
						drawing.Texts.Last.InsPnt.X = textBase.X;
						break;
					case DrwngObjTypes.Insert:
						drawing.Inserts.Last.InsPnt.X = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Line:
						drawing.Lines.Last.StrPnt.X = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.PLine:
					case DrwngObjTypes.Vertex:
						vertexX = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Circle:
						drawing.Circles.Last.CenPnt.X = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Arc:
						drawing.Arcs.Last.CenPnt.X = double.Parse(values[i], formatProvider);
						break;
					}
					break;
				case 11:
					if (objType == DrwngObjTypes.Line)
					{
						drawing.Lines.Last.EndPnt.X = double.Parse(values[i], formatProvider);
					}
					else if (objType == DrwngObjTypes.Text && isMText)
					{
						mtextDirX = double.Parse(values[i], formatProvider);
					}
					else if (objType == DrwngObjTypes.Text)
					{
						drawing.Texts.Last.InsPnt = textBase + new Genel.Vec2(drawing.Texts.Last.RotationInRad) * double.Parse(values[i], formatProvider);
					}
					break;
				case 20:
					switch (objType)
					{
					case DrwngObjTypes.Text:
						textBase.Y = double.Parse(values[i], formatProvider);
						drawing.Texts.Last.InsPnt.Y = textBase.Y;
						break;
					case DrwngObjTypes.Insert:
						drawing.Inserts.Last.InsPnt.Y = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Line:
						drawing.Lines.Last.StrPnt.Y = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.PLine:
					case DrwngObjTypes.Vertex:
						drawing.PoliLines.Last.Append(vertexX, double.Parse(values[i], formatProvider));
						break;
					case DrwngObjTypes.Circle:
						drawing.Circles.Last.CenPnt.Y = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Arc:
						drawing.Arcs.Last.CenPnt.Y = double.Parse(values[i], formatProvider);
						break;
					}
					break;
				case 21:
					if (objType == DrwngObjTypes.Line)
					{
						drawing.Lines.Last.EndPnt.Y = double.Parse(values[i], formatProvider);
					}
					else if (objType == DrwngObjTypes.Text && isMText)
					{
						// MTEXT 11/21: direction vector of the text
						drawing.Texts.Last.RotationInRad = Math.Atan2(double.Parse(values[i], formatProvider), mtextDirX);
					}
					else if (objType == DrwngObjTypes.Text)
					{
						drawing.Texts.Last.InsPnt = drawing.Texts.Last.InsPnt + new Genel.Vec2(drawing.Texts.Last.RotationInRad).RotatedPIb2Val() * double.Parse(values[i], formatProvider);
					}
					break;
				case 30:
					if (objType == DrwngObjTypes.Line)
					{
						lineStartZ = double.Parse(values[i], formatProvider);
					}
					break;
				case 31:
					if (objType == DrwngObjTypes.Line)
					{
						drawing.DxfKoordZ.Add(drawing.Lines.Last, new double[] { lineStartZ, double.Parse(values[i], formatProvider) });
					}
					break;
				case 40:
					switch (objType)
					{
					case DrwngObjTypes.Circle:
						drawing.Circles.Last.R = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Arc:
						drawing.Arcs.Last.R = double.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.Text:
						drawing.Texts.Last.Height = float.Parse(values[i], formatProvider);
						break;
					case DrwngObjTypes.TextStyle:
						if (textStyleIndex >= 0)
						{
							drawing.TextStyles[textStyleIndex].Height = float.Parse(values[i], formatProvider);
						}
						break;
					}
					break;
				case 41:
					if (objType == DrwngObjTypes.Insert)
					{
						drawing.Inserts.Last.ScaleX = double.Parse(values[i], formatProvider);
					}
					break;
				case 42:
					if (objType == DrwngObjTypes.Insert)
					{
						drawing.Inserts.Last.ScaleY = double.Parse(values[i], formatProvider);
					}
					break;
				case 48:
					if (entity != null)
					{
						entity.LineTypeScale = float.Parse(values[i], formatProvider);
					}
					break;
				case 50:
					if (objType == DrwngObjTypes.Arc)
					{
						drawing.Arcs.Last.AngStInRad = double.Parse(values[i], formatProvider) * Vec2.Dgr2Rad;
					}
					else if (objType == DrwngObjTypes.Insert)
					{
						drawing.Inserts.Last.RotInDer = double.Parse(values[i], formatProvider);
					}
					else if (objType == DrwngObjTypes.Text)
					{
						if (isMText)
						{
							drawing.Texts.Last.RotationInRad = double.Parse(values[i], formatProvider);
						}
						else
						{
							drawing.Texts.Last.RotationInRad = double.Parse(values[i], formatProvider) * Vec2.Dgr2Rad;
						}
					}
					break;
				case 51:
					if (objType == DrwngObjTypes.Arc)
					{
						drawing.Arcs.Last.AngEndInRad = double.Parse(values[i], formatProvider) * Vec2.Dgr2Rad;
					}
					break;
				case 62:
					if (objType != DrwngObjTypes.Layer)
					{
						if (entity != null)
						{
							entity.Color = int.Parse(values[i]);
						}
					}
					else if (layerIndex >= 0)
					{
						drawing.Layers[layerIndex].Color = int.Parse(values[i]);
					}
					else
					{
						layerColor = int.Parse(values[i]);
					}
					break;
				case 70:
					if (objType == DrwngObjTypes.PLine || objType == DrwngObjTypes.PLine2)
					{
						drawing.PoliLines.Last.Closed = ((int.Parse(values[i]) & 1) == 1);
					}
					break;
				case 71:
					if (objType == DrwngObjTypes.Text && isMText)
					{
						if (values[i] == "1")
						{
							drawing.Texts.Last.Just = Text.Justify.TopLeft;
						}
						else if (values[i] == "7")
						{
							drawing.Texts.Last.Just = Text.Justify.BottomLeft;
						}
					}
					break;
				case 73:
					if (objType == DrwngObjTypes.Text && !isMText)
					{
						if (values[i] == "3")
						{
							drawing.Texts.Last.Just = Text.Justify.TopLeft;
						}
						else if (values[i] == "1")
						{
							drawing.Texts.Last.Just = Text.Justify.BottomLeft;
						}
					}
					break;
				case 370:
					if (objType != DrwngObjTypes.Layer)
					{
						if (entity != null)
						{
							entity.LineWidth = int.Parse(values[i]);
						}
					}
					else if (layerIndex >= 0)
					{
						drawing.Layers[layerIndex].LineWidth = int.Parse(values[i]);
					}
					else
					{
						layerLineWidth = int.Parse(values[i]);
					}
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EncodeDxfText(string a)
		{
			a = a.Replace("φ", "\\U+00F8");
			a = a.Replace("ø", "\\U+00F8");
			a = a.Replace("ı", "\\U+0131");
			a = a.Replace("ğ", "\\U+011F");
			a = a.Replace("ü", "\\U+00FC");
			a = a.Replace("ş", "\\U+015F");
			a = a.Replace("ö", "\\U+00F6");
			a = a.Replace("ç", "\\U+00E7");
			a = a.Replace("Ğ", "\\U+011E");
			a = a.Replace("Ü", "\\U+00DC");
			a = a.Replace("Ş", "\\U+015E");
			a = a.Replace("İ", "\\U+0130");
			a = a.Replace("Ö", "\\U+00D6");
			a = a.Replace("Ç", "\\U+00C7");
			a = a.Replace("²", "\\U+00B2");
			a = a.Replace("³", "\\U+00B3");
			a = a.Replace("½", "\\U+00BD");
			a = a.Replace("°", "\\U+00B0");
			a = a.Replace(DrawingUtulities.Ust_5, "{\\H0.5x;\\S5;}");
			a = a.Replace("^", "^ ");
			return a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DecodeDxfText(string a)
		{
			a = Regex.Replace(a, @"\\[Uu]\+[0-9A-Fa-f]{4}", m => m.Value.ToUpperInvariant());
			a = a.Replace("\\U+00F8", "ø");
			a = a.Replace("\\U+0131", "ı");
			a = a.Replace("\\U+011F", "ğ");
			a = a.Replace("\\U+00FC", "ü");
			a = a.Replace("\\U+015F", "ş");
			a = a.Replace("\\U+00F6", "ö");
			a = a.Replace("\\U+00E7", "ç");
			a = a.Replace("\\U+011E", "Ğ");
			a = a.Replace("\\U+00DC", "Ü");
			a = a.Replace("\\U+015E", "Ş");
			a = a.Replace("\\U+0130", "İ");
			a = a.Replace("\\U+00D6", "Ö");
			a = a.Replace("\\U+00C7", "Ç");
			a = a.Replace("\\U+00B2", "²");
			a = a.Replace("\\U+00B3", "³");
			a = a.Replace("\\U+00BD", "½");
			a = a.Replace("\\U+00B0", "°");
			a = a.Replace("\\U+" + 8309.ToString(), DrawingUtulities.Ust_5);
			a = a.Replace("^ ", "^");
			return a;
		}
	}
}

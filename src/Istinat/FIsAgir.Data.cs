/*
 * Displays and edits a gravity retaining wall. There are two views: a 2D cross-section sketch with
 * editable dimension boxes, and an OpenGL 3D model with a soil-stress diagram and an overturning
 * arc. Edits flow from the focused control through ReadInput into the wall. Geometry changes come
 * back through the WallGeomChanged event, which rebuilds the model and refreshes the controls.
 * UpdateControls and ReadInput share the isBusy and activeControl fields: the first pushes wall
 * values into every control except the one being typed in, and the second pulls only that one
 * control's value back. Toolbar handlers cover new, save, load, options, a stepwise search on K,
 * full analysis with a colored report, and DXF export.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Genel;
using static Genel.Tools3D;
using Istinat.Properties;
using nDrawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Math = System.Math;

namespace Istinat
{
	public partial class FIsAgir : Form
	{
		/// <summary>
		/// Builds the soil-pressure diagram and the slip arc as flat 3D primitives at ±height.
		/// Seismic stresses are used when the seismic check fails (max at least 1.001 × the seismic
		/// allowable, or min at or below -0.01). Static stresses are used when only the static
		/// check fails. When neither fails, seismic stresses are drawn and the method returns true;
		/// it returns false whenever a check failed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool BuildStressGeometry(WallGen wall, Vec2 start, Vec2 end, double offset, double height, out List<GLBuff3> pressureTriangles, out List<GLBuff4> arcQuads)
		{
			pressureTriangles = new List<GLBuff3>();
			double rightStress;
			double leftStress;
			double[] positions;
			bool result;
			if (wall.Sonuclar.adequacy.SigMaxD >= 1.001 * wall.Sonuclar.adequacy.AllowableStressSeismic || wall.Sonuclar.adequacy.SigMinD <= -0.01)
			{
				rightStress = wall.Sonuclar.adequacy.SeismicStress.SigSag;
				leftStress = wall.Sonuclar.adequacy.SeismicStress.SigSol;
				double[] limits = new double[2]
				{
					wall.Sonuclar.adequacy.SeismicStress.YerSol,
					wall.Sonuclar.adequacy.SeismicStress.YerSag
				};
				positions = limits;
				result = false;
			}
			else if (wall.Sonuclar.adequacy.SigMaxS >= 1.001 * wall.Sonuclar.adequacy.AllowableStress || wall.Sonuclar.adequacy.SigMinS <= -0.01)
			{
				rightStress = wall.Sonuclar.adequacy.StaticStress.SigSag;
				leftStress = wall.Sonuclar.adequacy.StaticStress.SigSol;
				double[] limits = new double[2]
				{
					wall.Sonuclar.adequacy.StaticStress.YerSol,
					wall.Sonuclar.adequacy.StaticStress.YerSag
				};
				positions = limits;
				result = false;
			}
			else
			{
				rightStress = wall.Sonuclar.adequacy.SeismicStress.SigSag;
				leftStress = wall.Sonuclar.adequacy.SeismicStress.SigSol;
				double[] limits = new double[2]
				{
					wall.Sonuclar.adequacy.SeismicStress.YerSol,
					wall.Sonuclar.adequacy.SeismicStress.YerSag
				};
				positions = limits;
				result = true;
			}
			if (positions != null)
			{
				// The normal comes from applying RotatePIb2 to a copy of the unit wall direction;
				// the diagram is then drawn offset along it.
				Vec2 direction = (end - start).NormalisedVal();
				Vec2 normal = direction;
				normal.RotatePIb2();
				// Trims the base segment to the stressed zone between positions[0] and
				// positions[1], measured from start. end must be computed before start moves,
				// because both offsets are measured from the original start.
				if (positions[0] > 0.0 || positions[1] > 0.0)
				{
					end = start + direction * positions[1];
					start += direction * positions[0];
				}
				end += normal * offset;
				start += normal * offset;
				if (rightStress != 0.0 || leftStress != 0.0)
				{
					double maxStress = Math.Max(Math.Abs(rightStress), Math.Abs(leftStress));
					// Scales the larger stress magnitude to 0.6 model units. For example, with
					// left=100 and right=-50, scale is 0.006, the left tip sits 0.6 off the base
					// and the right tip sits -0.3.
					double scale = 0.6 / maxStress;
					Vec2 leftTip = start + leftStress * scale * normal;
					Vec2 rightTip = end + rightStress * scale * normal;
					// Opposite signs mean the diagram crosses zero, so it is split at that point.
					// With left=100 and right=-50, ratio is 100/150≈0.667, so the zero point lies
					// two thirds of the way from start to end and each triangle covers one sign.
					if (rightStress * leftStress < 0.0)
					{
						double ratio = Math.Abs(leftStress / (Math.Abs(leftStress) + Math.Abs(rightStress)));
						Vec2 zeroPoint = start * (1.0 - ratio) + end * ratio;
						pressureTriangles.Add(new GLBuff3(new Vec3(start.X, height, start.Y), new Vec3(zeroPoint.X, height, zeroPoint.Y), new Vec3(leftTip.X, height, leftTip.Y)));
						pressureTriangles.Add(new GLBuff3(new Vec3(rightTip.X, height, rightTip.Y), new Vec3(end.X, height, end.Y), new Vec3(zeroPoint.X, height, zeroPoint.Y)));
					}
					else
					{
						// Same-sign stresses form a trapezoid, built from two triangles that share
						// the leftTip–end diagonal.
						pressureTriangles.Add(new GLBuff3(new Vec3(start.X, height, start.Y), new Vec3(end.X, height, end.Y), new Vec3(leftTip.X, height, leftTip.Y)));
						pressureTriangles.Add(new GLBuff3(new Vec3(rightTip.X, height, rightTip.Y), new Vec3(leftTip.X, height, leftTip.Y), new Vec3(end.X, height, end.Y)));
					}
					// Shifts every triangle along -Z by the largest tip length, 0.6 in the example
					// above.
					Vec3 V = new Vec3(0.0, 0.0, -1.0) * (maxStress * scale);
					for (int k = 0; k < pressureTriangles.Count; k++)
					{
						pressureTriangles[k] = pressureTriangles[k].Copy(V, TersCevir: false);
					}
					// Appends copies moved by -2·height with TersCevir set, which puts a second
					// diagram at -height. The loop runs downward from the starting Count, so the
					// copies it appends are never visited and copied again.
					V = new Vec3(0.0, -2.0 * height, 0.0);
					for (int index = pressureTriangles.Count - 1; index > -1; index--)
					{
						pressureTriangles.Add(pressureTriangles[index].Copy(V, TersCevir: true));
					}
				}
			}
			arcQuads = new List<GLBuff4>();
			// The arc is drawn only when the global factor is below the required safety value.
			// KritikAcilar must hold at least one angle because angles[0] is read unconditionally.
			// N angles give N-1 vertical quads spanning +height to -height.
			if (wall.Sonuclar.adequacy.GlobalFactor < wall.Sonuclar.adequacy.GlobalSafety)
			{
				Vec2 center = new Vec2(wall.Sonuclar.data.TopGocMer);
				List<double> angles = wall.Sonuclar.data.KritikAcilar;
				Vec2 radius = new Vec2(wall.Sonuclar.data.ROverturn, 0.0);
				radius.Rotate(angles[0]);
				Vec2 previous = center + radius;
				for (int k = 1; k < angles.Count; k++)
				{
					radius = new Vec2(wall.Sonuclar.data.ROverturn, 0.0);
					radius.Rotate(angles[k]);
					Vec2 current = center + radius;
					arcQuads.Add(new GLBuff4(previous.X, height, previous.Y, current.X, height, current.Y, current.X, 0.0 - height, current.Y, previous.X, 0.0 - height, previous.Y));
					previous = current;
				}
			}
			return result;
		}

		/// <summary>
		/// Maps a toolbar button name to a camera preset. "toolAnim" and "toolDemir" do nothing,
		/// and any other name throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyViewTool(string toolName)
		{
			if (toolName != "toolAnim")
			{
				switch (toolName)
				{
				case "tool3D":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Special1, false);
					break;
				case "toolSide":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Front, false);
					break;
				case "toolTop":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Top, false);
					break;
				case "toolButtom":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Bottom, false);
					break;
				case "toolBack":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Left, false);
					break;
				case "toolFront":
					OpenGLCont.SetView(GLProperties.CamPosDfn.Right, false);
					break;
				default:
					throw new ArgumentException();
				case "toolAnim":
				case "toolDemir":
					break;
				}
			}
		}

		/// <summary>
		/// In demo mode, locks the K, H and Ht geometry boxes so those dimensions cannot be typed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyDemoRestrictions()
		{
			txtGeomK.Enabled = !Arayuz.DemoMode;
			txtGeomH.Enabled = !Arayuz.DemoMode;
			txtGeomHt.Enabled = !Arayuz.DemoMode;
		}

		/// <summary>
		/// Paints the 2D cross-section sketch. Its shape uses fixed model coordinates no matter
		/// what the wall's real sizes are; only the dimension texts show the wall's values.
		/// Painting is skipped while UpdateControls is writing controls (isBusy).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DataInpWin_NeedReDraw(object sender, EventArgs e)
		{
			if (isBusy)
			{
				return;
			}
			Brush backgroundFill = new TextureBrush(Properties.Resources.BackfillTexture());
			new TextureBrush(Properties.Resources.FrontFillTexture());
			Brush wallFill = new TextureBrush(WallTexture);
			Graphics g = DataInpWin.g;
			g.ResetTransform();
			LinearGradientBrush arkaBrush = new LinearGradientBrush(new PointF(0f, 0f), new PointF(0f, g.VisibleClipBounds.Height), FAyarlar.AcikMaviRenk(), FAyarlar.BisqueRenk());
			DrawingBase drawingBase = new DrawingBase();
			drawingBase.ArkaBrush = arkaBrush;
			drawingBase.ActiveDimStyle.TextHeight = 0.15f;
			drawingBase.ActiveDimStyle.ArrowSize = 0.1;
			drawingBase.ActiveDimStyle.ArrowStyle = DimStyle.ArrowStyles.None;
			drawingBase.ActiveDimStyle.ExtLineDist1 = 0.1;
			drawingBase.ActiveDimStyle.ExtLineDist2 = 0.2;
			drawingBase.Lines.Add(0.0, -1.0, 1.0, -1.0);
			// The background fill polygon starts at (1.3,1.3). Its remaining points are added only
			// after SetVisibleArea, so that it can reach the screen corners.
			PoliLine fillLine = drawingBase.PoliLines.Add(new Vec2(1.3, 1.3), Closed: true);
			fillLine.Brush = backgroundFill;
			// outline ends up with eight points: 0 (-0.5,0.1), 1 circCorner, 2 (1.9,1.6), 3
			// (1.9,3.4), 4 (1.3,4.0), 5 (0.8,4.0), 6 (0.19,0.98) and 7 (-0.39,0.59). The dimension
			// calls below address these indices.
			PoliLine outline = drawingBase.PoliLines.Add(new Vec2(-0.5, 0.1), Closed: true);
			PoliLine wallLine;
			// With the toe option checked, the wall polygon starts at outline point 0 and later
			// takes outline points 6 and 7. Otherwise it starts at the origin and skips them.
			if (chkDis.Checked)
			{
				wallLine = drawingBase.PoliLines.Add(outline.Koord[0], Closed: true);
			}
			else
			{
				wallLine = drawingBase.PoliLines.Add(Vec2.Vec0, Closed: true);
			}
			wallLine.Brush = wallFill;
			Vec2 toeCorner = new Vec2(1.52, 0.0 - 0.3);
			Vec2 circCorner = new Vec2(1.9, 0.0 - 0.375);
			// chkSirt picks the wall's lower corner: circCorner when checked, toeCorner when not.
			if (chkSirt.Checked)
			{
				wallLine.Koord.Add(circCorner);
			}
			else
			{
				wallLine.Koord.Add(toeCorner);
			}
			outline.Koord.Add(circCorner);
			outline.Koord.Add(new Vec2(1.9, 1.6));
			// Each of these lines copies the point just added to outline, so the wall polygon and
			// outline share corners 2 to 5.
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(1.9, 3.4));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(1.3, 4.0));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(0.8, 4.0));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(0.19, 0.98));
			outline.Koord.Add(new Vec2(-0.39, 0.59));
			if (chkDis.Checked)
			{
				wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 2]);
				wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			}
			List<Vec2> autoPoints = new List<Vec2>();
			autoPoints.Add(outline.Koord[0]);
			autoPoints.Add(Vec2.Vec0);
			autoPoints.Add(toeCorner);
			_ = drawingBase.Dimensions.Count;
			// Generates automatic dimensions along autoPoints. The next lines index Dimensions[0]
			// and [1], so this call must add at least two.
			DrawingGeneratorTools.OtomatikOlcu(autoPoints[2], (autoPoints[0] - autoPoints[2]).NormalisedVal(), 0.4, autoPoints, 0.001, drawingBase.AEC);
			Dimension dimensionD = drawingBase.Dimensions[1];
			drawingBase.Dimensions[0].Text = Math.Round(wall.H4, 2).ToString();
			// A blank text (" ") is set on dimensions that get a text box placed over them later;
			// kept references (dimensionD, dimensionBase, dimensionK, dimensionH) are used for
			// that placement.
			dimensionD.Text = " ";
			drawingBase.Dimensions.AddRotated(outline.Koord[0], outline.Koord[7], 0.4);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.D, 2).ToString();
			Dimension dimensionBase = drawingBase.Dimensions.AddRotated(Vec2.Vec0, new Vec2(0.0, 1.3), 0.3);
			dimensionBase.Text = " ";
			drawingBase.Dimensions.AddRotated(new Vec2(0.0, outline.Koord[5].Y), outline.Koord[5], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H5, 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[5], outline.Koord[4], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.TepeGenisligi(), 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[4], new Vec2(outline.Koord[3].X, outline.Koord[4].Y), 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.KNet(), 2).ToString();
			Dimension dimensionK = drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), outline.Koord[5], 0.3);
			dimensionK.Text = " ";
			drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), outline.Koord[3], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.KNet(), 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[3], outline.Koord[2], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H3, 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[2], new Vec2(outline.Koord[3].X, 0.0), 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H2, 2).ToString();
			Dimension dimensionH = drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), new Vec2(outline.Koord[3].X, 0.0), 0.5);
			dimensionH.Text = " ";
			// Must come before ScreenInModelCoord is read; the fill polygon then runs out to the
			// visible corners so the background covers the whole view.
			drawingBase.SetVisibleArea(g);
			Vec2[] screenInModelCoord = drawingBase.ScreenInModelCoord;
			fillLine.Koord.Add(new Vec2(1.3, 4.0));
			fillLine.Koord.Add(screenInModelCoord[1]);
			fillLine.Koord.Add(new Vec2(screenInModelCoord[1].X, screenInModelCoord[0].Y));
			fillLine.Koord.Add(screenInModelCoord[0]);
			fillLine.Koord.Add(new Vec2(screenInModelCoord[0].X, 1.3));
			drawingBase.ToGraphics(g);
			MatGDI projection = drawingBase.Projection;
			// The transform is reset so the outline and dash lines are drawn through projection in
			// screen space.
			g.ResetTransform();
			if (wall.GetMalzTas())
			{
				projection.DrawLinePoli(g, Pens.Gray, Closed: true, wallLine.Koord, 3f);
			}
			else
			{
				projection.DrawLinePoli(g, Pens.LightGray, Closed: true, wallLine.Koord, 3f);
			}
			Pen pen = new Pen(Brushes.White, 0.5f);
			pen.DashStyle = DashStyle.DashDot;
			if (chkDis.Checked)
			{
				projection.DrawLine(g, pen, new Vec2(0.19, 0.98), Vec2.Vec0, 5f);
			}
			if (chkSirt.Checked)
			{
				projection.DrawLine(g, pen, toeCorner, outline.Koord[2], 5f);
			}
			g.Transform = projection.ToGDIMatrix;
			// Places chkSirt at a point weighted 3:1 toward toeCorner from outline point 2. That
			// model point is ((1.52·3+1.9)/4, (-0.9+1.6)/4) = (1.615, 0.175).
			Vec2 screenPos = projection.ModelToScreen((toeCorner * 3.0 + outline.Koord[2]) * 0.25);
			chkSirt.Left = 10 + (int)screenPos.X;
			chkSirt.Top = 20 + (int)screenPos.Y;
			screenPos = projection.ModelToScreen((Vec2.Vec0 + outline.Koord[6]) * 0.5);
			chkDis.Left = (int)screenPos.X;
			chkDis.Top = (int)screenPos.Y;
			screenPos = projection.ModelToScreen((dimensionD.LinePosition1 + dimensionD.LinePosition2) * 0.5);
			// Each box is centered on the screen midpoint of its dimension line by subtracting
			// half of its own width and height.
			txtGeomD.Left = (int)screenPos.X - txtGeomD.Width / 2;
			txtGeomD.Top = (int)screenPos.Y - txtGeomD.Height / 2;
			screenPos = projection.ModelToScreen((dimensionH.LinePosition1 + dimensionH.LinePosition2) * 0.5);
			txtGeomH.Left = (int)screenPos.X - txtGeomH.Width / 2;
			txtGeomH.Top = (int)screenPos.Y - txtGeomH.Height / 2;
			screenPos = projection.ModelToScreen((dimensionBase.LinePosition1 + dimensionBase.LinePosition2) * 0.5);
			txtGeomHt.Left = (int)screenPos.X - txtGeomHt.Width / 2;
			txtGeomHt.Top = (int)screenPos.Y - txtGeomHt.Height / 2;
			screenPos = projection.ModelToScreen((dimensionK.LinePosition1 + dimensionK.LinePosition2) * 0.5);
			txtGeomK.Left = (int)screenPos.X - txtGeomK.Width / 2;
			txtGeomK.Top = (int)screenPos.Y - txtGeomK.Height / 2;
		}

		/// <summary>
		/// Binds and always runs the analysis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindWall(bool bind)
		{
			BindWall(bind, true);
		}

		/// <summary>
		/// bind=true subscribes to geometry changes, refreshes controls, optionally re-analyses,
		/// then rebuilds and redraws. bind=false only unsubscribes. An empty stored firm name is
		/// replaced with Arayuz.KilitIsim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindWall(bool bind, bool analyse)
		{
			if (bind)
			{
				wall.WallGeomChanged += OnWallGeomChanged;
				UpdateControls();
				if (analyse)
				{
					wall.Analiz(null);
				}
				Build3DModel();
				DataInpWin.ForceReDraw();
				if (wall.Rapor.FirmIsm == "")
				{
					txtFirm.Text = Arayuz.KilitIsim;
				}
				else
				{
					txtFirm.Text = wall.Rapor.FirmIsm;
				}
				txtWorkTitle.Text = wall.Rapor.FirmWorkTitle;
				UpdateWarningList();
			}
			else
			{
				wall.WallGeomChanged -= OnWallGeomChanged;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnWallGeomChanged(object sender, EventArgs e)
		{
			// The error label shows whenever the wall's point check fails.
			labError.Visible = !wall.CheckWallPoints();
			// AnimZoom is saved, turned off during Build3DModel, and restored, so the rebuild runs
			// with it off.
			bool animZoom = OpenGLCont.AnimZoom;
			OpenGLCont.AnimZoom = false;
			Build3DModel();
			OpenGLCont.AnimZoom = animZoom;
			UpdateControls();
			UpdateWarningList();
		}

		/// <summary>
		/// Dispatches toolbar clicks by comparing the sender to each button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolParameters(object sender, EventArgs e)
		{
			if (toolStripNew.Equals(sender))
			{
				if (DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					return;
				}
				// "_new" in OpenPath with Close hands control back to FBaslangic to start a fresh
				// project.
				FBaslangic.OpenPath = "_new";
				Close();
				return;
			}
			if (toolStripSave.Equals(sender))
			{
				// Saving happens only when DemoWarning returns false. A cancelled dialog gives an
				// empty FileName, so nothing is written and lastSaveTick stays unchanged.
				if (!Arayuz.DemoWarning())
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
					saveFileDialog.ShowDialog(this);
					string fileName = saveFileDialog.FileName;
					if (fileName != "")
					{
						FBaslangic.SaveWall(fileName, wall, true);
						lastSaveTick = Environment.TickCount;
					}
					return;
				}
				return;
			}
			if (toolStripLoad.Equals(sender))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
				openFileDialog.ShowDialog(this);
				string openFileName = openFileDialog.FileName;
				if (openFileName != "")
				{
					// Files written by another program are not opened here: their path goes to
					// FBaslangic.OpenPath and this form closes.
					if (FBaslangic.GetFileProgram(openFileName) != "AgirDuv")
					{
						FBaslangic.OpenPath = openFileName;
						Close();
						return;
					}
					Arayuz.DosyaOkumaSonucu _sonuc;
					WallGen wallGen = FBaslangic.OpenWall(openFileName, out _sonuc);
					_sonuc.HataUyariBildir(FBaslangic.OpenPath);
					if (wallGen != null)
					{
						wall = (WallGravity)wallGen;
						// An already solved file is bound without running the analysis again.
						BindWall(true, !wall.Sonuclar.solved);
						Text = openFileName + " - " + formTitle;
					}
					lastSaveTick = Environment.TickCount;
				}
				return;
			}
			if (toolStripOptions.Equals(sender))
			{
				FOptions optionsForm = new FOptions(wall);
				optionsForm.ShowDialog(this);
				// zeminDegis=true only copies the soil multiplier back into its combo after the
				// options dialog may have changed it.
				ReadInput(zeminDegis: true);
				wall.Analiz(null);
				Build3DModel();
				UpdateWarningList();
				return;
			}
			if (!toolStripOptimize.Equals(sender))
			{
				return;
			}
			// Searches K in coarse 0.1 steps and then fine 0.01 steps, aiming for the smallest
			// value that still passes IsAdequate. One attempt counter, capped at 50, spans both
			// phases; hitting the cap restores the original K. The loops end only when IsAdequate
			// changes, so they depend on assigning K refreshing Sonuclar. For example, K=1.0 is
			// adequate and fails at 0.7: three coarse steps, then 0.71, 0.72 and so on until it
			// passes again.
			int attempts = 0;
			double originalK = wall.K;
			if (wall.Sonuclar.IsAdequate())
			{
				do
				{
					wall.K -= 0.1;
					attempts++;
					listWarn.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
				while (wall.Sonuclar.IsAdequate());
				while (!wall.Sonuclar.IsAdequate())
				{
					wall.K += 0.01;
					attempts++;
					listWarn.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
			}
			else
			{
				while (!wall.Sonuclar.IsAdequate())
				{
					wall.K += 0.1;
					attempts++;
					listWarn.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
					// While K grows, an invalid point set aborts the search and restores K.
					if (!wall.CheckWallPoints())
					{
						wall.K = originalK;
						return;
					}
				}
				do
				{
					wall.K -= 0.01;
					attempts++;
					listWarn.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
				while (wall.Sonuclar.IsAdequate());
				// The fine loop stops at the first failing K, so one step back returns to the last
				// passing value.
				wall.K += 0.01;
			}
			// If the final K still fails, the original K is restored.
			if (!wall.Sonuclar.IsAdequate())
			{
				wall.K = originalK;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateWarningList()
		{
			// An adequate wall clears the list to white. Otherwise non-empty messages are listed
			// on a coral background.
			if (wall.Sonuclar.IsAdequate())
			{
				listWarn.Items.Clear();
				listWarn.BackColor = Color.White;
				return;
			}
			listWarn.Items.Clear();
			List<string> messages = wall.Sonuclar.GetMessages();
			foreach (string message in messages)
			{
				if (message != "")
				{
					listWarn.Items.Add(message);
				}
			}
			listWarn.BackColor = Color.Coral;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateControls()
		{
			// isBusy blocks ReadInput and the 2D redraw while controls are written, so these
			// writes do not flow back into the wall.
			isBusy = true;
			// The control the user is editing (activeControl) is never overwritten, so typed text
			// survives the refresh that its own change triggers.
			if (activeControl != radMalzRock)
			{
				radMalzRock.Checked = wall.GetMalzTas();
			}
			if (activeControl != radMalzConc)
			{
				radMalzConc.Checked = !wall.GetMalzTas();
			}
			// materialType 0 always creates textures. Type 1 rebuilds them only for concrete walls
			// and type 2 only for stone walls. Any other value throws.
			switch (materialType)
			{
			case 0:
				SetupTextures(create: true);
				break;
			case 1:
				if (!wall.GetMalzTas())
				{
					SetupTextures(create: false);
					SetupTextures(create: true);
				}
				break;
			case 2:
				if (wall.GetMalzTas())
				{
					SetupTextures(create: false);
					SetupTextures(create: true);
				}
				break;
			default:
				throw new ArgumentException();
			}
			if (activeControl != txtGeomD)
			{
				txtGeomD.Text = wall.D.ToString();
			}
			if (activeControl != txtGeomH)
			{
				txtGeomH.Text = wall.H.ToString();
			}
			if (activeControl != txtGeomHt)
			{
				txtGeomHt.Text = wall.GetHt().ToString();
			}
			if (activeControl != txtGeomK)
			{
				txtGeomK.Text = wall.K.ToString();
			}
			if (activeControl != tWallWdth)
			{
				tWallWdth.Text = wall.DUVARGEN.ToString();
			}
			if (activeControl != textAo)
			{
				textAo.Text = wall.AO.ToString();
			}
			if (activeControl != textIi)
			{
				textIi.Text = wall.II.ToString();
			}
			if (activeControl != textQ)
			{
				textQ.Text = wall.Q.ToString();
			}
			if (activeControl != textBetonyog)
			{
				textBetonyog.Text = wall.BETONYOG.ToString();
			}
			if (activeControl != textCoh)
			{
				textCoh.Text = wall.COHESION.ToString();
			}
			if (activeControl != textDeltaDry)
			{
				textDeltaDry.Text = wall.DELTADRY.ToString();
			}
			if (activeControl != textDenmoist)
			{
				textDenmoist.Text = wall.DENMOIST.ToString();
			}
			if (activeControl != textPhidry)
			{
				textPhidry.Text = wall.PHIDRY.ToString();
			}
			if (activeControl != textMu)
			{
				textMu.Text = wall.MU.ToString();
			}
			if (activeControl != textFzd)
			{
				textFzd.Text = wall.FZD.ToString();
			}
			if (activeControl != txtSAng)
			{
				txtSAng.Text = wall.SANG.ToString();
			}
			if (activeControl != butEuS)
			{
				butEuS.Text = "S=" + wall.ECodeS;
			}
			if (activeControl != radSlfQa1)
			{
				radSlfQa1.Checked = wall.GetWallSelfQuakeLoad() == WallGravity.ForceEqnType.EUROCODE7_1_eq_10_6;
			}
			if (activeControl != radSlfQa2)
			{
				radSlfQa2.Checked = wall.GetWallSelfQuakeLoad() == WallGravity.ForceEqnType.EUROCODE7_1_eq_10_5_DA2;
			}
			if (activeControl != radSlfQa3)
			{
				radSlfQa3.Checked = wall.GetWallSelfQuakeLoad() == WallGravity.ForceEqnType.EUROCODE7_1_eq_10_5_Special;
			}
			if (activeControl != radSlfQa4)
			{
				radSlfQa4.Checked = wall.GetWallSelfQuakeLoad() == WallGravity.ForceEqnType.Simple;
			}
			// The S button is usable only with the third self-quake option.
			butEuS.Enabled = radSlfQa3.Checked;
			// The checkboxes are assigned only when they differ from the wall, so an unchanged
			// value is not written again.
			if (chkSirt.Checked != wall.GetSirtVar())
			{
				chkSirt.Checked = wall.GetSirtVar();
			}
			if (chkDis.Checked != wall.D > 0.0)
			{
				chkDis.Checked = wall.D > 0.0;
			}
			if (activeControl != comSoilASMult)
			{
				ReadInput(zeminDegis: true);
			}
			// The editing marker is cleared here, so the next ReadInput call needs a new sender to
			// record.
			activeControl = null;
			isBusy = false;
			DataInpWin.ForceReDraw();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Analiz(object sender, EventArgs e)
		{
			// Shared handler for the input controls: records which control changed so ReadInput
			// reads only that one.
			activeControl = (Control)sender;
			ReadInput(zeminDegis: false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void comSoilASMult_KeyUp(object sender, KeyEventArgs e)
		{
			activeControl = (Control)sender;
			ReadInput(zeminDegis: false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStripAnaliz_Click(object sender, EventArgs e)
		{
			// Aborts with a message when the solving options fail validation. Otherwise it fills
			// the report from the analysis results.
			Arayuz.List2<ResInfo> list = new Arayuz.List2<ResInfo>();
			if (!wall.SolvingOpt.CheckValues())
			{
				MessageBox.Show(Dil.BazıAyarlarGeçersiz);
				return;
			}
			wall.Analiz(list);
			richTextBox1.Clear();
			richTextBox1.BackColor = Color.White;
			foreach (ResInfo item in list)
			{
				// Selection colors and font are set before AppendText so they apply to the text
				// appended next. Hata sets only a red background. Normal entries are indented
				// three spaces and get no style change here.
				switch (item.Flag)
				{
				case ResInfo.InfoTip.Hata:
					richTextBox1.SelectionBackColor = Color.Red;
					break;
				case ResInfo.InfoTip.Uyari:
					richTextBox1.SelectionColor = Color.Red;
					richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
					break;
				case ResInfo.InfoTip.Baslik:
					richTextBox1.SelectionColor = Color.Blue;
					richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
					break;
				case ResInfo.InfoTip.Vurgu:
					richTextBox1.SelectionColor = Color.Olive;
					richTextBox1.SelectionBackColor = Color.LightGoldenrodYellow;
					break;
				case ResInfo.InfoTip.Bilgi:
					richTextBox1.SelectionColor = Color.Orange;
					break;
				}
				if (item.Flag == ResInfo.InfoTip.Normal)
				{
					richTextBox1.AppendText("   " + item.Comment + "\n");
				}
				else
				{
					richTextBox1.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
					richTextBox1.AppendText(item.Comment + "\n");
				}
			}
			// This flag unlocks the drawing and report buttons in BtnClick.
			wall.RaporluAnalizYapildi = true;
			Build3DModel();
			ButGprRep_Click(null, null);
			UpdateWarningList();
			panHesap.Visible = true;
			panOutCiz.Visible = false;
			tabControl.SelectedIndex = 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnClick(object sender, EventArgs e)
		{
			// Result buttons show panHesap. The three drawing-type buttons fall through with
			// showPanel false and show panOutCiz. All other branches return early and leave the
			// panels unchanged.
			bool showPanel = false;
			if (sender.Equals(butSonuc))
			{
				showPanel = true;
			}
			else if (sender.Equals(butLoad))
			{
				selectedDrawing = WallGen.SekilTuru.Pressure;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butDims))
			{
				selectedDrawing = WallGen.SekilTuru.Geometry;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butOvrtrn))
			{
				selectedDrawing = WallGen.SekilTuru.SlipCircle;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butDrw) || sender.Equals(butGenDrw))
			{
				if (wall.RaporluAnalizYapildi)
				{
					tabControl.SelectedIndex = 3;
					drawing = new DrawingBase();
					wall.DrenajCiz(drawing, MyM.SayiYap(txtDrain));
					ZoomToDrawing();
				}
				else
				{
					MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}
			else if (sender.Equals(butRep))
			{
				if (wall.RaporluAnalizYapildi)
				{
					tabControl.SelectedIndex = 2;
				}
				else
				{
					MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}
			else if (sender.Equals(butRet))
			{
				tabControl.SelectedIndex = 0;
				return;
			}
			else if (sender.Equals(butSaveDrw))
			{
				// Holding Ctrl turns the save button into a DXF import. If that dialog is
				// cancelled, the save path below still runs.
				if (ModifierKeys == Keys.Control)
				{
					OpenFileDialog openDialog = new OpenFileDialog();
					openDialog.Filter = "AutoCAD DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
					openDialog.ShowDialog(this);
					if (openDialog.FileName != "")
					{
						drawing = new DrawingBase();
						DrawingBase.LoadDXF(openDialog.FileName, drawing);
						ButtonCad_Click(butZmAll, null);
						return;
					}
				}
				if (Arayuz.DemoWarning())
				{
					return;
				}
				SaveFileDialog saveDialog = new SaveFileDialog();
				saveDialog.Filter = "AutoCAD 2000 DXF (*.dxf)|*.dxf|AutoCAD R12 DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
				// FilterIndex is 1-based: a stored version of 12 preselects R12 (index 2),
				// anything else AutoCAD 2000. Choosing "All files" (index 3) saves as 2000 and
				// stores 2000.
				saveDialog.FilterIndex = Settings.Default.LastDxfVerSaved == 12 ? 2 : 1;
				saveDialog.ShowDialog(this);
				string path = saveDialog.FileName;
				if (path != "")
				{
					if (saveDialog.FilterIndex == 2)
					{
						DrawingBase.DXFSaveVer = SupportedDxfSave.DXF12;
						Settings.Default.LastDxfVerSaved = 12;
					}
					else
					{
						DrawingBase.DXFSaveVer = SupportedDxfSave.DXF2000v3;
						Settings.Default.LastDxfVerSaved = 2000;
					}
					if (!drawing.SaveCAD(path))
					{
						DialogBox.MessageBox("Could not save file: " + path);
					}
				}
				return;
			}
			panHesap.Visible = showPanel;
			panOutCiz.Visible = !showPanel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GlControl1DrawModelEvent(object sender, EventArgs e)
		{
			// The 3D scene is drawn only once a wall and its faces exist.
			if (wall != null && wallFaces != null)
			{
				DrawWall3D(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadInput(bool zeminDegis)
		{
			// With zeminDegis, values only flow from the wall to the combo: 1.0 selects index 1,
			// 1.5 selects index 0, and any other value is shown as text. Nothing is read back.
			if (zeminDegis)
			{
				if (wall.SolvingOpt.SeisSoilAlwStrMultp == 1.0)
				{
					comSoilASMult.SelectedIndex = 1;
				}
				else if (wall.SolvingOpt.SeisSoilAlwStrMultp == 1.5)
				{
					comSoilASMult.SelectedIndex = 0;
				}
				else
				{
					comSoilASMult.Text = wall.SolvingOpt.SeisSoilAlwStrMultp.ToString();
				}
				return;
			}
			// Reads the single control recorded in activeControl into the matching wall property;
			// nothing happens while busy, loading or when no control is recorded.
			if (isBusy || isLoading || activeControl == null)
			{
				return;
			}
			if (activeControl == txtGeomH)
			{
				wall.H = MyM.SayiYap(txtGeomH);
			}
			else if (activeControl == txtGeomK)
			{
				wall.K = MyM.SayiYap(txtGeomK);
			}
			else if (activeControl == txtGeomHt)
			{
				wall.SetHt(MyM.SayiYap(txtGeomHt));
			}
			else if (activeControl == txtGeomD)
			{
				wall.D = MyM.SayiYap(txtGeomD);
			}
			else if (activeControl == tWallWdth)
			{
				wall.DUVARGEN = MyM.SayiYap(tWallWdth);
			}
			else if (activeControl == textAo)
			{
				wall.AO = MyM.SayiYap(textAo);
			}
			else if (activeControl == textIi)
			{
				wall.II = MyM.SayiYap(textIi);
			}
			else if (activeControl == textQ)
			{
				wall.Q = MyM.SayiYap(textQ);
			}
			else if (activeControl == textBetonyog)
			{
				wall.BETONYOG = MyM.SayiYap(textBetonyog);
			}
			else if (activeControl == textCoh)
			{
				wall.COHESION = MyM.SayiYap(textCoh);
			}
			else if (activeControl == textDeltaDry)
			{
				wall.DELTADRY = MyM.SayiYap(textDeltaDry);
			}
			else if (activeControl == textDenmoist)
			{
				wall.DENMOIST = MyM.SayiYap(textDenmoist);
			}
			else if (activeControl == textPhidry)
			{
				wall.PHIDRY = MyM.SayiYap(textPhidry);
			}
			else if (activeControl == textMu)
			{
				wall.MU = MyM.SayiYap(textMu);
			}
			else if (activeControl == textFzd)
			{
				wall.FZD = MyM.SayiYap(textFzd);
			}
			else if (activeControl == txtSAng)
			{
				wall.SANG = MyM.SayiYap(txtSAng);
			}
			else if (activeControl == butEuS)
			{
				// The S value is parsed from the button caption after removing its "S=" prefix.
				wall.ECodeS = MyM.SayiYap(butEuS.Text.Replace("S=", ""));
			}
			else if (activeControl == radMalzConc || activeControl == radMalzRock)
			{
				if (wall.GetMalzTas() != radMalzRock.Checked)
				{
					wall.SetMalzTas(radMalzRock.Checked);
				}
			}
			else if (activeControl == radSlfQa1 || activeControl == radSlfQa2 || activeControl == radSlfQa3 || activeControl == radSlfQa4)
			{
				// A radio button that is being unchecked also raises the event; only the newly
				// checked one is processed.
				if (!((RadioButton)activeControl).Checked)
				{
					return;
				}
				if (radSlfQa1.Checked)
				{
					wall.SetWallSelfQuakeLoad((byte)WallGravity.ForceEqnType.EUROCODE7_1_eq_10_6);
				}
				else if (radSlfQa2.Checked)
				{
					wall.SetWallSelfQuakeLoad((byte)WallGravity.ForceEqnType.EUROCODE7_1_eq_10_5_DA2);
				}
				else if (radSlfQa3.Checked)
				{
					wall.SetWallSelfQuakeLoad((byte)WallGravity.ForceEqnType.EUROCODE7_1_eq_10_5_Special);
				}
				else
				{
					wall.SetWallSelfQuakeLoad((byte)WallGravity.ForceEqnType.Simple);
				}
			}
			else if (activeControl == chkSirt)
			{
				if (wall.GetSirtVar() != chkSirt.Checked)
				{
					wall.SetSirtVar(chkSirt.Checked);
				}
			}
			else if (activeControl == chkDis)
			{
				if (wall.D > 0.0 != chkDis.Checked)
				{
					// Turning the toe on gives D a default of 0.5; turning it off sets D to 0.
					wall.D = chkDis.Checked ? 0.5 : 0.0;
				}
			}
			else if (activeControl == comSoilASMult)
			{
				// Index 0 means 1.5 and index 1 means 1.0. Any typed value is parsed, and a
				// non-positive result falls back to 1.5 and is written back into the combo.
				switch (comSoilASMult.SelectedIndex)
				{
				case 0:
					wall.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
					break;
				case 1:
					wall.SolvingOpt.SeisSoilAlwStrMultp = 1.0;
					break;
				default:
					wall.SolvingOpt.SeisSoilAlwStrMultp = MyM.SayiYap(comSoilASMult);
					if (wall.SolvingOpt.SeisSoilAlwStrMultp <= 0.0)
					{
						wall.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
						comSoilASMult.Text = wall.SolvingOpt.SeisSoilAlwStrMultp.ToString();
					}
					break;
				}
				wall.SendEvent(wall);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawThreeBasic(object sender, EventArgs e)
		{
			// The button's Name must match one of the cases in ApplyViewTool, or that method
			// throws.
			ApplyViewTool(((ToolStripButton)sender).Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FIsAgirFormClosed(object sender, FormClosedEventArgs e)
		{
			// radCadView is saved as CadMode 0 and anything else as 1, together with the paper
			// texture option, before the GL control is disposed.
			if (radCadView.Checked)
			{
				Settings.Default.CadMode = 0;
			}
			else
			{
				Settings.Default.CadMode = 1;
			}
			FIsKonsol.ShowZemSevAci(this, false);
			Settings.Default.KagitDoku = chkTxtBack.Checked;
			OpenGLCont.Dispose();
		}

		/// <summary>
		/// mutlakpost=true draws only the wall quads, with no per-face color, and returns. false
		/// also draws outlines, ground, stress triangles, load arrows and translucent soil.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawWall3D(bool mutlakpost)
		{
			GLProperties glProp = OpenGLCont.GLProp;
			Color wallColor = wall.GetMalzTas() ? Color.DarkGray : Color.Silver;
			if (redrawPending)
			{
				OpenGLCont.MakeCurrent();
			}
			// Polygon offset pushes the filled faces back in depth so the outline loops drawn
			// afterwards stay visible on top of them.
			GL.Enable(EnableCap.PolygonOffsetFill);
			GL.PolygonOffset(0.4f, 1f);
			GL.Begin(BeginMode.Quads);
			foreach (GLBuff4 face in wallFaces)
			{
				if (!mutlakpost)
				{
					GL.Color3(face.LightCol(wallColor, glProp));
				}
				face.CallGLVertex();
			}
			GL.End();
			if (mutlakpost)
			{
				return;
			}
			GL.LineWidth(2f);
			GL.Color3(Color.Gray);
			foreach (List<Vec3> outline in wallOutlines)
			{
				GL.Begin(BeginMode.LineLoop);
				foreach (Vec3 point in outline)
				{
					GL.Vertex3(point.X, point.Y, point.Z);
				}
				GL.End();
			}
			GL.LineWidth(1f);
			GL.Begin(BeginMode.Quads);
			foreach (GLBuff4 face in groundFaces)
			{
				GL.Color3(face.LightCol(Color.YellowGreen, glProp));
				face.CallGLVertex();
			}
			GL.End();
			// Stress triangles are green-yellow when soilValid is set and orange-red otherwise.
			Color stressColor = soilValid ? Color.GreenYellow : Color.OrangeRed;
			GL.Begin(BeginMode.Triangles);
			foreach (GLBuff3 triangle in soilTriangles)
			{
				GL.Color3(triangle.LightCol(stressColor, glProp));
				triangle.CallGLVertex();
			}
			// The load arrows are emitted inside the Triangles block, so their vertex count must
			// come in triples.
			foreach (GLBuff arrow in loadArrow)
			{
				GL.Color3(arrow.LightCol(Color.Red, glProp));
				arrow.CallGLVertex();
			}
			GL.End();
			GL.Enable(EnableCap.Blend);
			// Alpha 250 of 255 makes the soil faces almost opaque while blending is on.
			GL.Color4(new byte[4] { 150, 200, 100, 250 });
			GL.Begin(BeginMode.Quads);
			foreach (GLBuff4 face in soilFaces)
			{
				face.CallGLVertex();
			}
			GL.End();
			GL.Disable(EnableCap.Blend);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Genel;
using static Genel.Tools3D;
using Istinat.Properties;
using j9V55fe6gG2TPykq7l;
using nDrawing;
using OpenTK;
using OpenTK.Graphics;
using Math = System.Math;

namespace Istinat
{
	public partial class FIsAgir : Form
	{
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
				Vec2 direction = (end - start).NormalisedVal();
				Vec2 normal = direction;
				normal.RotatePIb2();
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
					double scale = 0.6 / maxStress;
					Vec2 leftTip = start + leftStress * scale * normal;
					Vec2 rightTip = end + rightStress * scale * normal;
					if (rightStress * leftStress < 0.0)
					{
						double ratio = Math.Abs(leftStress / (Math.Abs(leftStress) + Math.Abs(rightStress)));
						Vec2 zeroPoint = start * (1.0 - ratio) + end * ratio;
						pressureTriangles.Add(new GLBuff3(new Vec3(start.X, height, start.Y), new Vec3(zeroPoint.X, height, zeroPoint.Y), new Vec3(leftTip.X, height, leftTip.Y)));
						pressureTriangles.Add(new GLBuff3(new Vec3(rightTip.X, height, rightTip.Y), new Vec3(end.X, height, end.Y), new Vec3(zeroPoint.X, height, zeroPoint.Y)));
					}
					else
					{
						pressureTriangles.Add(new GLBuff3(new Vec3(start.X, height, start.Y), new Vec3(end.X, height, end.Y), new Vec3(leftTip.X, height, leftTip.Y)));
						pressureTriangles.Add(new GLBuff3(new Vec3(rightTip.X, height, rightTip.Y), new Vec3(leftTip.X, height, leftTip.Y), new Vec3(end.X, height, end.Y)));
					}
					Vec3 V = new Vec3(0.0, 0.0, -1.0) * (maxStress * scale);
					for (int k = 0; k < pressureTriangles.Count; k++)
					{
						pressureTriangles[k] = pressureTriangles[k].Copy(V, hastag: false);
					}
					V = new Vec3(0.0, -2.0 * height, 0.0);
					for (int index = pressureTriangles.Count - 1; index > -1; index--)
					{
						pressureTriangles.Add(pressureTriangles[index].Copy(V, hastag: true));
					}
				}
			}
			arcQuads = new List<GLBuff4>();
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyViewTool(string toolName)
		{
			if (toolName != "toolAnim")
			{
				switch (toolName)
				{
				case "tool3D":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Special1, _animate: false);
					break;
				case "toolSide":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Front, _animate: false);
					break;
				case "toolTop":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Top, _animate: false);
					break;
				case "toolButtom":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Bottom, _animate: false);
					break;
				case "toolBack":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Left, _animate: false);
					break;
				case "toolFront":
					nRDMU8jQvS.SetView(GLProperties.CamPosDfn.Right, _animate: false);
					break;
				default:
					throw new ArgumentException();
				case "toolAnim":
				case "toolDemir":
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyDemoRestrictions()
		{
			cNx7cpBtbt.Enabled = !Arayuz.DemoMode;
			kdj7qhHsgr.Enabled = !Arayuz.DemoMode;
			KU17TRh78F.Enabled = !Arayuz.DemoMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DataInpWin_NeedReDraw(object sender, EventArgs e)
		{
			if (vyPMKDXbj4)
			{
				return;
			}
			Brush backgroundFill = new TextureBrush(Resources.OwJQ1iI3S1());
			new TextureBrush(Resources.zJsQiHaU5F());
			Brush wallFill = new TextureBrush(qLRKbu0V5J());
			Graphics g = EC6M0vcT40.g;
			g.ResetTransform();
			LinearGradientBrush arkaBrush = new LinearGradientBrush(new PointF(0f, 0f), new PointF(0f, g.VisibleClipBounds.Height), FAyarlar.l0cRTDGGFr(), FAyarlar.JlQRO64x47());
			DrawingBase drawingBase = new DrawingBase();
			drawingBase.ArkaBrush = arkaBrush;
			drawingBase.ActiveDimStyle.TextHeight = 0.15f;
			drawingBase.ActiveDimStyle.ArrowSize = 0.1;
			drawingBase.ActiveDimStyle.ArrowStyle = DimStyle.ArrowStyles.None;
			drawingBase.ActiveDimStyle.ExtLineDist1 = 0.1;
			drawingBase.ActiveDimStyle.ExtLineDist2 = 0.2;
			drawingBase.Lines.Add(0.0, -1.0, 1.0, -1.0);
			PoliLine fillLine = drawingBase.PoliLines.Add(new Vec2(1.3, 1.3), _imgfill: true);
			fillLine.Brush = backgroundFill;
			PoliLine outline = drawingBase.PoliLines.Add(new Vec2(-0.5, 0.1), _imgfill: true);
			PoliLine wallLine;
			if (RFO7NJvCqd.Checked)
			{
				wallLine = drawingBase.PoliLines.Add(outline.Koord[0], _imgfill: true);
			}
			else
			{
				wallLine = drawingBase.PoliLines.Add(Vec2.Vec0, _imgfill: true);
			}
			wallLine.Brush = wallFill;
			Vec2 toeCorner = new Vec2(1.52, 0.0 - 0.3);
			Vec2 circCorner = new Vec2(1.9, 0.0 - 0.375);
			if (XgQ7OqtnZf.Checked)
			{
				wallLine.Koord.Add(circCorner);
			}
			else
			{
				wallLine.Koord.Add(toeCorner);
			}
			outline.Koord.Add(circCorner);
			outline.Koord.Add(new Vec2(1.9, 1.6));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(1.9, 3.4));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(1.3, 4.0));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(0.8, 4.0));
			wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			outline.Koord.Add(new Vec2(0.19, 0.98));
			outline.Koord.Add(new Vec2(-0.39, 0.59));
			if (RFO7NJvCqd.Checked)
			{
				wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 2]);
				wallLine.Koord.Add(outline.Koord[outline.Koord.Count - 1]);
			}
			List<Vec2> autoPoints = new List<Vec2>();
			autoPoints.Add(outline.Koord[0]);
			autoPoints.Add(Vec2.Vec0);
			autoPoints.Add(toeCorner);
			_ = drawingBase.Dimensions.Count;
			DrawingGeneratorTools.OtomatikOlcu(autoPoints[2], (autoPoints[0] - autoPoints[2]).NormalisedVal(), 0.4, autoPoints, 0.001, drawingBase.AEC);
			Dimension dimensionD = drawingBase.Dimensions[1];
			drawingBase.Dimensions[0].Text = Math.Round(wall.H4, 2).ToString();
			dimensionD.Text = " ";
			drawingBase.Dimensions.AddRotated(outline.Koord[0], outline.Koord[7], 0.4);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.D, 2).ToString();
			Dimension dimensionBase = drawingBase.Dimensions.AddRotated(Vec2.Vec0, new Vec2(0.0, 1.3), 0.3);
			dimensionBase.Text = " ";
			drawingBase.Dimensions.AddRotated(new Vec2(0.0, outline.Koord[5].Y), outline.Koord[5], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H5, 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[5], outline.Koord[4], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.n2haAksmSN(), 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[4], new Vec2(outline.Koord[3].X, outline.Koord[4].Y), 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.PFaaHPjerp(), 2).ToString();
			Dimension dimensionK = drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), outline.Koord[5], 0.3);
			dimensionK.Text = " ";
			drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), outline.Koord[3], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.PFaaHPjerp(), 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[3], outline.Koord[2], 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H3, 2).ToString();
			drawingBase.Dimensions.AddRotated(outline.Koord[2], new Vec2(outline.Koord[3].X, 0.0), 0.3);
			drawingBase.Dimensions.Last.Text = Math.Round(wall.H2, 2).ToString();
			Dimension dimensionH = drawingBase.Dimensions.AddRotated(new Vec2(outline.Koord[3].X, outline.Koord[4].Y), new Vec2(outline.Koord[3].X, 0.0), 0.5);
			dimensionH.Text = " ";
			drawingBase.SetVisibleArea(g);
			Vec2[] screenInModelCoord = drawingBase.ScreenInModelCoord;
			fillLine.Koord.Add(new Vec2(1.3, 4.0));
			fillLine.Koord.Add(screenInModelCoord[1]);
			fillLine.Koord.Add(new Vec2(screenInModelCoord[1].X, screenInModelCoord[0].Y));
			fillLine.Koord.Add(screenInModelCoord[0]);
			fillLine.Koord.Add(new Vec2(screenInModelCoord[0].X, 1.3));
			drawingBase.ToGraphics(g);
			MatGDI projection = drawingBase.Projection;
			g.ResetTransform();
			if (wall.EFxfAqbYQ())
			{
				projection.DrawLinePoli(g, Pens.Gray, _closed: true, wallLine.Koord, 3f);
			}
			else
			{
				projection.DrawLinePoli(g, Pens.LightGray, _closed: true, wallLine.Koord, 3f);
			}
			Pen pen = new Pen(Brushes.White, 0.5f);
			pen.DashStyle = DashStyle.DashDot;
			if (RFO7NJvCqd.Checked)
			{
				projection.DrawLine(g, pen, new Vec2(0.19, 0.98), Vec2.Vec0, 5f);
			}
			if (XgQ7OqtnZf.Checked)
			{
				projection.DrawLine(g, pen, toeCorner, outline.Koord[2], 5f);
			}
			g.Transform = projection.ToGDIMatrix;
			Vec2 screenPos = projection.ModelToScreen((toeCorner * 3.0 + outline.Koord[2]) * 0.25);
			XgQ7OqtnZf.Left = 10 + (int)screenPos.X;
			XgQ7OqtnZf.Top = 20 + (int)screenPos.Y;
			screenPos = projection.ModelToScreen((Vec2.Vec0 + outline.Koord[6]) * 0.5);
			RFO7NJvCqd.Left = (int)screenPos.X;
			RFO7NJvCqd.Top = (int)screenPos.Y;
			screenPos = projection.ModelToScreen((dimensionD.LinePosition1 + dimensionD.LinePosition2) * 0.5);
			aW273iMZIB.Left = (int)screenPos.X - aW273iMZIB.Width / 2;
			aW273iMZIB.Top = (int)screenPos.Y - aW273iMZIB.Height / 2;
			screenPos = projection.ModelToScreen((dimensionH.LinePosition1 + dimensionH.LinePosition2) * 0.5);
			kdj7qhHsgr.Left = (int)screenPos.X - kdj7qhHsgr.Width / 2;
			kdj7qhHsgr.Top = (int)screenPos.Y - kdj7qhHsgr.Height / 2;
			screenPos = projection.ModelToScreen((dimensionBase.LinePosition1 + dimensionBase.LinePosition2) * 0.5);
			KU17TRh78F.Left = (int)screenPos.X - KU17TRh78F.Width / 2;
			KU17TRh78F.Top = (int)screenPos.Y - KU17TRh78F.Height / 2;
			screenPos = projection.ModelToScreen((dimensionK.LinePosition1 + dimensionK.LinePosition2) * 0.5);
			cNx7cpBtbt.Left = (int)screenPos.X - cNx7cpBtbt.Width / 2;
			cNx7cpBtbt.Top = (int)screenPos.Y - cNx7cpBtbt.Height / 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindWall(bool bind)
		{
			BindWall(bind, true);
		}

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
				EC6M0vcT40.ForceReDraw();
				if (wall.Rapor.FirmIsm == "")
				{
					veHAcHeoP5.Text = Arayuz.KilitIsim;
				}
				else
				{
					veHAcHeoP5.Text = wall.Rapor.FirmIsm;
				}
				oYhA34CsoO.Text = wall.Rapor.FirmWorkTitle;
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
			cvEMgXmgGO.Visible = !wall.CheckWallPoints();
			bool animZoom = nRDMU8jQvS.AnimZoom;
			nRDMU8jQvS.AnimZoom = false;
			Build3DModel();
			nRDMU8jQvS.AnimZoom = animZoom;
			UpdateControls();
			UpdateWarningList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolParameters(object sender, EventArgs e)
		{
			if (tlY7iAQUEH.Equals(sender))
			{
				if (DialogBox.MessageBox(Dil.Doyouwanttostartanewproject, Dil.New, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					return;
				}
				FBaslangic.OpenPath = "_new";
				Close();
				return;
			}
			if (ysX7Kvwun7.Equals(sender))
			{
				if (!Arayuz.DemoWarning())
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
					saveFileDialog.ShowDialog(this);
					string fileName = saveFileDialog.FileName;
					if (fileName != "")
					{
						FBaslangic.SaveWall(fileName, wall, true);
						Xl9MpvCMi2 = Environment.TickCount;
					}
					return;
				}
				return;
			}
			if (tft7MWmLJc.Equals(sender))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Walls (*.ist)|*.ist|All files (*.*)|*.*";
				openFileDialog.ShowDialog(this);
				string openFileName = openFileDialog.FileName;
				if (openFileName != "")
				{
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
						wall = (XoVwkFXSdTp38FfZ3L)wallGen;
						BindWall(true, !wall.Sonuclar.solved);
						Text = openFileName + " - " + FnPKxe70Ye;
					}
					Xl9MpvCMi2 = Environment.TickCount;
				}
				return;
			}
			if (TK177vhljx.Equals(sender))
			{
				FOptions optionsForm = new FOptions(wall);
				optionsForm.ShowDialog(this);
				TKNKdiKRRk(_zemindegis: true);
				wall.Analiz(null);
				Build3DModel();
				UpdateWarningList();
				return;
			}
			if (!UUpAotuxhL.Equals(sender))
			{
				return;
			}
			int attempts = 0;
			double originalK = wall.K;
			if (wall.Sonuclar.WVIrVyQ9jZ())
			{
				do
				{
					wall.K -= 0.1;
					attempts++;
					j84M2OBvKG.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
				while (wall.Sonuclar.WVIrVyQ9jZ());
				while (!wall.Sonuclar.WVIrVyQ9jZ())
				{
					wall.K += 0.01;
					attempts++;
					j84M2OBvKG.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
			}
			else
			{
				while (!wall.Sonuclar.WVIrVyQ9jZ())
				{
					wall.K += 0.1;
					attempts++;
					j84M2OBvKG.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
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
					j84M2OBvKG.Refresh();
					if (attempts > 50)
					{
						wall.K = originalK;
						return;
					}
				}
				while (wall.Sonuclar.WVIrVyQ9jZ());
				wall.K += 0.01;
			}
			if (!wall.Sonuclar.WVIrVyQ9jZ())
			{
				wall.K = originalK;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateWarningList()
		{
			if (wall.Sonuclar.WVIrVyQ9jZ())
			{
				j84M2OBvKG.Items.Clear();
				j84M2OBvKG.BackColor = Color.White;
				return;
			}
			j84M2OBvKG.Items.Clear();
			List<string> messages = wall.Sonuclar.Ucgr978OQY();
			foreach (string message in messages)
			{
				if (message != "")
				{
					j84M2OBvKG.Items.Add(message);
				}
			}
			j84M2OBvKG.BackColor = Color.Coral;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateControls()
		{
			vyPMKDXbj4 = true;
			if (lfCMYdZ4ch != TBjAYZ0EPA)
			{
				TBjAYZ0EPA.Checked = wall.EFxfAqbYQ();
			}
			if (lfCMYdZ4ch != QfSA179U9j)
			{
				QfSA179U9j.Checked = !wall.EFxfAqbYQ();
			}
			switch (R1dMNyqCTB)
			{
			case 0:
				ulPibADf8S(_yeni: true);
				break;
			case 1:
				if (!wall.EFxfAqbYQ())
				{
					ulPibADf8S(_yeni: false);
					ulPibADf8S(_yeni: true);
				}
				break;
			case 2:
				if (wall.EFxfAqbYQ())
				{
					ulPibADf8S(_yeni: false);
					ulPibADf8S(_yeni: true);
				}
				break;
			default:
				throw new ArgumentException();
			}
			if (lfCMYdZ4ch != aW273iMZIB)
			{
				aW273iMZIB.Text = wall.D.ToString();
			}
			if (lfCMYdZ4ch != kdj7qhHsgr)
			{
				kdj7qhHsgr.Text = wall.H.ToString();
			}
			if (lfCMYdZ4ch != KU17TRh78F)
			{
				KU17TRh78F.Text = wall.vVq5SOEJi().ToString();
			}
			if (lfCMYdZ4ch != cNx7cpBtbt)
			{
				cNx7cpBtbt.Text = wall.K.ToString();
			}
			if (lfCMYdZ4ch != jXD79jNsK7)
			{
				jXD79jNsK7.Text = wall.DUVARGEN.ToString();
			}
			if (lfCMYdZ4ch != Y6eMLGLvrs)
			{
				Y6eMLGLvrs.Text = wall.AO.ToString();
			}
			if (lfCMYdZ4ch != Pp3MPiX532)
			{
				Pp3MPiX532.Text = wall.II.ToString();
			}
			if (lfCMYdZ4ch != ngGMEE2oZ6)
			{
				ngGMEE2oZ6.Text = wall.Q.ToString();
			}
			if (lfCMYdZ4ch != zXbMedJQAu)
			{
				zXbMedJQAu.Text = wall.BETONYOG.ToString();
			}
			if (lfCMYdZ4ch != OdCMxSiua1)
			{
				OdCMxSiua1.Text = wall.COHESION.ToString();
			}
			if (lfCMYdZ4ch != rMg7liyMt3)
			{
				rMg7liyMt3.Text = wall.DELTADRY.ToString();
			}
			if (lfCMYdZ4ch != VHrM8TEP4n)
			{
				VHrM8TEP4n.Text = wall.DENMOIST.ToString();
			}
			if (lfCMYdZ4ch != oUfMz8PPX7)
			{
				oUfMz8PPX7.Text = wall.PHIDRY.ToString();
			}
			if (lfCMYdZ4ch != Vei7aKGRjG)
			{
				Vei7aKGRjG.Text = wall.MU.ToString();
			}
			if (lfCMYdZ4ch != xvRMfaJQZ0)
			{
				xvRMfaJQZ0.Text = wall.FZD.ToString();
			}
			if (lfCMYdZ4ch != ufWAMmnNnj)
			{
				ufWAMmnNnj.Text = wall.SANG.ToString();
			}
			if (lfCMYdZ4ch != kxnAiQq08C)
			{
				kxnAiQq08C.Text = "S=" + wall.ECodeS;
			}
			if (lfCMYdZ4ch != A8xAl85qmE)
			{
				A8xAl85qmE.Checked = wall.oeuaaI11AJ() == XoVwkFXSdTp38FfZ3L.ForceEqnType.EUROCODE7_1_eq_10_6;
			}
			if (lfCMYdZ4ch != EfQAaR57Gg)
			{
				EfQAaR57Gg.Checked = wall.oeuaaI11AJ() == XoVwkFXSdTp38FfZ3L.ForceEqnType.EUROCODE7_1_eq_10_5_DA2;
			}
			if (lfCMYdZ4ch != DmTARJYWRe)
			{
				DmTARJYWRe.Checked = wall.oeuaaI11AJ() == XoVwkFXSdTp38FfZ3L.ForceEqnType.EUROCODE7_1_eq_10_5_Special;
			}
			if (lfCMYdZ4ch != jVLAA4oomY)
			{
				jVLAA4oomY.Checked = wall.oeuaaI11AJ() == XoVwkFXSdTp38FfZ3L.ForceEqnType.Simple;
			}
			kxnAiQq08C.Enabled = DmTARJYWRe.Checked;
			if (XgQ7OqtnZf.Checked != wall.GetSirtVar())
			{
				XgQ7OqtnZf.Checked = wall.GetSirtVar();
			}
			if (RFO7NJvCqd.Checked != wall.D > 0.0)
			{
				RFO7NJvCqd.Checked = wall.D > 0.0;
			}
			if (lfCMYdZ4ch != A3SMXZGsR2)
			{
				TKNKdiKRRk(_zemindegis: true);
			}
			lfCMYdZ4ch = null;
			vyPMKDXbj4 = false;
			EC6M0vcT40.ForceReDraw();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Analiz(object sender, EventArgs e)
		{
			lfCMYdZ4ch = (Control)sender;
			TKNKdiKRRk(_zemindegis: false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void comSoilASMult_KeyUp(object sender, KeyEventArgs e)
		{
			lfCMYdZ4ch = (Control)sender;
			TKNKdiKRRk(_zemindegis: false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolStripAnaliz_Click(object sender, EventArgs e)
		{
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
			wall.RaporluAnalizYapildi = true;
			Build3DModel();
			UpdateWarningList();
			panHesap.Visible = true;
			panOutCiz.Visible = false;
			tabControl.SelectedIndex = 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnClick(object sender, EventArgs e)
		{
			bool showPanel = false;
			if (sender.Equals(butSonuc))
			{
				showPanel = true;
			}
			else if (sender.Equals(butLoad))
			{
				selectedDrawing = WallGen.umqbSE0geatZqEWZ7j.DuvarYuksekligi;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butDims))
			{
				selectedDrawing = WallGen.umqbSE0geatZqEWZ7j.DuvarUzunlugu;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butOvrtrn))
			{
				selectedDrawing = WallGen.umqbSE0geatZqEWZ7j.TopAlanAnaliz;
				RaporDiliGunle(e != null);
			}
			else if (sender.Equals(butDrw) || sender.Equals(butGenDrw))
			{
				if (wall.RaporluAnalizYapildi)
				{
					tabControl.SelectedIndex = 3;
					drawing = new DrawingBase();
					wall.ilj4LD8YT8(drawing, MyM.SayiYap(txtDrain));
					VbIK9nfmIy();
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
		private void OnViewChanged(object sender, EventArgs e)
		{
			if (wall != null && COIKZPrclj != null)
			{
				BmVKMUu8X0(false);
			}
		}
	}
}

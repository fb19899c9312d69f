/*
 * Handles the events of a wall design form: toolbar commands that move the camera of a 3D OpenGL
 * view, a timer that spins that view, text boxes and combo boxes bound to fields of DuvarVeri,
 * running the analysis and printing its messages, and switching tabs and panels and loading or
 * saving DXF drawings. The yukleniyor flag is the state these handlers share: FillControls raises
 * it while it pushes model values into the controls, and the write-back handlers do nothing while
 * it is set. DuvarVeri.RaporluAnalizYapildi is set by RunAnalysis, and Button_Click reads it
 * before it allows a drawing to be generated.
 */
using Genel;
using Istinat.Properties;
using nDrawing;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Istinat
{
	public partial class FIsKonsol : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void HandleToolCommand(string command)
		{
			// The animation command passes the inverse of the timer's current Enabled state to
			// DonmeAyarla.
			if (command == "toolAnim")
			{
				DonmeAyarla(!timer1.Enabled);
				return;
			}
			// Each view case returns at once; only "toolDemir" breaks out to the background
			// cycling below, and any other command string throws ArgumentException.
			switch (command)
			{
			case "tool3D":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Special1, ZoomAll: false);
				return;
			case "toolSide":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Front, ZoomAll: false);
				return;
			case "toolTop":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Top, ZoomAll: false);
				return;
			case "toolButtom":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Bottom, ZoomAll: false);
				return;
			// The mapping is kept as written: "toolBack" selects the Left camera and "toolFront"
			// selects the Right camera.
			case "toolBack":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Left, ZoomAll: false);
				return;
			case "toolFront":
				OpenGLCont.SetView(GLProperties.CamPosDfn.Right, ZoomAll: false);
				return;
			case "toolDemir":
				break;
			default:
				throw new ArgumentException();
			}
			// seciliIndeks cycles 0, 1, 2, 0. For example, from 2 it becomes 3, resets to 0 and
			// gives the Bisque and LightBlue gradient, while 1 and 2 both give a flat light gray,
			// so two presses in three look the same.
			seciliIndeks++;
			if (seciliIndeks > 2)
			{
				seciliIndeks = 0;
			}
			if (seciliIndeks == 0)
			{
				OpenGLCont.GLProp.BackColAlt = Color.Bisque;
				OpenGLCont.GLProp.BackColUst = Color.LightBlue;
			}
			else
			{
				OpenGLCont.GLProp.BackColAlt = Color.LightGray;
				OpenGLCont.GLProp.BackColUst = OpenGLCont.GLProp.BackColAlt;
			}
			OpenGLCont.Draw3D();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void AnimationTimer_Tick(object sender, System.EventArgs e)
		{
			// Rotation is throttled to one step of -10 per 20 ms or more, whatever the timer
			// interval is. Environment.TickCount is in milliseconds, and the int subtraction still
			// gives the right difference when the counter wraps.
			int tickCount = Environment.TickCount;
			if (tickCount - acilisZamani > 20)
			{
				OpenGLCont.RotateView(-10.0, 0.0, ReDraw: true);
				acilisZamani = Environment.TickCount;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Drawing_MouseEvent(object sender, MouseEventArgs e)
		{
			float x = e.X;
			float y = e.Y;
			// Points 1 to 12 of VarsayilanNoktalar go into slots 0 to 11. Index 0 is skipped, so
			// the array needs at least 13 entries, and any slots past 11 keep default values.
			Vec2[] corners = new Vec2[VarsayilanNoktalar.Length];
			for (int i = 1; i <= 12; i++)
			{
				corners[i - 1] = new Vec2(VarsayilanNoktalar[i]);
			}
			PointF[] points = new PointF[] { new PointF(x, y) };
			// The mouse position is converted from World to Page coordinates in place before the
			// polygon test uses points[0].
			DataInpWin.g.DonusturNoktalar(CoordinateSpace.World, CoordinateSpace.Page, points);
			// The capacity is 15, but only the first 12 corners are added.
			List<Vec2> list = new List<Vec2>(15);
			for (int i = 0; i < 12; i++)
			{
				list.Add(corners[i]);
			}
			MyM.PoligonIcindeMi(list, points[0].X, points[0].Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ApplyTextBoxValue(object sender, bool refreshText)
		{
			// While FillControls is loading, Text changes are ignored so that model values are not
			// parsed back into themselves.
			if (!yukleniyor)
			{
				// The cast throws if the sender is not a TextBox. A TextBox that matches none of
				// the branches below reaches the final throw.
				TextBox textBox = (TextBox)sender;
				if (textBox.Equals(textAo))
				{
					DuvarVeri.AO = MyM.SayiYap(textBox);
					// With refreshText set, the box is rewritten with the stored number's
					// ToString, so the user sees the value as it was parsed rather than as it was
					// typed.
					if (refreshText)
					{
						textBox.Text = DuvarVeri.AO.ToString();
					}
				}
				else if (textBox.Equals(textCoh))
				{
					DuvarVeri.COHESION = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.COHESION.ToString();
					}
				}
				else if (textBox.Equals(textDenflu))
				{
					DuvarVeri.DENFLU = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.DENFLU.ToString();
					}
				}
				else if (textBox.Equals(textDenmoist))
				{
					DuvarVeri.DENMOIST = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.DENMOIST.ToString();
					}
				}
				else if (textBox.Equals(textDenwet))
				{
					DuvarVeri.DENWET = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.DENWET.ToString();
					}
				}
				else if (textBox.Equals(textQ))
				{
					DuvarVeri.Q = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.Q.ToString();
					}
				}
				else if (textBox.Equals(textMu))
				{
					DuvarVeri.MU = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.MU.ToString();
					}
				}
				else if (textBox.Equals(textPhidry))
				{
					DuvarVeri.PHIDRY = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.PHIDRY.ToString();
					}
				}
				else if (textBox.Equals(textDeltaDry))
				{
					DuvarVeri.DELTADRY = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.DELTADRY.ToString();
					}
				}
				else if (textBox.Equals(textFzd))
				{
					DuvarVeri.FZD = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.FZD.ToString();
					}
				}
				else if (textBox.Equals(textCv))
				{
					// Cv is stored only when the specified-value option is selected. Otherwise the
					// typed text is ignored and CvCalc keeps its value.
					if (radCvSpec.Checked)
					{
						DuvarVeri.CvCalc = MyM.SayiYap(textBox);
						if (refreshText)
						{
							textBox.Text = DuvarVeri.CvCalc.ToString();
						}
					}
				}
				else if (textBox.Equals(textBetonyog))
				{
					DuvarVeri.BETONYOG = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.BETONYOG.ToString();
					}
				}
				else if (textBox.Equals(textIi))
				{
					DuvarVeri.II = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.II.ToString();
					}
				}
				else if (textBox.Equals(textFcd))
				{
					DuvarVeri.FCK_Mpa = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.FCK_Mpa.ToString();
					}
				}
				else if (textBox.Equals(textFyd))
				{
					DuvarVeri.FYK_Mpa = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = DuvarVeri.FYK_Mpa.ToString();
					}
				}
				else if (textBox.Equals(tDolgSev))
				{
					DuvarVeri.DolguMalz.X = MyM.SayiYap(textBox);
					if (refreshText)
					{
						tDolgSev.Text = DuvarVeri.DolguMalz.X.ToString();
					}
				}
				else if (textBox.Equals(tDolgOzk))
				{
					DuvarVeri.DolguMalz.Y = MyM.SayiYap(textBox);
					if (refreshText)
					{
						tDolgOzk.Text = DuvarVeri.DolguMalz.Y.ToString();
					}
				}
				else if (textBox.Equals(tDolgSurt))
				{
					DuvarVeri.DolguMalz.Phi = MyM.SayiYap(textBox);
					if (refreshText)
					{
						tDolgSurt.Text = DuvarVeri.DolguMalz.Phi.ToString();
					}
				}
				else
				{
					throw new Exception();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void FillControls()
		{
			// yukleniyor must stay true until the last control is set. Assigning Text, Checked or
			// SelectedIndex raises change events, and those handlers would otherwise write
			// half-loaded values back into DuvarVeri.
			yukleniyor = true;
			textAo.Text = DuvarVeri.AO.ToString();
			textCoh.Text = DuvarVeri.COHESION.ToString();
			textDenflu.Text = DuvarVeri.DENFLU.ToString();
			textDenmoist.Text = DuvarVeri.DENMOIST.ToString();
			textDenwet.Text = DuvarVeri.DENWET.ToString();
			textQ.Text = DuvarVeri.Q.ToString();
			textMu.Text = DuvarVeri.MU.ToString();
			textPhidry.Text = DuvarVeri.PHIDRY.ToString();
			textDeltaDry.Text = DuvarVeri.DELTADRY.ToString();
			textFzd.Text = DuvarVeri.FZD.ToString();
			textBetonyog.Text = DuvarVeri.BETONYOG.ToString();
			textIi.Text = DuvarVeri.II.ToString();
			textFcd.Text = DuvarVeri.FCK_Mpa.ToString();
			textFyd.Text = DuvarVeri.FYK_Mpa.ToString();
			toolStripUsepas.Checked = DuvarVeri.USEPASSIVE;
			tDolgSev.Text = DuvarVeri.DolguMalz.X.ToString();
			tDolgOzk.Text = DuvarVeri.DolguMalz.Y.ToString();
			tDolgSurt.Text = DuvarVeri.DolguMalz.Phi.ToString();
			chkFill.Checked = DuvarVeri.DolguMalz.Kullan;
			SyncSeismicMultiplier(fromModel: true);
			// Three radios cover KonsCekDonAdet values 1 to 3 and two cover KonsBasDonAdet values
			// 1 and 2. Any other count leaves every radio of its group unchecked.
			radioBarOr1.Checked = DuvarVeri.EkAyar.KonsCekDonAdet == 1;
			radioBarOr2.Checked = DuvarVeri.EkAyar.KonsCekDonAdet == 2;
			radioBarOr3.Checked = DuvarVeri.EkAyar.KonsCekDonAdet == 3;
			radioBarOr4.Checked = DuvarVeri.EkAyar.KonsBasDonAdet == 1;
			radioBarOr5.Checked = DuvarVeri.EkAyar.KonsBasDonAdet == 2;
			// A negative CvCalc selects the 2/3 option and leaves textCv untouched. For example,
			// -1 checks radCv2_3, while 0 or 0.4 checks radCvSpec and shows the number.
			radCv2_3.Checked = DuvarVeri.CvCalc < 0.0;
			radCvSpec.Checked = !radCv2_3.Checked;
			if (radCvSpec.Checked)
			{
				textCv.Text = DuvarVeri.CvCalc.ToString();
			}
			yukleniyor = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SyncSeismicMultiplier(bool fromModel)
		{
			// Going from model to control, the exact values 1.0 and 1.5 map to the two fixed combo
			// entries. Any other value is shown as free text. This direction runs even while
			// yukleniyor is set.
			if (fromModel)
			{
				if (DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp == 1.0)
				{
					comSoilASMult.SelectedIndex = 1;
				}
				else if (DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp == 1.5)
				{
					comSoilASMult.SelectedIndex = 0;
				}
				else
				{
					comSoilASMult.Text = DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp.ToString();
				}
			}
			else if (!yukleniyor)
			{
				// Going from control to model, index 0 means 1.5 and index 1 means 1.0. Typed text
				// is parsed, and zero or a negative result falls back to 1.5 and is written back,
				// so typing "0" stores 1.5 and shows "1.5".
				switch (comSoilASMult.SelectedIndex)
				{
				case 0:
					DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
					break;
				case 1:
					DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp = 1.0;
					break;
				default:
					DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp = MyM.SayiYap(comSoilASMult);
					if (DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp <= 0.0)
					{
						DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
						comSoilASMult.Text = DuvarVeri.SolvingOpt.SeisSoilAlwStrMultp.ToString();
					}
					break;
				}
				// DuvarVeri is notified only after the control-to-model path, never when the model
				// filled the control.
				DuvarVeri.SendEvent(DuvarVeri);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void PassiveButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!yukleniyor)
			{
				DuvarVeri.USEPASSIVE = toolStripUsepas.Checked;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RunAnalysis()
		{
			Genel.Arayuz.List2<ResInfo> list = new Genel.Arayuz.List2<ResInfo>();
			// Nothing runs or changes if the solving options fail validation; a message box is
			// shown instead.
			if (DuvarVeri.SolvingOpt.CheckValues())
			{
				DuvarVeri.Analiz(list);
				richTextBox1.Clear();
				richTextBox1.BackColor = Color.White;
				foreach (ResInfo item in list)
				{
					// The selection colors are set before AppendText so that they apply to the
					// text appended next. Hata sets only a back color, Bilgi sets only a fore
					// color, and Normal sets neither.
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
						// Normal items are indented by three spaces and get no font here. Every
						// other flag gets bold Verdana 10.
						richTextBox1.AppendText("   " + item.Comment + "\n");
					}
					else
					{
						richTextBox1.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
						richTextBox1.AppendText(item.Comment + "\n");
					}
				}
				// This flag unlocks the drawing buttons in Button_Click.
				DuvarVeri.RaporluAnalizYapildi = true;
				Trend2();
			}
			else
			{
				MessageBox.Show(Dil.BazıAyarlarGeçersiz);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Button_Click(object sender, System.EventArgs e)
		{
			if (butRet.Equals(sender))
			{
				tabControl.SelectedIndex = 0;
			}
			else if (butRep.Equals(sender))
			{
				tabControl.SelectedIndex = 2;
			}
			else if (butDrw.Equals(sender) || butGenDrw.Equals(sender))
			{
				// A drawing is generated only after RunAnalysis has completed; otherwise an error
				// box is shown and the tab is not changed.
				if (DuvarVeri.RaporluAnalizYapildi)
				{
					tabControl.SelectedIndex = 3;
					GenerateDrawing();
				}
				else
				{
					MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (butSonuc.Equals(sender))
			{
				ShowPanel(1);
			}
			else
			{
				// The four drawing-type buttons, and any sender not matched below, fall through to
				// ShowPanel(2) and DrawResults(true). An unmatched sender redraws with the
				// aktifTur already set.
				if (butDims.Equals(sender))
				{
					aktifTur = WallGen.SekilTuru.Geometry;
				}
				else if (butDesign.Equals(sender))
				{
					aktifTur = WallGen.SekilTuru.Reinforcement;
				}
				else if (butOvrtrn.Equals(sender))
				{
					aktifTur = WallGen.SekilTuru.SlipCircle;
				}
				else if (butLoad.Equals(sender))
				{
					aktifTur = WallGen.SekilTuru.Pressure;
				}
				else if (butSaveDrw.Equals(sender))
				{
					// This applies only when Control alone is held: Ctrl+Shift does not match. A
					// loaded DXF replaces Cizdir with a new DrawingBase and then runs the zoom-all
					// command by its button name. If the open dialog is cancelled, the code
					// continues to the save path.
					if (Control.ModifierKeys == Keys.Control)
					{
						OpenFileDialog openFileDialog = new OpenFileDialog();
						openFileDialog.Filter = "AutoCAD DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
						openFileDialog.ShowDialog(this);
						if (openFileDialog.FileName != "")
						{
							Cizdir = new DrawingBase();
							DrawingBase.LoadDXF(openFileDialog.FileName, Cizdir);
							RunCommand(butZmAll.Name.ToString());
							return;
						}
					}
					if (!Arayuz.DemoWarning())
					{
						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.Filter = "AutoCAD 2000 DXF (*.dxf)|*.dxf|AutoCAD R12 DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
						// The dialog preselects the DXF version saved last. Filter index 2 is R12,
						// while index 1 and "All files" (index 3) both save as 2000.
						if (Settings.Default.LastDxfVerSaved == 12)
						{
							saveFileDialog.FilterIndex = 2;
						}
						else
						{
							saveFileDialog.FilterIndex = 1;
						}
						saveFileDialog.ShowDialog(this);
						string fileName = saveFileDialog.FileName;
						if (fileName != "")
						{
							if (saveFileDialog.FilterIndex == 2)
							{
								DrawingBase.DXFSaveVer = SupportedDxfSave.DXF12;
								Settings.Default.LastDxfVerSaved = 12;
							}
							else
							{
								DrawingBase.DXFSaveVer = SupportedDxfSave.DXF2000v3;
								Settings.Default.LastDxfVerSaved = 2000;
							}
							if (!Cizdir.SaveCAD(fileName))
							{
								DialogBox.MessageBox("Could not save file: " + fileName);
							}
							else if (Arayuz.Debugging)
							{
								string text = DrawingBase.CheckEntHandNum(fileName);
								if (text != "")
								{
									DialogBox.MessageBox("Handle Kullanımda: " + text);
								}
							}
						}
					}
					// The save branch returns so that saving never switches panels or redraws.
					return;
				}
				ShowPanel(2);
				DrawResults(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RefreshSelectedTab(object sender, System.EventArgs e)
		{
			// The coordinate label is cleared and the group-select option is applied on every tab
			// change, before the redraw for that tab.
			labXY.Text = " ";
			Cizdir.Entities.GroupSelect = chkGroupSelect.Checked;
			// Only three tabs trigger work here: tabPage2 redraws the wall, tabPage4 resets the
			// command, and tabPage1 redraws the 3D view.
			if (tabControl.SelectedTab == tabPage2)
			{
				DrawWall();
			}
			else if (tabControl.SelectedTab == tabPage4)
			{
				ResetCommand(true);
			}
			else if (tabControl.SelectedTab == tabPage1)
			{
				OpenGLCont.Draw3D();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ShowPanel(int panel)
		{
			// The two panels are kept mutually exclusive. A call returns early only when the
			// requested panel already shows alone. A state where both panels are visible, or
			// neither is, falls through and is corrected by the last line. Any other panel number
			// throws.
			switch (panel)
			{
			case 1:
				if (panHesap.Visible && !panOutCiz.Visible)
				{
					return;
				}
				panHesap.Visible = true;
				break;
			case 2:
				if (panOutCiz.Visible && !panHesap.Visible)
				{
					return;
				}
				panHesap.Visible = false;
				break;
			default:
				throw new ArgumentException();
			}
			panOutCiz.Visible = !panHesap.Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void DrawWall()
		{
			// The wall tab calls DrawResults with false, whereas the drawing-type buttons pass
			// true.
			DrawResults(false);
		}
	}
}

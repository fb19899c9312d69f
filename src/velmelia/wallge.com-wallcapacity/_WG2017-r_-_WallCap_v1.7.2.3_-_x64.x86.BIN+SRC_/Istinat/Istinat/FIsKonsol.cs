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
using WallGen;

namespace Istinat
{
	public partial class FIsKonsol : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void HandleToolCommand(string command)
		{
			if (command == "toolAnim")
			{
				HEjTmJiP4Z(!WN9NsVkXUq.Enabled);
				return;
			}
			switch (command)
			{
			case "tool3D":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Special1, useAnim: false);
				return;
			case "toolSide":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Front, useAnim: false);
				return;
			case "toolTop":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Top, useAnim: false);
				return;
			case "toolButtom":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Bottom, useAnim: false);
				return;
			case "toolBack":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Left, useAnim: false);
				return;
			case "toolFront":
				K7j92KAWnH.SetView(GLProperties.CamPosDfn.Right, useAnim: false);
				return;
			case "toolDemir":
				break;
			default:
				throw new ArgumentException();
			}
			Kw8Nqm7OIv++;
			if (Kw8Nqm7OIv > 2)
			{
				Kw8Nqm7OIv = 0;
			}
			if (Kw8Nqm7OIv == 0)
			{
				K7j92KAWnH.GLProp.BackColAlt = Color.Bisque;
				K7j92KAWnH.GLProp.BackColUst = Color.LightBlue;
			}
			else
			{
				K7j92KAWnH.GLProp.BackColAlt = Color.LightGray;
				K7j92KAWnH.GLProp.BackColUst = K7j92KAWnH.GLProp.BackColAlt;
			}
			K7j92KAWnH.Draw3D();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void AnimationTimer_Tick(object sender, System.EventArgs e)
		{
			int tickCount = Environment.TickCount;
			if (tickCount - g39NURuU8M > 20)
			{
				K7j92KAWnH.RotateView(-10.0, 0.0, useAnim: true);
				g39NURuU8M = Environment.TickCount;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Drawing_MouseEvent(object sender, MouseEventArgs e)
		{
			float x = e.X;
			float y = e.Y;
			Vec2[] corners = new Vec2[HiVN2cmG5K.Length];
			for (int i = 1; i <= 12; i++)
			{
				corners[i - 1] = new Vec2(HiVN2cmG5K[i]);
			}
			PointF[] points = new PointF[] { new PointF(x, y) };
			Y48NWJ567x.g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, points);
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
			if (!OAKNXXnHMf)
			{
				TextBox textBox = (TextBox)sender;
				if (textBox.Equals(u2BquNmKX0))
				{
					oUCNH9aefb.AO = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.AO.ToString();
					}
				}
				else if (textBox.Equals(rpu9MVolOV))
				{
					oUCNH9aefb.COHESION = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.COHESION.ToString();
					}
				}
				else if (textBox.Equals(HE59oXtTYT))
				{
					oUCNH9aefb.DENFLU = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.DENFLU.ToString();
					}
				}
				else if (textBox.Equals(SmW918YdiV))
				{
					oUCNH9aefb.DENMOIST = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.DENMOIST.ToString();
					}
				}
				else if (textBox.Equals(kKn9pWk3Hk))
				{
					oUCNH9aefb.DENWET = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.DENWET.ToString();
					}
				}
				else if (textBox.Equals(KLxqzlt7Nu))
				{
					oUCNH9aefb.Q = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.Q.ToString();
					}
				}
				else if (textBox.Equals(iZn93ceb7v))
				{
					oUCNH9aefb.MU = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.MU.ToString();
					}
				}
				else if (textBox.Equals(NVv9tNYLPa))
				{
					oUCNH9aefb.PHIDRY = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.PHIDRY.ToString();
					}
				}
				else if (textBox.Equals(QRa9TcB4s3))
				{
					oUCNH9aefb.DELTADRY = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.DELTADRY.ToString();
					}
				}
				else if (textBox.Equals(xX09djxwFM))
				{
					oUCNH9aefb.FZD = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.FZD.ToString();
					}
				}
				else if (textBox.Equals(CGe9Bpj8Mc))
				{
					if (jnF9u1PLK6.Checked)
					{
						oUCNH9aefb.CvCalc = MyM.SayiYap(textBox);
						if (refreshText)
						{
							textBox.Text = oUCNH9aefb.CvCalc.ToString();
						}
					}
				}
				else if (textBox.Equals(aCAq4SAUDN))
				{
					oUCNH9aefb.BETONYOG = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.BETONYOG.ToString();
					}
				}
				else if (textBox.Equals(ps0q53Xkyh))
				{
					oUCNH9aefb.II = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.II.ToString();
					}
				}
				else if (textBox.Equals(kQyqhgVKmb))
				{
					oUCNH9aefb.FCK_Mpa = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.FCK_Mpa.ToString();
					}
				}
				else if (textBox.Equals(u8IqbQdJxB))
				{
					oUCNH9aefb.FYK_Mpa = MyM.SayiYap(textBox);
					if (refreshText)
					{
						textBox.Text = oUCNH9aefb.FYK_Mpa.ToString();
					}
				}
				else if (textBox.Equals(LbB9VTdvhq))
				{
					oUCNH9aefb.j3i73jplm.hBPg46RCM = MyM.SayiYap(textBox);
					if (refreshText)
					{
						LbB9VTdvhq.Text = oUCNH9aefb.j3i73jplm.hBPg46RCM.ToString();
					}
				}
				else if (textBox.Equals(M7D9QIW3b1))
				{
					oUCNH9aefb.j3i73jplm.x5DmFnKI8 = MyM.SayiYap(textBox);
					if (refreshText)
					{
						M7D9QIW3b1.Text = oUCNH9aefb.j3i73jplm.x5DmFnKI8.ToString();
					}
				}
				else if (textBox.Equals(zwa9FqZKLR))
				{
					oUCNH9aefb.j3i73jplm.XLQnkIVaW = MyM.SayiYap(textBox);
					if (refreshText)
					{
						zwa9FqZKLR.Text = oUCNH9aefb.j3i73jplm.XLQnkIVaW.ToString();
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
			OAKNXXnHMf = true;
			u2BquNmKX0.Text = oUCNH9aefb.AO.ToString();
			rpu9MVolOV.Text = oUCNH9aefb.COHESION.ToString();
			HE59oXtTYT.Text = oUCNH9aefb.DENFLU.ToString();
			SmW918YdiV.Text = oUCNH9aefb.DENMOIST.ToString();
			kKn9pWk3Hk.Text = oUCNH9aefb.DENWET.ToString();
			KLxqzlt7Nu.Text = oUCNH9aefb.Q.ToString();
			iZn93ceb7v.Text = oUCNH9aefb.MU.ToString();
			NVv9tNYLPa.Text = oUCNH9aefb.PHIDRY.ToString();
			QRa9TcB4s3.Text = oUCNH9aefb.DELTADRY.ToString();
			xX09djxwFM.Text = oUCNH9aefb.FZD.ToString();
			aCAq4SAUDN.Text = oUCNH9aefb.BETONYOG.ToString();
			ps0q53Xkyh.Text = oUCNH9aefb.II.ToString();
			kQyqhgVKmb.Text = oUCNH9aefb.FCK_Mpa.ToString();
			u8IqbQdJxB.Text = oUCNH9aefb.FYK_Mpa.ToString();
			yMY9c5cFfQ.Checked = oUCNH9aefb.USEPASSIVE;
			LbB9VTdvhq.Text = oUCNH9aefb.j3i73jplm.hBPg46RCM.ToString();
			M7D9QIW3b1.Text = oUCNH9aefb.j3i73jplm.x5DmFnKI8.ToString();
			zwa9FqZKLR.Text = oUCNH9aefb.j3i73jplm.XLQnkIVaW.ToString();
			dCq9S8Se0U.Checked = oUCNH9aefb.j3i73jplm.xWwL8iDkR;
			SyncSeismicMultiplier(fromModel: true);
			o0tqr5rIMX.Checked = oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR == 1;
			AdrqtoOGMo.Checked = oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR == 2;
			aSKqOM5ufJ.Checked = oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR == 3;
			iULqcidx7Q.Checked = oUCNH9aefb.oKKroPMfoG.KCbr1IpRMa == 1;
			v6qqThAkG4.Checked = oUCNH9aefb.oKKroPMfoG.KCbr1IpRMa == 2;
			Lg09btpXgj.Checked = oUCNH9aefb.CvCalc < 0.0;
			jnF9u1PLK6.Checked = !Lg09btpXgj.Checked;
			if (jnF9u1PLK6.Checked)
			{
				CGe9Bpj8Mc.Text = oUCNH9aefb.CvCalc.ToString();
			}
			OAKNXXnHMf = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SyncSeismicMultiplier(bool fromModel)
		{
			if (fromModel)
			{
				if (oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp == 1.0)
				{
					ecVqLX4S58.SelectedIndex = 1;
				}
				else if (oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp == 1.5)
				{
					ecVqLX4S58.SelectedIndex = 0;
				}
				else
				{
					ecVqLX4S58.Text = oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp.ToString();
				}
			}
			else if (!OAKNXXnHMf)
			{
				switch (ecVqLX4S58.SelectedIndex)
				{
				case 0:
					oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
					break;
				case 1:
					oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp = 1.0;
					break;
				default:
					oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp = MyM.SayiYap(ecVqLX4S58);
					if (oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp <= 0.0)
					{
						oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp = 1.5;
						ecVqLX4S58.Text = oUCNH9aefb.SolvingOpt.SeisSoilAlwStrMultp.ToString();
					}
					break;
				}
				oUCNH9aefb.SendEvent(oUCNH9aefb);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void PassiveButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!OAKNXXnHMf)
			{
				oUCNH9aefb.USEPASSIVE = yMY9c5cFfQ.Checked;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RunAnalysis()
		{
			Genel.Arayuz.List2<ResInfo> list = new Genel.Arayuz.List2<ResInfo>();
			if (oUCNH9aefb.SolvingOpt.CheckValues())
			{
				oUCNH9aefb.Analiz(list);
				tlFN8QcFv3.Clear();
				tlFN8QcFv3.BackColor = Color.White;
				foreach (ResInfo item in list)
				{
					switch (item.Flag)
					{
					case ResInfo.InfoTip.Hata:
						tlFN8QcFv3.SelectionBackColor = Color.Red;
						break;
					case ResInfo.InfoTip.Uyari:
						tlFN8QcFv3.SelectionColor = Color.Red;
						tlFN8QcFv3.SelectionBackColor = Color.LightGoldenrodYellow;
						break;
					case ResInfo.InfoTip.Baslik:
						tlFN8QcFv3.SelectionColor = Color.Blue;
						tlFN8QcFv3.SelectionBackColor = Color.LightGoldenrodYellow;
						break;
					case ResInfo.InfoTip.Vurgu:
						tlFN8QcFv3.SelectionColor = Color.Olive;
						tlFN8QcFv3.SelectionBackColor = Color.LightGoldenrodYellow;
						break;
					case ResInfo.InfoTip.Bilgi:
						tlFN8QcFv3.SelectionColor = Color.Orange;
						break;
					}
					if (item.Flag == ResInfo.InfoTip.Normal)
					{
						tlFN8QcFv3.AppendText("   " + item.Comment + "\n");
					}
					else
					{
						tlFN8QcFv3.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
						tlFN8QcFv3.AppendText(item.Comment + "\n");
					}
				}
				oUCNH9aefb.RaporluAnalizYapildi = true;
				jAdTDj20Pp();
			}
			else
			{
				MessageBox.Show(Dil.BazıAyarlarGeçersiz);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Button_Click(object sender, System.EventArgs e)
		{
			if (yHPq73Lq55.Equals(sender))
			{
				aLBNm1lTiA.SelectedIndex = 0;
			}
			else if (gdQqqK1GcM.Equals(sender))
			{
				aLBNm1lTiA.SelectedIndex = 2;
			}
			else if (c6Kq9dnLl6.Equals(sender) || DaiqQxXE2S.Equals(sender))
			{
				if (oUCNH9aefb.RaporluAnalizYapildi)
				{
					aLBNm1lTiA.SelectedIndex = 3;
					sXScQg0Mk5();
				}
				else
				{
					MessageBox.Show(Dil.İlkOlarakDuvarıAnalizEdin, Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (o479JEVYby.Equals(sender))
			{
				ShowPanel(1);
			}
			else
			{
				if (iZe9yFiOIM.Equals(sender))
				{
					FOVNTGqhRZ = umqbSE0geatZqEWZ7j.Negative;
				}
				else if (M2Q9w6WZI1.Equals(sender))
				{
					FOVNTGqhRZ = umqbSE0geatZqEWZ7j.RockAnchor;
				}
				else if (sDO9GXa57L.Equals(sender))
				{
					FOVNTGqhRZ = umqbSE0geatZqEWZ7j.Cantilever;
				}
				else if (ndC9vPek5f.Equals(sender))
				{
					FOVNTGqhRZ = umqbSE0geatZqEWZ7j.DMP;
				}
				else if (ngEqWELkF1.Equals(sender))
				{
					if (Control.ModifierKeys == Keys.Control)
					{
						OpenFileDialog openFileDialog = new OpenFileDialog();
						openFileDialog.Filter = "AutoCAD DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
						openFileDialog.ShowDialog(this);
						if (openFileDialog.FileName != "")
						{
							PUbNosfq0k = new DrawingBase();
							DrawingBase.LoadDXF(openFileDialog.FileName, PUbNosfq0k);
							spycwVGh7y(d5VqvSi54w.Name.ToString());
							return;
						}
					}
					if (!Arayuz.DemoWarning())
					{
						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.Filter = "AutoCAD 2000 DXF (*.dxf)|*.dxf|AutoCAD R12 DXF (*.dxf)|*.dxf|All files (*.*)|*.*";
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
							if (!PUbNosfq0k.SaveCAD(fileName))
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
					return;
				}
				ShowPanel(2);
				kEvcRdAtpX(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RefreshSelectedTab(object sender, System.EventArgs e)
		{
			VNpq1leThG.Text = " ";
			PUbNosfq0k.Entities.GroupSelect = HoNq2ZqE1s.Checked;
			if (aLBNm1lTiA.SelectedTab == O31NLeIRuv)
			{
				DrawWall();
			}
			else if (aLBNm1lTiA.SelectedTab == PRtNPpSeU6)
			{
				XXrcCf8DCa(true);
			}
			else if (aLBNm1lTiA.SelectedTab == SHbNnvI7W8)
			{
				K7j92KAWnH.Draw3D();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ShowPanel(int panel)
		{
			switch (panel)
			{
			case 1:
				if (P5kqoCGe0p.Visible && !rZQqA0GSuP.Visible)
				{
					return;
				}
				P5kqoCGe0p.Visible = true;
				break;
			case 2:
				if (rZQqA0GSuP.Visible && !P5kqoCGe0p.Visible)
				{
					return;
				}
				P5kqoCGe0p.Visible = false;
				break;
			default:
				throw new ArgumentException();
			}
			rZQqA0GSuP.Visible = !P5kqoCGe0p.Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void DrawWall()
		{
			kEvcRdAtpX(false);
		}
	}
}

using System;
using Genel;

namespace Istinat
{
    public partial class FIsKonsol
    {
        // bar labels the reinforcement view does not show
        static readonly int[] hiddenIndices = new int[] { 6, 7, 8, 9, 10, 14, 15 };

        private void DrawResults(bool skipIfUnchanged)
        {
            if (tabControl.SelectedTab != tabPage2) { return; };

            if ((skipIfUnchanged == true) && (varsayilanTur == aktifTur)) { return; };
            varsayilanTur = aktifTur;

            switch (aktifTur)
            {
                case WallGen.SekilTuru.Pressure:
                    yardimciNoktalar = DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.Pressure);
                    break;

                case WallGen.SekilTuru.SlipCircle:
                    DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.SlipCircle);

                    if (DuvarVeri.Sonuclar.solved)
                    {
                        listOut.Clear();

                        listOut.Width = 326;
                        listOut.Columns.Add(Dil.Dilim);
                        listOut.Columns.Add(Dil.Angle + " 1");
                        listOut.Columns.Add(Dil.Angle + " 2");
                        listOut.Columns.Add("Wt");
                        listOut.Columns.Add("Tan(PHI)");
                        listOut.Columns.Add("Wt Sin(A2)");
                        listOut.Columns.Add("Wt Cos(A2) Tan(PHI)");

                        listOut.Columns[listOut.Columns.Count - 1].Width *= 2;
                        double tanPhiDry = Math.Tan(DuvarVeri.PhiDry);
                        double tanPhiWet = Math.Tan(DuvarVeri.PhiWet);
                        double resisting;
                        double driving;
                        double totalResisting = 0;
                        double totalDriving = 0;

                        for (int i = 0; i < DuvarVeri.Sonuclar.data.SliceWeights.Count; i++)
                        {
                            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem((i + 1).ToString());
                            item.SubItems.Add(Genel.Bir.Round4(DuvarVeri.Sonuclar.data.KritikAcilar[i]).ToString());

                            if (DuvarVeri.Sonuclar.data.SliceAngles[i] > Math.PI)
                            {
                                item.SubItems.Add(Genel.Bir.Round4(DuvarVeri.Sonuclar.data.SliceAngles[i] - 2 * Math.PI).ToString());
                            }
                            else
                            {
                                item.SubItems.Add(Genel.Bir.Round4(DuvarVeri.Sonuclar.data.SliceAngles[i]).ToString());
                            }

                            item.SubItems.Add(Genel.Bir.Round4(DuvarVeri.Sonuclar.data.SliceWeights[i]).ToString());
                            resisting = DuvarVeri.Sonuclar.data.SliceWeights[i] * Math.Cos(DuvarVeri.Sonuclar.data.SliceAngles[i]);
                            driving = DuvarVeri.Sonuclar.data.SliceWeights[i] * Math.Sin(DuvarVeri.Sonuclar.data.SliceAngles[i]);

                            if (DuvarVeri.Sonuclar.data.UnderWL[i] == true)
                            {
                                item.SubItems.Add(Genel.Bir.Round4(tanPhiWet).ToString());
                                resisting *= tanPhiWet;
                            }
                            else
                            {
                                item.SubItems.Add(Genel.Bir.Round4(tanPhiDry).ToString());
                                resisting *= tanPhiDry;
                            }

                            totalResisting += resisting;
                            totalDriving += driving;

                            item.SubItems.Add(Genel.Bir.Round4(driving).ToString());
                            item.SubItems.Add(Genel.Bir.Round4(resisting).ToString());

                            listOut.Items.Add(item);
                        }

                        System.Windows.Forms.ListViewItem totalItem = new System.Windows.Forms.ListViewItem("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add(Dil.Toplam);
                        totalItem.SubItems.Add(Genel.Bir.Round4(totalDriving).ToString());
                        totalItem.SubItems.Add(Genel.Bir.Round4(totalResisting).ToString());
                        listOut.Items.Add(totalItem);

                        if (listOut.Visible == false)
                        {
                            listOut.Visible = true;
                        }
                    }
                    else
                    {
                        if (listOut.Visible == true)
                        {
                            listOut.Visible = false;
                        };
                    };

                    break;
                case WallGen.SekilTuru.Reinforcement:

                    object labels = TepNokEtiketi;
                    DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.Reinforcement, ref labels);

                    for (int i = 0; i < TepNokEtiketi.Length; i++)
                    {
                        TepNokEtiketi[i].Visible = false;
                    };

                    for (int i = 0; i < DuvarVeri.Sonuclar.bars.Length; i++)
                    {
                        if (DuvarVeri.Sonuclar.bars[i].Section != null)
                        {
                            int n = 0;

                            for (; n < hiddenIndices.Length; n++)
                            {
                                if (hiddenIndices[n] == i)
                                {
                                    break;
                                }
                            }

                            if (n >= hiddenIndices.Length)
                            {
                                PlaceBarLabel(i);

                                if (TepNokEtiketi[i].Left < 0) { TepNokEtiketi[i].Left = 0; }
                                if (TepNokEtiketi[i].Top < 0) { TepNokEtiketi[i].Top = 0; }

                                if (TepNokEtiketi[i].Right > drawOut.Width)
                                {
                                    TepNokEtiketi[i].Left = drawOut.Width - TepNokEtiketi[i].Width;
                                }

                                if (TepNokEtiketi[i].Bottom > drawOut.Height)
                                {
                                    TepNokEtiketi[i].Top = drawOut.Height - TepNokEtiketi[i].Height;
                                }

                                TepNokEtiketi[i].Visible = true;
                            }
                        }
                    };

                    var anchorPoints = new System.Drawing.PointF[] { DuvarVeri.GeomPnts[25],
                        new System.Drawing.PointF(DuvarVeri.GeomPnts[12].X,DuvarVeri.GeomPnts[10].Y)};
                    drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page,
                        System.Drawing.Drawing2D.CoordinateSpace.World, anchorPoints);

                    groupBarNum1.Left = (int)anchorPoints[0].X + 120;
                    groupBarNum1.Top = (int)anchorPoints[0].Y - groupBarNum1.Height / 2;

                    groupBarNum4.Left = (int)anchorPoints[1].X - 120 - groupBarNum4.Width;
                    groupBarNum4.Top = (int)anchorPoints[1].Y - groupBarNum4.Height / 2;

                    break;

                case WallGen.SekilTuru.Geometry:
                    DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.Geometry);

                    break;

                default:
                    throw new NotImplementedException();
            };

            UpdateOverlayVisibility();
            drawOut.Refresh();
        }
        private void UpdateOverlayVisibility()
        {
            byte[] flags = new byte[10];
            if (DuvarVeri.Sonuclar.solved == true)
            {
                switch (aktifTur)
                {
                    case WallGen.SekilTuru.Pressure:
                        break;

                    case WallGen.SekilTuru.Geometry:
                        break;

                    case WallGen.SekilTuru.Fem:
                        break;

                    case WallGen.SekilTuru.Nothing:
                        break;

                    case WallGen.SekilTuru.SlipCircle:
                        flags[2] = 2;
                        break;

                    case WallGen.SekilTuru.Reinforcement:
                        flags[0] = 1;
                        flags[3] = 1;
                        break;

                    default:
                        throw new ArgumentException();
                };
            };

            for (int i = 1; i < DuvarVeri.Sonuclar.bars.Length; i++)
            {
                if (DuvarVeri.Sonuclar.bars[i].Section == null)
                {
                    TepNokEtiketi[i].Visible = false;
                }
                else
                {
                    TepNokEtiketi[i].Visible = (flags[0] == 1) && (Array.IndexOf(hiddenIndices, i) < 0);
                }
            };

            if (GridDemir.Visible != (flags[1] == 1))
            {
                GridDemir.Visible = (flags[1] == 1);
                labKesGer.Visible = GridDemir.Visible;
            }

            if (listOut.Visible != (flags[2] == 1) && flags[2] != 2)
            {
                listOut.Visible = (flags[2] == 1);
            }

            if (groupBarNum1.Visible != (flags[3] == 1))
            {
                groupBarNum1.Visible = (flags[3] == 1);
                groupBarNum4.Visible = flags[3] == 1;
            }

            labCetvel.Visible = (aktifTur == WallGen.SekilTuru.Pressure);
            if (labCetvel.Visible) { OlcekYaz(); };
        }
        private void PlaceBarLabel(int index)
        {
            string labelText = "ø" + DuvarVeri.Sonuclar.bars[index].Section.Diameter
                + " / " + (DuvarVeri.Sonuclar.bars[index].Section.Spacing() * 100).ToString();

            var result = DuvarVeri.CheckSectionReinf(index);

            TepNokEtiketi[index].Text = labelText;
            if (result == WallResults.SectionDesign.DesignError.No)
            {
                TepNokEtiketi[index].BackColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                TepNokEtiketi[index].BackColor = System.Drawing.Color.Coral;
            }

            TepNokEtiketi[index].Text = Dil.Mark + ":" + DuvarVeri.Sonuclar.bars[index].Code
                + " --> " + TepNokEtiketi[index].Text;
        }

        #region main panel events
        private void drawOut_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DrawOutClick(e.Button == System.Windows.Forms.MouseButtons.Left, e.X, e.Y);
        }
        private void DrawOutClick(bool isLeftButton, float x, float y)
        {
            if (aktifTur == WallGen.SekilTuru.SlipCircle)
            {
                if (isLeftButton)
                {
                    var clickedPoint = new System.Drawing.PointF[1] { new System.Drawing.PointF(x, y) };
                    drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,
                        System.Drawing.Drawing2D.CoordinateSpace.Page, clickedPoint);
                    DuvarVeri.Sonuclar.data.TopGocMerUsr = clickedPoint[0];

                    double stressLeft = DuvarVeri.Sonuclar.adequacy.StaticStress.SigSol2;
                    double stressRight = DuvarVeri.Sonuclar.adequacy.StaticStress.SigSag2;

                    double safetyFactor = DuvarVeri.CallToptanGocme(DuvarVeri.GeomPnts, clickedPoint[0],
                        ref DuvarVeri.Sonuclar.data.ROverturnUsr, stressLeft, stressRight,
                        ref DuvarVeri.Sonuclar.data.KritikAcilarUsr, ref DuvarVeri.Sonuclar.data.SliceAnglesUsr,
                        ref DuvarVeri.Sonuclar.data.SliceWeightsUsr, ref DuvarVeri.Sonuclar.data.UnderWLUsr);

                    if (listOut.Visible == true)
                    {
                        listOut.Visible = false;
                    }

                    DuvarVeri.Sonuclar.data.TopGocFSafetyUsr = safetyFactor;
                    DuvarVeri.Sonuclar.data.ToptanGocMerUsrVar = true;
                    DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.SlipCircle);
                    drawOut.Refresh();
                }
                else
                {
                    DuvarVeri.Sonuclar.data.ToptanGocMerUsrVar = false;
                    if (listOut.Visible == false)
                    {
                        listOut.Visible = true;
                    }
                    DuvarVeri.SekilCiz(drawOut.g, WallGen.SekilTuru.SlipCircle);
                    drawOut.Refresh();
                }
            }
        }
        private void drawOut_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DrawOutClick(true, e.X, e.Y);
            }

            baslangicX = e.X;
            baslangicY = e.Y;

            var worldPoint = new System.Drawing.PointF[1]
                {new System.Drawing.PointF(baslangicX, baslangicY)};
            drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World,
                System.Drawing.Drawing2D.CoordinateSpace.Page, worldPoint);

            labXY.Text = "X: " + Genel.Bir.Round4(worldPoint[0].X) +
                "   Y: " + Genel.Bir.Round4(worldPoint[0].Y);
            labXY.Refresh();
        }

        #endregion main panel events




        #region other events
        private void drawOut_NeedReDraw(object sender, System.EventArgs e)
        {
            DrawWall();
        }

        private void TepNokEtiketi_MouseLeave(object sender, System.EventArgs e)
        {
            listeUzerinde = false;
            gizleZamanlayici.Interval = 500;
            gizleZamanlayici.Enabled = true;
        }

        private void TepNokEtiketi_MouseMove(object sender, System.EventArgs e)
        {
            listeUzerinde = true;
            int i = 0;
            for (; i < TepNokEtiketi.Length; i++)
            {
                if (sender.Equals(TepNokEtiketi[i]))
                {
                    break;
                }
            }

            ShowBarTable(i);
        }

        private void ShowBarTable(int index)
        {
            if (index == TepNokEtiketi.Length) { throw new NotImplementedException(); };
            if (GridDemir.Tag == null)
            {
                ShowBarGrid(index);
            }
            else
            {
                if (((int)GridDemir.Tag != index) || (GridDemir.Visible == false))
                {
                    ShowBarGrid(index);
                };
            };
        }
        private void ShowBarWarnings(int index)
        {
            var result = DuvarVeri.CheckSectionReinf(index);

            if ((result == WallResults.SectionDesign.DesignError.No)
                && (DuvarVeri.Sonuclar.bars[index].Section.Notes ==
                    WallResults.SectionDesign.DesignNote.None))
            {
                return;
            };


            var warnings = DuvarVeri.Sonuclar.bars[index].Section.GetMessages(result, DuvarVeri.SolvingOpt);

            listOut.Clear();

            listOut.Columns.Add(Dil.Demir);
            listOut.Columns[0].Width = 20;
            listOut.Columns.Add(Dil.Warning);
            listOut.Columns[1].Width = 250;

            for (int i = 0; i < warnings.Count; i++)
            {
                var item = new System.Windows.Forms.ListViewItem(index.ToString());
                item.SubItems.Add(warnings[i]);
                listOut.Items.Add(item);
            };

            listOut.Visible = true;
        }

        private bool BuildBarGridColumns(WallOptions options)
        {
            GridDemir.Columns.Clear();

            for (int i = 0; i < options.IstDon.Boyuna.Count; i++)
            {
                if (options.IstDon.Boyuna[i].acik == false) { continue; };
                var barType = options.IstDon.Boyuna[i];

                if (barType.CAP > 0)
                {
                    int columnIndex = GridDemir.Columns.Add(options.IstDon.Boyuna[i].CAP.ToString(), options.IstDon.Boyuna[i].CAP.ToString());
                    GridDemir.Columns[columnIndex].Width = 40;
                    GridDemir.Columns[columnIndex].Tag = options.IstDon.Boyuna[i].CAP;
                };
            }

            if (GridDemir.Columns.Count == 0)
            {
                return false;
            }

            GridDemir.Visible = true;
            labKesGer.Visible = GridDemir.Visible;

            return true;
        }

        private void GridDemir_MouseLeave(object sender, System.EventArgs e)
        {
            tabloUzerinde = false;
            GridDemir.Visible = false;
            labKesGer.Visible = false;
            listOut.Visible = false;
        }

        private void GridDemir_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (GridDemir.SelectedCells.Count == 0) { return; };
            int barIndex = (int)GridDemir.Tag;

            var diameter = (byte)GridDemir.SelectedCells[0].OwningColumn.Tag;
            float spacing = (float)Genel.MyM.SayiYap(GridDemir.SelectedCells[0].OwningRow.Tag.ToString());
            spacing = spacing / 100f;
            DuvarVeri.Sonuclar.bars[barIndex].Section.SetByUser(diameter, spacing, DuvarVeri.OppositeSectionUsedArea(barIndex));

            PlaceBarLabel(barIndex);
            ShowBarGrid(barIndex);

            DrawWall();
        }

        private void GridDemir_MouseEnter(object sender, System.EventArgs e)
        {
            tabloUzerinde = true;
        }

        private void ShowBarGrid(int index)
        {
            if (BuildBarGridColumns(DuvarVeri.SolvingOpt) == false)
            {
                System.Windows.Forms.MessageBox.Show(Dil.Demirlergösterilemiyorayarlarıkontroledin, Dil.Error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            GridDemir.Tag = index;

            var currentSpacingValue = DuvarVeri.Sonuclar.bars[index].Section.Spacing() * 100;
            var currentSpacing = (int)currentSpacingValue;

            var firstSpacing = currentSpacing - 5;
            if (firstSpacing < 1) { firstSpacing = 1; };

            for (int i = 0; i < 11; i++)
            {
                GridDemir.Rows.Add();

                var spacing = firstSpacing + i;
                int barTypeIndex = -1;

                GridDemir.Rows[i].Tag = spacing;

                for (int j = 0; j < GridDemir.Columns.Count; j++)
                {
                    do
                    {
                        barTypeIndex++;
                    } while ((DuvarVeri.SolvingOpt.IstDon.Boyuna[barTypeIndex].acik == false)
                        || !(DuvarVeri.SolvingOpt.IstDon.Boyuna[barTypeIndex].CAP > 0));

                    var barType = DuvarVeri.SolvingOpt.IstDon.Boyuna[barTypeIndex];

                    var barArea = DemirSnif.Demir.Cap2Alan(barType.CAP);
                    var areaPerMetre = barArea * 10000 * (100d / spacing);

                    if ((DuvarVeri.SolvingOpt.IstDon.Boyuna[barTypeIndex].CAP ==
                        DuvarVeri.Sonuclar.bars[index].Section.Diameter) && (spacing == currentSpacing))
                    {
                        GridDemir.Rows[i].Cells[j].Selected = true;
                    };

                    GridDemir.Rows[i].Cells[j].Value = Math.Round(areaPerMetre, 1);

                    if (areaPerMetre < DuvarVeri.Sonuclar.bars[index].Section.RequiredArea * 10000)
                    {
                        GridDemir.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.LightSalmon;
                    }

                    if (barTypeIndex == DuvarVeri.SolvingOpt.IstDon.Boyuna.Count) { break; };
                }

                GridDemir.Rows[i].HeaderCell.Value = (spacing.ToString());

                GridDemir.Height = GridDemir.ColumnHeadersHeight + (GridDemir.Rows.Count + 0) * GridDemir.Rows[0].Height + 2;
                GridDemir.Width = GridDemir.RowHeadersWidth + (GridDemir.Columns.Count + 0) * GridDemir.Columns[0].Width + 2;
            }

            GridDemir.Left = TepNokEtiketi[index].Left + TepNokEtiketi[index].Width;
            GridDemir.Top = TepNokEtiketi[index].Top + (TepNokEtiketi[index].Height - GridDemir.Height) / 2;



            if (GridDemir.Left + GridDemir.Width > drawOut.Width)
            {
                GridDemir.Left = TepNokEtiketi[index].Left - GridDemir.Width;
            }

            if (GridDemir.Top + GridDemir.Height + labKesGer.Height > drawOut.Height)
            {
                GridDemir.Top = drawOut.Height - GridDemir.Height - labKesGer.Height;
            };

            if (GridDemir.Top < 0)
            {
                GridDemir.Top = 0;
            }

            labKesGer.Text = Dil.Areaneeded +
                Math.Round(DuvarVeri.Sonuclar.bars[index].Section.RequiredArea * 10000, 1);
            labKesGer.Top = GridDemir.Top + GridDemir.Height;
            labKesGer.Left = GridDemir.Left + (GridDemir.Width - labKesGer.Width) / 2;

            ShowBarWarnings(index);
        }

        private void DataInpWin_Load(object sender, System.EventArgs e)
        {

        }

        private void CekDonAdet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (yukleniyor == true) { return; };

            var radioButton = sender as System.Windows.Forms.RadioButton;
            if (radioButton == null) { return; };

            if (radioButton.Checked == false) { return; };

            if (radioBarOr1.Checked == true)
            {
                DuvarVeri.EkAyar.KonsCekDonAdet = 1;
            }
            else if (radioBarOr2.Checked == true)
            {
                DuvarVeri.EkAyar.KonsCekDonAdet = 2;
            }
            else if (radioBarOr3.Checked == true)
            {
                DuvarVeri.EkAyar.KonsCekDonAdet = 3;
            }
            else
            {
                throw new ArgumentException();
            }

            var calculationFlags = (int)Math.Pow(2, 1) | (int)Math.Pow(2, 11) | (int)Math.Pow(2, 12);
            DuvarVeri.KesitHesap(null, calculationFlags);

            DrawResults(false);
        }

        private void BasDonAdet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (yukleniyor == true) { return; };

            var radioButton = sender as System.Windows.Forms.RadioButton;
            if (radioButton == null) { return; };

            if (radioButton.Checked == false) { return; };

            if (radioBarOr4.Checked == true)
            {
                DuvarVeri.EkAyar.KonsBasDonAdet = 1;
            }
            else if (radioBarOr5.Checked == true)
            {
                DuvarVeri.EkAyar.KonsBasDonAdet = 2;
            }
            else
            {
                throw new ArgumentException();
            }

            var calculationFlags = (int)Math.Pow(2,5);
            DuvarVeri.KesitHesap(null, calculationFlags);

            DrawResults(false);
        }

        private void GridDemir_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void listOut_MouseEnter(object sender, System.EventArgs e)
        {
            if (aktifTur == WallGen.SekilTuru.Reinforcement)
            {
                GridDemir_MouseEnter(sender, e);
            }
        }

        private void listOut_MouseLeave(object sender, System.EventArgs e)
        {
            if (aktifTur == WallGen.SekilTuru.Reinforcement)
            {
                GridDemir_MouseLeave(sender, e);
            }
        }

        private void drawOut_Load(object sender, System.EventArgs e)
        {

        }

        #endregion other events

        private void GenerateDrawing()
        {
            DuvarVeri.DrenajCiz(Cizdir, Genel.MyM.SayiYap(txtDrain));
            ZoomToDrawing();
        }

    }
}

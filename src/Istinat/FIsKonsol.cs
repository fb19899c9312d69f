using System;

namespace Istinat
{
    public partial class FIsKonsol
    {
        private void kEvcRdAtpX(bool skipIfUnchanged)
        {
            if (aLBNm1lTiA.SelectedTab != O31NLeIRuv) { return; };

            if ((skipIfUnchanged == true) && (tBkN3XXPAO == FOVNTGqhRZ)) { return; };
            tBkN3XXPAO = FOVNTGqhRZ;

            switch (FOVNTGqhRZ)
            {
                case WallGen.umqbSE0geatZqEWZ7j.Kesitsizlik:
                    FbUNS2T9Um = oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Kesitsizlik);
                    break;

                case WallGen.umqbSE0geatZqEWZ7j.Nemalanma:
                    oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Nemalanma);

                    if (oUCNH9aefb.Sonuclar.solved)
                    {
                        oE6NZe9NNc.Clear();

                        oE6NZe9NNc.Width = 326;
                        oE6NZe9NNc.Columns.Add(Dil.Dilim);
                        oE6NZe9NNc.Columns.Add(Dil.Angle + " 1");
                        oE6NZe9NNc.Columns.Add(Dil.Angle + " 2");
                        oE6NZe9NNc.Columns.Add("Wt");
                        oE6NZe9NNc.Columns.Add("Tan(PHI)");
                        oE6NZe9NNc.Columns.Add("Wt Sin(A2)");
                        oE6NZe9NNc.Columns.Add("Wt Cos(A2) Tan(PHI)");

                        oE6NZe9NNc.Columns[oE6NZe9NNc.Columns.Count - 1].Width *= 2;
                        double tanPhiDry = Math.Tan(oUCNH9aefb.PhiDry);
                        double tanPhiWet = Math.Tan(oUCNH9aefb.PhiWet);
                        double resisting;
                        double driving;
                        double totalResisting = 0;
                        double totalDriving = 0;

                        for (int i = 0; i < oUCNH9aefb.Sonuclar.data.SliceWeights.Count; i++)
                        {
                            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem((i + 1).ToString());
                            item.SubItems.Add(Genel.Bir.Round4(oUCNH9aefb.Sonuclar.data.KritikAcilar[i]).ToString());

                            if (oUCNH9aefb.Sonuclar.data.SliceAngles[i] > Math.PI)
                            {
                                item.SubItems.Add(Genel.Bir.Round4(oUCNH9aefb.Sonuclar.data.SliceAngles[i] - 2 * Math.PI).ToString());
                            }
                            else
                            {
                                item.SubItems.Add(Genel.Bir.Round4(oUCNH9aefb.Sonuclar.data.SliceAngles[i]).ToString());
                            }

                            item.SubItems.Add(Genel.Bir.Round4(oUCNH9aefb.Sonuclar.data.SliceWeights[i]).ToString());
                            resisting = oUCNH9aefb.Sonuclar.data.SliceWeights[i] * Math.Cos(oUCNH9aefb.Sonuclar.data.SliceAngles[i]);
                            driving = oUCNH9aefb.Sonuclar.data.SliceWeights[i] * Math.Sin(oUCNH9aefb.Sonuclar.data.SliceAngles[i]);

                            if (oUCNH9aefb.Sonuclar.data.UnderWL[i] == true)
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

                            oE6NZe9NNc.Items.Add(item);
                        }

                        System.Windows.Forms.ListViewItem totalItem = new System.Windows.Forms.ListViewItem("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add(Dil.Toplam);
                        totalItem.SubItems.Add(Genel.Bir.Round4(totalDriving).ToString());
                        totalItem.SubItems.Add(Genel.Bir.Round4(totalResisting).ToString());
                        oE6NZe9NNc.Items.Add(totalItem);

                        if (oE6NZe9NNc.Visible == false)
                        {
                            oE6NZe9NNc.Visible = true;
                        }
                    }
                    else
                    {
                        if (oE6NZe9NNc.Visible == true)
                        {
                            oE6NZe9NNc.Visible = false;
                        };
                    };

                    break;
                case WallGen.umqbSE0geatZqEWZ7j.Demir:

                    object labels = xQjNAibDLp;
                    oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Demir, ref labels);

                    for (int i = 0; i < xQjNAibDLp.Length; i++)
                    {
                        xQjNAibDLp[i].Visible = false;
                    };

                    int[] hiddenIndices = new int[] { 6, 7, 8, 9, 10, 14, 15 };

                    for (int i = 0; i < oUCNH9aefb.Sonuclar.bars.Length; i++)
                    {
                        if (oUCNH9aefb.Sonuclar.bars[i].Section != null)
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
                                HfTcKWy76V(i);

                                if (xQjNAibDLp[i].Left < 0) { xQjNAibDLp[i].Left = 0; }
                                if (xQjNAibDLp[i].Top < 0) { xQjNAibDLp[i].Top = 0; }

                                if (xQjNAibDLp[i].Right > QC7qKK6l4K.Width)
                                {
                                    xQjNAibDLp[i].Left = QC7qKK6l4K.Width - xQjNAibDLp[i].Width;
                                }

                                if (xQjNAibDLp[i].Bottom > QC7qKK6l4K.Height)
                                {
                                    xQjNAibDLp[i].Top = QC7qKK6l4K.Height - xQjNAibDLp[i].Height;
                                }

                                xQjNAibDLp[i].Visible = true;
                            }
                        }
                    };

                    var anchorPoints = new System.Drawing.PointF[] { oUCNH9aefb.GeomPnts[25],
                        new System.Drawing.PointF(oUCNH9aefb.GeomPnts[12].X,oUCNH9aefb.GeomPnts[10].Y)};
                    QC7qKK6l4K.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page,
                        System.Drawing.Drawing2D.CoordinateSpace.World, anchorPoints);

                    hVJqdC9LbX.Left = (int)anchorPoints[0].X + 120;
                    hVJqdC9LbX.Top = (int)anchorPoints[0].Y - hVJqdC9LbX.Height / 2;

                    oKDq3Lqc0G.Left = (int)anchorPoints[1].X - 120 - oKDq3Lqc0G.Width;
                    oKDq3Lqc0G.Top = (int)anchorPoints[1].Y - oKDq3Lqc0G.Height / 2;

                    break;

                case WallGen.umqbSE0geatZqEWZ7j.Nothing:
                    oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Nothing);

                    break;

                default:
                    throw new NotImplementedException();
            };

            MMSciPGn4r();
            QC7qKK6l4K.Refresh();
        }
        private void MMSciPGn4r()
        {
            byte[] flags = new byte[10];
            if (oUCNH9aefb.Sonuclar.solved == true)
            {
                switch (FOVNTGqhRZ)
                {
                    case WallGen.umqbSE0geatZqEWZ7j.Kesitsizlik:
                        break;

                    case WallGen.umqbSE0geatZqEWZ7j.Nothing:
                        break;

                    case WallGen.umqbSE0geatZqEWZ7j.DemirYatay:
                        break;

                    case WallGen.umqbSE0geatZqEWZ7j.LRFDWallUltiLim:
                        break;

                    case WallGen.umqbSE0geatZqEWZ7j.Nemalanma:
                        flags[2] = 2;
                        break;

                    case WallGen.umqbSE0geatZqEWZ7j.Demir:
                        flags[0] = 1;
                        flags[3] = 1;
                        break;

                    default:
                        throw new ArgumentException();
                };
            };

            for (int i = 1; i < oUCNH9aefb.Sonuclar.bars.Length; i++)
            {
                if (oUCNH9aefb.Sonuclar.bars[i].Section == null)
                {
                    xQjNAibDLp[i].Visible = false;
                }
                else
                {
                    xQjNAibDLp[i].Visible = (flags[0] == 1);
                }
            };

            if (lAAqRHcQZf.Visible != (flags[1] == 1))
            {
                lAAqRHcQZf.Visible = (flags[1] == 1);
                pJDqiiACie.Visible = lAAqRHcQZf.Visible;
            }

            if (oE6NZe9NNc.Visible != (flags[2] == 1) && flags[2] != 2)
            {
                oE6NZe9NNc.Visible = (flags[2] == 1);
            }

            if (hVJqdC9LbX.Visible != (flags[3] == 1))
            {
                hVJqdC9LbX.Visible = (flags[3] == 1);
                oKDq3Lqc0G.Visible = flags[3] == 1;
            }

            XFV90Ov6Zj.Visible = (FOVNTGqhRZ == WallGen.umqbSE0geatZqEWZ7j.Kesitsizlik);
            if (XFV90Ov6Zj.Visible) { OVyc8XaSx5(); };
        }
        private void HfTcKWy76V(int index)
        {
            string labelText = "ø" + oUCNH9aefb.Sonuclar.bars[index].Section.Diameter
                + " / " + (oUCNH9aefb.Sonuclar.bars[index].Section.Spacing() * 100).ToString();

            var result = oUCNH9aefb.d07rlYnus3(index);

            xQjNAibDLp[index].Text = labelText;
            if (result == WallResults.SectionDesign.DesignError.Efdrs999gerxcd)
            {
                xQjNAibDLp[index].BackColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                xQjNAibDLp[index].BackColor = System.Drawing.Color.Coral;
            }

            xQjNAibDLp[index].Text = Dil.Mark + ":" + oUCNH9aefb.Sonuclar.bars[index].Code
                + " --> " + xQjNAibDLp[index].Text;
        }

        #region main panel events
        private void qc2cMBVBX2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DDfc7KtT21(e.Button == System.Windows.Forms.MouseButtons.Left, e.X, e.Y);
        }
        private void DDfc7KtT21(bool isLeftButton, float x, float y)
        {
            if (FOVNTGqhRZ == WallGen.umqbSE0geatZqEWZ7j.Nemalanma)
            {
                if (isLeftButton)
                {
                    var clickedPoint = new System.Drawing.PointF[1] { new System.Drawing.PointF(x, y) };
                    QC7qKK6l4K.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,
                        System.Drawing.Drawing2D.CoordinateSpace.Page, clickedPoint);
                    oUCNH9aefb.Sonuclar.data.TopGocMerUsr = clickedPoint[0];

                    double stressLeft = oUCNH9aefb.Sonuclar.adequacy.StaticStress.SigSol2;
                    double stressRight = oUCNH9aefb.Sonuclar.adequacy.StaticStress.SigSag2;

                    double safetyFactor = oUCNH9aefb.CallToptanGocme(oUCNH9aefb.GeomPnts, clickedPoint[0],
                        ref oUCNH9aefb.Sonuclar.data.ROverturnUsr, stressLeft, stressRight,
                        ref oUCNH9aefb.Sonuclar.data.KritikAcilarUsr, ref oUCNH9aefb.Sonuclar.data.SliceAnglesUsr,
                        ref oUCNH9aefb.Sonuclar.data.SliceWeightsUsr, ref oUCNH9aefb.Sonuclar.data.CX9O3LEh9U);

                    if (oE6NZe9NNc.Visible == true)
                    {
                        oE6NZe9NNc.Visible = false;
                    }

                    oUCNH9aefb.Sonuclar.data.TopGocFSafetyUsr = safetyFactor;
                    oUCNH9aefb.Sonuclar.data.ToptanGocMerUsrVar = true;
                    oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Nemalanma);
                    QC7qKK6l4K.Refresh();
                }
                else
                {
                    oUCNH9aefb.Sonuclar.data.ToptanGocMerUsrVar = false;
                    if (oE6NZe9NNc.Visible == false)
                    {
                        oE6NZe9NNc.Visible = true;
                    }
                    oUCNH9aefb.SekilCiz(QC7qKK6l4K.g, WallGen.umqbSE0geatZqEWZ7j.Nemalanma);
                    QC7qKK6l4K.Refresh();
                }
            }
        }
        private void WUicAK1CTQ(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DDfc7KtT21(true, e.X, e.Y);
            }

            xLvNcuYWEj = e.X;
            ERPNNXvTeH = e.Y;

            var worldPoint = new System.Drawing.PointF[1]
                {new System.Drawing.PointF(xLvNcuYWEj, ERPNNXvTeH)};
            QC7qKK6l4K.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,
                System.Drawing.Drawing2D.CoordinateSpace.Page, worldPoint);

            VNpq1leThG.Text = "X: " + Genel.Bir.Round4(worldPoint[0].X) +
                "   Y: " + Genel.Bir.Round4(worldPoint[0].Y);
            VNpq1leThG.Refresh();
        }

        #endregion main panel events




        #region other events
        private void OCXcoupdtB(object sender, System.EventArgs e)
        {
            BhQclrb3Uk();
        }

        private void hRNcHJiHKy(object sender, System.EventArgs e)
        {
            AT5Nv0bkiw = false;
            TR2Ny7dk1H.Interval = 500;
            TR2Ny7dk1H.Enabled = true;
        }

        private void P0Nc1xxj8h(object sender, System.EventArgs e)
        {
            AT5Nv0bkiw = true;
            int i = 0;
            for (; i < xQjNAibDLp.Length; i++)
            {
                if (sender.Equals(xQjNAibDLp[i]))
                {
                    break;
                }
            }

            EE8cYBn5cn(i);
        }

        private void EE8cYBn5cn(int index)
        {
            if (index == xQjNAibDLp.Length) { throw new NotImplementedException(); };
            if (lAAqRHcQZf.Tag == null)
            {
                uXWc32UkgJ(index);
            }
            else
            {
                if (((int)lAAqRHcQZf.Tag != index) || (lAAqRHcQZf.Visible == false))
                {
                    uXWc32UkgJ(index);
                };
            };
        }
        private void yvdcpCFlnF(int index)
        {
            var result = oUCNH9aefb.d07rlYnus3(index);

            if ((result == WallResults.SectionDesign.DesignError.Efdrs999gerxcd)
                && (oUCNH9aefb.Sonuclar.bars[index].Section.Notes ==
                    WallReinforcement.INFRkDNPHF.POj28vCJMaNV))
            {
                return;
            };


            var warnings = oUCNH9aefb.Sonuclar.bars[index].Section.L22OZemYvm(result, oUCNH9aefb.SolvingOpt);

            oE6NZe9NNc.Clear();

            oE6NZe9NNc.Columns.Add(Dil.Demir);
            oE6NZe9NNc.Columns[0].Width = 20;
            oE6NZe9NNc.Columns.Add(Dil.Warning);
            oE6NZe9NNc.Columns[1].Width = 250;

            for (int i = 0; i < warnings.Count; i++)
            {
                var item = new System.Windows.Forms.ListViewItem(index.ToString());
                item.SubItems.Add(warnings[i]);
                oE6NZe9NNc.Items.Add(item);
            };

            oE6NZe9NNc.Visible = true;
        }

        private bool MFmcdX8TvL(WallOptions options)
        {
            lAAqRHcQZf.Columns.Clear();

            for (int i = 0; i < options.IstDon.Boyuna.Count; i++)
            {
                if (options.IstDon.Boyuna[i].acik == false) { continue; };
                var barType = options.IstDon.Boyuna[i];

                if (barType.CAP > 0)
                {
                    int columnIndex = lAAqRHcQZf.Columns.Add(options.IstDon.Boyuna[i].CAP.ToString(), options.IstDon.Boyuna[i].CAP.ToString());
                    lAAqRHcQZf.Columns[columnIndex].Width = 40;
                    lAAqRHcQZf.Columns[columnIndex].Tag = options.IstDon.Boyuna[i].CAP;
                };
            }

            if (lAAqRHcQZf.Columns.Count == 0)
            {
                return false;
            }

            lAAqRHcQZf.Visible = true;
            pJDqiiACie.Visible = lAAqRHcQZf.Visible;

            return true;
        }

        private void KXScrGRW6f(object sender, System.EventArgs e)
        {
            h5cNFYANC6 = false;
            lAAqRHcQZf.Visible = false;
            pJDqiiACie.Visible = false;
            oE6NZe9NNc.Visible = false;
        }

        private void hwoct1RYR0(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (lAAqRHcQZf.SelectedCells.Count == 0) { return; };
            int barIndex = (int)lAAqRHcQZf.Tag;

            var diameter = (byte)lAAqRHcQZf.SelectedCells[0].OwningColumn.Tag;
            float spacing = (float)Genel.MyM.SayiYap(lAAqRHcQZf.SelectedCells[0].OwningRow.Tag.ToString());
            spacing = spacing / 100f;
            oUCNH9aefb.Sonuclar.bars[barIndex].Section.f5bO4Q1CtA(diameter, spacing, oUCNH9aefb.gsDra1Y3GK(barIndex));

            HfTcKWy76V(barIndex);
            uXWc32UkgJ(barIndex);

            BhQclrb3Uk();
        }

        private void BtFcOeqUZJ(object sender, System.EventArgs e)
        {
            h5cNFYANC6 = true;
        }

        private void uXWc32UkgJ(int index)
        {
            if (MFmcdX8TvL(oUCNH9aefb.SolvingOpt) == false)
            {
                System.Windows.Forms.MessageBox.Show(Dil.Demirlergösterilemiyorayarlarıkontroledin, Dil.Error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            lAAqRHcQZf.Tag = index;

            var currentSpacingValue = oUCNH9aefb.Sonuclar.bars[index].Section.Spacing() * 100;
            var currentSpacing = (int)currentSpacingValue;

            var firstSpacing = currentSpacing - 5;
            if (firstSpacing < 1) { firstSpacing = 1; };

            for (int i = 0; i < 11; i++)
            {
                lAAqRHcQZf.Rows.Add();

                var spacing = firstSpacing + i;
                int barTypeIndex = -1;

                lAAqRHcQZf.Rows[i].Tag = spacing;

                for (int j = 0; j < lAAqRHcQZf.Columns.Count; j++)
                {
                    do
                    {
                        barTypeIndex++;
                    } while (oUCNH9aefb.SolvingOpt.IstDon.Boyuna[barTypeIndex].acik == false);

                    var barType = oUCNH9aefb.SolvingOpt.IstDon.Boyuna[barTypeIndex];

                    var barArea = DemirSnif.Demir.Cap2Alan(barType.CAP);
                    var areaPerMetre = barArea * 10000 * (100d / spacing);

                    if ((oUCNH9aefb.SolvingOpt.IstDon.Boyuna[barTypeIndex].CAP ==
                        oUCNH9aefb.Sonuclar.bars[index].Section.Diameter) && (spacing == currentSpacing))
                    {
                        lAAqRHcQZf.Rows[i].Cells[j].Selected = true;
                    };

                    lAAqRHcQZf.Rows[i].Cells[j].Value = Math.Round(areaPerMetre, 1);

                    if (areaPerMetre < oUCNH9aefb.Sonuclar.bars[index].Section.RequiredArea * 10000)
                    {
                        lAAqRHcQZf.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.LightSalmon;
                    }

                    if (barTypeIndex == oUCNH9aefb.SolvingOpt.IstDon.Boyuna.Count) { break; };
                }

                lAAqRHcQZf.Rows[i].HeaderCell.Value = (spacing.ToString());

                lAAqRHcQZf.Height = lAAqRHcQZf.ColumnHeadersHeight + (lAAqRHcQZf.Rows.Count + 0) * lAAqRHcQZf.Rows[0].Height + 2;
                lAAqRHcQZf.Width = lAAqRHcQZf.RowHeadersWidth + (lAAqRHcQZf.Columns.Count + 0) * lAAqRHcQZf.Columns[0].Width + 2;
            }

            lAAqRHcQZf.Left = xQjNAibDLp[index].Left + xQjNAibDLp[index].Width;
            lAAqRHcQZf.Top = xQjNAibDLp[index].Top + (xQjNAibDLp[index].Height - lAAqRHcQZf.Height) / 2;



            if (lAAqRHcQZf.Left + lAAqRHcQZf.Width > QC7qKK6l4K.Width)
            {
                lAAqRHcQZf.Left = xQjNAibDLp[index].Left - lAAqRHcQZf.Width;
            }

            if (lAAqRHcQZf.Top + lAAqRHcQZf.Height + pJDqiiACie.Height > QC7qKK6l4K.Height)
            {
                lAAqRHcQZf.Top = QC7qKK6l4K.Height - lAAqRHcQZf.Height - pJDqiiACie.Height;
            };

            if (lAAqRHcQZf.Top < 0)
            {
                lAAqRHcQZf.Top = 0;
            }

            pJDqiiACie.Text = Dil.Areaneeded +
                Math.Round(oUCNH9aefb.Sonuclar.bars[index].Section.RequiredArea * 10000, 1);
            pJDqiiACie.Top = lAAqRHcQZf.Top + lAAqRHcQZf.Height;
            pJDqiiACie.Left = lAAqRHcQZf.Left + (lAAqRHcQZf.Width - pJDqiiACie.Width) / 2;

            yvdcpCFlnF(index);
        }

        private void QSBcTtkAtg(object sender, System.EventArgs e)
        {

        }

        private void BydccS9Jwb(object sender, System.EventArgs e)
        {
            if (OAKNXXnHMf == true) { return; };

            var radioButton = sender as System.Windows.Forms.RadioButton;
            if (radioButton == null) { return; };

            if (radioButton.Checked == false) { return; };

            if (o0tqr5rIMX.Checked == true)
            {
                oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR = 1;
            }
            else if (AdrqtoOGMo.Checked == true)
            {
                oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR = 2;
            }
            else if (aSKqOM5ufJ.Checked == true)
            {
                oUCNH9aefb.oKKroPMfoG.FHnrHFN1iR = 3;
            }
            else
            {
                throw new ArgumentException();
            }

            var calculationFlags = (int)Math.Pow(2, 1) | (int)Math.Pow(2, 11) | (int)Math.Pow(2, 12);
            oUCNH9aefb.KesitHesap(null, calculationFlags);

            kEvcRdAtpX(false);
        }

        private void wE7cNgb1NQ(object sender, System.EventArgs e)
        {
            if (OAKNXXnHMf == true) { return; };

            var radioButton = sender as System.Windows.Forms.RadioButton;
            if (radioButton == null) { return; };

            if (radioButton.Checked == false) { return; };

            if (iULqcidx7Q.Checked == true)
            {
                oUCNH9aefb.oKKroPMfoG.KCbr1IpRMa = 1;
            }
            else if (v6qqThAkG4.Checked == true)
            {
                oUCNH9aefb.oKKroPMfoG.KCbr1IpRMa = 2;
            }
            else
            {
                throw new ArgumentException();
            }

            var calculationFlags = (int)Math.Pow(2,5);
            oUCNH9aefb.KesitHesap(null, calculationFlags);

            kEvcRdAtpX(false);
        }

        private void WDScqQkGjp(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void KOxc9VU0X9(object sender, System.EventArgs e)
        {
            if (FOVNTGqhRZ == WallGen.umqbSE0geatZqEWZ7j.Demir)
            {
                BtFcOeqUZJ(sender, e);
            }
        }

        private void YK5cVJJNHJ(object sender, System.EventArgs e)
        {
            if (FOVNTGqhRZ == WallGen.umqbSE0geatZqEWZ7j.Demir)
            {
                KXScrGRW6f(sender, e);
            }
        }

        private void TBwcICv5pq(object sender, System.EventArgs e)
        {

        }

        #endregion other events

        private void sXScQg0Mk5()
        {
            oUCNH9aefb.DrenajCiz(PUbNosfq0k, Genel.MyM.SayiYap(T42qEa4fmF));
            abvcktKl6i();
        }

    }
}

/*
 * Event handlers and drawing helpers for the wall form's results tab and its editing canvas.
 * DrawResults draws the chosen figure through `duvar.SekilCiz`, fills a slip-circle table when
 * that figure is solved, then calls UpdateOverlayVisibility to show or place the overlay controls.
 * Those controls are anchored to the points array `vektorler` returned by the last non-slip-circle
 * draw. A ruler label can be moved and resized by mouse and rescales its text through UpdateRuler.
 * The CAD canvas handlers share `yardimci` (tool mode) and `sayacC` (step counter); uAZocrpTIq
 * dispatches commands from both buttons and keys, and x7Uo3q9Axs returns the canvas to Idle.
 */
using System;
using System.Windows.Forms;
using Genel;
using Istinat.Optim.Services;
using System.Drawing;

namespace Istinat
{
    public partial class FKuyuTemel : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void DrawResults(bool skipIfUnchanged)
        {
            // Drawing is skipped unless the results tab is shown; tabControl_SelectedIndexChanged
            // calls DrawWall when that tab is selected.
            if (tabControl.SelectedTab != tabPage2)
                return;
            // With skipIfUnchanged, a redraw is skipped only when the figure type has not changed
            // since the last call. Nothing is always redrawn, so clearing the canvas is never
            // skipped. drawOut_NeedReDraw and radioBarOr pass false to force the redraw.
            if (skipIfUnchanged && varsayilanTip == secilenTip && varsayilanTip != WallGen.SekilTuru.Nothing)
                return;
            varsayilanTip = secilenTip;

            switch (secilenTip)
            {
                case WallGen.SekilTuru.SlipCircle:
                    // The slip-circle draw does not replace `vektorler`, so the overlay anchors
                    // stay from the previous figure.
                    duvar.SekilCiz(drawOut.g, WallGen.SekilTuru.SlipCircle);
                    if (duvar.Sonuclar.solved)
                    {
                        listOut.Clear();
                        // 6 columns of 50 px plus 26 px gives a 326 px list; the last column is
                        // then doubled to fit its longer header.
                        listOut.Width = ((6 * 50) + 26);
                        listOut.Columns.Add(Dil.Dilim);
                        listOut.Columns.Add(Dil.Angle + " 1");
                        listOut.Columns.Add(Dil.Angle + " 2");
                        listOut.Columns.Add("Wt");
                        listOut.Columns.Add("Tan(PHI)");
                        listOut.Columns.Add("Wt Sin(A2)");
                        listOut.Columns.Add("Wt Cos(A2) Tan(PHI)");
                        listOut.Columns[listOut.Columns.Count - 1].Width *= 2;
                        double tanDry = Math.Tan(duvar.PhiDry), tanWet = Math.Tan(duvar.PhiWet);
                        // Per slice: driving = W·sin(a2) and resisting = W·cos(a2)·tan(phi), with
                        // the wet or dry friction angle picked by UnderWL. For example, W = 10 and
                        // a2 = 30° gives driving 5.0; with tan(phi) = 0.5, resisting is 8.66 × 0.5
                        // = 4.33. Both sums are kept in SI and converted only for display.
                        double resisting = 0, driving = 0, sumResisting = 0, sumDriving=0;
                        for (int index = 0; index < duvar.Sonuclar.data.SliceWeights.Count; index++)
                        {
                            ListViewItem item = new ListViewItem((index + 1).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(duvar.Sonuclar.data.KritikAcilar[index], Units.DimensionEnum.Angle)).ToString());
                            // Angles above π are shown as negative values, so 350° is displayed as
                            // −10°. The sin/cos below still use the raw angle, which gives the
                            // same results.
                            if (duvar.Sonuclar.data.SliceAngles[index] > Math.PI)
                                item.SubItems.Add(Bir.Round4(Units.FromSI(duvar.Sonuclar.data.SliceAngles[index] - 2 * Math.PI, Units.DimensionEnum.Angle)).ToString());
                            else
                                item.SubItems.Add(Bir.Round4(Units.FromSI(duvar.Sonuclar.data.SliceAngles[index], Units.DimensionEnum.Angle)).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(duvar.Sonuclar.data.SliceWeights[index], Units.DimensionEnum.Force)).ToString());
                            resisting = duvar.Sonuclar.data.SliceWeights[index] * Math.Cos(duvar.Sonuclar.data.SliceAngles[index]);
                            driving = duvar.Sonuclar.data.SliceWeights[index] * Math.Sin(duvar.Sonuclar.data.SliceAngles[index]);
                            if (duvar.Sonuclar.data.UnderWL[index])
                            {
                                item.SubItems.Add(Bir.Round4(tanWet).ToString());
                                resisting *= tanWet;
                            }
                            else
                            {
                                item.SubItems.Add(Bir.Round4(tanDry).ToString());
                                resisting *= tanDry;
                            }
                            sumResisting += resisting;
                            sumDriving+=driving;
                            item.SubItems.Add(Bir.Round4(Units.FromSI(driving, Units.DimensionEnum.Force)).ToString());
                            item.SubItems.Add(Bir.Round4(Units.FromSI(resisting, Units.DimensionEnum.Force)).ToString());
                            listOut.Items.Add(item);                            
                        }
                        // The totals row leaves the first three columns blank and puts its caption
                        // under the Tan(PHI) column, so the two sums line up under their own
                        // columns.
                        ListViewItem totalItem = new ListViewItem("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add("");
                        totalItem.SubItems.Add(Dil.Toplam);
                        totalItem.SubItems.Add(Bir.Round4(Units.FromSI(sumDriving, Units.DimensionEnum.Force)).ToString());
                        totalItem.SubItems.Add(Bir.Round4(Units.FromSI(sumResisting, Units.DimensionEnum.Force)).ToString());
                        listOut.Items.Add(totalItem);
                        if (!listOut.Visible)
                            listOut.Visible = true;
                    }
                    else if (listOut.Visible)
                        listOut.Visible = false;
                    break;
                case WallGen.SekilTuru.Geometry: case WallGen.SekilTuru.Pressure: case WallGen.SekilTuru.Reinforcement: case WallGen.SekilTuru.Fem:
                    // The returned array supplies the overlay anchors used below: `[9]` and `[10]`
                    // for the group boxes, and `[10+i]` for bar i's label.
                    this.vektorler = duvar.SekilCiz(drawOut.g, secilenTip); 
                    break;
                case WallGen.SekilTuru.Nothing:
                    break;
                default:
                    throw new ArgumentException();
            }
            // Overlay visibility must be settled before the group boxes are placed, because
            // placement only runs when groupBarNum1 is visible.
            UpdateOverlayVisibility();
            if (groupBarNum1.Visible)
            {
                PointF[] points = new PointF[] { vektorler[9].ToPointF, vektorler[10].ToPointF };
                // Mapped with the spaces in the order opposite to drawOut_MouseMove, which turns
                // mouse pixels into drawing units. Here drawing points become control pixels.
                drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, points);
                groupBarNum1.Left = (Int32)points[0].X + 30;
                // The box is offset 30 px to the right of its anchor. If that puts it past 40% of
                // the canvas, it moves to the left side. For example, width 1000 and anchor X 500
                // gives 530 > 400, so the box's Left becomes 500 − Width − 30.
                if (groupBarNum1.Left > drawOut.Width * 0.4)
                    groupBarNum1.Left = (Int32)points[0].X - groupBarNum1.Width - 30;
                groupBarNum1.Top = (Int32)points[0].Y + 30;
                groupBarNum4.Left = (Int32)points[1].X + 30;
                groupBarNum4.Top = (Int32)points[1].Y;
            }
            drawOut.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void UpdateOverlayVisibility()
        {         
            // Slot 0 shows the bar labels, slot 1 the rebar grid, slot 2 the result list and slot
            // 3 the group boxes. All slots stay 0 unless the results are solved.
            byte[] flags = new byte[10];
            if (duvar.Sonuclar.solved)
            {
                switch (secilenTip)
                {
                    case WallGen.SekilTuru.Nothing: break;
                    case WallGen.SekilTuru.Geometry: break;
                    case WallGen.SekilTuru.Pressure: break;
                    // The value 2 rather than 1 makes the listOut test below skip, so DrawResults
                    // alone decides the table's visibility for slip circles.
                    case WallGen.SekilTuru.SlipCircle: flags[2] = 2; break;
                    case WallGen.SekilTuru.Reinforcement: flags[0] = 1; flags[3] = 1; break;
                    case WallGen.SekilTuru.Fem: break;
                    default:
                        throw new ArgumentException();
                }
            }
            // Starts at 1, so bar 0 never gets a label. Bars without a section always hide their
            // label.
            for (int index = 1; index < duvar.Sonuclar.bars.Length; index++)
                if (duvar.Sonuclar.bars[index].Section == null)
                    altEtiketler[index].Visible = false;
                else
                {
                    altEtiketler[index].Visible = flags[0] == 1;
                    if (altEtiketler[index].Visible)
                    {
                        // Bar i's label is centred on `vektorler[10+i]`. This requires the last
                        // figure to have produced at least `10 + bars.Length - 1` points.
                        PointF[] points = new PointF[] { vektorler[10+index].ToPointF};
                        drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, points);
                        // The label text is set before centring, so the label is centred at its
                        // new size.
                        XBgoayy4XH(index);
                        altEtiketler[index].Left = (Int32)points[0].X - altEtiketler[index].Width / 2;
                        altEtiketler[index].Top = (Int32)points[0].Y - altEtiketler[index].Height / 2;
                        altEtiketler[index].BringToFront();
                    }
                }
            this.GridDemir.BringToFront();
            this.labKesGer.BringToFront();
            // slot 1 is left at 0 in every branch above, so this line hides the grid and its
            // caption label whenever they are visible.
            if (this.GridDemir.Visible != (flags[1] == 1))
            {
                this.GridDemir.Visible = flags[1] == 1;
                this.labKesGer.Visible = this.GridDemir.Visible;
            }
            if (listOut.Visible != (flags[2] == 1) && flags[2] != 2)
                listOut.Visible = flags[2] == 1;
            if (groupBarNum1.Visible != (flags[3] == 1))
                groupBarNum1.Visible = flags[3] == 1;
            if (groupBarNum4.Visible != (flags[3] == 1))
                groupBarNum4.Visible = flags[3] == 1;
            // The ruler appears only for the pressure figure, and its text is refreshed whenever
            // it is shown.
            this.labCetvel.Visible = secilenTip == WallGen.SekilTuru.Pressure;
            if (labCetvel.Visible)
                UpdateRuler();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void XBgoayy4XH(int index)
        {
            // Builds "ø<diameter> / <spacing × 100>", so a spacing of 0.15 is shown as 15.
            String text = "ø" + duvar.Sonuclar.bars[index].Section.Diameter + " / " +
                  duvar.Sonuclar.bars[index].Section.Spacing() * 100f;
            WallResults.SectionDesign.DesignError result = duvar.CheckSectionReinf(index);
            altEtiketler[index].Text = text;
            // A default (zero-valued) DesignError from CheckSectionReinf counts as a passing
            // section (green); any other value is shown in coral.
            if (result == default(WallResults.SectionDesign.DesignError))
                this.altEtiketler[index].BackColor = Color.GreenYellow;
            else
                this.altEtiketler[index].BackColor = Color.Coral;
            // The final text is "<Mark>:<bar code> --> ø… / …", which is the string assigned above
            // with the prefix added.
            this.altEtiketler[index].Text = Dil.Mark + ":" +
                duvar.Sonuclar.bars[index].Code + " --> " + this.altEtiketler[index].Text;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the coordinate readout, since it belonged to the tab being left.
            this.labXY.Text = " ";
            cizimTabani.Entities.GroupSelect = chkGroupSelect.Checked;
            if (tabControl.SelectedTab == tabPage2)
                DrawWall();
            else if (tabControl.SelectedTab == tabPage4)
                x7Uo3q9Axs(true);
            else if (tabControl.SelectedTab == tabPage1)
                this.OpenGLCont.Draw3D();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void drawOut_NeedReDraw(object sender, EventArgs e)
        {
            // Passes false so a repaint request always redraws, even when the figure type is
            // unchanged.
            DrawResults(false);
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void drawOut_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
                kynowyQDSh(true, e.X, e.Y);
            // `vektor` keeps the raw pixel position. Only the converted copy below is shown, in
            // the user's length units.
            vektor = new Vec2(e.X, e.Y);
            PointF[] points = new PointF[] { new PointF((float)vektor.X, (float)vektor.Y)};
            drawOut.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, points);
            this.labXY.Text = "X: " + Bir.Round4(Units.FromSI(points[0].X, Units.DimensionEnum.Length)) + "   Y: " + Bir.Round4(Units.FromSI(points[0].Y, Units.DimensionEnum.Length));
            this.labXY.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void InputText_TextChanged(object sender, EventArgs e)
        {
            // Redraws the input view before UpdateModel applies the change from the sender
            // control.
            this.DataInpWin.ForceReDraw();
            UpdateModel(sender);
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void labCetvel_MouseDown(object sender, MouseEventArgs e)
        {
            // A 5 px zone at each edge resizes the ruler and the rest of the label drags it;
            // `sayacB` records the mode (−1 left edge, 1 right edge, 0 move). `cizgiNoktalari`
            // holds the reference points that labCetvel_MouseMove needs for that mode.
            if (e.X < 5)
            {
                sayacB = -1;
                cizgiNoktalari[0].X = this.labCetvel.Width;
                cizgiNoktalari[0].Y = this.labCetvel.Height;
                cizgiNoktalari[1].X = e.X;
                cizgiNoktalari[1].Y = e.Y;
            }
            else if (e.X > this.labCetvel.Width - 5)
            {
                sayacB = 1;
                cizgiNoktalari[0].X = this.labCetvel.Width;
                cizgiNoktalari[0].Y = this.labCetvel.Height;
                // Stores the grab point's distance from the right edge, so the edge keeps that
                // offset from the cursor while resizing.
                cizgiNoktalari[1].X = this.labCetvel.Width - e.X;
                cizgiNoktalari[1].Y = this.labCetvel.Height - e.Y;
            }
            else
            {
                sayacB = 0;
                // Stores the grab point inside the label; `[1]` holds the same point in parent
                // coordinates.
                cizgiNoktalari[0].X = e.X;
                cizgiNoktalari[0].Y = e.Y;
                cizgiNoktalari[1].X = this.labCetvel.Left + e.X;
                cizgiNoktalari[1].Y = this.labCetvel.Top + e.Y;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void labCetvel_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor shape matches the zones used by labCetvel_MouseDown.
            if (e.X > this.labCetvel.Width - 5 || e.X < 5)
                this.labCetvel.Cursor = Cursors.SizeWE;
            else
                this.labCetvel.Cursor = Cursors.NoMove2D;
            if(e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            if (sayacB < 0)
            {
                // e.X is relative to the label, which moves as it grows. For example, width 100,
                // grab at 2 and pointer at −8 gives 2 + 8 + 100 = 110. Left is then set so the
                // right edge stays fixed, which puts the pointer back at X = 2 for the next move.
                Int32 w = (Int32)(cizgiNoktalari[1].X - e.X + this.labCetvel.Width);
                // Keeps the ruler at least 20 px wide. Skipping an unchanged width avoids a Resize
                // event, which would run UpdateRuler again.
                if (w < 20 || w == this.labCetvel.Width)
                    return;
                Single right = this.labCetvel.Left + this.labCetvel.Width;
                this.labCetvel.Width = w;
                this.labCetvel.Left = (Int32)(right - this.labCetvel.Width);
            }
            else if (sayacB > 0)
            {
                // Width becomes the pointer position plus the saved edge offset. For example, an
                // offset of 3 with the pointer at 120 gives 123.
                Int32 w = (Int32)(cizgiNoktalari[1].X + e.X);
                if (w < 20 || w == this.labCetvel.Width)
                    return;
                this.labCetvel.Width = w;
            }
            else
            {
                // This works out to Left + (e.X − grab X), which keeps the grab point under the
                // cursor. For example, Left 200, grab 30 and pointer 40 gives Left 210.
                Single x = this.labCetvel.Left + e.X - cizgiNoktalari[1].X;
                Single y = this.labCetvel.Top + e.Y - cizgiNoktalari[1].Y;
                this.labCetvel.Left = (Int32)(cizgiNoktalari[1].X + x - cizgiNoktalari[0].X);
                this.labCetvel.Top = (Int32)(cizgiNoktalari[1].Y + y - cizgiNoktalari[0].Y);
            }
        }        
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void UpdateRuler()
        {
            // The guards need at least five points and positive X and Y factors in `vektorler[0]`;
            // the divisions below would fail on zero.
            if (vektorler == null)
                return;
            if (vektorler.Length < 5)
                return;
            if(vektorler[0].X <= 0)
                return;
            if(vektorler[0].Y <= 0)
                return;
            // Converts the ruler's pixel width through the X factor. For example, a 101 px ruler
            // with X = 2 gives 50 SI length units. Dividing that by the Y factor gives the value
            // shown in force units.
            Double scale = (labCetvel.Width - 1) / vektorler[0].X;
            String lengthText = Bir.Round4(Units.FromSI(scale, Units.DimensionEnum.Length)) + Units.ElementInTxt;
            String ratioText = Bir.Round4(Units.FromSI(scale / vektorler[0].Y, Units.DimensionEnum.Force)) + Units.Forcein;
            this.labXY.Text = ratioText + " / " + lengthText;
            this.labCetvel.Text = ratioText;
            // The length goes on a second line only when the ruler is wider than 70 px.
            if (labCetvel.Width > 70)
                labCetvel.Text += Arayuz.nl + lengthText;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void drawOut_Resize(object sender, EventArgs e)
        {
            // Resets the ruler to 100 px in the top-right corner, with 10 px margins at the top
            // and right. For example, an 800 px canvas gives Left = 690.
            this.labCetvel.Width = 100;
            this.labCetvel.Top = 10;
            this.labCetvel.Left = this.drawOut.Width - this.labCetvel.Width - this.labCetvel.Top;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void labCetvel_Resize(object sender, EventArgs e)
        {
            UpdateRuler();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void radioBarOr_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores events fired while the form is loading (`yukleniyor`), and the unchecked
            // half of each radio switch, so each choice is handled once.
            if (yukleniyor) return;
            RadioButton radio = sender as RadioButton;
            if (radio == null)
                return;
            if (!radio.Checked)
                return;
            // Radios 1–3 keep this default flag of bits 1, 11 and 12 (6146). Radios 4–6 replace it
            // with bit 5 (32), bits 5–6 (96) or bits 5–7 (224).
            Int32 flag = (Int32)(Math.Pow(2, 1) + Math.Pow(2, 11) + Math.Pow(2, 12));            
            if (radioBarOr1.Equals(sender))            
                duvar.KonsCekDonAdet = 1;
            
            else if (radioBarOr2.Equals(sender))
                duvar.KonsCekDonAdet = 2;
            
            else if (radioBarOr3.Equals(sender))
                duvar.KonsCekDonAdet = 3;
            
            else if (radioBarOr4.Equals(sender))
            {
                duvar.KonsBasDonAdet = 1;
                flag = (Int32)Math.Pow(2, 5);
            }
            else if (radioBarOr5.Equals(sender))
            {
                duvar.KonsBasDonAdet = 2;
                flag = (Int32)(Math.Pow(2, 5) + Math.Pow(2, 6));
            }
            else if (radioBarOr6.Equals(sender))
            {
                duvar.KonsBasDonAdet = 3;
                flag = (Int32)(Math.Pow(2, 5) + Math.Pow(2, 6) + Math.Pow(2,7));
            }
            else
                throw new ArgumentException();            
            // Recalculates the sections with the new count and then forces a redraw, because the
            // figure type is unchanged and would otherwise be skipped.
            duvar.KesitHesap((Genel.Arayuz.List2<ResInfo>)null, flag);
            DrawResults(false);                            
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void GridDemir_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void GridDemir_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.GridDemir.SelectedCells.Count == 0)
                return;
            // Relies on the grid's Tag holding the bar index, on the column Tag being a Byte and
            // on the row Tag being numeric text; any other value makes these casts throw.
            Int32 index = (Int32)GridDemir.Tag;
            Byte column = (Byte)GridDemir.SelectedCells[0].OwningColumn.Tag;
            Single ratio = (Single)MyM.SayiYap(GridDemir.SelectedCells[0].OwningRow.Tag.ToString());
            // The row value is divided by 100 before it is passed to SetByUser; for example, 20
            // becomes 0.2.
            ratio /= 100;
            duvar.Sonuclar.bars[index].Section.SetByUser(column, ratio, 0f);
            // Relabels and recolours that bar's label, runs MPyA8YL5a8 for the same bar, and
            // redraws the wall.
            XBgoayy4XH(index);
            MPyA8YL5a8(index);
            this.DrawWall();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void GridDemir_MouseEnter(object sender, EventArgs e)
        {
            mouseAnldi = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void GridDemir_MouseLeave(object sender, EventArgs e)
        {
            mouseAnldi = false;
            // Leaving the grid hides it together with its caption and the result list.
            this.GridDemir.Visible = false;
            this.labKesGer.Visible = false;
            listOut.Visible = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void CadEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.A:
                    // Keyboard shortcuts reuse the button-name commands, so keys and buttons
                    // follow the same path. D and Delete both delete, and Escape resets the tool.
                    this.uAZocrpTIq("butZmAll");
                    break;
                case System.Windows.Forms.Keys.W:
                    uAZocrpTIq("butZmWin");
                    break;
                case System.Windows.Forms.Keys.M:
                    uAZocrpTIq("butCadMove");
                    break;
                case System.Windows.Forms.Keys.D:
                case System.Windows.Forms.Keys.Delete:
                    uAZocrpTIq("butCadDel");
                    break;
                case System.Windows.Forms.Keys.Escape:
                    x7Uo3q9Axs(true);
                    break;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void CadEdit_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Single scale = cizimTabani.CizimOrani;
            // Each wheel notch zooms by 1.3. For example, a scale of 10 becomes 13 when scrolling
            // up and about 7.69 when scrolling down.
            if (e.Delta > 0)
                scale *= 1.3f;
            else
                scale /= 1.3f;
            // The stored point (`sayacD`, `sayacE`) is converted to drawing units before and after
            // rescaling. The visible area is then shifted by the difference so that this point
            // stays in the same place on screen.
            PointF[] before = new PointF[] { new PointF((Single)sayacD, (Single)sayacE) };
            CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, before);
            cizimTabani.SetVisibleArea(CadEdit.g, before[0], scale);
            PointF[] after = new PointF[] { new PointF((Single)sayacD, (Single)sayacE) };
            CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, after);
            cizimTabani.SetVisibleArea(CadEdit.g, after[0].X - before[0].X, after[0].Y - before[0].Y);
            cizimTabani.ToGraphics(CadEdit.g);
            CadEdit.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void x7Uo3q9Axs(Boolean clearSelection)
        {
            // Clearing the selection needs a re-render, because the selection highlight is drawn
            // into the canvas graphics.
            if (clearSelection)
            {
                cizimTabani.SelectAll(false);
                cizimTabani.ToGraphics(CadEdit.g);
            }
            labDrwnHelp.Visible = false;
            // Returns to Idle and restarts the step counter, so any pending move or zoom-window
            // pick is abandoned.
            yardimci = ToolMode.Idle;
            sayacC = 0;            
            this.CadEdit.Refresh();
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        private void butCad_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if(button == null)
                return;
            // Commands come from the button's Name, so button names must match the case labels in
            // uAZocrpTIq exactly.
            uAZocrpTIq(button.Name.ToString());
        }
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
        void uAZocrpTIq(String command)
        {
            // Any new command cancels an unfinished zoom-window pick. Unknown command strings and
            // butCadUndo change nothing else.
            if(yardimci == ToolMode.ZoomWindow1 || yardimci == ToolMode.ZoomWindow2)
                yardimci = ToolMode.Idle;
            switch (command)
            {
                case "butCadMove":
                    if (cizimTabani.Entities.SelectedCount == 0)
                        MessageBox.Show(Dil.Noobjectselectedtomove, 
                            Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        yardimci = ToolMode.Move;
                        // Step 1 of the move tool; the help label asks for the base point.
                        sayacC = 1;                       
                        labDrwnHelp.Text = Dil.MoveSelectbasepoint;
                        labDrwnHelp.Visible = true;
                    }
                    break;
                case "butCadUndo":
                    break;
                case "butCadDel":
                    if (cizimTabani.Entities.SelectedCount == 0)
                        MessageBox.Show(Dil.Noobjectselectedtodelete, 
                            Dil.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        cizimTabani.Entities.SelectedDelete();
                        // Deleting also clears the selection, re-renders the canvas and resets the
                        // tool.
                        x7Uo3q9Axs(true);
                    }
                    break;
                case "butZmWin":
                    yardimci = ToolMode.ZoomWindow1;                
                    labDrwnHelp.Text = Dil.ZoomWindowSelectFirstPoint;                
                    labDrwnHelp.Visible = true;
                    break;
                case "butZmAll":
                    // Records the drawing position of the bottom-left pixel (0, Height) and the
                    // visible size before and after fitting the whole drawing. ZoomAnimation
                    // receives both views so it can move from one to the other.
                    PointF[] oldCorner = new PointF[] { new PointF(0, CadEdit.Height) };
                    CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, oldCorner);
                    Single oldWidth = CadEdit.g.VisibleClipBounds.Width;
                    Single oldHeight = CadEdit.g.VisibleClipBounds.Height;
                    cizimTabani.SetVisibleArea(CadEdit.g);
                    PointF[] newCorner = new PointF[] { new PointF(0, CadEdit.Height) };
                    CadEdit.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Page, newCorner);
                    Single newWidth = CadEdit.g.VisibleClipBounds.Width;
                    Single newHeight = CadEdit.g.VisibleClipBounds.Height;
                    ZoomAnimation(oldCorner[0].X, oldCorner[0].Y, oldWidth, oldHeight, newCorner[0].X, newCorner[0].Y, 
                        newWidth, newHeight);
                    break;
            }
        }                                
    }
}

/*
 * Searches for a cheaper retaining-wall design by varying one pair of geometric values at a time
 * over a 9×9 grid around a base design, analysing each new combination on a working wall and
 * showing costs in a grid and the chosen variant in a 3D view. Every analysed combination is
 * cached as a Design in `designs`, and `resultIndex` maps grid cells to entries in that list.
 * Optimize fills the grid and picks the cheapest solved and adequate cell; FillGrid or the
 * automatic loop then turns that into `selectedCell`, which the buttons use as their base design.
 * Clicking a cell applies its design to `workWall` and rebuilds the model. Assigning writes the
 * selected design back to the original wall, and closing the form refreshes the owner form.
 */
#pragma warning disable 109
namespace Istinat {
    public partial class FOptimize : System.Windows.Forms.Form {
        /// <summary>
        /// Selects which pair of wall values Optimize varies: FoundationWidth varies a3 (rows) and
        /// Lt (columns), Key varies a4 and Hd, WallThickness varies dp1 and dp2, and
        /// FoundationThickness varies dt and Ho.
        /// </summary>
        private enum OptimizationType {
            FoundationWidth = 0,
            Key = 1,
            WallThickness = 2,
            FoundationThickness = 3
        }
        /// <summary>
        /// Snapshot of one analysed wall: the eight geometry values that Optimize varies, plus the
        /// cost and the two check flags read from the analysis results. Only the eight geometry
        /// values identify a design for caching; cost and flags are carried along.
        /// </summary>
        private struct Design {
            internal bool IsSufficient;
            internal bool IsSolved;
            internal double Cost;
            internal double A4;
            internal double Hd;
            internal double A3;
            internal double Lt;
            internal double Dp1;
            internal double Dp2;
            internal double Dt;
            internal double Ho;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Design(WallCons wall) {
                this.Cost = global::Istinat.FOptimize.Design.CalculateCost(wall);
                this.IsSufficient = wall.Sonuclar.adequacy.IsAdequate();
                this.IsSolved = wall.Sonuclar.solved;
                this.A4 = wall.a4;
                this.Hd = wall.Hd;
                this.A3 = wall.a3;
                this.Lt = wall.Lt;
                this.Dp1 = wall.dp1;
                this.Dp2 = wall.dp2;
                this.Dt = wall.dt;
                this.Ho = wall.Ho;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool Matches(WallCons wall) {
                if (this.A4 != wall.a4) {
                    return false;
                }
                if (this.Hd != wall.Hd) {
                    return false;
                }
                if (this.A3 != wall.a3) {
                    return false;
                }
                if (this.Lt != wall.Lt) {
                    return false;
                }
                if (this.Dp1 != wall.dp1) {
                    return false;
                }
                if (this.Dp2 != wall.dp2) {
                    return false;
                }
                if (this.Dt != wall.dt) {
                    return false;
                }
                if (this.Ho != wall.Ho) {
                    return false;
                }
                return true;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ApplyTo(WallCons wall) {
                wall.a4 = this.A4;
                wall.Hd = this.Hd;
                wall.a3 = this.A3;
                wall.Lt = this.Lt;
                wall.dp1 = this.Dp1;
                wall.dp2 = this.Dp2;
                wall.dt = this.Dt;
                wall.Ho = this.Ho;
                wall.Analiz(null);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static double CalculateCost(WallGen wall) {
                return global::System.Math.Round((double)((wall.IsMiktari.TopDemAgir() * global::Istinat.Metraj.FiyatDemirKg + wall.IsMiktari.Beton * global::Istinat.Metraj.FiyatBetonM3) + wall.IsMiktari.Kalip * global::Istinat.Metraj.FiyatKalipM2));
            }
        }
        private WallCons myWall;
        private WallCons workWall;
        private System.Windows.Forms.Form ownerForm;
        /// <summary>
        /// Grid cell to index in `designs`; -1 marks a cell whose row or column value was out of
        /// range or skipped by the thickness rule.
        /// </summary>
        private int[,] resultIndex;
        /// <summary>
        /// Row k holds the k-th trial value of the first parameter in column 0 (grid rows) and of
        /// the second parameter in column 1 (grid columns). Row 4 is the base design, and -1 marks
        /// a value outside the allowed range.
        /// </summary>
        private double[,] stepValues;
        /// <summary>
        /// Row and column of the cheapest solved and adequate cell from the last Optimize; [0] is
        /// -1 when there is none, and [1] is then left unchanged.
        /// </summary>
        private int[] bestCell;
        /// <summary>
        /// Starts at {0,0}. Because `resultIndex` starts all zero, the first TryGetSelectedDesign
        /// yields index 0, the original wall.
        /// </summary>
        private int[] selectedCell;
        private int geomPointCount;
        /// <summary>
        /// Geometry buffers that BuildModel creates and glControl1_DrawModel renders; the draw
        /// handler skips any list that is still null.
        /// </summary>
        private System.Collections.Generic.List<Genel.Tools3D.GLBuff3> faceTriangles;
        private System.Collections.Generic.List<Genel.Tools3D.GLBuff3> heavyTriangles;
        private System.Collections.Generic.List<Genel.Tools3D.GLBuff4> edgeQuads;
        private System.Collections.Generic.List<Genel.Tools3D.GLBuff4> heavyQuads;
        private System.Collections.Generic.List<Genel.Tools3D.GLBuff4> groundQuads;
        /// <summary>
        /// Result of FIsAgir.BuildStressGeometry; chooses the colour of the heavy geometry when
        /// drawing.
        /// </summary>
        internal bool heavyCheckOk;
        /// <summary>
        /// Entries are only appended, never removed, so every index stored in `resultIndex` stays
        /// valid across later Optimize calls. Entry 0 is the wall passed to the constructor.
        /// </summary>
        private System.Collections.Generic.List<global::Istinat.FOptimize.Design> designs;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FOptimize(WallCons MyWall, System.Windows.Forms.Form MyForm) {
            this.resultIndex = new int[9, 9];
            this.stepValues = new double[9, 2];
            this.bestCell = new int[2];
            this.selectedCell = new int[2];
            this.designs = new System.Collections.Generic.List<global::Istinat.FOptimize.Design>();
            this.InitializeComponent();
            this.myWall = MyWall;
            this.ownerForm = MyForm;
            this.designs.Add(new global::Istinat.FOptimize.Design(MyWall));
            this.geomPointCount = MyWall.GeomPnts.Length;
            this.workWall = ((WallCons)MyWall.Colone());
            this.workWall.Analiz(null);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FOptimize_Load(object sender, System.EventArgs e) {
            this.glControl1.GLProp.BackColAlt = global::Istinat.FAyarlar.BisqueRenk();
            this.glControl1.GLProp.BackColUst = global::Istinat.FAyarlar.AcikMaviRenk();
            this.glControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControl1.ColorUcs = Genel.GLControl2.UCSTypes.Color;
            this.glControl1.AnimZoom = false;
            System.Windows.Forms.Application.DoEvents();
            this.glControl1.Focus();
            this.BuildModel();
            this.glControl1.SetView(Genel.GLProperties.CamPosDfn.Special1, true);
            this.glControl1.AnimZoom = global::Istinat.Properties.Settings.Default.UseAnimations;
            this.glControl1.DrawCube = global::Istinat.Properties.Settings.Default.CevKupGos;
            this.glControl1.Draw3D();
            this.ApplyLanguage();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyLanguage() {
            if (global::Genel.Arayuz.DilGenel.DilNo == 1) {
                this.Text = "Optimizasyon Aracı";
                this.butAssgn.Text = "Duvara ata";
                this.butOptAll.Text = "Otomatik Optm.";
                this.butOptDis.Text = "Diş optimizasyonu";
                this.butOptFndTck.Text = "Temel yüksekliği";
                this.butOptFound.Text = "Temel Genişliği";
                this.butOptWall.Text = "Perede kalınlığı";
                this.checkFndTck.Text = "Temel kal ≥ Perde kal.";
                this.chkOptTypDemir.Text = "Donatı";
                this.chkOptTypDis.Text = "Diş optimizasyonu";
                this.chkOptTypFndTck.Text = "Temel yüksekliği";
                this.chkOptTypLen.Text = "Temel Genişliği";
                this.chkOptTypWallThc.Text = "Perede kalınlığı";
                this.groupAutoOpt.Text = "Otomatik Optimizasyon";
                this.groupMAnOpt.Text = "Manuel optimizasyon";
                this.labClcOnVal.Text = "Detayları görmek/atamak için değerleri tıklayın.(-1):Değer minimumdan küçük veya maximumdan büyük";
                this.labDiff.Text = "Fark";
                this.labIns.Text = "Yetersiz";
                this.labLeg.Text = "Renkler:";
                this.labMstEc.Text = "En ekonomik";
                this.labNotSolve.Text = "Çözülemedi";
                this.labOK.Text = "Tamam";
                this.labSolved.Text = "Denendi";
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butOptFound_Click(object sender, System.EventArgs e) {
            int index = 0;
            this.TryGetSelectedDesign(ref index);
            this.Optimize(index, FOptimize.OptimizationType.FoundationWidth, global::Genel.MyM.SayiYap(this.txtOptLt), global::Genel.MyM.SayiYap(this.txtOpta3), global::Genel.MyM.SayiYap(this.txtLenOpMin), global::Genel.MyM.SayiYap(this.txtLenOpMax), true);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butOptDis_Click(object sender, System.EventArgs e) {
            int index = 0;
            this.TryGetSelectedDesign(ref index);
            this.Optimize(index, FOptimize.OptimizationType.Key, global::Genel.MyM.SayiYap(this.txtOpta4), global::Genel.MyM.SayiYap(this.txtOptHd), global::Genel.MyM.SayiYap(this.txtKeyOpMin), global::Genel.MyM.SayiYap(this.txtKeyOpMax), true);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butOptWall_Click(object sender, System.EventArgs e) {
            int index = 0;
            this.TryGetSelectedDesign(ref index);
            // Both dp1 and dp2 use the same step box, so the two axes move by equal amounts.
            this.Optimize(index, FOptimize.OptimizationType.WallThickness, global::Genel.MyM.SayiYap(this.txtOptdp), global::Genel.MyM.SayiYap(this.txtOptdp), global::Genel.MyM.SayiYap(this.txtWllOpMin), global::Genel.MyM.SayiYap(this.txtWllOpMax), true);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butOptFndTck_Click(object sender, System.EventArgs e) {
            int index = 0;
            this.TryGetSelectedDesign(ref index);
            // dt and Ho likewise share one step box.
            this.Optimize(index, FOptimize.OptimizationType.FoundationThickness, global::Genel.MyM.SayiYap(this.txtOptDt), global::Genel.MyM.SayiYap(this.txtOptDt), global::Genel.MyM.SayiYap(this.txtFndOpMin), global::Genel.MyM.SayiYap(this.txtFndOpMax), true);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool TryGetSelectedDesign(ref int index) {
            if (this.selectedCell[0] > -1 && this.selectedCell[1] > -1 && this.resultIndex[this.selectedCell[0], this.selectedCell[1]] > -1) {
                index = this.resultIndex[this.selectedCell[0], this.selectedCell[1]];
                return true;
            }
            return false;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butOptAll_Click(object sender, System.EventArgs e) {
	        // With no mode checked there is nothing to vary, so a message is shown and the search
	        // does not start.
	        if (!this.chkOptTypLen.Checked && !this.chkOptTypWallThc.Checked && !this.chkOptTypDis.Checked && !this.chkOptTypFndTck.Checked) {
                global::Genel.DialogBox.MessageBox((object)global::Istinat.Dil.Nooptimizationselected);
                return;
            }
	        global::Genel.DialogBox waitBox = new global::Genel.DialogBox(new global::Genel.DialogBox.DialogBilgi(global::Genel.DialogBox.DialogTip.Yukleme, ""));
            waitBox.Show(this);
            this.Enabled = false;
            // The form is disabled and pending messages are processed so the wait box is shown
            // before the long loop blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();
	        double step = 1.0;
	        int current = 0;
	        this.TryGetSelectedDesign(ref current);
	        int start = current;
	        // Cache size before the search; the difference afterwards is the number of newly
	        // analysed designs reported as tries.
	        int tries = this.designs.Count;
	        int elapsed = global::System.Environment.TickCount;
	        bool found = false;
	        for (int pass = 5000; pass > -1; pass--) {
		        // Decided at the start of the pass, so the pass that starts with a step below 0.05
		        // still runs in full before the loop breaks.
		        bool last = pass == 0 || step < 0.05;
		        int countBefore = this.designs.Count;
		        if (this.chkOptTypLen.Checked) {
			        // The grid is shown only in the last pass, and only by the last checked mode
			        // in the fixed order width, key, wall, foundation thickness, so it displays
			        // the final neighbourhood once.
			        this.Optimize(current, FOptimize.OptimizationType.FoundationWidth, step, step, global::Genel.MyM.SayiYap(this.txtLenOpMin), global::Genel.MyM.SayiYap(this.txtLenOpMax), last && !this.chkOptTypDis.Checked && !this.chkOptTypWallThc.Checked && !this.chkOptTypFndTck.Checked);
			        // Without the grid, Optimize copies `bestCell` into `selectedCell`, so row >
			        // -1 means at least one solved and adequate variant exists.
			        if (this.selectedCell[0] > -1)
				        found = true;
			        // If no adequate cell was found, `selectedCell[0]` is -1 and `current` keeps
			        // the previous base.
			        this.TryGetSelectedDesign(ref current);
			        System.Windows.Forms.Application.DoEvents();
		        }
		        if (this.chkOptTypDis.Checked) {
			        this.Optimize(current, FOptimize.OptimizationType.Key, step, step, global::Genel.MyM.SayiYap(this.txtKeyOpMin), global::Genel.MyM.SayiYap(this.txtKeyOpMax), last && !this.chkOptTypWallThc.Checked && !this.chkOptTypFndTck.Checked);
			        if (this.selectedCell[0] > -1)
				        found = true;
			        this.TryGetSelectedDesign(ref current);
			        System.Windows.Forms.Application.DoEvents();
		        }
		        if (this.chkOptTypWallThc.Checked) {
			        this.Optimize(current, FOptimize.OptimizationType.WallThickness, step, step, global::Genel.MyM.SayiYap(this.txtWllOpMin), global::Genel.MyM.SayiYap(this.txtWllOpMax), last && !this.chkOptTypFndTck.Checked);
			        if (this.selectedCell[0] > -1)
				        found = true;
			        this.TryGetSelectedDesign(ref current);
			        System.Windows.Forms.Application.DoEvents();
		        }
		        if (this.chkOptTypFndTck.Checked) {
			        this.Optimize(current, FOptimize.OptimizationType.FoundationThickness, step, step, global::Genel.MyM.SayiYap(this.txtFndOpMin), global::Genel.MyM.SayiYap(this.txtFndOpMax), last);
			        if (this.selectedCell[0] > -1)
				        found = true;
			        this.TryGetSelectedDesign(ref current);
			        System.Windows.Forms.Application.DoEvents();
		        }
		        if (last)
			        break;
		        // Compares the cache size before and after the pass; if it did not grow, the
		        // neighbourhood at this step was already fully explored.
		        if (countBefore == this.designs.Count)
			        step /= 2.0;
	        }
            waitBox.Close();
            this.BuildModel();
            this.glControl1.Draw3D();
            this.Enabled = true;
            this.Focus();
	        // TickCount differences are in milliseconds; the message shows whole seconds by
	        // integer division.
	        elapsed = global::System.Environment.TickCount - elapsed;
	        tries = this.designs.Count - tries;
	        if (!found) {
                global::Genel.DialogBox.MessageBox(global::Istinat.Dil.CannotmakeoptimizationPleasetrytosucceedthenecessarychecksbeforeoptimization,global::Istinat.Dil.Result);
		        return;
	        }
	        // A different index means the search moved to another cached design, so the old and
	        // new costs are both reported.
	        if (current != start) {
                global::Genel.DialogBox.MessageBox(global::Istinat.Dil.Numberoftries + tries + " (" + (elapsed / 1000) + "s)" + global::Genel.Arayuz.nl + global::Istinat.Dil.Oldcost + " " + this.designs[start].Cost + ", "  + global::Istinat.Dil.newcost + this.designs[current].Cost, "Optimize");
		        return;
	        }
            global::Genel.DialogBox.MessageBox(global::Istinat.Dil.Cannotfindmoreeconomicdesign,global::Istinat.Dil.Result);
            return;
	
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Optimize(int baseIndex, FOptimize.OptimizationType type, double step1, double step2, double min, double max, bool showGrid) {
	        switch (type) {
	        case FOptimize.OptimizationType.FoundationWidth:
                // Row 4 is the centre: the base design's own pair of values.
                this.stepValues[4, 0] = this.designs[baseIndex].A3;
                this.stepValues[4, 1] = this.designs[baseIndex].Lt;
		        break;
	        case FOptimize.OptimizationType.Key:
                this.stepValues[4, 0] = this.designs[baseIndex].A4;
                this.stepValues[4, 1] = this.designs[baseIndex].Hd;
		        break;
	        case FOptimize.OptimizationType.WallThickness:
                this.stepValues[4, 0] = this.designs[baseIndex].Dp1;
                this.stepValues[4, 1] = this.designs[baseIndex].Dp2;
		        break;
	        case FOptimize.OptimizationType.FoundationThickness:
                this.stepValues[4, 0] = this.designs[baseIndex].Dt;
                this.stepValues[4, 1] = this.designs[baseIndex].Ho;
		        break;
	        }
	        for (int up = 5; up < 9; up++) {
                this.stepValues[up, 0] = this.stepValues[up - 1, 0] + step1;
                this.stepValues[up, 1] = this.stepValues[up - 1, 1] + step2;
	        }
	        // Values below the centre step down. Only the first value to cross below zero is set
	        // to exactly 0; later ones stay negative. Example: base 1.2, step 0.5 gives 0.7, 0.2,
	        // then -0.3 becomes 0.0, then -0.5 stays.
	        for (int down = 3; down > -1; down--) {
		        this.stepValues[down, 0] = this.stepValues[down + 1, 0] - step1;
		        if (this.stepValues[down, 0] < 0.0 && this.stepValues[down + 1, 0] > 0.0)
			        this.stepValues[down, 0] = 0.0;
		        this.stepValues[down, 1] = this.stepValues[down + 1, 1] - step2;
		        if (this.stepValues[down, 1] < 0.0 && this.stepValues[down + 1, 1] > 0.0)
			        this.stepValues[down, 1] = 0.0;
	        }
	        // Values outside [min, max] become -1. Continuing the example with min 0.3, rows 0 to
	        // 2 (0.0, 0.2 and the row below) are marked -1, as are rows above the centre that
	        // exceed max.
	        for (int k = 0; k < 9; k++) {
		        if (this.stepValues[k, 0] < min)
			        this.stepValues[k, 0] = -1.0;
		        if (this.stepValues[k, 1] < min)
			        this.stepValues[k, 1] = -1.0;
		        if (this.stepValues[k, 0] > max)
			        this.stepValues[k, 0] = -1.0;
		        if (this.stepValues[k, 1] > max)
			        this.stepValues[k, 1] = -1.0;
	        }
	        // Resets `workWall` to the base so every value that is not being varied comes from the
	        // base design.
	        this.designs[baseIndex].ApplyTo(this.workWall);
	        for (int row = 0; row < 9; row++) {
		        // Negative entries are out of range, so the whole row is marked -1 without any
		        // analysis.
		        if (this.stepValues[row, 0] >= 0.0) {
			        switch (type) {
			        case FOptimize.OptimizationType.FoundationWidth:
                        this.workWall.a3 = this.stepValues[row, 0];
				        break;
			        case FOptimize.OptimizationType.Key:
				        this.workWall.a4 = this.stepValues[row, 0];
				        break;
			        case FOptimize.OptimizationType.WallThickness:
				        this.workWall.dp1 = this.stepValues[row, 0];
				        break;
			        case FOptimize.OptimizationType.FoundationThickness:
				        this.workWall.dt = this.stepValues[row, 0];
				        break;
			        }
			        for (int col = 0; col < 9; col++) {
				        if (this.stepValues[col, 1] >= 0.0) {
					        switch (type) {
					        case FOptimize.OptimizationType.FoundationWidth:
						        this.workWall.Lt = this.stepValues[col, 1];
						        break;
					        case FOptimize.OptimizationType.Key:
						        this.workWall.Hd = this.stepValues[col, 1];
						        break;
					        case FOptimize.OptimizationType.WallThickness:
						        this.workWall.dp2 = this.stepValues[col, 1];
						        break;
					        case FOptimize.OptimizationType.FoundationThickness:
						        this.workWall.Ho = this.stepValues[col, 1];
						        // With checkFndTck checked, a combination where Ho + dt is less
						        // than dp2 is marked -1 and not analysed; `continue` moves on to
						        // the next column.
						        if (this.checkFndTck.Checked && this.workWall.Ho + this.workWall.dt < this.workWall.dp2) {
							        this.resultIndex[row, col] = -1;
							        continue;
						        }
						        break;
					        }
					        int designIndex;
                            // Only combinations not already in the cache run Analiz; a match
                            // reuses the existing entry's cost and flags.
                            if ((designIndex = this.FindDesign()) == -1) {
                                this.workWall.Analiz(null);
						        this.designs.Add(new FOptimize.Design(this.workWall));
						        designIndex = this.designs.Count - 1;
					        }
					        this.resultIndex[row, col] = designIndex;
				        }
				        else {
					        this.resultIndex[row, col] = -1;
				        }
			        }
		        }
		        else {
			        for (int col = 0; col < 9; col++) {
				        this.resultIndex[row, col] = -1;
			        }
		        }
	        }
            // Puts `workWall` back to the base, so it no longer holds the last tried combination.
            this.designs[baseIndex].ApplyTo(this.workWall);
	        // Row-major scan; a later cell replaces the best only when it is strictly cheaper, so
	        // among equal costs the first cell found wins.
	        this.bestCell[0] = -1;
	        for (int row = 0; row < 9; row++) {
		        for (int col = 0; col < 9; col++) {
			        if (this.resultIndex[row, col] >= 0 && this.designs[this.resultIndex[row, col]].IsSolved && this.designs[this.resultIndex[row, col]].IsSufficient)
				        if (this.bestCell[0] == -1) {
					        this.bestCell[0] = row;
					        this.bestCell[1] = col;
				        }
				        else if (this.designs[this.resultIndex[this.bestCell[0], this.bestCell[1]]].Cost > this.designs[this.resultIndex[row, col]].Cost) {
						        this.bestCell[0] = row;
						        this.bestCell[1] = col;
					        }
		        }
	        }
            // With the grid, FillGrid also selects the best cell; without it, the best cell is
            // copied into the selection directly, and that may be -1.
            if (showGrid) {
                this.FillGrid();
                return;
            }
	        this.selectedCell[0] = this.bestCell[0];
	        this.selectedCell[1] = this.bestCell[1];
	
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillGrid() {
            this.GridOptim.Rows.Clear();
            this.GridOptim.Columns.Clear();
	        for (int col = 0; col < 9; col++) {
		        int columnIndex = this.GridOptim.Columns.Add(col.ToString(), global::System.Math.Round(this.stepValues[col, 1], 2).ToString());
                this.GridOptim.Columns[columnIndex].Width = 40;
	        }
	        for (int row = 0; row < 9; row++) {
		        int rowIndex = this.GridOptim.Rows.Add();
                this.GridOptim.Rows[rowIndex].HeaderCell.Value = global::System.Math.Round(this.stepValues[row, 0], 2).ToString();
		        for (int col = 0; col < 9; col++) {
			        // "*" marks a skipped or out-of-range cell, "-" a design whose analysis did
			        // not solve, and a number is the cost of a solved design.
			        if (this.resultIndex[row, col] < 0) {
                        this.GridOptim.Rows[row].Cells[col].Value = "*";
                        this.GridOptim.Rows[row].Cells[col].Style.BackColor = this.labNotSolve.BackColor;
			        }
			        else if (this.designs[this.resultIndex[row, col]].IsSolved) {
				        if (this.designs[this.resultIndex[row, col]].IsSufficient) {
                            this.GridOptim.Rows[row].Cells[col].Style.BackColor = this.labOK.BackColor;
				        }
                        else {
                            this.GridOptim.Rows[row].Cells[col].Style.BackColor = this.labIns.BackColor;
                        }
                        this.GridOptim.Rows[row].Cells[col].Value = this.designs[this.resultIndex[row, col]].Cost;
			        }
                    else {
                        this.GridOptim.Rows[row].Cells[col].Value = "-";
                        this.GridOptim.Rows[row].Cells[col].Style.BackColor = this.labNotSolve.BackColor;
		        }
	        }
	        }
            // Highlights the cheapest cell, selects it and runs the click handler directly, so its
            // cost and 3D model show without a user click.
            if (this.bestCell[0] > -1)
        {
            this.GridOptim.Rows[this.bestCell[0]].Cells[this.bestCell[1]].Style.BackColor = this.labMstEc.BackColor;
            this.GridOptim.Rows[this.bestCell[0]].Cells[this.bestCell[1]].Selected = true;
            this.selectedCell[0] = this.bestCell[0];
            this.selectedCell[1] = this.bestCell[1];
            // The DataGridViewCellMouseEventArgs constructor takes the column index first, then
            // the row.
            this.GridOptim_CellMouseUp(null, new System.Windows.Forms.DataGridViewCellMouseEventArgs(this.bestCell[1], this.bestCell[0], 0, 0, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0)));
            }
	
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FindDesign() {
	        for (int i = this.designs.Count - 1; i > -1; i--) {
		        if (this.designs[i].Matches(this.workWall))
			        return i;
	        }
	        return -1;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridOptim_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e) {
            this.listWarn.Items.Clear();
            System.Windows.Forms.DataGridViewCell cell = this.GridOptim.SelectedCells[0];
            if (cell != null) {
                this.selectedCell[0] = e.RowIndex;
                this.selectedCell[1] = e.ColumnIndex;
                int index = 0;
                this.TryGetSelectedDesign(ref index);
                this.listWarn.Items.Add(global::Istinat.Dil.Cost + ": " + this.designs[index].Cost + " " + global::Istinat.Metraj.Doviz);
                // ApplyTo re-analyses `workWall`, so the model and the heavy geometry reflect this
                // design's results.
                this.designs[index].ApplyTo(this.workWall);
                bool animZoom = this.glControl1.AnimZoom;
                // Animation is suspended so the ZoomAll inside BuildModel jumps straight to the
                // new model; the previous setting is then restored.
                this.glControl1.AnimZoom = false;
                this.BuildModel();
                this.glControl1.AnimZoom = animZoom;
                this.glControl1.Refresh();
            }


        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildModel() {
	        System.Drawing.PointF[] points = this.workWall.CalculateGeomPoints();
	        // The outline uses points 0 through GeomNoktaSayisi inclusive, hence one more than
	        // that count.
	        int lastIndex = this.workWall.GeomNoktaSayisi;
	        int count = lastIndex + 1;
            Genel.Vec2[] outline = new Genel.Vec2[count];
	        for (int i = 0; i < count; i++) {
                outline[i] = new Genel.Vec2(points[i]);
	        }
	        System.Collections.Generic.List<Genel.Vec2> mesh;
	        bool meshed = global::Istinat.EskiGenel.GraphMesh(outline, out mesh);
	        if (meshed) {
                double halfWidth = this.workWall.DUVARGEN / 2.0;
                this.groundQuads = new System.Collections.Generic.List<Genel.Tools3D.GLBuff4>();
                this.faceTriangles = new System.Collections.Generic.List<Genel.Tools3D.GLBuff3>();
                this.edgeQuads = new System.Collections.Generic.List<Genel.Tools3D.GLBuff4>();
                // Fixed indices 24, 25, 18 and 19 are read, so the point array must hold at least
                // 26 points. The second quad starts 0.3 to the left of point 18.
                this.groundQuads.Add(new Genel.Tools3D.GLBuff4(new Genel.Vec3((double)points[24].X, -halfWidth, (double)points[24].Y), new Genel.Vec3((double)points[25].X, -halfWidth, (double)points[25].Y), new Genel.Vec3((double)points[25].X,halfWidth, (double)points[25].Y), new Genel.Vec3((double)points[24].X, halfWidth, (double)points[24].Y)));
                this.groundQuads.Add(new Genel.Tools3D.GLBuff4(new Genel.Vec3((double)points[18].X - 0.3, -halfWidth, (double)points[18].Y), new Genel.Vec3((double)points[19].X, -halfWidth, (double)points[19].Y), new Genel.Vec3((double)points[19].X, halfWidth, (double)points[19].Y), new Genel.Vec3((double)points[18].X - 0.3, halfWidth, (double)points[18].Y)));
	            for (int i = 0; i < mesh.Count; i += 3) {
			        this.faceTriangles.Add(new Genel.Tools3D.GLBuff3(new Genel.Vec3((double)mesh[i].X, halfWidth, (double)mesh[i].Y), new Genel.Vec3((double)mesh[i + 1].X, halfWidth, (double)mesh[i + 1].Y), new Genel.Vec3((double)mesh[i + 2].X, halfWidth, (double)mesh[i + 2].Y)));
		        }
                // Copies each front-face triangle to the opposite face by shifting y by the full
                // depth; the loop runs backwards over a list it is appending to, so only the
                // original triangles are copied.
                Genel.Vec3 offset = new Genel.Vec3(0.0, -2.0 * halfWidth, 0.0);
	            for (int i = this.faceTriangles.Count - 1; i > -1; i--) {
                    this.faceTriangles.Add(this.faceTriangles[i].Copy(offset, true));
		        }
	            for (int i = 0; i < lastIndex; i++) {
                    this.edgeQuads.Add(new Genel.Tools3D.GLBuff4(new Genel.Vec3((double)points[i].X, -halfWidth, (double)points[i].Y), new Genel.Vec3((double)points[i + 1].X, -halfWidth, (double)points[i + 1].Y), new Genel.Vec3((double)points[i + 1].X, halfWidth, (double)points[i + 1].Y), new Genel.Vec3((double)points[i].X, halfWidth, (double)points[i].Y)));
		        }
                // Closing quad from the last outline point back to point 0.
                this.edgeQuads.Add(new Genel.Tools3D.GLBuff4(new Genel.Vec3((double)points[lastIndex].X, -halfWidth, (double)points[lastIndex].Y), new Genel.Vec3((double)points[0].X, -halfWidth, (double)points[0].Y), new Genel.Vec3((double)points[0].X, halfWidth, (double)points[0].Y), new Genel.Vec3((double)points[lastIndex].X, halfWidth, (double)points[lastIndex].Y)));
	            if (this.workWall.Sonuclar.solved) {
                    // Built only for a solved wall; otherwise the heavy lists keep whatever an
                    // earlier call produced.
                    this.heavyCheckOk = global::Istinat.FIsAgir.BuildStressGeometry(this.workWall, new Genel.Vec2(points[1]), new Genel.Vec2(points[6]), points[3].Y - points[2].Y, halfWidth, out this.heavyTriangles, out this.heavyQuads);
		        }
		        // The view box is built from the side quads, heavy geometry and extra quads; the
		        // face triangles lie within the side quads' extent.
		        Genel.Tools3D.WorkVolume volume = new Genel.Tools3D.WorkVolume();
                volume.Add(this.edgeQuads);
                volume.Add(this.heavyTriangles);
                volume.Add(this.groundQuads);
                this.glControl1.GLProp.v.ChangeObjBox(volume.WrkVlm);
                this.glControl1.ZoomAll(true);
	        }
	
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void glControl1_DrawModel(object sender, System.EventArgs e) {
            Genel.GLProperties glProp = this.glControl1.GLProp;
	        System.Drawing.Color bodyColor = System.Drawing.Color.Silver;
	        System.Drawing.Color heavyColor = this.heavyCheckOk ? System.Drawing.Color.GreenYellow : System.Drawing.Color.OrangeRed;
	        System.Drawing.Color lineColor = System.Drawing.Color.Gray;
            // The fourth byte, 105 of 255, is the alpha used when blending the two extra quads.
            byte[] groundColor = new byte[4] { 100, 160, 250, 105 };
            this.glControl1.MakeCurrent();
	        // Polygon offset pushes filled faces back in depth so the gray wireframe lines over
	        // the side quads show on top of them.
	        OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.PolygonOffsetFill);
	        OpenTK.Graphics.OpenGL.GL.PolygonOffset(4.0E-001f, 1.0f);
	        if (this.faceTriangles != null) {
		        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
		        foreach (Genel.Tools3D.GLBuff3 triangle in this.faceTriangles) {
			        OpenTK.Graphics.OpenGL.GL.Color3(triangle.LightCol(bodyColor, glProp));
			        triangle.CallGLVertex();
		        }
		        OpenTK.Graphics.OpenGL.GL.End();
	        }
	        if (this.edgeQuads != null) {
		        OpenTK.Graphics.OpenGL.GL.Color3(lineColor);
		        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
		        foreach (Genel.Tools3D.GLBuff4 quad in this.edgeQuads) {
                    quad.CallGLVertexWireFrame();
		        }
		        OpenTK.Graphics.OpenGL.GL.End();
		        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
		        foreach (Genel.Tools3D.GLBuff4 quad in this.edgeQuads) {
			        OpenTK.Graphics.OpenGL.GL.Color3(quad.LightCol(bodyColor, glProp));
                    quad.CallGLVertex();
		        }
		        OpenTK.Graphics.OpenGL.GL.End();
	        }
	        if (this.heavyTriangles != null) {
		        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
		        foreach (Genel.Tools3D.GLBuff3 triangle in this.heavyTriangles) {
			        OpenTK.Graphics.OpenGL.GL.Color3(triangle.LightCol(heavyColor, glProp));
			        triangle.CallGLVertex();
		        }
		        OpenTK.Graphics.OpenGL.GL.End();
	        }
	        if (this.groundQuads != null) {
		        OpenTK.Graphics.OpenGL.GL.Color4(groundColor);
		        OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
		        OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
		        foreach (Genel.Tools3D.GLBuff4 quad in this.groundQuads) {
                    quad.CallGLVertex();
		        }
		        OpenTK.Graphics.OpenGL.GL.End();
		        OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
	        }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void butAssgn_Click(object sender, System.EventArgs e) {
            int index = 0;
            this.TryGetSelectedDesign(ref index);
            this.designs[index].ApplyTo(this.myWall);
            this.Close();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FOptimize_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            FIsKonsol mainForm = (FIsKonsol)this.ownerForm;
            bool animZoom = mainForm.OpenGLCont.AnimZoom;
            mainForm.OpenGLCont.AnimZoom = false;
            mainForm.WallKoordinatDegisti2(true, true);
            mainForm.OpenGLCont.AnimZoom = animZoom;
            this.myWall.SendEvent(this.myWall);
            this.glControl1.Dispose();
        }
    }
}
#pragma warning restore 109

#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Istinat
{
    public partial class FKuyuTemel : Form
    {
        #region Çizim
private void sectionDrawing_Paint(object sender, EventArgs e){
    Graphics g = sectionDrawing.g;
    float width = g.VisibleClipBounds.Width, height = g.VisibleClipBounds.Height;

    Brush FillQ = new TextureBrush(Properties.Resources.ConcreteTexture()),
	FillElv = new TextureBrush(Properties.Resources.BackfillTexture()),
	FillWe = new TextureBrush(Properties.Resources.GroundTexture());
    var FillObj = new TextureBrush(Properties.Resources.FrontFillTexture()); var FillBack = new LinearGradientBrush(new PointF(0, 0), new PointF(0, height), FAyarlar.GetBackColorTop(), FAyarlar.GetBackColorBottom());
    Genel.Tools3D.WorkVolume vol = new Genel.Tools3D.WorkVolume();

	float x1=2, x2=2, y1=-1, lp=5, lu=x1, lw=x1, lh=0.3f, ld;
	PointF[] polyR1, polyP;
    if (rbOneStep.Checked){
		polyR1 = new[]{new PointF(0, y1), new PointF(x2, y1), new PointF(x2, x1), new PointF(lh, x1), new PointF(lh, lp), new PointF(0, lp)};
		polyP = polyR1;
		ld = 0.6f;
	} else if (rbTwoSteps.Checked){
		lp=8; lu=5;
		polyR1 = new[]{new PointF(0, y1), new PointF(x2, y1), new PointF(x2, x1), new PointF(2*lh, x1), new PointF(2*lh, lu), new PointF(lh, lu), new PointF(lh, lp), new PointF(0, lp)};
		polyP = polyR1;
		ld = 1;
	} else {
		lp=11; lu=8; lw=5;
		polyR1 = new[]{new PointF(0, y1), new PointF(x2, y1), new PointF(x2, x1), new PointF(3*lh, x1), new PointF(3*lh, lw), new PointF(2*lh, lw), new PointF(2*lh, lu), new PointF(lh, lu), new PointF(lh, lp), new PointF(0, lp)};
		polyP = polyR1;
		ld = 1.5f;
	}
    vol.Add(polyP);
    float Xmin = (float)vol.VolStart.X, Xmax = (float)vol.VolEnd.X,
	Ymax = (float)vol.VolEnd.Y, Ymin = (float)vol.VolStart.Y;
	g.ResetTransform();
    float[] zoom = Genel.Arayuz.FitToGraphics(g, Xmin - 4, Xmax + 2, Ymax + 2, Ymin - 2);
    float ScaleXY = zoom[0]; float XMax = zoom[3] - zoom[1] / 2; float XMin = zoom[3] + zoom[1] / 2;
    float YMax = zoom[4] - zoom[2] / 2;

	Pen OL = new Pen(Brushes.Blue, 1 / ScaleXY); Pen OL2 = new Pen(Brushes.White, 3 / ScaleXY);

	var polyW1 = new[] {new PointF(XMax, Ymax - 2 * ld), new PointF(Xmin - 0.2f, Ymax - 2 * ld),
                        new PointF(Xmin - 0.2f, zoom[4] + zoom[2]), new PointF(XMax, zoom[4] + zoom[2])};
	var polyWe1 = new[] {new PointF(XMax, Ymax - 2 * ld), new PointF(Xmin - 0.1f, Ymax - 2 * ld),
                        new PointF(Xmin - 0.1f, Ymax - ld), new PointF(XMax, Ymax - ld)};
	var polyE = new[] { new PointF(XMax - 1, Ymax), new PointF(Xmin + 0.1f, Ymax), new PointF(Xmin + 0.1f, x1),
        new PointF(XMin + 1, x1), new PointF(XMin + 1, YMax - 1), new PointF(XMax - 1, YMax - 1) };

    g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyR1);
    g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyW1);
    g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyWe1);
    g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyE);

    GraphicsState dGraph = g.Save();
    g.ResetTransform();

    g.FillRectangle(FillBack, -1, -1, width + 2, height + 2);
    g.FillPolygon(FillElv, polyE);
    g.FillPolygon(FillQ, polyP);
    g.FillPolygon(FillWe, polyW1);
    g.FillPolygon(FillObj, polyWe1);
    g.Restore(dGraph);

    float DimH = 10 / ScaleXY;
    getPointAndShowLbl(OL2, OL, new PointF(0, y1 - 1), new PointF(x2, y1 - 1), DimH, txtFoundationWidth);
    getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, y1), new PointF(x2 + 1, x1), DimH, txtFoundationHeight);
    getPointAndShowLbl(OL2, OL, new PointF(-2, Ymax - 2 * ld), new PointF(-2, Ymax), DimH, txtEmbedmentDepth);
    getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, lu), new PointF(x2 + 1, lp), DimH, txtStem1Height, txtStem1Width, new PointF(lh * 2, lp + lh), new PointF(lh * 0.5f, lp));
	bool bol = lu > x1;  txtStem2Height.Visible = bol;  txtStem2Width.Visible = bol;
    if (bol){
		getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, lw), new PointF(x2 + 1, lu), DimH, txtStem2Height, txtStem2Width, new PointF(lh * 3, lu + lh), new PointF(lh * 1.5f, lu));
        }
    bol = lw > x1; txtStem3Height.Visible = bol; txtStem3Width.Visible = bol;
    if (bol){
		getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, x1), new PointF(x2 + 1, lw), DimH, txtStem3Height, txtStem3Width, new PointF(lh * 4, lw + lh), new PointF(lh * 2.5f, lw));
	}
	g.ResetTransform();
}
private void getPointAndShowLbl(Pen outline, Pen line, PointF ptStart, PointF ptEnd, float dimSize, Control lbl, Control cornerLbl = null, PointF corner=new PointF(), PointF nearby=new PointF()){
    EskiGenel.DrawDimLine(sectionDrawing.g, outline, line, ptStart, ptEnd, dimSize, 1);
    var polyPoints = new PointF[] { ptStart, ptEnd, corner, nearby };
    sectionDrawing.g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyPoints);
	lbl.Left = (int)((polyPoints[0].X + polyPoints[1].X - lbl.Width) / 2); lbl.Top = (int)((polyPoints[0].Y + polyPoints[1].Y - lbl.Height) / 2);
	if (cornerLbl != null) {
		EskiGenel.DrawDimLine(sectionDrawing.g, outline, line, corner, nearby, dimSize, 0);
		cornerLbl.Left = (int)polyPoints[2].X; cornerLbl.Top = (int)polyPoints[2].Y - cornerLbl.Height;
	}
}
        #endregion
        #region Veri Aktarımı
private void UpdateModel(object sender){
	if (isLoading) { return; }
    if (sender.Equals(txtStem1Width)) { model.SetStem1Width(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtStem1Height)) { model.SetStem1Height(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtStem2Width)) { model.SetStem2Width(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtStem2Height)) { model.SetStem2Height(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtStem3Width)) { model.SetStem3Width(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtStem3Height)) { model.SetStem3Height(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtFoundationWidth)) { model.SetFoundationWidth(Genel.MyM.SayiYap(sender)); }
	else if (sender.Equals(txtFoundationHeight)) { model.SetFoundationHeight(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtWallWidth)) { model.DUVARGEN = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(txtEmbedmentDepth)) { model.SetEmbedmentDepth(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtAO)) { model.AO = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(txtQ)) { model.Q = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtConcreteDensity)) { model.BETONYOG = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtConcreteModulus)) { model.EBeton_Gpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtImportance)) { model.II = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtFck)) { model.FCK_Mpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtFyk)) { model.FYK_Mpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtCohesion)) { model.COHESION = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtMoistDensity)) { model.DENMOIST = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(txtMu)) { model.MU = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtDeltaDry)) { model.DELTADRY = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtPhiDry)) { model.PHIDRY = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtFzd)) { model.FZD = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(txtKo)) { model.KO_MPa = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(txtSoilParameter)) { model.SetSoilParameter(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(rbOneStep) || sender.Equals(rbTwoSteps) || sender.Equals(rbThreeSteps)) {
		if (rbOneStep.Checked) { model.SetStepCount(0); }
		else if (rbTwoSteps.Checked) { model.SetStepCount(1); }
		else if (rbThreeSteps.Checked) { model.SetStepCount(2); }
	} else if (sender.Equals(rbOptionOn) || sender.Equals(rbOptionOff)) { model.SetOption(rbOptionOn.Checked); }
}
void Input_Changed(object sender, EventArgs e) {
	UpdateModel(sender);
}
private void LoadFromModel() {
	isLoading = true;
	switch (model.GetStepCount()) {
		case 0: { rbOneStep.Checked = true; break; }
		case 1: { rbTwoSteps.Checked = true; break; }
		case 2: { rbThreeSteps.Checked = true; break; }
		default: { throw new ArgumentException(); } // Hata
	}
    txtStem1Width.Text = model.GetStem1Width().ToString(); txtStem1Height.Text = model.GetStem1Height().ToString();
	txtStem2Width.Text = model.GetStem2Width().ToString(); txtStem2Height.Text = model.GetStem2Height().ToString();
	txtStem3Width.Text = model.GetStem3Width().ToString(); txtStem3Height.Text = model.GetStem3Height().ToString();
    txtFoundationWidth.Text = model.GetFoundationWidth().ToString(); txtFoundationHeight.Text = model.GetFoundationHeight().ToString();
    txtWallWidth.Text = model.DUVARGEN.ToString(); txtEmbedmentDepth.Text = model.GetEmbedmentDepth().ToString();
    txtAO.Text = model.AO.ToString(); txtQ.Text = model.Q.ToString();
	txtConcreteDensity.Text = model.BETONYOG.ToString(); txtConcreteModulus.Text = model.EBeton_Gpa.ToString();
	txtImportance.Text = model.II.ToString(); txtFck.Text = model.FCK_Mpa.ToString();
	txtFyk.Text = model.FYK_Mpa.ToString(); txtCohesion.Text = model.COHESION.ToString();
	txtMoistDensity.Text = model.DENMOIST.ToString(); txtMu.Text = model.MU.ToString();
	txtDeltaDry.Text = model.DELTADRY.ToString(); txtPhiDry.Text = model.PHIDRY.ToString();
	txtFzd.Text = model.FZD.ToString(); txtKo.Text = model.KO_MPa.ToString();
	txtSoilParameter.Text = model.GetSoilParameter().ToString();
	UpdateOptionControls(true); rbOptionOn.Checked = model.GetOption(); rbOptionOff.Checked = !rbOptionOn.Checked;
	rbGroup1Option1.Checked = (model.OptionGroup1 == 1); rbGroup1Option2.Checked = (model.OptionGroup1 == 2);
	rbGroup1Option3.Checked = (model.OptionGroup1 == 3); rbGroup2Option1.Checked = (model.OptionGroup2 == 1);
	rbGroup2Option2.Checked = (model.OptionGroup2 == 2); rbGroup2Option3.Checked = (model.OptionGroup2 == 3);
	isLoading = false;
}
  #endregion
#region Animasyon Modu

void toolView_Click(object sender, EventArgs e) { ApplyView(((ToolStripButton)sender).Name); }
void ApplyView(string viewName) {
	if (viewName == "toolAnim") { return; }

	switch (viewName) {
		case "tool3D": { glView.SetView(Genel.GLProperties.CamPosDfn.Special2, false); break; }
		case "toolSide": { glView.SetView(Genel.GLProperties.CamPosDfn.Front, false); break; }
		case "toolTop": { glView.SetView(Genel.GLProperties.CamPosDfn.Top, false); break; }
		case "toolButtom": { glView.SetView(Genel.GLProperties.CamPosDfn.Bottom, false); break; }
		case "toolBack": { glView.SetView(Genel.GLProperties.CamPosDfn.Left, false); break; }
		case "toolFront": { glView.SetView(Genel.GLProperties.CamPosDfn.Right, false); break; }
		case "toolAnim":
		case "toolDemir": { break; }
		default: { throw new ArgumentException(); } // Hata
	}
}
void glView_OpenObjParameterChanged(object sender, EventArgs e) {
	if (model == null || sceneBuffers == null) { return; }
	RefreshScene(false);
}
void BuildModel3D() {
    sceneBuffers = new List<Genel.Tools3D.GLBuff4>();
    var clcP = new List<Genel.Tools3D.GLBuff4>();
    var rhey = new List<Genel.Tools3D.GLBuff4>();
    var back = new List<Genel.Tools3D.GLBuff4>();
	var pntsXY = model.GeomPnts;
	Double half = model.DUVARGEN / 2;
	clcP.Add(new Genel.Tools3D.GLBuff4( // 0
		Genel.Vec3.FromPointF_Y(pntsXY[1],  half), Genel.Vec3.FromPointF_Y(pntsXY[2],  half),
		Genel.Vec3.FromPointF_Y(pntsXY[3],  half), Genel.Vec3.FromPointF_Y(pntsXY[13],  half)));
	//Kesitlere göre çizim
	if (pntsXY[12].Y > pntsXY[13].Y) {
		clcP.Add(new Genel.Tools3D.GLBuff4( // E1L  4
			Genel.Vec3.FromPointF_Y(pntsXY[13],  half), Genel.Vec3.FromPointF_Y(pntsXY[4],  half),
			Genel.Vec3.FromPointF_Y(pntsXY[5],  half), Genel.Vec3.FromPointF_Y(pntsXY[12],  half)));
	}
	if (pntsXY[11].Y > pntsXY[12].Y) {
		clcP.Add(new Genel.Tools3D.GLBuff4( // E2L  6
			Genel.Vec3.FromPointF_Y(pntsXY[12],  half), Genel.Vec3.FromPointF_Y(pntsXY[6],  half),
			Genel.Vec3.FromPointF_Y(pntsXY[7],  half), Genel.Vec3.FromPointF_Y(pntsXY[11],  half)));
	}
	if (pntsXY[10].Y > pntsXY[11].Y) {
		clcP.Add(new Genel.Tools3D.GLBuff4( // E3L  8
			Genel.Vec3.FromPointF_Y(pntsXY[11],  half), Genel.Vec3.FromPointF_Y(pntsXY[8],  half),
			Genel.Vec3.FromPointF_Y(pntsXY[9],  half), Genel.Vec3.FromPointF_Y(pntsXY[10],  half)));
	}
	for (int i = 1; i < (model.SegmentCount + 1); i++) {
        rhey.Add(new Genel.Tools3D.GLBuff4(
            Genel.Vec3.FromPointF_Y(pntsXY[i], half), Genel.Vec3.FromPointF_Y(pntsXY[i-1], half),
            Genel.Vec3.FromPointF_Y(pntsXY[i-1], -half), Genel.Vec3.FromPointF_Y(pntsXY[i], -half)));
    }
    reinforcementModel = FIsAgir.CreateReinforcement(model,new Genel.Vec2(pntsXY[1]), new Genel.Vec2(pntsXY[2]),0, half, out reinforcementBuffers, out reinforcementLines);
	foreach (var x in clcP)
		back.Add(x.Copy(new Genel.Vec3(0, -model.DUVARGEN, 0), true));
    sceneBuffers.AddRange(clcP);
    sceneBuffers.AddRange(back);
    sceneBuffers.AddRange(rhey);
    Genel.Tools3D.WorkVolume vol = new Genel.Tools3D.WorkVolume();
    vol.Add(rhey);
    vol.Add(reinforcementBuffers);
    glView.GLProp.v.ChangeObjBox(vol.WrkVlm);
    if (keepZoom) { return; }
    glView.ZoomAll(true);
}
#endregion
    }
}
#pragma warning restore 1591

/*
 * Draws a schematic section of the wall and positions the input boxes on its dimension lines. It
 * also copies values between the form's controls and the `duvar` model, and builds 3D quad buffers
 * from the model's geometry points. The 2D sketch uses a fixed profile chosen only by the step
 * radio buttons, not the entered dimensions. `yukleniyor` is the shared guard: `LoadFromModel`
 * sets it so the text changes it makes are not written back through `UpdateModel`.
 * `glView_OpenObjParameterChanged` does nothing until `BuildModel3D` has filled `glTamponlar4A` at
 * least once.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Genel;

namespace Istinat
{
    public partial class FKuyuTemel : Form
    {
        #region Çizim
/// <summary>
/// Polygons are built in world units, converted to page coordinates and filled with an identity
/// transform. That keeps the texture and gradient brushes in pixel units. The saved world transform
/// is then restored for the dimension lines.
/// </summary>
private void DataInpWin_NeedReDraw(object sender, EventArgs e){
    Graphics g = DataInpWin.g;
    float width = g.VisibleClipBounds.Width, height = g.VisibleClipBounds.Height;

    Brush FillQ = new TextureBrush(Properties.Resources.ConcreteTexture()),
	FillElv = new TextureBrush(Properties.Resources.BackfillTexture()),
	FillWe = new TextureBrush(Properties.Resources.GroundTexture());
    var FillObj = new TextureBrush(Properties.Resources.FrontFillTexture()); var FillBack = new LinearGradientBrush(new PointF(0, 0), new PointF(0, height), FAyarlar.AcikMaviRenk(), FAyarlar.BisqueRenk());
    Genel.Tools3D.WorkVolume vol = new Genel.Tools3D.WorkVolume();

	// The base block runs from y1 to x1 and is x2 wide. Each stem step is lh wide, and the stem
	// top is lp. lu and lw are the tops of the lower steps; they stay at x1 when those steps do
	// not exist. ld sets the ground band depth.
	float x1=2, x2=2, y1=-1, lp=5, lu=x1, lw=x1, lh=0.3f, ld;
	PointF[] polyR1, polyP;
    // With no step the profile is (0,-1),(2,-1),(2,2),(0.3,2),(0.3,5),(0,5): a 2×3 base with one
    // 0.3-wide stem up to 5.
    if (rad0Kademe.Checked){
		polyR1 = new[]{new PointF(0, y1), new PointF(x2, y1), new PointF(x2, x1), new PointF(lh, x1), new PointF(lh, lp), new PointF(0, lp)};
		// polyP is the same array as polyR1, so the page conversion of polyR1 below also applies
		// to the polygon filled as polyP.
		polyP = polyR1;
		ld = 0.6f;
	} else if (rad1Kademe.Checked){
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
    // The volume is taken before conversion, so its extents are in world units; for no step
    // Xmin=0, Xmax=2, Ymin=-1, Ymax=5.
    vol.Add(polyP);
    float Xmin = (float)vol.VolStart.X, Xmax = (float)vol.VolEnd.X,
	Ymax = (float)vol.VolEnd.Y, Ymin = (float)vol.VolStart.Y;
	g.ResetTransform();
    // The fit box leaves 4 units of margin on the left for the ground dimension at x=-2, and 2
    // units on the other sides.
    float[] zoom = Genel.Arayuz.FitToGraphics(g, Xmin - 4, Xmax + 2, Ymax + 2, Ymin - 2);
    float ScaleXY = zoom[0]; float XMax = zoom[3] - zoom[1] / 2; float XMin = zoom[3] + zoom[1] / 2;
    float YMax = zoom[4] - zoom[2] / 2;

	// Widths are divided by the scale so the pens draw about 1 and 3 pixels wide under the world
	// transform.
	Pen OL = new Pen(Brushes.Blue, 1 / ScaleXY); Pen OL2 = new Pen(Brushes.White, 3 / ScaleXY);

	// polyW1 fills from Ymax-2·ld down to the view edge, and polyWe1 is the band between Ymax-2·ld
	// and Ymax-ld. With no step (ld=0.6, Ymax=5) these are 3.8 and 4.4.
	var polyW1 = new[] {new PointF(XMax, Ymax - 2 * ld), new PointF(Xmin - 0.2f, Ymax - 2 * ld),
                        new PointF(Xmin - 0.2f, zoom[4] + zoom[2]), new PointF(XMax, zoom[4] + zoom[2])};
	var polyWe1 = new[] {new PointF(XMax, Ymax - 2 * ld), new PointF(Xmin - 0.1f, Ymax - 2 * ld),
                        new PointF(Xmin - 0.1f, Ymax - ld), new PointF(XMax, Ymax - ld)};
	var polyE = new[] { new PointF(XMax - 1, Ymax), new PointF(Xmin + 0.1f, Ymax), new PointF(Xmin + 0.1f, x1),
        new PointF(XMin + 1, x1), new PointF(XMin + 1, YMax - 1), new PointF(XMax - 1, YMax - 1) };

    // Each array is converted in place; the filled polygons below depend on that.
    g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyR1);
    g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyW1);
    g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyWe1);
    g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyE);

    GraphicsState dGraph = g.Save();
    g.ResetTransform();

    // The rectangle overshoots the clip by one pixel on each side so no edge is left unpainted.
    g.FillRectangle(FillBack, -1, -1, width + 2, height + 2);
    // Fill order matters: later polygons paint over earlier ones, so the concrete and ground cover
    // the backfill.
    g.FillPolygon(FillElv, polyE);
    g.FillPolygon(FillQ, polyP);
    g.FillPolygon(FillWe, polyW1);
    g.FillPolygon(FillObj, polyWe1);
    g.Restore(dGraph);

    // 10 pixels expressed in world units, so dimension ticks keep a constant screen size at any
    // zoom.
    float DimH = 10 / ScaleXY;
    getPointAndShowLbl(OL2, OL, new PointF(0, y1 - 1), new PointF(x2, y1 - 1), DimH, txtTemGen);
    getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, y1), new PointF(x2 + 1, x1), DimH, txtTemYuk);
    // Ground depth is dimensioned from Ymax-2·ld to Ymax at x=-2, left of the wall.
    getPointAndShowLbl(OL2, OL, new PointF(-2, Ymax - 2 * ld), new PointF(-2, Ymax), DimH, txtBinaTem);
    getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, lu), new PointF(x2 + 1, lp), DimH, txtKad0Yuk, txtKad0Gen, new PointF(lh * 2, lp + lh), new PointF(lh * 0.5f, lp));
	// lu exceeds x1 only in the one- and two-step profiles (lu=5 or 8 against 2), so the middle
	// step's boxes are hidden otherwise.
	bool bol = lu > x1;  txtKad1Yuk.Visible = bol;  txtKad1Gen.Visible = bol;
    if (bol){
		getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, lw), new PointF(x2 + 1, lu), DimH, txtKad1Yuk, txtKad1Gen, new PointF(lh * 3, lu + lh), new PointF(lh * 1.5f, lu));
        }
    // lw exceeds x1 only in the two-step profile (lw=5), so only that profile shows the lowest
    // step's boxes.
    bol = lw > x1; txtKad2Yuk.Visible = bol; txtKad2Gen.Visible = bol;
    if (bol){
		getPointAndShowLbl(OL2, OL, new PointF(x2 + 1, x1), new PointF(x2 + 1, lw), DimH, txtKad2Yuk, txtKad2Gen, new PointF(lh * 4, lw + lh), new PointF(lh * 2.5f, lw));
	}
	// Leaves the graphics with an identity transform once drawing ends.
	g.ResetTransform();
}
/// <summary>
/// Draws one dimension line and centres lbl on its midpoint in page coordinates. When cornerLbl is
/// given, it also draws a second dimension from corner to nearby and places cornerLbl with its
/// bottom-left at corner. The default corner and nearby points are converted too, but they are
/// unused without cornerLbl.
/// </summary>
private void getPointAndShowLbl(Pen outline, Pen line, PointF ptStart, PointF ptEnd, float dimSize, Control lbl, Control cornerLbl = null, PointF corner=new PointF(), PointF nearby=new PointF()){
    EskiGenel.DrawDimLine(DataInpWin.g, outline, line, ptStart, ptEnd, dimSize, 1);
    var polyPoints = new PointF[] { ptStart, ptEnd, corner, nearby };
    DataInpWin.g.DonusturNoktalar(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, polyPoints);
	// For page ends (100,200) and (100,300) and a 40×20 label: Left=(200-40)/2=80,
	// Top=(500-20)/2=240.
	lbl.Left = (int)((polyPoints[0].X + polyPoints[1].X - lbl.Width) / 2); lbl.Top = (int)((polyPoints[0].Y + polyPoints[1].Y - lbl.Height) / 2);
	if (cornerLbl != null) {
		EskiGenel.DrawDimLine(DataInpWin.g, outline, line, corner, nearby, dimSize, 0);
		cornerLbl.Left = (int)polyPoints[2].X; cornerLbl.Top = (int)polyPoints[2].Y - cornerLbl.Height;
	}
}
        #endregion
        #region Veri Aktarımı
/// <summary>
/// Routes a changed control to exactly one model field, parsing the value with SayiYap on the
/// sender. A sender that matches no branch changes nothing. While yukleniyor is set, the method
/// returns at once so values being loaded are not echoed back.
/// </summary>
private void UpdateModel(object sender){
	if (yukleniyor) { return; }
    if (sender.Equals(txtKad0Gen)) { duvar.SetKad0Gen(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtKad0Yuk)) { duvar.SetKad0Yuk(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtKad1Gen)) { duvar.SetKad1Gen(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtKad1Yuk)) { duvar.SetKad1Yuk(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtKad2Gen)) { duvar.SetKad2Gen(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtKad2Yuk)) { duvar.SetKad2Yuk(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtTemGen)) { duvar.SetTemGen(Genel.MyM.SayiYap(sender)); }
	else if (sender.Equals(txtTemYuk)) { duvar.SetTemYuk(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(txtDuvGen)) { duvar.DUVARGEN = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(txtBinaTem)) { duvar.SetBinaDer(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(textAo)) { duvar.AO = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(textQ)) { duvar.Q = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textBetonyog)) { duvar.BETONYOG = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textBetonElas)) { duvar.EBeton_Gpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textIi)) { duvar.II = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textFcd)) { duvar.FCK_Mpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textFyd)) { duvar.FYK_Mpa = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textCoh)) { duvar.COHESION = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textDenmoist)) { duvar.DENMOIST = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(textMu)) { duvar.MU = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textDeltaDry)) { duvar.DELTADRY = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textPhidry)) { duvar.PHIDRY = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textFzd)) { duvar.FZD = Genel.MyM.SayiYap(sender); }
	else if (sender.Equals(textZemYatKats)) { duvar.KO_MPa = Genel.MyM.SayiYap(sender); }
    else if (sender.Equals(textPasKuvCarp)) { duvar.SetPasKuvCarp(Genel.MyM.SayiYap(sender)); }
    else if (sender.Equals(rad0Kademe) || sender.Equals(rad1Kademe) || sender.Equals(rad2Kademe)) {
		// The branch reads which radio is checked instead of trusting the sender. The handler can
		// fire for the radio being unchecked as well, and whichever call comes last still stores
		// the selected count.
		if (rad0Kademe.Checked) { duvar.SetKademeSay(0); }
		else if (rad1Kademe.Checked) { duvar.SetKademeSay(1); }
		else if (rad2Kademe.Checked) { duvar.SetKademeSay(2); }
	} else if (sender.Equals(radSlideDisp) || sender.Equals(radRotDisp)) { duvar.SetKaymaIleHesap(radSlideDisp.Checked); }
}
void radDisp_CheckedChanged(object sender, EventArgs e) {
	UpdateModel(sender);
}
/// <summary>
/// Sets yukleniyor before touching any control so the resulting change events are ignored by
/// UpdateModel. A step count outside 0–2 throws before any text box is filled.
/// </summary>
private void LoadFromModel() {
	yukleniyor = true;
	switch (duvar.GetKademeSay()) {
		case 0: { rad0Kademe.Checked = true; break; }
		case 1: { rad1Kademe.Checked = true; break; }
		case 2: { rad2Kademe.Checked = true; break; }
		default: { throw new ArgumentException(); } // Hata
	}
    txtKad0Gen.Text = duvar.GetKad0Gen().ToString(); txtKad0Yuk.Text = duvar.GetKad0Yuk().ToString();
	txtKad1Gen.Text = duvar.GetKad1Gen().ToString(); txtKad1Yuk.Text = duvar.GetKad1Yuk().ToString();
	txtKad2Gen.Text = duvar.GetKad2Gen().ToString(); txtKad2Yuk.Text = duvar.GetKad2Yuk().ToString();
    txtTemGen.Text = duvar.GetTemGen().ToString(); txtTemYuk.Text = duvar.GetTemYuk().ToString();
    txtDuvGen.Text = duvar.DUVARGEN.ToString(); txtBinaTem.Text = duvar.GetBinaDer().ToString();
    textAo.Text = duvar.AO.ToString(); textQ.Text = duvar.Q.ToString();
	textBetonyog.Text = duvar.BETONYOG.ToString(); textBetonElas.Text = duvar.EBeton_Gpa.ToString();
	textIi.Text = duvar.II.ToString(); textFcd.Text = duvar.FCK_Mpa.ToString();
	textFyd.Text = duvar.FYK_Mpa.ToString(); textCoh.Text = duvar.COHESION.ToString();
	textDenmoist.Text = duvar.DENMOIST.ToString(); textMu.Text = duvar.MU.ToString();
	textDeltaDry.Text = duvar.DELTADRY.ToString(); textPhidry.Text = duvar.PHIDRY.ToString();
	textFzd.Text = duvar.FZD.ToString(); textZemYatKats.Text = duvar.KO_MPa.ToString();
	textPasKuvCarp.Text = duvar.GetPasKuvCarp().ToString();
	// radRotDisp is set to the opposite of radSlideDisp, so exactly one displacement mode shows.
	SeisSoilMultSync(true); radSlideDisp.Checked = duvar.GetKaymaIleHesap(); radRotDisp.Checked = !radSlideDisp.Checked;
	// A bar count outside 1–3 leaves that group's three radios all unchecked.
	radioBarOr1.Checked = (duvar.KonsCekDonAdet == 1); radioBarOr2.Checked = (duvar.KonsCekDonAdet == 2);
	radioBarOr3.Checked = (duvar.KonsCekDonAdet == 3); radioBarOr4.Checked = (duvar.KonsBasDonAdet == 1);
	radioBarOr5.Checked = (duvar.KonsBasDonAdet == 2); radioBarOr6.Checked = (duvar.KonsBasDonAdet == 3);
	yukleniyor = false;
}
  #endregion
#region Animasyon Modu

void toolView_Click(object sender, EventArgs e) { ApplyView(((ToolStripButton)sender).Name); }
/// <summary>
/// Maps a toolbar button name to a camera preset. The animation and rebar buttons change nothing,
/// and an unknown name throws.
/// </summary>
void ApplyView(string viewName) {
	if (viewName == "toolAnim") { return; }

	switch (viewName) {
		case "tool3D": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Special2, false); break; }
		case "toolSide": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Front, false); break; }
		case "toolTop": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Top, false); break; }
		case "toolButtom": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Bottom, false); break; }
		case "toolBack": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Left, false); break; }
		case "toolFront": { OpenGLCont.SetView(Genel.GLProperties.CamPosDfn.Right, false); break; }
		case "toolAnim":
		case "toolDemir": { break; }
		default: { throw new ArgumentException(); } // Hata
	}
}
/// <summary>
/// Skips the rebuild until a model exists and the buffers have been built once. It then rebuilds
/// with a full zoom.
/// </summary>
void glView_OpenObjParameterChanged(object sender, EventArgs e) {
	if (duvar == null || glTamponlar4A == null) { return; }
	BuildModel3D(false);
}
/// <summary>
/// Builds front faces (clcP) at y=+half from the model's profile points and copies them to y=-half
/// as back faces. Side faces (rhey) join each consecutive point pair across the depth. The stress
/// geometry is built separately into glTamponlar3 and glTamponlar4B. The view box is sized from the
/// side faces and the stress geometry.
/// </summary>
void BuildModel3D(bool keepZoom) {
    glTamponlar4A = new List<Genel.Tools3D.GLBuff4>();
    var clcP = new List<Genel.Tools3D.GLBuff4>();
    var rhey = new List<Genel.Tools3D.GLBuff4>();
    var back = new List<Genel.Tools3D.GLBuff4>();
	var pntsXY = duvar.GeomPnts;
	// With DUVARGEN=10, half is 5: front faces lie at y=5, and back copies are shifted by -10 to
	// y=-5.
	Double half = duvar.DUVARGEN / 2;
	clcP.Add(new Genel.Tools3D.GLBuff4( // 0
		Genel.Vec3.FromPointF_Y(pntsXY[1],  half), Genel.Vec3.FromPointF_Y(pntsXY[2],  half),
		Genel.Vec3.FromPointF_Y(pntsXY[3],  half), Genel.Vec3.FromPointF_Y(pntsXY[13],  half)));
	//Kesitlere göre çizim
	if (pntsXY[12].Y > pntsXY[13].Y) {
		// A step quad is added only when its top point lies above the one below, so an absent,
		// zero-height step produces no flat quad.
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
	// The loop reads indices 0 through GeomNoktaSayisi, so GeomPnts must hold at least
	// GeomNoktaSayisi+1 points.
	for (int i = 1; i < (duvar.GeomNoktaSayisi + 1); i++) {
        rhey.Add(new Genel.Tools3D.GLBuff4(
            Genel.Vec3.FromPointF_Y(pntsXY[i], half), Genel.Vec3.FromPointF_Y(pntsXY[i-1], half),
            Genel.Vec3.FromPointF_Y(pntsXY[i-1], -half), Genel.Vec3.FromPointF_Y(pntsXY[i], -half)));
    }
    bayrakA = FIsAgir.BuildStressGeometry(duvar,new Genel.Vec2(pntsXY[1]), new Genel.Vec2(pntsXY[2]),0, half, out glTamponlar3, out glTamponlar4B);
	foreach (var x in clcP)
		back.Add(x.Copy(new Genel.Vec3(0, -duvar.DUVARGEN, 0), true));
    glTamponlar4A.AddRange(clcP);
    glTamponlar4A.AddRange(back);
    glTamponlar4A.AddRange(rhey);
    Genel.Tools3D.WorkVolume vol = new Genel.Tools3D.WorkVolume();
    vol.Add(rhey);
    vol.Add(glTamponlar3);
    OpenGLCont.GLProp.v.ChangeObjBox(vol.WrkVlm);
    // keepZoom returns after the object box is updated, so the current camera zoom is kept.
    if (keepZoom) { return; }
    OpenGLCont.ZoomAll(true);
}
#endregion
    }
}
#pragma warning restore 1591

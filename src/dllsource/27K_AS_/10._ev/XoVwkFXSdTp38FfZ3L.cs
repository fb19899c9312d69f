using Genel;
using Genel.Sys;
using Istinat;
using nDrawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;

namespace j9V55fe6gG2TPykq7l
{
	internal partial class XoVwkFXSdTp38FfZ3L : WallGen
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vec2[] MW7WDorPq(Graphics graph, PlotTypes plottype, ref object _bmp, int mono)
		{
			Font f = new Font("Arial", 12);
			Vec2[] result = new Vec2[30];
			Vec2[] geomp = GeomPnts;
			Vec2[] g_ = Vec2.FromPointFArr(geomp);
			Pen pkirmizi = new Pen(Brushes.Red);
			Pen psiyah = new Pen(Brushes.Black);
			Pen psiyah2 = new Pen(Brushes.Black);
			Pen psiyah3 = new Pen(Brushes.Black, 8F);
			psiyah3.EndCap = LineCap.ArrowAnchor;
			Brush b = new HatchBrush(HatchStyle.DashedUpwardDiagonal, Color.Gray, Color.Transparent);
			Brush bcol = new SolidBrush(Color.FromArgb(20, System.Drawing.Color.Blue));
			DrawingBase d = new DrawingBase(16);
			Layer ayerler_siyah;
			int elama;
			Vec2 dikV;
			double xtop;
			Vec2 teypaju;
			double sagX;
			Brush tavaylu;
			Brush seytavayi;
			Brush telestavayi;
			Brush enitavayi;
			Brush gtavayi;
			Layer ayerler_bu;
			int tds;
			WallResults.SL8ZGjBHGAbhvbh4mI tasiyicil;
			double yigittopla;
			double pw;
			double diyagramX;
			double[] epada;
			double[] nmasmdam;
			int rerv;
			double cantinop;
			int asomoak;
			int idx;
			double yandan;
			int stade;
			GraphicsState ayar;

			switch (plottype)
			{
			case PlotTypes.kuru:
				ayerler_siyah = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_siyah.Color = 0;
				d.ActiveLayer = ayerler_siyah;
				d.PoliLines.Add(true);
				for (elama = 1; elama <= 9; elama++)
				{
					d.PoliLines.Last.Append(g_[elama]);
				}
				d.Lines.Add(g_[9].X - 0.5, g_[10].Y, g_[10].X, g_[10].Y);
				dikV = new Vec2(this.sAng);
				d.Lines.Add(g_[5], g_[11] + dikV * 0.3);
				if (this.sAng != 0)
				{
					dikV.RotatePIx3b2();
					teypaju = (d.Lines.Last.StrPnt * 2 + d.Lines.Last.EndPnt) * 0.333 + dikV * (double)d.TextStyles[0].Height / 2.0;
					d.Texts.Add(teypaju, this.SANG + "°");
					d.Texts.Last.RotationInRad = this.sAng;
				}
				d.Dimensions.AddRotated(g_[1].X, g_[6].Y, g_[6].X, g_[6].Y, 0.3);
				d.Dimensions.AddRotated(g_[6], g_[5], 0.3);
				if (g_[5].X != g_[4].X)
				{
					d.Dimensions.AddRotated(g_[5].X, g_[5].Y, g_[4].X, g_[5].Y, 0.3);
				}
				d.Dimensions.AddRotated(g_[3].X, g_[1].Y, g_[3].X, g_[14].Y, 0.3);
				d.Dimensions.AddRotated(g_[3].X, g_[3].Y, g_[3].X, g_[1].Y, 0.3);
				d.Dimensions.AddRotated(g_[4], g_[3], 0.3);
				if (g_[4].Y != g_[5].Y)
				{
					d.Dimensions.AddRotated(g_[4].X, g_[5].Y, g_[4].X, g_[4].Y, 0.3);
				}
				d.Dimensions.AddRotated(g_[4].X, g_[5].Y, g_[3].X, g_[1].Y, 0.5);
				d.Dimensions.AddRotated(g_[2], g_[1], 0.3);
				if (this.If5aMoiym4())
				{
					d.Dimensions.AddRotated(g_[1], g_[9], 0.3);
					d.Dimensions.AddRotated(g_[9], g_[8], 0.3);
					d.Dimensions.AddRotated(g_[2], g_[9], 0.5);
					d.Lines.Add(g_[1], g_[7]);
					d.Lines.Last.Linetype = Linetype.PenDot;
				}
				if (!this.Bwfscnw5v())
				{
					d.Lines.Add(g_[2], g_[14]);
					d.Lines.Last.Linetype = Linetype.PenDot;
					d.Dimensions.AddRotated(g_[14], g_[2], 0.3);
					d.Dimensions.Last.Text = System.Math.Round(d.Dimensions.Last.DistReal, 2).ToString();
					d.Lines.Add(g_[3], g_[14]);
					d.Lines.Last.Linetype = Linetype.PenDot;
				}
				dikV = g_[2] - g_[9];
				dikV.Normalise();
				xtop = dikV.AciBul();
				dikV.RotatePIb2();
				teypaju = (g_[9] + g_[2]) * 0.5 + 1.5 * dikV * (double)d.TextStyles[0].Height;
				d.Texts.Add(teypaju, System.Math.Round(360 - xtop * 57.29577951308232) + "°");
				d.Texts.Last.RotationInRad = xtop;
				dikV = g_[6] - g_[7];
				dikV.Normalise();
				xtop = dikV.AciBul();
				dikV.RotatePIb2();
				teypaju = (g_[7] + g_[6]) * 0.5 + 1.5 * dikV * (double)d.TextStyles[0].Height;
				d.Texts.Add(teypaju, System.Math.Round(xtop * 57.29577951308232) + "°");
				d.Texts.Last.RotationInRad = xtop;
				sagX = d.FindFreeDistanceAtRightSide(-100.0, 100.0);
				d.Dimensions.AddRotated(sagX, g_[1].Y, sagX, g_[10].Y, 0.2);
				d.Lines.Add(sagX, g_[1].Y, g_[1].X, g_[1].Y);
				d.Lines.Last.Linetype = Linetype.PenDot;
				d.SetVisibleArea(graph);
				d.ToGraphics(graph, false, false);
				break;
			case PlotTypes.railbasic:
			{
				if (mono == 1)
				{
					enitavayi = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Gray, Color.Transparent);
					Brush brushX3 = new HatchBrush(HatchStyle.Cross, Color.Gray, Color.Transparent);
					Brush brushX7 = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Gray, Color.Transparent);
					tavaylu = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
					Brush brushX2 = new HatchBrush(HatchStyle.DashedHorizontal, Color.Gray, Color.Transparent);
					seytavayi = new HatchBrush(HatchStyle.ZigZag, Color.Gray, Color.Transparent);
					Brush brushX5 = new HatchBrush(HatchStyle.NarrowVertical, Color.Gray, Color.Transparent);
					telestavayi = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
					Brush brushX8 = new HatchBrush(HatchStyle.LargeConfetti, Color.Gray, Color.Transparent);
					gtavayi = new HatchBrush(HatchStyle.Wave, Color.Gray, Color.Transparent);
				}
				else
				{
					enitavayi = new SolidBrush(Color.FromArgb(130, Color.DarkGoldenrod));
					Brush brushX3 = new SolidBrush(Color.FromArgb(200, Color.DarkGoldenrod));
					Brush brushX7 = new SolidBrush(Color.FromArgb(50, Color.DarkGoldenrod));
					tavaylu = new SolidBrush(Color.FromArgb(60, Color.Orange));
					Brush brushX2 = new SolidBrush(Color.FromArgb(90, Color.Orange));
					seytavayi = new SolidBrush(Color.FromArgb(60, Color.Green));
					Brush brushX5 = new SolidBrush(Color.FromArgb(90, Color.Green));
					telestavayi = new SolidBrush(Color.FromArgb(60, Color.Red));
					Brush brushX8 = new SolidBrush(Color.FromArgb(90, Color.Red));
					gtavayi = new SolidBrush(Color.FromArgb(50, Color.Blue));
				}
				ayerler_bu = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_bu.Color = 0;
				d.ActiveLayer = ayerler_bu;
				d.PoliLines.Add(true);
				for (tds = 1; tds <= 9; tds++)
				{
					d.PoliLines.Last.Append(g_[tds]);
				}
				d.PoliLines.Last.Color = 8;
				tasiyicil = BbOoYXU6T.kV4rkpLZX8;
				double[] degerler1 = new double[3]
				{
					tasiyicil.a47tYRd3CU.EqgrbEe2uC,
					tasiyicil.IaYt1c0dhW.EqgrbEe2uC,
					tasiyicil.tjstHfS7qv.EqgrbEe2uC
				};
				yigittopla = MyM.Max(true, degerler1);
				double toplam1 = yigittopla;
				double[] degerler2 = new double[3]
				{
					tasiyicil.f19tr1PHYG.EqgrbEe2uC,
					tasiyicil.mdgtdAFFkA.EqgrbEe2uC,
					tasiyicil.jf7tpPFGJ6.EqgrbEe2uC
				};
				yigittopla = toplam1 + MyM.Max(true, degerler2);
				double toplam2 = yigittopla;
				double[] degerler3 = new double[3]
				{
					tasiyicil.e1xt3yR2Nb.aElru3CxTb,
					tasiyicil.VUOtOFcrOc.aElru3CxTb,
					tasiyicil.VUOtOFcrOc.EqgrbEe2uC
				};
				yigittopla = toplam2 + MyM.Max(true, degerler3);
				double toplam3 = yigittopla;
				double[] degerler4 = new double[3]
				{
					tasiyicil.n3StqFEA2O.aElru3CxTb,
					tasiyicil.vdHtNt8pVF.aElru3CxTb,
					tasiyicil.lj1tcSv0dN.aElru3CxTb
				};
				yigittopla = toplam3 + MyM.Max(true, degerler4);
				if (yigittopla < tasiyicil.JFKtwS885A.EqgrbEe2uC)
				{
					yigittopla = tasiyicil.JFKtwS885A.EqgrbEe2uC;
				}
				pw = (g_[3].X - g_[9].X) / yigittopla;
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.a47tYRd3CU.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.a47tYRd3CU.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.a47tYRd3CU.aElru3CxTb, tasiyicil.a47tYRd3CU.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.a47tYRd3CU.EqgrbEe2uC, tasiyicil.a47tYRd3CU.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.a47tYRd3CU.WRHrBSDYeN));
					d.PoliLines.Last.Brush = enitavayi;
				}
				if (tasiyicil.IaYt1c0dhW.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.IaYt1c0dhW.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.IaYt1c0dhW.aElru3CxTb, tasiyicil.IaYt1c0dhW.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.IaYt1c0dhW.EqgrbEe2uC, tasiyicil.IaYt1c0dhW.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.IaYt1c0dhW.WRHrBSDYeN));
					d.PoliLines.Last.Brush = enitavayi;
				}
				if (tasiyicil.tjstHfS7qv.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.tjstHfS7qv.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.tjstHfS7qv.aElru3CxTb, tasiyicil.tjstHfS7qv.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.tjstHfS7qv.EqgrbEe2uC, tasiyicil.tjstHfS7qv.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.tjstHfS7qv.WRHrBSDYeN));
					d.PoliLines.Last.Brush = enitavayi;
				}
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.f19tr1PHYG.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.f19tr1PHYG.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.f19tr1PHYG.aElru3CxTb, tasiyicil.f19tr1PHYG.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.f19tr1PHYG.EqgrbEe2uC, tasiyicil.f19tr1PHYG.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.f19tr1PHYG.WRHrBSDYeN));
					d.PoliLines.Last.Brush = tavaylu;
				}
				if (tasiyicil.mdgtdAFFkA.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.mdgtdAFFkA.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.mdgtdAFFkA.aElru3CxTb, tasiyicil.mdgtdAFFkA.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.mdgtdAFFkA.EqgrbEe2uC, tasiyicil.mdgtdAFFkA.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.mdgtdAFFkA.WRHrBSDYeN));
					d.PoliLines.Last.Brush = tavaylu;
				}
				if (tasiyicil.jf7tpPFGJ6.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.jf7tpPFGJ6.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.jf7tpPFGJ6.aElru3CxTb, tasiyicil.jf7tpPFGJ6.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.jf7tpPFGJ6.EqgrbEe2uC, tasiyicil.jf7tpPFGJ6.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.jf7tpPFGJ6.WRHrBSDYeN));
					d.PoliLines.Last.Brush = tavaylu;
				}
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.QkoreudKRC())
				{
					epada = Intg.S1Deger(0.0, (0.0 - (BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.WRHrBSDYeN)) / BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.EqgrbEe2uC, 10, BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.EqgrbEe2uC, true);
					nmasmdam = new double[epada.Length];
					yandan = (BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.WRHrBSDYeN) / (double)(epada.Length - 1);
					for (rerv = 0; rerv < epada.Length; rerv++)
					{
						nmasmdam[rerv] = BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.Ph6rED96ht - (double)rerv * yandan;
					}
					d.PoliLines.Add(true);
					d.PoliLines.Last.Brush = seytavayi;
					cantinop = pw * BbOoYXU6T.kV4rkpLZX8.Q5JtTYEXSE.aElru3CxTb;
					for (asomoak = 0; asomoak < epada.Length; asomoak++)
					{
						d.PoliLines.Last.Append(diyagramX + epada[asomoak] * cantinop, nmasmdam[asomoak]);
					}
					d.PoliLines.Last.Append(diyagramX, nmasmdam[epada.Length - 1]);
				}
				if (tasiyicil.e1xt3yR2Nb.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.e1xt3yR2Nb.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.e1xt3yR2Nb.aElru3CxTb, tasiyicil.e1xt3yR2Nb.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.e1xt3yR2Nb.EqgrbEe2uC, tasiyicil.e1xt3yR2Nb.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.e1xt3yR2Nb.WRHrBSDYeN));
					d.PoliLines.Last.Brush = seytavayi;
				}
				if (tasiyicil.VUOtOFcrOc.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.VUOtOFcrOc.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.VUOtOFcrOc.aElru3CxTb, tasiyicil.VUOtOFcrOc.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.VUOtOFcrOc.EqgrbEe2uC, tasiyicil.VUOtOFcrOc.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.VUOtOFcrOc.WRHrBSDYeN));
					d.PoliLines.Last.Brush = seytavayi;
				}
				if (BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.QkoreudKRC())
				{
					double[] xanadu = Intg.S1Deger(0.0, (0.0 - (BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.WRHrBSDYeN)) / BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.EqgrbEe2uC, 10, BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.EqgrbEe2uC, true);
					double[] fmasmdam = new double[xanadu.Length];
					double temulaina = (BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.Ph6rED96ht - BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.WRHrBSDYeN) / (double)(xanadu.Length - 1);
					for (stade = 0; stade < xanadu.Length; stade++)
					{
						fmasmdam[stade] = BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.Ph6rED96ht - (double)stade * temulaina;
					}
					d.PoliLines.Add(true);
					d.PoliLines.Last.Brush = seytavayi;
					double yantoya = pw * BbOoYXU6T.kV4rkpLZX8.ae1ttMHayQ.aElru3CxTb;
					for (int levent = 0; levent < xanadu.Length; levent++)
					{
						d.PoliLines.Last.Append(diyagramX + xanadu[levent] * yantoya, fmasmdam[levent]);
					}
					d.PoliLines.Last.Append(diyagramX, fmasmdam[xanadu.Length - 1]);
				}
				diyagramX = d.FindFreeDistanceAtLeftSide(-100.0, 100.0) + 0.3;
				if (tasiyicil.n3StqFEA2O.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.n3StqFEA2O.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.n3StqFEA2O.aElru3CxTb, tasiyicil.n3StqFEA2O.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.n3StqFEA2O.EqgrbEe2uC, tasiyicil.n3StqFEA2O.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.n3StqFEA2O.WRHrBSDYeN));
					d.PoliLines.Last.Brush = telestavayi;
				}
				if (tasiyicil.vdHtNt8pVF.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.vdHtNt8pVF.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.vdHtNt8pVF.aElru3CxTb, tasiyicil.vdHtNt8pVF.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.vdHtNt8pVF.EqgrbEe2uC, tasiyicil.vdHtNt8pVF.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.vdHtNt8pVF.WRHrBSDYeN));
					d.PoliLines.Last.Brush = telestavayi;
				}
				if (tasiyicil.lj1tcSv0dN.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.lj1tcSv0dN.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.lj1tcSv0dN.aElru3CxTb, tasiyicil.lj1tcSv0dN.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.lj1tcSv0dN.EqgrbEe2uC, tasiyicil.lj1tcSv0dN.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.lj1tcSv0dN.WRHrBSDYeN));
					d.PoliLines.Last.Brush = telestavayi;
				}
				diyagramX = d.FindFreeDistanceAtRightSide(-100.0, 100.0) - 0.3;
				if (tasiyicil.JFKtwS885A.QkoreudKRC())
				{
					d.PoliLines.Add(true);
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.JFKtwS885A.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.JFKtwS885A.aElru3CxTb, tasiyicil.JFKtwS885A.Ph6rED96ht));
					d.PoliLines.Last.Append(new Vec2(diyagramX - pw * tasiyicil.JFKtwS885A.EqgrbEe2uC, tasiyicil.JFKtwS885A.WRHrBSDYeN));
					d.PoliLines.Last.Append(new Vec2(diyagramX, tasiyicil.JFKtwS885A.WRHrBSDYeN));
					d.PoliLines.Last.Brush = enitavayi;
				}
				_ = BbOoYXU6T.FCnrSR7pNJ.BJK3UG3HlG;
				WallResults.Yeterlilik hassasSuper = BbOoYXU6T.FCnrSR7pNJ;
				double sigmaSol = hassasSuper.xRG3DmBw0L.SigSol;
				double sigmaSag = hassasSuper.xRG3DmBw0L.SigSag;
				double olcek = 1.0 / MyM.Max(true, new double[] { sigmaSag, sigmaSol });
				sigmaSag *= olcek;
				sigmaSol *= olcek;
				Vec2 tabanVektor = g_[2] - g_[9];
				Vec2 tabanYon = tabanVektor.NormalisedVal();
				Vec2 dik = tabanYon;
				dik.RotatePIx3b2();
				Vec2 korsesol = g_[9] + hassasSuper.xRG3DmBw0L.YerSol * tabanYon;
				Vec2 korsesag = g_[9] + hassasSuper.xRG3DmBw0L.YerSag * tabanYon;
				double baslangicSol = System.Math.Min(System.Math.Min(sigmaSol, sigmaSag), 0.0) - 0.1;
				Vec2 basMin1 = korsesol - dik * baslangicSol;
				Vec2 basMin2 = korsesag - dik * baslangicSol;
				d.PoliLines.Add(true);
				d.PoliLines.Last.Append(basMin1 + dik * sigmaSol);
				d.PoliLines.Last.Append(basMin2 + dik * sigmaSag);
				d.PoliLines.Last.Append(basMin2);
				d.PoliLines.Last.Append(basMin1);
				d.PoliLines.Last.Brush = gtavayi;
				d.SetVisibleArea(graph);
				Vec2 birimEkran = d.Projection.ModelToScreen(1.0, 0.0) - d.Projection.ModelToScreen(0.0, 0.0);
				result[0].X = birimEkran.X;
				result[0].Y = pw;
				d.ActiveLayer = ayerler_bu;
				RectangleF visibleClipBounds = graph.VisibleClipBounds;
				Vec2 olcekBas = new Vec2(visibleClipBounds.Left + 0.3, visibleClipBounds.Bottom - 0.3);
				Vec2 olcekSon = new Vec2(visibleClipBounds.Left + visibleClipBounds.Width / 12f + 0.3, visibleClipBounds.Bottom - 0.3);
				d.Lines.Add(olcekBas, olcekSon);
				d.Lines.Add(olcekBas.X, visibleClipBounds.Bottom - 0.15, olcekBas.X, visibleClipBounds.Bottom - 0.45);
				d.Lines.Add(olcekSon.X, visibleClipBounds.Bottom - 0.15, olcekSon.X, visibleClipBounds.Bottom - 0.45);
				double olcekBoy = olcekSon.X - olcekBas.X;
				olcekBas.Y -= 0.2;
				Vec2[] sinirlar = d.Bounds;
				d.TextStyles[0].Height = (float)((sinirlar[1].Y - sinirlar[0].Y) / 50.0);
				d.Texts.Add(olcekBas, Bir.Round4(olcekBoy) + "m");
				d.Texts.Add(Bir.Round4(olcekBoy / pw * 0.001) + "kN");
				d.ToGraphics(graph, false, false);
				break;
			}
			case PlotTypes.railgenel:
			{
				Layer ayerler_bu2 = d.Layers.Add("Siyah");
				d.TextStyles[0].Height = 0.1F;
				d.DimStyles[0].ExtLineDist1 = 0.1;
				d.DimStyles[0].ExtLineDist2 = 0.1;
				d.DimStyles[0].ArrowSize = 0.1;
				d.DimStyles[0].ArrowStyle = nDrawing.DimStyle.ArrowStyles.Oblique;
				ayerler_bu2.Color = 0;
				d.ActiveLayer = ayerler_bu2;
				d.PoliLines.Add(true);
				for (idx = 1; idx <= 9; idx++)
				{
					d.PoliLines.Last.Append(g_[idx]);
				}
				d.PoliLines.Last.Color = 8;
				double yaricap = BbOoYXU6T.kV4rkpLZX8.vfqrfPP50v;
				double merkezX = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.X;
				double merkezY = BbOoYXU6T.kV4rkpLZX8.wVPOo7AhOO.Y;
				double cizMerkezX = merkezX;
				double cizMerkezY = merkezY;
				double cizYaricap = yaricap;
				if (BbOoYXU6T.kV4rkpLZX8.vlbtl6CC9Q)
				{
					cizMerkezX = BbOoYXU6T.kV4rkpLZX8.PedOHxSDng.X;
					cizMerkezY = BbOoYXU6T.kV4rkpLZX8.PedOHxSDng.Y;
					cizYaricap = BbOoYXU6T.kV4rkpLZX8.tHtrzTHAr3;
				}
				d.PoliLines.AddCross(new Vec2(merkezX, merkezY), 2.0 * yaricap + 2.0);
				d.SetVisibleArea(graph);
				d.Entities.Remove(d.PoliLines.Last);
				ayar = graph.Save();
				graph.ResetTransform();
				Vec2[] gorunur = d.Projection.VisibleClipBounds(graph);
				graph.Restore(ayar);
				double guvenlikSayisi = BbOoYXU6T.FCnrSR7pNJ.m8P3m71eY5;
				List<double> acilar = new List<double>();
				if (BbOoYXU6T.kV4rkpLZX8.vlbtl6CC9Q)
				{
					acilar = BbOoYXU6T.kV4rkpLZX8.fIdOdZSFW9;
					guvenlikSayisi = BbOoYXU6T.kV4rkpLZX8.DpTt6lNsBW;
				}
				else
				{
					acilar = BbOoYXU6T.kV4rkpLZX8.P3IO1CLprd;
				}
				d.Circles.Add(cizMerkezX, cizMerkezY, cizYaricap);
				d.TextStyles[0].Height = (float)((gorunur[1].Y - gorunur[0].Y) * 0.02);
				Vec2 kesisim = new Vec2();
				if (g_[5] == g_[11])
				{
					kesisim = new Vec2(gorunur[1].X + 1.0, g_[5].Y);
				}
				else
				{
					MyM.KesisimLL(g_[5].X, g_[5].Y, g_[11].X, g_[11].Y, gorunur[1].X + 1.0, 0.0, gorunur[1].X + 1.0, 1.0, ref kesisim.X, ref kesisim.Y, true);
				}
				d.Lines.Add(g_[5], kesisim);
				d.Lines.Add(g_[10], new Vec2(gorunur[0].X - 1.0, g_[10].Y));
				d.Circles.Add(cizMerkezX, cizMerkezY, 0.1);
				d.Texts.Add(cizMerkezX + 0.2, cizMerkezY - d.TextStyles[0].Height, "C(" + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.tCbaPEkaGL(cizMerkezX, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.Uzunluk)) + "," + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.tCbaPEkaGL(cizMerkezY, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.Uzunluk)) + ")");
				d.Texts.Add("R = " + Bir.Round4(HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.tCbaPEkaGL(cizYaricap, HZ2BNMQbCKNQpkAY58.sdOFXUsQ74otYKQmw7.JHF026p9dRmTdiwh4b.Uzunluk)));
				d.Circles.Add(0.0, 0.0, 0.1);
				d.Texts.Add(-0.2, 0.0, "C(0,0)");
				d.Texts.Last.MoveByJustfy(nDrawing.Text.MoveJustfy.BottomRight);
				Vec2 yaziYeri = new Vec2(gorunur[0].X + (double)d.TextStyles[0].Height, gorunur[0].Y + d.TextStyles[0].Height * 3f);
				if (guvenlikSayisi == 0.0)
				{
					d.Texts.Add(yaziYeri, Istinat.Dil.Anerroroccuredpleasecheckwalldimensionsandcontrolpoint);
					d.ToGraphics(graph, false, false);
					return new Vec2[1];
				}
				Vec2 merkez = new Vec2(cizMerkezX, cizMerkezY);
				foreach (double item in acilar)
				{
					double ddangle = item;
					Vec2 cevreNoktasi = merkez + new Vec2(ddangle) * cizYaricap;
					d.Lines.Add(cevreNoktasi.X, cevreNoktasi.Y - 0.1, cevreNoktasi.X, cevreNoktasi.Y + 0.1);
				}
				d.Texts.Add(yaziYeri, Istinat.Dil.Factorofsafety + ": " + Bir.Round4(guvenlikSayisi) + ", " + Istinat.Dil.clickonthescreentochecknewpointsrightclicktoreturninitialstate);
				d.ToGraphics(graph, false, false);
				break;
			}
			}
			return result;
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Arayuz;
using Istinat.nDocument;
using Karkas;
using UnitConversion;

namespace Istinat
{
  public partial class WallCons : WallGen
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool KesitHesap(List2<ResInfo> r) { return KesitHesap(r, 0); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool KesitHesap(List2<ResInfo> r, int ActiveKesNo)
    {
      WallOptions opt = SolvingOpt;
      PointF[] allpoints = GeomPnts;
      PointF[] notused = StaticPoints(allpoints);
      double[, ,] allloadmom = SecMoments(allpoints, notused);
      bool firstsec = true;
      Rapor.Document.Clear();
      DocBase Doc = Rapor.Document;
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 1))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Results.RelSec[1] = new WallResults.SectionDesign(1, this);
        Results.RelSec[1].RelevantPoints = new PointF[2];
        Results.RelSec[1].RelevantPoints[0] = allpoints[11];
        Results.RelSec[1].RelevantPoints[1] = allpoints[8];
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 2))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Results.RelSec[2] = new WallResults.SectionDesign(2, this);
        Results.RelSec[2].RelevantPoints = new PointF[2];
        Results.RelSec[2].RelevantPoints[0] = allpoints[11];
        Results.RelSec[2].RelevantPoints[1].X = allpoints[11].X;
        Results.RelSec[2].RelevantPoints[1].Y = allpoints[1].Y;
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 11))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        if (oKKroPMfoG.StepCount > 1)
        {
          Results.RelSec[11] = new WallResults.SectionDesign(13, this);
          Results.RelSec[11].RelevantPoints = new PointF[2];
          Results.RelSec[11].RelevantPoints[0].Y = notused[13].Y;
          Results.RelSec[11].RelevantPoints[1].Y = Results.RelSec[11].RelevantPoints[0].Y;
          float xx = 0, yy = 0;
          MyM.KesisimLL(0, Results.RelSec[11].RelevantPoints[1].Y, 10, Results.RelSec[11].RelevantPoints[1].Y, allpoints[8].X, allpoints[8].Y, allpoints[9].X, allpoints[9].Y, ref xx, ref yy, true);
          Results.RelSec[11].RelevantPoints[0].X = xx;
          MyM.KesisimLL(0, Results.RelSec[11].RelevantPoints[1].Y, 10, Results.RelSec[11].RelevantPoints[1].Y, allpoints[10].X, allpoints[10].Y, allpoints[11].X, allpoints[11].Y, ref xx, ref yy, true);
          Results.RelSec[11].RelevantPoints[1].X = xx;
        }
        else
        { Results.RelSec[11] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 12))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        if (oKKroPMfoG.StepCount > 2)
        {
          Results.RelSec[12] = new WallResults.SectionDesign(14, this);
          Results.RelSec[12].RelevantPoints = new PointF[2];
          Results.RelSec[12].RelevantPoints[0].Y = notused[14].Y;
          Results.RelSec[12].RelevantPoints[1].Y = Results.RelSec[12].RelevantPoints[0].Y;
          float xx = 0, yy = 0;
          MyM.KesisimLL(0, Results.RelSec[12].RelevantPoints[1].Y, 10, Results.RelSec[12].RelevantPoints[1].Y, allpoints[8].X, allpoints[8].Y, allpoints[9].X, allpoints[9].Y, ref xx, ref yy, true);
          Results.RelSec[12].RelevantPoints[0].X = xx;
          MyM.KesisimLL(0, Results.RelSec[12].RelevantPoints[1].Y, 10, Results.RelSec[12].RelevantPoints[1].Y, allpoints[10].X, allpoints[10].Y, allpoints[11].X, allpoints[11].Y, ref xx, ref yy, true);
          Results.RelSec[12].RelevantPoints[1].X = xx;
        }
        else
        { Results.RelSec[RealPoints] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 3))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Results.RelSec[3] = new WallResults.SectionDesign(3, this);
        Results.RelSec[3].RelevantPoints = new PointF[2];
        Results.RelSec[3].RelevantPoints[0] = allpoints[8];
        Results.RelSec[3].RelevantPoints[1].X = allpoints[8].X;
        Results.RelSec[3].RelevantPoints[1].Y = allpoints[1].Y;
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 4))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        if (this.DisVar)
        {
          Results.RelSec[4] = new WallResults.SectionDesign(4, this);
          Results.RelSec[4].RelevantPoints = new PointF[2];
          Results.RelSec[4].RelevantPoints[0] = allpoints[2];
          Results.RelSec[4].RelevantPoints[1] = allpoints[5];
        }
        else
        { Results.RelSec[4] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 5))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Results.RelSec[5] = new WallResults.SectionDesign(-1, this);
        Results.RelSec[5].RelevantPoints = new PointF[2];
        Results.RelSec[1].RelevantPoints.CopyTo(Results.RelSec[5].RelevantPoints, 0);
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 6))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Results.RelSec[6] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 7))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Results.RelSec[7] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 8))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Results.RelSec[8] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 9))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Results.RelSec[9] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 10))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Results.RelSec[10] = new WallResults.SectionDesign(-1, this); }

      int i = 1;
      if (IsSectionActive(i, ActiveKesNo))
      {
        bool hasneg = false;
        for (int ii = 0; ii < SolvingOpt.LoadFacInc.Count; ii++)
        {
          if (allloadmom[ii, Results.RelSec[i].RelevantSecondary, 0] < 0)
          {
            hasneg = true;
            allloadmom[ii, Results.RelSec[i].RelevantSecondary, 0] = 0;
          }
        }
        if (hasneg)
        { if (r != null && ActiveKesNo <= 0) { Doc.Add(Dil.Thenegativemomentvalueissetto0proboblybecauseofpassiveloads); r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Doc.LastText)); } }
      }


      List<ResInfo>[] kesrrrrr = new List<ResInfo>[Results.RelSec.Length];
      List2<string>[] kesrrrrrrdoc = new List2<string>[Results.RelSec.Length];
      List<int> areareq = new List<int>();
      List<double> areareqarea = new List<double>();
      WallResults.SectionDesign.CheckFlags[] vz = new WallResults.SectionDesign.CheckFlags[Results.RelSec.Length];
      for (i = 1; i < Results.RelSec.Length; i++)
      {
        if (IsSectionActive(i, ActiveKesNo))
        {
          if (r != null) { kesrrrrr[i] = new List<ResInfo>(); }
          kesrrrrrrdoc[i] = new List2<string>();
          if (Results.RelSec[i].RelevantSecondary > 0)
          {
            Results.RelSec[i].MinMaxMoments = new double[SolvingOpt.LoadFacInc.Count, 2];
            for (int ii = 0; ii < SolvingOpt.LoadFacInc.Count; ii++)
            {
              Results.RelSec[i].MinMaxMoments[ii, 0] = allloadmom[ii, Results.RelSec[i].RelevantSecondary, 0];
              Results.RelSec[i].MinMaxMoments[ii, 1] = allloadmom[ii, Results.RelSec[i].RelevantSecondary, 1];
            }
          }
          double[,] lratmp = FindDesMom(i, ActiveKesNo, opt, kesrrrrr[i], kesrrrrrrdoc[i]);
          double[] loadmom = new double[lratmp.Length / 2], rat = new double[lratmp.Length / 2];
          for (int ii = 0; ii < loadmom.Length; ii++)
          {
            loadmom[ii] = lratmp[ii, 0];
            rat[ii] = lratmp[ii, 1];
          }
          if (ActiveKesNo >= 0)
          {
            WallResults.SectionDesign.ReinfFlags kudres = 0;
            switch (i)
            {
              case 7:
              case 9:
              case 10:
                break;
              case 1:
              case 2:
              case 3:
              case 4:
              case 11:
              case 12:
                int maxind = MyM.ArrayMaxMem(loadmom);
                areareq.Add(i);
                areareqarea.Add(loadmom[maxind]);
                float godres = (float)Betonarme.KesitHesabi(loadmom[maxind], (double)Results.RelSec[i].ConcreteArea(), opt.DonKis.PasPayi, 1, FCD, FYD);
                Results.RelSec[i].AreaNeeded = godres;
                Results.RelSec[i].SelectBars(Results.RelSec[i].AreaNeeded, 0, SolvingOpt, kudres);
                string shearchkres = "";
                maxind = MyM.ArrayMaxMem(rat);
                double value = rat[maxind];
                double td002 = 0.22 * FCD * Results.RelSec[i].ConcreteArea();
                if (td002 < value)
                {
                  vz[i] |= WallResults.SectionDesign.CheckFlags.Reinf;
                  Results.RelSec[i].CheckResult |= vz[i];
                }
                double kopmax = 0.65 * FCTD * Results.RelSec[i].ConcreteArea();
                double vcmax = kopmax * 0.8;
                if (vcmax < value)
                {
                  vz[i] |= WallResults.SectionDesign.CheckFlags.Warning;
                  Results.RelSec[i].CheckResult |= vz[i];
                  shearchkres = "!!!!!" + Dil.Error + "!!!!! Vc = " + Genel.Bir.Round4(UnitConverter.Convert(vcmax, UnitConverter.Unit.Internal, UnitConverter.Unit.Display, -2)) + " < V = " + Genel.Bir.Round4(UnitConverter.Convert(value, UnitConverter.Unit.Internal, UnitConverter.Unit.Display, -2));
                  if (r != null) { kesrrrrr[i].Add(new ResInfo(ResInfo.InfoTip.Hata, shearchkres)); }
                }
                else
                {
                  shearchkres = "Vc = " + Genel.Bir.Round4(UnitConverter.Convert(vcmax, UnitConverter.Unit.Internal, UnitConverter.Unit.Display, -2)) + " > V = " + Genel.Bir.Round4(UnitConverter.Convert(value, UnitConverter.Unit.Internal, UnitConverter.Unit.Display, -2));
                  if (r != null) { kesrrrrr[i].Add(new ResInfo(shearchkres)); }
                }
                kesrrrrrrdoc[i].Add(shearchkres);
                break;
              case 5:
                double _boxw = (allpoints[9].X - allpoints[10].X + allpoints[8].X - allpoints[11].X) / 2;
                double req4rub = _boxw * SolvingOpt.DonKis.RotreOranDus;
                if (req4rub > Results.RelSec[i].AreaNeeded)
                {
                  Results.RelSec[i].AreaNeeded = (float)req4rub;
                  kudres |= WallResults.SectionDesign.ReinfFlags.HorzExtLin;
                }
                Results.RelSec[i].SelectBars(Results.RelSec[i].AreaNeeded, 0, SolvingOpt, kudres);
                break;
              case 6:
                Results.RelSec[6].AreaNeeded = (float)(Results.RelSec[1].AreaNeeded * opt.DonKis.DagAlanAnaOran);
                double _bcmax = (allpoints[9].X - allpoints[10].X + allpoints[8].X - allpoints[11].X) / 2;
                double _bcmax2 = _bcmax * SolvingOpt.DonKis.RotreOranYat;
                Results.RelSec[6].AreaNeeded += (float)(_bcmax2 * SolvingOpt.DonKis.RotreDonArkaOran);
                Results.RelSec[7].AreaNeeded = (float)(_bcmax2 * (1 - SolvingOpt.DonKis.RotreDonArkaOran));
                Results.RelSec[6].SelectDistBars(Results.RelSec[6].AreaNeeded, opt, kudres);
                Results.RelSec[7].SelectDistBars(Results.RelSec[7].AreaNeeded, opt, kudres);
                break;
              case 8:
                double limmanet = Math.Max(Results.RelSec[2].AreaNeeded, Results.RelSec[3].AreaNeeded);
                Results.RelSec[8].AreaNeeded = (float)(limmanet * opt.DonKis.DagAlanAnaOran);
                Results.RelSec[9].AreaNeeded = Results.RelSec[8].AreaNeeded;
                Results.RelSec[10].AreaNeeded = Results.RelSec[8].AreaNeeded;
                Results.RelSec[8].SelectDistBars(Results.RelSec[8].AreaNeeded, opt, kudres);
                Results.RelSec[9].SelectDistBars(Results.RelSec[9].AreaNeeded, opt, kudres);
                Results.RelSec[10].SelectDistBars(Results.RelSec[10].AreaNeeded, opt, kudres);
                break;
              default:
                throw new NotImplementedException();
            }
          }
        }
      }
      for (int a = 0; a < areareq.Count; a++)
      {
        i = areareq[a];
        Results.RelSec[i].CheckResult |= vz[i];
      }
      if (ActiveKesNo >= 0) { FindBarLocations(allpoints, StaticPoints(allpoints)); }
      for (i = 1; i < Results.RelSec.Length; i++)
      {
        if (IsSectionActive(i, ActiveKesNo))
        {

          if (r != null)
          {
            r.Add(new ResInfo(ResInfo.InfoTip.Vurgu, Dil.Section + " " + SectionName(i)));
            foreach (ResInfo item in kesrrrrr[i])
            { r.Add(item); }
          }
          Doc.AddHeading(3, Dil.Section + " " + SectionName(i));
          foreach (string item in kesrrrrrrdoc[i]) { Doc.Add(item); }
          WriteSectionResult(i, r, Doc);
        }
      }
      {
        if (r != null && ActiveKesNo <= 0)
        {
          int khhc = PozSayisiBul();
          Doc.Add(nDocument.ObjType.Nothing);
          Doc.Add(Dil.Thereare2 + " " + khhc + " " + Dil.typesofbarused);
          r.Add(new ResInfo(Doc.LastText));
        }
        if (ActiveKesNo > 0)
        {
          KesitHesap(r, -1);
        }
        else
        {
          OrtakKritera();
        }
        return true;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IsSectionActive(int a, int b)
    {
      if (Results.RelSec[a] == null) { return false; }
      if (b <= 0)
      { return true; }
      else
      { return (b & (int)(Math.Pow(2, a))) != 0; }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void WriteSectionResult(int i, List<ResInfo> r, DocBase dd)
    {
      string a;
      switch (i)
      {
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 11:
        case 12:
          double tThreakArea = Results.RelSec[i].ConcreteArea();
          double[] alanorani = new[] { 100 * Results.RelSec[i].AreaNeeded / tThreakArea, 100 * Results.RelSec[i].AreaUsed() / tThreakArea };
          alanorani[0] = Math.Round(alanorani[0], 2);
          alanorani[1] = Math.Round(alanorani[1], 2);
          var alanggg = Genel.Bir.cuR4(Results.RelSec[i].AreaNeeded, 10000) + "cm²";
          var alankkk = Genel.Bir.cuR4(Results.RelSec[i].AreaUsed(), 10000) + "cm²";
          a = " → " + Dil.Areaneeded + alanggg + "(%" + alanorani[0] + "), " + Dil.Areaused + alankkk + "(%" + alanorani[1] + ") " + Dil.Demir + ": " + Results.RelSec[i].BarCount() + "ø" + Results.RelSec[i].BarDiameter + "/" + Results.RelSec[i].BarSpacing() * 100;
          break;
        case 6:
        case 7:
        case 8:
        case 9:
        case 10:
          a = Dil.Constructivesection + " " + Dil.Demir + ": " + Results.RelSec[i].BarCount() + "ø" + Results.RelSec[i].BarDiameter + "/" + Results.RelSec[i].BarSpacing() * 100;
          break;
        default:
          throw new NotImplementedException();
      }
      dd.Add(a);
      if (r != null)
      { r.Add(new ResInfo(a)); }

      if ((int)Results.RelSec[i].CheckResult > 0 || (int)Results.RelSec[i].ReinfResult > 0)
      {
        var t = Results.RelSec[i].WarningTexts(SolvingOpt);
        for (int ii = 0; ii < t.Count; ii++)
        {
          a = "   " + Dil.Designwarning + ":" + t[ii];
          Rapor.Document.Add(a);
          if (r != null)
          { r.Add(new ResInfo(ResInfo.InfoTip.Uyari, a)); }
        }
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int PozSayisiBul()
    {
      { int khhc = 0; for (int i = 0; i < Results.Sections.Length; i++) { if (Results.Sections[i].Reinf != null) { khhc++; } }; return khhc; }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int OppositeRelSec(int a)
    {
      switch (a)
      {
        case 1:
        case 11:
        case 12:
          return 5;
        case 5:
          return 1;
        case 2:
          return 3;
        case 3:
          return 2;
        case 4:
          return 4;
        default:
          throw new NotImplementedException();
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal float OppositeRelSecUsedArea(int a) { int j = OppositeRelSec(a); if (j == 0) { return 0; } return Results.RelSec[j].AreaUsed(); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int OppositeSection(int a)
    {
      switch (a)
      {
        case 1:
        case 11:
        case 12:
        case 14:
          return 4;
        case 4:
        case 13:
        case 15:
          return 1;
        case 2:
          return 3;
        case 3:
          return 2;
        case 5:
          return 5;
        case 6:
        case 7:
        case 8:
        case 9:
        case 10:
          return 0;
        default:
          throw new NotImplementedException();
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal float OppositeSectionUsedArea(int a) { int j = OppositeSection(a); if (j == 0) { return 0; } return Results.Sections[j].Reinf.AreaUsed(); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal WallResults.SectionDesign.CheckFlags CheckSectionReinf(int a)
    {
      return Results.Sections[a].Reinf.CheckReinf(SolvingOpt, OppositeSectionUsedArea(a));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CheckSections()
    {
      if (!base.CheckSections()) { return false; }
      for (int t = 0; t < Results.Sections.Length; t++)
      {
        if (Results.Sections[t].IsActive())
        {
          switch (t)
          {
            case 1:
            case 2:
            case 3:
            case 4:
            case 11:
            case 12:
              var mm = CheckSectionReinf(t);
              if (mm != 0)
              { return false; }
              break;
            default:
              break;
          }
        }
      }
      return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int MapSectionNo(int i)
    {
      switch (i)
      {
        case 1: return 1;
        case 2: return 2;
        case 3: return 3;
        case 4: return 5;
        case 5: return 4;

        case 11: return 11;
        case 12: return RealPoints;
        default: throw new NotImplementedException();
      }
    }
  }
}

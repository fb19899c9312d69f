/*
 * Creates and designs the section records of a wall part, then reports them. It places each
 * section's line from the geometry points. It copies moment data per load combination into each
 * section, sizes the reinforcement area and checks two shear limits. Messages are buffered per
 * section, and bar locations are placed after all sizing. The results are then written both to the
 * optional ResInfo list and to the Rapor.AnalysisMethod document. ActiveKesNo chooses the work: 0
 * builds and designs every section, a positive value is a bit mask where bit i (2^i) selects
 * section i, and -1 only rewrites the report. The remaining helpers pair sections with their
 * opposite and check placed bars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Arayuz;
using nDocument;
using Istinat.Optim.Services;

namespace Istinat
{
  public partial class WallCons : WallGen
  {
    /// <summary>
    /// Passing mask 0 rebuilds, designs and reports every section that applies to this wall.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool KesitHesap(List2<ResInfo> r) { return KesitHesap(r, 0); }

    /// <summary>
    /// Returns true whenever it finishes; a section number with no case in the design switch throws
    /// NotImplementedException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool KesitHesap(List2<ResInfo> r, int ActiveKesNo)
    {
      WallOptions opt = SolvingOpt;
      PointF[] allpoints = GeomPnts;
      PointF[] notused = StaticPoints(allpoints);
      // allloadmom is indexed by load combination, section Index and a column: 0 holds the moment,
      // and 1 holds the second value that is later copied into Forces.
      double[, ,] allloadmom = SecMoments(allpoints, notused);
      bool firstsec = true;
      // The document is cleared first, so each run writes a complete report from scratch.
      Rapor.AnalysisMethod.Clear();
      DocBase Doc = Rapor.AnalysisMethod;
      // Example: ActiveKesNo = 6 (2 + 4) rebuilds sections 1 and 2 only; 0 rebuilds everything; -1
      // rebuilds nothing and keeps the existing records.
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 1))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Sonuclar.sections[1] = new WallResults.SectionDesign(1, this);
        Sonuclar.sections[1].Line = new PointF[2];
        // Section 1 runs from geometry point 11 to point 8.
        Sonuclar.sections[1].Line[0] = allpoints[11];
        Sonuclar.sections[1].Line[1] = allpoints[8];
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 2))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        Sonuclar.sections[2] = new WallResults.SectionDesign(2, this);
        Sonuclar.sections[2].Line = new PointF[2];
        Sonuclar.sections[2].Line[0] = allpoints[11];
        // Section 2 is vertical: it keeps point 11's X and ends at point 1's Y.
        Sonuclar.sections[2].Line[1].X = allpoints[11].X;
        Sonuclar.sections[2].Line[1].Y = allpoints[1].Y;
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 11))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        // Slot 11 exists only when EkAyar.KonsCekDonAdet exceeds 1; otherwise it is set to null,
        // so IsSectionActive skips it everywhere below.
        if (EkAyar.KonsCekDonAdet > 1)
        {
          // The record in slot 11 is built with 13, and its line is horizontal at the Y of
          // notused[13].
          Sonuclar.sections[11] = new WallResults.SectionDesign(13, this);
          Sonuclar.sections[11].Line = new PointF[2];
          Sonuclar.sections[11].Line[0].Y = notused[13].Y;
          Sonuclar.sections[11].Line[1].Y = Sonuclar.sections[11].Line[0].Y;
          float xx = 0, yy = 0;
          // KesisimLL crosses the horizontal line through (0, y) and (10, y) with the line through
          // points 8 and 9; the X of that crossing is the start. The second call does the same
          // with points 10 and 11 for the end. xx is reused between the two calls.
          MyM.KesisimLL(0, Sonuclar.sections[11].Line[1].Y, 10, Sonuclar.sections[11].Line[1].Y, allpoints[8].X, allpoints[8].Y, allpoints[9].X, allpoints[9].Y, ref xx, ref yy, true);
          Sonuclar.sections[11].Line[0].X = xx;
          MyM.KesisimLL(0, Sonuclar.sections[11].Line[1].Y, 10, Sonuclar.sections[11].Line[1].Y, allpoints[10].X, allpoints[10].Y, allpoints[11].X, allpoints[11].Y, ref xx, ref yy, true);
          Sonuclar.sections[11].Line[1].X = xx;
        }
        else
        { Sonuclar.sections[11] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 12))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        // Slot 12 mirrors slot 11, at the Y of notused[14], and requires more than 2 in
        // EkAyar.KonsCekDonAdet.
        if (EkAyar.KonsCekDonAdet > 2)
        {
          Sonuclar.sections[12] = new WallResults.SectionDesign(14, this);
          Sonuclar.sections[12].Line = new PointF[2];
          Sonuclar.sections[12].Line[0].Y = notused[14].Y;
          Sonuclar.sections[12].Line[1].Y = Sonuclar.sections[12].Line[0].Y;
          float xx = 0, yy = 0;
          MyM.KesisimLL(0, Sonuclar.sections[12].Line[1].Y, 10, Sonuclar.sections[12].Line[1].Y, allpoints[8].X, allpoints[8].Y, allpoints[9].X, allpoints[9].Y, ref xx, ref yy, true);
          Sonuclar.sections[12].Line[0].X = xx;
          MyM.KesisimLL(0, Sonuclar.sections[12].Line[1].Y, 10, Sonuclar.sections[12].Line[1].Y, allpoints[10].X, allpoints[10].Y, allpoints[11].X, allpoints[11].Y, ref xx, ref yy, true);
          Sonuclar.sections[12].Line[1].X = xx;
        }
        else
        { Sonuclar.sections[RealPoints] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 3))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        // Section 3 is vertical at point 8's X, running to point 1's Y.
        Sonuclar.sections[3] = new WallResults.SectionDesign(3, this);
        Sonuclar.sections[3].Line = new PointF[2];
        Sonuclar.sections[3].Line[0] = allpoints[8];
        Sonuclar.sections[3].Line[1].X = allpoints[8].X;
        Sonuclar.sections[3].Line[1].Y = allpoints[1].Y;
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 4))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        // Section 4 exists only when DisVar is set, from point 2 to point 5; otherwise the slot is
        // nulled and skipped.
        if (this.DisVar)
        {
          Sonuclar.sections[4] = new WallResults.SectionDesign(4, this);
          Sonuclar.sections[4].Line = new PointF[2];
          Sonuclar.sections[4].Line[0] = allpoints[2];
          Sonuclar.sections[4].Line[1] = allpoints[5];
        }
        else
        { Sonuclar.sections[4] = null; }
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 5))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      {
        // Sections 5 to 10 are built with -1, so the Index > 0 test below leaves their Forces
        // unset. Section 5 gets its own array holding a copy of section 1's line.
        Sonuclar.sections[5] = new WallResults.SectionDesign(-1, this);
        Sonuclar.sections[5].Line = new PointF[2];
        Sonuclar.sections[1].Line.CopyTo(Sonuclar.sections[5].Line, 0);
      }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 6))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Sonuclar.sections[6] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 7))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Sonuclar.sections[7] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 8))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Sonuclar.sections[8] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 9))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Sonuclar.sections[9] = new WallResults.SectionDesign(-1, this); }
      if (ActiveKesNo > 0) { firstsec = (ActiveKesNo & (int)(Math.Pow(2, 10))) != 0; } else { firstsec = ActiveKesNo == 0; }
      if (firstsec)
      { Sonuclar.sections[10] = new WallResults.SectionDesign(-1, this); }

      // For section 1, any negative moment in any load combination is clamped to 0. The info
      // message is added only when r is given and no positive mask is used.
      int i = 1;
      if (IsSectionActive(i, ActiveKesNo))
      {
        bool hasneg = false;
        for (int ii = 0; ii < SolvingOpt.LoadFacInc.Count; ii++)
        {
          if (allloadmom[ii, Sonuclar.sections[i].Index, 0] < 0)
          {
            hasneg = true;
            allloadmom[ii, Sonuclar.sections[i].Index, 0] = 0;
          }
        }
        if (hasneg)
        { if (r != null && ActiveKesNo <= 0) { Doc.Add(Dil.Thenegativemomentvalueissetto0proboblybecauseofpassiveloads); r.Add(new ResInfo(ResInfo.InfoTip.Bilgi, Doc.LastText)); } }
      }


      // These are per-section buffers indexed by section number. Messages gathered during design
      // are emitted later, after FindBarLocations, under each section's heading.
      List<ResInfo>[] kesrrrrr = new List<ResInfo>[Sonuclar.sections.Length];
      List2<string>[] kesrrrrrrdoc = new List2<string>[Sonuclar.sections.Length];
      List<int> areareq = new List<int>();
      List<double> areareqarea = new List<double>();
      WallResults.SectionDesign.DesignError[] vz = new WallResults.SectionDesign.DesignError[Sonuclar.sections.Length];
      for (i = 1; i < Sonuclar.sections.Length; i++)
      {
        if (IsSectionActive(i, ActiveKesNo))
        {
          if (r != null) { kesrrrrr[i] = new List<ResInfo>(); }
          kesrrrrrrdoc[i] = new List2<string>();
          if (Sonuclar.sections[i].Index > 0)
          {
            // Forces receives both columns for every load combination, for sections with a
            // positive Index only.
            Sonuclar.sections[i].Forces = new double[SolvingOpt.LoadFacInc.Count, 2];
            for (int ii = 0; ii < SolvingOpt.LoadFacInc.Count; ii++)
            {
              Sonuclar.sections[i].Forces[ii, 0] = allloadmom[ii, Sonuclar.sections[i].Index, 0];
              Sonuclar.sections[i].Forces[ii, 1] = allloadmom[ii, Sonuclar.sections[i].Index, 1];
            }
          }
          double[,] lratmp = FindDesMom(i, ActiveKesNo, opt, kesrrrrr[i], kesrrrrrrdoc[i]);
          // lratmp has two columns, so Length / 2 is its row count; for example, 4 combinations
          // give Length 8 and 4 rows.
          double[] loadmom = new double[lratmp.Length / 2], rat = new double[lratmp.Length / 2];
          for (int ii = 0; ii < loadmom.Length; ii++)
          {
            loadmom[ii] = lratmp[ii, 0];
            rat[ii] = lratmp[ii, 1];
          }
          // The -1 rerun skips all sizing and keeps the areas and bars from the earlier run.
          if (ActiveKesNo >= 0)
          {
            WallResults.SectionDesign.DesignNote kudres = 0;
            switch (i)
            {
              // Sections 7, 9 and 10 are sized inside cases 6 and 8.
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
                // Only the largest moment drives the area. Betonarme.KesitHesabi receives that
                // moment, the section Length(), the cover from DonKis.PasPayi, 1, FCD and FYD.
                int maxind = MyM.ArrayMaxMem(loadmom);
                areareq.Add(i);
                areareqarea.Add(loadmom[maxind]);
                float godres = (float)Betonarme.KesitHesabi(loadmom[maxind], (double)Sonuclar.sections[i].Length(), opt.DonKis.PasPayi, 1, FCD, FYD);
                Sonuclar.sections[i].RequiredArea = godres;
                Sonuclar.sections[i].Design(Sonuclar.sections[i].RequiredArea, 0, SolvingOpt, kudres);
                string shearchkres = "";
                maxind = MyM.ArrayMaxMem(rat);
                double value = rat[maxind];
                // The upper shear limit is 0.22 × FCD × Length(); any value above it sets
                // ShearForceExceeded.
                double td002 = 0.22 * FCD * Sonuclar.sections[i].Length();
                if (td002 < value)
                {
                  vz[i] |= WallResults.SectionDesign.DesignError.ShearForceExceeded;
                  Sonuclar.sections[i].Errors |= vz[i];
                }
                // Vc = 0.8 × 0.65 × FCTD × Length(). For example, FCTD 1.2 and length 0.4 give
                // 0.312 × 0.8 = 0.2496; a larger value flags InsufficientShear.
                double kopmax = 0.65 * FCTD * Sonuclar.sections[i].Length();
                double vcmax = kopmax * 0.8;
                if (vcmax < value)
                {
                  vz[i] |= WallResults.SectionDesign.DesignError.InsufficientShear;
                  Sonuclar.sections[i].Errors |= vz[i];
                  // Both values are converted out of SI with Units.FromSI and rounded to four
                  // places for the message.
                  shearchkres = "!!!!!" + Dil.Error + "!!!!! Vc = " + Genel.Bir.Round4(Units.FromSI(vcmax, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " < V = " + Genel.Bir.Round4(Units.FromSI(value, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                  if (r != null) { kesrrrrr[i].Add(new ResInfo(ResInfo.InfoTip.Hata, shearchkres)); }
                }
                else
                {
                  shearchkres = "Vc = " + Genel.Bir.Round4(Units.FromSI(vcmax, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2)) + " > V = " + Genel.Bir.Round4(Units.FromSI(value, Units.DimensionEnum.Force, Units.DimensionEnum.Length, -2));
                  if (r != null) { kesrrrrr[i].Add(new ResInfo(shearchkres)); }
                }
                // The shear line goes into the document buffer even when r is null.
                kesrrrrrrdoc[i].Add(shearchkres);
                break;
              case 5:
                // Width is the average of the two spans (9.X − 10.X) and (8.X − 11.X); for
                // example, spans of 2.0 and 1.6 give 1.8. Width × RotreOranDus replaces the area
                // only if it is larger, and then the ShrinkageBars note is set.
                double _boxw = (allpoints[9].X - allpoints[10].X + allpoints[8].X - allpoints[11].X) / 2;
                double req4rub = _boxw * SolvingOpt.DonKis.RotreOranDus;
                if (req4rub > Sonuclar.sections[i].RequiredArea)
                {
                  Sonuclar.sections[i].RequiredArea = (float)req4rub;
                  kudres |= WallResults.SectionDesign.DesignNote.ShrinkageBars;
                }
                Sonuclar.sections[i].Design(Sonuclar.sections[i].RequiredArea, 0, SolvingOpt, kudres);
                break;
              case 6:
                // This relies on section 1 being sized earlier in this ascending loop. Section 6
                // gets section 1's area × DagAlanAnaOran plus the RotreDonArkaOran share of width
                // × RotreOranYat. Section 7 gets the rest of that share; for example, a ratio of
                // 0.6 gives 60% to section 6 and 40% to section 7.
                Sonuclar.sections[6].RequiredArea = (float)(Sonuclar.sections[1].RequiredArea * opt.DonKis.DagAlanAnaOran);
                double _bcmax = (allpoints[9].X - allpoints[10].X + allpoints[8].X - allpoints[11].X) / 2;
                double _bcmax2 = _bcmax * SolvingOpt.DonKis.RotreOranYat;
                Sonuclar.sections[6].RequiredArea += (float)(_bcmax2 * SolvingOpt.DonKis.RotreDonArkaOran);
                Sonuclar.sections[7].RequiredArea = (float)(_bcmax2 * (1 - SolvingOpt.DonKis.RotreDonArkaOran));
                Sonuclar.sections[6].DesignDistribution(Sonuclar.sections[6].RequiredArea, opt, kudres);
                Sonuclar.sections[7].DesignDistribution(Sonuclar.sections[7].RequiredArea, opt, kudres);
                break;
              case 8:
                // Sections 2 and 3 are already sized at i = 8. The larger of their areas ×
                // DagAlanAnaOran becomes the area of sections 8, 9 and 10.
                double limmanet = Math.Max(Sonuclar.sections[2].RequiredArea, Sonuclar.sections[3].RequiredArea);
                Sonuclar.sections[8].RequiredArea = (float)(limmanet * opt.DonKis.DagAlanAnaOran);
                Sonuclar.sections[9].RequiredArea = Sonuclar.sections[8].RequiredArea;
                Sonuclar.sections[10].RequiredArea = Sonuclar.sections[8].RequiredArea;
                Sonuclar.sections[8].DesignDistribution(Sonuclar.sections[8].RequiredArea, opt, kudres);
                Sonuclar.sections[9].DesignDistribution(Sonuclar.sections[9].RequiredArea, opt, kudres);
                Sonuclar.sections[10].DesignDistribution(Sonuclar.sections[10].RequiredArea, opt, kudres);
                break;
              default:
                throw new NotImplementedException();
            }
          }
        }
      }
      // The shear flags are ORed again onto each section that was sized from a moment.
      for (int a = 0; a < areareq.Count; a++)
      {
        i = areareq[a];
        Sonuclar.sections[i].Errors |= vz[i];
      }
      // Bars are placed only after every area is known, using freshly computed static points.
      if (ActiveKesNo >= 0) { FindBarLocations(allpoints, StaticPoints(allpoints)); }
      for (i = 1; i < Sonuclar.sections.Length; i++)
      {
        if (IsSectionActive(i, ActiveKesNo))
        {

          if (r != null)
          {
            r.Add(new ResInfo(ResInfo.InfoTip.Vurgu, Dil.Section + " " + KesitAdi(i)));
            foreach (ResInfo item in kesrrrrr[i])
            { r.Add(item); }
          }
          Doc.AddHeading(3, Dil.Section + " " + KesitAdi(i));
          foreach (string item in kesrrrrrrdoc[i]) { Doc.Add(item); }
          // WriteSectionResult appends the area and bar line right after the buffered messages for
          // each section.
          WriteSectionResult(i, r, Doc);
        }
      }
      {
        if (r != null && ActiveKesNo <= 0)
        {
          // This counts the bar slots that hold a section, and reports the count only in runs
          // without a positive mask.
          int khhc = PozSayisiBul();
          Doc.Add(nDocument.ObjType.Nothing);
          Doc.Add(Dil.Thereare2 + " " + khhc + " " + Dil.typesofbarused);
          r.Add(new ResInfo(Doc.LastText));
        }
        // A masked run ends by calling itself with -1. That call clears the document and rewrites
        // it for every non-null section, then calls MetrajSifirla; non-positive runs call
        // MetrajSifirla directly.
        if (ActiveKesNo > 0)
        {
          KesitHesap(r, -1);
        }
        else
        {
          MetrajSifirla();
        }
        return true;
      }
    }
    /// <summary>
    /// A null slot is never active. Otherwise b &lt;= 0 selects all, and a positive b tests bit a;
    /// for example, a = 11 with b = 2048 is active.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IsSectionActive(int a, int b)
    {
      if (Sonuclar.sections[a] == null) { return false; }
      if (b <= 0)
      { return true; }
      else
      { return (b & (int)(Math.Pow(2, a))) != 0; }
    }
    /// <summary>
    /// Sections sized by area also report the area ratio. For example, RequiredArea 0.0005 and
    /// Length() 0.4 give 100 × 0.0005 / 0.4 = 0.125, which is rounded to 0.13%. Areas are scaled by
    /// 10000 for the cm² label, and spacing × 100 is printed after the slash.
    /// </summary>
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
          double tThreakArea = Sonuclar.sections[i].Length();
          double[] alanorani = new[] { 100 * Sonuclar.sections[i].RequiredArea / tThreakArea, 100 * Sonuclar.sections[i].AreaPerMeter() / tThreakArea };
          alanorani[0] = Math.Round(alanorani[0], 2);
          alanorani[1] = Math.Round(alanorani[1], 2);
          var alanggg = Genel.Bir.cuR4(Sonuclar.sections[i].RequiredArea, 10000) + "cm²";
          var alankkk = Genel.Bir.cuR4(Sonuclar.sections[i].AreaPerMeter(), 10000) + "cm²";
          a = " → " + Dil.Areaneeded + alanggg + "(%" + alanorani[0] + "), " + Dil.Areaused + alankkk + "(%" + alanorani[1] + ") " + Dil.Demir + ": " + Sonuclar.sections[i].BarCount() + "ø" + Sonuclar.sections[i].Diameter + "/" + Sonuclar.sections[i].Spacing() * 100;
          break;
        case 6:
        case 7:
        case 8:
        case 9:
        case 10:
          a = Dil.Constructivesection + " " + Dil.Demir + ": " + Sonuclar.sections[i].BarCount() + "ø" + Sonuclar.sections[i].Diameter + "/" + Sonuclar.sections[i].Spacing() * 100;
          break;
        default:
          throw new NotImplementedException();
      }
      dd.Add(a);
      if (r != null)
      { r.Add(new ResInfo(a)); }

      // Messages are listed when either the Errors or the Notes flags are non-zero. They are
      // written to Rapor.AnalysisMethod, and also to r as warnings when r is given.
      if ((int)Sonuclar.sections[i].Errors > 0 || (int)Sonuclar.sections[i].Notes > 0)
      {
        var t = Sonuclar.sections[i].GetMessages(SolvingOpt);
        for (int ii = 0; ii < t.Count; ii++)
        {
          a = "   " + Dil.Designwarning + ":" + t[ii];
          Rapor.AnalysisMethod.Add(a);
          if (r != null)
          { r.Add(new ResInfo(ResInfo.InfoTip.Uyari, a)); }
        }
      }
    }
    /// <summary>
    /// Counts the entries of Sonuclar.bars whose Section is not null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int PozSayisiBul()
    {
      { int khhc = 0; for (int i = 0; i < Sonuclar.bars.Length; i++) { if (Sonuclar.bars[i].Section != null) { khhc++; } }; return khhc; }
    }
    /// <summary>
    /// Pairs 1, 11 and 12 with 5, and 5 with 1; 2 and 3 pair with each other, and 4 pairs with
    /// itself. Any other number throws.
    /// </summary>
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
    /// <summary>
    /// Reads the used area per meter of the paired entry in Sonuclar.sections.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal float OppositeRelSecUsedArea(int a) { int j = OppositeRelSec(a); if (j == 0) { return 0; } return Sonuclar.sections[j].AreaPerMeter(); }
    /// <summary>
    /// This pairing differs from OppositeRelSec: 1, 11, 12 and 14 map to 4; 4, 13 and 15 map to 1;
    /// 5 maps to itself; and 6 to 10 return 0, which means no opposite.
    /// </summary>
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
    /// <summary>
    /// Returns 0 when there is no opposite; otherwise it reads AreaPerMeter from the paired bar's
    /// section in Sonuclar.bars.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal float OppositeSectionUsedArea(int a) { int j = OppositeSection(a); if (j == 0) { return 0; } return Sonuclar.bars[j].Section.AreaPerMeter(); }
    /// <summary>
    /// Checks the bar's section against SolvingOpt, given the area used on the opposite side.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal WallResults.SectionDesign.DesignError CheckSectionReinf(int a)
    {
      return Sonuclar.bars[a].Section.Check(SolvingOpt, OppositeSectionUsedArea(a));
    }

    /// <summary>
    /// The base check runs first. Among bar slots holding a section, numbers 1 to 4, 11 and 12 are
    /// checked, and the first non-zero error result returns false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CheckSections()
    {
      if (!base.CheckSections()) { return false; }
      for (int t = 0; t < Sonuclar.bars.Length; t++)
      {
        if (Sonuclar.bars[t].HasSection())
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
    /// <summary>
    /// Numbers 4 and 5 swap; 1, 2, 3 and 11 map to themselves, and any number without a case
    /// throws.
    /// </summary>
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

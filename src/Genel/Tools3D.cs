/*
 * Helpers for 3D display: axis-aligned bounds, reading the current OpenGL matrices, building a
 * stress colour scale, cutting polygons into regions of equal colour band, a darker line colour,
 * and GLU polygon triangulation. For stress plots, the DivideShell2Color overloads that take an
 * interval count build a scale with GerilmeAraligiAyarla. They then call DivideShell2ColorHepsi,
 * which nudges stresses off band boundaries and runs DivideShell2Color2 on each polygon.
 * DivideShell2Color(Scale, Edges, EdgeStress) is a separate splitting method that throws if any
 * stress equals a scale value. J3DTriangulate first packs the outer contour and its holes into one
 * vertex list, then drives a GLU tessellator whose callbacks fill the static Indices list.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Genel;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;

using Colour = System.Drawing.Color;

namespace Genel
{
  using OpenTK.Graphics;
  using OpenTK.Graphics.OpenGL;

  using Colour = System.Drawing.Color;

  /// <summary>
  /// Utility class for 3D.
  /// </summary>
  public static partial class Tools3D
  {
    #region Bound Calculations

    /// <summary>
    /// Bound computation. 
    /// BoundAllEntities[0].Z is minimum Z location.
    /// BoundAllEntities[1].Z is maximum Z location.
    /// </summary>
    /// <seealso cref="BoundAdd(Vec3[], Vec3)"/>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Vec3[] Bounds()
    {
      // Slot 0 holds the minimum corner and slot 1 the maximum, set to the opposite extremes so
      // the first point added becomes both corners; if no point is ever added, minimum stays
      // greater than maximum on every axis.
      Vec3[] BoundAllEntities = new Vec3[2];
      BoundAllEntities[0] = new Vec3(double.MaxValue, double.MaxValue, double.MaxValue);
      BoundAllEntities[1] = new Vec3(double.MinValue, double.MinValue, double.MinValue);
      return BoundAllEntities;
    }
    /// <summary>
    /// Bound computation. Check the bounds of a point against the bounds. If necessary, change the bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BoundAdd(Vec3[] BoundAllEntities, Vec3 V)
    {
      // Each axis is compared on its own, so the result is the box around all points added, not
      // one of the points.
      if (BoundAllEntities[0].X > V.X) BoundAllEntities[0].X = V.X;
      if (BoundAllEntities[0].Y > V.Y) BoundAllEntities[0].Y = V.Y;
      if (BoundAllEntities[0].Z > V.Z) BoundAllEntities[0].Z = V.Z;

      if (BoundAllEntities[1].X < V.X) BoundAllEntities[1].X = V.X;
      if (BoundAllEntities[1].Y < V.Y) BoundAllEntities[1].Y = V.Y;
      if (BoundAllEntities[1].Z < V.Z) BoundAllEntities[1].Z = V.Z;
    }

    /// <summary>
    /// Bound computation. Check the bounds of a point against the bounds. If necessary, change the bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BoundAdd(Vec3[] BoundAllEntities, double EntX, double EntY, double EntZ)
    {
      // Same update as the Vec3 overload, taking raw coordinates.
      if (BoundAllEntities[0].X > EntX) BoundAllEntities[0].X = EntX;
      if (BoundAllEntities[0].Y > EntY) BoundAllEntities[0].Y = EntY;
      if (BoundAllEntities[0].Z > EntZ) BoundAllEntities[0].Z = EntZ;

      if (BoundAllEntities[1].X < EntX) BoundAllEntities[1].X = EntX;
      if (BoundAllEntities[1].Y < EntY) BoundAllEntities[1].Y = EntY;
      if (BoundAllEntities[1].Z < EntZ) BoundAllEntities[1].Z = EntZ;
    }
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double[] ModelViewMatrixGetir()
    {
      // GL.GetDouble writes all 16 values starting at element 0, in OpenGL's column-major order;
      // it reads whichever GL context is current on the calling thread.
      double[] ModelViewMatrix = new double[16]; //// Model view matrix'i sorgula ve uygun değişkene ata.
      GL.GetDouble(GetPName.ModelviewMatrix, out ModelViewMatrix[0]);
      return ModelViewMatrix;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double[] ProjeksiyonMatrixGetir()
    {
      // Same read as the model-view matrix, for the projection matrix.
      double[] ProjectionMatrix = new double[16];  //// Projeksiyon matrix'i sorgula ve uygun değişkene ata.
      GL.GetDouble(GetPName.ProjectionMatrix, out ProjectionMatrix[0]);
      return ProjectionMatrix;
    }
    /// <summary>
    /// Bir gerilme skalasına yazılacak gerilme değerlerini hesaplar.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float[] GerilmeAraligiAyarla(int AralikSa, float GerMin, float GerMax)
    {
      // AralikSa intervals need AralikSa+1 boundary values.
      int DortAralikSa = AralikSa + 1;
      float[] Scale = new float[DortAralikSa];
      // The ends are set directly so they equal GerMin and GerMax exactly, without interpolation
      // rounding; with AralikSa 0 the single slot ends up holding GerMax.
      Scale[0] = GerMin;
      Scale[AralikSa] = GerMax;
      for (int i = 1; i < AralikSa; i++)
      {
        // Linear interpolation, e.g. AralikSa 4, GerMin 0, GerMax 100 gives 0, 25, 50, 75, 100.
        float weight = (float)i / (float)AralikSa;
        float weight1 = 1.0f - weight;
        Scale[i] = GerMin * weight1 + GerMax * weight;
      }
      return Scale;
    }

    /// <summary>
    /// Bir gerilme skalasına yazılacak gerilme değerlerini hesaplar.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float[] GerilmeAraligiAyarla(int AralikSa, IList<float>[] EdgeStressHepsi)
    {
      // Start at the opposite extremes so any real value replaces them; if every list is null or
      // empty the scale runs from float.MaxValue down to float.MinValue.
      float GerMin = float.MaxValue;
      float GerMax = float.MinValue;
      foreach (IList<float> EdgeStressi in EdgeStressHepsi)
      {
        // Null lists are skipped here and stay null in the other stress methods as well.
        if (EdgeStressi == null) continue;
        foreach (float fl in EdgeStressi)
        {
          float Ger = fl;
          if (GerMin > Ger) GerMin = Ger;
          if (GerMax < Ger) GerMax = Ger;
        }
      }
      return GerilmeAraligiAyarla(AralikSa, GerMin, GerMax);
    }

    /// <summary>
    /// Gerilme skalalarına gerilmeler uygun deilse, gerilmeleri uygun hale getirir.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float[][] GerilmeleriDivideShell2ColorIcinAyarla(float[] Scale, IList<float>[] EdgeStressHepsi)
    {
      float[][] EdgeStressHepsiAyarlanmis = new float[EdgeStressHepsi.Length][];
      for (int i = EdgeStressHepsi.Length - 1; i >= 0; i--)
      {
        IList<float> EdgeStressi = EdgeStressHepsi[i];
        if (EdgeStressi == null) continue;
        int NodeSa0 = EdgeStressi.Count;
        float[] EdgeStress = new float[NodeSa0];
        int ControlSa = Scale.Length;
        int ControlSam1 = ControlSa - 1;
        for (int j = 0; j < NodeSa0; j++)
        {
          // A stress exactly on a scale value would sit on a band boundary, so it is moved 1%
          // toward a neighbouring scale value; the last value can only move down.
          if (EdgeStressi[j] == Scale[ControlSam1])
          {
            // Example with scale 0, 25, 50, 75, 100: a stress of 100 becomes 100*0.99 + 75*0.01 =
            // 99.75.
            EdgeStress[j] = Scale[ControlSam1] * 0.99f + Scale[ControlSam1 - 1] * 0.01f;
          }
          else
          {
            for (int k = 0; k < ControlSam1; k++)
            {
              if (EdgeStressi[j] == Scale[k])
              {
                // Example: a stress of 25 becomes 25*0.99 + 50*0.01 = 25.25, inside band 1.
                EdgeStress[j] = Scale[k] * 0.99f + Scale[k + 1] * 0.01f;
                break;
              }
              // Runs on every k without a match, so a value matching no scale entry is copied
              // unchanged.
              EdgeStress[j] = EdgeStressi[j];
            }
          }

        }
        EdgeStressHepsiAyarlanmis[i] = EdgeStress;
      }
      return EdgeStressHepsiAyarlanmis;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ShellStressDisplay>[] DivideShell2Color(int AralikSa, float MinStr, float MaxStr, out float[] Scale, IList<Vec3>[] EdgesHepsi, IList<float>[] EdgeStressHepsi)
    {
      // The colour range comes from the caller's limits instead of from the data.
      Scale = GerilmeAraligiAyarla(AralikSa, MinStr, MaxStr);
      return DivideShell2ColorHepsi(Scale, EdgesHepsi, EdgeStressHepsi);
    }

    /// <summary>
    /// Gerilmeleri kabuklar üzerine çizmek için zenginleştir.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ShellStressDisplay>[] DivideShell2Color(int AralikSa, out float[] Scale, IList<Vec3>[] EdgesHepsi, IList<float>[] EdgeStressHepsi)
    {
      // The colour range comes from the smallest and largest stress found in all non-null lists.
      Scale = GerilmeAraligiAyarla(AralikSa, EdgeStressHepsi);
      return DivideShell2ColorHepsi(Scale, EdgesHepsi, EdgeStressHepsi);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List<ShellStressDisplay>[] DivideShell2ColorHepsi(float[] Scale, IList<Vec3>[] EdgesHepsi, IList<float>[] EdgeStressHepsi)
    {
      List<ShellStressDisplay>[] ShellStressDisplayHepsi = new List<ShellStressDisplay>[EdgesHepsi.Length];
      // Equal first two scale values mean a zero-width range, so no boundary can be crossed and
      // every non-null polygon becomes one piece of band 0.
      if (Scale[0] == Scale[1])
      {
        for (int i = EdgesHepsi.Length - 1; i >= 0; i--)
        {
          if (EdgesHepsi[i] == null)
          {
            ShellStressDisplayHepsi[i] = null;
            continue;
          }
          int NodeSa0 = EdgesHepsi[i].Count;
          List<int> ShellTipindexleri = new List<int>(NodeSa0);
          List<int> ShellRenkIndexleri = new List<int>(NodeSa0);
          for (int j = 0; j < NodeSa0; j++)
          {
            // The index list is 0..n-1, so every output vertex maps back to the same input vertex.
            ShellRenkIndexleri.Add(j);
            ShellTipindexleri.Add(0);
          }
          ShellStressDisplayHepsi[i] = new List<ShellStressDisplay>(1);
          ShellStressDisplayHepsi[i].Add(new ShellStressDisplay(
            EdgesHepsi[i], ShellTipindexleri, ShellTipindexleri, ShellRenkIndexleri));
        }
      }
      else
      {
        // Stresses are nudged off band boundaries first, so no polygon vertex lies exactly on a
        // boundary when DivideShell2Color2 runs.
        float[][] EdgeStressHepsiAyarlanmis = GerilmeleriDivideShell2ColorIcinAyarla(Scale, EdgeStressHepsi);
        for (int i = EdgesHepsi.Length - 1; i >= 0; i--)
        {
          if (EdgesHepsi[i] == null) ShellStressDisplayHepsi[i] = null;
          else ShellStressDisplayHepsi[i] = DivideShell2Color2(Scale, EdgesHepsi[i], EdgeStressHepsiAyarlanmis[i]);
        }
      }      
      return ShellStressDisplayHepsi;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ShellStressDisplay> DivideShell2Color2(float[] Scale, IList<Vec3> Edges, IList<float> EdgeStress)
    {
      int NodeSa0 = Edges.Count;
      int ControlSa = Scale.Length;
      int ControlSam1 = ControlSa - 1;

      // The polygon is held as a ring of PolygonNode objects; the walks below follow Next and Prev
      // around it.
      PolygonNode KFB2 = new PolygonNode(Edges);
      PolygonNode KabukRef = KFB2;
      for (int i = 0; i < NodeSa0; i++)
      {
        // Group is the colour band, Weight the stress used for interpolation, and Index the input
        // vertex the node came from.
        KabukRef.Group = RenkIndeksiBul(EdgeStress[i], Scale, ControlSam1);
        KabukRef.Weight = EdgeStress[i];
        KabukRef.Index = i;
        KabukRef = KabukRef.Next;
      }

      List<ShellStressDisplay> ShellStressDisplays = new List<ShellStressDisplay>();

      // Each pass cuts one region off the ring; the loop stops once AllSameR on the ring returns
      // true.
      while (!KFB2.AllSameR())
      {
        PolygonNode Nexti;
        PolygonNode Prevci;
        while (true)
        {
          // Nexti is the first node ahead whose band differs from KFB2's run, and Prevci the first
          // one behind it.
          Nexti = KFB2.Next;
          for (; Nexti.Group == KFB2.Group; Nexti = Nexti.Next) ;
          Prevci = KFB2.Prev;
          for (; Prevci.Group == KFB2.Group; Prevci = Prevci.Prev) ;
          bool Nexti_Buyuk = Nexti.Group > KFB2.Group;
          bool Prevci_Buyuk = Prevci.Group > KFB2.Group;
          // The walk stops at a run whose neighbours on both sides are higher, or both lower: a
          // local extreme band, whose region can be cut off with one straight chord.
          if (Nexti_Buyuk == Prevci_Buyuk) break;
          KFB2 = KFB2.Next;
        }
        /// Farklı renkli bir segment oluştu.
        int RenkOncesi = KFB2.Group;
        PolygonNode KabukM;
        PolygonNode KabukP;
        PolygonNode KabukZ;
        PolygonNode KFB2P = Nexti.Prev;
        int YeniRenk;
        float GerilmeYeniRenk;
        // Moving up, the boundary between bands g and g+1 is Scale[g+1]; moving down, the boundary
        // between g and g-1 is Scale[g].
        if (Nexti.Group > RenkOncesi)
        {
          YeniRenk = RenkOncesi + 1;
          GerilmeYeniRenk = Scale[YeniRenk];
        }
        else
        {
          YeniRenk = RenkOncesi - 1;
          GerilmeYeniRenk = Scale[RenkOncesi];
        }
        // Fraction along the edge KFB2P to Nexti where stress reaches the boundary, e.g. weights
        // 20 and 60 with boundary 25 give (25-20)/(60-20) = 0.125.
        double cgG_E = Nexti.Weight - KFB2P.Weight;// Nexti'nin gerilmesi - KFB2P
        double cgG_h = GerilmeYeniRenk - KFB2P.Weight;// Scale[g] - KFB2P
        cgG_h /= cgG_E;
        KabukM = new PolygonNode(KFB2P.Position * (1.0 - cgG_h) + Nexti.Position * cgG_h);
        // KabukM sits between the run's last node and Nexti and already carries the neighbouring
        // band, with Link keeping the band it borders.
        KabukM.InsertAfter(KFB2P);
        KabukM.Group = YeniRenk;
        KabukM.Link = RenkOncesi;
        KabukM.Weight = GerilmeYeniRenk;
        KabukM.Index = KFB2P.Index;
        // The same boundary point is built on the other side of the run, between Prevci and the
        // run's first node.
        PolygonNode KFB2N = Prevci.Next;
        int YeniRenk1;
        float GerilmeYeniRenk1;
        if (Prevci.Group > RenkOncesi)
        {
          YeniRenk1 = RenkOncesi + 1;
          GerilmeYeniRenk1 = Scale[YeniRenk1];
        }
        else
        {
          YeniRenk1 = RenkOncesi - 1;
          GerilmeYeniRenk1 = Scale[RenkOncesi];
        }

        double cgG1_E = Prevci.Weight - KFB2N.Weight;// Prevci'nin gerilmesi - KFB2N
        double cgG1_h = GerilmeYeniRenk1 - KFB2N.Weight;// Scale[g] - KFB2N
        cgG1_h /= cgG1_E;
        KabukP = new PolygonNode(KFB2N.Position * (1.0 - cgG1_h) + Prevci.Position * cgG1_h);
        // Both neighbours lie on the same side of the run, so KabukP and KabukM take the same new
        // band.
        KabukP.InsertAfter(Prevci);
        KabukP.Link = RenkOncesi;
        KabukP.Group = YeniRenk1;
        KabukP.Weight = GerilmeYeniRenk1;
        KabukP.Index = Prevci.Index;

        List<Vec3> KesilenKabukNodeIndexleri = new List<Vec3>();
        List<int> ArkaRenk = new List<int>();
        List<int> OrgIndexleri = new List<int>();
        // Collects KabukP, the run's nodes and KabukM: the extreme band region, with each node's
        // Link as its back colour.
        KabukZ = KabukP;
        do
        {
          KesilenKabukNodeIndexleri.Add(KabukZ.Position);
          ArkaRenk.Add(KabukZ.Link);
          OrgIndexleri.Add(KabukZ.Index);
          KabukZ = KabukZ.Next;
        } while (!KabukZ.Equals(Nexti));
        ShellStressDisplays.Add(new ShellStressDisplay(
          KesilenKabukNodeIndexleri, RenkOncesi, ArkaRenk, ArkaRenk, OrgIndexleri));
        // Dropping the run's nodes leaves KabukP directly linked to KabukM, so that stretch of the
        // ring now belongs to the neighbouring band.
        KabukZ = KabukP.Next;
        do
        {
          KabukZ.Remove();
          KabukZ = KabukZ.Next;
        } while (!KabukZ.Equals(KabukM));
        // The search restarts from the new chord, where the merged band may now be an extreme
        // itself.
        KFB2 = KabukP;
      }

      {
        // The ring left over holds a single band and is emitted whole with that band.
        PolygonNode KreR = KFB2;
        List<Vec3> KesilenKabukNodeIndexleri = new List<Vec3>();
        List<int> ArkaRenk = new List<int>();
        List<int> OrgIndexleri = new List<int>();
        do
        {
          KesilenKabukNodeIndexleri.Add(KreR.Position);
          ArkaRenk.Add(KreR.Link);
          OrgIndexleri.Add(KreR.Index);
          KreR = KreR.Next;
        } while (!KreR.Equals(KFB2));
        ShellStressDisplays.Add(new ShellStressDisplay(
          KesilenKabukNodeIndexleri, KFB2.Group, ArkaRenk, ArkaRenk, OrgIndexleri));
      }

      return ShellStressDisplays;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ShellStressDisplay> DivideShell2Color(float[] Scale, IList<Vec3> Edges, IList<float> EdgeStress)
    {
      /// Verilen eskialan noktalarına göre ince film kabuklarını çizmek için bir
      /// gösterim listesine elemanlar ekler. Eklenecek elemanlar için 
      /// renk indisleri 0 ile ControlSa-1 arasında olmalıdır.
      int NodeSa0 = Edges.Count;
      int ControlSa = Scale.Length;
      List<ShellStressDisplay> ShellStressDisplays = new List<ShellStressDisplay>();
      int[] Ps1 = new int[NodeSa0];
      // Ps1[i] is the next vertex index around the closed polygon, with the last vertex wrapping
      // to 0.
      for (int i = NodeSa0 - 2; i >= 0; i--) Ps1[i] = i + 1;
      Ps1[NodeSa0 - 1] = 0;
      for (int i = 0; i < NodeSa0; i++)
      {
        // Every scale value is checked; a vertex exactly on a boundary would make the crossing
        // points below ambiguous, so the caller must nudge stresses first.
        if (EdgeStress[i] == Scale[0]) throw new Exception("Köşe gerilme ve gerilme lejantı değerleri çakışıyor, bu fonksiyonu çağırmadan önce GerilmeleriDivideShell2ColorIcinAyarla fonksiyonunu çağırın. Ayrıca minimum ve maksimum gerilmelerin aynı olmadığından emin olun.");
        if (EdgeStress[i] == Scale[ControlSa - 1]) throw new Exception("Köşe gerilme ve gerilme lejantı değerleri çakışıyor, bu fonksiyonu çağırmadan önce GerilmeleriDivideShell2ColorIcinAyarla fonksiyonunu çağırın. Ayrıca minimum ve maksimum gerilmelerin aynı olmadığından emin olun.");
        for (int j = ControlSa - 2; j > 0; j--)
          if (EdgeStress[i] == Scale[j]) throw new Exception("Köşe gerilme ve gerilme lejantı değerleri çakışıyor, bu fonksiyonu çağırmadan önce GerilmeleriDivideShell2ColorIcinAyarla fonksiyonunu çağırın. Ayrıca minimum ve maksimum gerilmelerin aynı olmadığından emin olun.");
      }
      int ControlSam1 = ControlSa - 1;// Aralık sayısı.
      int[] XD = new int[NodeSa0];
      // XD holds each vertex's colour band from RenkIndeksiBul.
      for (int i = 0; i < NodeSa0; i++) XD[i] = RenkIndeksiBul(EdgeStress[i], Scale, ControlSam1);
      // Vertex nodes get Group, State and Link all equal to their band; only crossing nodes added
      // below have Group different from State.
      PolygonNode KFB2 = new PolygonNode();// Sadece başlangıç için.
      KFB2.Position = Edges[0];
      KFB2.Index = 0;
      KFB2.Group = XD[0];
      KFB2.State = XD[0];
      KFB2.Link = XD[0];
      PolygonNode KFB2R = KFB2;
      for (int i = 0; i < NodeSa0; i++)
      {
        if (i > 0)
        {
          KFB2R.Next = new PolygonNode();
          KFB2R.Next.Prev = KFB2R;
          KFB2R = KFB2R.Next;
          KFB2R.Position = Edges[i];
          KFB2R.Index = i;
          KFB2R.Group = XD[i];
          KFB2R.State = XD[i];
          KFB2R.Link = XD[i];
        }
        // An edge whose two ends lie in different bands gets one crossing node per boundary it
        // passes.
        if (XD[i] != XD[Ps1[i]])
        {
          int MiniNode = XD[Ps1[i]] - XD[i];
          int Yon;
          if (MiniNode < 0)
          {
            MiniNode *= -1;
            Yon = -1;
          }
          else Yon = 1;
          Vec3 EdgeIleriNode = Edges[Ps1[i]] - Edges[i];
          double L = EdgeIleriNode.Length;
          EdgeIleriNode.Normalise();
          // Example with scale 0, 25, 50, 75, 100 and stresses 10 then 60: bands 0 and 2, two
          // crossings at 25 and 50, placed 0.3 and 0.8 of the edge length from vertex i.
          int ProfY = XD[i];
          for (int j = 0; j < MiniNode; j++)
          {
            KFB2R.Next = new PolygonNode();
            KFB2R.Next.Prev = KFB2R;
            KFB2R = KFB2R.Next;
            KFB2R.Group = ProfY;
            ProfY += Yon;
            KFB2R.State = ProfY;
            int LU;
            // LU is the lower band of the pair, and the boundary between LU and LU+1 is
            // Scale[LU+1] in either direction.
            if (Yon > 0) LU = KFB2R.Group;
            else LU = KFB2R.State;
            double eps = KesimMesafesi(EdgeStress[i], EdgeStress[Ps1[i]], Scale[LU + 1], L);
            KFB2R.Position = Edges[i] + EdgeIleriNode * eps;
            KFB2R.Index = i;
          }
        }
      }
      // Closing the list makes it a ring, which the do-while walks below rely on to come back to
      // their start.
      KFB2R.Next = KFB2;
      KFB2.Prev = KFB2R;
      bool OlumsuzOnRenk = false;
      PolygonNode KreR = KFB2;
      do
      {
        KreR = KreR.Next;
        // If every node has the first node's band and no crossing exists, the whole polygon is one
        // colour.
        if (KreR.Group != KFB2.Group || KreR.State != KFB2.Group)
        {
          OlumsuzOnRenk = true;
          break;
        }
      } while (KreR != KFB2);
      if (!OlumsuzOnRenk)
      {
        // The single-colour result keeps the input vertices as given, with front and back colour
        // both XD[0].
        List<int> UniqOnRenkIndexes = new List<int>();
        List<int> OnRenk = new List<int>();
        for (int i = 0; i < NodeSa0; i++)
        {
          UniqOnRenkIndexes.Add(i);
          OnRenk.Add(XD[0]);
        }
        ShellStressDisplays.Add(new ShellStressDisplay(Edges, OnRenk, OnRenk, UniqOnRenkIndexes));
        return ShellStressDisplays;
      }
      while (true)
      {
        // Bands are gathered only from plain nodes, where Group equals State; crossing nodes sit
        // between two bands.
        List<int> UniqOnRenkIndexes = new List<int>();
        KreR = KFB2;
        do
        {
          if (KreR.Group == KreR.State)
          {
            int IndexOf = UniqOnRenkIndexes.IndexOf(KreR.Group);
            if (IndexOf == -1) UniqOnRenkIndexes.Add(KreR.Group);
          }
          KreR = KreR.Next;
        } while (KreR != KFB2);
        int Index_MinRenk = 0;
        // Picks the lowest remaining band, then KFB2 moves to a plain node of that band; its
        // region is bounded by crossings into higher bands.
        for (int i = UniqOnRenkIndexes.Count - 1; i > 0; i--)
          if (UniqOnRenkIndexes[Index_MinRenk] > UniqOnRenkIndexes[i])
            Index_MinRenk = i;
        while (KFB2.Group != KFB2.State || KFB2.Group != UniqOnRenkIndexes[Index_MinRenk]) KFB2 = KFB2.Next;

        /// KFB2:        Seçtiğim başlangıç düğüm
        /// RenkIndeksi: Seçtiğim düğümden çizgiye baktığımda gördüğüm renk index'i.
        /// OnRenk:      Seçtiğim düğümden kabuğa baktığımda gördüğüm renk index'i.

        List<Vec3> KesilenKabukNodeIndexleri = new List<Vec3>();
        List<int> OnRenk = new List<int>();
        List<int> ArkaRenk = new List<int>();
        List<int> OrgIndexleri = new List<int>();
        // One band left means no crossings remain, so the rest of the ring is the last region.
        if (UniqOnRenkIndexes.Count == 1)
        {
          KreR = KFB2;
          do
          {
            KesilenKabukNodeIndexleri.Add(KreR.Position);
            OrgIndexleri.Add(KreR.Index);
            OnRenk.Add(KFB2.Group);
            // A node whose Link is -1 takes the band on its far side as back colour, then records
            // this region's band in Link so later regions using the node read it from there.
            if (KreR.Link == -1)
            {
              if (KreR.Group == KFB2.Group) ArkaRenk.Add(KreR.State);
              else ArkaRenk.Add(KreR.Group);
              KreR.Link = KFB2.Group;
            }
            else ArkaRenk.Add(KreR.Link);
            KreR = KreR.Next;
          } while (KreR != KFB2);
          ShellStressDisplays.Add(new ShellStressDisplay(KesilenKabukNodeIndexleri, OnRenk, ArkaRenk, OrgIndexleri));
          return ShellStressDisplays;
        }

        // SagKomsu and SolKomsu are the nearest crossing nodes ahead of and behind KFB2, bounding
        // this band's region.
        PolygonNode SagKomsu = KFB2.Next;
        for (; SagKomsu.Group == SagKomsu.State; SagKomsu = SagKomsu.Next) ;
        /// SagKomsu modifiye edilebilecek ilk komşu sağ node
        PolygonNode SolKomsu = KFB2.Prev;
        for (; SolKomsu.Group == SolKomsu.State; SolKomsu = SolKomsu.Prev) ;
        /// SolKomsu modifiye edilebilecek ilk komşu sol node

        KreR = SolKomsu;
        // The region runs from SolKomsu through SagKomsu, both ends included; the last node is
        // added after the loop.
        do
        {
          KesilenKabukNodeIndexleri.Add(KreR.Position);
          OrgIndexleri.Add(KreR.Index);
          OnRenk.Add(KFB2.Group);
          if (KreR.Link == -1)
          {
            if (KreR.Group == KFB2.Group) ArkaRenk.Add(KreR.State);
            else ArkaRenk.Add(KreR.Group);
            KreR.Link = KFB2.Group;
          }
          else ArkaRenk.Add(KreR.Link);
          KreR = KreR.Next;
        } while (KreR != SagKomsu);
        KesilenKabukNodeIndexleri.Add(KreR.Position);
        OrgIndexleri.Add(KreR.Index);
        OnRenk.Add(KFB2.Group);
        if (KreR.Link == -1)
        {
          if (KreR.Group == KFB2.Group) ArkaRenk.Add(KreR.State);
          else ArkaRenk.Add(KreR.Group);
          KreR.Link = KFB2.Group;
        }
        else ArkaRenk.Add(KreR.Link);
        ShellStressDisplays.Add(new ShellStressDisplay(KesilenKabukNodeIndexleri, OnRenk, ArkaRenk, OrgIndexleri));

        // Each bounding crossing becomes a plain node of the band on its far side, so the chord
        // now belongs to the neighbouring region.
        if (SolKomsu.Group == KFB2.Group) SolKomsu.Group = SolKomsu.State;
        else SolKomsu.State = SolKomsu.Group;
        if (SagKomsu.Group == KFB2.Group) SagKomsu.Group = SagKomsu.State;
        else SagKomsu.State = SagKomsu.Group;

        // Nodes strictly between the two crossings belong only to the region just emitted and
        // leave the ring.
        KreR = SolKomsu.Next;
        for (; KreR != SagKomsu; KreR = KreR.Next) KreR.Remove();
        KFB2 = SagKomsu;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static double KesimMesafesi(float a, float b, float c, double d)
    {
      // Distance from the endpoint with value a to where a linear change to b reaches c over
      // length d, e.g. a 10, b 60, c 25, d 2 gives 0.6.
      double weigth = (double)(c - a) / (double)(b - a);
      return d * weigth;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int RenkIndeksiBul(float s, float[] Scale, int ControlSam1)
    {
      // Returns a band from 0 to ControlSam1-1: with scale 0, 25, 50, 75, 100, a stress of 30
      // gives 1 and 90 gives 3; values below the scale fall into 0 and above it into the last
      // band.
      for (int i = 1; i < ControlSam1; i++) if (s < Scale[i]) return i - 1;
      return ControlSam1 - 1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float[] SelectLineColor(Colour Col)
    {
      float[] SelectLineColor = new float[3];
      // Each channel is lowered by 10 and floored at 0, then scaled to 0..1, e.g. 200 gives
      // 190/255 and 5 gives 0.
      SelectLineColor[0] = (Col.R > 10 ? Col.R - 10 : 0) / 255.0F;
      SelectLineColor[1] = (Col.G > 10 ? Col.G - 10 : 0) / 255.0F;
      SelectLineColor[2] = (Col.B > 10 ? Col.B - 10 : 0) / 255.0F;
      return SelectLineColor;
    }

    public partial class Solid
    {
      /// <summary>
      /// These tolerances are static, so every Solid shares one set of values.
      /// </summary>
      public static double Tol;
      public static double Toln;
      public static double Tolb2;
      public static double TolAln;
      public List<Surface> Surfaces;
      public object Source;
      private static bool Hazir;
    }

    public static class J3DTriangulate
    {
      /// <summary>
      /// Indices is static and is replaced on every Triangulate call, so results must be read
      /// before the next call.
      /// </summary>
      public static List<int> Indices;
      private static bool TessHatasi = false;
      /// <summary>
      /// The delegates passed to native GLU are kept in static fields so the garbage collector
      /// cannot free them while the tessellator may still call them.
      /// </summary>
      private static readonly BeginDelegate BeginCb = new BeginDelegate(BeginCallback);
      private static readonly EdgeFlagDelegate EdgeFlagCb = new EdgeFlagDelegate(EdgeFlagCallback);
      private static readonly VertexDelegate VertexCb = new VertexDelegate(VertexCallback);
      private static readonly EndDelegate EndCb = new EndDelegate(EndCallback);
      private static unsafe readonly CombineDelegate CombineCb = new CombineDelegate(CombineCallback);
      private static readonly ErrorDelegate ErrorCb = new ErrorDelegate(ErrorCallback);

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool Triangulate(IList<Vec2> cev, List<List<Vec2>> Delikler, IglControl glControl, out List<Vec2> AllNodes)
      {
        // Repeated outer vertices are dropped using Vec2 equality, and fewer than three distinct
        // points cannot form a triangle.
        AllNodes = new List<Vec2>(cev.Count);
        foreach (Vec2 V in cev)
          if (!AllNodes.Contains(V))
            AllNodes.Add(V);
        if (AllNodes.Count < 3) return false;
        List<int> NodeSayisiKontur;
        if (Delikler.Count == 0) return Triangulate(AllNodes, new int[] { AllNodes.Count }, glControl);
        else
        {
          // The first count is the outer contour; each hole adds its own count in the same order
          // as its vertices.
          NodeSayisiKontur = new List<int>(Delikler.Count + 1) { AllNodes.Count };
          foreach (List<Vec2> CevMatInC in Delikler)
          {
            // Hole vertices are appended in reverse order and are not deduplicated.
            for (int i = CevMatInC.Count - 1; i >= 0; i--)
              AllNodes.Add(CevMatInC[i]);
            NodeSayisiKontur.Add(CevMatInC.Count);
          }
          return Triangulate(AllNodes, NodeSayisiKontur.ToArray(), glControl);
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe bool Triangulate(IList<Vec2> Input, int[] VertsPerContour, IglControl glControl)
      {
        Indices = new List<int>(3);
        int VertexCount0 = Input.Count;
        // Three vertices form a single triangle, returned without creating a tessellator.
        if (VertexCount0 == 3)
        {
          Indices.Add(0);
          Indices.Add(1);
          Indices.Add(2);
          return true;
        }
        // The error flag is shared by the callbacks and must be cleared before each run.
        TessHatasi = false;
        IntPtr tess = IntPtr.Zero;
        try
        {
          tess = Glu.NewTess();
        }
        catch (Exception e)
        {
          throw e;
        }
        Glu.TessCallback(tess, TessCallback.Begin, BeginCb);
        // Registering an edge-flag callback makes GLU emit only independent triangles, so Indices
        // is a flat list of index triples.
        Glu.TessCallback(tess, TessCallback.EdgeFlag, EdgeFlagCb);
        Glu.TessCallback(tess, TessCallback.Vertex, VertexCb);
        Glu.TessCallback(tess, TessCallback.End, EndCb);
        Glu.TessCallback(tess, TessCallback.Combine, CombineCb);
        Glu.TessCallback(tess, TessCallback.Error, ErrorCb);
        // Vertices are packed as x, y, z with z at 0, since GLU takes three coordinates.
        double[] data = new double[VertexCount0 * 3];
        int i;
        for (i = 0; i < VertexCount0; i++)
        {
          data[i * 3] = (double)Input[i].X;
          data[i * 3 + 1] = (double)Input[i].Y;
          data[i * 3 + 2] = 0;
        }
        Glu.TessBeginPolygon(tess, IntPtr.Zero);
        {
          int ContourCounter = 0; // Eklenen "kontur"a ait vertex sayısı
          int ContourID = 0; // Eklenen "kontur" sırası
          for (int j = 0; j < VertexCount0; j++)
          {
            // The first contour opens here; later ones open after the previous contour closes.
            if (j == 0) Glu.TessBeginContour(tess);
            double[] vertexData = new double[3];
            vertexData[0] = data[j * 3];
            vertexData[1] = data[j * 3 + 1];
            vertexData[2] = data[j * 3 + 2];
            // Each vertex is passed with its index j as per-vertex data; VertexCallback appends
            // the int it reads through the pointer it receives to Indices.
            Glu.TessVertex(tess, vertexData, j);
            // A reported error stops feeding vertices, which may leave a contour open; the
            // tessellator is deleted below.
            if (TessHatasi) break;
            ContourCounter++;
            // Example with counts 6 and 4: the first contour closes after j = 5, the second opens,
            // and closes after j = 9 with no further contour opened.
            if (ContourCounter >= VertsPerContour[ContourID])
            {
              // "Kontur" sayacı sıfırlanıyor, şu an konturdaki vertex sayısı 0. 
              ContourCounter = 0;
              Glu.TessEndContour(tess);
              ContourID++;
              if (ContourID < VertsPerContour.Length)
                // 4 kontur olduğu düşünülürse, her seferinde yeni kontura ait vertexleri ekle.
                Glu.TessBeginContour(tess);
            }
          }
        }
        // On error the tessellator is deleted without ending the polygon, and false is returned.
        if (TessHatasi)
        {
          Glu.DeleteTess(tess);
          tess = IntPtr.Zero;
          return false;
        }
        try
        {
          // GLU runs the callbacks while ending the polygon, so the error flag is checked again
          // afterwards.
          Glu.TessEndPolygon(tess);
          Glu.DeleteTess(tess);
          tess = IntPtr.Zero;
          return !TessHatasi;
        }
        catch { return false; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void BeginCallback(int a) { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void EdgeFlagCallback(int a) { }

      /// <summary>
      /// Appends the index stored as this vertex's data, tying output triangles back to Input
      /// positions.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static unsafe void VertexCallback(IntPtr a) { Indices.Add(*(int*)a.ToPointer()); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void EndCallback() { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private unsafe static void CombineCallback(double[] coordinates, double*[] vertexData, float[] weight, double** dataOut)
      {
        // A combine request means GLU needs a new vertex, which has no index in Input, so the run
        // is reported as failed.
        TessHatasi = true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void ErrorCallback(int code)
      {
        // Any GLU tessellation error marks the run as failed.
        TessHatasi = true;
      }

      /// <summary>
      /// The marshalled array sizes match GLU's combine callback: three coordinates, four source
      /// vertices and four weights.
      /// </summary>
      private unsafe delegate void CombineDelegate([MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] coordinates,
        [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] double*[] vertexData, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] weight, double** dataOut);
      private delegate void EdgeFlagDelegate(int flag);
      private delegate void ErrorDelegate(int code);
      private delegate void EndDelegate();
      private delegate void BeginDelegate(int mode);
      private delegate void VertexDelegate(IntPtr v);
    }
  }
}

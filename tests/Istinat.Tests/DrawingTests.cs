using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Genel;
using nDrawing;
using Xunit;

namespace Istinat.Tests
{
    // CAD drawing: DXF 2000 / R12 writers read back by the program's reader and by a plain group-code reader; block merge, hidden layer; CAD delete.
    public class DrawingTests
    {
        static DrawingBase Sample()
        {
            DrawingBase d = new DrawingBase();
            d.Lines.Add(0, 0, 10, 0);
            d.PoliLines.Add(false, 0, 1, 5, 1, 5, 6);
            d.Circles.Add(20, 20, 2).Layer = d.Layers.Add("Donatı Çizgisi");
            d.Arcs.Add(10, 10, 3, 0, Math.PI / 2);
            d.Texts.Add(new Vec2(1, 2), "DUVAR").Just = Text.Justify.TopLeft;
            d.Dimensions.AddRotated(0, 0, 10, 0, 5, -2, 0);
            return d;
        }

        // group-code pairs of a DXF file; fails on a code that is not an integer
        static List<KeyValuePair<int, string>> Pairs(string file)
        {
            string[] L = File.ReadAllLines(file);
            Assert.True(L.Length % 2 == 0);
            var p = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < L.Length; i += 2)
                p.Add(new KeyValuePair<int, string>(int.Parse(L[i].Trim()), L[i + 1].Trim()));
            return p;
        }

        static string[] EntityTypes(List<KeyValuePair<int, string>> p)
        {
            int s = p.FindIndex(x => x.Key == 2 && x.Value == "ENTITIES");
            int e = p.FindIndex(s, x => x.Key == 0 && x.Value == "ENDSEC");
            return p.Skip(s + 1).Take(e - s - 1).Where(x => x.Key == 0).Select(x => x.Value).ToArray();
        }

        [Theory]
        [InlineData(SupportedDxfSave.DXF2000v3, "AC1015")]
        [InlineData(SupportedDxfSave.DXF12, "AC1009")]
        public void DxfSavedIsReadBack(SupportedDxfSave ver, string acadVer)
        {
            string f = Path.Combine(Path.GetTempPath(), "t12_" + ver + ".dxf");
            SupportedDxfSave keep = DrawingBase.DXFSaveVer;
            DrawingBase.DXFSaveVer = ver;
            try { Assert.True(Sample().SaveCAD(f)); }
            finally { DrawingBase.DXFSaveVer = keep; }

            var p = Pairs(f);
            Assert.Equal(new KeyValuePair<int, string>(0, "SECTION"), p[0]);
            Assert.Equal(new KeyValuePair<int, string>(0, "EOF"), p.Last());
            int v = p.FindIndex(x => x.Key == 9 && x.Value == "$ACADVER");
            Assert.Equal(new KeyValuePair<int, string>(1, acadVer), p[v + 1]);
            string[] ents = EntityTypes(p);
            bool r12 = ver == SupportedDxfSave.DXF12;       // R12: POLYLINE/VERTEX, TEXT, dimension as INSERT of its block
            foreach (string t in r12 ? new[] { "LINE", "CIRCLE", "ARC", "TEXT", "INSERT", "POLYLINE", "VERTEX", "SEQEND" }
                                     : new[] { "LINE", "CIRCLE", "ARC", "MTEXT", "DIMENSION", "LWPOLYLINE" })
                Assert.Contains(t, ents);
            if (r12)
                Assert.DoesNotContain("LWPOLYLINE", ents);

            DrawingBase r = new DrawingBase();
            Assert.Equal("", DrawingBase.LoadDXF(f, r));
            File.Delete(f);
            Assert.Contains(Enumerable.Range(0, r.Lines.Count).Select(i => r.Lines[i]),
                l => l.StrPnt.X == 0 && l.StrPnt.Y == 0 && l.EndPnt.X == 10 && l.EndPnt.Y == 0);
            var pl = Enumerable.Range(0, r.PoliLines.Count).Select(i => r.PoliLines[i]).Single(x => x.Koord.Count == 3);
            Assert.Equal(new[] { 0.0, 1, 5, 1, 5, 6 }, pl.Koord.SelectMany(x => new[] { x.X, x.Y }));
            Assert.Equal(1, r.Circles.Count);
            Assert.Equal(new[] { 20.0, 20, 2 }, new[] { r.Circles[0].CenPnt.X, r.Circles[0].CenPnt.Y, r.Circles[0].R });
            Assert.Equal("Donatı Çizgisi", r.Circles[0].Layer.Name);     // the header's ANSI_1254 letters
            Assert.Equal(1, r.Arcs.Count);
            Assert.Equal(Math.PI / 2, r.Arcs[0].AngEndInRad - r.Arcs[0].AngStInRad, 6);
            Assert.Equal(3, r.Arcs[0].R);
            var tx = Enumerable.Range(0, r.Texts.Count).Select(i => r.Texts[i]).Single(t => t.text == "DUVAR");
            double top = tx.InsPnt.Y + (tx.Just == Text.Justify.TopLeft ? 0 : tx.DrawingHeight);  // R12 TEXT stands on its baseline
            Assert.Equal(new[] { 1.0, 2 }, new[] { tx.InsPnt.X, top });
        }

        [Fact]
        public void MergedBlockKeepsPointsAndSkippedLayerHasEmptyBounds()
        {
            DrawingBase d = new DrawingBase();
            AllEntityCollections a = new AllEntityCollections(d);
            a.Points.Add(new Vec2(3, 4));
            a.Lines.Add(0, 0, 1, 0);
            a.AddToDrawing(d, new Vec2(0, 0), true);
            Entities b = d.Inserts[0].Block.Entities;
            Assert.Equal(2, b.Count);
            Point p = (Point)Enumerable.Range(0, b.Count).Select(i => b[i]).Single(e => e is Point);
            Assert.Equal(new[] { 3.0, 4 }, new[] { p.Pnt.X, p.Pnt.Y });

            Line hidden = d.Lines.Add(0, 0, 1, 1);
            hidden.Layer = d.Layers.Add("Gizli");
            hidden.Layer.SkipLayer = Layer.SkipType.SaveAndGraph;
            Vec2 k = new Vec2(0, 0);
            Vec2[] all = Tools2D.Bounds();
            Tools2D.BoundAdd(all, new DrawingBase.CadGraphics.EntGrps(hidden, ref k).Bnds);   // CadGraphics.AllBounds' step
            Assert.Equal(double.MaxValue, all[0].X);
        }

        [Fact]
        public void CadDeleteRemovesOnlyTheSelectedEntity()
        {
            DrawingBase d = Sample();
            int n = d.Entities.Count;
            Assert.True(d.Select(22, 20, true));             // a point on the circle only
            Assert.Equal(1, d.Entities.SelectedCount);
            d.Entities.SelectedDelete();
            Assert.Equal(n - 1, d.Entities.Count);
            Assert.Equal(0, d.Circles.Count);
            Assert.Equal(1, d.Lines.Count);
            Assert.Equal(1, d.Arcs.Count);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Arayuz;

namespace Istinat
{
    public partial class WallCons : WallGen
    {
        /// <summary>
        /// Konsol duvarın donatılarını kesit üzerinde yerleştirir.
        /// 1 (11, 12): gövde arka yüz (çekme) ana donatısı ve basamakları, 4 (13): gövde ön yüz donatısı,
        /// 2: temel alt, 3: temel üst, 5: diş, 6..10: dağıtma donatıları (gövde arka, gövde ön, temel üst, temel alt, diş).
        /// </summary>
        /// <param name="pIst">Duvar geometri noktaları (CalculateGeomPoints)</param>
        /// <param name="pSta">Statik noktalar (StaticPoints)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FindBarLocations(PointF[] pIst, PointF[] pSta)
        {
            int barNo = 0;
            for (int i = 0; i < Sonuclar.bars.Length; i++)
            {
                Sonuclar.bars[i].Section = null;
                Sonuclar.bars[i].Code = 0;
                Sonuclar.bars[i].StirrupLength = 0f;
            }
            float cover = (float)SolvingOpt.DonKis.PasPayi;
            bool hasHook = Betonarme.KancaVar(Fyk);
            float lapLen, hookLen;
            double distDia = SolvingOpt.DonKis.DagCap.CapM;
            Vec2 upRight = new Vec2(1, 1);
            Vec2 upLeft = new Vec2(-1, 1);
            Vec2 downRight = new Vec2(1, -1);
            Vec2 downLeft = new Vec2(-1, -1);

            float toeX = pIst[1].X;
            float heelX = pIst[6].X;
            float bottomY = pIst[1].Y;
            float stemTopY = Math.Min(pIst[9].Y, pIst[10].Y) - cover;
            // gövde yüzleri: arka 8->9, ön 11->10; iç tarafa doğru kaydırılmış hatlar
            Vec2 backDir = new Vec2(pIst[8], pIst[9]).NormalisedVal();
            Vec2 frontDir = new Vec2(pIst[11], pIst[10]).NormalisedVal();
            Vec2 backIn = new Vec2(-backDir.Y, backDir.X);
            Vec2 frontIn = new Vec2(frontDir.Y, -frontDir.X);
            // temel üst yüzü (burun ucundan topuk ucuna): 12 -> 11 -> 8 -> 7
            PointF[] topFace = new PointF[] { pIst[RealPoints], pIst[11], pIst[8], pIst[7] };

            double d1 = Sonuclar.sections[1].DiameterMeters();
            double d2 = Sonuclar.sections[2].DiameterMeters();
            double d3 = Sonuclar.sections[3].DiameterMeters();
            double d4 = Sonuclar.sections[5].DiameterMeters();
            float bottomBarY = bottomY + cover;

            //---- 1 (11, 12): gövde arka yüz donatısı, ayağı burun tarafına kıvrılır
            int steps = EkAyar.KonsCekDonAdet;
            if (steps > 1 && Sonuclar.sections[11] == null) { steps = 1; }
            if (steps > 2 && Sonuclar.sections[12] == null) { steps = 2; }
            Vec2 backLine = new Vec2(pIst[8]) + backIn * cover;
            Sonuclar.bars[1].Section = Sonuclar.sections[1];
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[1].Section.Diameter, out lapLen, out hookLen);
            double footY = bottomBarY + (d2 + d1) / 2;
            Vec2 corner = AtY(backLine, backDir, footY);
            double footX = corner.X - lapLen;
            bool footClamped = footX < toeX + cover;
            if (footClamped) { footX = toeX + cover; }
            double topY = stemTopY;
            if (steps > 1) { topY = Math.Min(pSta[13].Y + lapLen / 2, stemTopY); }
            int roundMode = -2;
            if (footClamped) { roundMode = steps > 1 ? -1 : 0; }
            PlaceBar(1, Sonuclar.sections[1], ref barNo, roundMode, hasHook ? hookLen : 0f, downLeft, upRight,
                AtY(backLine, backDir, topY), corner, new Vec2(footX, footY));
            if (steps > 1)
            {
                SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.sections[11].Diameter, out lapLen, out hookLen);
                Vec2 lower = AtY(backLine, backDir, pSta[13].Y - lapLen / 2);
                if (steps > 2)
                {
                    topY = Math.Min(pSta[14].Y + lapLen / 2, stemTopY);
                    PlaceBar(11, Sonuclar.sections[11], ref barNo, -1, hasHook ? hookLen : 0f, downLeft, upLeft,
                        AtY(backLine, backDir, topY), lower);
                    SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.sections[12].Diameter, out lapLen, out hookLen);
                    PlaceBar(RealPoints, Sonuclar.sections[12], ref barNo, -2, hasHook ? hookLen : 0f, downLeft, upLeft,
                        AtY(backLine, backDir, stemTopY), AtY(backLine, backDir, pSta[14].Y - lapLen / 2));
                }
                else
                {
                    PlaceBar(11, Sonuclar.sections[11], ref barNo, -2, hasHook ? hookLen : 0f, downLeft, upLeft,
                        AtY(backLine, backDir, stemTopY), lower);
                }
            }

            //---- 4 (13): gövde ön yüz donatısı (kesit 5), ayağı topuk tarafına kıvrılır
            Vec2 frontLine = new Vec2(pIst[11]) + frontIn * cover;
            Sonuclar.bars[4].Section = Sonuclar.sections[5];
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.bars[4].Section.Diameter, out lapLen, out hookLen);
            footY = bottomBarY + (d2 + d4) / 2;
            corner = AtY(frontLine, frontDir, footY);
            footX = corner.X + lapLen;
            footClamped = footX > heelX - cover;
            if (footClamped) { footX = heelX - cover; }
            bool frontSplit = EkAyar.KonsBasDonAdet > 1;
            topY = frontSplit ? Math.Min(pSta[15].Y + lapLen / 2, stemTopY) : stemTopY;
            roundMode = -2;
            if (footClamped) { roundMode = frontSplit ? -1 : 0; }
            PlaceBar(4, Sonuclar.sections[5], ref barNo, roundMode, hasHook ? hookLen : 0f, downRight, upLeft,
                AtY(frontLine, frontDir, topY), corner, new Vec2(footX, footY));
            if (frontSplit)
            {
                PlaceBar(13, Sonuclar.sections[5], ref barNo, -2, hasHook ? hookLen : 0f, downRight, upRight,
                    AtY(frontLine, frontDir, stemTopY), AtY(frontLine, frontDir, pSta[15].Y - lapLen / 2));
            }

            //---- 2: temel alt donatısı (burun kesiti)
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.sections[2].Diameter, out lapLen, out hookLen);
            PlaceBar(2, Sonuclar.sections[2], ref barNo, 0, hasHook ? hookLen : 0f, upRight, upLeft,
                new Vec2(toeX + cover, bottomBarY), new Vec2(heelX - cover, bottomBarY));

            //---- 3: temel üst donatısı (topuk kesiti), temel üst yüzünü izler
            SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.sections[3].Diameter, out lapLen, out hookLen);
            PlaceBar(3, Sonuclar.sections[3], ref barNo, 0, hasHook ? hookLen : 0f, downRight, downLeft,
                OffsetFace(topFace, cover, toeX + cover, heelX - cover));

            //---- 5: diş donatısı (kesit 4), U biçiminde, kolları temele kenetlenir
            bool keyBars = DisVar && Sonuclar.sections[4] != null;
            if (keyBars)
            {
                SolvingOpt.DonKis.KenetKancaBoy(Sonuclar.sections[4].Diameter, out lapLen, out hookLen);
                double legTop = pIst[2].Y + lapLen;
                double legMax = Math.Min(pIst[RealPoints].Y, pIst[7].Y) - cover - d3 - distDia;
                bool legClamped = legTop > legMax;
                if (legClamped) { legTop = legMax; }
                PlaceBar(5, Sonuclar.sections[4], ref barNo, legClamped ? 0 : -3, hasHook ? hookLen : 0f, downRight, downLeft,
                    new Vec2(pIst[2].X + cover, legTop), new Vec2(pIst[3].X + cover, pIst[3].Y + cover),
                    new Vec2(pIst[4].X - cover, pIst[4].Y + cover), new Vec2(pIst[5].X - cover, legTop));
            }

            //---- 6..10: dağıtma donatıları (ana donatıların iç tarafında)
            double off = cover + (d1 + distDia) / 2;
            Vec2 line = new Vec2(pIst[8]) + backIn * off;
            PlaceBar(6, Sonuclar.sections[6], ref barNo, 0, 0f, backDir, backDir,
                AtY(line, backDir, pIst[8].Y), AtY(line, backDir, stemTopY));
            off = cover + (d4 + distDia) / 2;
            line = new Vec2(pIst[11]) + frontIn * off;
            PlaceBar(7, Sonuclar.sections[7], ref barNo, 0, 0f, frontDir, frontDir,
                AtY(line, frontDir, pIst[11].Y), AtY(line, frontDir, stemTopY));
            PlaceBar(8, Sonuclar.sections[8], ref barNo, 0, 0f, upRight, upRight,
                OffsetFace(topFace, cover + (d3 + distDia) / 2, toeX + cover, heelX - cover));
            double y9 = bottomBarY + (d2 + distDia) / 2;
            PlaceBar(9, Sonuclar.sections[9], ref barNo, 0, 0f, upRight, upRight,
                new Vec2(toeX + cover, y9), new Vec2(heelX - cover, y9));
            if (keyBars)
            {
                off = cover + (Sonuclar.sections[4].DiameterMeters() + distDia) / 2;
                PlaceBar(10, Sonuclar.sections[10], ref barNo, 0, 0f, upRight, upRight,
                    new Vec2(pIst[2].X + off, pIst[2].Y), new Vec2(pIst[3].X + off, pIst[3].Y + off),
                    new Vec2(pIst[4].X - off, pIst[4].Y + off), new Vec2(pIst[5].X - off, pIst[5].Y));
            }
            CheckBarLengths();
        }

        /// <summary>
        /// Bir donatıyı kesite bağlar, numarasını verir, noktalarını yazar; boyunu yuvarlar (roundMode: RoundLength kipi, 0 ise yuvarlanmaz),
        /// kanca boyu sıfırdan büyükse iki ucuna kanca ekler ve yazı yerini en uzun parçaya koyar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PlaceBar(int no, WallResults.SectionDesign section, ref int barNo, int roundMode, float hookLen, Vec2 startHook, Vec2 endHook, params Vec2[] pts)
        {
            if (section == null) { return; }
            barNo++;
            Sonuclar.bars[no].Section = section;
            Sonuclar.bars[no].Code = barNo;
            Sonuclar.bars[no].Points = new List2<PointF>();
            foreach (Vec2 p in pts) { Sonuclar.bars[no].Points.Add(p.ToPointF); }
            if (roundMode != 0) { Sonuclar.bars[no].RoundLength(SolvingOpt.DonKis.AnaDonUzunYuvarla, roundMode); }
            int longest = Sonuclar.bars[no].LongestSegment();
            Sonuclar.bars[no].TextPos = MyM.OrtaNokta(Sonuclar.bars[no].Points[longest], Sonuclar.bars[no].Points[longest + 1], .3f);
            if (hookLen > 0) { Sonuclar.bars[no].AddHooks(startHook, endHook, hookLen, true); }
        }

        /// <summary> (p, dir) doğrusunun y yüksekliğindeki noktası </summary>
        static Vec2 AtY(Vec2 p, Vec2 dir, double y)
        {
            return new Vec2(p.X + dir.X * (y - p.Y) / dir.Y, y);
        }

        /// <summary> (p, dir) doğrusunun x konumundaki noktası </summary>
        static Vec2 AtX(Vec2 p, Vec2 dir, double x)
        {
            return new Vec2(x, p.Y + dir.Y * (x - p.X) / dir.X);
        }

        /// <summary>
        /// Soldan sağa verilen bir üst yüzü, betonun içine (aşağı) doğru off kadar kaydırır; uçları x0 ve x1 düşey hatlarında keser.
        /// Aynı doğru üzerindeki ara noktalar atlanır.
        /// </summary>
        static Vec2[] OffsetFace(PointF[] face, double off, double x0, double x1)
        {
            List<Vec2> bases = new List<Vec2>();
            List<Vec2> dirs = new List<Vec2>();
            for (int i = 1; i < face.Length; i++)
            {
                Vec2 d = new Vec2(face[i - 1], face[i]);
                if (d.X * d.X + d.Y * d.Y < 1e-10) { continue; }
                d.Normalise();
                if (dirs.Count > 0)
                {
                    Vec2 last = dirs[dirs.Count - 1];
                    if (Math.Abs(last.X * d.Y - last.Y * d.X) < 1e-6) { continue; }
                }
                dirs.Add(d);
                bases.Add(new Vec2(face[i - 1]) + new Vec2(d.Y, -d.X) * off);
            }
            List<Vec2> pts = new List<Vec2>();
            pts.Add(AtX(bases[0], dirs[0], x0));
            for (int i = 1; i < dirs.Count; i++)
            {
                pts.Add(Vec2.Kesisim(bases[i - 1], dirs[i - 1], bases[i], dirs[i]));
            }
            pts.Add(AtX(bases[bases.Count - 1], dirs[dirs.Count - 1], x1));
            return pts.ToArray();
        }
    }
}

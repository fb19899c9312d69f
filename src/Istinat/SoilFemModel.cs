using System;
using System.Collections.Generic;
using Istinat;

namespace Istinat
{
    /// <summary>
    /// Kuyu temelin zemin yay modeli (sonlu elemanlar): duvar kesitleri x = 0 ekseninde düşey çubuklar,
    /// temel tabanı y = taban seviyesinde yatay çubuklar; tabanda düşey yaylar (Ko) ve sürtünme yayları,
    /// elastik bölgede yan yaylar (derinlikle doğrusal artan, taban seviyesinde Ko), üstteki plastik
    /// bölgede aktif/pasif zemin yükleri. Çözüm Istinat.Statik.Model2D ile yapılır. Birimler N, m.
    /// </summary>
    internal class SoilFemModel
    {
        /// <summary>
        /// Duvarın bir kesiti (alttan üste sırayla): yükseklik ve x yönündeki genişlik
        /// </summary>
        internal class DuvarKesiti
        {
            internal double Yukseklik;
            internal double Genislik;

            internal DuvarKesiti(double yukseklik, double genislik)
            {
                Yukseklik = yukseklik;
                Genislik = genislik;
            }
        }

        private class ZeminYuku
        {
            internal double AltDeger, UstDeger, AltY, UstY;
            internal bool Aktif;
        }

        private const double ElemanBoyu = 0.1;

        private double E, Ko, tabanY, elastikAlt, esitBasincY, genislik, derinlik, birimAgirlik;
        private List<ZeminYuku> yukler = new List<ZeminYuku>();

        /// <summary>
        /// Duvar kesitleri, tabandan yukarı
        /// </summary>
        internal List<DuvarKesiti> Kesitler = new List<DuvarKesiti>();

        /// <summary>
        /// Taban sürtünme katsayısı
        /// </summary>
        internal double TabanSurtunme;

        /// <summary>
        /// Basınçta kalan düşey yayların başladığı ve bittiği x
        /// </summary>
        internal double BasincBasX, BasincSonX;

        /// <summary>
        /// Elastik bölgenin üstündeki yayın zemin gerilmesi (yatay)
        /// </summary>
        internal double ElastikUstGerilme;

        internal Statik.Model2D StatikModel;
        internal Statik.Model2D.Sonuc Cozum;

        internal SoilFemModel(double E, double Ko, double tabanY, double elastikAlt, double esitBasincY, double genislik, double derinlik, double birimAgirlik)
        {
            this.E = E;
            this.Ko = Ko;
            this.tabanY = tabanY;
            this.elastikAlt = elastikAlt;
            this.esitBasincY = esitBasincY;
            this.genislik = genislik;
            this.derinlik = derinlik;
            this.birimAgirlik = birimAgirlik;
        }

        /// <summary>
        /// Yan yay katsayısı: eşit basınç seviyesinde sıfır, derinlikle doğrusal artar,
        /// eşit basınç seviyesinin seviye kadar altında (taban) k olur
        /// </summary>
        internal static double YanYayKatsayisi(double k, double seviye, double derinlik)
        {
            if (derinlik <= 0) return 0;
            return k * derinlik / seviye;
        }

        /// <summary>
        /// yAlt ile yUst arasında doğrusal değişen zemin basıncı ekler (N/m2, 1 m genişlik için);
        /// aktif basınç duvarı +x yönüne iter, pasif basınç -x yönünde karşı koyar
        /// </summary>
        internal void YukEkle(double altDeger, double ustDeger, double yAlt, double yUst, bool aktif)
        {
            ZeminYuku yuk = new ZeminYuku();
            yuk.AltDeger = altDeger;
            yuk.UstDeger = ustDeger;
            yuk.AltY = yAlt;
            yuk.UstY = yUst;
            yuk.Aktif = aktif;
            yukler.Add(yuk);
        }

        /// <summary>
        /// Ortası orta seviyesinde olan çubuğun y seviyesindeki toplam basıncı (+x yönünde)
        /// </summary>
        private double Basinc(double y, double orta)
        {
            double p = 0;
            foreach (ZeminYuku yuk in yukler)
            {
                if (orta < yuk.AltY || orta > yuk.UstY) continue;
                double deger = yuk.AltDeger + (yuk.UstDeger - yuk.AltDeger) * (y - yuk.AltY) / (yuk.UstY - yuk.AltY);
                p += (yuk.Aktif ? 1 : -1) * Math.Abs(deger);
            }
            return p;
        }

        private static List<double> Bol(List<double> seviyeler)
        {
            seviyeler.Sort();
            List<double> sonuc = new List<double>();
            for (int i = 0; i < seviyeler.Count; i++)
            {
                if (i > 0)
                {
                    double onceki = sonuc[sonuc.Count - 1];
                    double boy = seviyeler[i] - onceki;
                    if (boy < 1e-9) continue;
                    int adet = (int)Math.Ceiling(boy / ElemanBoyu - 1e-9);
                    for (int j = 1; j < adet; j++)
                    {
                        sonuc.Add(onceki + boy * j / adet);
                    }
                }
                sonuc.Add(seviyeler[i]);
            }
            return sonuc;
        }

        /// <summary>
        /// Modeli kurar ve çözer; çekmeye çalışan taban yayları atılarak çözüm tekrarlanır
        /// </summary>
        internal void Coz()
        {
            StatikModel = new Statik.Model2D();
            Statik.Model2D model = StatikModel;
            model.Materials[0].Elastisite = E;

            // duvar ekseni (x = 0) seviyeleri
            double ustY = tabanY;
            List<double> seviyeler = new List<double>();
            seviyeler.Add(tabanY);
            foreach (DuvarKesiti kesit in Kesitler)
            {
                model.Sections.Add(new Statik.Section.Rectangle("", 0, kesit.Genislik, 1));
                ustY += kesit.Yukseklik;
                seviyeler.Add(ustY);
            }
            if (elastikAlt > tabanY && elastikAlt < ustY) seviyeler.Add(elastikAlt);
            foreach (ZeminYuku yuk in yukler)
            {
                if (yuk.AltY > tabanY && yuk.AltY < ustY) seviyeler.Add(yuk.AltY);
                if (yuk.UstY > tabanY && yuk.UstY < ustY) seviyeler.Add(yuk.UstY);
            }
            List<double> yler = Bol(seviyeler);

            // eksen düğümleri yukarıdan aşağı, köşe (0, taban) en sonda
            int[] eksen = new int[yler.Count];
            for (int i = yler.Count - 1; i >= 0; i--)
            {
                eksen[i] = model.AddNode(0, yler[i]);
            }
            for (int i = 0; i < yler.Count - 1; i++)
            {
                double orta = (yler[i] + yler[i + 1]) / 2;
                int kesitNo = 0;
                double kesitUst = tabanY;
                for (int k = 0; k < Kesitler.Count; k++)
                {
                    kesitUst += Kesitler[k].Yukseklik;
                    kesitNo = k;
                    if (orta < kesitUst) break;
                }
                Statik.Model2D.Frame cubuk = model.AddFrame(kesitNo + 1, eksen[i], eksen[i + 1]);
                cubuk.LoadSt = -Basinc(yler[i], orta);
                cubuk.LoadEnd = -Basinc(yler[i + 1], orta);
            }

            // elastik bölgedeki yan yaylar
            double[] yanK = new double[yler.Count];
            int ustYay = -1;
            for (int i = 0; i < yler.Count; i++)
            {
                if (yler[i] > elastikAlt) continue;
                double boy = ((i > 0 ? yler[i] - yler[i - 1] : 0) + (i < yler.Count - 1 ? yler[i + 1] - yler[i] : 0)) / 2;
                yanK[i] = YanYayKatsayisi(Ko, esitBasincY - tabanY, esitBasincY - yler[i]) * boy;
                if (yanK[i] <= 0) continue;
                model.Joints[eksen[i]].KSpring = new double[] { 0, yanK[i], 0 };
                ustYay = i;
            }

            // temel tabanı ve düşey yaylar
            List<double> xSeviyeler = new List<double>();
            xSeviyeler.Add(0);
            xSeviyeler.Add(genislik);
            foreach (DuvarKesiti kesit in Kesitler)
            {
                if (kesit.Genislik > 0 && kesit.Genislik < genislik) xSeviyeler.Add(kesit.Genislik);
            }
            List<double> xler = Bol(xSeviyeler);
            model.Sections.Add(new Statik.Section.Rectangle("", 0, derinlik, 1));
            int tabanKesit = model.Sections.Count - 1;
            int[] taban = new int[xler.Count];
            taban[0] = eksen[0];
            for (int i = 1; i < xler.Count; i++)
            {
                taban[i] = model.AddNode(xler[i], tabanY);
            }
            for (int i = 0; i < xler.Count - 1; i++)
            {
                Statik.Model2D.Frame cubuk = model.AddFrame(tabanKesit, taban[i], taban[i + 1]);
                double orta = (xler[i] + xler[i + 1]) / 2;
                double q = 0;
                foreach (DuvarKesiti kesit in Kesitler)
                {
                    if (orta < kesit.Genislik) q += birimAgirlik * kesit.Yukseklik;
                }
                cubuk.LoadSt = -q;
                cubuk.LoadEnd = -q;
            }
            bool[] basincta = new bool[xler.Count];
            for (int i = 0; i < xler.Count; i++) basincta[i] = true;
            double[] tabanBoy = new double[xler.Count];
            for (int i = 0; i < xler.Count; i++)
            {
                tabanBoy[i] = ((i > 0 ? xler[i] - xler[i - 1] : 0) + (i < xler.Count - 1 ? xler[i + 1] - xler[i] : 0)) / 2;
            }

            bool degisti;
            do
            {
                for (int i = 0; i < xler.Count; i++)
                {
                    double ky = basincta[i] ? Ko * tabanBoy[i] : 0;
                    model.Joints[taban[i]].KSpring = new double[] { 0, (i == 0 ? yanK[0] : 0) + TabanSurtunme * ky, ky };
                }
                Cozum = model.SolveDisplacements();

                degisti = false;
                int kalan = 0;
                for (int i = 0; i < xler.Count; i++)
                {
                    if (basincta[i] && Cozum.DeplJnt(taban[i], Statik.DirGlobal.UY) <= 0) kalan++;
                }
                if (kalan >= 2)
                {
                    for (int i = 0; i < xler.Count; i++)
                    {
                        if (basincta[i] && Cozum.DeplJnt(taban[i], Statik.DirGlobal.UY) > 0)
                        {
                            basincta[i] = false;
                            degisti = true;
                        }
                    }
                }
            }
            while (degisti);

            BasincBasX = genislik;
            BasincSonX = 0;
            for (int i = 0; i < xler.Count; i++)
            {
                if (!basincta[i]) continue;
                BasincBasX = Math.Min(BasincBasX, xler[i]);
                BasincSonX = Math.Max(BasincSonX, xler[i]);
            }

            ElastikUstGerilme = 0;
            if (ustYay >= 0)
            {
                ElastikUstGerilme = Cozum.DeplJnt(eksen[ustYay], Statik.DirGlobal.UX) * YanYayKatsayisi(Ko, esitBasincY - tabanY, esitBasincY - yler[ustYay]);
            }
        }
    }
}

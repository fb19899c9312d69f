/*
 * Holds and persists the results of a wall calculation: section reinforcement designs, rebar
 * polylines and ties, soil-stress and safety-factor checks, and many distributed and point loads
 * with their resultant arithmetic. WallResults.Save writes the solved flag, section designs,
 * adequacy record, ResultData, bars and ties through Genel.Arayuz.DegisYaz. The list-of-lines
 * constructor reads the same keys back, taking some blocks by position right after their count
 * line. WallLoad turns a load description into total force, centroid, moment about a point, or the
 * part lying beyond a cut. SectionDesign picks a bar diameter and spacing by trying ever more
 * tolerant sets of accepted errors.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;

namespace Istinat
{
    /// <summary>
    /// Result container owned by one WallGen. A default-constructed instance is unsolved. The
    /// loading constructor leaves it unsolved when the stored flag is false or the stored static
    /// soil stresses are both zero. GetMessages and IsAdequate both consult solved before anything
    /// else.
    /// </summary>
    [Serializable]
    public class WallResults
    {
        /// <summary>
        /// Set only by the loading constructor. It stays false when the stored flag is false, and
        /// it is reset to false when the read static stresses are both exactly zero.
        /// </summary>
        internal bool
            solved;
        /// <summary>
        /// Init gives 20 default Rebar values. A solved load replaces the array with exactly the
        /// stored count, each element filled in place by Rebar.Read.
        /// </summary>
        internal Rebar[]
            bars;
        /// <summary>
        /// Empty unless the stored "Cirozlar" count is positive.
        /// </summary>
        internal Rebar[]
            ties;
        /// <summary>
        /// Entries may be null. Save writes a null entry as "_" and the reader turns that line back
        /// into null.
        /// </summary>
        internal SectionDesign[]
            sections;
        /// <summary>
        /// Passed on to every SectionDesign, Yeterlilik and Rebar.Read so they can reach the wall's
        /// options. GetMessages and IsAdequate also query it directly.
        /// </summary>
        internal WallGen
            ownerWall;


        /// <summary>
        /// Static, seismic and combination soil stresses with the sliding, overturning and global
        /// factors. IsAdequate and GetMessages delegate to it.
        /// </summary>
        internal Yeterlilik
            adequacy;
        /// <summary>
        /// A struct held by value, so Init's list assignments write straight into this field.
        /// </summary>
        internal ResultData
            data;
        /// <summary>
        /// Write order: flag, section count and one line per section, adequacy, ResultData, bar
        /// count and bar blocks, tie count and tie blocks. The section lines must follow the
        /// "K_KesitHesap" line directly, because the reader fetches them by offset from that line.
        /// It always returns an empty string.
        /// </summary>
        internal string Save(StreamWriter a)
        {
            Genel.Arayuz.DegisYaz(a, "Solved", this.solved);
            // Writes the array length including null slots, so the reader recreates an array of
            // the same size.
            Genel.Arayuz.DegisYaz(a, "K_KesitHesap", this.sections.Length);
            for (int i = 0; i < this.sections.Length; i++)
            {
                if (this.sections[i] == null)
                {
                    // Written as key "_" with value "_". The reader recognises this by comparing
                    // the trimmed line with "_ _".
                    Genel.Arayuz.DegisYaz(a, "_", "_");
                }
                else
                {
                    // The line becomes "_" followed by SectionDesign.Format. The leading "_" is
                    // the token the SectionDesign string constructor skips at index 0.
                    Genel.Arayuz.DegisYaz(a, "_", this.sections[i].Format());
                }
            }
            Genel.Arayuz.DegisYaz(a, "Y_Yeterlilik", this.adequacy.Format());
            this.data.Write(a);
            // Each bar writes its own block tagged with its index, and Rebar.Read later searches
            // for that tag from the "Donatilar" line onward.
            Genel.Arayuz.DegisYaz(a, "Donatilar", this.bars.Length);
            for (int j = 0; j < this.bars.Length; j++)
            {
                this.bars[j].Write(a, j);
            }
            Genel.Arayuz.DegisYaz(a, "Cirozlar", this.ties.Length);
            for (int k = 0; k < this.ties.Length; k++)
            {
                this.ties[k].Write(a, k);
            }
            return "";
        }
        /// <summary>
        /// Rebuilds results from the saved lines in Satir. Init runs first so that every early
        /// return still leaves the default arrays and lists in place. The order of reads follows
        /// Save, although most values are found by key rather than by position.
        /// </summary>
        public WallResults(WallGen OwnerWall, List<string> Satir)
        {
            Init(OwnerWall);
            solved = false;
            Genel.Arayuz.DegisOku(Satir, "Solved", ref solved);
            // An unsolved save holds nothing further worth reading, so sections, bars and ties
            // keep their Init defaults.
            if (!solved)
            {
                return;
            }
            int KesitSayisi = 0;
            Genel.Arayuz.DegisOku(Satir, "K_KesitHesap", ref KesitSayisi);
            int KayitYeri = Genel.Arayuz.DegisYer(Satir, "K_KesitHesap");
            KayitYeri++;
            this.sections = new SectionDesign[KesitSayisi];
            for (int i = 0; i < KesitSayisi; i++)
            {
                string text = Satir[KayitYeri + i];
                if (text.Trim() == "_ _")
                {
                    this.sections[i] = null;
                }
                else
                {
                    // The whole line, including its leading key token, goes to SectionDesign,
                    // which reads its values starting at token 1.
                    this.sections[i] = new SectionDesign(text, this.ownerWall);
                }
            }
            string text2 = "";
            Genel.Arayuz.DegisOku(Satir, "Y_Yeterlilik", out text2);
            this.adequacy = new Yeterlilik(text2, this.ownerWall);
            // A stored record with both static edge stresses exactly zero is treated as not
            // solved. That includes the all-zero record Yeterlilik builds when the saved text
            // fails its header or length check. ResultData and the bars are then not read, and
            // bars keep their 20 defaults.
            if (this.adequacy.StaticStress.SigSol == 0d && this.adequacy.StaticStress.SigSag == 0d)
            {
                this.solved = false;
                return;
            }
            // Resetting to default discards the lists Init created inside data. From here on the
            // list fields hold whatever ResultData.Read gives them.
            this.data = default(ResultData);
            this.data.Read(Satir);

            int num = 0;
            int num2 = 0;
            Genel.Arayuz.DegisOku(Satir, "Donatilar", ref num);
            // This line index is only a search start. Rebar.Read scans forward from it for the
            // block tagged with each bar's index.
            KayitYeri = Genel.Arayuz.DegisYer(Satir, "Donatilar");
            this.bars = new Rebar[num];
            for (int i = 0; i < num; i++)
            {
                // Indexing an array of structs yields the element itself, so Read fills the stored
                // element and not a copy.
                this.bars[i].Read(Satir, i, KayitYeri, this.ownerWall);
            }
            Genel.Arayuz.DegisOku(Satir, "Cirozlar", ref num2);
            // Without ties, the single return inside the loop branch is skipped and the array
            // falls back to an empty one.
            if (num2 > 0)
            {
                KayitYeri = Genel.Arayuz.DegisYer(Satir, "Cirozlar");
                this.ties = new Rebar[num2];
                for (int i = 0; i < num2; i++)
                {
                    this.ties[i].Read(Satir, i, KayitYeri, this.ownerWall);
                }
                return;
            }
            this.ties = new Rebar[0];
        }
        /// <summary>
        /// Fresh, unsolved results with Init's default sizes, used before any calculation has been
        /// stored.
        /// </summary>
        public WallResults(WallGen OwnerWall)
        {
            Init(OwnerWall);
        }
        /// <summary>
        /// Shared setup for both constructors. It gives 20 bar slots, no ties, 15 section slots and
        /// empty lists in data, so every list starts empty rather than null.
        /// </summary>
        void Init(WallGen a)
        {
            this.ownerWall = a;
            this.bars = new Rebar[20];
            this.ties = new Rebar[0];
            this.sections = new SectionDesign[15];
            this.data.KritikAcilar = new List<double>();
            this.data.SliceWeights = new List<double>();
            this.data.SliceAngles = new List<double>();
            this.data.UnderWL = new List<bool>();
            this.data.KritikAcilarUsr = new List<double>();
            this.data.SliceWeightsUsr = new List<double>();
            this.data.SliceAnglesUsr = new List<double>();
            this.data.UnderWLUsr = new List<bool>();
            this.data.DenenenNoktalar = new List<PointF>();
            this.data.ToptanGocMerUsrVar = false;
        }


        /// <summary>
        /// Draws the bar's polyline as consecutive segments between neighbouring points. A bar with
        /// fewer than two points draws nothing. No must be a valid index into bars.
        /// </summary>
        public void DrawDonati(Pen MyPen, Graphics g, int No)
        {
            PointF[] array = this.bars[No].Points.ToArray();
            for (int i = 1; i < this.bars[No].Points.Count; i++)
            {
                g.DrawLine(MyPen, array[i - 1], array[i]);
            }
        }

        /// <summary>
        /// Adds one new polyline to the target, sets its width, then appends every point of the bar
        /// in order, so each call yields exactly one polyline.
        /// </summary>
        public void DrawDonati(nDrawing.DrawingBase target, int LineWidth, int No)
        {
            target.PoliLines.Add();
            target.PoliLines.Last.LineWidth = LineWidth;
            for (int i = 0; i < this.bars[No].Points.Count; i++)
            {
                target.PoliLines.Last.Append(this.bars[No].Points[i].X, this.bars[No].Points[i].Y);
            }
        }

        /// <summary>
        /// An unsolved result yields the single "could not solve" message. Otherwise the adequacy
        /// messages come first, but only when adequacy fails, followed by the option check and the
        /// section check, each adding one line.
        /// </summary>
        internal List<string> GetMessages()
        {
            List<string> list = new List<string>();
            if (!this.solved)
            {
                list.Add(Dil.Couldnotsolvethesystem);
            }
            else
            {
                if (!this.adequacy.IsAdequate())
                {
                    List<string> item = this.adequacy.GetMessages();
                    for (int i = 0; i < item.Count; i++)
                    {
                        list.Add(item[i]);
                    }
                }
                if (!this.ownerWall.SolvingOpt.CheckValues())
                {
                    list.Add(Dil.Walloptionsarenotcorrect);
                }
                if (!this.ownerWall.CheckSections())
                {
                    list.Add(Dil.Insufficientsectiondesign);
                }
            }
            return list;
        }

        /// <summary>
        /// All four conditions must hold. &amp;&amp; stops at the first false, so the option and
        /// section checks run only when adequacy and solved both pass.
        /// </summary>
        internal bool IsAdequate()
        {
            return adequacy.IsAdequate() && solved && ownerWall.SolvingOpt.CheckValues() && ownerWall.CheckSections();
        }

        internal enum Loc
        {
            Explan = 1,
            LongitudinalBeam1 = 2,
            LongitudinalBeam2 = 3,
            CoveringRight = 5,
            CoveringLeft = 6,
            CoveringCenter = 7,
            LongitudinalBeam0 = 8,
            CenterBar1 = 9,
            CenterBar2 = 10,
            SingleBeam = 11,
            SingleBeam2 = 12
        }

        /// <summary>
        /// One load along a line. X1 and X2 are positions, and what V1 and V2 mean depends on
        /// Shape. Trapezoid uses V1 and V2 as end intensities. Curved uses V1 as a multiplier and
        /// V2 both as a curve parameter and as the extent EndX adds to X1. Parabolic scales by V2
        /// only. Point uses X1 as its position and V1 as its magnitude.
        /// </summary>
        [Serializable]
        internal struct WallLoad
        {
            /// <summary>
            /// Format stores the shape as its integer value and the string constructor casts it
            /// back, so these numbers must stay fixed for saved data to load.
            /// </summary>
            internal enum LoadShape
            {
                Trapezoid = 0,
                Curved = 1,
                Parabolic = 2,
                Point = 3
            }
            internal double
                X1,X2,V1,V2;
            internal LoadShape
                Shape;
            /// <summary>
            /// TwoThirds places the centroid of the triangular part of a trapezoid. ParabolaFactor
            /// multiplies V2·L² to give the force of a Parabolic load in GetResultant and Cut.
            /// </summary>
            static double TwoThirds = 0.6666666666666666;
            static double ParabolaFactor = 0.5833333333333334;
            /// <summary>
            /// Point load: a is the position and b the magnitude. X2 and V2 are zero.
            /// </summary>
            internal WallLoad(double a, double b)
            {
                X1 = a;
                X2 = 0;
                V1 = b;
                V2 = 0;
                Shape = LoadShape.Point;
            }
            /// <summary>
            /// Sets every field directly. Clone uses this constructor.
            /// </summary>
            internal WallLoad(double a, double b, double c, double d, LoadShape e)
            {
                X1 = a;
                X2 = b;
                V1 = c;
                V2 = d;
                Shape = e;
            }
            /// <summary>
            /// Trapezoid from X1 = a to X2 = b with end values c and d.
            /// </summary>
            internal WallLoad(double a, double b, double c, double d)
            {
                X1 = a;
                X2 = b;
                V1 = c;
                V2 = d;
                Shape = LoadShape.Trapezoid;
            }
            /// <summary>
            /// Uniform trapezoid: the same value c at both ends.
            /// </summary>
            internal WallLoad(double a, double b, double c)
            {
                X1 = a;
                X2 = b;
                V1 = c;
                V2 = c;
                Shape = LoadShape.Trapezoid;
            }
            /// <summary>
            /// Parses the five space-separated numbers written by Format, in the order X1 X2 V1 V2
            /// shape. Text with fewer numbers leaves the array short of the indexes read here.
            /// </summary>
            internal WallLoad(string a)
            {
                string text = a;
                double[] array = Genel.Arayuz.YaziBold(text, new string[]
                {
                    " "
                });
                X1 = array[0];
                X2 = array[1];
                V1 = array[2];
                V2 = array[3];
                Shape = (LoadShape)(int)array[4];
            }

            /// <summary>
            /// Copy of a trapezoid load clipped to the interval between Baslangic and Bitis, with
            /// end values interpolated linearly. Any other shape throws. Example: X1=0, X2=4,
            /// V1=10, V2=30 clipped to 1..3 gives V1 = 10·0.75 + 30·0.25 = 15 and V2 = 10·0.25 +
            /// 30·0.75 = 25, with X1=1 and X2=3.
            /// </summary>
            internal WallLoad(WallLoad sas2, double Baslangic, double Bitis)
            {
                this.Shape = sas2.Shape;
                switch (sas2.Shape)
                {
                    case LoadShape.Trapezoid:
                        {
                            double num3 = sas2.X2 - sas2.X1;
                            // For a load that runs from high X to low X, the interval is swapped
                            // so that Baslangic is its larger end. Both branches then compare like
                            // with like.
                            bool flag2 = sas2.X1 > sas2.X2;
                            bool flag3;
                            if (flag2)
                            {
                                if (Baslangic < Bitis)
                                {
                                    Genel.MyM.swap(ref Baslangic, ref Bitis);
                                }
                                // True when the interval lies wholly outside the load, touching an
                                // end included.
                                flag3 = (Baslangic <= sas2.X2 || Bitis >= sas2.X1);
                            }
                            else
                            {
                                if (Baslangic > Bitis)
                                {
                                    Genel.MyM.swap(ref Baslangic, ref Bitis);
                                }
                                flag3 = (Baslangic >= sas2.X2 || Bitis <= sas2.X1);
                            }
                            if (flag3)
                            {
                                // No overlap: every field becomes zero, so IsActive reports the
                                // result as inactive.
                                this.X1 = (this.X2 = (this.V1 = (this.V2 = 0.0)));
                            }
                            else
                            {
                                // Clamp the interval to the load's own extent before
                                // interpolating, so the new end values never extrapolate beyond V1
                                // and V2.
                                if (flag2)
                                {
                                    if (Baslangic > sas2.X1)
                                    {
                                        Baslangic = sas2.X1;
                                    }
                                    if (Bitis < sas2.X2)
                                    {
                                        Bitis = sas2.X2;
                                    }
                                }
                                else
                                {
                                    if (Baslangic < sas2.X1)
                                    {
                                        Baslangic = sas2.X1;
                                    }
                                    if (Bitis > sas2.X2)
                                    {
                                        Bitis = sas2.X2;
                                    }
                                }
                                // Fraction of the way from X1 to the new start. Math.Abs makes it
                                // positive for descending loads too. Dividing by num3 relies on X1
                                // differing from X2, which the overlap test above ensures.
                                double num4 = Math.Abs((Baslangic - sas2.X1) / num3);
                                this.V1 = sas2.V1 * (1.0 - num4) + sas2.V2 * num4;
                                num4 = Math.Abs((Bitis - sas2.X1) / num3);
                                this.V2 = sas2.V1 * (1.0 - num4) + sas2.V2 * num4;
                                this.X1 = Baslangic;
                                this.X2 = Bitis;
                            }
                            break;
                        }
                    default:
                        throw new NotImplementedException();
                }
            }

            #region Format

            /// <summary>
            /// Round-trips with the string constructor: five values separated by single spaces, the
            /// shape as an integer.
            /// </summary>
            internal string Format()
            {
                return this.X1 + " " + this.X2 + " " + this.V1 + " " + this.V2 + " " + (int)this.Shape;
            }
            internal WallLoad Clone()
            {
                return new WallLoad(this.X1, this.X2, this.V1, this.V2, this.Shape);
            }

            /// <summary>
            /// Readable summary. Curved loads also show their EndX, and every form ends with the
            /// IsActive result.
            /// </summary>
            public override string ToString()
            {
                if (this.Shape == LoadShape.Curved)
                {
                    return "X " + (float)this.X1 + "/" + (float)this.X2 + "/" + (float)this.EndX() + " V " + (float)this.V1 + "/" + (float)this.V2 + " " + this.Shape + " " + this.IsActive();
                }
                return "X " + (float)this.X1 + "/" + (float)this.X2 + " V " + (float)this.V1 + "/" + (float)this.V2 + " " + this.Shape + " " + this.IsActive();
            }
            #endregion

            /// <summary>
            /// Only Curved loads have an end defined as X1 + V2. Calling it for any other shape
            /// throws ArgumentException.
            /// </summary>
            internal double EndX()
            {
                if (this.Shape == LoadShape.Curved)
                {
                    return this.X1 + this.V2;
                }
                throw new ArgumentException();
            }

            /// <summary>
            /// Removes fraction b of a trapezoid's length from the X1 end when a is true, or from
            /// the X2 end otherwise, and interpolates the new end value. Example: X1=0, X2=10,
            /// V1=0, V2=20, b=0.25, a true gives V1 = 0·0.75 + 20·0.25 = 5 and X1 = 2.5. Zero b or
            /// an inactive load leaves it unchanged. Other shapes throw.
            /// </summary>
            internal void Shorten(bool a, double b)
            {
                if (b == 0.0)
                {
                    return;
                }
                if (!this.IsActive())
                {
                    return;
                }
                if (this.Shape != LoadShape.Trapezoid)
                {
                    throw new ArgumentException();
                }
                double num = this.X2 - this.X1;
                double num2 = 1.0 - b;
                if (a)
                {
                    // The end value is updated before the end position, because the interpolation
                    // uses the original V1 and V2 while num already holds the original length.
                    this.V1 = this.V1 * num2 + this.V2 * b;
                    this.X1 += num * b;
                    return;
                }
                this.V2 = this.V2 * num2 + this.V1 * b;
                this.X2 -= num * b;
            }

            /// <summary>
            /// Replaces several loads with one point load that carries their total force at their
            /// combined resultant position. SumForces returns force first and position second, so
            /// the two are swapped to fit the point constructor.
            /// </summary>
            internal static WallLoad Combine(params WallLoad[] Yukler)
            {
                double[] array = WallLoad.SumForces(Yukler);
                return new WallLoad(array[1], array[0]);
            }

            /// <summary>
            /// Index 0 is the sum of forces and index 1 is the force-weighted resultant position,
            /// measured from coordinate 0. Example: force 10 at 2 and force 30 at 6 give 40 and (20
            /// + 180) / 40 = 5. A zero total gives position 0 and avoids dividing by zero. Signed
            /// forces can push the position outside every load.
            /// </summary>
            internal static double[] SumForces(params WallLoad[] Yukler)
            {
                double[] array = new double[2];
                double affo = 0,
                    num2 = 0;
                foreach (WallLoad load in Yukler)
                {
                    load.GetResultant(0.0, out affo, out num2);
                    array[0] += affo;
                    array[1] += num2 * affo;
                }
                if (array[0] == 0.0)
                {
                    array[1] = 0.0;
                }
                else
                {
                    array[1] /= array[0];
                }
                return array;
            }

            /// <summary>
            /// A load counts only when it has length, except Point, and a nonzero magnitude.
            /// Trapezoid needs either end value. Curved needs both V1 and V2. Parabolic needs V2.
            /// Point needs V1 alone. An undefined shape throws.
            /// </summary>
            internal bool IsActive()
            {
                switch (this.Shape)
                {
                    case LoadShape.Trapezoid:
                        {
                            if (this.X1 == this.X2)
                            {
                                return false;
                            }
                            return this.V1 != 0.0 || this.V2 != 0.0;
                        }
                    case LoadShape.Curved:
                        {
                            if (this.X1 == this.X2)
                            {
                                return false;
                            }
                            return this.V1 != 0.0 && this.V2 != 0.0;
                        }
                    case LoadShape.Parabolic:
                        {
                            if (this.X1 == this.X2)
                            {
                                return false;
                            }
                            return this.V2 != 0.0;
                        }
                    case LoadShape.Point:
                        return this.V1 != 0.0;
                }
                throw new NotImplementedException();
            }
            /// <summary>
            /// Force c and moment d of the part of the load between reference a and the cut point a
            /// + b. The moment is taken about the cut point, as force times the signed distance
            /// from the cut point to that part's centroid. A load lying on both sides of a throws.
            /// A cut that does not reach the load gives zero.
            /// </summary>
            void Cut(double a, double b, out double c, out double d)
            {
                switch (this.Shape)
                {
                    case LoadShape.Trapezoid:
                    case LoadShape.Parabolic:
                        {
                            double num = this.X1 - a;
                            double num2 = this.X2 - a;
                            // Offsets within 0.001 of the reference are snapped to zero. A load
                            // starting at a then gives a zero product below, not a tiny negative
                            // one that would throw.
                            if (Math.Abs(num) < 0.001)
                            {
                                num = 0.0;
                            }
                            if (Math.Abs(num2) < 0.001)
                            {
                                num2 = 0.0;
                            }
                            if (num * num2 < 0.0)
                            {
                                throw new NotImplementedException("yonler farklı");
                            }
                            // Orders the ends into near (num3, num5) and far (num7, num6) by
                            // distance from a, so the rest works the same for ascending and
                            // descending loads.
                            bool flag2 = Math.Abs(num) > Math.Abs(num2);
                            double num7, num3;
                            double num5, num6;
                            if (flag2)
                            {
                                num3 = this.X2;
                                num7 = this.X1;
                                num5 = this.V2;
                                num6 = this.V1;
                            }
                            else
                            {
                                num3 = this.X1;
                                num7 = this.X2;
                                num5 = this.V1;
                                num6 = this.V2;
                            }
                            double num4 = num3 - a;
                            double num8 = num7 - a;
                            // The cut stops at or before the near end, so no part of the load is
                            // included.
                            if (Math.Abs(b) <= Math.Abs(num4))
                            {
                                c = 0.0;
                                d = 0.0;
                                return;
                            }
                            // num9 is the covered length from the near end to the cut point. num10
                            // is the signed length from the near end to the far end.
                            double num9 = b - num4;
                            double num10 = num8 - num4;
                            double num12;
                            // The cut falls inside the load. The value at the cut point is
                            // interpolated, and only the covered stretch goes to Intg.YamAlAgMer.
                            // Example: X1=0, X2=4, V1=V2=10, a=0, b=2 gives num9=2, num10=4,
                            // num11=0.5, num13=10, and the call gets 10, 10, 2.
                            if (Math.Abs(b) < Math.Abs(num8))
                            {
                                double num11 = Math.Abs(num9 / num10);
                                double num13 = num5 * (1.0 - num11) + num6 * num11;
                                Intg.YamAlAgMer(num5, num13, Math.Abs(num9), out c, out num12);
                            }
                            else
                            {
                                // The cut passes the far end, so the whole load counts. Trapezoids
                                // go through Intg.YamAlAgMer over the full length.
                                if (this.Shape == LoadShape.Trapezoid)
                                {
                                    Intg.YamAlAgMer(num5, num6, Math.Abs(num10), out c, out num12);
                                }
                                else
                                {
                                    // Whole Parabolic load: force from ParabolaFactor·V2·L². The
                                    // centroid lies 0.4 of the length from the near end when X2 is
                                    // near, or 0.6 when X1 is near, matching the 0.6·L from X1
                                    // used in GetResultant.
                                    c = WallLoad.ParabolaFactor * this.V2 * num10 * num10;
                                    if (flag2)
                                    {
                                        num12 = Math.Abs(0.4 * num10);
                                    }
                                    else
                                    {
                                        num12 = Math.Abs(0.6 * num10);
                                    }
                                }
                            }
                            // The centroid distance takes the direction of the load, and
                            // subtracting num9 turns it into the signed arm from the cut point.
                            num12 *= (double)Math.Sign((double)num10);
                            num12 -= num9;
                            d = c * num12;
                            return;
                        }
                    case LoadShape.Curved:
                        {
                            double num = this.X1 - a;
                            double num2 = this.X2 - a;
                            // Only evaluated for its ArgumentException check. In this branch the
                            // shape is Curved, so the call returns normally.
                            this.EndX();
                            double num14 = this.X2 - this.X1;
                            double num9 = b - num;
                            // Decides which end is nearer to a before the snapping below, using
                            // the raw offsets.
                            bool flag3 = Math.Abs(num) < Math.Abs(num2);
                            if (Math.Abs(num) < 0.001)
                            {
                                num = 0.0;
                            }
                            if (Math.Abs(b) < 0.001)
                            {
                                b = 0.0;
                            }
                            // A cut reaching the opposite side of the reference from X1 is not
                            // handled and throws.
                            if (num * b < 0.0)
                            {
                                throw new NotImplementedException("yonler farklı");
                            }
                            double num12;
                            // X1 is the near end. Nothing is covered until the cut passes X1. Past
                            // X2 the full curve counts. Otherwise only the stretch from X1 to the
                            // cut point counts.
                            if (flag3)
                            {
                                if (Math.Abs(num) >= Math.Abs(b))
                                {
                                    c = 0.0;
                                    d = 0.0;
                                    return;
                                }
                                if (Math.Abs(b) > Math.Abs(num2))
                                {
                                    c = Intg.S1Alan(Math.Abs(num14), Math.Abs(this.V2), true) * this.V1;
                                    num12 = Intg.S1AgMer(Math.Abs(num14), Math.Abs(this.V2));
                                }
                                else
                                {
                                    c = Intg.S1Alan(Math.Abs(num9), Math.Abs(this.V2), true) * this.V1;
                                    num12 = Intg.S1AgMer(Math.Abs(num9), Math.Abs(this.V2));
                                }
                            }
                            else
                            {
                                // X2 is the near end. A cut not reaching X2 covers nothing. One
                                // passing X1 covers everything.
                                if (Math.Abs(num2) >= Math.Abs(b))
                                {
                                    c = 0.0;
                                    d = 0.0;
                                    return;
                                }
                                if (Math.Abs(b) > Math.Abs(num))
                                {
                                    c = Intg.S1Alan(Math.Abs(num14), Math.Abs(this.V2), true) * this.V1;
                                    num12 = Intg.S1AgMer(Math.Abs(num14), Math.Abs(this.V2));
                                }
                                else
                                {
                                    // Partial cover from the X2 side. The piece is the whole curve
                                    // minus the stretch of length |num9| measured from X1. Its
                                    // centroid comes from subtracting moments: (A·xA − a·xa) / (A
                                    // − a). V1 is applied only after the centroid, because it
                                    // scales both areas alike.
                                    double num6 = Intg.S1Alan(Math.Abs(num9), Math.Abs(this.V2), true);
                                    double num7 = Intg.S1AgMer(Math.Abs(num9), Math.Abs(this.V2));
                                    double num3 = Intg.S1Alan(Math.Abs(num14), Math.Abs(this.V2), true);
                                    double num4 = Intg.S1AgMer(Math.Abs(num14), Math.Abs(this.V2));
                                    c = num3 - num6;
                                    num12 = (num3 * num4 - num6 * num7) / c;
                                    c *= this.V1;
                                }
                            }
                            // As above, this gives the centroid the load's direction and turns it
                            // into the signed arm measured from the cut point.
                            num12 *= (double)Math.Sign((double)num14);
                            num12 -= num9;
                            d = c * num12;
                            return;
                        }
                    case LoadShape.Point:
                        {
                            // Point load: included only when it lies strictly closer to a than the
                            // cut point. Its arm is simply its offset minus b.
                            double num = this.X1 - a;
                            bool flag = Math.Abs(num) >= Math.Abs(b);
                            if (flag)
                            {
                                c = 0.0;
                                d = 0.0;
                                return;
                            }
                            double num15 = num - b;
                            c = this.V1;
                            d = c * num15;
                            return;
                        }
                    default:
                        throw new NotImplementedException();
                }
            }
            /// <summary>
            /// Cuts on one of four sides of an outline given by c, which needs at least ten points.
            /// Sides 1 and 4 take the Y of c[6] or c[9] as the reference, and sides 2 and 3 take
            /// the X of c[7] or c[8]. Sides 1 and 3 cut in the negative direction. Any other side
            /// number throws.
            /// </summary>
            internal void CutOnSide(int a, double b, PointF[] c, out double d, out double e)
            {
                switch (a)
                {
                    case 1:
                        this.Cut(c[6].Y, -b, out d, out e);
                        return;
                    case 2:
                        this.Cut(c[7].X, b, out d, out e);
                        return;
                    case 3:
                        this.Cut(c[8].X, -b, out d, out e);
                        return;
                    case 4:
                        this.Cut(c[9].Y, b, out d, out e);
                        return;
                    default:
                        throw new NotImplementedException();
                }
            }

            #region Yuk

            /// <summary>
            /// Moment of the whole load about coordinate a. The overloads below also return the
            /// force and then the arm.
            /// </summary>
            internal double MomentAt(double a)
            {
                double num;
                return this.MomentAt(a, out num);
            }

            internal double MomentAt(double a, out double b)
            {
                double num;
                return this.MomentAt(a, out b, out num);
            }

            /// <summary>
            /// Moment equals force times arm, where GetResultant supplies the arm as the centroid
            /// position minus a.
            /// </summary>
            internal double MomentAt(double a, out double b, out double c)
            {
                this.GetResultant(a, out b, out c);
                return b * c;
            }

            /// <summary>
            /// Total force only. Reference 0 is passed because the arm is thrown away.
            /// </summary>
            internal double TotalForce()
            {
                double num;
                double num2;
                this.GetResultant(0.0, out num, out num2);
                return num;
            }

            /// <summary>
            /// b receives the total force and c the centroid position relative to a. An inactive
            /// load returns 0 for both, so c is then not X1 − a. Lengths keep their sign, so a load
            /// running from high X to low X gives a negative force and a centroid offset pointing
            /// back toward lower X.
            /// </summary>
            internal void GetResultant(double a, out double b, out double c)
            {
                if (!this.IsActive())
                {
                    b = 0.0;
                    c = 0.0;
                    return;
                }
                double num = this.X2 - this.X1;
                double num2 = Math.Abs(num);
                switch (this.Shape)
                {
                    case LoadShape.Trapezoid:
                        {
                            // A trapezoid is split into a rectangle V1·L, with its centroid at
                            // L/2, and a triangle (V2 − V1)·L/2, with its centroid at 2L/3 from
                            // X1. Example: X1=0, X2=6, V1=0, V2=12 gives force 36 and centroid
                            // 36·(2/3)·6 / 36 = 4.
                            double num3 = this.V1 * num;
                            double num4 = (this.V2 - this.V1) * num / 2.0;
                            b = num3 + num4;
                            // Equal and opposite parts cancel to zero force, and the centroid is
                            // then set to 0 to avoid dividing by zero.
                            if (b == 0.0)
                            {
                                c = 0.0;
                                return;
                            }
                            c = num3 * num / 2.0 + num4 * WallLoad.TwoThirds * num;
                            c /= b;
                            break;
                        }
                    case LoadShape.Curved:
                        // Intg.S1Alan gets the absolute length and V2, and the result is then
                        // given the direction of the load and scaled by V1. The centroid from
                        // Intg.S1AgMer takes V2's sign.
                        b = Intg.S1Alan(Math.Abs(this.X2 - this.X1), Math.Abs(this.V2), true);
                        if (b == 0.0)
                        {
                            c = 0.0;
                            return;
                        }
                        b *= (double)Math.Sign((double)num);
                        b *= this.V1;
                        c = Intg.S1AgMer(Math.Abs(this.X2 - this.X1), Math.Abs(this.V2));
                        c *= (double)Math.Sign((double)this.V2);
                        break;
                    case LoadShape.Parabolic:
                        {
                            // Force from the squared absolute length, so the sign comes only from
                            // the load's direction. The centroid sits at 0.6 of the signed length
                            // from X1.
                            b = WallLoad.ParabolaFactor * this.V2 * num2 * num2;
                            b *= (double)Math.Sign((double)num);
                            c = 0.6 * num;
                            break;
                        }
                    case LoadShape.Point:
                        {
                            // The force sign follows the sign of X1. Math.Sign(0) is 0, so a point
                            // load placed exactly at X1 = 0 yields zero force here.
                            b = this.V1;
                            b *= (double)Math.Sign((double)this.X1);
                            c = 0.0;
                            break;
                        }
                    default:
                        throw new NotImplementedException();
                }
                // Each branch computes the centroid as an offset from X1. Adding X1 and
                // subtracting a turns it into a position relative to a.
                c = this.X1 + c - a;
            }
            /// <summary>
            /// Multiplies only the fields that carry magnitude for the shape, so positions and the
            /// Curved curve parameter V2 stay put. An undefined shape throws.
            /// </summary>
            internal void Scale(double a)
            {
                switch (this.Shape)
                {
                    case LoadShape.Trapezoid:
                        {
                            this.V1 *= a;
                            this.V2 *= a;
                            return;
                        }
                    case LoadShape.Parabolic:
                        {
                            this.V2 *= a;
                            return;
                        }
                    case LoadShape.Curved:
                    case LoadShape.Point:
                        {
                            this.V1 *= a;
                            return;
                        }
                    default:
                        throw new NotImplementedException();
                }
            }
            #endregion
        }
        /// <summary>
        /// All stored intermediate results of a solved wall: named loads, overturning and safety
        /// values, slice data, trial points and optional finite-element arrays. Read and Write use
        /// the same key for each field, so renaming a key on one side breaks saved files.
        /// </summary>
        [Serializable]
        internal struct ResultData
        {
            internal double
                ROverturn,ROverturnUsr,
                TopGocFSafetyUsr,WatLevY;
            internal bool ToptanGocMerUsrVar;
            internal WallLoad
                PasMoiYuk1,PasMoiYuk2,PasBouYuk,
                PasWatYuk,QasMoiYuk,QasBouYuk,
                PadMoiYuk,PasIII,PasII,PasI,
                QasIII,QasII,QasI,
                PadIII,PadIIb,PadIIa,PadI,
                QadIII,QadII,QadI,
                ExtGh,ExtGv,ExtQh,ExtQv,ExtEh,ExtEv,
                PadBouYuk,ChYuk,QadMoiYuk,
                QadBouYuk,PpsMoiYuk1,PpsMoiYuk2,
                PpsBouYuk,PpsWatYuk,Z1Moi,
                Z1BouA,Z1BouB,Z2MoiA,
                Z2MoiB,Z2BouA,Z2BouB,
                Z3MoiA,Z3MoiB,Z3Bou,
                Z4MoiA,Z4MoiB,Z4BouA,
                Z4BouB,Z5MoiA,Z5MoiB,
                Z5Bou,PSurc,PWatLift,
                P1D,P2D,P3D,
                P4D,P5D,P6D,
                P1Y,P2Y,P3Y,
                P4Y,P5Y,P6Y,
                P7Y,PHepsiD,
                PHepsiY;
            internal PointF
                TopGocMer,TopGocMerUsr;
            internal List<double>
                KritikAcilar,SliceWeights,SliceAngles,
                KritikAcilarUsr,SliceWeightsUsr,SliceAnglesUsr;
            internal List<bool>
                UnderWL,UnderWLUsr;
            internal List<PointF>
                DenenenNoktalar;
            internal double
                LkYukEsit,LElast,DusYayBas,
                DusYayBit,ZKuvDenge,ZsMaxPasNok;
            internal double[]
                KuvDenBasincDeg;
            internal Genel.Vec2[]
                FEJoints,FEDispcts;
            internal int[]
                FEMembers;
            /// <summary>
            /// True only for a strictly positive LElast. The zero that default and missing data
            /// leave means no elastic length.
            /// </summary>
            internal bool HasElasticLength()
            {
                return this.LElast > 0.0;
            }
            /// <summary>
            /// Fills the fields by key from the saved lines, so the order of calls here does not
            /// need to match Write.
            /// </summary>
            internal void Read(List<string> Satir)
            {
                Genel.Arayuz.DegisOku(Satir, "ZsMaxPasNok", ref this.ZsMaxPasNok);
                Genel.Arayuz.DegisOku(Satir, "ZKuvDenge", ref this.ZKuvDenge);
                Genel.Arayuz.DegisOku(Satir, "KuvDenBasincDeg", ref this.KuvDenBasincDeg);
                Genel.Arayuz.DegisOku(Satir, "FEMembers", ref this.FEMembers);
                Genel.Arayuz.DegisOku(Satir, "FEJoints", ref this.FEJoints);
                Genel.Arayuz.DegisOku(Satir, "FEDispcts", ref this.FEDispcts);
                Genel.Arayuz.DegisOku(Satir, "LkYukEsit", ref this.LkYukEsit, 0.0);
                Genel.Arayuz.DegisOku(Satir, "LElast", ref this.LElast, 0.0);
                Genel.Arayuz.DegisOku(Satir, "DusYayBas", ref this.DusYayBas, 0.0);
                Genel.Arayuz.DegisOku(Satir, "DusYayBit", ref this.DusYayBit, 0.0);

                Genel.Arayuz.DegisOku(Satir, "ROverturn", ref this.ROverturn);
                Genel.Arayuz.DegisOku(Satir, "ROverturn", ref this.ROverturn);
                Genel.Arayuz.DegisOku(Satir, "ROverturnUsr", ref this.ROverturnUsr);
                Genel.Arayuz.DegisOku(Satir, "TopGocFSafetyUsr", ref this.TopGocFSafetyUsr);
                Genel.Arayuz.DegisOku(Satir, "WatLevY", ref this.WatLevY);
                Genel.Arayuz.DegisOku(Satir, "ToptanGocMerUsrVar", ref this.ToptanGocMerUsrVar);

                #region sas2
                string text = "";
                Genel.Arayuz.DegisOku(Satir, "PasMoiYuk1", out text);
                this.PasMoiYuk1 = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PasMoiYuk2", out text);
                this.PasMoiYuk2 = new WallLoad(text);

                Genel.Arayuz.DegisOku(Satir, "PasIII", out text);
                // These optional loads are parsed only when their text is not blank. Otherwise the
                // field keeps its current value, which after WallResults resets data is the
                // all-zero, inactive load.
                if (text.Trim() != "")
                {
                    this.PasIII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "PasII", out text);
                if (text.Trim() != "")
                {
                    this.PasII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "PasI", out text);
                if (text.Trim() != "")
                {
                    this.PasI = new WallLoad(text);
                }

                Genel.Arayuz.DegisOku(Satir, "QasIII", out text);
                if (text.Trim() != "")
                {
                    this.QasIII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "QasII", out text);
                if (text.Trim() != "")
                {
                    this.QasII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "QasI", out text);
                if (text.Trim() != "")
                {
                    this.QasI = new WallLoad(text);
                }

                Genel.Arayuz.DegisOku(Satir, "PadIII", out text);
                if (text.Trim() != "")
                {
                    this.PadIII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "PadIIb", out text);
                if (text.Trim() != "")
                {
                    this.PadIIb = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "PadIIa", out text);
                if (text.Trim() != "")
                {
                    this.PadIIa = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "PadI", out text);
                if (text.Trim() != "")
                {
                    this.PadI = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "QadIII", out text);
                if (text.Trim() != "")
                {
                    this.QadIII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "QadII", out text);
                if (text.Trim() != "")
                {
                    this.QadII = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "QadI", out text);
                if (text.Trim() != "")
                {
                    this.QadI = new WallLoad(text);
                }

                Genel.Arayuz.DegisOku(Satir, "ExtGv", out text);
                if (text.Trim() != "")
                {
                    this.ExtGv = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "ExtGh", out text);
                if (text.Trim() != "")
                {
                    this.ExtGh = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "ExtQv", out text);
                if (text.Trim() != "")
                {
                    this.ExtQv = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "ExtQh", out text);
                if (text.Trim() != "")
                {
                    this.ExtQh = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "ExtEv", out text);
                if (text.Trim() != "")
                {
                    this.ExtEv = new WallLoad(text);
                }
                Genel.Arayuz.DegisOku(Satir, "ExtEh", out text);
                if (text.Trim() != "")
                {
                    this.ExtEh = new WallLoad(text);
                }

                // The keys from here on are parsed without a blank check, so their saved text must
                // hold the five numbers WallLoad(string) reads.
                Genel.Arayuz.DegisOku(Satir, "PasBouYuk", out text);
                this.PasBouYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PasWatYuk", out text);
                this.PasWatYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "QasMoiYuk", out text);
                this.QasMoiYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "QasBouYuk", out text);
                this.QasBouYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PadMoiYuk", out text);
                this.PadMoiYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PadBouYuk", out text);
                this.PadBouYuk = new WallLoad(text);
                // The key differs from the field name. It must stay identical to the key Write
                // uses for ChYuk.
                Genel.Arayuz.DegisOku(Satir, "ChAlpaH7b8Yuk", out text);
                this.ChYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "QadMoiYuk", out text);
                this.QadMoiYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "QadBouYuk", out text);
                this.QadBouYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PpsMoiYuk1", out text);
                this.PpsMoiYuk1 = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PpsMoiYuk2", out text);
                this.PpsMoiYuk2 = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PpsBouYuk", out text);
                this.PpsBouYuk = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PpsWatYuk", out text);
                this.PpsWatYuk = new WallLoad(text);

                Genel.Arayuz.DegisOku(Satir, "Z1Moi", out text);
                this.Z1Moi = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z1BouA", out text);
                this.Z1BouA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z1BouB", out text);
                this.Z1BouB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z2MoiA", out text);
                this.Z2MoiA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z2MoiB", out text);
                this.Z2MoiB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z2BouA", out text);
                this.Z2BouA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z2BouB", out text);
                this.Z2BouB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z3MoiA", out text);
                this.Z3MoiA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z3MoiB", out text);
                this.Z3MoiB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z3Bou", out text);
                this.Z3Bou = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z4MoiA", out text);
                this.Z4MoiA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z4MoiB", out text);
                this.Z4MoiB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z4BouA", out text);
                this.Z4BouA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z4BouB", out text);
                this.Z4BouB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z5MoiA", out text);
                this.Z5MoiA = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z5MoiB", out text);
                this.Z5MoiB = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "Z5Bou", out text);
                this.Z5Bou = new WallLoad(text);

                Genel.Arayuz.DegisOku(Satir, "PSurc", out text);
                this.PSurc = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PWatLift", out text);
                this.PWatLift = new WallLoad(text);
                #endregion

                #region MoiToplam
                Genel.Arayuz.DegisOku(Satir, "P1D", out text);
                this.P1D = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P2D", out text);
                this.P2D = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P3D", out text);
                this.P3D = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P4D", out text);
                this.P4D = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P5D", out text);
                this.P5D = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P6D", out text);
                this.P6D = new WallLoad(text);

                Genel.Arayuz.DegisOku(Satir, "P1Y", out text);
                this.P1Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P2Y", out text);
                this.P2Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P3Y", out text);
                this.P3Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P4Y", out text);
                this.P4Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P5Y", out text);
                this.P5Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P6Y", out text);
                this.P6Y = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "P7Y", out text);
                this.P7Y = new WallLoad(text);

                Genel.Arayuz.DegisOku(Satir, "PHepsiD", out text);
                this.PHepsiD = new WallLoad(text);
                Genel.Arayuz.DegisOku(Satir, "PHepsiY", out text);
                this.PHepsiY = new WallLoad(text);
                #endregion
                // Points and lists are read through their ref overloads. Which list instance ends
                // up in each field is up to Genel.Arayuz.DegisOku.
                Genel.Arayuz.DegisOku(Satir, "TopGocMer", ref this.TopGocMer);
                Genel.Arayuz.DegisOku(Satir, "TopGocMerUsr", ref this.TopGocMerUsr);
                Genel.Arayuz.DegisOku(Satir, "KritikAcilar", ref this.KritikAcilar);
                Genel.Arayuz.DegisOku(Satir, "SliceWeights", ref this.SliceWeights);
                Genel.Arayuz.DegisOku(Satir, "SliceAngles", ref this.SliceAngles);
                Genel.Arayuz.DegisOku(Satir, "KritikAcilarUsr", ref this.KritikAcilarUsr);
                Genel.Arayuz.DegisOku(Satir, "SliceWeightsUsr", ref this.SliceWeightsUsr);
                Genel.Arayuz.DegisOku(Satir, "SliceAnglesUsr", ref this.SliceAnglesUsr);
                Genel.Arayuz.DegisOku(Satir, "UnderWL", ref this.UnderWL);
                Genel.Arayuz.DegisOku(Satir, "UnderWLUsr", ref this.UnderWLUsr);
                Genel.Arayuz.DegisOku(Satir, "DenenenNoktalar", ref this.DenenenNoktalar);
            }
            /// <summary>
            /// Writes each field under the key Read looks for. The three finite-element arrays are
            /// written only when FEMembers is set, and KuvDenBasincDeg only when it is set. It
            /// always returns an empty string.
            /// </summary>
            internal string Write(StreamWriter a)
            {
                if (this.FEMembers != null)
                {
                    Genel.Arayuz.DegisYaz(a, "FEMembers", this.FEMembers);
                }
                if (this.FEMembers != null)
                {
                    Genel.Arayuz.DegisYaz(a, "FEJoints", this.FEJoints);
                }
                if (this.FEMembers != null)
                {
                    Genel.Arayuz.DegisYaz(a, "FEDispcts", this.FEDispcts);
                }
                if (this.KuvDenBasincDeg != null)
                {
                    Genel.Arayuz.DegisYaz(a, "KuvDenBasincDeg", this.KuvDenBasincDeg);
                }
                Genel.Arayuz.DegisYaz(a, "ZsMaxPasNok", this.ZsMaxPasNok);
                Genel.Arayuz.DegisYaz(a, "ZKuvDenge", this.ZKuvDenge);
                Genel.Arayuz.DegisYaz(a, "DusYayBas", this.DusYayBas);
                Genel.Arayuz.DegisYaz(a, "DusYayBit", this.DusYayBit);
                Genel.Arayuz.DegisYaz(a, "LkYukEsit", this.LkYukEsit);
                Genel.Arayuz.DegisYaz(a, "LElast", this.LElast);

                Genel.Arayuz.DegisYaz(a, "ROverturn", this.ROverturn);
                Genel.Arayuz.DegisYaz(a, "ROverturnUsr", this.ROverturnUsr);
                Genel.Arayuz.DegisYaz(a, "TopGocFSafetyUsr", this.TopGocFSafetyUsr);
                Genel.Arayuz.DegisYaz(a, "WatLevY", this.WatLevY);
                Genel.Arayuz.DegisYaz(a, "ToptanGocMerUsrVar", this.ToptanGocMerUsrVar);

                #region sas
                // Every load is written through WallLoad.Format, including inactive all-zero ones,
                // so Read always finds text for the keys it parses unconditionally.
                Genel.Arayuz.DegisYaz(a, "PasMoiYuk1", this.PasMoiYuk1.Format());
                Genel.Arayuz.DegisYaz(a, "PasMoiYuk2", this.PasMoiYuk2.Format());

                Genel.Arayuz.DegisYaz(a, "PasIII", this.PasIII.Format());
                Genel.Arayuz.DegisYaz(a, "PasII", this.PasII.Format());
                Genel.Arayuz.DegisYaz(a, "PasI", this.PasI.Format());

                Genel.Arayuz.DegisYaz(a, "QasIII", this.QasIII.Format());
                Genel.Arayuz.DegisYaz(a, "QasII", this.QasII.Format());
                Genel.Arayuz.DegisYaz(a, "QasI", this.QasI.Format());

                Genel.Arayuz.DegisYaz(a, "PadIII", this.PadIII.Format());
                Genel.Arayuz.DegisYaz(a, "PadIIb", this.PadIIb.Format());
                Genel.Arayuz.DegisYaz(a, "PadIIa", this.PadIIa.Format());
                Genel.Arayuz.DegisYaz(a, "PadI", this.PadI.Format());
                Genel.Arayuz.DegisYaz(a, "QadIII", this.QadIII.Format());
                Genel.Arayuz.DegisYaz(a, "QadII", this.QadII.Format());
                Genel.Arayuz.DegisYaz(a, "QadI", this.QadI.Format());

                Genel.Arayuz.DegisYaz(a, "ExtGv", this.ExtGv.Format());
                Genel.Arayuz.DegisYaz(a, "ExtGh", this.ExtGh.Format());
                Genel.Arayuz.DegisYaz(a, "ExtQv", this.ExtQv.Format());
                Genel.Arayuz.DegisYaz(a, "ExtQh", this.ExtQh.Format());
                Genel.Arayuz.DegisYaz(a, "ExtEv", this.ExtEv.Format());
                Genel.Arayuz.DegisYaz(a, "ExtEh", this.ExtEh.Format());

                Genel.Arayuz.DegisYaz(a, "PasBouYuk", this.PasBouYuk.Format());
                Genel.Arayuz.DegisYaz(a, "PasWatYuk", this.PasWatYuk.Format());
                Genel.Arayuz.DegisYaz(a, "QasMoiYuk", this.QasMoiYuk.Format());
                Genel.Arayuz.DegisYaz(a, "QasBouYuk", this.QasBouYuk.Format());
                Genel.Arayuz.DegisYaz(a, "PadMoiYuk", this.PadMoiYuk.Format());
                Genel.Arayuz.DegisYaz(a, "PadBouYuk", this.PadBouYuk.Format());
                Genel.Arayuz.DegisYaz(a, "ChAlpaH7b8Yuk", this.ChYuk.Format());
                Genel.Arayuz.DegisYaz(a, "QadMoiYuk", this.QadMoiYuk.Format());
                Genel.Arayuz.DegisYaz(a, "QadBouYuk", this.QadBouYuk.Format());
                Genel.Arayuz.DegisYaz(a, "PpsMoiYuk1", this.PpsMoiYuk1.Format());
                Genel.Arayuz.DegisYaz(a, "PpsMoiYuk2", this.PpsMoiYuk2.Format());
                Genel.Arayuz.DegisYaz(a, "PpsBouYuk", this.PpsBouYuk.Format());
                Genel.Arayuz.DegisYaz(a, "PpsWatYuk", this.PpsWatYuk.Format());

                Genel.Arayuz.DegisYaz(a, "Z1Moi", this.Z1Moi.Format());
                Genel.Arayuz.DegisYaz(a, "Z1BouA", this.Z1BouA.Format());
                Genel.Arayuz.DegisYaz(a, "Z1BouB", this.Z1BouB.Format());
                Genel.Arayuz.DegisYaz(a, "Z2MoiA", this.Z2MoiA.Format());
                Genel.Arayuz.DegisYaz(a, "Z2MoiB", this.Z2MoiB.Format());
                Genel.Arayuz.DegisYaz(a, "Z2BouA", this.Z2BouA.Format());
                Genel.Arayuz.DegisYaz(a, "Z2BouB", this.Z2BouB.Format());
                Genel.Arayuz.DegisYaz(a, "Z3MoiA", this.Z3MoiA.Format());
                Genel.Arayuz.DegisYaz(a, "Z3MoiB", this.Z3MoiB.Format());
                Genel.Arayuz.DegisYaz(a, "Z3Bou", this.Z3Bou.Format());
                Genel.Arayuz.DegisYaz(a, "Z4MoiA", this.Z4MoiA.Format());
                Genel.Arayuz.DegisYaz(a, "Z4MoiB", this.Z4MoiB.Format());
                Genel.Arayuz.DegisYaz(a, "Z4BouA", this.Z4BouA.Format());
                Genel.Arayuz.DegisYaz(a, "Z4BouB", this.Z4BouB.Format());
                Genel.Arayuz.DegisYaz(a, "Z5MoiA", this.Z5MoiA.Format());
                Genel.Arayuz.DegisYaz(a, "Z5MoiB", this.Z5MoiB.Format());
                Genel.Arayuz.DegisYaz(a, "Z5Bou", this.Z5Bou.Format());

                Genel.Arayuz.DegisYaz(a, "PSurc", this.PSurc.Format());
                Genel.Arayuz.DegisYaz(a, "PWatLift", this.PWatLift.Format());
                #endregion
                #region MoiToplam
                Genel.Arayuz.DegisYaz(a, "P1D", this.P1D.Format());
                Genel.Arayuz.DegisYaz(a, "P2D", this.P2D.Format());
                Genel.Arayuz.DegisYaz(a, "P3D", this.P3D.Format());
                Genel.Arayuz.DegisYaz(a, "P4D", this.P4D.Format());
                Genel.Arayuz.DegisYaz(a, "P5D", this.P5D.Format());
                Genel.Arayuz.DegisYaz(a, "P6D", this.P6D.Format());

                Genel.Arayuz.DegisYaz(a, "P1Y", this.P1Y.Format());
                Genel.Arayuz.DegisYaz(a, "P2Y", this.P2Y.Format());
                Genel.Arayuz.DegisYaz(a, "P3Y", this.P3Y.Format());
                Genel.Arayuz.DegisYaz(a, "P4Y", this.P4Y.Format());
                Genel.Arayuz.DegisYaz(a, "P5Y", this.P5Y.Format());
                Genel.Arayuz.DegisYaz(a, "P6Y", this.P6Y.Format());
                Genel.Arayuz.DegisYaz(a, "P7Y", this.P7Y.Format());

                Genel.Arayuz.DegisYaz(a, "PHepsiD", this.PHepsiD.Format());
                Genel.Arayuz.DegisYaz(a, "PHepsiY", this.PHepsiY.Format());
                #endregion
                Genel.Arayuz.DegisYaz(a, "TopGocMer", this.TopGocMer);
                Genel.Arayuz.DegisYaz(a, "TopGocMerUsr", this.TopGocMerUsr);
                Genel.Arayuz.DegisYaz(a, "KritikAcilar", this.KritikAcilar);
                Genel.Arayuz.DegisYaz(a, "SliceWeights", this.SliceWeights);
                Genel.Arayuz.DegisYaz(a, "SliceAngles", this.SliceAngles);
                Genel.Arayuz.DegisYaz(a, "KritikAcilarUsr", this.KritikAcilarUsr);
                Genel.Arayuz.DegisYaz(a, "SliceWeightsUsr", this.SliceWeightsUsr);
                Genel.Arayuz.DegisYaz(a, "SliceAnglesUsr", this.SliceAnglesUsr);
                Genel.Arayuz.DegisYaz(a, "UnderWL", this.UnderWL);
                Genel.Arayuz.DegisYaz(a, "UnderWLUsr", this.UnderWLUsr);
                Genel.Arayuz.DegisYaz(a, "DenenenNoktalar", this.DenenenNoktalar);
                return "";
            }
        }
        /// <summary>
        /// A bar drawn as a polyline in drawing units. Lengths for scheduling are the point
        /// distances multiplied by Scale. Boyuna, meaning a zero StirrupLength, separates bars
        /// compared by geometry from bars compared by StirrupLength alone.
        /// </summary>
        [Serializable]
        internal struct Rebar
        {
            internal Genel.Arayuz.List2<PointF>
                Points;
            internal double
                Quantity;
            internal PointF
                TextPos;
            internal SectionDesign
                Section;
            /// <summary>
            /// PozNo is assigned by NumberBars. It briefly holds −1 for bars to number and −2 for
            /// bars without a section, which keep −2.
            /// </summary>
            internal int
                Code,PozNo;
            internal float
                StirrupLength;
            /// <summary>
            /// Factor from point coordinates to the length units used by SegmentLength, TotalLength
            /// and RoundLength.
            /// </summary>
            public static double Scale = 100.0;
            /// <summary>
            /// Reads bar number a. It scans forward from line b for the line whose token 2 is
            /// "DonatiNoktalar" and whose token 1 equals a, then takes token 3 as the point count.
            /// The count of point lines follows, then the text-position, code and section lines,
            /// all read by position, so their keys are not checked.
            /// </summary>
            internal void Read(List<string> Satir, int a, int b, WallGen c)
            {
                int num = -1;
                for (int i = b; i < Satir.Count; i++)
                {
                    string[] array = Genel.Arayuz.YaziBols(Satir[i].Trim(), 2, new string[]
                    {
                        " "
                    });
                    if (array.Length > 3)
                    {
                        if (array[2] == "DonatiNoktalar")
                        {
                            if ((int)Genel.MyM.SayiYap(array[1]) == a)
                            {
                                b = i;
                                num = (int)Genel.MyM.SayiYap(array[3]);
                                break;
                            }
                        }
                    }
                }
                // No matching header: Points stays null, and b still points at the search start,
                // so the following reads use the lines just after it.
                if (num == -1)
                {
                    this.Points = null;
                }
                else
                {
                    this.Points = new Genel.Arayuz.List2<PointF>();
                    for (int i = 0; i < num; i++)
                    {
                        b++;
                        double[] array2 = Genel.Arayuz.YaziBold(Satir[b].Trim(), new string[]
                        {
                            " "
                        });
                        // On each point line, token 0 is skipped and the X and Y come from tokens
                        // 1 and 2.
                        this.Points.Add(new PointF((float)array2[1], (float)array2[2]));
                    }
                }
                b++;
                double[] array3 = Genel.Arayuz.YaziBold(Satir[b].Trim(), new string[]
                {
                    " "
                });
                this.TextPos = new PointF((float)array3[3], (float)array3[4]);
                b++;
                double[] array4 = Genel.Arayuz.YaziBold(Satir[b].Trim(), new string[]
                {
                    " "
                });
                this.Code = (int)array4[3];
                this.PozNo = (int)array4[4];
                this.Quantity = array4[5];
                b++;
                string[] array5 = Genel.Arayuz.YaziBols(Satir[b].Trim(), 2, new string[]
                {
                    " "
                });
                // A "_" in place of the section data means the bar has no section design.
                if (array5[3] == "_")
                {
                    this.Section = null;
                    return;
                }
                // Rebuilds a string that starts with "_" followed by the section tokens.
                // SectionDesign(string) skips token 0 and reads its values from token 1, exactly
                // as for the section lines in WallResults.
                string text = "_";
                for (int i = 3; i < array5.Length; i++)
                {
                    string text2 = text;
                    text = string.Concat(new string[]
                    {
                        text2,
                        " ",
                        array5[i]
                    });
                }
                this.Section = new SectionDesign(text, c);
            }
            /// <summary>
            /// Writes bar number b as four keyed lines sharing the prefix "_ b ". Their order
            /// (points, text position, code with PozNo and quantity, section) must match the
            /// positional reads in Read. A negative index throws.
            /// </summary>
            internal string Write(StreamWriter a, int b)
            {
                if (b < 0)
                {
                    throw new ArgumentException();
                }
                string text = "_ " + b + " ";
                Genel.Arayuz.DegisYaz<List<PointF>>(a, text + "DonatiNoktalar", this.Points);
                Genel.Arayuz.DegisYaz(a, text + "YaziYer", this.TextPos);
                Genel.Arayuz.DegisYaz(a, text + "PozNo", this.Code + " " + this.PozNo + " " + this.Quantity);
                if (this.Section == null)
                {
                    Genel.Arayuz.DegisYaz(a, text + "TasarimKesiti", "_");
                }
                else
                {
                    Genel.Arayuz.DegisYaz(a, text + "TasarimKesiti", this.Section.Format());
                }
                return "";
            }
            /// <summary>
            /// True when StirrupLength is exactly zero. SameShape and ToString use it to separate
            /// the two kinds of bar.
            /// </summary>
            public bool Boyuna
            {
                get
                {
                    return this.StirrupLength == 0f;
                }
            }
            /// <summary>
            /// Gives equal PozNo values to bars of the same shape. b is a running counter shared
            /// with the caller, so several arrays can be numbered one after another. Example: bars
            /// A, B, C, D with A and C alike, D without section, b=5: A and C get 6, B gets 7, D
            /// stays −2, and b ends at 7.
            /// </summary>
            public static void NumberBars(Rebar[] a, ref int b)
            {
                int num = a.Length;
                if (num == 0)
                {
                    return;
                }
                for (int i = 0; i < num; i++)
                {
                    if (a[i].HasSection())
                    {
                        a[i].PozNo = -1;
                    }
                    else
                    {
                        a[i].PozNo = -2;
                    }
                }
                for (int i = 0; i < num; i++)
                {
                    // Only bars still at −1 start a new number. Later bars of the same shape are
                    // claimed here, so they are skipped when the outer loop reaches them.
                    if (a[i].PozNo == -1)
                    {
                        b++;
                        a[i].PozNo = b;
                        for (int j = i + 1; j < num; j++)
                        {
                            if (a[j].PozNo == -1 && a[i].SameShape(a[j]))
                            {
                                a[j].PozNo = b;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Diameters and spacings are compared only when both bars have sections. Bars with a
            /// nonzero StirrupLength are compared by that length alone. Other bars need equal point
            /// counts and the same polyline geometry, either in the same point order or reversed,
            /// within the tolerance below. The geometry part needs at least two points.
            /// </summary>
            public bool SameShape(Rebar a)
            {
                if (this.Section != null && a.Section != null && this.Section.Diameter != a.Section.Diameter)
                {
                    return false;
                }
                if (this.Boyuna != a.Boyuna)
                {
                    return false;
                }
                if (!this.Boyuna)
                {
                    return this.StirrupLength == a.StirrupLength;
                }
                if (this.Section != null && a.Section != null && this.Section.Spacing() != a.Section.Spacing())
                {
                    return false;
                }
                if (this.Points.Count != a.Points.Count)
                {
                    return false;
                }
                int num = this.Points.Count;
                Genel.Vec2[] array = Genel.Vec2.FromPointFArr(this.Points);
                Genel.Vec2[] array2 = Genel.Vec2.FromPointFArr(a.Points);
                // Both polylines are moved so they start at the origin. This bar is then rotated
                // by the difference of the two first-segment AciBul angles, so that its first
                // segment points the same way as a's.
                Genel.Vec2 a2 = array[1] - array[0];
                Genel.Vec2 a3 = array2[1] - array2[0];
                a2.Normalise();
                a3.Normalise();
                double num2 = a2.AciBul();
                double num3 = a3.AciBul();
                double angle = num3 - num2;
                Genel.Vec2 vec = new Genel.Vec2(angle);
                for (int i = 1; i < num; i++)
                {
                    array[i] -= array[0];
                    array2[i] -= array2[0];
                    array[i].Rotate(vec);
                }
                array2[0] = (array[0] = Genel.Vec2.Vec0);
                int num4 = 1;
                // Squared distance limit of 4E-06, so points within 0.002 of each other count as
                // equal. The loop stops at the first mismatch.
                while (num4 < num && (array[num4] - array2[num4]).LengthSquare <= 4E-06)
                {
                    num4++;
                }
                if (num4 == num)
                {
                    return true;
                }
                // Second try with this bar's point order reversed. Its points are moved so that
                // the last point sits at the origin, and rotated so that its last segment, walked
                // backwards, lines up with a's first segment.
                int num5 = num - 1;
                a2 = array[num - 2] - array[num5];
                a2.Normalise();
                num2 = a2.AciBul();
                angle = num3 - num2;
                vec = new Genel.Vec2(angle);
                for (int i = num - 2; i >= 0; i--)
                {
                    array[i] -= array[num5];
                    array[i].Rotate(vec);
                }
                array[num5] = Genel.Vec2.Vec0;
                for (int i = num - 2; i >= 0; i--)
                {
                    // Compares this bar's points from the end against a's points from the start.
                    int num6 = num5 - i;
                    if ((array[num6] - array2[i]).LengthSquare > 4E-06)
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Length of the segment ending at point a, so a must be at least 1. Rounding to two
            /// decimals before the ceiling keeps values like 120.0000001 at 120. Example: 1.2345
            /// becomes 123.45, then 124.
            /// </summary>
            public double SegmentLength(int a)
            {
                double num = Genel.MyM.Uzunluk(this.Points[a], this.Points[a - 1]);
                num = Math.Round(num * Rebar.Scale, 2);
                return Math.Ceiling(num);
            }

            /// <summary>
            /// Sum of the already rounded-up segment lengths, so it can exceed the rounded-up
            /// length of the whole polyline.
            /// </summary>
            public double TotalLength()
            {
                double num = 0.0;
                for (int i = this.Points.Count - 1; i > 0; i--)
                {
                    num += this.SegmentLength(i);
                }
                return num;
            }

            /// <summary>
            /// Index 0 holds the minimum X and Y and index 1 the maximum. Both start at point 0, so
            /// the loop can stop before index 0.
            /// </summary>
            public Genel.Vec2[] Bounds()
            {
                Genel.Vec2[] array = new Genel.Vec2[]
                {
                    new Genel.Vec2(this.Points[0]),
                    new Genel.Vec2(this.Points[0])
                };
                for (int i = this.Points.Count - 1; i > 0; i--)
                {
                    if (array[0].X > this.Points[i].X)
                    {
                        array[0].X = this.Points[i].X;
                    }
                    if (array[0].Y > this.Points[i].Y)
                    {
                        array[0].Y = this.Points[i].Y;
                    }
                    if (array[1].X < this.Points[i].X)
                    {
                        array[1].X = this.Points[i].X;
                    }
                    if (array[1].Y < this.Points[i].Y)
                    {
                        array[1].Y = this.Points[i].Y;
                    }
                }
                return array;
            }

            /// <summary>
            /// Lengthens the bar so that TotalLength becomes a multiple of step a, given in point
            /// units. b picks where the extra goes: −1 start, −2 end, −3 half at each end, −4 or −5
            /// stretching the longest segment. Example: total 437 with a=0.25 gives step 25, 18
            /// steps, 450, an extra of 13, and 0.13 in point units (0.065 per end for −3). Other
            /// values of b move nothing.
            /// </summary>
            public void RoundLength(double a, int b)
            {
                double num = this.TotalLength();
                a *= Rebar.Scale;
                int num2 = (int)Math.Ceiling(num / a);
                double num3 = (double)num2 * a;
                num3 = Math.Round(num3, 1);
                double num4 = num3 - num;
                if (num4 == 0.0)
                {
                    return;
                }
                num4 /= Rebar.Scale;
                if (b == -3)
                {
                    num4 /= 2.0;
                }
                if (b == -1 || b == -3)
                {
                    // The first point moves away from the second along the first segment, so only
                    // that segment grows.
                    Genel.Vec2 vec = new Genel.Vec2(this.Points[0]);
                    Genel.Vec2 vec2 = vec - new Genel.Vec2(this.Points[1]);
                    vec2.Normalise();
                    vec2 *= num4;
                    vec += vec2;
                    this.Points[0] = vec.ToPointF;
                }
                if (b == -2 || b == -3)
                {
                    Genel.Vec2 vec3 = new Genel.Vec2(this.Points[this.Points.Count - 1]);
                    Genel.Vec2 vec4 = vec3 - new Genel.Vec2(this.Points[this.Points.Count - 2]);
                    vec4.Normalise();
                    vec4 *= num4;
                    vec3 += vec4;
                    this.Points[this.Points.Count - 1] = vec3.ToPointF;
                }
                // Every point after the start of the longest segment moves along that segment's
                // direction. That segment gets longer and the rest of the bar shifts rigidly.
                if (b == -4)
                {
                    int num5 = this.LongestSegment();
                    Genel.Vec2 vec5 = new Genel.Vec2(this.Points[num5 + 1]) - new Genel.Vec2(this.Points[num5]);
                    vec5.Normalise();
                    vec5 *= num4;
                    for (int i = this.Points.Count - 1; i > num5; i--)
                    {
                        Genel.Vec2 vec6 = new Genel.Vec2(this.Points[i]);
                        vec6 += vec5;
                        this.Points[i] = vec6.ToPointF;
                    }
                }
                // Mirror of −4: the points up to and including the start of the longest segment
                // move backwards, away from its end point.
                if (b == -5)
                {
                    int num6 = this.LongestSegment();
                    Genel.Vec2 vec7 = new Genel.Vec2(this.Points[num6]) - new Genel.Vec2(this.Points[num6 + 1]);
                    vec7.Normalise();
                    vec7 *= num4;
                    for (int i = 0; i <= num6; i++)
                    {
                        Genel.Vec2 vec8 = new Genel.Vec2(this.Points[i]);
                        vec8 += vec7;
                        this.Points[i] = vec8.ToPointF;
                    }
                }
            }

            /// <summary>
            /// Index of the start point of the longest segment. It needs at least two points.
            /// Segment 0 is the first candidate and a later one must be strictly longer to replace
            /// it. For lengths 3, 5, 5 the result is 2, because the loop runs from the last segment
            /// backwards.
            /// </summary>
            public int LongestSegment()
            {
                int result = 0;
                double num = Genel.MyM.Uzunluk(this.Points[0], this.Points[1]);
                for (int i = this.Points.Count - 1; i > 1; i--)
                {
                    double num2 = Genel.MyM.Uzunluk(this.Points[i], this.Points[i - 1]);
                    if (num2 > num)
                    {
                        result = i - 1;
                        num = num2;
                    }
                }
                return result;
            }

            /// <summary>
            /// Adds hooks of length c along direction a at the start and b at the end. With d true,
            /// each end gets its hook only when its end segment is longer than 2c, and the two ends
            /// are tested independently. With d false, both hooks are always added.
            /// </summary>
            public void AddHooks(Genel.Vec2 a, Genel.Vec2 b, double c, bool d)
            {
                if (d)
                {
                    if (Genel.MyM.Uzunluk(this.Points[0], this.Points[1]) > 2.0 * c)
                    {
                        this.AddEnd(a, c, true);
                    }
                    if (Genel.MyM.Uzunluk(this.Points[this.Points.Count - 2], this.Points[this.Points.Count - 1]) > 2.0 * c)
                    {
                        this.AddEnd(b, c, false);
                        return;
                    }
                }
                else
                {
                    this.AddEnd(a, c, true);
                    this.AddEnd(b, c, false);
                }
            }

            /// <summary>
            /// The direction is normalised first, so b alone sets the hook length. The new point
            /// goes in front of the first point or after the last one.
            /// </summary>
            public void AddEnd(Genel.Vec2 a, double b, bool c)
            {
                a.Normalise();
                if (c)
                {
                    Genel.Vec2 vec = new Genel.Vec2(this.Points[0]);
                    vec += b * a;
                    this.Points.Insert(0, vec.ToPointF);
                    return;
                }
                Genel.Vec2 vec2 = new Genel.Vec2(this.Points[this.Points.Count - 1]);
                vec2 += b * a;
                this.Points.Add(vec2.ToPointF);
            }
            public bool HasSection()
            {
                return this.Section != null;
            }
            /// <summary>
            /// Spacing is shown multiplied by 100. Bars with a nonzero StirrupLength also show that
            /// length.
            /// </summary>
            public override string ToString()
            {
                string text;
                if (this.HasSection())
                {
                    text = string.Concat(new object[]
                    {
                        this.Points.Count,
                        " pnt, fi",
                        this.Section.Diameter,
                        " / ",
                        this.Section.Spacing() * 100f
                    });
                    if (!this.Boyuna)
                    {
                        text += "  Str. Len=" + this.StirrupLength;
                    }
                }
                else
                {
                    text = " - ";
                }
                return text;
            }
        }
        /// <summary>
        /// Reinforcement design of one wall section: diameter, spacing and derived bar count, with
        /// error and note flags that drive the messages. Format and the string constructor share a
        /// fixed token order that is saved with the WallResults sections and with each Rebar.
        /// </summary>
        [Serializable]
        internal class SectionDesign
        {
            /// <summary>
            /// Single-bit flags that Design examines bit by bit, so any new value must also be a
            /// power of two. The last two entries are combinations of existing bits.
            /// GetErrorMessages throws for any set bit it has no message for.
            /// </summary>
            [Flags]
            internal enum DesignError
            {
                No = 0,
                NotEnoughArea = 1,
                PercentLessThanMin = 2,
                PercentMoreThanMax = 4,
                SpacingLessThanMin = 8,
                SpacingMoreThanMax = 16,
                NoBarSelected = 32,
                ShearForceExceeded = 64,
                InsufficientShear = 128,
                Spacing10cm = 256,
                BarLengthExceeded = 512,
                KonstruktifKesit = NotEnoughArea | PercentLessThanMin,
                YMaxV = SpacingMoreThanMax | PercentLessThanMin
            }
            /// <summary>
            /// GetNoteMessages throws for any set bit it does not handle, so a new note needs a
            /// matching message there.
            /// </summary>
            [Flags]
            internal enum DesignNote
            {
                None = 0,
                UsingMinimumPercentage = 1,
                UsingMaximumSpacing = 2,
                DesignedByUser = 4,
                ShrinkageBars = 8,
                FromBuilding = 16,
                ByBar = 32
            }
            /// <summary>
            /// Required bar area. GetErrorMessages shows it multiplied by 10000 with the unit
            /// "cm2". CheckBars compares it with the area provided at the chosen spacing.
            /// </summary>
            internal float
                RequiredArea;
            /// <summary>
            /// SetSpacing always floors it to hundredths. The string constructor stores the saved
            /// value as it is.
            /// </summary>
            float
                spacing;
            internal byte
                Diameter;
            internal int
                Index;
            /// <summary>
            /// Bars per unit length, ceil(1 / spacing), kept in step with spacing by SetSpacing.
            /// </summary>
            int
                barCount;
            /// <summary>
            /// A bit set in IgnoredErrors stops CheckBars from raising that error. Design and Check
            /// use the stored Errors to carry the shear and length bits forward.
            /// </summary>
            internal DesignError
                Errors,IgnoredErrors;
            /// <summary>
            /// The two end points of the section line, or null. Length then gives 0.
            /// </summary>
            internal PointF[]
                Line;
            internal DesignNote
                Notes;
            /// <summary>
            /// A table of rows with two columns. FirstValues and SecondValues read column 0 and
            /// column 1 of the first three rows.
            /// </summary>
            internal double[,]
                Forces;
            /// <summary>
            /// Levels of tolerance for Design, from strict to loose. Each level lists the error
            /// bits it accepts, and every level allows all the bits of the one before it. Design
            /// tries every diameter at one level before moving to the next.
            /// </summary>
            static DesignError[]
                searchOrder = new DesignError[]
                {
                    DesignError.No,
                    DesignError.Spacing10cm,
                    DesignError.Spacing10cm | DesignError.SpacingMoreThanMax,
                    DesignError.Spacing10cm | DesignError.SpacingMoreThanMax | DesignError.PercentLessThanMin,
                    DesignError.Spacing10cm | DesignError.SpacingMoreThanMax | DesignError.SpacingLessThanMin | DesignError.PercentLessThanMin,
                    DesignError.Spacing10cm | DesignError.SpacingMoreThanMax | DesignError.SpacingLessThanMin | DesignError.PercentMoreThanMax | DesignError.PercentLessThanMin
                };
            public WallGen
                Owner;


            /// <summary>
            /// Parses the Format layout, skipping token 0: area, diameter, index, errors, spacing,
            /// bar count, four line coordinates, notes, ignored errors, then an optional row count
            /// with value pairs. A missing line is saved as four "-" tokens, so the notes stay at
            /// token 11 either way.
            /// </summary>
            internal SectionDesign(string a, WallGen b)
            {
                this.Owner = b;
                string[] array = Genel.Arayuz.YaziBols(a, 2, new string[]
                {
                    " "
                });
                this.RequiredArea = (float)Genel.MyM.SayiYap(array[1]);
                this.Diameter = (byte)Genel.MyM.SayiYap(array[2]);
                this.Index = (int)Genel.MyM.SayiYap(array[3]);
                this.Errors = (DesignError)(int)Genel.MyM.SayiYap(array[4]);
                this.spacing = (float)Genel.MyM.SayiYap(array[5]);
                this.barCount = (int)Genel.MyM.SayiYap(array[6]);
                if (array[7] == "-")
                {
                    this.Line = null;
                }
                else
                {
                    this.Line = new PointF[2];
                    this.Line[0].X = (float)Genel.MyM.SayiYap(array[7]);
                    this.Line[0].Y = (float)Genel.MyM.SayiYap(array[8]);
                    this.Line[1].X = (float)Genel.MyM.SayiYap(array[9]);
                    this.Line[1].Y = (float)Genel.MyM.SayiYap(array[10]);
                }
                this.Notes = (DesignNote)(int)Genel.MyM.SayiYap(array[11]);
                this.IgnoredErrors = (DesignError)(int)Genel.MyM.SayiYap(array[12]);
                if (array.Length > 13)
                {
                    int num = (int)Genel.MyM.SayiYap(array[13]);
                    int i = 14;
                    this.Forces = new double[num, 2];
                    for (int j = 0; j < num; j++)
                    {
                        this.Forces[j, 0] = Genel.MyM.SayiYap(array[i]);
                        i++;
                        this.Forces[j, 1] = Genel.MyM.SayiYap(array[i]);
                        i++;
                    }
                }
            }

            /// <summary>
            /// Twelve fixed values, then the Forces row count and each row's two values. A null
            /// Forces writes a count of 0. Example: three rows end in "3 f00 f01 f10 f11 f20 f21".
            /// GetUpperBound(0) + 1 is the row count.
            /// </summary>
            internal string Format()
            {
                string text;
                string text2;
                string text3;
                string text4;
                if (this.Line == null)
                {
                    text = "-";
                    text2 = "-";
                    text3 = "-";
                    text4 = "-";
                }
                else
                {
                    float num = this.Line[0].X;
                    text = num.ToString();
                    num = this.Line[0].Y;
                    text2 = num.ToString();
                    num = this.Line[1].X;
                    text3 = num.ToString();
                    num = this.Line[1].Y;
                    text4 = num.ToString();
                }
                string text5 = string.Concat(new object[]
                {
                    this.RequiredArea,
                    " ",
                    this.Diameter,
                    " ",
                    this.Index,
                    " ",
                    (int)this.Errors,
                    " ",
                    this.spacing,
                    " ",
                    this.barCount,
                    " ",
                    text,
                    " ",
                    text2,
                    " ",
                    text3,
                    " ",
                    text4,
                    " ",
                    (int)this.Notes,
                    " ",
                    (int)this.IgnoredErrors
                });
                if (this.Forces == null)
                {
                    text5 += " 0";
                    return text5;
                }
                int upperBound = this.Forces.GetUpperBound(0);
                text5 = text5 + " " + (upperBound + 1);
                for (int i = 0; i <= upperBound; i++)
                {
                    text5 = text5 + " " + this.Forces[i, 0] + " " + this.Forces[i, 1];
                }
                return text5;
            }

            /// <summary>
            /// Empty design holding only its index and owner. Spacing, diameter and line stay at
            /// their defaults until set.
            /// </summary>
            public SectionDesign(int a, WallGen b)
            {
                this.Index = a;
                this.Owner = b;
            }
            /// <summary>
            /// Needs Forces with at least three rows.
            /// </summary>
            internal double[] FirstValues()
            {
                double[] result = new double[]
                {
                    this.Forces[0, 0],
                    this.Forces[1, 0],
                    this.Forces[2, 0]
                };
                return result;
            }

            internal double[] SecondValues()
            {
                double[] result = new double[]
                {
                    this.Forces[0, 1],
                    this.Forces[1, 1],
                    this.Forces[2, 1]
                };
                return result;
            }

            internal double DiameterMeters()
            {
                return DemirSnif.Demir.Cap2Metre(this.Diameter);
            }

            internal float Spacing()
            {
                return this.spacing;
            }

            /// <summary>
            /// Floors the spacing to hundredths, then sets barCount to ceil(1 / spacing). Example:
            /// 0.157 becomes 0.15, and barCount becomes ceil(6.67) = 7.
            /// </summary>
            internal void SetSpacing(float a)
            {
                this.spacing = a * 100f;
                this.spacing = (float)Math.Floor((double)this.spacing);
                this.spacing /= 100f;
                float num = 1f / this.spacing;
                this.barCount = (int)Math.Ceiling((double)num);
            }
            internal float Length()
            {
                if (this.Line == null)
                {
                    return 0f;
                }
                return (float)Genel.MyM.Uzunluk(this.Line[0], this.Line[1]);
            }
            internal int BarCount()
            {
                return this.barCount;
            }
            /// <summary>
            /// Bar area from DemirSnif.Demir.Cap2Alan multiplied by bars per unit length, 1 /
            /// spacing.
            /// </summary>
            internal float AreaPerMeter()
            {
                float num = 1f / this.spacing;
                return (float)(DemirSnif.Demir.Cap2Alan(this.Diameter) * (double)num);
            }
            /// <summary>
            /// Spacing for distribution bars of the configured diameter: 0.99 × bar area / a,
            /// floored by SetSpacing. It is then capped by DagAraMax and by Length ×
            /// DagAraMaxKesYukOr, each only when positive, and each cap adds the
            /// UsingMaximumSpacing note. It always returns No.
            /// </summary>
            internal DesignError DesignDistribution(float a, WallOptions b, DesignNote c)
            {
                DesignError result = DesignError.No;
                this.Notes = c;
                this.SetSpacing((float)(0.99 * b.DonKis.DagCap.Alan / (double)a));
                if ((double)this.Spacing() > b.DonKis.DagAraMax && b.DonKis.DagAraMax > 0.0)
                {
                    this.SetSpacing((float)b.DonKis.DagAraMax);
                    this.Notes |= DesignNote.UsingMaximumSpacing;
                }
                double num = (double)this.Length() * b.DonKis.DagAraMaxKesYukOr;
                if ((double)this.Spacing() > num && num > 0.0)
                {
                    this.SetSpacing((float)num);
                    this.Notes |= DesignNote.UsingMaximumSpacing;
                }
                this.Diameter = b.DonKis.DagCap.CAP;
                return result;
            }
            /// <summary>
            /// Picks a diameter and spacing for required area a. The minimum percentage is lowered
            /// by b / Length. Unless ignored, a too small area is raised to that minimum first.
            /// Each level of searchOrder is then tried with every enabled diameter until one leaves
            /// no bits outside the level's mask. If none succeeds, the last diameter at the loosest
            /// level stays.
            /// </summary>
            internal DesignError Design(float a, float b, WallOptions c, DesignNote d)
            {
                float num = (float)c.DonKis.PursantajMin - b / this.Length();
                DesignError noBar = DesignError.No;
                if (SectionDesign.searchOrder.Length == 0)
                {
                    throw new ArgumentException();
                }
                List<byte> list = new List<byte>();
                for (int i = 0; i < c.IstDon.Boyuna.Count; i++)
                {
                    if (c.IstDon.Boyuna[i].acik)
                    {
                        list.Add(c.IstDon.Boyuna[i].CAP);
                    }
                }
                // With no diameter enabled, 20 is used and NoBarSelected is added to the final
                // result.
                if (list.Count == 0)
                {
                    list.Add(20);
                    noBar |= DesignError.NoBarSelected;
                }
                DesignError accepted = DesignError.No;
                DesignError remaining = DesignError.No;
                this.Notes = d;
                if ((this.IgnoredErrors & DesignError.PercentLessThanMin) == DesignError.No)
                {
                    float num2 = a / this.Length();
                    if (num2 < num)
                    {
                        // The factor 1.001 puts the area just above the minimum, so the later
                        // check, which allows 1% less, does not flag it. This branch replaces the
                        // notes given in d.
                        a = (float)(this.Length() * num * 1.001);
                        this.Notes = DesignNote.UsingMinimumPercentage;
                    }
                }
                bool found = false;
                for (int i = 0; i < SectionDesign.searchOrder.Length && !found; i++)
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        this.Diameter = list[j];
                        this.SetSpacing((float)(0.99 * DemirSnif.Demir.Cap2Alan(this.Diameter) / (double)a));
                        // Spacing is never below 0.03. A very large area can therefore leave
                        // NotEnoughArea set for this diameter.
                        if (this.Spacing() < 0.03)
                        {
                            this.SetSpacing(0.03f);
                        }
                        DesignError checkResult = this.CheckBars(c, this.Diameter, this.Spacing(), a, this.Length(), b, this.IgnoredErrors);
                        if (this.spacing <= 0.1)
                        {
                            checkResult |= DesignError.Spacing10cm;
                        }
                        accepted = DesignError.No;
                        remaining = DesignError.No;
                        // Splits the check result into bits the current level accepts and bits it
                        // does not. Values are non-negative, so the loop ends once 2^k exceeds the
                        // result. Example: at level 2, a result of SpacingMoreThanMax alone is
                        // accepted and the search stops.
                        for (int k = 0; k < 31; k++)
                        {
                            DesignError bit = (DesignError)(int)Math.Pow(2.0, (double)k);
                            if (bit > checkResult)
                            {
                                break;
                            }
                            if ((checkResult & bit) != DesignError.No)
                            {
                                if ((SectionDesign.searchOrder[i] & bit) != DesignError.No)
                                {
                                    accepted |= bit;
                                }
                                else
                                {
                                    remaining |= bit;
                                }
                            }
                        }
                        if (remaining == DesignError.No)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // An accepted too-wide spacing is replaced by AnaAraMax and its bit dropped, so
                // the stored errors no longer report it. The notes are replaced by
                // UsingMaximumSpacing.
                if ((accepted & DesignError.SpacingMoreThanMax) > DesignError.No)
                {
                    this.SetSpacing((float)c.DonKis.AnaAraMax);
                    this.Notes = DesignNote.UsingMaximumSpacing;
                    accepted ^= DesignError.SpacingMoreThanMax;
                }
                this.Errors = (accepted | remaining | noBar);
                return this.Errors;
            }
            internal void SetByUser(byte a, float b, float c)
            {
                this.SetBars(a, b, c, true);
            }
            /// <summary>
            /// Applies a given diameter and spacing and rechecks them with c as the adjustment
            /// CheckBars subtracts from the minimum percentage. With d true the notes become
            /// DesignedByUser. Errors are updated before Owner.KesitHesap(null, -1) is called.
            /// </summary>
            internal void SetBars(byte a, float b, float c, bool d)
            {
                if (d)
                {
                    this.Notes = DesignNote.DesignedByUser;
                }
                this.Diameter = a;
                this.SetSpacing(b);
                this.Errors = this.Check(this.Owner.SolvingOpt, c);
                this.Owner.KesitHesap(null, -1);
            }
            /// <summary>
            /// Error messages first, then note messages.
            /// </summary>
            internal List<string> GetMessages(WallOptions a)
            {
                return this.GetMessages(this.Errors, a);
            }
            internal List<string> GetMessages(DesignError a, WallOptions b)
            {
                List<string> list = this.GetErrorMessages(a, b);
                List<string> list2 = this.GetNoteMessages();
                for (int i = 0; i < list2.Count; i++)
                {
                    list.Add(list2[i]);
                }
                return list;
            }
            /// <summary>
            /// Each known note adds its text and is cleared with XOR. Any bit left over throws, so
            /// all defined notes must be handled here. UsingMaximumSpacing adds two lines.
            /// </summary>
            internal List<string> GetNoteMessages()
            {
                List<string> list = new List<string>();
                DesignNote note = this.Notes;
                if ((note & DesignNote.UsingMaximumSpacing) > DesignNote.None)
                {
                    list.Add(Dil.NeededbarspacingmorethanMax);
                    list.Add(Dil.Usingmaximumspacing);
                    note ^= DesignNote.UsingMaximumSpacing;
                }
                if ((note & DesignNote.UsingMinimumPercentage) > DesignNote.None)
                {
                    list.Add(Dil.NeededbarperclessthenMin);
                    list.Add(Dil.Usingminimumpercentage);
                    note ^= DesignNote.UsingMinimumPercentage;
                }
                if ((note & DesignNote.DesignedByUser) > DesignNote.None)
                {
                    list.Add(Dil.Designedbyuser);
                    note ^= DesignNote.DesignedByUser;
                }
                if ((note & DesignNote.ShrinkageBars) > DesignNote.None)
                {
                    list.Add(Dil.RotreSicakTas);
                    note ^= DesignNote.ShrinkageBars;
                }
                if ((note & DesignNote.FromBuilding) > DesignNote.None)
                {
                    list.Add(Dil.Thebarswillbeimportedfrombuildingproject);
                    note ^= DesignNote.FromBuilding;
                }
                if ((note & DesignNote.ByBar) > DesignNote.None)
                {
                    list.Add(Dil.Constructivesection);
                    note ^= DesignNote.ByBar;
                }
                if (note > DesignNote.None)
                {
                    throw new NotImplementedException("The error name is not defined");
                }
                return list;
            }
            /// <summary>
            /// Same clearing pattern as the note messages, in this fixed order. Area is shown
            /// ×10000 in cm2 and spacing limits ×100 in cm. Any bit without a message throws.
            /// </summary>
            internal List<string> GetErrorMessages(DesignError a, WallOptions b)
            {
                List<string> list = new List<string>();
                if ((a & DesignError.NotEnoughArea) > DesignError.No)
                {
                    list.Add(Dil.NotenoughbarareaNeeded + this.RequiredArea * 10000f + "cm2");
                    a ^= DesignError.NotEnoughArea;
                }
                if ((a & DesignError.PercentLessThanMin) > DesignError.No)
                {
                    list.Add(Dil.Thebarpercentegeislessthanminimum + b.DonKis.PursantajMin + ")");
                    a ^= DesignError.PercentLessThanMin;
                }
                if ((a & DesignError.PercentMoreThanMax) > DesignError.No)
                {
                    list.Add(Dil.Thebarpercentegeismorethanmaximum + b.DonKis.PursantajMax + ")");
                    a ^= DesignError.PercentMoreThanMax;
                }
                if ((a & DesignError.SpacingLessThanMin) > DesignError.No)
                {
                    list.Add(Dil.Thebarspacingislessthanminimum + b.DonKis.AnaAraMin * 100.0 + "cm)");
                    a ^= DesignError.SpacingLessThanMin;
                }
                if ((a & DesignError.SpacingMoreThanMax) > DesignError.No)
                {
                    list.Add(Dil.Thebarspacingismorethanmaximum + b.DonKis.AnaAraMax * 100.0 + "cm)");
                    a ^= DesignError.SpacingMoreThanMax;
                }
                if ((a & DesignError.NoBarSelected) > DesignError.No)
                {
                    list.Add(Dil.Nobarselectedfordesignusingdefaultbar);
                    a ^= DesignError.NoBarSelected;
                }
                if ((a & DesignError.InsufficientShear) > DesignError.No)
                {
                    list.Add(Dil.Insufficientshearcheck);
                    a ^= DesignError.InsufficientShear;
                }
                if ((a & DesignError.ShearForceExceeded) > DesignError.No)
                {
                    list.Add(Dil.Ultimatevalueofshearforceexceed);
                    a ^= DesignError.ShearForceExceeded;
                }
                if ((a & DesignError.Spacing10cm) > DesignError.No)
                {
                    list.Add(Dil.Barspacing10cm);
                    a ^= DesignError.Spacing10cm;
                }
                if ((a & DesignError.BarLengthExceeded) > DesignError.No)
                {
                    list.Add(Dil.Thebarlengthisbiggerthanspecifiedintheoptions);
                    a ^= DesignError.BarLengthExceeded;
                }
                if (a > DesignError.No)
                {
                    throw new NotImplementedException("The error name is not defined");
                }
                return list;
            }
            /// <summary>
            /// Checks the stored diameter, spacing, area and line length, with the stored
            /// IgnoredErrors.
            /// </summary>
            internal DesignError Check(WallOptions a, float b)
            {
                return this.CheckBars(a, this.Diameter, this.spacing, this.RequiredArea, this.Length(), b, this.IgnoredErrors);
            }
            /// <summary>
            /// b is the diameter, c the spacing, d the required area, e the section length and f an
            /// adjustment. Bar area per unit is π·b²/4 scaled down by 10^6, divided by c. Each
            /// limit allows 1%. Example: b=12, c=0.15 gives 0.000754, so d=0.0008 fails because
            /// 0.000792 &gt; 0.000754.
            /// </summary>
            DesignError CheckBars(WallOptions a, byte b, float c, float d, float e, float f, DesignError g)
            {
                float num = f / this.Length();
                float[] array = new float[]
                {
                    (float)a.DonKis.PursantajMin - num,
                    (float)a.DonKis.PursantajMax + f
                };
                DesignError result = DesignError.No;
                double num2 = 3.141592653589793 * (double)b * (double)b / 4000000.0;
                float num3 = 1f / c;
                double num4 = num2 * (double)num3;
                if (d * 0.99f > num4 && (g & DesignError.NotEnoughArea) == DesignError.No)
                {
                    result |= DesignError.NotEnoughArea;
                }
                double num5 = num4 / (double)e;
                // The percentage checks run only when their option is positive. The minimum is
                // lowered by f / Length(), and the maximum is PursantajMax plus f itself.
                if (array[0] * 0.99f > num5 && a.DonKis.PursantajMin > 0.0 && (g & DesignError.PercentLessThanMin) == DesignError.No)
                {
                    result |= DesignError.PercentLessThanMin;
                }
                if (array[1] / 0.99f < num5 && a.DonKis.PursantajMax > 0.0 && (g & DesignError.PercentMoreThanMax) == DesignError.No)
                {
                    result |= DesignError.PercentMoreThanMax;
                }
                if ((double)a.DonKis.AnaAraMin * 0.9900000095367432 > (double)c && (g & DesignError.SpacingLessThanMin) == DesignError.No)
                {
                    result |= DesignError.SpacingLessThanMin;
                }
                if ((double)a.DonKis.AnaAraMax / 0.9900000095367432 < (double)c && (g & DesignError.SpacingMoreThanMax) == DesignError.No)
                {
                    result |= DesignError.SpacingMoreThanMax;
                }
                // Shear and bar-length bits are not computed here. They are copied from the
                // current Errors, so they survive a redesign and IgnoredErrors does not affect
                // them.
                if ((this.Errors & DesignError.InsufficientShear) != DesignError.No)
                {
                    result |= DesignError.InsufficientShear;
                }
                if ((this.Errors & DesignError.ShearForceExceeded) != DesignError.No)
                {
                    result |= DesignError.ShearForceExceeded;
                }
                if ((this.Errors & DesignError.BarLengthExceeded) != DesignError.No)
                {
                    result |= DesignError.BarLengthExceeded;
                }
                return result;
            }
            public override string ToString()
            {
                return string.Concat(new object[]
                {
                    "fi",
                    this.Diameter,
                    " / ",
                    this.Spacing() * 100f,
                    " / ",
                    this.Errors,
                    " / ",
                    this.Notes
                });
            }
        }
        /// <summary>
        /// Adequacy record: allowable soil stresses, pairs of computed factor and required safety,
        /// and static, seismic and per-combination soil stresses. It is stored as one line of
        /// numbers by Format and read back by the string constructor.
        /// </summary>
        [Serializable]
        public struct Yeterlilik
        {
            internal double
                AllowableStress,AllowableStressSeismic,SlidingFactor,SlidingSafety,SlidingFactorSeismic,SlidingSafetySeismic,OverturningFactor,
                OverturningSafety,OverturningFactorSeismic,OverturningSafetySeismic,GlobalFactor,GlobalSafety;
            internal ZemGer
                StaticStress,SeismicStress;
            internal ZemGer[]
                CombinationStresses;
            /// <summary>
            /// Soil stresses at the left and right edges, a second pair of values, and two
            /// positions. SigMax and SigMin use only the first pair.
            /// </summary>
            [Serializable]
            public struct ZemGer
            {
                public double
                    SigSol,SigSag,SigSol2,SigSag2,YerSol,YerSag;
                internal WallOptions.YukKomb
                    Combination;
                public ZemGer(double YerSol, double YerSag, double SigSol, double SigSag, double SigSol2, double SigSag2, WallOptions.YukKomb komb)
                {
                    this.SigSol = SigSol;
                    this.SigSag = SigSag;
                    this.SigSol2 = SigSol2;
                    this.SigSag2 = SigSag2;
                    this.YerSol = YerSol;
                    this.YerSag = YerSag;
                    this.Combination = komb;
                }

                /// <summary>
                /// The second stress pair copies the first, the left position is 0, and the right
                /// position is LenTem.
                /// </summary>
                public ZemGer(double LenTem, double SigSol, double SigSag, WallOptions.YukKomb komb)
                {
                    this.SigSol = SigSol;
                    this.SigSag = SigSag;
                    this.SigSol2 = SigSol;
                    this.SigSag2 = SigSag;
                    this.YerSol = 0.0;
                    this.YerSag = LenTem;
                    this.Combination = komb;
                }
                public double SigMax()
                {
                    return Math.Max(this.SigSol, this.SigSag);
                }
                public double SigMin()
                {
                    return Math.Min(this.SigSol, this.SigSag);
                }
            }
            /// <summary>
            /// Expects four header numbers 1 2 0 0, the combination count n at index 4, twelve
            /// scalars from index 5, then six values each for static, seismic and every
            /// combination. The total length is (2 + n)·6 + 17, so n=3 gives 47. A wrong header or
            /// length replaces everything with zeros, which WallResults then treats as unsolved.
            /// </summary>
            internal Yeterlilik(string KayitBilgisi, WallGen owner)
            {
                double[] array = Genel.Arayuz.YaziBold(KayitBilgisi, new string[]
                {
                    " "
                });
                int num;
                // Text too short to hold the count is treated as having no combinations.
                if (array.Length < 10)
                {
                    num = 0;
                }
                else
                {
                    num = (int)array[4];
                }
                int num2 = (2 + num) * 6 + 12 + 5;
                int num3 = 5;
                if (array.Length != num2)
                {
                    array = new double[num2];
                }
                else
                {
                    if (array[0] != 1.0 || array[1] != 2.0 || array[2] != 0.0 || array[3] != 0.0)
                    {
                        array = new double[num2];
                    }
                }
                this.AllowableStress = array[num3];
                num3++;
                this.AllowableStressSeismic = array[num3];
                num3++;
                this.SlidingFactor = array[num3];
                num3++;
                this.SlidingSafety = array[num3];
                num3++;
                this.SlidingFactorSeismic = array[num3];
                num3++;
                this.SlidingSafetySeismic = array[num3];
                num3++;
                this.OverturningFactor = array[num3];
                num3++;
                this.OverturningSafety = array[num3];
                num3++;
                this.OverturningFactorSeismic = array[num3];
                num3++;
                this.OverturningSafetySeismic = array[num3];
                num3++;
                this.GlobalFactor = array[num3];
                num3++;
                this.GlobalSafety = array[num3];
                num3++;
                this.StaticStress = new ZemGer(array[num3], array[num3 + 1], array[num3 + 2], array[num3 + 3], array[num3 + 4], array[num3 + 5], default(WallOptions.YukKomb));
                num3 += 6;
                this.SeismicStress = new ZemGer(array[num3], array[num3 + 1], array[num3 + 2], array[num3 + 3], array[num3 + 4], array[num3 + 5], default(WallOptions.YukKomb));
                num3 += 6;
                this.CombinationStresses = new ZemGer[num];
                for (int i = 0; i < num; i++)
                {
                    // The combination itself is not stored. It is taken from the owner's
                    // LoadFacInc by index, so the owner must have at least n entries.
                    this.CombinationStresses[i] = new ZemGer(array[num3], array[num3 + 1], array[num3 + 2], array[num3 + 3], array[num3 + 4], array[num3 + 5], owner.SolvingOpt.LoadFacInc[i]);
                    num3 += 6;
                }
            }
            /// <summary>
            /// Mirror of the string constructor: the fixed header, the count (0 when
            /// CombinationStresses is null), the twelve scalars, then six values per stress record
            /// in the same field order the constructor reads.
            /// </summary>
            internal string Format()
            {
                int num = this.CombinationStresses == null ? 0 : this.CombinationStresses.Length;
                string text = "1 2 0 0 " + num + " " + this.AllowableStress + " " + this.AllowableStressSeismic + " " + this.SlidingFactor + " " + this.SlidingSafety + " " + this.SlidingFactorSeismic + " " + this.SlidingSafetySeismic + " " + this.OverturningFactor + " " + this.OverturningSafety + " " + this.OverturningFactorSeismic + " " + this.OverturningSafetySeismic + " " + this.GlobalFactor + " " + this.GlobalSafety;
                text = string.Concat(new object[]
                {
                    text,
                    " ",
                    this.StaticStress.YerSol,
                    " ",
                    this.StaticStress.YerSag,
                    " ",
                    this.StaticStress.SigSol,
                    " ",
                    this.StaticStress.SigSag,
                    " ",
                    this.StaticStress.SigSol2,
                    " ",
                    this.StaticStress.SigSag2,
                    " ",
                    this.SeismicStress.YerSol,
                    " ",
                    this.SeismicStress.YerSag,
                    " ",
                    this.SeismicStress.SigSol,
                    " ",
                    this.SeismicStress.SigSag,
                    " ",
                    this.SeismicStress.SigSol2,
                    " ",
                    this.SeismicStress.SigSag2
                });
                for (int i = 0; i < num; i++)
                {
                    text = string.Concat(new object[]
                    {
                        text,
                        " ",
                        this.CombinationStresses[i].YerSol,
                        " ",
                        this.CombinationStresses[i].YerSag,
                        " ",
                        this.CombinationStresses[i].SigSol,
                        " ",
                        this.CombinationStresses[i].SigSag,
                        " ",
                        this.CombinationStresses[i].SigSol2,
                        " ",
                        this.CombinationStresses[i].SigSag2
                    });
                }
                return text;
            }
            /// <summary>
            /// The static and seismic extremes below use only the first stress pair of each record.
            /// </summary>
            public double SigMaxS
            {
                get
                {
                    return Math.Max(this.StaticStress.SigSol, this.StaticStress.SigSag);
                }
            }

            public double SigMinS
            {
                get
                {
                    return Math.Min(this.StaticStress.SigSol, this.StaticStress.SigSag);
                }
            }

            public double SigMaxD
            {
                get
                {
                    return Math.Max(this.SeismicStress.SigSol, this.SeismicStress.SigSag);
                }
            }

            public double SigMinD
            {
                get
                {
                    return Math.Min(this.SeismicStress.SigSol, this.SeismicStress.SigSag);
                }
            }
            /// <summary>
            /// Adequate when neither maximum stress exceeds its allowable value, neither minimum is
            /// negative, and every factor reaches its safety value. Equality passes.
            /// </summary>
            internal bool IsAdequate()
            {
                return !(this.SigMaxS > this.AllowableStress) && !(this.SigMinS < 0.0) && !(this.SigMaxD > this.AllowableStressSeismic) && !(this.SigMinD < 0.0) && !(this.SlidingFactor < this.SlidingSafety) && !(this.SlidingFactorSeismic < this.SlidingSafetySeismic) && !(this.OverturningFactor < this.OverturningSafety) && !(this.OverturningFactorSeismic < this.OverturningSafetySeismic) && !(this.GlobalFactor < this.GlobalSafety);
            }
            /// <summary>
            /// One message per failed condition, in the same order IsAdequate tests them. Stresses
            /// are converted with Units.FromSI (Force, Length, 2) and rounded with
            /// Genel.Bir.Round4. Factors are rounded without conversion.
            /// </summary>
            internal List<string> GetMessages()
            {
                List<string> list = new List<string>();
                if (!this.IsAdequate())
                {
                    if (this.SigMaxS > this.AllowableStress)
                    {
                        list.Add(string.Concat(new string[]
                        {
                            Dil.Maximumsoilstress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.SigMaxS, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            " > ",
                            Dil.Allowablestress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.AllowableStress, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            "  ",
                            Dil.underdeadloads
                        }));
                    }
                    if (this.SigMinS < 0.0)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Minimumsoilstress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.SigMinS, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            " < 0 ",
                            Dil.underdeadloads
                        }));
                    }
                    if (this.SigMaxD > this.AllowableStressSeismic)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Maximumsoilstress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.SigMaxD, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            " > ",
                            Dil.Allowablestress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.AllowableStressSeismic, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            "  ",
                            Dil.underdeadandseismicloads
                        }));
                    }
                    if (this.SigMinD < 0.0)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Minimumsoilstress,
                            ": ",
                            Genel.Bir.Round4(global::Istinat.Optim.Services.Units.FromSI(this.SigMinD, global::Istinat.Optim.Services.Units.DimensionEnum.Force, global::Istinat.Optim.Services.Units.DimensionEnum.Length, 2)),
                            " < 0  ",
                            Dil.underdeadandseismicloads
                        }));
                    }
                    if (this.SlidingFactor < this.SlidingSafety)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Shearfactor,
                            " ",
                            Genel.Bir.Round4(this.SlidingFactor),
                            " ",
                            Dil.islessthensafetyfactor,
                            " ",
                            Genel.Bir.Round4(this.SlidingSafety),
                            " ",
                            Dil.underdeadloads5
                        }));
                    }
                    if (this.SlidingFactorSeismic < this.SlidingSafetySeismic)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Shearfactor,
                            " ",
                            Genel.Bir.Round4(this.SlidingFactorSeismic),
                            " ",
                            Dil.islessthensafetyfactor,
                            " ",
                            Genel.Bir.Round4(this.SlidingSafetySeismic),
                            "  ",
                            Dil.underdeadseismicloads5
                        }));
                    }
                    if (this.OverturningFactor < this.OverturningSafety)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Overturningfactor,
                            " ",
                            Genel.Bir.Round4(this.OverturningFactor),
                            " ",
                            Dil.islessthensafetyfactor,
                            " ",
                            Genel.Bir.Round4(this.OverturningSafety),
                            " ",
                            Dil.underdeadloads5
                        }));
                    }
                    if (this.OverturningFactorSeismic < this.OverturningSafetySeismic)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Overturningfactor,
                            " ",
                            Genel.Bir.Round4(this.OverturningFactorSeismic),
                            " ",
                            Dil.islessthensafetyfactor,
                            " ",
                            Genel.Bir.Round4(this.OverturningSafetySeismic),
                            "  ",
                            Dil.underdeadseismicloads5
                        }));
                    }
                    if (this.GlobalFactor < this.GlobalSafety)
                    {
                        list.Add(string.Concat(new object[]
                        {
                            Dil.Totallycollapsingfactor,
                            " ",
                            Genel.Bir.Round4(this.GlobalFactor),
                            " ",
                            Dil.islessthensafetyfactor,
                            " ",
                            Genel.Bir.Round4(this.GlobalSafety),
                            " ",
                            Dil.underdeadloads5
                        }));
                    }
                }
                return list;
            }
        }
    }
}

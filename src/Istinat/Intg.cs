/*
 * Closed-form integrals used for section checks. One integrates the product of two linear
 * diagrams, and one gives a trapezoid's area and centroid. The S1 group works on the parabola f(x)
 * = x − x²/z2, which is zero at 0 and at z2 and peaks at z2/4 in the middle. S1Max gives that
 * peak, so Normallestir scales results to a peak of 1. S1AgMer builds on S1Alan and throws for the
 * same inputs.
 */
namespace Istinat
{
    using Genel;
    using System;

    public static class Intg
    {
        /// <summary>
        /// Set to the double closest to 2/3 in the static constructor; YamAlAgMer uses it for the
        /// triangle centroid.
        /// </summary>
        private static double IkiBolUc;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double IntMiMkCarpim(double i1, double i2, double k1, double k2, double L)
        {
            // Exact integral over length L of two linear functions going i1→i2 and k1→k2; e.g. all
            // ones with L = 3 gives 6·3/6 = 3.
            return ((((((2.0 * i1) * k1) + (i1 * k2)) + (i2 * k1)) + ((2.0 * i2) * k2)) * L) / 6.0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Intg()
        {
            IkiBolUc = 0.66666666666666663;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double S1AgMer(double z1, double z2)
        {
            double d = S1Alan(z1, z2, false);
            if ((d == 0.0) || (z2 == 0.0))
            {
                return 0.0;
            }
            // First moment ∫x·f from 0 to z1, divided by the area; z1 = z2 = 2 gives 0.667 / 0.667
            // = 1, the midpoint.
            double num2 = ((((z1 * z1) * z1) / 3.0) - ((((z1 * z1) * z1) * z1) / (4.0 * z2))) / d;
            return num2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double S1Alan(double z1, double z2, bool Normallestir)
        {
            // z1 may exceed z2 by about 1%; negative inputs throw.
            if (((z1 * 0.99) > z2) || ((z1 < 0.0) || (z2 < 0.0)))
            {
                throw new ArgumentException();
            }
            if (z2 == 0.0)
            {
                return 0.0;
            }
            // ∫₀^z1 (x − x²/z2) dx.
            double num = ((z1 * z1) / 2.0) - (((z1 * z1) * z1) / (3.0 * z2));
            if (Normallestir)
            {
                return (num / S1Max(z2));
            }
            return num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double S1Deger(double x, double z2, bool Normallestir)
        {
            if (z2 != 0.0)
            {
                double num = x - ((x * x) / z2);
                if (Normallestir)
                {
                    return (num / S1Max(z2));
                }
                return num;
            }
            return 0.0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double[] S1Deger(double Bas, double Son, int Sayi, double z2, bool Normallestir)
        {
            if (((((Bas < 0.0) || (Bas > 1.00001)) || (Bas > (Son + 1E-06))) || ((Son > 1.00001) || (Sayi < 0))))
            {
                throw new ArgumentException();
            }
            // Sayi inner points plus both ends; Bas and Son are fractions of z2.
            int length = Sayi + 2;
            double num2 = ((Son - Bas) / ((double) (length - 1))) * z2;
            double[] numArray = new double[length];
            double num3 = Bas * z2;
            for (int i = 0; i < length; i++)
            {
                // Bas = 0, Son = 1, Sayi = 1, z2 = 4 samples x = 0, 2, 4 and gives 0, 1, 0.
                numArray[i] = S1Deger(num3, z2, Normallestir);
                num3 += num2;
            }
            return numArray;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void YamAlAgMer(double V1, double V2, double L, out double Alan, out double AgMerV1)
        {
            double num = V1 * L;
            double num2 = ((V2 - V1) * L) / 2.0;
            // Rectangle of height V1 plus a triangle for the rise to V2.
            Alan = num + num2;
            if (Alan == 0.0)
            {
                AgMerV1 = 0.0;
            }
            else
            {
                // Centroid measured from the V1 end: rectangle at L/2, triangle at 2L/3. V1 = 0,
                // V2 = 2, L = 3 gives 3·3·(2/3) / 3 = 2.
                AgMerV1 = (((num * L) / 2.0) + ((num2 * L) * IkiBolUc)) / Alan;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double S1Max(double z2)
        {
            if (z2 < 0.0)
            {
                // Returns |z2|/4, the peak of f, so the sign of z2 does not change the scale.
                return (-0.25 * z2);
            }
            return (0.25 * z2);
        }
    }
}

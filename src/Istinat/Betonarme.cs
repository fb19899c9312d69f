/*
 * Static geometry and section-sizing helpers. DonatiKose moves a polygon corner inward by a cover
 * distance, and KesitHesabi solves a quadratic to get the steel area that carries a moment. Two
 * predicates test a strength threshold and an angle band. The density fields are public, static
 * and writable, so a change affects every caller.
 */
namespace Istinat
{
    using Genel;
    using System;

    public static class Betonarme
    {
        public static double DemirYogunluk = 7850.0;
        public static double BetonYogunluk = 2500.0;
        public static double TasYogunluk = 1800.0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2 DonatiKose(Vec2 BetonKoseBirl, Vec2 BetonKoseGeri, Vec2 BetonKoseIleri, double PasPayi)
        {
            // vec2 points toward the previous corner and vec4 arrives from the next one; their
            // rotated copies set the side each offset goes to.
            Vec2 B = BetonKoseGeri - BetonKoseBirl;
            Vec2 vec2 = B.NormalisedVal();
            Vec2 vec3 = vec2.RotatedPIb2Val();
            Vec2 vec4 = (BetonKoseBirl - BetonKoseIleri).NormalisedVal();
            Vec2 vec5 = vec4.RotatedPIb2Val();
            // Parallel edges, in either direction, have no single intersection, so the corner
            // itself is shifted along vec5.
            if (vec2 == vec4)
            {
                return (BetonKoseBirl + (PasPayi * vec5));
            }
            if (vec2 == -1.0 * vec4)
            {
                return (BetonKoseBirl + (PasPayi * vec5));
            }
            // Otherwise both edges are shifted by PasPayi and the result is Vec2.Kesisim of the
            // two shifted lines.
            Vec2 vec6 = BetonKoseGeri + (PasPayi * vec3);
            Vec2 vec7 = BetonKoseIleri + (PasPayi * vec5);
            return Vec2.Kesisim(vec6, vec2, vec7, vec4);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double KesitHesabi(double M, double FaydaliYukseklik, double Genislik, double fcd, double fyd)
        {
            M = Math.Abs(M);
            double num1 = 0;
            double num2 = 0;
            // Expands M = 0.85·fcd·b·a·(d − a/2); with fcd = b = d = 1 and M = 0.3 the roots are
            // about 0.458 and 1.542.
            MyM.Kokler2der(0.425 * fcd * Genislik, (-0.85 * fcd * Genislik) * FaydaliYukseklik, M, ref num1, ref num2);
            double num3;
            // num1 is used only when it lies strictly inside (0, d); otherwise num2 is taken
            // unchecked.
            if ((num1 > 0) && (num1 < FaydaliYukseklik))
            {
                num3 = num1;
            }
            else
            {
                num3 = num2;
            }
            // Lever arm d − a/2; with a = 0.458 this gives 0.3 / fyd / 0.771 ≈ 0.389 / fyd.
            double num4 = M / fyd / (FaydaliYukseklik - (num3 / 2.0));
            return num4;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double KesitHesabi(double M, double Yukseklik, double PasPayi, double Genislik, double fcd, double fyd)
        {
            return KesitHesabi(M, Yukseklik - PasPayi, Genislik, fcd, fyd);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool KancaVar(double fyk)
        {
            return (fyk < 300000000.0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool YaziYonDuzelt(Vec2 Yon)
        {
            return YaziYonDuzelt(Yon.AciBul());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool YaziYonDuzelt(double Aci)
        {
            // Open interval, so both bounds return false.
            return ((Aci > 2.3561944901923448) && (Aci < 5.4977871437821381));
        }
    }
}

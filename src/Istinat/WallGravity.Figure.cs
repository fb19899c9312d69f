/*
 * Computes a ratio for a wall from its polygon points and draws the wall's figure. CallToptanGocme
 * sets the angle by reference and scales two widths by a direction cosine. It then passes chosen
 * vertices to DilimleriHesapla and returns the absolute area ratio, or 0 when that call fails.
 * Every SekilCiz overload funnels into the four-argument one, which draws the base figure, stops
 * when results are unsolved, and otherwise calls DrawView.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Istinat;

namespace Istinat
{
    //---------------------------------Class name :  "Ykılmış Üst Tarafı Geniş Duvar"
    internal partial class WallGravity : WallGen
    {


        #region CallToptanGocme
        [MethodImpl(MethodImplOptions.NoInlining)]

        public override double CallToptanGocme(PointF[] points,
        PointF point, ref double isSecAngle, double extW, double labelSPad,
        ref List<double> vleftX, ref List<double> vrightX, ref List<double> nAreasize,
        ref List<bool> swallDef)
        {
            // The caller's incoming isSecAngle is overwritten here before any use.
            isSecAngle = TopGocYaricap(point, points);

            #region Vec2Kırpma Genişliği
            // The direction runs from points[1] to points[2]; once normalised, its X is the cosine
            // of that edge's slope.
            Vec2 cutw = new Vec2(points[1 + 1].X - points[1].X, points[1 + 1].Y - points[1].Y);
            cutw.Normalise();
            // With a direction of (3,4), which normalises to (0.6,0.8), an extW of 10 becomes 6.
            extW *= cutw.X;
            labelSPad *= cutw.X;
            #endregion

            double isArea = 0, subArea = 0;

            // The two built points take the height of points[2] with the x of points[9] and
            // points[3]; the fourth angle argument is -10 times isSecAngle.
            if (DilimleriHesapla(
            point, points[12 + 1], new PointF(points[5 + 2 + 2].X, points[1 + 1].Y),
                   new PointF(points[3 + 0].X, points[1 + 1].Y), points[11],
                 isSecAngle, sAng, -10 * isSecAngle, extW, labelSPad , ref isArea,
                 ref subArea, ref vleftX, ref vrightX, ref nAreasize, ref swallDef))
            {
                // Math.Abs keeps the ratio non-negative whatever the sign of either area.
                return Math.Abs(isArea / subArea);
            }
            else
            {
                // A zero result marks that the slice calculation did not succeed.
                return 0;
            }
        }
        #endregion CallToptanGocme

        #region SekilCiz
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal override Vec2[] SekilCiz(Graphics g, SekilTuru settings)
        {
            object state = null;
            return SekilCiz( g, settings, ref state);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal override Vec2[] SekilCiz(Graphics g, SekilTuru settings, ref object state)
        {
            // Overloads without a mode draw with mode 0.
            return SekilCiz(g, settings, ref state, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal override Vec2[] SekilCiz(Graphics g, SekilTuru settings, int mode)
        {
            object state = null;
            return SekilCiz(g, settings, ref state, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal override Vec2[] SekilCiz(Graphics g, SekilTuru settings, ref object state, int mode)
        {
            // The base figure is drawn first, so the red messages below appear over it.
            base.SekilCiz(g, settings, ref state, mode);

            #region Solve be ole
            if (!Sonuclar.solved)
            {
                g.DrawString(Dil.Thesystemisunsolvable, new Font("Arial", 12), Brushes.Red, 10, 10);

                // A one-element array of default Vec2 is returned in place of real figure points.
                return new Vec2[1];
            }
            #endregion

            // In debugging, exceptions from DrawView are left to propagate instead of being
            // caught.
            if (Arayuz.Debugging)
            {
                return DrawView(g, settings, ref state, mode);
            }
            else
            {
                try
                {
                    return DrawView(g, settings, ref state, mode);
                }
                catch
                {
                    // On any exception, the base figure is redrawn through the overload without
                    // state before the error text is written.
                    base.SekilCiz(g, settings, mode);

                    g.DrawString(Dil.Anerroroccuredpleasecheckwalldimensions,
                        new Font("Arial", 12), Brushes.Red, 10, 10);
                    return new Vec2[1];
                }
            }
        }
        #endregion SekilCiz
    }
}

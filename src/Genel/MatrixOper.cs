/*
 * Dense matrix arithmetic on rectangular double[,] arrays: inversion by LU with partial pivoting,
 * by a symmetric elimination or by a Gauss–Jordan variant; products, including transpose and
 * diagonal-weighted forms such as AᵀBA and AᵀDA; element-wise sums and differences; slicing; a 3×3
 * Cramer solve; and in-place Gaussian forward reduction with a matching back substitution. All
 * methods are static, and the only shared value is the pivot tolerance IndirgemeHatasi. Most
 * return a new array and leave their inputs as they were. Ekle, SimetriDoldur, Indirgeme and
 * IndirgemeCozum write into the arrays they are given. InverseLU runs LUDecompose once and then
 * LUSolver once per identity column. IndirgemeCozum back-substitutes on the upper triangle that
 * Indirgeme leaves, so it expects Kats and its right-hand side to be already reduced.
 */
using System;
using System.Runtime.CompilerServices;

namespace Genel
{
	public static partial class MatrixOper
	{
        /// <summary>
        /// Absolute pivot tolerance read by Indirgeme and IndirgemeCozum: a diagonal entry smaller
        /// in magnitude than this makes them return false. It is a public mutable static, so
        /// changing it affects every later call in the process.
        /// </summary>
        public static double IndirgemeHatasi = 1e-09;

        /// <summary>
        /// Inverts a square matrix by factoring a copy once with LUDecompose and then solving A·x =
        /// e_i with LUSolver for each identity column e_i; that x becomes column i of the result.
        /// The size comes from the row count only, and the result is always n×n.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] InverseLU(double[,] Matrix)
        {
            // Clone so the in-place factorisation does not overwrite the caller's array.
            double[,] a = (double[,])Matrix.Clone();
            int n = a.GetUpperBound(0) + 1;
            double[,] invA = new double[n, n];
            // Start invA as the identity; each of its columns serves in turn as a right-hand side.
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    invA[i, j] = 0.0;
                }
                invA[i, i] = 1.0;
            }

            int[] iPivot = new int[n];
            double d0;
            bool bRet;
            // Afterwards a holds L strictly below the diagonal (unit diagonal implied) and U on
            // and above it, for the row-permuted matrix; iPivot records the swaps and d0 the ±1
            // swap parity.
            bRet = LUDecompose(ref a, n, ref iPivot, out d0);

            double[] col = new double[n];
            for (int i = 0; i < n; i++)
            {
                // Copy column i out to a 1-D vector because LUSolver works on a vector in place;
                // the solution then overwrites the same column.
                for (int j = 0; j < n; j++)
                {
                    col[j] = invA[j, i];
                }
                
                bRet = LUSolver(ref a, n, ref iPivot, ref col);

                for (int j = 0; j < n; j++)
                {
                    invA[j, i] = col[j];
                }
            }

            return invA;
        }


        /// <summary>
        /// Solves LU·x = b in place for one right-hand side, with a and permlist exactly as
        /// LUDecompose left them; invA enters as b and leaves as x. Forward substitution applies
        /// the recorded row swaps as it goes and works over unit-lower L. Back substitution then
        /// divides by U's diagonal. When b begins with zeros, the rows before its first nonzero
        /// skip their sums. The result is always true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LUSolver(ref double[, ]  a, int n, ref int[] permlist, ref double[] invA)
        {
            double sum;
            // -1 means no nonzero entry of b has been seen yet.
            int ii = -1;
            int n1 = n - 1;
            for(int i = 0; i < n; i++)
            {
                int ip;
                // Replays the pivot swap for row i: take b[permlist[i]] as this row's value and
                // move b[i] into its slot, in the same order LUDecompose swapped rows.
                ip = permlist[i];
                sum = invA[ip]; invA[ip] = invA[i];
                // Once a nonzero has been seen, subtract L[i,j]·y[j] for j from ii up to i−1; the
                // y values before ii are zero and would add nothing.
                if (ii != -1)
                {
                    for (int j = ii; j < i; j++)
                    {
                        sum = sum - a[i, j] * invA[j];
                    }
                }
                else
                {
                    if (sum != 0.0)
                    {
                        ii = i;
                    }
                }
                invA[i] = sum;
            }
            
            // Back substitution from the last row upward: x[i] = (y[i] − Σ_{j>i} U[i,j]·x[j]) /
            // U[i,i].
            for (int i = n1; i >= 0; i--)
            {
                sum = invA[i];
                if (i < n1)
                {
                    for (int j = i + 1; j < n; j++)
                    {
                        sum = sum - a[i, j] * invA[j];
                    }
                }
                if (a[i, i] == 0.0)
                {
                    break;
                }
                invA[i] = sum / a[i, i];
            }
            return true;
        }


        /// <summary>
        /// Crout LU factorisation with partial pivoting and implicit row scaling, done in place on
        /// a. Afterwards the strict lower part holds L (unit diagonal not stored) and the upper
        /// part holds U, both of the matrix with rows swapped as permlist records. permlist[j] is
        /// the row swapped into position j at step j. d flips sign on each swap, so it ends as +1
        /// or −1. If any row is all zeros the method returns false before changing a; otherwise it
        /// returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool LUDecompose(ref double[, ] a, int n, ref int[] permlist, out double d)
        {
            double Big, dum, sum, temp;
            // Written over an exactly zero pivot so that the divisions by a[j,j] stay finite.
            double tinyval = 1.0e-20;
            double[] vv = new double[n];
            int imax = 0;
            int n1 = n - 1;
            d = 1.0;

            // Implicit scaling: vv[i] = 1 / (largest |entry| of row i), so pivot candidates are
            // compared relative to their own row's size. Row [2, −5, 1] gives Big 5 and vv 0.2.
            for (int i = 0; i < n; i++)
            {
                Big = 0.0;
                for (int j = 0; j < n; j++)
                {
                    if (Math.Abs(a[i, j]) > Big)
                    {
                        Big = Math.Abs(a[i, j]);
                    }
                }
                if (Big == 0.0)
                {
                    return false;
                }
                vv[i] = 1.0 / Big;
            }

            // Crout order, one column j at a time: first finish the U entries above the diagonal,
            // then form the candidates on and below it, then pick and swap the pivot and scale the
            // L column.
            for (int j = 0; j < n; j++)
            {
                imax = 0;
                if (j > 0)
                {
                    // U[i,j] = a[i,j] − Σ_{k<i} L[i,k]·U[k,j]; row 0 needs no sum, which is why i
                    // > 0 is tested before writing.
                    for (int i = 0; i < j; i++)
                    {
                        sum = a[i, j];
                        if (i > 0)
                        {
                            for (int k = 0; k < i; k++)
                            {
                                sum = sum - a[i, k] * a[k, j];
                            }
                            a[i, j] = sum;
                        }
                    }
                }

                Big = 0.0;
                // For rows j..n−1, form the not-yet-divided L·U value; its scaled size vv[i]·|sum|
                // ranks the pivot candidates. With >=, a later row wins a tie. Because Big starts
                // at 0, the first candidate is always accepted, so imax always ends up within
                // j..n−1.
                for (int i = j; i < n; i++)
                {
                    sum = a[i, j];
                    if (j > 0)
                    {
                        for (int k = 0; k < j; k++)
                        {
                            sum = sum - a[i, k] * a[k, j];
                        }
                        a[i, j] = sum;
                    }
                    dum = vv[i] * Math.Abs(sum);
                    if (dum >= Big)
                    {
                        imax = i;
                        Big = dum;
                    }
                }

                // Swap whole rows j and imax, including the L columns already finished, flip the
                // parity d, and give row imax the scale factor of the row that moved there; vv[j]
                // is not needed again.
                if (j != imax)
                {
                    for (int k = 0; k < n; k++)
                    {
                        dum = a[imax, k];
                        a[imax, k] = a[j, k];
                        a[j, k] = dum;
                    }
                    d = -d;
                    vv[imax] = vv[j];
                }
                // Recorded even when no swap happened, so permlist[j] == j in that case; LUSolver
                // replays these entries in order.
                permlist[j] = imax;

                // Divide the column below the pivot by it to get L. The last column has nothing
                // below it, so it is skipped here and its pivot is patched after the loop.
                if (j != n1)
                {
                    if (a[j, j] == 0.0)
                    {
                        a[j, j] = tinyval;
                    }
                    dum = 1.0 / a[j, j];
                    for (int i = j + 1; i < n; i++)
                    {
                        a[i, j] = a[i, j] * dum;
                    }
                }
            }

            // The last pivot gets the same zero patch the loop gives the other columns.
            if (a[n1, n1] == 0.0)
            {
                a[n1, n1] = tinyval;
            }
            return true;
        }




        /// <summary>
        /// Copies a jagged array into a rectangular one. The column count comes from Origin[0], so
        /// a shorter later row throws IndexOutOfRangeException and a longer one is cut to that
        /// width. An empty Origin throws at Origin[0].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] NewMatrix(double[][] Origin)
        {
            int Boyut = Origin.Length;
            int BoyutUzunluk = Origin[0].Length;

            double[,] Matrix = new double[Boyut, BoyutUzunluk];

            for (int i = 0; i < Boyut; i++)
            {
                double[] diz = Origin[i];
                for (int j = 0; j < BoyutUzunluk; j++)
                {
                    Matrix[i, j] = diz[j];
                }
            }
            return Matrix;
        }


        /// <summary>
        /// Gathers rows r[0], r[1], … in that order, each cut to columns j0..j1 inclusive, into an
        /// r.Length × (j1−j0+1) array; r may repeat or reorder rows. For example, r = {2, 0}, j0 =
        /// 1, j1 = 3 gives a 2×3 array whose first row is Matrix[2,1..3]. A row index outside the
        /// matrix raises ArgumentException. Column indices are left to the array access, which
        /// throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Submatrix(double[,] Matrix, int[] r, int j0, int j1)
        {
            int ll = Matrix.GetUpperBound(0) + 1;
            double[,] BasyergeDizi = new double[r.Length, j1 - j0 + 1];
            for (int i = 0; i < r.Length; i++)
                for (int j = j0; j <= j1; j++)
                {
                    if (r[i] < 0 || r[i] >= ll)
                        throw new ArgumentException();
                    BasyergeDizi[i, j - j0] = Matrix[r[i], j];
                }
            return BasyergeDizi;
        }

        /// <summary>
        /// Copies the inclusive block of rows i0..i1 and columns j0..j1; for example, (1, 2, 0, 3)
        /// returns a 2×4 array whose [0,0] is Matrix[1,0]. The bounds come from the arguments alone
        /// and are enforced only by the array accesses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Submatrix(double[,] Matrix, int i0, int i1, int j0, int j1)
        {
            double[,] BasyergeDizi = new double[i1 - i0 + 1, j1 - j0 + 1];
            for (int i = i0; i <= i1; i++)
            {
                for (int j = j0; j <= j1; j++)
                {
                    BasyergeDizi[i - i0, j - j0] = Matrix[i, j];
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// Defaults to the general LU route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Inverse(double[,] Matrix)
        {
            return Inverse(Matrix, false);
        }

        // Simetrik: the matrix is symmetric, else it is solved by LU
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Inverse(double[,] Matrix, bool Simetrik)
        {
            // The two routes differ in result shape on failure: InverseSim returns a 0×0 array
            // when it meets a zero pivot, while InverseLU always returns n×n.
            return Simetrik ? InverseSim(Matrix) : InverseLU(Matrix);
        }

        /// <summary>
        /// Gauss–Jordan inversion without row swaps on a copy of Matrix, building the inverse in
        /// Invers by the same row operations. Until the last step, row i of Invers has nonzeros
        /// only in columns 0..i, so the normalisation and elimination loops stop at alfa = i. The
        /// diagonal of BasyergeDizi is never reset to 1, because later steps read only the entries
        /// right of it. A zero diagonal at step i returns a 0×0 array; [[0,1],[1,0]], for example,
        /// returns 0×0 at step 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] InverseEski(double[,] Matrix)
        {
            int i, alfa, Boyut;
            // BoyutSonBir marks the last step, which the else branch handles.
            int BoyutSonBir = (Boyut = Matrix.GetLength(0)) - 1;
            double[,] Invers;
            double[,] BasyergeDizi;
            BasyergeDizi = (double[,])Matrix.Clone();
            Invers = new double[Boyut, Boyut];

            for (i = 0; i < Boyut; i++)
            {
                Invers[i, i] = 1.0;
            }

            for (i = 0; i < Boyut; i++)
            {
                if (BasyergeDizi[i, i] == 0)
                {
                    return new double[0, 0];
                }
                // Normalise row i: divide its Invers entries, and the BasyergeDizi entries right
                // of the diagonal, by the pivot.
                for (alfa = 0; alfa < i + 1; alfa++)
                {
                    Invers[i, alfa] = Invers[i, alfa] / BasyergeDizi[i, i];
                }
                for (int j = i + 1; j < Boyut; j++)
                {
                    BasyergeDizi[i, j] = BasyergeDizi[i, j] / BasyergeDizi[i, i];
                }
                // Each step before the last clears column i from every other row k. It updates
                // only the columns right of i in BasyergeDizi and columns 0..i in Invers, then
                // stores an exact zero.
                if (i != BoyutSonBir)
                {
                    for (int k = 0; k < Boyut; k++)
                    {
                        if (i != k && BasyergeDizi[k, i] != 0)
                        {
                            for (int j = i + 1; j < Boyut; j++)
                            {
                                if (BasyergeDizi[i, j] != 0)
                                    BasyergeDizi[k, j] -= BasyergeDizi[i, j] * BasyergeDizi[k, i];
                            }
                            for (alfa = 0; alfa < i + 1; alfa++)
                            {
                                if (Invers[i, alfa] != 0)
                                    Invers[k, alfa] -= Invers[i, alfa] * BasyergeDizi[k, i];
                            }
                            BasyergeDizi[k, i] = 0;
                        }
                    }
                }
                else
                {
                    // At the last step only the rows above need clearing, and BasyergeDizi needs
                    // no further update, so only the Invers rows change, using the full last row.
                    for (int k = 0; k < BoyutSonBir; k++)
                    {
                        if (BasyergeDizi[k, BoyutSonBir] != 0)
                        {
                            for (int j = 0; j < Boyut; j++)
                            {
                                if (Invers[BoyutSonBir, j] != 0)
                                    Invers[k, j] -= Invers[BoyutSonBir, j] * BasyergeDizi[k, BoyutSonBir];
                            }
                        }
                    }
                }
            }

            return Invers;
        }


        /// <summary>
        /// Inverts a matrix taken to be symmetric. Forward elimination without row swaps reduces a
        /// copy to upper triangular U and applies the same row operations to result, which starts
        /// as the identity. Back substitution then solves U·X = result column by column. Finally
        /// the lower triangle is overwritten from the upper one, so the returned array is exactly
        /// symmetric. If a diagonal entry is zero when its step is reached, the method returns a
        /// 0×0 array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] InverseSim(double[,] Matrix)
        {
            int i;
            double[,] BasyergeDizi;
            BasyergeDizi = (double[,])Matrix.Clone();
            int n=BasyergeDizi.GetUpperBound(0)+1;
            double[,] result=new double[n,n];
            for (i = 0; i < n; i++)
            {
                result[i, i] = 1.0;
            }
            // Reused at each step to list the columns where row k is nonzero; entries past kk are
            // stale and never read.
            int[] iPivot1 = new int[n];
            
            for (int k = 0; k < n; k++)
			{
                // The diagonal is tested as already changed by earlier steps, so a pivot that
                // cancels to zero also ends the call.
                if (BasyergeDizi[k, k] == 0)
                {
                    return new double[0, 0];
                }
                // Column 0 is always listed, followed by every j ≥ 1 with a nonzero in row k; for
                // row k = [4, 0, 2] the list is {0, 2} and kk = 2.
                int kk = 0;
                iPivot1[kk] = 0;
                ++kk;
                for (int j = 1; j < n; j++)
                {
                    if (BasyergeDizi[k, j] != 0)
                    {
                        iPivot1[kk] = j;
                        ++kk;
                    }
                }
                // Symmetry lets the nonzero columns of row k also name the rows below k that need
                // clearing, because elimination keeps the trailing block symmetric. Each such row
                // m loses z = a[m,k]/a[k,k] times row k, touching only the listed columns, since
                // row k is zero outside them. In the {0, 2} example with k = 0, only row 2 is
                // updated.
                for (i = 0; i < kk; i++)
                {
                    if (iPivot1[i] > k)
                    {
                        int m = iPivot1[i];
                        double z = ((double)BasyergeDizi[m, k] / (double)BasyergeDizi[k, k]);
                        for (int j = 0; j < kk; j++)
                        {
                            int l = iPivot1[j];
                            BasyergeDizi[m, l] = (BasyergeDizi[m, l] - z * BasyergeDizi[k, l]);
                        }
                        // Row k of result has nonzeros only in columns 0..k so far, because it
                        // starts as e_k and has received only earlier rows; so the update stops at
                        // l = k.
                        for (int l = 0; l <= k; l++)
                        {
                            result[m, l] = (result[m, l] - z * result[k, l]);
                        }
                    }
                }
			}
            // Back substitution for each column j of result: the last row divides by U's last
            // pivot, then rows n−2 down to 0 subtract the already solved entries below them times
            // U[m,l] and divide by U[m,m].
            int SonBoyut = n - 1;
            for (int j = 0; j < n; j++)
            {
                result[SonBoyut, j] = result[SonBoyut, j] / BasyergeDizi[SonBoyut, SonBoyut];
                for (int m = n - 2; m >= 0; m--)
                {
                    double z = 0;
                    for (int l = m + 1; l < n; l++)
                    {
                        z += BasyergeDizi[m, l] * result[l, j];
                    }
                    result[m, j] = (result[m, j] - z) / BasyergeDizi[m, m];
                }
            }
            // Copy the upper triangle into the lower, replacing the lower values computed above.
            for (int j = 0; j < n; j++)
            {
                for (int m = j + 1; m < n; m++)
                {
                    result[m, j] = result[j, m];
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the m×n transpose of an n×m matrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double[,] Transpoze(double[,] Matrix)
		{
			int BoyutSol = Matrix.GetUpperBound(0) + 1;
			int BoyutSag = Matrix.GetUpperBound(1) + 1;
			double[,] Result = new double[BoyutSag, BoyutSol];
			for (int i = 0; i < BoyutSol; i++)
			{
				for (int j = 0; j < BoyutSag; j++)
				{
					Result[j, i] = Matrix[i, j];
				}
			}
			return Result;
		}


        /// <summary>
        /// Identity matrix of order Boyut; an order of 0 gives an empty array and a negative order
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] BirimMat(int Boyut)
        {
            double[,] Birim = new double[Boyut, Boyut];
            for (int i = 0; i < Boyut; i++)
            {
                Birim[i, i] = 1;
            }
            return Birim;
        }


        /// <summary>
        /// Triple product Mat1·Mat2·Mat3. Each entry sums (Mat1·Mat2)[i,k]·Mat3[k,j] over k, and
        /// the dot product of Mat1 row i with Mat2 column k is formed only where Mat3[k,j] is
        /// nonzero. The inner length is Mat2's row count and the k range is Mat3's row count. So
        /// Mat1 needs at least that many columns, and Mat2 at least as many columns as Mat3 has
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2(double[,] Mat1, double[,] Mat2, double[,] Mat3)
        {
            int Mat1Sat = Mat1.GetUpperBound(0) + 1;
            int Mat2Sat = Mat2.GetUpperBound(0) + 1;
            int Mat3Sat = Mat3.GetUpperBound(0) + 1;
            int Mat3Sut = Mat3.GetUpperBound(1) + 1;
            int i, j, k,l;
            double[,] BasyergeDizi = new double[Mat1Sat, Mat3Sut];
            for (i = 0; i < Mat1Sat; i++)
            {
                for (j = 0; j < Mat3Sut; j++)
                {
                    double Carpim;
                    double CarpimT = 0;
                    for (k = 0; k < Mat3Sat; k++)
                    {
                        if (Mat3[k, j] != 0)
                        {
                            double Carpim2 = 0;
                            for (l = 0; l < Mat2Sat; l++)
                            {
                                Carpim2 = Mat1[i, l] * Mat2[l, k] + Carpim2;
                            }
                            Carpim = Carpim2 * Mat3[k, j];
                            CarpimT = Carpim + CarpimT;
                        }
                    }
                    BasyergeDizi[i, j] = CarpimT;
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// Same product as the overload above, with the sizes supplied by the caller instead of
        /// read from the arrays, so only the leading blocks of larger arrays are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2(double[,] Mat1, double[,] Mat2, double[,] Mat3, int Mat1Sat, int Mat2Sat,int Mat3Sat,int Mat3Sut)
        {
            int i, j, k, l;
            double[,] BasyergeDizi = new double[Mat1Sat, Mat3Sut];
            for (i = 0; i < Mat1Sat; i++)
            {
                for (j = 0; j < Mat3Sut; j++)
                {
                    double Carpim;
                    double CarpimT = 0;
                    for (k = 0; k < Mat3Sat; k++)
                    {
                        if (Mat3[k, j] != 0)
                        {
                            double Carpim2 = 0;
                            for (l = 0; l < Mat2Sat; l++)
                            {
                                Carpim2 = Mat1[i, l] * Mat2[l, k] + Carpim2;
                            }
                            Carpim = Carpim2 * Mat3[k, j];
                            CarpimT = Carpim + CarpimT;
                        }
                    }
                    BasyergeDizi[i, j] = CarpimT;
                }
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// Computes Mat1ᵀ·Mat2·Mat1 for fixed 6×6 arrays: entry [i,j] is Σ_k (Σ_l
        /// Mat1[l,i]·Mat2[l,k])·Mat1[k,j], skipping any k where Mat1[k,j] is zero. Only the leading
        /// 6×6 block of a larger array is read; a smaller array throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2Tr66(double[,] Mat1, double[,] Mat2)
        {
            double Carpim;
            double Carpim2;
            double[,] BasyergeDizi = new double[6, 6];

            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    Carpim = 0;
                    for (int k = 0; k < 6; k++)
                    {
                        if (Mat1[k, j] != 0)
                        {
                            Carpim2 = 0;
                            for (int l = 0; l < 6; l++)
                            {
                                Carpim2 = Mat1[l, i] * Mat2[l, k] + Carpim2;
                                
                            }
                            Carpim = Carpim2 * Mat1[k, j] + Carpim;
                            
                        }
                    }
                    BasyergeDizi[i, j] = Carpim;
                }
            }
            return BasyergeDizi;
        }
        
        /// <summary>
        /// General form of the congruence product Aᵀ·B·A: Mat1 is r×c, Mat2 must be at least r×r,
        /// and the result is c×c. For Mat1 = [[1],[2]] and Mat2 = identity, the single entry is 1·1
        /// + 2·2 = 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2Tr(double[,] Mat1, double[,] Mat2)
        {
            int Mat1Sat = Mat1.GetUpperBound(0) + 1;
            int Mat1Sut = Mat1.GetUpperBound(1) + 1;
            double Carpim;
            double Carpim2;
            double[,] BasyergeDizi = new double[Mat1Sut, Mat1Sut];
            
            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    Carpim = 0;
                    for (int k = 0; k < Mat1Sat; k++)
                    {
                        if (Mat1[k, j] != 0)
                        {
                            Carpim2 = 0;
                            for (int l = 0; l < Mat1Sat; l++)
                            {
                                Carpim2 = Mat1[l, i] * Mat2[l, k] + Carpim2;
                            }
                            Carpim = Carpim2 * Mat1[k, j] + Carpim;
                        }
                    }
                    BasyergeDizi[i, j] = Carpim;
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// Computes Aᵀ·D·A with D = diag(DiaKare) in one pass: [i,j] = Σ_k
        /// A[k,i]·DiaKare[k]·A[k,j], skipping terms where either A entry is zero. DiaKare needs at
        /// least as many entries as A has rows. A = [[1,2],[3,0]] with DiaKare {2, 1} gives
        /// [[11,4],[4,8]].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2TrDiagonel(double[,] Matrix, double[] DiaKare)
        {
            int Mat1Sat = Matrix.GetLength(0);
            int Mat1Sut = Matrix.GetLength(1);
            double Carpim;
            double[,] BasyergeDizi = new double[Mat1Sut, Mat1Sut];

            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    Carpim = 0;
                    for (int k = 0; k < Mat1Sat; k++)
                    {
                        if (Matrix[k, i] != 0 && Matrix[k, j] != 0)
                        {
                            Carpim = Matrix[k, i] * DiaKare[k] * Matrix[k, j]+ Carpim;
                        }
                    }
                    BasyergeDizi[i, j] = Carpim;
                }
            }
            return BasyergeDizi;
        }
        


        /// <summary>
        /// Carpim2Tr with Mat1's row and column counts supplied by the caller, so the leading
        /// blocks of larger arrays can be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim2Tr(double[,] Mat1, double[,] Mat2, int Mat1Sat, int Mat1Sut)
        {
            double Carpim;
            double Carpim2;
            double[,] BasyergeDizi = new double[Mat1Sut, Mat1Sut];
            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    Carpim = 0;
                    for (int k = 0; k < Mat1Sat; k++)
                    {
                        if (Mat1[k, j] != 0)
                        {
                            Carpim2 = 0;
                            for (int l = 0; l < Mat1Sat; l++)
                            {
                                Carpim2 = Mat1[l, i] * Mat2[l, k] + Carpim2;
                            }
                            Carpim = Carpim2 * Mat1[k, j] + Carpim;
                        }
                    }
                    BasyergeDizi[i, j] = Carpim;
                }
            }
            return BasyergeDizi;
        }

        
        /// <summary>
        /// Solves a 3×3 system A·x = B by Cramer's rule, reading only column 0 of B and returning x
        /// as a 3×1 array. The three numerators are the expanded determinants with column 0, 1 or 2
        /// of A replaced by B. For example, A = diag(2, 4, 5) and B = (2, 8, 10) give deter = 40
        /// and x = (1, 2, 2). With deter = 0 the divisions follow IEEE double rules and give
        /// infinities or NaN rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] UcBilinmeyenliDenk(double[,] A, double[,] B)
        {
            double deter, X, Y, Z;
            double[,] BasyergeDizi=new double[3, 1];

            double A0_0 = A[0, 0];
            double B1_0 = B[1, 0];
            double A1_1 = A[1, 1];
            double A2_2 = A[2, 2];
            double A0_1 = A[0, 1];
            double B0_0 = B[0, 0];
            double A1_2 = A[1, 2];
            double A2_0 = A[2, 0];
            double A0_2 = A[0, 2];
            double A1_0 = A[1, 0];
            double A2_1 = A[2, 1];
            double B2_0 = B[2, 0];
            
            // Rule-of-Sarrus expansion of det(A).
            deter = A0_0 * A1_1 * A2_2 +
                       A0_1 * A1_2 * A2_0 +
                       A0_2 * A1_0 * A2_1 -
                       A0_2 * A1_1 * A2_0 -
                       A0_0 * A1_2 * A2_1 -
                       A0_1 * A1_0 * A2_2;
            
            X =  (  B0_0  * A1_1 * A2_2 +
                       A0_1 * A1_2 * B2_0 +
                       A0_2 * B1_0 * A2_1 -
                       A0_2 * A1_1 * B2_0 -
                       B0_0 * A1_2 * A2_1 -
                       A0_1 * B1_0 * A2_2   ) / deter;
           
            Y =  (  A0_0 *  B1_0 * A2_2 +
                         B0_0 * A1_2 * A2_0 +
                       A0_2 * A1_0 * B2_0 -
                       A0_2 * B1_0 * A2_0 -
                       A0_0 * A1_2 * B2_0 -
                       B0_0 * A1_0 * A2_2  ) / deter;
            
            Z = (   A0_0 * A1_1 * B2_0 +
                       A0_1 * B1_0 * A2_0 +
                         B0_0 * A1_0 * A2_1 -
                         B0_0 * A1_1 * A2_0 -
                       A0_0 * B1_0 * A2_1 -
                       A0_1 * A1_0 * B2_0 ) / deter;
            BasyergeDizi[0, 0] = X;
            BasyergeDizi[1, 0] = Y;
            BasyergeDizi[2, 0] = Z;
            return BasyergeDizi;
        }

        /// <summary>
        /// Standard product Matrix1·Matrix2 in i-j-k order: each nonzero Matrix1[i,j] adds its
        /// multiple of Matrix2 row j to result row i, so zero entries of Matrix1 cost nothing. The
        /// += accumulation relies on the new array starting at zero. Matrix2 needs at least as many
        /// rows as Matrix1 has columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim(double[,] Matrix1, double[,] Matrix2)
        {
            int Mat1Sat = Matrix1.GetLength(0);
            int Mat1Sut = Matrix1.GetLength(1);
            int Mat2Sut = Matrix2.GetLength(1);
            double[,] BasyergeDizi = new double[Mat1Sat, Mat2Sut];
            for (int i = 0; i < Mat1Sat; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    if (Matrix1[i, j] != 0)
                    {
                        for (int k = 0; k < Mat2Sut; k++)
                        {
                            BasyergeDizi[i, k] += Matrix1[i, j] * Matrix2[j, k];
                        }
                    }
                }
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// Matrix·vector product; Vector needs at least as many entries as Matrix has columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] Carpim(double[,] Matrix, double[] Vector)
        {
            int Mat1Sat = Matrix.GetLength(0);
            int Mat1Sut = Matrix.GetLength(1);
            double[] BasyergeDizi = new double[Mat1Sat];
            for (int i = 0; i < Mat1Sat; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    BasyergeDizi[i] += Matrix[i, j] * Vector[j];
                }
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// Returns a scaled copy of Vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] Carpim(double Scal, double[] Vector)
        {
            int Sat = Vector.Length;
            double[] BasyergeDizi = new double[Sat];
            for (int i = 0; i < Sat; i++)
            {
                BasyergeDizi[i] = Vector[i] * Scal;
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// diag(DiaKare)·Matrix: row i is scaled by DiaKare[i]. The row count comes from DiaKare,
        /// so Matrix needs at least that many rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimDiagonel(double[] DiaKare, double[,] Matrix)
        {
            int Sut1 = DiaKare.Length;
            int Sut2 = Matrix.GetLength(1);
            double[,] BasyergeDizi = new double[Sut1, Sut2];
            for (int i = 0; i < Sut1; i++)
            {
                
                for (int j = 0; j < Sut2; j++)
                {
                    BasyergeDizi[i, j] = (DiaKare[i] * Matrix[i, j])+BasyergeDizi[i,j];
                }
            }
            return BasyergeDizi;
        }




        /// <summary>
        /// Element-wise product of the two vectors, that is diag(DiaKare)·vector, with the length
        /// taken from DiaKare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] CarpimDiagonel(double[] DiaKare, double[] vector)
        {
            int lenDK = DiaKare.Length;
            double[] BasyergeDizi = new double[lenDK];
            for (int i = 0; i < lenDK; i++)
            {
                BasyergeDizi[i] = (DiaKare[i] * vector[i]) + BasyergeDizi[i];
            }
            return BasyergeDizi;
        }



        /// <summary>
        /// Matrix·diag(DiaKare): column j is scaled by DiaKare[j], and zero entries stay at the
        /// array's initial zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimDiagonel(double[,] Matrix, double[] DiaKare)
        {
            int Mat1Sat = Matrix.GetLength(0);
            int Mat1Sut = Matrix.GetLength(1);
            double[,] BasyergeDizi = new double[Mat1Sat, Mat1Sut];
            for (int i = 0; i < Mat1Sat; i++)
            {
                for (int j = 0; j < Mat1Sut; j++)
                {
                    if(Matrix[i,j]!=0)
                    BasyergeDizi[i, j] = (Matrix[i, j] * DiaKare[j]) + BasyergeDizi[i, j];
                }
            }
            return BasyergeDizi;
        }



        /// <summary>
        /// Plain Matrix1·Matrix2 in i-k-j order with no zero skipping; each entry is summed over
        /// Matrix1's columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimIlkel(double[,] Matrix1, double[,] Matrix2)
        {
            int Mat1Sat = Matrix1.GetUpperBound(0) + 1;
            int Mat1Sut = Matrix1.GetUpperBound(1) + 1;
            int Mat2Sut = Matrix2.GetUpperBound(1) + 1;
            double[,] BasyergeDizi = new double[Mat1Sat, Mat2Sut];
            for (int i = 0; i < Mat1Sat; i++)
            {
                for (int k = 0; k < Mat2Sut; k++)
                {
                    for (int j = 0; j < Mat1Sut; j++)
                    {
                        BasyergeDizi[i, k] += Matrix1[i, j] * Matrix2[j, k];

                    }
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// Same as above with the sizes supplied by the caller, so only the leading blocks are
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimIlkel(double[,] Matrix1, double[,] Matrix2, int Mat1Sat, int Mat1Sut, int Mat2Sut)
        {
            double[,] BasyergeDizi = new double[Mat1Sat, Mat2Sut];
            for (int i = 0; i < Mat1Sat; i++)
            {
                for (int k = 0; k < Mat2Sut; k++)
                {
                    for (int j = 0; j < Mat1Sut; j++)
                    {
                        BasyergeDizi[i, k] += Matrix1[i, j] * Matrix2[j, k];

                    }
                }
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// Returns Scal times each entry as a new array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim(double Scal, double[,] Matrix)
        {
            int Boyut = Matrix.GetUpperBound(0) + 1;
            int Boyut1 = Matrix.GetUpperBound(1) + 1;
            double[,] matrixResult = new double[Boyut, Boyut1];
            for (int i = 0; i < Boyut; i++)
            {
                for (int j = 0; j < Boyut1; j++)
                {
                    matrixResult[i, j] = Scal * Matrix[i, j];
                }
            }
            return matrixResult;
        }


        /// <summary>
        /// Same result as Carpim(Scal, Matrix), with the operands in the other order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Carpim(double[,] Matrix, double Scal)
        {
            int Boyut = Matrix.GetUpperBound(0) + 1;
            int Boyut1 = Matrix.GetUpperBound(1) + 1;
            double[,] matrixResult = new double[Boyut, Boyut1];
            for (int i = 0; i < Boyut; i++)
            {
                for (int j = 0; j < Boyut1; j++)
                {
                    matrixResult[i, j] = Scal * Matrix[i, j];
                }
            }
            return matrixResult;
        }


        /// <summary>
        /// Copies column SutNo into a new n×1 array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] SutunCikart(double[,] Matrix, int SutNo)
        {
            int Boyut = Matrix.GetUpperBound(0) + 1;
            double[,] matrixResult = new double[Boyut, 1];
            for (int i = 0; i < Boyut; i++)
            {
                matrixResult[i, 0] = Matrix[i, SutNo];
            }
            return matrixResult;
        }



        /// <summary>
        /// Copies row SatNo into a new 1×m array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] SatirCikart(double[,] Matrix, int SatNo)
        {
            int Boyut = Matrix.GetUpperBound(1) + 1;
            double[,] matrixResult = new double[1, Boyut];
            for (int i = 0; i < Boyut; i++)
            {
                matrixResult[0, i] = Matrix[SatNo, i];
            }
            return matrixResult;
        }



        /// <summary>
        /// Matrix1ᵀ·Matrix2 without building the transpose: each nonzero Matrix1[j,i] adds its
        /// multiple of Matrix2 row j to result row i. Matrix1 is Mat1Sat×Mat1Sut, Matrix2 is
        /// Mat1Sat×Mat2Sut, and the result is Mat1Sut×Mat2Sut, with the sizes taken from the
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimTr(double[,] Matrix1, double[,] Matrix2, int Mat1Sat, int Mat1Sut, int Mat2Sut)
        {
            double[,] BasyergeDizi = new double[Mat1Sut, Mat2Sut];
            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sat; j++)
                {
                    if (Matrix1[j, i] != 0)
                    {
                        for (int k = 0; k < Mat2Sut; k++)
                        {
                            BasyergeDizi[i, k] = Matrix1[j, i] * Matrix2[j, k] + BasyergeDizi[i, k] ;
                        }
                    }
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// Matrix1ᵀ·vector, with Matrix1 taken as Mat1Sat×Mat1Sut and zero entries skipped; Matrix1
        /// = [[1,2],[3,4]] with vector (1,1) gives (4, 6).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] CarpimTr(double[,] Matrix1, double[] Matrix2, int Mat1Sat, int Mat1Sut)
        {
            double[] BasyergeDizi = new double[Mat1Sut];
            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sat; j++)
                {
                    if (Matrix1[j, i] != 0)
                    {
                            BasyergeDizi[i] = Matrix1[j, i] * Matrix2[j] + BasyergeDizi[i];
                    }
                }
            }
            return BasyergeDizi;
        }

        /// <summary>
        /// CarpimTr with the sizes read from the arrays; Matrix2 needs at least as many rows as
        /// Matrix1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] CarpimTr(double[,] Matrix1, double[,] Matrix2)
        {
            int Mat1Sat = Matrix1.GetUpperBound(0) + 1;
            int Mat1Sut = Matrix1.GetUpperBound(1) + 1; 
            int Mat2Sut = Matrix2.GetUpperBound(1) + 1;
            double[,] BasyergeDizi = new double[Mat1Sut, Mat2Sut];
            for (int i = 0; i < Mat1Sut; i++)
            {
                for (int j = 0; j < Mat1Sat; j++)
                {
                    if (Matrix1[j, i] != 0)
                    {
                        for (int k = 0; k < Mat2Sut; k++)
                        {
                            BasyergeDizi[i, k] = Matrix1[j, i] * Matrix2[j, k] + BasyergeDizi[i, k];
                        }
                    }
                }
            }
            return BasyergeDizi;
        }


        /// <summary>
        /// Element-wise Matrix1 − Matrix2; the shape comes from Matrix1, so Matrix2 must be at
        /// least as large.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Cikartma(double[,] Matrix1, double[,] Matrix2)
        {
            int matrixSat = Matrix1.GetUpperBound(0) + 1;
            int matrixSut = Matrix1.GetUpperBound(1) + 1;
            double[,] BasyergeDizi = new double[matrixSat, matrixSut];
            for (int i = 0; i < matrixSat; i++)
            {
                for (int j = 0; j < matrixSut; j++)
                {
                    BasyergeDizi[i, j] = Matrix1[i, j] - Matrix2[i, j];
                }
            }
            return BasyergeDizi;
        }



        /// <summary>
        /// Element-wise Vec1 − Vec2, over the length of Vec1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] Cikartma(double[] Vec1, double[] Vec2)
        {
            int Boyut = Vec1.Length;
            double[] BasyergeDizi = new double[Boyut];
            for (int i = 0; i < Boyut; i++)
            {
                BasyergeDizi[i] = Vec1[i] - Vec2[i];
            }
            return BasyergeDizi;
        }



        /// <summary>
        /// Element-wise sum, with the shape taken from Matrix1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[,] Toplama(double[,] Matrix1, double[,] Matrix2)
        {
            int Boyut = Matrix1.GetUpperBound(0) + 1;
            int BoyutSut = Matrix1.GetUpperBound(1) + 1;
            double[,] Result = new double[Boyut, BoyutSut];
            for (int i = 0; i < Boyut; i++)
            {
                for (int j = 0; j < BoyutSut; j++)
                {
                    Result[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
            return Result;
        }


        /// <summary>
        /// Element-wise sum, with the length taken from vec1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] Toplama(double[] vec1, double[] vec2)
        {
            int Boyut = vec1.Length;
            double[] result = new double[Boyut];
            for (int i = 0; i < Boyut; i++)
            {
                result[i] = vec1[i] + vec2[i];
            }
            return result;
        }




        /// <summary>
        /// Adds eklenen into hedef in place; the length comes from hedef.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Ekle(double[] hedef, double[] eklenen)
        {
            for (int i = hedef.Length - 1; i >= 0; i--)
                hedef[i] += eklenen[i];
        }



        /// <summary>
        /// In-place element-wise addition into hedef, over hedef's shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Ekle(double[,] hedef, double[,] eklenen)
        {
            int sut = hedef.GetLength(1);
            for (int i = hedef.GetLength(0) - 1; i >= 0; i--)
                for (int j = 0; j < sut; j++)
                    hedef[i, j] += eklenen[i, j];
        }




        /// <summary>
        /// Reduces Kats alone: an empty 0×0 right-hand side makes SonUzun 0, so no Son rows are
        /// touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Indirgeme(double[,] Kats)
        {
            return Indirgeme(Kats, new double[0, 0] );
        }


        /// <summary>
        /// -1 selects elimination over every column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Indirgeme(double[,] Kats, double[,] Son)
        {
            return Indirgeme(Kats, Son, -1);
        }


        /// <summary>
        /// Gaussian forward elimination without row swaps, done in place on Kats, with each row
        /// operation repeated on the right-hand sides in Son. Rows are handled top to bottom, and
        /// row i loses multiples of rows j &lt; min(i, IndirSonPLUS1), which are already reduced.
        /// So only the first IndirSonPLUS1 columns are cleared below the diagonal. With Boyut 4 and
        /// IndirSonPLUS1 2, for example, rows 2 and 3 lose columns 0 and 1 and row 1 loses column
        /// 0. A pivot below IndirgemeHatasi returns false, with the arrays already partly changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Indirgeme(double[,] Kats, double[,] Son, int IndirSonPLUS1)
        {
            int Boyut = Kats.GetLength(0);
            int SonUzun = Son.GetLength(1);
            // A negative count, or one beyond the size, means all columns.
            if (IndirSonPLUS1 < 0 || IndirSonPLUS1 > Boyut)
                IndirSonPLUS1 = Boyut;
            double Carpan;
            for (int i = 1; i < Boyut; i++)
            {
                int sinir = (i < IndirSonPLUS1 ? i : IndirSonPLUS1);
                for (int j = 0; j < sinir; j++)
                {
                    // The pivot is tested for every j in range, even when Kats[i,j] is already
                    // zero.
                    if (Math.Abs(Kats[j, j]) < IndirgemeHatasi)
                        return false;

                    if (Kats[i, j] != 0)
                    {
                        // Carpan is taken before row i changes. The k loop includes k = j, which
                        // brings Kats[i,j] to about zero. Zero entries of row j and of Son row j
                        // are skipped because they would change nothing.
                        Carpan = Kats[i, j] / Kats[j, j];
                        for (int k = 0; k < Boyut; k++)
                        {
                            if (Kats[j, k] != 0)
                                Kats[i, k] -= Kats[j, k] * Carpan;
                        }
                        for (int l = 0; l < SonUzun; l++)
                        {
                            if (Son[j, l] != 0)
                                Son[i, l] -= Son[j, l] * Carpan;
                        }
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// For each row except the last, finds the smallest |Kats[i,i] / Kats[i,j]| over the
        /// nonzero entries right of the diagonal. It then returns {largest of these, smallest of
        /// these, largest/smallest}. A row with no nonzero to its right contributes
        /// Double.MaxValue. Row [4, 2, −8] gives min(2, 0.5) = 0.5. For a 1×1 matrix no row is
        /// examined, and the result is {0, Double.MaxValue, 0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] MatrisStabilite(double[,] Kats)
        {
            double MinStabilite, Stabilite;
            double Max = 0;
            double Min = Double.MaxValue;
            int BoyutSonBir = Kats.GetUpperBound(0);
            int Boyut = BoyutSonBir + 1;
            for (int i = 0; i < BoyutSonBir; i++)
            {
                MinStabilite = Double.MaxValue;
                for (int j = i + 1; j < Boyut; j++)
                {
                    if (Kats[i, j] != 0)
                    {
                        Stabilite = Math.Abs(Kats[i, i] / Kats[i, j]);
                        if (Stabilite < MinStabilite)
                            MinStabilite = Stabilite;
                    }
                }
                if (MinStabilite > Max)
                    Max = MinStabilite;
                if (MinStabilite < Min)
                    Min = MinStabilite;
            }
            // If every examined row lacks nonzeros to its right, Max and Min are both
            // Double.MaxValue and this ratio is 1.
            double LokalStabilite = (Max / Min);
            double[] S3 = new double[3] { Max, Min, LokalStabilite };
            return S3;
        }



        /// <summary>
        /// Back substitution for the first IndirSonPLUS1 unknowns of an upper-triangular system,
        /// written into Yerd in place for each column of Yuk; Kats below the diagonal is never
        /// read. The sum for row l runs over every column right of it up to Boyut. So Yerd rows at
        /// or past IndirSonPLUS1 are read as the caller left them and act as known values.
        /// IndirSonPLUS1 of 0 returns at once with Yerd unchanged; negative or oversized values
        /// mean all rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IndirgemeCozum(double[,] Kats, double[,] Yuk, int IndirSonPLUS1, ref double[,] Yerd)
        {
            if (IndirSonPLUS1 == 0)
                return true;
            int Boyut = Kats.GetLength(0);
            int YerdUzun = Yuk.GetLength(1);
            int i, j;
            if (IndirSonPLUS1 < 0 || IndirSonPLUS1 > Boyut)
                IndirSonPLUS1 = Boyut;
            // Pivots and zeroing are interleaved row by row, so if a later pivot fails, the
            // earlier rows of Yerd have already been set to zero.
            for (i = 0; i < IndirSonPLUS1; i++)
            {
                if (Math.Abs(Kats[i, i]) < IndirgemeHatasi)
                    return false;

                for (j = 0; j < YerdUzun; j++)
                {
                    Yerd[i, j] = 0;
                }
            }
            int SonBoyut = IndirSonPLUS1 - 1;
            for (j = 0; j < YerdUzun; j++)
            {
                // From the last reduced row upward: Yerd[l,j] = (Yuk[l,j] − Σ_{len>l}
                // Kats[l,len]·Yerd[len,j]) / Kats[l,l]. For example, Kats = [[2,1],[0,4]] and Yuk
                // = (4, 8), with all rows solved, give Yerd = (1, 2).
                for (int l = SonBoyut; l > -1; l--)
                {
                    double sum = 0;
                    for (int len = l + 1; len < Boyut; len++)
                    {
                        sum += Yerd[len, j] * Kats[l, len];
                    }
                    Yerd[l, j] = (Yuk[l, j] - sum) / Kats[l, l];
                }
            }

            return true;
        }

        /// <summary>
        /// Makes a square matrix symmetric in place by copying one triangle over the other: true
        /// copies the upper triangle down (Matrix[j,i] = Matrix[i,j] for j &gt; i), and false
        /// copies the lower triangle up. The diagonal is kept, and the size comes from the row
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimetriDoldur(double[,] Matrix,bool UsttenAltaKopyala)
        {
            int Sat = Matrix.GetUpperBound(0) + 1;
            if (UsttenAltaKopyala)
            {
                for (int i = 0; i < Sat; i++)
                {
                    for (int j = i + 1; j < Sat; j++)
                    {
                        Matrix[j, i] = Matrix[i, j];
                    }
                }
            }
            else
            {
                for (int i = 0; i < Sat; i++)
                {
                    for (int j = i + 1; j < Sat; j++)
                    {
                        Matrix[i, j] = Matrix[j, i];
                    }
                }
            }
        }
	}
}

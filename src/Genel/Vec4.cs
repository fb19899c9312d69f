/*
 * Holds four-component homogeneous coordinates, where Vec3.ToDirectionVec4 builds directions with
 * W set to 0. Arithmetic is componentwise including W, and DivideByW brings a vector with nonzero
 * W back to W = 1.
 */
using System;

namespace Genel
{
    [Serializable]
    public struct Vec4
    {
        public double X, Y, Z, W;
        public Vec4(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
        public Vec4(Vec3 vec, double w)
        {
            X = vec.X;
            Y = vec.Y;
            Z = vec.Z;
            W = w;
        }
        /// <summary>
        /// Read-only; 0 to 3 select X, Y, Z and W, and any other index throws ArgumentException.
        /// </summary>
        public double this[int x0_y1_z2_w3]
        {
            get
            {
                switch (x0_y1_z2_w3)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    case 3: return W;
                    default: throw new ArgumentException();
                }
            }
        }
        /// <summary>
        /// Returns false and leaves the vector unchanged when W is 0; otherwise (2,4,6,2) becomes
        /// (1,2,3,1).
        /// </summary>
        internal bool DivideByW()
        {
            if (W == 0) { return false; }
            X /= W;
            Y /= W;
            Z /= W;
            W = 1;
            return true;
        }
        /// <summary>
        /// W is summed too, so adding two points with W 1 gives W 2, and DivideByW then yields
        /// their midpoint: (0,0,0,1) + (2,4,6,1) gives (2,4,6,2), then (1,2,3,1).
        /// </summary>
        public static Vec4 operator +(Vec4 vector, Vec4 vectorB)
        {

            return new Vec4(vector.X + vectorB.X, vector.Y + vectorB.Y, vector.Z + vectorB.Z, vector.W + vectorB.W);
        }
        /// <summary>
        /// W is scaled as well, so for a nonzero scalar and nonzero W, DivideByW after scaling
        /// returns the same point as before.
        /// </summary>
        public static Vec4 operator *(Vec4 vector, double scalar)
        {
            return new Vec4(vector.X * scalar, vector.Y * scalar, vector.Z * scalar, vector.W * scalar);
        }
        public static Vec4 operator *(double scalar, Vec4 vector)
        {
            return new Vec4(vector.X * scalar, vector.Y * scalar, vector.Z * scalar, vector.W * scalar);
        }
        public static Vec4 operator /(Vec4 vector, double scalar)
        {
            return new Vec4(vector.X / scalar, vector.Y / scalar, vector.Z / scalar, vector.W / scalar);
        }
        public float Xf { get { return (float)X; } }
        public float Yf { get { return (float)Y; } }
        public float Zf { get { return (float)Z; } }
        public float Wf { get { return (float)W; } }
        public string Xs { get { return X.ToString(); } }
        public string Ys { get { return Y.ToString(); } }
        public string Zs { get { return Z.ToString(); } }
        public string Ws { get { return W.ToString(); } }
        public string Xfs { get { return Xf.ToString(); } }
        public string Yfs { get { return Yf.ToString(); } }
        public string Zfs { get { return Zf.ToString(); } }
        public string Wfs { get { return Wf.ToString(); } }
        /// <summary>
        /// Unlike Vec3.ToString, this formats the float-converted components, so precision beyond
        /// float is not shown.
        /// </summary>
        public override string ToString()
        {
            return Xf.ToString() + " / " + Yf.ToString() + " / " + Zf.ToString() + " / " + Wf.ToString();
        }
    }
}

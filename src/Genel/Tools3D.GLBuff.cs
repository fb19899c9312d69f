using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using System;
using System.Runtime.CompilerServices;

namespace Genel
{
    public static partial class Tools3D
    {
        public partial class GLBuff4
        {
            public Vec3 V1, V2, V3, V4;

            public Color Renk { get; set; }
            public GLBuffFlags Flags { get; set; }
            public float LineWidth { get; set; } = 1;

            public Vec3[] Points
            {
                get { return new Vec3[] { V1, V2, V3, V4 }; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(Vec3 V1, Vec3 V2, Vec3 V3, Vec3 V4)
            {
                this.V1 = V1;
                this.V2 = V2;
                this.V3 = V3;
                this.V4 = V4;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(Vec3 V1, Vec3 V2, Vec3 V3, Vec3 V4, Color Renk)
                : this(V1, V2, V3, V4)
            {
                this.Renk = Renk;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(double v1_X, double v1_Y, double v1_Z, double v2_X, double v2_Y, double v2_Z, double v3_X, double v3_Y, double v3_Z, double v4_X, double v4_Y, double v4_Z)
            {
                V1 = new Vec3(v1_X, v1_Y, v1_Z);
                V2 = new Vec3(v2_X, v2_Y, v2_Z);
                V3 = new Vec3(v3_X, v3_Y, v3_Z);
                V4 = new Vec3(v4_X, v4_Y, v4_Z);
            }
        }

        /// <summary>Triangle.</summary>
        [Serializable]
        public class GLBuff3 : GLBuff
        {
            public Vec3 V1, V2, V3;

            public Color Renk { get; set; }
            public GLBuffFlags Flags { get; set; }
            public float LineWidth { get; set; } = 1;

            public Vec3[] Points
            {
                get { return new Vec3[] { V1, V2, V3 }; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff3(Vec3 V1, Vec3 V2, Vec3 V3)
            {
                this.V1 = V1;
                this.V2 = V2;
                this.V3 = V3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff3(Vec3 V1, Vec3 V2, Vec3 V3, Color Renk)
                : this(V1, V2, V3)
            {
                this.Renk = Renk;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff3(double v1_X, double v1_Y, double v1_Z, double v2_X, double v2_Y, double v2_Z, double v3_X, double v3_Y, double v3_Z)
            {
                V1 = new Vec3(v1_X, v1_Y, v1_Z);
                V2 = new Vec3(v2_X, v2_Y, v2_Z);
                V3 = new Vec3(v3_X, v3_Y, v3_Z);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Color LightCol(Color Seed, GLProperties GLProp)
            {
                return GLProp.v.LightCol(Seed, GLProp.v.LightMultip(V1, V2, V3));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GLColor3(GLProperties GLProp)
            {
                GL.Color3(LightCol(Renk, GLProp));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GLColor3(Color Seed, GLProperties GLProp)
            {
                GL.Color3(LightCol(Seed, GLProp));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ToGraphics(GLProperties GLProp)
            {
                if ((Flags & GLBuffFlags.NoLight) == 0)
                    GLColor3(GLProp);
                else
                    GL.Color3(Renk);
                if ((Flags & GLBuffFlags.WireFrame) == 0)
                {
                    GL.Begin(BeginMode.Triangles);
                    CallGLVertex();
                    GL.End();
                }
                if ((Flags & (GLBuffFlags.WireFrame | GLBuffFlags.Bordered)) != 0)
                {
                    GL.Color3(Color.Black);
                    GL.LineWidth(LineWidth);
                    GL.DepthRange(-0.001, 0.999);
                    GL.Begin(BeginMode.LineLoop);
                    CallGLVertex();
                    GL.End();
                    GL.DepthRange(0, 1);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertex()
            {
                V1.CallGLVert();
                V2.CallGLVert();
                V3.CallGLVert();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertexWireFrame()
            {
                V1.CallGLVert();
                V2.CallGLVert();
                V2.CallGLVert();
                V3.CallGLVert();
                V3.CallGLVert();
                V1.CallGLVert();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff3 Copy(Vec3 Delta, bool TersCevir)
            {
                if (TersCevir == false)
                    return new GLBuff3(V1 + Delta, V2 + Delta, V3 + Delta, Renk);
                else
                    return new GLBuff3(V3 + Delta, V2 + Delta, V1 + Delta, Renk);
            }
        }

        /// <summary>Line segment.</summary>
        [Serializable]
        public class GLBuff2 : GLBuff
        {
            public Vec3 V1, V2;

            public Color Renk { get; set; }
            public GLBuffFlags Flags { get; set; }
            public float LineWidth { get; set; } = 1;

            public Vec3[] Points
            {
                get { return new Vec3[] { V1, V2 }; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff2(Vec3 V1, Vec3 V2, Color Renk, float LineWidth)
            {
                this.V1 = V1;
                this.V2 = V2;
                this.Renk = Renk;
                this.LineWidth = LineWidth;
            }

            /// <summary>Segments joining the points one after the other (and the last to the first when Closed).</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static List<GLBuff2> Polyline(bool Closed, Color Renk, float LineWidth, Vec3[] Points)
            {
                List<GLBuff2> rt = new List<GLBuff2>(Points.Length);
                for (int i = 1; i < Points.Length; i++)
                    rt.Add(new GLBuff2(Points[i - 1], Points[i], Renk, LineWidth));
                if (Closed && Points.Length > 2)
                    rt.Add(new GLBuff2(Points[Points.Length - 1], Points[0], Renk, LineWidth));
                return rt;
            }

            /// <summary>Lines have no face: the colour is the seed.</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Color LightCol(Color Seed, GLProperties GLProp)
            {
                return Seed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GLColor3(GLProperties GLProp)
            {
                GL.Color3(Renk);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void GLColor3(Color Seed, GLProperties GLProp)
            {
                GL.Color3(Seed);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ToGraphics(GLProperties GLProp)
            {
                GL.Color3(Renk);
                GL.LineWidth(LineWidth);
                GL.Begin(BeginMode.Lines);
                CallGLVertex();
                GL.End();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertex()
            {
                V1.CallGLVert();
                V2.CallGLVert();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertexWireFrame()
            {
                V1.CallGLVert();
                V2.CallGLVert();
            }
        }
    }
}

/*
 * Defines drawable OpenGL primitives (a four-corner quad and an n-vertex polygon), a shape whose
 * vertices each carry a colour, an axis-aligned bounding box that grows point by point, a
 * single-colour stress fan and a circular doubly linked polygon node. The two buffer classes draw
 * the same way in ToGraphics. They pick a colour, either shaded by GLProperties from the first
 * three vertices or the raw Renk. They then fill the shape unless WireFrame is set. If flag bit 1
 * or 2 is set, they draw a black outline on top. The CallGLVertex helpers only emit vertices, so
 * the caller must wrap them in GL.Begin/GL.End with a matching primitive. WorkVolume starts with
 * inverted corners, so the first added point becomes both its minimum and maximum.
 */
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using System.Linq;
using OpenTK;
using System;
using System.Runtime.CompilerServices;
using DG = System.Drawing.Graphics;


namespace Genel
{
    public static partial class Tools3D
    {
        #region GLBuff Classes

        public partial class GLBuff4 : GLBuff
        {
            #region Initials

            /// <summary>
            /// Sets all four corners and the colour; Flags is not assigned here and keeps whatever
            /// value it already has.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(double v1_X, double v1_Y, double v1_Z, double v2_X, double v2_Y, double v2_Z, double v3_X, double v3_Y, double v3_Z, double v4_X, double v4_Y, double v4_Z, Color Renk)
            {
                V1 = new Vec3(v1_X, v1_Y, v1_Z);
                V2 = new Vec3(v2_X, v2_Y, v2_Z);
                V3 = new Vec3(v3_X, v3_Y, v3_Z);
                V4 = new Vec3(v4_X, v4_Y, v4_Z);
                this.Renk = Renk;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(double v1_X, double v1_Y, double v1_Z, double v2_X, double v2_Y, double v2_Z, double v3_X, double v3_Y, double v3_Z, double v4_X, double v4_Y, double v4_Z, Color Renk, GLBuffFlags Flags)
            {
                V1 = new Vec3(v1_X, v1_Y, v1_Z);
                V2 = new Vec3(v2_X, v2_Y, v2_Z);
                V3 = new Vec3(v3_X, v3_Y, v3_Z);
                V4 = new Vec3(v4_X, v4_Y, v4_Z);
                this.Renk = Renk;
                this.Flags = Flags;
            }
            /// <summary>
            /// Flat variant: every corner gets Z = 0 and no colour is assigned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(double v1_X, double v1_Y, double v2_X, double v2_Y, double v3_X, double v3_Y, double v4_X, double v4_Y)
            {
                V1 = new Vec3(v1_X, v1_Y, 0);
                V2 = new Vec3(v2_X, v2_Y, 0);
                V3 = new Vec3(v3_X, v3_Y, 0);
                V4 = new Vec3(v4_X, v4_Y, 0);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4(double v1_X, double v1_Y, double v2_X, double v2_Y, double v3_X, double v3_Y, double v4_X, double v4_Y, Color Renk)
            {
                V1 = new Vec3(v1_X, v1_Y, 0);
                V2 = new Vec3(v2_X, v2_Y, 0);
                V3 = new Vec3(v3_X, v3_Y, 0);
                V4 = new Vec3(v4_X, v4_Y, 0);
                this.Renk = Renk;
            }

            #endregion
            #region Renk

            /// <summary>
            /// The lighting factor is taken from V1, V2 and V3 only, so V4 has no effect on the
            /// shade; a non-planar quad is lit as if it lay in the plane of its first three
            /// corners.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Color LightCol(Color Seed, GLProperties GLProp)
            {
                return GLProp.v.LightCol(Seed, GLProp.v.LightMultip(V1, V2, V3));
            }

            /// <summary>
            /// GL.Color3 sets the current colour, which applies to every vertex emitted after it,
            /// so this must run before GL.Begin.
            /// </summary>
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

            #endregion
            #region Grafik
            /// <summary>
            /// Colour is chosen first, then the fill, then the outline, because each GL.Color3
            /// affects only vertices sent after it. The fill uses LineWidth even though quads are
            /// filled; the width set there also stays in effect for the outline loop.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ToGraphics(GLProperties GLProp)
            {
                if ((Flags & GLBuffFlags.NoLight) == 0)
                    GLColor3(GLProp);
                else
                    GL.Color3(Renk);
                if ((Flags & GLBuffFlags.WireFrame) == 0)
                {
                    GL.LineWidth(LineWidth);
                    GL.Begin(BeginMode.Quads);
                    V1.CallGLVert();
                    V2.CallGLVert();
                    V3.CallGLVert();
                    V4.CallGLVert();
                    GL.End();
                }

                // Tests raw bits 1 and 2 of Flags rather than named members; the outline is drawn
                // whether or not the fill was skipped.
                if (((int)Flags & 1) > 0 || ((int)Flags & 2) > 0)
                {
                    GL.Color3(System.Drawing.Color.Black);
                    // Moves the outline's window depth slightly toward the viewer so it passes the
                    // depth test against the coplanar fill; the range is restored right after so
                    // later geometry is not shifted.
                    GL.DepthRange(-0.001, 0.999);
                    GL.Begin(BeginMode.LineLoop);
                    V1.CallGLVert();
                    V2.CallGLVert();
                    V3.CallGLVert();
                    V4.CallGLVert();
                    GL.End();
                    GL.DepthRange(0, 1);
                }


            }
            /// <summary>
            /// Emits the four corners with no Begin/End of its own; the caller must already be
            /// inside a Quads (or other four-vertex) batch.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertex()
            {
                V1.CallGLVert();
                V2.CallGLVert();
                V3.CallGLVert();
                V4.CallGLVert();
            }

            /// <summary>
            /// Emits each edge as a vertex pair: V1V2, V2V3, V3V4, V4V1. That gives 8 vertices,
            /// which form 4 segments under BeginMode.Lines.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertexWireFrame()
            {
                V1.CallGLVert();
                V2.CallGLVert(); 
                V2.CallGLVert();
                V3.CallGLVert();
                V3.CallGLVert();
                V4.CallGLVert();
                V4.CallGLVert();
                V1.CallGLVert();
            }
            #endregion

            #region Functions

            /// <summary>
            /// Swapping V1 with V4 and V2 with V3 turns the order V1,V2,V3,V4 into V4,V3,V2,V1.
            /// This reverses the winding, so Normal changes sign and the front and back faces trade
            /// places.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void TersCevir()
            {
               MyM.swap(ref V1 ,ref V4 );
               MyM.swap(ref V2 ,ref V3 );
            }
            /// <summary>
            /// Built from the two edges leaving V1 (V2-V1 and V3-V1), so V4 plays no part; nothing
            /// here scales the result to unit length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec3 Normal()
            {
                return  Vec3.CrsPro( V2-V1,V3-V1 );
            }

            /// <summary>
            /// Returns a new quad shifted by Delta, leaving this one untouched; with TersCevir true
            /// the corners are reversed exactly as the TersCevir method does. Only the vertices are
            /// passed on, not Renk or Flags.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuff4 Copy(Vec3 Delta, bool TersCevir)
            {
                if (TersCevir==false)
                    return new GLBuff4(V1 + Delta, V2 + Delta, V3 + Delta, V4 + Delta );
                else
                    return new GLBuff4(V4 + Delta, V3 + Delta, V2 + Delta, V1 + Delta );

            }

            /// <summary>
            /// Shifts this quad in place, unlike Copy, which builds a new one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Move(Vec3 Delta)
            {
                V1 += Delta;
                V2 += Delta;
                V3 += Delta;
                V4 += Delta;
            }

            #endregion
        }

        [Serializable]
        public class GLBuffN : GLBuff
        {
            /// <summary>
            /// Public and possibly shared with the caller that supplied it; its order is the
            /// drawing order of the outline.
            /// </summary>
            public List<Vec3> Vecs;
            GLBuffFlags mFlags;
            Color mRenk;
            float lw;
            public GLBuffFlags Flags
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mFlags; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mFlags = value; }
            }
            public Color Renk
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mRenk; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mRenk = value; }
            }

            /// <summary>
            /// ToArray copies on every read, so edits to the returned array do not reach Vecs, and
            /// each call allocates.
            /// </summary>
            public Vec3[] Points
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Vecs.ToArray(); }
            }

            public float LineWidth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return lw; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { lw = value; }
            }

            #region Generator
            /// <summary>
            /// Keeps the caller's list itself, not a copy, so later changes on either side are
            /// shared; a null list is stored as is.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffN(List<Vec3> Vecs)
            {
                this.Vecs = new List<Vec3>();
                this.Vecs = Vecs;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffN(List<Vec3> Vecs, Color Renk)
            {
                this.Vecs = new List<Vec3>();
                this.Vecs = Vecs;
                this.Renk = Renk;
            }
            /// <summary>
            /// Starts with an empty list; vertices are expected to be added to Vecs afterwards.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffN(Color Renk)
            {
                Vecs = new List<Vec3>();
                this.Renk = Renk;
            }

            #endregion
            #region Draw
            /// <summary>
            /// With fewer than three vertices no plane can be formed, so black is returned instead
            /// of a shaded colour; otherwise only Vecs[0..2] decide the shade.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Color LightCol(Color Seed, GLProperties GLProp)
            {
                if (Vecs.Count < 3)
                {
                    return System.Drawing.Color.Black;
                }
                return GLProp.v.LightCol(Seed, GLProp.v.LightMultip(Vecs[0], Vecs[1], Vecs[2]));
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

            /// <summary>
            /// Same colour, fill and outline order as the quad, but filled with BeginMode.Polygon,
            /// which expects a convex planar outline.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ToGraphics(GLProperties GLProp)
            {
                if ((Flags & GLBuffFlags.NoLight) == 0)
                    GLColor3(GLProp);
                else
                    GL.Color3(Renk);
                if ((Flags & GLBuffFlags.WireFrame) == 0)
                {
                    GL.LineWidth(LineWidth);
                    GL.Begin(BeginMode.Polygon);

                    foreach (Vec3 vec in Vecs)
                    {
                        vec.CallGLVert();
                    }
          
                    GL.End();
                }

                // Raw bits 1 and 2 again decide the black outline; the depth range is nudged
                // toward the viewer and then reset to 0..1 so later drawing is unaffected.
                if (((int)Flags & 1) > 0 || ((int)Flags & 2) > 0)
                {
                    GL.Color3(System.Drawing.Color.Black);
                    GL.DepthRange(-0.001, 0.999);
                    GL.Begin(BeginMode.LineLoop);
                    foreach (Vec3 vec in Vecs)
                    {
                        vec.CallGLVert();
                    }
                    GL.End();
                    GL.DepthRange(0, 1);
                }


            }
            /// <summary>
            /// Raw vertex emission; the caller supplies Begin/End and the primitive type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertex()
            {
                foreach (Vec3 vec in Vecs)
                {
                    vec.CallGLVert();
                }
            }

            /// <summary>
            /// Turns the ring of vertices into line pairs for BeginMode.Lines. With vertices A,B,C
            /// it emits A,B,B,C,C,A, which gives the segments AB, BC and CA. A single vertex gives
            /// the degenerate pair A,A, and an empty list emits nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVertexWireFrame()
            {
                if (Vecs.Count == 0) return;

                Vecs[0].CallGLVert();


                // i is fixed at the last index; each inner vertex is sent twice so that it ends
                // one segment and starts the next.
                for (int i = Vecs.Count - 1, j = 1; j <= i; j++)
                {
                    Vecs[j].CallGLVert();
                    Vecs[j].CallGLVert();
                }
                Vecs[0].CallGLVert();
            }

            #endregion

        }

        #endregion

        #region GLRefShape Classes

        /// <summary>
        /// A shape made of coloured vertices; each vertex sets its own colour just before it is
        /// emitted, so one shape can carry several colours.
        /// </summary>
        [Serializable]
        public class GLBuffRefShape
        {
            public List<ColorVector> Edges;

            #region Color Vector Class
            [Serializable]
            public class ColorVector
            {
                public Vec3 vec;
                public Color Col;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ColorVector(Vec3 vec, Color Col)
                {
                    this.vec = vec; this.Col = Col;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void CallGLVert()
                {
                    // The colour must precede the vertex, because GL applies the current colour to
                    // the vertex that follows.
                    GL.Color3(Col);
                    vec.CallGLVert();
                }
            }
            #endregion

            #region Initials

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffRefShape()
            {
                // Empty shape; Edges can be filled later.
                Edges = new List<ColorVector>();
            }

            /// <summary>
            /// The three-point constructors give a triangle when drawn inside a Triangles batch.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffRefShape(ColorVector p1, ColorVector p2, ColorVector p3)
            {
                Edges = new List<ColorVector>();
                Edges.Add(p1); Edges.Add(p2); Edges.Add(p3);

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GLBuffRefShape(Vec3 vec1, Color Col1, Vec3 vec2, Color Col2, Vec3 vec3, Color Col3)
            {
                Edges = new List<ColorVector>();
                Edges.Add(new ColorVector(vec1, Col1));
                Edges.Add(new ColorVector(vec2, Col2));
                Edges.Add(new ColorVector(vec3, Col3));
            }
            #endregion
            #region Methods

            /// <summary>
            /// Emits every entry in list order with no Begin/End, so the caller chooses the
            /// primitive.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CallGLVert()
            {
                foreach (var a in Edges)
                {
                    a.CallGLVert();
                }
            }
            #endregion
        }



        #endregion


        #region Work Volume

        /// <summary>
        /// Axis-aligned bounding box: WrkVol[0] holds the minimum corner and WrkVol[1] the maximum.
        /// </summary>
        public class WorkVolume
        {
            Vec3[] WrkVol;

            #region Initials
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkVolume()
            {
                // Inverted sentinels make the first Add set both corners to that point, because
                // any real coordinate is below MaxValue and above MinValue.
                WrkVol = new Vec3[]{new Vec3(double.MaxValue,double.MaxValue ,double.MaxValue),
                                    new Vec3(double.MinValue,double.MinValue ,double.MinValue)};
            }

            /// <summary>
            /// A zero-size box at v; later Add calls grow it from there.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkVolume(Vec3 v)
            {
                WrkVol = new Vec3[]{new Vec3(double.MaxValue,double.MaxValue ,double.MaxValue),
                                    new Vec3(double.MinValue,double.MinValue ,double.MinValue)};
                WrkVol = new Vec3[] { v, v };
            }
            /// <summary>
            /// An empty list leaves the inverted sentinels, so IsSeted stays false. Otherwise the
            /// first point of the first buffer must exist, because Points[0] is read before any
            /// loop. That point seeds both corners, and then every point of every buffer is added.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WorkVolume(List<GLBuff> buffall)
            {
                WrkVol = new Vec3[]{new Vec3(double.MaxValue,double.MaxValue ,double.MaxValue),
                                    new Vec3(double.MinValue,double.MinValue ,double.MinValue)};

                if (buffall.Count == 0)
                {
                    return;
                }
                WrkVol = new Vec3[2] { buffall[0].Points[0], buffall[0].Points[0] };
                foreach (var buff in buffall)
                {
                    foreach (var v in buff.Points)
                        this.Add(v);
                }

            }
            #endregion

            #region Properties

            public Vec3 VolStart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return WrkVol[0]; }
            }

            public Vec3 VolEnd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return WrkVol[1]; }
            }

            /// <summary>
            /// Returns a fresh two-element array on each call, so callers cannot replace the stored
            /// corners through it.
            /// </summary>
            public Vec3[] WrkVlm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return new Vec3[] { WrkVol[0], WrkVol[1] }; }
            }


            #endregion

            #region Adder

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(double X, double Y, double Z)
            {
                this.Add(new Vec3(X, Y, Z));
            }

            /// <summary>
            /// Places 2D points in the Z = 0 plane, so Z stays within the box whenever it already
            /// spans 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(double X, double Y)
            {
                this.Add(new Vec3(X, Y, 0));
            }

            /// <summary>
            /// Widens each PointF to double and adds it at Z = 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(PointF[] pntf)
            {
                foreach (PointF p in pntf)
                {
                    this.Add((double)p.X, (double)p.Y);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(List<GLBuff2> Buff)
            {
                foreach (GLBuff2 b in Buff)
                {
                    this.Add(b);
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(List<GLBuff3> Buff)
            {
                foreach (GLBuff3 b in Buff)
                {
                    this.Add(b);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(List<GLBuff4> Buff)
            {
                foreach (GLBuff4 b in Buff)
                {
                    this.Add(b);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(GLBuff2 Buff)
            {
                this.Add(Buff.V1);
                this.Add(Buff.V2);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(GLBuff3 Buff)
            {
                this.Add(Buff.V1);
                this.Add(Buff.V2);
                this.Add(Buff.V3);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(GLBuff4 Buff)
            {
                this.Add(Buff.V1);
                this.Add(Buff.V2);
                this.Add(Buff.V3);
                this.Add(Buff.V4);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(IList<Vec3> vs)
            {


                foreach (Vec3 v in vs)
                {
                    Add(v);
                }
            }

            /// <summary>
            /// Each axis is widened on its own. For example, adding (2,-1,0.5) to the box
            /// (0,0,0)-(1,1,1) gives (0,-1,0)-(2,1,1). A point already inside changes nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(Vec3 v)
            {
                if (WrkVol[0].X > v.X) WrkVol[0].X = v.X;
                if (WrkVol[0].Y > v.Y) WrkVol[0].Y = v.Y;
                if (WrkVol[0].Z > v.Z) WrkVol[0].Z = v.Z;


                if (WrkVol[1].X < v.X) WrkVol[1].X = v.X;
                if (WrkVol[1].Y < v.Y) WrkVol[1].Y = v.Y;
                if (WrkVol[1].Z < v.Z) WrkVol[1].Z = v.Z;

            }

            /// <summary>
            /// A single Vec3 argument binds to Add(Vec3) rather than here; this overload takes
            /// several points or an array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(params Vec3[] Vectors)
            {
                foreach (var V in Vectors)
                {
                    this.Add(V);
                }
            }


            #endregion

            #region Functions

            /// <summary>
            /// Midpoint of the two corners; for (0,0,0)-(2,4,6) it is (1,2,3).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec3 Center()
            {
                return (WrkVol[0] + WrkVol[1]) * 0.5;
            }

            /// <summary>
            /// Half the diagonal, so a sphere of this radius around Center encloses the box. For
            /// (0,0,0)-(2,2,1) the diagonal is 3 and the radius is 1.5.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double Radius()
            {
                return (WrkVol[1] - WrkVol[0]).Length * 0.5;
            }

            /// <summary>
            /// True only once no corner coordinate still holds its starting sentinel, which is what
            /// happens after at least one point has been added.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            bool IsSeted()
            {
                return (WrkVol[0].X != double.MaxValue && WrkVol[0].Y != double.MaxValue && WrkVol[0].Z != double.MaxValue) &&
                    (WrkVol[1].X != double.MinValue && WrkVol[1].Y != double.MinValue && WrkVol[1].Z != double.MinValue);
            }
            #endregion

        }

        #endregion

        /// <summary>
        /// A struct, so copies share the same list references; drawing uses only Koseler and one
        /// colour index.
        /// </summary>
        public struct ShellStressDisplay
        {
           public IList<Vec3> Koseler;
           public List<int> ScaleColor,ScaleColor2;
           public List<int> KenarNo;
           /// <summary>
           /// Index into the colour array passed to ToGraphics; it must lie within that array's
           /// bounds.
           /// </summary>
           public int RenkOrta;

            #region Constructors
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShellStressDisplay(IList<Vec3> Koseler, List<int> ScaleColor, List<int> ScaleColor2, List<int> KenarNo)
            {
                this.Koseler = Koseler;
                this.ScaleColor = ScaleColor;
                this.ScaleColor2 = ScaleColor2;
                this.KenarNo = KenarNo;
                // The constructor without a colour index defaults it to 0, the first entry of the
                // colour array.
                RenkOrta = 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShellStressDisplay(IList<Vec3> Koseler, int RenkOrta, List<int> ScaleColor, List<int> ScaleColor2, List<int> KenarNo)
            {
                this.Koseler = Koseler;
                this.ScaleColor = ScaleColor;
                this.ScaleColor2 = ScaleColor2;
                this.KenarNo = KenarNo;
                this.RenkOrta = RenkOrta;
            }
            #endregion
            #region Methods
            /// <summary>
            /// Draws the corners as a triangle fan in one colour: the first corner is the hub, and
            /// n corners give n-2 triangles, for example 4 corners give 2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ToGraphics(Color[] GerilmeRenk)
            {
                GL.Color3(GerilmeRenk[RenkOrta]);
                GL.Begin(BeginMode.TriangleFan);
                foreach (var vec in Koseler)
                {
                    vec.CallGLVert();
                }
                GL.End();
            }
            #endregion
            /// <summary>
            /// Appends each KenarNo value after the label; KenarNo {3, 7} yields "Noktalar: 3 7".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                string Text = "Noktalar:";
                foreach (var a in KenarNo)
                {
                    Text += " " + a;
                }
                return Text;
            }
        }

        #region Polygon Node

        private partial class PolygonNode
        {
            public Vec3 Position;
            public PolygonNode Prev;
            public PolygonNode Next;
            internal int Index;
            internal int Group;
            /// <summary>
            /// Starts at -1, while the other int fields start at 0.
            /// </summary>
            internal int Link = -1;
            internal int State;
            internal float Weight;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PolygonNode()
            {
            }

            /// <summary>
            /// Builds a circular doubly linked ring, with this node holding Edges[0]. For A,B,C the
            /// links are A.Next=B, B.Next=C, C.Next=A and A.Prev=C. A single vertex links to
            /// itself, and an empty list throws when Edges[0] is read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PolygonNode(IList<Vec3> Edges)
            {
                Position = Edges[0];
                PolygonNode last = this;
                // Each new node is linked to the previous tail before it becomes the tail, so Prev
                // and Next stay consistent as the chain grows.
                for (int count = Edges.Count, i = 1; i < count; i++)
                {
                    PolygonNode node = new PolygonNode(Edges[i]);
                    node.Prev = last;
                    last.Next = node;
                    last = node;
                }
                // Closing the loop last joins the tail back to this head in both directions.
                last.Next = this;
                Prev = last;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PolygonNode(Vec3 Position)
            {
                this.Position = Position;
            }
        }

        #endregion

    }
}

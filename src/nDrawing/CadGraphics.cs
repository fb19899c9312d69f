/*
 * Builds and draws the OpenGL picture of a drawing. Each entity gets an EntGrps record holding a
 * compiled display list, text holders for strings and an axis-aligned bound shifted by an offset
 * (kayd). The constructor first makes a PoligonFont for every text style and stores it in the
 * style's Tag, then builds one EntGrps per entity of each entity set, using the offset at the
 * matching index. UpdateAdd and Delete rebuild or release single records. DrawGL skips records
 * outside the view and draws small ones in a cheaper form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Genel;
using static Genel.Tools2D;
using PoligonFont = Genel.Tools3D.PoligonFont;
using GLList = Genel.Tools3D.GLList;
using OpenTK.Graphics.OpenGL;


namespace nDrawing
{
    public partial class DrawingBase//Load
    {
        #region CadGraphics
        public partial class CadGraphics
        {
            /// <summary>
            /// Per-entity cache: GlList holds the compiled geometry, Txts the strings drawn each
            /// frame, and Bnds the bound as {min, max, max - min} once Process finishes normally.
            /// </summary>
            public class EntGrps
            {
                public GLList GlList;
                public List<PoligonFont.TextHold> Txts;
                public Vec2[] Bnds;
                public Entity Entity;
                /// <summary>
                /// MethodImpl(256) is AggressiveInlining. kayd is an offset added to every
                /// coordinate, so the same entity can be cached at different positions.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(256)]
                public EntGrps(Entity Entity, ref Vec2 kayd) {
                    this.Entity = Entity;
                    Process(Entity, ref kayd);
                }
                [System.Runtime.CompilerServices.MethodImpl(256)]
                public void ReGenerate(ref Vec2 kayd) {
                    ReleaseGL();
                    Process(Entity, ref kayd);
                }
                [System.Runtime.CompilerServices.MethodImpl(256)]
                void Process(Entity e, ref Vec2 kayd)
                {
                    // For the SaveAndGraph skip type no list or text is built and Bnds is whatever
                    // the empty Tools2D.Bounds() gives, so DrawGL has nothing to call for it.
                    if (e.Layer.SkipLayer == Layer.SkipType.SaveAndGraph) { Bnds = Genel.Tools2D.Bounds(); return; }

                    // Starting min at MaxValue and max at MinValue lets the first BoundAdd set
                    // both corners to that point.
                    Bnds = new Vec2[]{new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
                    #region Line
                    Line l = e as Line;
                    if (l != null)
                    {
                        Vec2 p1 = l.StrPnt + kayd;
                        Vec2 p2 = l.EndPnt + kayd;
                        BoundAdd(Bnds, p1); BoundAdd(Bnds, p2);
                        Vec3 center = new Vec3(p1.X + p2.X, p1.Y + p2.Y, 0) / 2;
                        center.X += kayd.X; center.Y += kayd.Y;

                        // The second argument is the squared half-length, a radius squared around
                        // the midpoint: a line from (0,0) to (4,0) has LengthSquare 16, giving 4 =
                        // 2².
                        GlList = new GLList(center, (p2 - p1).LengthSquare / 4, this);
                        // LineOnly makes DrawGL call this list even when the entity is too small
                        // for a full draw, instead of replacing it with a diagonal.
                        GlList.LineOnly = true;
                        Pen dp = l.DrawPen;

                        GlList.Color = dp.Color; GlList.StartFillList();
                        GLList.SelectPenStyle(dp.DashStyle);

                        GL.Begin(BeginMode.Lines);
                        GL.Vertex2(p1.X, p1.Y);
                        GL.Vertex2(p2.X, p2.Y);
                        GL.End();

                        GlList.StopFillList();
                    }
                    #endregion
                    else
                    {
                        #region PoliLine
                        PoliLine pli = e as PoliLine;
                        if (pli != null)
                        {
                            List<Vec2> kord = pli.Koord;
                            Vec2[] pnts = new Vec2[kord.Count];
                            // Vertices are copied with the offset into a new array, so the
                            // entity's Koord list is left untouched.
                            for (int i = kord.Count - 1; i >= 0; i--)
                            { pnts[i] = kord[i] + kayd; BoundAdd(Bnds, pnts[i]); }
                            Vec2 c = (Bnds[0] + Bnds[1]) / 2;
                            GlList = new GLList(new Vec3(c.X, c.Y, (double)0), (Bnds[1] - Bnds[0]).LengthSquare / 4, this);
                            Pen pen = pli.DrawPen;
                            GlList.Color = pen.Color; GlList.StartFillList();
                            GLList.SelectPenStyle(pen.DashStyle);
                            if (pli.Closed)
                            {
                                GL.Begin(BeginMode.LineLoop);
                                foreach (Vec2 p in pnts) GL.Vertex2(p.X, p.Y);
                            }
                            else
                            {
                                // An open polyline is drawn as separate segments walking
                                // backwards: for three points i=2 emits (p2,p1) and i=1 emits
                                // (p1,p0), so n points give n-1 segments.
                                GL.Begin(BeginMode.Lines);
                                for (int i = pnts.Length - 1; i > 0; i--)
                                {
                                    int r = i - 1;
                                    GL.Vertex2(pnts[i].X, pnts[i].Y);
                                    GL.Vertex2(pnts[r].X, pnts[r].Y);
                                }
                            }
                            GL.End();
                            GlList.StopFillList();
                        }
                        #endregion
                        else
                        {
                            #region Arc
                            Arc ar = e as Arc;
                            if (ar != null)
                            {
                                // The arc is drawn as the polyline from LineRepresent, offset in
                                // place and emitted as consecutive segment pairs the same way as
                                // an open polyline.
                                List<Vec2> pntlist = ar.LineRepresent();
                                for (int i = pntlist.Count - 1; i >= 0; i--)
                                    pntlist[i] += kayd;
                                foreach (Vec2 p in pntlist)
                                    BoundAdd(Bnds, p);

                                GlList = new GLList(new Vec3((Bnds[0].X + Bnds[1].X) * .5, (Bnds[0].Y + Bnds[1].Y) * .5, (double)0), (Bnds[1] - Bnds[0]).LengthSquare / 4, this);
                                Pen pen = ar.DrawPen;
                                GlList.Color = pen.Color; GlList.StartFillList();
                                GLList.SelectPenStyle(pen.DashStyle);
                                GL.Begin(BeginMode.Lines);
                                for (int i = pntlist.Count - 1; i > 0; i--)
                                {
                                    GL.Vertex2(pntlist[i].X, pntlist[i].Y);
                                    GL.Vertex2(pntlist[i - 1].X, pntlist[i - 1].Y);
                                }
                                
                                GL.End();
                                GlList.StopFillList();
                            }
                            #endregion
                            else
                            {
                                #region Circle
                                Circle ci = e as Circle;
                                if (ci != null)
                                {
                                    Vec2 cen = ci.CenPnt + kayd;
                                    // The bound is the square of side 2R around the shifted
                                    // centre, and R² serves directly as the list's squared radius.
                                    BoundAdd(Bnds, cen.X - ci.R, cen.Y - ci.R); BoundAdd(Bnds, cen.X + ci.R, cen.Y + ci.R);
                                    GlList = new GLList(new Vec3(cen.X, cen.Y, (double)0), ci.R * ci.R, this);
                                    Pen pen = ci.DrawPen;
                                    GlList.Color = pen.Color; GlList.StartFillList();
                                    GLList.SelectPenStyle(pen.DashStyle);
                                    GL.Begin(BeginMode.LineLoop);
                                    // The circle is approximated by a closed 16-vertex polygon.
                                    foreach (Vec2 p in Genel.Tools2D.ShapeLib.Circle(16, ci.R, cen))
                                        GL.Vertex2(p.X, p.Y);
                                    GL.End();
                                    GlList.StopFillList();
                                }
                                #endregion
                                else
                                {
                                    #region Text
                                    Text s = e as Text;
                                    if (s != null)
                                    {
                                        // Text gets no display list; it is redrawn from a TextHold
                                        // each frame, so GlList stays null and only Txts is set.
                                        Txts = new List<PoligonFont.TextHold>();
                                        // Rotation is converted from radians to degrees, e.g. π/2
                                        // gives 90. The font comes from the style's Tag, which the
                                        // CadGraphics constructor sets, so styles must be
                                        // processed before any text.
                                        PoligonFont.TextHold th = new PoligonFont.TextHold(s.text, s.InsPnt.X + kayd.X, s.InsPnt.Y + kayd.Y, (float)(s.RotationInRad * (180 / Math.PI)), (PoligonFont)s.TextStyle.Tag, s.DrawingHeight * PoligonFont.TextHold.CadDrawHg2GL, true, s.DrawPen.Color);
                                        Txts.Add(th);
                                        // The bound is taken from the TextHold's insertion point
                                        // and its other three corner points, which covers rotated
                                        // text.
                                        Genel.Tools2D.BoundAdd(Bnds, th.Point);
                                        Genel.Tools2D.BoundAdd(Bnds, th.p1);
                                        Genel.Tools2D.BoundAdd(Bnds, th.p2);
                                        Genel.Tools2D.BoundAdd(Bnds, th.p3);
                                    }
                                    #endregion
                                    else
                                    {
                                        #region Dimension
                                        Dimension d = e as Dimension;
                                        if (d != null)
                                        {
                                            Pen dp = d.DrawPen;
                                            // The bound comes from the dimension itself and is
                                            // then shifted, instead of being grown from the drawn
                                            // parts.
                                            Bnds = d.Bounds();
                                            Bnds[0] += kayd; Bnds[1] += kayd;
                                            Vec2 c = (Bnds[0] + Bnds[1]) / 2;
                                            GlList = new GLList(new Vec3(c.X, c.Y, (double)0), (Bnds[1] - Bnds[0]).LengthSquare / 4, this);
                                            GlList.Color = dp.Color; GlList.StartFillList();
                                            GLList.SelectPenStyle(dp.DashStyle);
                                            Txts = new List<PoligonFont.TextHold>();

                                            // Block contents are stored relative to the insert
                                            // point, so each line and text is shifted by InsPnt
                                            // plus the offset.
                                            Vec2 blokkayd = d.Insert.InsPnt + kayd;

                                            // Only the block's lines and texts are drawn; lines go
                                            // into this dimension's list, texts into Txts. Other
                                            // entity types in the block are not drawn.
                                            foreach (Entity e2 in d.Insert.Block.Entities)
                                            {
                                                Line l2 = e2 as Line;
                                                if (l2 != null)
                                                {
                                                    GL.Begin(BeginMode.Lines);
                                                    GL.Vertex2(l2.StrPnt.X + blokkayd.X, l2.StrPnt.Y + blokkayd.Y); GL.Vertex2(l2.EndPnt.X + blokkayd.X, l2.EndPnt.Y + blokkayd.Y);
                                                    GL.End();
                                                }
                                                else
                                                {
                                                    Text s2 = e2 as Text;
                                                    if (s2 != null)
                                                    {
                                                        Txts.Add(new PoligonFont.TextHold(s2.text, s2.InsPnt.X + blokkayd.X, s2.InsPnt.Y + blokkayd.Y, (float)(s2.RotationInRad * (180 / Math.PI)), (PoligonFont)s2.TextStyle.Tag, s2.DrawingHeight * PoligonFont.TextHold.CadDrawHg2GL, true, s2.DrawPen.Color));
                                                    }
                                                }
                                            }
                                            GlList.StopFillList();
                                        }
                                        else
                                            return;
                                        #endregion
                                    }
                                }
                            }
                        }
                    }

                    // The third element holds the width and height, which DrawGL compares with a
                    // pixel size to decide between a full and a simplified draw.
                    Bnds = new Vec2[] { Bnds[0], Bnds[1], Bnds[1] - Bnds[0] };

                }
                [System.Runtime.CompilerServices.MethodImpl(256)]
                public void ReleaseGL()
                {
                    if (GlList != null) GlList.DeleteList();
                    GlList = null;
                    Txts = null;
                }
            }

            #region Ctor
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public CadGraphics(DrawingFormats entnd, IList<List<AllEntityCollections>> AllEColl, IList<Vec2> KaydColl, IglControl glcont)
            {
                #region Generate Fonts
                glcont.MakeCurrent();
                Graphics gr = glcont.CreateGraphics();
                foreach (TextStyle t in entnd.TextStyles)
                {
                    PoligonFont pf = new PoligonFont(gr, t.Font);
                    FontKeep.Add(pf);
                    // A WidthFactor of zero or less is treated as 1; both compress factors are
                    // then divided by the per-font multiplier from SizeMultip.
                    pf.XCompress = t.WidthFactor > 0 ? t.WidthFactor : 1;
                    string font = t.Font;
                    Vec2f multip = PoligonFont.SizeMultip(ref font, 1);
                    pf.XCompress /= multip.X;
                    pf.YCompress /= multip.Y;
                    t.Tag = pf;
                }
                gr.Dispose();
                #endregion

                // Each entity-set list at index ac is paired with KaydColl[ac], so KaydColl needs
                // at least as many entries as AllEColl.
                for (int ac = AllEColl.Count - 1; ac >= 0; ac--)
                {
                    Vec2 kayd = KaydColl[ac];
                    foreach (AllEntityCollections entc in AllEColl[ac])
                        foreach (Entity e in entc.Entities)
                            DrawAll.Add(new EntGrps(e, ref kayd));
                }
            }
            #endregion
            #region UpdateAdd
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public void UpdateAdd(List<Entity> ents, ref Vec2 kayd)
            {
                foreach (Entity item in ents)
                    UpdateAdd(item, ref kayd);
            }
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public void UpdateAdd(Entity ent, ref Vec2 kayd)
            {
                foreach (EntGrps egr in DrawAll)
                    if (egr.Entity == ent)
                    {
                        egr.ReGenerate(ref kayd);
                        return;
                    }
                DrawAll.Add(new EntGrps(ent, ref kayd));
            }
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public void Delete(List<Entity> ents)
            {
                foreach (Entity item in ents)
                    Delete(item);
            }
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public void Delete(Entity ent)
            {
                foreach (EntGrps egr in DrawAll)
                    if (egr.Entity==ent)
                    {
                        egr.ReleaseGL();
                        return;
                    }
            }
            #endregion
            #region AllBounds
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public Vec2[] AllBounds()
            {
                Vec2[] andrd = Genel.Tools2D.Bounds();
                foreach (EntGrps egr in DrawAll)
                    BoundAdd(andrd, egr.Bnds);
                return andrd;
            }
            #endregion
            #region DrawGL
            [System.Runtime.CompilerServices.MethodImpl(256)]
            public void DrawGL(Vec2 SolAlt, Vec2 SagUst, float cad2pix)
            {
                float readablepixelsize=PoligonFont.TextHold.ReadablePixSize / cad2pix;
                float vispixelsize = PoligonFont.TextHold.VisPixSize / cad2pix;
                float pixelsizee2 = 2 / cad2pix;
                double rarealminature = readablepixelsize*readablepixelsize;
                // Below 15000 records the thresholds are zeroed, so every list with a positive
                // squared radius gets the full draw and texts are called with zero limits;
                // pixelsizee2 is kept.
                if (DrawAll.Count < 15000)
                { readablepixelsize = 0; vispixelsize = 0; rarealminature = 0; }
                GL.Disable(EnableCap.LineSmooth);
                GL.Disable(EnableCap.Lighting);
                GL.Enable(EnableCap.LineStipple);
                // blend_rone tracks whether line stippling is on, so it is toggled only when the
                // needed state changes; it starts true to match the Enable just above.
                bool blend_rone = true;

                foreach (EntGrps egr in DrawAll)
                {
                    Vec2[] bnds = egr.Bnds;
                    // A record whose bound does not overlap the view is skipped entirely, texts
                    // included.
                    if (bnds[0].X > SagUst.X || bnds[0].Y > SagUst.Y || bnds[1].X < SolAlt.X || bnds[1].Y < SolAlt.Y) goto nexte;
                    GLList glist = egr.GlList;
                    if (glist != null && !glist.Deleted)
                    {
                        // && binds tighter than ||: the full draw runs when the squared radius
                        // exceeds the readable size squared, or when both width and height exceed
                        // two pixels.
                        if (glist.rKare > rarealminature || bnds[2].X > pixelsizee2 && bnds[2].Y > pixelsizee2)
                        {
                            if (!blend_rone)
                            { blend_rone = true; GL.Enable(EnableCap.LineStipple); }
                            glist.CallListAndColor();
                            goto skip;
                        }

                        // Simplified path: stippling is turned off and the colour set directly.
                        // Line-only lists are still called, while other entities are drawn as one
                        // diagonal across their bound.
                        if (blend_rone)
                        { blend_rone = false; GL.Disable(EnableCap.LineStipple); }
                        GL.Color3(glist.Color);
                        if (glist.LineOnly) glist.CallList();
                        else
                        {
                            GL.Begin(BeginMode.Lines);
                            GL.Vertex2(bnds[0].X, bnds[0].Y);
                            GL.Vertex2(bnds[1].X, bnds[1].Y);
                            GL.End();
                        }
                    skip: { }
                    }

                    if (egr.Txts != null)
                    {
                        // Texts are always drawn with stippling off; CallGL gets the readable and
                        // visible sizes in CAD units.
                        if (blend_rone)
                        { blend_rone = false; GL.Disable(EnableCap.LineStipple); }
                        foreach (PoligonFont.TextHold h in egr.Txts)
                            h.CallGL(readablepixelsize, vispixelsize);
                    }
                nexte: { }
                }
            }
            #endregion
        }
        #endregion

        public delegate void zoomstatechangeddelegate();
    }
}

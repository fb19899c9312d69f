/*
 * Gathers one independent set of drawing entities (points, lines, polylines, circles, arcs, texts,
 * dimensions, inserts and blocks) that shares a DrawingFormats table and current layer and styles,
 * and merges that set into a DrawingBase. Every typed collection is created with this object as
 * its owner. AddToDrawing either copies each typed list into the target's matching collection,
 * merging blocks first, or moves the entities and copies them into a new block with a random name.
 * AnaCizimeEkle places one existing entity into a drawing by its type.
 */
using System;
using Genel;


namespace nDrawing
{
    [Serializable]
    public class AllEntityCollections
    {
        #region Defination
        /// <summary>
        /// Entities is the list that Bounds, ToString and the Move step of AddToDrawing go through;
        /// the copy paths read the typed lists below instead.
        /// </summary>
        public Entities Entities;
        public Blocks Blocks;
        public Points Points;
        public Lines Lines;
        public PoliLines PoliLines;
        public Circles Circles;
        public Arcs Arcs;
        public Texts Texts;
        public Dimensions Dimensions;
        public Inserts Inserts;
        public DrawingFormats Formats;

        /// <summary>
        /// The active layer and styles are taken from the first entry of each format table when the
        /// set is built.
        /// </summary>
        public Layer ActiveLayer;
        public TextStyle ActiveTextStyle;
        public DimStyle ActiveDimStyle;
        #endregion

        /// <summary>
        /// MethodImpl(256) is MethodImplOptions.AggressiveInlining. The cast passes d as its
        /// DrawingFormats, so the chained constructor builds all collections before the optional
        /// hand-over below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        internal AllEntityCollections(DrawingBase d, bool AssignToDrawBase) : this((DrawingFormats)d)
        {
            // With AssignToDrawBase false the collections stay private to this set and d keeps its
            // own; Formats and the active styles are never copied onto d.
            if (!AssignToDrawBase) return;
            d.Entities = Entities;
            d.Blocks = Blocks;
            d.Points = Points;
            d.Lines = Lines;
            d.PoliLines = PoliLines;
            d.Circles = Circles;
            d.Arcs = Arcs;
            d.Texts = Texts;
            d.Dimensions = Dimensions;
            d.Inserts = Inserts;
        }

        [System.Runtime.CompilerServices.MethodImpl(256)]
        public AllEntityCollections(DrawingFormats Formats)
        {
            #region Variables
            this.Formats = Formats;
            // Requires Layers, TextStyles and DimStyles to each hold at least one entry, or
            // indexing [0] fails before any collection exists.
            ActiveLayer = Formats.Layers[0];
            ActiveTextStyle = Formats.TextStyles[0];
            ActiveDimStyle = Formats.DimStyles[0];
            // BlockEnt is cleared only on the top-level Entities list; the typed collections are
            // left at their defaults.
            Entities = new Entities(this); Entities.BlockEnt = false;
            Blocks = new Blocks(this);
            Points = new Points(this);
            Lines = new Lines(this);
            PoliLines = new PoliLines(this);
            Circles = new Circles(this);
            Arcs = new Arcs(this);
            Texts = new Texts(this);
            Dimensions = new Dimensions(this);
            Inserts = new Inserts(this);
            #endregion
        }
        /// <summary>
        /// Builds an empty drawing on the same format table and runs the plain merge, so the result
        /// holds this set's blocks and entities.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        public DrawingBase ToDrawing()
        { return AddToDrawing(new DrawingBase(Formats)); }
        /// <summary>
        /// The move is applied to this set's own entities, so the set stays shifted after the call
        /// and a second call shifts it again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        public DrawingBase AddToDrawing(DrawingBase d, Vec2 move, bool BlokBirlestir)
        {
            #region Entities i Move yap
            foreach (Entity ent in Entities)
                ent.Move(move);//Entities Move
            #endregion

            if (BlokBirlestir)
            {
                // A 15-character random name gives each merge its own block, so repeated merges of
                // the same set do not collide by name.
                Block b = d.Blocks.Add(MyM.RandomStr(15));
                #region CarbonCopies
                foreach (Point e in Points)
                { Point p = new Point(b.MyBlockBase.AllEntCol); b.AddEntity(p); e.CarbonCopy(p); }
                foreach (Line e in Lines)
                    e.CarbonCopy(b.AddLine(e.StrPnt, e.EndPnt));
                foreach (PoliLine e in PoliLines)
                    e.CarbonCopy(b.AddPoliLine());
                foreach (Circle e in Circles)
                    e.CarbonCopy(b.AddCircle(0, 0, 1));
                foreach (Arc e in Arcs)
                    e.CarbonCopy(b.AddArc());
                foreach (Text e in Texts)
                    e.CarbonCopy(b.AddText(0, 0, ""));
                // Dimensions are rebuilt through AddDimCopyFrom with d passed in, instead of
                // through CarbonCopy.
                foreach (Dimension e in Dimensions)
                    b.AddDimCopyFrom(e, d);
                #endregion
                if (Inserts.Count > 0 && Arayuz.DebugStop1) { DialogBox.MessageBox("Insert kopyalaa hazırlamadı(386489453131)"); Arayuz.DebugStop1 = false; }
                // The new block is handed to d.Inserts.Add, so the copied geometry reaches the
                // drawing through that block.
                d.Inserts.Add(b);
            }
            else
                AddToDrawing(d);
            return d;
        }

        [System.Runtime.CompilerServices.MethodImpl(256)]
        public DrawingBase AddToDrawing(DrawingBase d)
        {
            // Blocks are merged before any entity, so when Inserts are copied last the block list
            // of d already holds this set's blocks.
            _comparer(d, Blocks);
            #region Entitiesleri Ekle
            // Empty lists are skipped. Points, Lines and PoliLines go through CopyFromTempDrawing
            // and the remaining types through InternalCopy, each also passing the target's
            // Entities.CollectEntity.
            if (Points.Count > 0)
                d.Points.CopyFromTempDrawing(Points, d.Entities.CollectEntity);
            if (Lines.Count > 0)
                d.Lines.CopyFromTempDrawing(Lines, d.Entities.CollectEntity);
            if (PoliLines.Count > 0)
                d.PoliLines.CopyFromTempDrawing(PoliLines, d.Entities.CollectEntity);
            if (Circles.Count > 0)
                d.Circles.InternalCopy(Circles, d.Entities.CollectEntity);
            if (Arcs.Count > 0)
                d.Arcs.InternalCopy(Arcs, d.Entities.CollectEntity);
            if (Texts.Count > 0)
                d.Texts.InternalCopy(Texts, d.Entities.CollectEntity);
            if (Dimensions.Count > 0)
                d.Dimensions.InternalCopy(Dimensions, d.Entities.CollectEntity);
            if (Inserts.Count > 0)
                d.Inserts.InternalCopy(Inserts, d.Entities.CollectEntity);
            #endregion
            return d;
        }
        /// <summary>
        /// Adds each block of b to a unless a block with the same name is already there; the
        /// existing block wins and the new one is dropped. The goto continues the outer loop once a
        /// match is found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        static void _comparer(DrawingBase a, Blocks b)
        {
            foreach (Block bk in b)
            {
                foreach (Block bk2 in a.Blocks)
                    if (bk2.Name == bk.Name)
                    { 
                        // Under DebugStop1 a name clash throws, except for the names _CLOSEDBLANK,
                        // _NONE and _OBLIQUE, whose duplicates are skipped quietly.
                        if (Arayuz.DebugStop1 && (bk2.Name != "_CLOSEDBLANK" && bk2.Name != "_NONE" && bk2.Name != "_OBLIQUE")) throw new Exception("Aynı isimli blok olmamalı");
                        goto nextb;
                    }
                a.Blocks.Add(bk);
            nextb:;
            }
        }

        /// <summary>
        /// Dispatches on MyType: Point, Line and PLine use AddExisting, while Circle, Arc, Text,
        /// Dimension and Insert use AddSpecialEntity, each with the target's Entities list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        public void AnaCizimeEkle(DrawingBase ekleDrw, Entity ekle)
        {
            switch (ekle.MyType)
            {
                case DrwngEnts.Point: ekleDrw.Points.AddExisting((Point)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Line: ekleDrw.Lines.AddExisting((Line)ekle, ekleDrw.Entities); break;
                case DrwngEnts.PLine: ekleDrw.PoliLines.AddExisting((PoliLine)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Circle: ekleDrw.Circles.AddSpecialEntity((Circle)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Arc: ekleDrw.Arcs.AddSpecialEntity((Arc)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Text: ekleDrw.Texts.AddSpecialEntity((Text)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Dimension: ekleDrw.Dimensions.AddSpecialEntity((Dimension)ekle, ekleDrw.Entities); break;
                case DrwngEnts.Insert: ekleDrw.Inserts.AddSpecialEntity((Insert)ekle, ekleDrw.Entities); break;
                default:
                    // An unhandled type throws only while DebugStop1 is set; otherwise the entity
                    // is silently not added.
                    if (Arayuz.DebugStop1)
                        throw new NotImplementedException();
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(256)]
        public TextStyle AddTextStyle(string name) { return Formats.TextStyles.Add(name); }
        [System.Runtime.CompilerServices.MethodImpl(256)]
        public ushort EmptyGroupNo() { return Formats.EmptyGroupNo(); }

        #region Prop
        /// <summary>
        /// Bounds
        /// </summary>
        public Vec2[] Bounds { [System.Runtime.CompilerServices.MethodImpl(256)] get { return Entities.Bounds(); } }

        #region ToDEBUG
        /// <summary>
        /// Reads the first two entries of Bounds and prints them as the two corners.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(256)]
        public override string ToString()
        { Vec2[] cor = Bounds; return cor[0] + "   " + cor[1]; }
        #endregion

        #endregion
    }
}

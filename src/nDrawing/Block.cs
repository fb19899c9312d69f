/*
 * Holds a named block: its own entity list plus a default layer and color, with factory methods
 * that create an entity bound to the drawing's shared collections, append it and then set its
 * geometry. Each Add method goes through AddEntity, so every new entity starts on the block's
 * current layer. CopyToDrawing copies the block into another drawing by name. It builds each
 * entity there from placeholder values and then lets CarbonCopy overwrite them.
 */
using Genel;

namespace nDrawing
{
    [System.Serializable]
    public class Block
    {
        /// <summary>
        /// The owning block collection, whose AllEntCol supplies the id generator, active layer and
        /// active dimension style.
        /// </summary>
        internal Blocks MyBlockBase;
        public Entities Entities;
        public string Name;
        Layer _Layer;
        internal int _Color;
        internal int Handle;
        /// <summary>
        /// Argument passed to IdGen.Reserve when a block takes its handle; GetErrorCode returns the
        /// handle plus one.
        /// </summary>
        static internal int Error = 2;
        /// <summary>Which default arrow block this is; null for the other blocks</summary>
        internal DrawingFormats.BlockDefLineType? Explodable;

        internal int GetErrorCode()
        {
            return Handle + 1;
        }

        /// <summary>
        /// The layer comes from the drawing's active layer at construction time; the entity list
        /// shares the same AllEntCol as the block.
        /// </summary>
        public Block(Blocks MyBlockBase, string Name)
        {
            _Color = 256;
            this.Handle = MyBlockBase.AllEntCol.Formats.IdGen.Reserve(Error);
            this.MyBlockBase = MyBlockBase;
            this.Name = Name;
            this._Layer = MyBlockBase.AllEntCol.ActiveLayer;
            this.Entities = new Entities(MyBlockBase.AllEntCol);
        }

        public Layer Layer
        {
            get { return _Layer; }
            // Pushes the new layer onto every entity already in the block; entities added later
            // get it through AddEntity.
            set
            {
                _Layer = value;
                for (int i = Entities.Count - 1; i > -1; i--)
                {
                    Entities[i].Layer = _Layer;
                }
            }
        }

        public int Color
        {
            get { return _Color; }
            // Accepts 0 to 256 and silently ignores anything else; the default of 256 is set in
            // the constructor.
            set
            {
                if (value <= 256 && value >= 0)
                    _Color = value;
            }
        }

        public Line AddLine(double X1, double Y1, double X2, double Y2)
        {
            return AddLine(new Vec2(X1, Y1), new Vec2(X2, Y2));
        }
        public Line AddLine(Vec2 P1, Vec2 P2)
        {
                    // The cast on Entities.Last relies on AddEntity having just appended the new
                    // line as the final entity.
                    AddEntity(new Line(MyBlockBase.AllEntCol));
                    Line a = (Line)Entities.Last;

        #region VariablesInitializeComponent
            a.StrPnt = P1;
            a.EndPnt = P2;
        #endregion

            return a;
        }
        internal void AddEntity(Entity m)
        {
            // Adding first and then setting the layer overrides whatever layer the entity's
            // constructor picked.
            Entities.AllEntityAdd(m); m.Layer = _Layer;
        }
        public PoliLine AddPoliLine()
        {
                        AddEntity(new PoliLine(MyBlockBase.AllEntCol));
            PoliLine a = (PoliLine)Entities.Last;
            return a;
        }

        public Circle AddCircle(double X, double Y, double R)
        {
                        AddEntity(new Circle(MyBlockBase.AllEntCol));
            Circle a = (Circle)Entities.Last;
            #region VariablesInitializeComponent
            a.CenPnt.X = X;
            a.CenPnt.Y = Y;
            a.R = R;
            #endregion
            return a;
        }

        public Arc AddArc()
        {
            Arc a = new Arc(MyBlockBase.AllEntCol);
            AddEntity(a);
            return a;
        }

        public Text AddText(double X, double Y, string s)
        {
                        AddEntity(new Text(MyBlockBase.AllEntCol));
            Text a = (Text)Entities.Last;

        #region VariablesInitializeComponent
            a.InsPnt.X = X;
            a.InsPnt.Y = Y;
            a.text = s;
        #endregion

            return a;
        }

        public Dimension AddDimCopyFrom(Dimension DimFromOtherDrw, DrawingFormats f)
        {
            // Second constructor argument is null here as in AddDimAligned; CarbonCopy then fills
            // in the dimension's data from the other drawing's formats.
            Dimension a = new Dimension(MyBlockBase.AllEntCol, null);
            AddEntity(a);

            DimFromOtherDrw.CarbonCopy(a, f);

            // RecalcOnly with a zero vector rebuilds the copied dimension's geometry without
            // moving any point.
            a.ChangePoint(Dimension.Points.RecalcOnly, Vec2.Vec0);
            return a;
        }

        public Dimension AddDimAligned(double DefPoint1_X, double DefPoint1_Y, double DefPoint2_X, double DefPoint2_Y, double LinePosition_X, double LinePosition_Y)
        {
            return AddDimAligned(new Vec2(DefPoint1_X, DefPoint1_Y), new Vec2(DefPoint2_X, DefPoint2_Y), new Vec2(LinePosition_X, LinePosition_Y));
        }
        public Dimension AddDimAligned(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition)
        {
                        AddEntity(new Dimension(MyBlockBase.AllEntCol, null));
            Dimension a = (Dimension)Entities.Last;

        #region VariablesInitializeComponent
            a.DimType = Dimension.DimTypes.dim_Aligned;
            a.ChangePoint(Dimension.Points.Def1, DefPoint1);
            a.ChangePoint(Dimension.Points.Def2, DefPoint2);
            a.ChangePoint(Dimension.Points.LinePos, LinePosition);
            a.DimStyle = MyBlockBase.AllEntCol.ActiveDimStyle;
            // Runs after all three points and the active dimension style are set, so the final
            // state reflects all of them.
            a.ChangePoint(true);
        #endregion

            return a;
        }

        public Insert AddInsert(Block Block)
        {
            AddEntity(new Insert(MyBlockBase.AllEntCol));
            Insert a = (Insert)Entities.Last;
            a.Block = Block;
            return a;
        }
        public int Count
        { get { return Entities.Count; } }
        /// <summary>
        /// On an empty block this asks for index -1.
        /// </summary>
        public Entity Last
        { get { return Entities[Entities.Count - 1]; } }
        public override string ToString()
        {
            // For example a block named "A" with 3 entities gives "A  cnt:3".
            return Name + "  cnt:" + Entities.Count;
        }

        internal void CopyToDrawing(DrawingBase B2)
        {
            // A block with the same name in B2 stops the copy, so duplicates are never created and
            // the existing block is left untouched.
            foreach (Block b in B2.Blocks)
            {
                if (this.Name == b.Name) return;
            }
            Block b24 = B2.Blocks.Add(this.Name);
            // The layer is matched by name; a negative LayerNum result falls back to layer 0.
            b24._Layer = B2.Layers[System.Math.Max(0, B2.Layers.LayerNum(this._Layer.Name))];
            {
                // Each branch creates a placeholder entity with dummy values and CarbonCopy
                // overwrites its data and format for B2. The first type test that matches wins.
                foreach (Entity e in Entities)
                {
                    {
                        Line l = e as Line;
                        if (l != null)
                        { l.CarbonCopy(b24.AddLine(0, 1, 2, 3), B2); continue; }
                    }
                    {
                        PoliLine l = e as PoliLine;
                        if (l != null)
                        { l.CarbonCopy(b24.AddPoliLine(), B2); continue; }
                    }
                    {
                        Circle l = e as Circle;
                        if (l != null)
                        { l.CarbonCopy(b24.AddCircle(0, 1, 2), B2); continue; }
                    }
                    {
                        Text l = e as Text;
                        if (l != null)
                        { l.CarbonCopy(b24.AddText(1, 2, "a"), B2); continue; }
                    }
                    {
                        Dimension l = e as Dimension;
                        if (l != null)
                        { l.CarbonCopy(b24.AddDimAligned(0, 1, 2, 3, 4, 5), B2); continue; }
                    }
                    {
                        Insert l = e as Insert;
                        // The inserted block is looked up by name among B2's blocks rather than
                        // reusing this drawing's block object.
                        if (l != null)
                        { l.CarbonCopy(b24.AddInsert(B2.Blocks[B2.Blocks.BlockNum(l.Block.Name)]), B2); continue; }
                    }
                    // Reached by an entity of any other type, after B2 already holds the new block
                    // with the entities copied so far.
                    throw new System.NotSupportedException();
                }
            }
        }
    }
}

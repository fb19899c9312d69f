using System;
using System.Collections.Generic;
using static Genel.Arayuz;

namespace nDrawing {

	//----------------
	/// <summary>Collection of blocks
	/// </summary><remarks>
	/// Created 2015.11.23 İstanbul, Last update: 2016.12.16 Ankara</remarks>
	//----------------
	[Serializable]
	public class Blocks {
		/// <summary>All the object collections of drawing</summary>
		internal AllEntityCollections AllEntCol;
		private List2<Block> _Blocks = new List2<Block>();

		/// <summary>Constructing operations are called in DrawingFormats class</summary>
		internal Blocks(AllEntityCollections AEC) {//2013.12.10 İstanbul
			AllEntCol = AEC;
			Basics_2013x12();
		}

		/// <summary>Adds the default blocks</summary>
		private void Basics_2013x12() {//2013.12.10 İstanbul
			Block Blk = Add("_CLOSEDBLANK");
			Blk.Explodable = DrawingFormats.BlockDefLineType.ClosedBlank;//2015x08x30-31 İstanbul
			Blk.AddLine(-1, -0.1667, 0, 0);
			Blk.Last.Layer = AllEntCol.Formats.Layers[0];
			Blk.AddLine(0, 0, -1, 0.1667);
			Blk.Last.Layer = AllEntCol.Formats.Layers[0];
			Blk.AddLine(-1, 0.1667, -1, -0.1667);
			Blk.Last.Layer = AllEntCol.Formats.Layers[0];
			Blk.Layer = AllEntCol.Formats.Layers[0];

			Blk = Add("_OBLIQUE");
			Blk.Explodable = DrawingFormats.BlockDefLineType.Oblique;//2015x08x30-31 İstanbul
			Blk.AddLine(-0.5, -0.5, 0.5, 0.5);
			Blk.Last.Layer = AllEntCol.Formats.Layers[0];
			Blk.Layer = AllEntCol.Formats.Layers[0];

			Blk = Add("_NONE");
			Blk.Explodable = DrawingFormats.BlockDefLineType.None;//2015x08x30-31 İstanbul
			Blk.Layer = AllEntCol.Formats.Layers[0];
		}

		/// <summary>Adds a new block last index
		/// <para>Use 
		/// Blocks.Add("Name").Add...() adds Entities to that block after it is added to Blocks.
		/// Blocks.Add(new Block(Blocks, "Name")).Add...() the new Block is added as same way</para>
		/// </summary><param name="Name">Name of the block</param>
		/// <returns>Added Block</returns>
		public Block Add(string Name) {// 2014.03.19 İstanbul, Last update: 2015.11.02 İstanbul
			Block blk = new Block(this, Name);
			_Blocks.Add(blk);
			return blk;
		}

		//2015.11.02,05/2016.09.06 a block can be added to world block or out of the world block
		internal Block Add(Block a) {
			_Blocks.Add(a);
			return a;
		}

		/// <summary>Returns the index of the specified block name
		/// </summary>
		/// <param name="Name">be sure trimmed and uppered before</param>
		/// <returns>-1 if not found</returns>
		public int BlockNum(string Name) {// 2013.12.10 İstanbul, Last update: 2015.11.06 İstanbul
			for ( int i = _Blocks.Count - 1; i > -1; i-- ) {
				if (_Blocks[i].Name == Name)
					return i;
			}//--
			return -1;
		}

		/// <summary>Deletes all the blocks</summary>
		public void Clear() {// 2013.12.10 İstanbul, Last update: 2015.11.06 İstanbul
			_Blocks.Clear();
			Basics_2013x12();
		}

		/// <summary>Collection Count</summary>
		public int Count {// 2013.12.10 İstanbul
			get { return _Blocks.Count; }
		}
		/// <summary>No'th of collection</summary>
		public Block this[int No] {// 2013.12.10 İstanbul
			get { return _Blocks[No]; }
		}
		/// <summary>Last of collection</summary>
		public Block Last {// 2013.12.10 İstanbul
			get { return _Blocks[_Blocks.Count - 1]; }
		}

		/// <summary>Last index parameter must be count</summary>
		internal void RemoveRange(int a, int b) {// 2015.11.06 İstanbul
			if (a == 0) {
				a = 2;
				b -= 2;
			}
			if (a == 1) {
				a = 2;
				b--;
			}
			if (b > 0)
				_Blocks.RemoveRange(a, b);
		}
		internal void RemoveAt(int a) {// 2015.11.06 İstanbul
			if (a > 1) // prevents to remove default blocks
				_Blocks.RemoveAt(a);
		}
		/// <summary>For programming convenience</summary>
		public override string ToString() { return (base.ToString() + ",Count: " + _Blocks.Count); }

		public System.Collections.Generic.IEnumerator<Block> GetEnumerator() { return _Blocks.GetEnumerator(); }
	}

	//----------------
	/// <summary>Collecting all the Entities, worked on world Entities, block Entities and blocks (even in Blocks) must be done
	/// </summary><remarks>
	/// Created 2013.12.09 İstanbul,
	/// Last update: 2016.12.17 Ankara</remarks>
	//----------------
	[Serializable]
	public class Entities {

		/// <summary>All the object collections of drawing</summary>
		private AllEntityCollections AllEntCol;
		internal List2<Entity> CollectEntity;

		/// <summary>Whether to select Entities with the same group number when one of the group is selected. Default is false (not selected)</summary>
		public bool GroupSelect;

		/// <summary>True if the collection keeps block entities; then the drawing-wide collections are not updated on removing. Default is true</summary>
		public bool BlockEnt;

		/// <summary>basic collection construction operations</summary>
		internal Entities(AllEntityCollections allent) {// 2013.12.09 İstanbul
			CollectEntity = new List2<Entity>();
			BlockEnt = true;
			AllEntCol = allent;//2016.10.20 Ankara
		}

		/// <summary>Looks for an Entity using the given AttInf
		/// </summary>
		/// <param name="Info">seached AttInf</param>
		/// <returns>entity reference if found; null if not</returns>
		public Entity AddInf(string Info) {// 2014.02.12 İstanbul, Last update: 2015.11.02 İstanbul
			foreach ( Entity A in CollectEntity ) {
				if (A.AddInf == Info)
					return A;
			}
			return null;
		}

		/// <summary>Selects or Deselects the Entities in a group</summary>
		public void SelectGroup(ushort GroupNo, bool Select) {// 2014.11.06 İstanbul
			if (GroupNo == 0)
				return;
			foreach ( Entity E in CollectEntity ) {
				if (E.Group == GroupNo)
					E.Selected = Select;
			}
		}


		internal void AllPntAdd(Point a, List<Point> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllLnAdd(Line a, List<Line> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllPLnAdd(PoliLine a, List<PoliLine> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllCrcAdd(Circle a, List<Circle> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllArcAdd(Arc a, List<Arc> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllTextAdd(Text a, List<Text> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllDimAdd(Dimension a, List<Dimension> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}
		internal void AllInsertAdd(Insert a, List<Insert> target) {// 2014.12.29 İstanbul
			target.Add(a);
			CollectEntity.Add(a);
		}

		/// <summary>Adds the entity to this collection only</summary>
		internal void AllEntityAdd(Entity a) {// 2014.08.24 İstanbul
			CollectEntity.Add(a);
		}

		/// <summary>Calculates the bounds of the entities. Bounds are calculated according to drawing world coordinates. Therefore there is no drawing scalation.</summary>
		/// <returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds() {// 2013.12.09 İstanbul
			return Bounds(-1, -1);
		}
		/// <summary>Calculates the bounds of the entities. Bounds are calculated according to drawing world coordinates. Therefore there is no drawing scalation.</summary>
		/// <param name="FromEnt">member index to start from. If it is negative calculates the whole list.</param>
		/// <returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds(int FromEnt) {// 2014.08.29 İstanbul
			return Bounds(FromEnt, -1);
		}
		/// <summary>Calculates the bounds of the entities. Bounds are calculated according to drawing world coordinates. Therefore there is no drawing scalation.</summary>
		/// <param name="FromEnt">member index to start from. If it is negative calculates the whole list.</param>
		/// <param name="ToEnt">member index (non-inclusive) to end. If it is negative, greater than count or not greater than FromEnt, calculates the whole list.</param>
		///<returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds(int FromEnt, int ToEnt) {// 2013.12.09 İstanbul
			if (CollectEntity.Count == 0)
				return new Genel.Vec2[] { new Genel.Vec2(-5, -5), new Genel.Vec2(5, 5) };
			if (FromEnt < 0)
				FromEnt = 0;
			Genel.Vec2[] Return = CollectEntity[FromEnt].Bounds();
			if (ToEnt > CollectEntity.Count || ToEnt <= FromEnt)
				ToEnt = CollectEntity.Count;
			for ( int i = ToEnt - 1; i > FromEnt; i-- ) {
				Genel.Vec2[] TmpBnds = CollectEntity[i].Bounds();
				if (Return[0].X > TmpBnds[0].X) Return[0].X = TmpBnds[0].X;
				if (Return[0].Y > TmpBnds[0].Y) Return[0].Y = TmpBnds[0].Y;
				if (Return[1].X < TmpBnds[1].X) Return[1].X = TmpBnds[1].X;
				if (Return[1].Y < TmpBnds[1].Y) Return[1].Y = TmpBnds[1].Y;
			}//--for	
			return Return;
		}

		/// <summary>Returns bounds matrix after rotation by the row and column vectors</summary>
		/// <returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds(Genel.Vec2 DirX, Genel.Vec2 DirY) {// 2015.06.30 İstanbul
			return Bounds(DirX, DirY, -1, -1);
		}
		/// <summary>Returns bounds matrix after rotation by the row and column vectors</summary>
		/// <param name="FromEnt">member index to start from. If it is negative calculates the whole list.</param>
		///<returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds(Genel.Vec2 DirX, Genel.Vec2 DirY, int FromEnt) {// 2015.06.30 İstanbul
			return Bounds(DirX, DirY, FromEnt, -1);
		}
		/// <summary>Returns bounds matrix after rotation by the row and column vectors</summary>
		/// <param name="FromEnt">member index to start from. If it is negative calculates the whole list.</param>
		/// <param name="ToEnt">member index (non-inclusive) to end. If it is negative, greater than count or not greater than FromEnt, calculates the whole list.</param>
		/// <returns>Returns a Vec2[2];<para/>
		/// bounds[0]: left-lower corner point<para/>
		/// bounds[1]: right-upper corner point<para/></returns>
		public Genel.Vec2[] Bounds(Genel.Vec2 DirX, Genel.Vec2 DirY, int FromEnt, int ToEnt) {// 2014.11.12 İstanbul
			if (CollectEntity.Count == 0)
				return new Genel.Vec2[2];
			if (FromEnt < 0)
				FromEnt = 0;
			if (ToEnt > CollectEntity.Count || ToEnt <= FromEnt)
				ToEnt = CollectEntity.Count;
			Genel.Vec2[] Return = CollectEntity[FromEnt].Bounds(DirX, DirY);
			for ( int i = ToEnt - 1; i > FromEnt; i-- ) {
				Genel.Vec2[] TmpBnds = CollectEntity[i].Bounds(DirX, DirY);
				if (Return[0].X > TmpBnds[0].X) Return[0].X = TmpBnds[0].X;
				if (Return[0].Y > TmpBnds[0].Y) Return[0].Y = TmpBnds[0].Y;
				if (Return[1].X < TmpBnds[1].X) Return[1].X = TmpBnds[1].X;
				if (Return[1].Y < TmpBnds[1].Y) Return[1].Y = TmpBnds[1].Y;
			}//--for	
			return Return;
		}

		/// <summary>Sends a sorted List&lt;Entity&gt; in the reverse sequence</summary>
		public List<Entity> SendList(int FirstMember) {// 2014.10.05 İstanbul
			List<Entity> Return = new List<Entity>();
			for ( int i = CollectEntity.Count - 1; i >= FirstMember; i-- )
				Return.Add(CollectEntity[i]);
			return Return;
		}

		/// <summary>Returns the Count'th Entity in the collection</summary>
		/// <param name="No">index of Entity to return</param>
		public Entity this[int No] {// 2013.12.09 İstanbul
			get { return CollectEntity[No]; }
		}
		/// <summary>Returns the last Entity that was added in the collection,
		/// or assigns the value to the last member</summary>
		public Entity Last {// 2014.08.28 İstanbul
			get { return CollectEntity.Last; }
			set { CollectEntity.Last = value; }
		}
		/// <summary>Collection Count</summary>
		public int Count {// 2013.12.10 İstanbul
			get { return CollectEntity.Count; }
		}

		/// <summary>Returns how many of the Entities Selected</summary>
		public int SelectedCount {// 2013.12.09 İstanbul
			get {
				int Return = 0;
				foreach ( Entity E in CollectEntity )
					if (E.Selected)
						Return++;
				return Return;
			}
		}

		/// <summary>Moves all the selected Entities</summary>
		public void SelectedMove(double dx, double dy) {// 2013.12.09 İstanbul
			foreach ( Entity E in CollectEntity )
				if (E.Selected)
					E.Move(dx, dy);
		}

		/// <summary>Removes selected members of collection</summary>
		public void SelectedDelete() {
			for ( int i = CollectEntity.Count - 1; i > -1; i-- )
				if (CollectEntity[i].Selected)
					RemoveAt(i);
		}

		/// <summary>Searches an Entity in the collection</summary>
		/// <param name="e">reference to Entity</param>
		/// <returns>Index of the Entity</returns>
		public int IndexOf(Entity e) { return CollectEntity.IndexOf(e); }// 2013.12.09 İstanbul

		/// <summary>Removes an entity from collection. If the collection does not keep block entities,
		/// the entity is removed from the drawing-wide collection of its type also.
		/// </summary>
		/// <param name="Rem">reference to Entity</param>
		public void Remove(Entity Rem) {// 2013.12.09 İstanbul
			if (!BlockEnt) {
				switch ( Rem.MyType ) {
					case DrwngEnts.Point: AllEntCol.Points.RemoveFromList((Point)Rem); break;
					case DrwngEnts.Line: AllEntCol.Lines.RemoveFromList((Line)Rem); break;
					case DrwngEnts.PLine: AllEntCol.PoliLines.RemoveFromList((PoliLine)Rem); break;
					case DrwngEnts.Circle: AllEntCol.Circles.RemoveSpecialEntity((Circle)Rem); break;
					case DrwngEnts.Arc: AllEntCol.Arcs.RemoveSpecialEntity((Arc)Rem); break;
					case DrwngEnts.Text: AllEntCol.Texts.RemoveSpecialEntity((Text)Rem); break;
					case DrwngEnts.Dimension: AllEntCol.Dimensions.RemoveSpecialEntity((Dimension)Rem); break;
					case DrwngEnts.Insert: AllEntCol.Inserts.RemoveSpecialEntity((Insert)Rem); break;
					default: throw new NotImplementedException();
				}
			}// else they are already removed
			CollectEntity.Remove(Rem);
		}
		/// <summary>Removes the entity at the given index of collection</summary>
		/// <param name="index">The zero-based index of the member to remove.</param>
		public void RemoveAt(int index) {// 2013.12.09 İstanbul
			Remove(CollectEntity[index]);
		}
		/// <summary>Removes all the entities in collection and also updates its AllEntities parent.</summary>
		public void Clear() {// 2013.12.09 İstanbul
			CollectEntity.Clear();
			if (!BlockEnt) {
				AllEntCol.Points.Clear();
				AllEntCol.Lines.Clear();
				AllEntCol.PoliLines.Clear();
				AllEntCol.Circles.Clear();
				AllEntCol.Arcs.Clear();
				AllEntCol.Texts.Clear();
				AllEntCol.Dimensions.Clear();
				AllEntCol.Inserts.Clear();
			}
			// else they are already removed
		}

		/// <summary>plots entities in the collection</summary>
		internal bool Plot(System.Drawing.Graphics gr, bool PlotSelected) {// 2014.01.03 İstanbul, Last update: 2016.12.21 Ankara
			var OldGrMatrix = gr.Save();
			gr.ResetTransform();
			var OldTrMatrix = AllEntCol.Formats.DrawMatrix.Save();
			AllEntCol.Formats.DrawMatrix.Translate(AllEntCol.Formats.TranslDrw.X, AllEntCol.Formats.TranslDrw.Y);
			AllEntCol.Formats.TranslDrw = new Genel.Vec2();// sıfırlama
			bool AllLayOn = !PlotSelected;
			int c = CollectEntity.Count;
			bool Return = false;
			for ( int i = 0; i < c; i++ ) {
				if (CollectEntity[i].Selected || AllLayOn) {
					if (CollectEntity[i].ToGraphics(gr))
						Return = true;
				}
			}
			AllEntCol.Formats.DrawMatrix.Restore(OldTrMatrix);
			gr.Restore(OldGrMatrix);
			return Return;
		}

		/// <summary>For programming purposes</summary>
		public override string ToString() { return (base.ToString() + ",Count: " + CollectEntity.Count); }
		public System.Collections.Generic.IEnumerator<Entity> GetEnumerator() { return CollectEntity.GetEnumerator(); }
	}

	//----------------
	/// <summary>Keeps the collection of Layer. This is not the Collection of all point of drawing.
	/// </summary><remarks>Created 2013.07.14 Ankara, Last update: 2017.01.06, 2017.10.29, 2017.12.14 Ankara</remarks>
	//----------------
	[Serializable]
	public class Layers {
		internal DrawingFormats Drw;
		private List2<Layer> CollectLayer;

		/// <summary>Constructs 0 Layer</summary>
		internal Layers(DrawingFormats mybase) {// 2013.07.16 Ankara
			CollectLayer = new List2<Layer>();
			Basics(mybase);
		}

		/// <summary>Sets the owner and adds the 0 Layer</summary>
		private void Basics(DrawingFormats mybase) {
			Drw = mybase;
			CollectLayer.Add(new Layer(this));
		}

		/// <summary>Adds a new layer to collection if there is not a layer with the same name. Default is added to Last position.</summary>
		public Layer Add(string name) {// 2013.07.16 Ankara
			name = name.Trim();
			if (name == "")
				return CollectLayer[0];
			int i = LayerNum(name);
			if (i == -1) {
				Layer newlayer = new Layer(this);
				CollectLayer.Add(newlayer);
				newlayer.Name = name;
				return newlayer;
			}
			return CollectLayer[i];
		}

		/// <summary>Returns a Layer with the given (case sensitive) name</summary>
		public Layer LayerFromName(string name) {// 2016.05.18 Ankara
			foreach ( Layer LA in CollectLayer ) {
				if (LA.Name == name) return LA;
			}//--
			name = name.ToUpper();//2016.11.06 Ankara
			foreach ( Layer LA in CollectLayer ) {
				if (LA.Name.ToUpper() == name) return LA;
			}//--
			return null;
		}

		/// <summary>Checks if possible to rename layer</summary>
		public bool CheckLayerName(string name) {// 2015.11.03 Ankara
			name = name.Trim().ToUpper();
			if (name == "")
				return false;
			foreach ( Layer LA in CollectLayer ) {
				if (LA.Name != null && LA.Name.ToUpper() == name)
					return false;
			}//--
			return true;
		}

		/// <summary>Returns the Layer number with the given name. -1 if not exists.
		/// </summary>
		/// <param name="LayName">not necessary to be trimmed and uppered before</param>
		public int LayerNum(string LayName) {// 2014.01.15 Ankara
			LayName = LayName.Trim().ToUpper();
			for ( int i = CollectLayer.Count - 1; i > -1; i-- ) {
				if (CollectLayer[i].Name.ToUpper() == LayName)
					return i;
			}
			return -1;
		}

		/// <summary>Returns -1 if Layer does not exist</summary>
		public int IndexOf(Layer item) {// 2016.11.06 Ankara
			int c = 0;
			foreach ( Layer La in CollectLayer ) {
				if (item == La) return c;
				c++;
			}//--
			return -1;
		}

		/// <summary>Returns the n'th Layer</summary>
		public Layer this[int No] {// 2013.07.16 Ankara
			get { return CollectLayer[No]; }
		}
		/// <summary>Returns the last Layer</summary>
		public Layer Last {// 2014.08.28 Ankara
			get { return CollectLayer.Last; }
			set { CollectLayer.Last = value; }
		}
		/// <summary>Collection Count</summary>
		public int Count {// 2013.07.16 Ankara
			get { return CollectLayer.Count; }
		}

		/// <summary>Deletes all the Layers</summary>
		public void Clear() {// 2014.01.15 Ankara
			CollectLayer.Clear();
			Basics(Drw);
		}

		/// <summary>For programming convenience</summary>
		public override string ToString() { return (base.ToString() + ",Count: " + CollectLayer.Count); }
		public System.Collections.Generic.IEnumerator<Layer> GetEnumerator() { return CollectLayer.GetEnumerator(); }
	}

	//----------------
	/// <summary>Keeps the collection of TextStyles. This is not the Collection of all text of drawing.</summary>
	//----------------
	[Serializable]
	public class TextStyles {
		internal DrawingFormats Drw;
		private List2<TextStyle> CollectTextStyles;

		/// <summary>Constructs Standard Text Style</summary>
		internal TextStyles(DrawingFormats mybase) {// 2016.11.07 Ankara
			CollectTextStyles = new List2<TextStyle>();
			Basics(mybase);
		}

		/// <summary>Sets the owner and adds the Standard Text Style</summary>
		private void Basics(DrawingFormats mybase) {
			Drw = mybase;
			CollectTextStyles.Add(new TextStyle(this));
		}

		/// <summary>Adds a new TextStyle to collection if there is not a TextStyle with the same name.</summary>
		/// <param name="name">Name of the TextStyle to add</param>
		/// <returns>default style if name is empty or reference to the TextStyle with the given name; the new one if not found</returns>
		public TextStyle Add(string name) {// 2016.11.07 Ankara
			name = name.Trim();
			if (name == "")
				return CollectTextStyles[0];
			int i = CheckTxtStName(name);
			if (i > -1)
				return CollectTextStyles[i];
			TextStyle newtextstyle = new TextStyle(this);
			CollectTextStyles.Add(newtextstyle);
			newtextstyle.Name = name;
			return newtextstyle;
		}

		/// <summary>Removes the TextStyle if it is not the only one and not referenced. check may be null to skip checking the drawing</summary>
		public bool Remove(TextStyle ts, DrawingBase check) {// 2017.01.18, 2019.03.23 Ankara
			if (CollectTextStyles.Count == 1)
				return false; // default should stay
			foreach ( DimStyle DS in Drw.DimStyles ) {
				if (DS.TextStyle == ts) return false; //cannot delete this style
			}
			if (check != null) {//check could have been intentionally sent as null
				foreach ( Text oText in check.Texts ) {
					if (oText.TextStyle == ts) return false; //cannot delete this style
				}//--
				foreach ( Block oBlock in check.Blocks ) {
					foreach ( Entity oEnt in oBlock.Entities ) {
						Text oText = oEnt as Text; 
						if (oText != null && oText.TextStyle == ts) return false;
					}//--
				}//--
				if (check.ActiveTextStyle == ts) {
					foreach ( TextStyle oTS in CollectTextStyles ) {
						if (ts != oTS) {
							check.ActiveTextStyle = oTS; break;
						}
					}//--
				}//--
			}
			CollectTextStyles.Remove(ts);
			return true;
		}

		/// <summary>Returns the TextStyle number with the given name, -1 if the name is empty or not exists.
		/// Not necessary to be trimmed and uppered before</summary>
		public int CheckTxtStName(string name) {// 2016.11.07 Ankara
			name = name.Trim().ToUpper();
			if (name == "")
				return -1;
			for ( int i = CollectTextStyles.Count - 1; i > -1; i-- ) {
				if (CollectTextStyles[i].Name != null && CollectTextStyles[i].Name.ToUpper() == name)
					return i;
			}//--
			return -1;
		}
		/// <summary>Returns the TextStyle number with the given name. -1 if not exists.
		/// </summary>
		/// <param name="TextStyleName">not necessary to be trimmed and uppered before</param>
		public int TextStyleNum(string TextStyleName) {// 2014.01.03 Ankara
			TextStyleName = TextStyleName.Trim().ToUpper();
			for ( int i = CollectTextStyles.Count - 1; i > -1; i-- ) {
				if (CollectTextStyles[i].Name.ToUpper() == TextStyleName)
					return i;
			}//--
			return -1;
		}
		/// <summary>Returns a TextStyle with the given (case sensitive) name</summary>
		public TextStyle TextStyleFromName(string name) {// 2016.09.09 Ankara
			foreach ( TextStyle TS in CollectTextStyles ) {
				if (TS.Name == name) return TS;
			}//--
			name = name.ToUpper();//2016.11.06 Ankara
			foreach ( TextStyle TS in CollectTextStyles ) {
				if (TS.Name.ToUpper() == name) return TS;
			}//--
			return null;
		}
		/// <summary>Returns -1 if TextStyle does not exist</summary>
		public int IndexOf(TextStyle item) {// 2016.11.06 Ankara
			int c = 0;
			foreach ( TextStyle TS in CollectTextStyles ) {
				if (item == TS) return c;
				c++;
			}//--
			return -1;
		}

		/// <summary>Returns the n'th TextStyle</summary>
		public TextStyle this[int No] {// 2016.11.07 Ankara
			get { return CollectTextStyles[No]; }
		}
		/// <summary>Returns the last TextStyle</summary>
		public TextStyle Last {// 2016.11.07 Ankara
			get { return CollectTextStyles.Last; }
			set { CollectTextStyles.Last = value; }
		}
		/// <summary>Collection Count</summary>
		public int Count {// 2016.11.07 Ankara
			get { return CollectTextStyles.Count; }
		}

		/// <summary>Deletes all the TextStyles</summary>
		public void Clear() {// 2016.11.07 Ankara
			CollectTextStyles.Clear();
			Basics(Drw);
		}

		/// <summary>For programming convenience</summary>
		public override string ToString() { return (base.ToString() + ",Count: " + CollectTextStyles.Count); }
		public System.Collections.Generic.IEnumerator<TextStyle> GetEnumerator() { return CollectTextStyles.GetEnumerator(); }
	}
}

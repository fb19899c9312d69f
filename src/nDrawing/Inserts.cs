using System;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Insert list
    /// </summary>
    [Serializable]
    public class Inserts
    {
        #region shared
        AllEntityCollections _AEC;
        /// <summary>
        /// Holds only inserts. Each one is also registered in AEC.Entities by AllInsertAdd.
        /// </summary>
        Genel.Arayuz.List2<Insert> _Items;
        #endregion

        /// <summary>
        /// Initializes
        /// </summary>
        /// <param name="AEC"></param>
        internal Inserts(AllEntityCollections AEC)
        {
            _Items = new Genel.Arayuz.List2<Insert>();
            _AEC = AEC;
        }

        /// <summary>
        /// Internal method. Copies from a into the _Items and targetEntities. Targetentities are generally AEC.Entities
        /// </summary>
        /// <param name="a"></param>
        /// <param name="targetEntities"></param>
        internal void InternalCopy(Inserts a, List<Entity> targetEntities)
        {
            // targetEntities receives the same Insert objects, not copies, so both drawings share
            // them.
            _Items.AddRange(a._Items);
            targetEntities.AddRange(a._Items);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void AddSpecialEntity(Insert a, Entities b)
        {
            b.AllInsertAdd(a, _Items);
        }


        /// <summary>
        /// Adds an insert item with no rotation
        /// </summary>
        /// <param name="Block"></param>
        /// <returns></returns>
        public Insert Add(Block Block)
        {
            Insert r = new Insert(_AEC);

            // The insert is registered before its Block is assigned.
            _AEC.Entities.AllInsertAdd(r, _Items);

            r.Block = Block;

            return r;
        }

        /// <summary>
        /// Removes an item
        /// </summary>
        /// <param name="item"></param>
        public void Remove(Entity item)
        {
            // Going through AEC.Entities removes the insert from every collection.
            // RemoveSpecialEntity touches only this list.
            _AEC.Entities.Remove(item);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal bool RemoveSpecialEntity(Insert a)
        {
            // Leaves AEC.Entities untouched, so the caller must keep the two lists consistent.
            return _Items.Remove(a);
        }

        /// <summary>
        /// Entity at indexNo
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public Insert this[int No] { get { return _Items[No]; } }
        /// <summary>
        /// Last entity
        /// </summary>
        public Insert Last { get { return _Items.Last; } set { _Items.Last = value; } }
        /// <summary>
        /// Counts items
        /// </summary>
        public int Count { get { return _Items.Count; } }
        /// <summary>
        /// Clears the collection.
        /// </summary>
        public void Clear()
        {
            // Empties this list only. The inserts stay in AEC.Entities.
            _Items.Clear();
        }
        /// <summary>
        /// Returns ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + ",Count: " + _Items.Count;
        }

        /// <summary>
        /// Returns the enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Insert> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}

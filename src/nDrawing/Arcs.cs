using System;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Arc list
    /// </summary>
    [Serializable]
    public class Arcs
    {
        #region shared
        AllEntityCollections _AEC;
        Genel.Arayuz.List2<Arc> _Items;
        #endregion

        /// <summary>
        /// Initializes
        /// </summary>
        /// <param name="AEC"></param>
        internal Arcs(AllEntityCollections AEC)
        {
            _Items = new Genel.Arayuz.List2<Arc>();
            _AEC = AEC;
        }


        /// <summary>
        /// Internal method. Copies from a into the _Items and targetEntities. Targetentities are generally AEC.Entities
        /// </summary>
        /// <param name="a"></param>
        /// <param name="targetEntities"></param>
        internal void InternalCopy(Arcs a, List<Entity> targetEntities)
        {
            _Items.AddRange(a._Items);
            targetEntities.AddRange(a._Items);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void AddSpecialEntity(Arc a, Entities b)
        {
            b.AllArcAdd(a, _Items);
        }


        /// <summary>
        /// Adds an arc with the specified center radius start angle and end angle
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="R"></param>
        /// <param name="AngStInRad"></param>
        /// <param name="AngEndInRad"></param>
        /// <returns></returns>
        public Arc Add(double X, double Y, double R, double AngStInRad, double AngEndInRad)
        {
            if (Genel.Arayuz.Debugging)
            {
                if (double.IsNaN(X) || double.IsNaN(Y) || double.IsNaN(R) || double.IsNaN(AngStInRad) || double.IsNaN(AngEndInRad))
                {
                    throw new NotFiniteNumberException();
                }
            }
            Arc r = new Arc(_AEC);

            _AEC.Entities.AllArcAdd(r, _Items);

            r.CenPnt.X = X;
            r.CenPnt.Y = Y;
            r.R = R;
            r.AngStInRad = AngStInRad;
            r.AngEndInRad = AngEndInRad;

            return r;
        }
        /// <summary>
        /// Adds an with the specified center radius start angle and end angle
        /// </summary>
        /// <param name="Nokta"></param>
        /// <param name="R"></param>
        /// <param name="AngStInRad"></param>
        /// <param name="AngEndInRad"></param>
        /// <returns></returns>
        public Arc Add(Genel.Vec2 Nokta, double R, double AngStInRad, double AngEndInRad)
        {
            return Add(Nokta.X, Nokta.Y, R, AngStInRad, AngEndInRad);
        }

        /// <summary>
        /// Removes an items.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(Entity item)
        {
            _AEC.Entities.Remove(item);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal bool RemoveSpecialEntity(Arc a)
        {
            return _Items.Remove(a);
        }


        /// <summary>
        /// Entity at indexNo
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public Arc this[int No] { get { return _Items[No]; } }
        /// <summary>
        /// Last entity
        /// </summary>
        public Arc Last { get { return _Items.Last; } set { _Items.Last = value; } }
        /// <summary>
        /// Counts items
        /// </summary>
        public int Count { get { return _Items.Count; } }
        /// <summary>
        /// Clears the collection.
        /// </summary>
        public void Clear()
        {
            _Items.Clear();
        }
        /// <summary>
        /// Returns the ToString as base.ToString() plus items count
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
        public IEnumerator<Arc> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}

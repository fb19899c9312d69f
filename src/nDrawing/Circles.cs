using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Circle list
    /// </summary>
    [Serializable]
    public class Circles
    {
        #region shared
        /// <summary>
        /// This is the owning set of collections. Add and Remove route through its Entities, so
        /// both lists stay in step.
        /// </summary>
        AllEntityCollections _AEC;
        /// <summary>
        /// Holds only circles. Each one is also registered in AEC.Entities by AllCrcAdd.
        /// </summary>
        Genel.Arayuz.List2<Circle> _Items;
        #endregion

        /// <summary>
        /// Initializes
        /// </summary>
        /// <param name="AEC"></param>
        internal Circles(AllEntityCollections AEC)
        {
            _Items = new Genel.Arayuz.List2<Circle>();
            _AEC = AEC;
        }

        
        /// <summary>
        /// Internal method. Copies from a into the _Items and targetEntities. Targetentities are generally AEC.Entities
        /// </summary>
        /// <param name="a"></param>
        /// <param name="targetEntities"></param>
        internal void InternalCopy(Circles a, List<Entity> targetEntities)
        {
            // targetEntities receives the same Circle objects, not copies. An edit made through
            // either drawing shows in both.
            _Items.AddRange(a._Items);
            targetEntities.AddRange(a._Items);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void AddSpecialEntity(Circle a, Entities b)
        {
            b.AllCrcAdd(a, _Items);
        }


        /// <summary>
        /// Adds a circle with the specified center and radius
        /// </summary>
        /// <param name="Center"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public Circle Add(PointF Center, double R)
        {
            return Add(Center.X, Center.Y, R);
        }
        /// <summary>
        /// Adds a circle with the specified center and radius
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public Circle Add(double X, double Y, double R)
        {
            // Only the centre is checked, and only when Debugging is set.
            if (Genel.Arayuz.Debugging)
            {
                if (double.IsNaN(X) || double.IsNaN(Y))
                {
                    throw new NotFiniteNumberException();
                }
            }
            Circle r = new Circle(_AEC);

            // The circle is registered before its centre and radius are assigned, so anything
            // reacting to the add sees the constructor's values.
            _AEC.Entities.AllCrcAdd(r, _Items);

            r.CenPnt.X = X;
            r.CenPnt.Y = Y;
            r.R = R;
            return r;
        }
        /// <summary>
        /// Adds acircle with the specified center and radius
        /// </summary>
        /// <param name="Nokta"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public Circle Add(Genel.Vec2 Nokta, double R)
        {
            return this.Add(Nokta.X, Nokta.Y, R);
        }
        /// <summary>
        /// Adds acircle with the specified center and radius
        /// </summary>
        /// <param name="v"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public Circle Add(Genel.Vec2 v, float R)
        {
            // The float radius is widened to double before reaching the main overload.
            return Add(v.X, v.Y, R);
        }




        /// <summary>
        /// Removes an entity
        /// </summary>
        /// <param name="item"></param>
        public void Remove(Entity item)
        {
            // Going through AEC.Entities removes the entity from every collection.
            // RemoveSpecialEntity touches only this list.
            _AEC.Entities.Remove(item);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal bool RemoveSpecialEntity(Circle a)
        {
            return _Items.Remove(a);
        }

        /// <summary>
        /// Entity at indexNo
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public Circle this[int No] { get { return _Items[No]; } }
        /// <summary>
        /// Last entity
        /// </summary>
        public Circle Last { get { return _Items.Last; } set { _Items.Last = value; } }

        /// <summary>
        /// Counts items
        /// </summary>
        public int Count { get { return _Items.Count; } }
        /// <summary>
        /// Clears the collection.
        /// </summary>
        public void Clear()
        {
            // Empties this list only. The circles stay in AEC.Entities.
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
        public IEnumerator<Circle> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}

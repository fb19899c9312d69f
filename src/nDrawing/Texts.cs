using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Text list
    /// </summary>
    [Serializable]
    public class Texts
    {
        #region shared
        AllEntityCollections _AEC;
        Genel.Arayuz.List2<Text> _Items;
        #endregion

        /// <summary>
        /// Initializes
        /// </summary>
        /// <param name="AEC"></param>
        internal Texts(AllEntityCollections AEC)
        {
            _Items = new Genel.Arayuz.List2<Text>();
            _AEC = AEC;
        }
        /// <summary>
        /// Internal method. Copies from a into the _Items and targetEntities. Targetentities are generally AEC.Entities
        /// </summary>
        /// <param name="a"></param>
        /// <param name="targetEntities"></param>
        internal void InternalCopy(Texts a, List<Entity> targetEntities)
        {
            _Items.AddRange(a._Items);
            targetEntities.AddRange(a._Items);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void AddSpecialEntity(Text a, Entities b)
        {
            b.AllTextAdd(a, _Items);
        }


        /// <summary>
        /// Adds a text with the specified insert value.
        /// </summary>
        /// <param name="Insert"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(PointF Insert, string s)
        {
            return this.Add(Insert.X, Insert.Y, s);
        }
        /// <summary>
        /// Adds a text with the specified insert value. Uses the special text style.
        /// </summary>
        /// <param name="v"></param>
        /// <param name="s"></param>
        /// <param name="txtSt"></param>
        /// <returns></returns>
        public Text Add(Genel.Vec2 v, string s, TextStyle txtSt)
        {
            Text t = Add(v.X, v.Y, s);

            t.TextStyle = txtSt;
            return t;
        }
        /// <summary>
        /// Adds a text with the specified insert value.
        /// </summary>
        /// <param name="v"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(Genel.Vec2 v, string s)
        {
            return this.Add(v.X, v.Y, s);
        }
        /// <summary>
        /// Adds a text with the specified insert value.
        /// </summary>
        /// <param name="v"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(Genel.Vec2 v, int s)
        {
            return this.Add(v.X, v.Y, s.ToString());
        }
        /// <summary>
        /// Adds a text with the specified insert value.
        /// </summary>
        /// <param name="v"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(Genel.Vec2 v, double s)
        {
            return this.Add(v.X, v.Y, s.ToString());
        }
        /// <summary>
        /// Adds a text with the specified insert value.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(double X, double Y, string s)
        {
            if (Genel.Arayuz.Debugging)
            {
                if (double.IsNaN(X) || double.IsNaN(Y) || double.IsInfinity(X) || double.IsInfinity(Y))
                {
                    throw new Exception("Text yeri yanlış(31894411313)");
                }
            }
            Text r = new Text(_AEC);
            _AEC.Entities.AllTextAdd(r, _Items);

            r.InsPnt.X = X;
            r.InsPnt.Y = Y;
            r.text = s;
            return r;
        }
        /// <summary>
        /// Adds a text right below with the last ones of the same text style
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public Text Add(string s)
        {
            if (_Items.Count == 0)
            {
                return Add(0, 0, s);
            }
            else
            {
                Text lastTxt = _Items.Last;

                Text newtxt = Add(0, 0, s);

                if (lastTxt.RotationInRad == 0)
                {
                    newtxt.InsPnt.X = lastTxt.InsPnt.X;
                    newtxt.InsPnt.Y = lastTxt.InsPnt.Y - lastTxt.DrawingHeight * 1.5;
                }
                else
                {
                    Genel.Vec2 v = new Genel.Vec2(lastTxt.RotationInRad);
                    v *= (lastTxt.DrawingHeight * 1.5);
                    v.RotatePIx3b2();
                    newtxt.InsPnt = lastTxt.InsPnt + v;
                }
                if (Genel.Arayuz.Debugging)
                {
                    if (double.IsNaN(newtxt.InsPnt.X) || double.IsNaN(newtxt.InsPnt.Y) || double.IsInfinity(newtxt.InsPnt.X) || double.IsInfinity(newtxt.InsPnt.Y))
                    {
                        throw new Exception("Text yeri yanlış(31894411313)");
                    }
                }
                return newtxt;

            }
        }



        /// <summary>
        /// Removes an item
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
        internal bool RemoveSpecialEntity(Text a)
        {
            return _Items.Remove(a);
        }

        /// <summary>
        /// Entity at indexNo
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public Text this[int No] { get { return _Items[No]; } }
        /// <summary>
        /// Last entity
        /// </summary>
        public Text Last { get { return _Items.Last; } set { _Items.Last = value; } }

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
        /// Returns ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + ",Count: " + _Items.Count;
        }

        /// <summary>
        /// Returns the Enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Text> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}

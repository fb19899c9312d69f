using System;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Dimensions list
    /// </summary>
    [Serializable]
    public class Dimensions
    {
        /// <summary>
        /// Unfitable dimensions text is around the center, on the left, or on the right of the center.
        /// </summary>
        public enum UnfitPrefPos
        {
            Center,
            Left,
            Right
        }
        /// <summary>
        /// For unfitable dimensions. Unfitable dimensions text is around the center, on the left, or on the right of the center.
        /// </summary>
        public UnfitPrefPos UnfitPos;

        #region shared
        AllEntityCollections _AEC;
        Genel.Arayuz.List2<Dimension> _Items;
        #endregion

        /// <summary>
        /// Initializes
        /// </summary>
        /// <param name="AEC"></param>
        internal Dimensions(AllEntityCollections AEC)
        {
            _Items = new Genel.Arayuz.List2<Dimension>();
            _AEC = AEC;
        }

        /// <summary>
        /// Internal method. Copies from a into the _Items and targetEntities. Targetentities are generally AEC.Entities
        /// </summary>
        /// <param name="a"></param>
        /// <param name="targetEntities"></param>
        internal void InternalCopy(Dimensions a, List<Entity> targetEntities)
        {
            _Items.AddRange(a._Items);
            targetEntities.AddRange(a._Items);
        }

        /// <summary>
        /// Should not be used by users as it does not change all entity collections
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void AddSpecialEntity(Dimension a, Entities b)
        {
            b.AllDimAdd(a, _Items);
        }

        /// <summary>
        /// Creates a new dimension of type aligned. Default string value is calculated. 
        /// Preserves the active layer and dimension style.
        /// </summary>
        /// <param name="DefPoint1_X"></param>
        /// <param name="DefPoint1_Y"></param>
        /// <param name="DefPoint2_X"></param>
        /// <param name="DefPoint2_Y"></param>
        /// <param name="LinePosition_X"></param>
        /// <param name="LinePosition_Y"></param>
        /// <returns></returns>
        public Dimension AddAligned(double DefPoint1_X, double DefPoint1_Y, double DefPoint2_X, double DefPoint2_Y, double LinePosition_X, double LinePosition_Y)
        {
            return AddAligned(new Genel.Vec2(DefPoint1_X, DefPoint1_Y), new Genel.Vec2(DefPoint2_X, DefPoint2_Y), new Genel.Vec2(LinePosition_X, LinePosition_Y));
        }
        /// <summary>
        /// Creates a new dimension of type aligned. Default string value is calculated. 
        /// Preserves the active layer and dimension style.
        /// </summary>
        /// <param name="DefPoint1"></param>
        /// <param name="DefPoint2"></param>
        /// <param name="LinePosition"></param>
        /// <returns></returns>
        public Dimension AddAligned(Genel.Vec2 DefPoint1, Genel.Vec2 DefPoint2, Genel.Vec2 LinePosition)
        {
            return AddAligned(DefPoint1, DefPoint2, LinePosition, _AEC.ActiveDimStyle);
        }
        /// <summary>
        /// Creates a new dimension of type aligned. Default string value is calculated. 
        /// Preserves the active layer .
        /// </summary>
        /// <param name="DefPoint1"></param>
        /// <param name="DefPoint2"></param>
        /// <param name="LinePosition"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public Dimension AddAligned(Genel.Vec2 DefPoint1, Genel.Vec2 DefPoint2, Genel.Vec2 LinePosition, DimStyle style)
        {
            if (Genel.Arayuz.Debugging)
            {
                if ((DefPoint1 - DefPoint2).LengthSquare < 1e-14)
                {
                    throw new Exception("dim hatalı");
                }
            }
            Dimension r = new Dimension(_AEC, style);

            _AEC.Entities.AllDimAdd(r, _Items);
            r.DimType = Dimension.DimTypes.dim_Aligned;
            r.ChangePoint(Dimension.Points.Def1, DefPoint1);
            r.ChangePoint(Dimension.Points.Def2, DefPoint2);
            r.ChangePoint(Dimension.Points.LinePos, LinePosition);
            r.ChangePoint(true);
            return r;
        }
        /// <summary>
        /// Creates a new dimension of type rotated. Default string value is calculated. 
        /// Preserves the active layer and dimension style .
        /// </summary>
        /// <param name="Pnt1X"></param>
        /// <param name="Pnt1Y"></param>
        /// <param name="Pnt2X"></param>
        /// <param name="Pnt2Y"></param>
        /// <param name="LinePosX"></param>
        /// <param name="LinePosY"></param>
        /// <param name="RotInRad"></param>
        /// <returns></returns>
        public Dimension AddRotated(double Pnt1X, double Pnt1Y, double Pnt2X, double Pnt2Y, double LinePosX, double LinePosY, double RotInRad)
        {
            return AddRotated(new Genel.Vec2(Pnt1X, Pnt1Y), new Genel.Vec2(Pnt2X, Pnt2Y), new Genel.Vec2(LinePosX, LinePosY), RotInRad);
        }
        /// <summary>
        /// Creates a new dimension of type rotated. Default string value is calculated. 
        /// Preserves the active layer and dimension style .
        /// </summary>
        /// <param name="DefPoint1"></param>
        /// <param name="DefPoint2"></param>
        /// <param name="LinePosition"></param>
        /// <param name="RotInRad"></param>
        /// <returns></returns>
        public Dimension AddRotated(Genel.Vec2 DefPoint1, Genel.Vec2 DefPoint2, Genel.Vec2 LinePosition, double RotInRad)
        {
            return AddRotated(DefPoint1, DefPoint2, LinePosition, RotInRad, _AEC.ActiveDimStyle);
        }
        /// <summary>
        /// Creates a new dimension of type rotated. Default string value is calculated. 
        /// Preserves the active layer and dimension style .
        /// </summary>
        /// <param name="DefPoint1"></param>
        /// <param name="DefPoint2"></param>
        /// <param name="LinePosition"></param>
        /// <param name="RotInRad"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public Dimension AddRotated(Genel.Vec2 DefPoint1, Genel.Vec2 DefPoint2, Genel.Vec2 LinePosition, double RotInRad, DimStyle style)
        {

            Dimension r = new Dimension(_AEC, style);
            _AEC.Entities.AllDimAdd(r, _Items);
            r.DimType = Dimension.DimTypes.dim_Rotated;
            r.ChangePoint(Dimension.Points.Def1, DefPoint1);
            r.ChangePoint(Dimension.Points.Def2, DefPoint2);
            r.ChangePoint(Dimension.Points.LinePos, LinePosition);
            r.RotInRad = RotInRad;
            r.ChangePoint(true);
            return r;
        }
        /// <summary>
        /// Adds a new rotated dimension. Calculates the line position and angle.
        /// </summary>
        /// <param name="DefPoint1"></param>
        /// <param name="DefPoint2"></param>
        /// <param name="LinePosHorDist"></param>
        /// <returns></returns>
        public Dimension AddRotated(Genel.Vec2 DefPoint1, Genel.Vec2 DefPoint2, double LinePosHorDist)
        {
            Genel.Vec2 unitvec = (DefPoint2 - DefPoint1).NormalisedVal();
            return this.AddRotated(DefPoint1, DefPoint2, DefPoint1 + unitvec.RotatedPIb2Val() * LinePosHorDist, unitvec.AciBul());
        }
        /// <summary>
        /// Adds a new rotated dimension. Calculates the line position and angle.
        /// </summary>
        /// <param name="DefPoint1X"></param>
        /// <param name="DefPoint1Y"></param>
        /// <param name="DefPoint2X"></param>
        /// <param name="DefPoint2Y"></param>
        /// <param name="LinePosHorDist"></param>
        /// <returns></returns>
        public Dimension AddRotated(double DefPoint1X, double DefPoint1Y, double DefPoint2X, double DefPoint2Y, double LinePosHorDist)
        {
            return this.AddRotated(new Genel.Vec2(DefPoint1X, DefPoint1Y), new Genel.Vec2(DefPoint2X, DefPoint2Y), LinePosHorDist);
        }
        /// <summary>
        /// Appends last dimension(with the same style and line position, dimension type and length) to the designated location
        /// </summary>
        /// <param name="DefPoint2x"></param>
        /// <param name="DefPoint2y"></param>
        /// <returns></returns>
        public Dimension AppendLast(double DefPoint2x, double DefPoint2y)
        {
            return AppendLast(new Genel.Vec2(DefPoint2x, DefPoint2y));
        }
        /// <summary>
        /// Appends last dimension(with the same style and line position, dimension type and length) to the designated location
        /// </summary>
        /// <param name="DefPoint2"></param>
        /// <returns></returns>
        public Dimension AppendLast(Genel.Vec2 DefPoint2)
        {
            Dimension r;

            Dimension lastdim = _Items.Last;

            switch (lastdim.DimType)
            {
                case Dimension.DimTypes.dim_Rotated:
                    r = this.AddRotated(lastdim.DefPoint2, DefPoint2, lastdim.LinePosition, lastdim.RotInRad);
                    break;
                case Dimension.DimTypes.dim_Aligned:
                    Genel.Vec2 unitvec = (lastdim.DefPoint2 - lastdim.DefPoint1).NormalisedVal();
                    double distfac = (DefPoint2 - lastdim.DefPoint1) % unitvec;
                    Genel.Vec2 ttt = lastdim.DefPoint1 + distfac * unitvec;

                    r = this.AddAligned(lastdim.DefPoint2, ttt, lastdim.LinePosition);


                    break;
                default:
                    throw new NotImplementedException();

            }
            r.Layer = _Items[_Items.Count - 2].Layer;
            r.DimStyle = _Items[_Items.Count - 2].DimStyle;


            return r;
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
        internal bool RemoveSpecialEntity(Dimension a)
        {
            return _Items.Remove(a);
        }

        /// <summary>
        /// Entity at indexNo
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public Dimension this[int No] { get { return _Items[No]; } }
        /// <summary>
        /// Last entity
        /// </summary>
        public Dimension Last { get { return _Items.Last; } set { _Items.Last = value; } }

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
        /// Returns the enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Dimension> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}

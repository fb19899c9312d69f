/*
 * Defines enums for drawing object kinds, entity kinds, save formats, line types and color codes;
 * values are implicit unless assigned explicitly.
 */
namespace nDrawing
{
    public enum DrwngObjTypes
    {
        None,
        Line,
        PLine,
        PLine2,
        Circle,
        Arc,
        Text,
        Dimension,
        Insert,
        LastPrimativeCheck,



        /// <summary>
        /// Block is set back to 9, the value LastPrimativeCheck already has, so the two compare
        /// equal and Vertex follows at 10.
        /// </summary>
        Block = 9,
        Vertex,
        Layer,
        TextStyle,
        DimStyle,
    }

    public enum DrwngEnts
    {
        Point,
        Line,
        PLine,
        Circle,
        Arc,
        Text,
        Dimension,
        Insert,
    }

    public enum SupportedDxfSave
    {
        //R.12
        DXF12,
        //2000 Ver3
        DXF2000v3,
        DWG2004,
        //written as DXF 2000
        AutoCAD2007_2010,
    }

    #region Layers
    public enum Linetype
    {
        /// <summary>
        /// Although declared first, ByLayer is 999; the default Linetype is PenSolid at 0.
        /// </summary>
        ByLayer = 999,

        PenSolid = 0,
        PenDash = 1,
        PenDot = 2,
        PenDashDot = 3,
        PenDashDotDot = 4,
        None = 10,
        LineCENTER = 100,
        LineHIDDEN = 101,
    }

    public enum DrawinColors
    {
        Darkest = 250,
        Red = 1,
        Yellow = 2,
        Green = 3,
        Aqua = 4,
        Blue = 5,
        Purple = 6,
        Opposite = 7,
        GrayDark = 8,
        GrayLight = 9,
        Orange = 30,
        GreenDark = 86,
        Brown = 28,
        BlueDark = 174,
        Pink = 231,

        /// <summary>
        /// Because it is zero, BlackLayer is the default value of DrawinColors.
        /// </summary>
        BlackLayer = 0,
    }

    #endregion Layers
}

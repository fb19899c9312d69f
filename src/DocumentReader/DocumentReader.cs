using Microsoft.Office.Interop;

namespace nDocument
{
    public enum TextType
    {
        TextBold,
        TextUnderlined,
        ColorBlue,
        ColorRed,
    }
}

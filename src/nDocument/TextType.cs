
/*
 * Names four text styles and colors, numbered 0 to 3 in declaration order.
 */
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

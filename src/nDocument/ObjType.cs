
/*
 * Lists the kinds of document objects, numbered implicitly from Nothing at zero, which is also the
 * default value.
 */
namespace nDocument
{
    public enum ObjType
    {
        Nothing,
        NewLine,
        NewPage,
        Text,
        Table,
        Heading1,
        Heading2,
        Heading3,
        Heading4,
        Picture,
        EndDoc,
        HorizRul,
        Link,
        Equation,
        GizliAlan,
        ExtraSpace,
        VectorDraw,

        VerticalSpaceUntilAutoExtraSpaceEnd,
    }
}

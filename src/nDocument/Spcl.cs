/*
 * Defines the inline markup codes used in document text, and helpers that build or remove them.
 * Two-character codes starting with a tilde sit at the front of a string. Angle-bracket tags wrap
 * spacing, bold, italic, underline, overline, superscript, subscript and colour spans. The
 * wrapping helpers join an opening tag, the content and the matching closing tag. StripFormatting
 * reverses this by deleting the tags to leave plain text, turning the spacing tags into runs of
 * spaces.
 */
using System;
using System.Windows.Forms;

namespace nDocument
{
    public static class Spcl
    {
        /// <summary>
        /// Every prefix code is exactly two characters long, which StripFormatting relies on when
        /// it cuts a prefix with Substring(2).
        /// </summary>
        public const string tabM = "~m";
        public const string tabMB = "~w";
        public const string tabB = "~b";
        public const string tabR = "~r";
        public const string tabRB = "~q";

        public const string txtS3 = "<s3>";
        public const string txtS5 = "<s>";
        public const string txtS10 = "<ss>";
        /// <summary>
        /// Begins with txtS3, so stripping it leaves three spaces followed by the marker and a
        /// space.
        /// </summary>
        public const string txtMadde = "<s3>► ";

        public const string txtB1 = "<b>";
        public const string txtB2 = "</b>";
        public const string txtI1 = "<i>";
        public const string txtI2 = "</i>";
        public const string txtU1 = "<u>";
        public const string txtU2 = "</u>";
        public const string txtO1 = "<o>";
        public const string txtO2 = "</o>";

        public const string txtUST1 = "<^>";
        public const string txtUST2 = "</^>";
        public const string txtALT1 = "<_>";
        public const string txtALT2 = "</_>";

        /// <summary>
        /// A single closing tag serves every colour, so all colour opening tags share this closer.
        /// </summary>
        public const string cEND = "</c>";
        public const string cRED = "<cRED>";
        public const string cGREEN = "<cGREEN>";
        public const string cBLUE = "<cBLUE>";
        public const string cORANGE = "<cORANGE>";
        public const string cPURPLE = "<cPURPLE>";
        public const string cGRAY = "<cGRAY>";

        /// <summary>
        /// Prefix checks run in the fixed order ~b, ~m, ~w, ~r, ~q, and each removes at most one
        /// prefix: "~b~mX" becomes "X", but "~m~bX" keeps "~bX".
        /// </summary>
        static internal string StripFormatting(string text)
        {
            if (text.StartsWith(tabB)) text = text.Substring(2, text.Length - 2);
            if (text.StartsWith(tabM)) text = text.Substring(2, text.Length - 2);
            if (text.StartsWith(tabMB)) text = text.Substring(2, text.Length - 2);
            if (text.StartsWith(tabR)) text = text.Substring(2, text.Length - 2);
            if (text.StartsWith(tabRB)) text = text.Substring(2, text.Length - 2);
            // The spacing tags expand to 3, 5 and 10 spaces; none of them is a substring of
            // another, so the order of these replacements does not change the result.
            text = text.Replace(txtS3, "   ");
            text = text.Replace(txtS5, "     ");
            text = text.Replace(txtS10, "          ");
            // Every remaining tag is deleted outright, closing tags included, even when no
            // matching opener is present.
            text = text.Replace(txtB1, "");
            text = text.Replace(txtB2, "");
            text = text.Replace(txtI1, "");
            text = text.Replace(txtI2, "");
            text = text.Replace(txtU1, "");
            text = text.Replace(txtU2, "");
            text = text.Replace(txtO1, "");
            text = text.Replace(txtO2, "");
            text = text.Replace(txtUST1, "");
            text = text.Replace(txtUST2, "");
            text = text.Replace(txtALT1, "");
            text = text.Replace(txtALT2, "");
            text = text.Replace(cEND, "");
            text = text.Replace(cRED, "");
            text = text.Replace(cGREEN, "");
            text = text.Replace(cBLUE, "");
            text = text.Replace(cORANGE, "");
            text = text.Replace(cPURPLE, "");
            text = text.Replace(cGRAY, "");
            return text;
        }
        /// <summary>
        /// The _SUP and _SUB overloads put optional plain text before and after the tagged part,
        /// e.g. _SUP("x", "2") gives "x&lt;^&gt;2&lt;/^&gt;".
        /// </summary>
        static public string _SUP(string superscript)
        {
            return txtUST1 + superscript + txtUST2;
        }
        static public string _SUP(string Normal, string superscript)
        {
            return Normal + txtUST1 + superscript + txtUST2;
        }
        static public string _SUP(string Normal1, string superscript, string Normal2)
        {
            return Normal1 + txtUST1 + superscript + txtUST2 + Normal2;
        }
        static public string _SUB(string subscript)
        {
            return txtALT1 + subscript + txtALT2;
        }
        static public string _SUB(string Normal, string subscript)
        {
            return Normal + txtALT1 + subscript + txtALT2;
        }
        static public string _SUB(string Normal1, string subscript, string Normal2)
        {
            return Normal1 + txtALT1 + subscript + txtALT2 + Normal2;
        }
        /// <summary>
        /// The literal "&lt;/_&gt;:" equals txtALT2 followed by a colon, so the subscript closes
        /// before the colon and before the value returned by b.cuR4B.
        /// </summary>
        static public string _SUB(string Normal1, string subscript, double XX, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return Normal1 + txtALT1 + subscript + "</_>:" + b.cuR4B(XX, buy);
        }
        static public string _SUB(string Normal1, string subscript, Genel.Vec2f XX, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return Normal1 + txtALT1 + subscript + "</_>:" + b.cuR4B(XX, buy);
        }
        static public string _SUB(string Normal1, string subscript, Genel.Vec2 XX, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return Normal1 + txtALT1 + subscript + "</_>:" + b.cuR4B(XX, buy);
        }
        static public string _UND(string underline)
        {
            return txtU1 + underline + txtU2;
        }
        static public string _OVR(string overline)
        {
            return txtO1 + overline + txtO2;
        }
        static public string _BLD(string bold)
        {
            return txtB1 + bold + txtB2;
        }
        static public string _ITL(string italic)
        {
            return txtI1 + italic + txtI2;
        }
        /// <summary>
        /// With no colour index the span is always red, the same result as _COL(text, 0).
        /// </summary>
        static public string _COL(string renkli)
        {
            return cRED + renkli + cEND;
        }
        static public string _COL(string renkli, byte Col)
        {
            // Col values 1 to 5 select green, blue, orange, purple and gray; 0 and any value above
            // 5 fall to the default red, e.g. Col 9 gives "<cRED>text</c>".
            switch (Col)
            {
                default:
                    return cRED + renkli + cEND;
                case 1:
                    return cGREEN + renkli + cEND;
                case 2:
                    return cBLUE + renkli + cEND;
                case 3:
                    return cORANGE + renkli + cEND;
                case 4:
                    return cPURPLE + renkli + cEND;
                case 5:
                    return cGRAY + renkli + cEND;
            }
        }
    }
}

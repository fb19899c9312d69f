/*
 * Declares, inside DocView, a small holder for an image placed by coordinates and a key, plus
 * three delegate signatures: one for a document change, one for a link press and one for
 * render-progress reports.
 */
using System.Windows.Forms;
using Genel;
using System.Drawing;
using System.Drawing.Drawing2D;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;
using OpenTK.Input;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        /// <summary>
        /// Groups position, size, key, item kind and bitmap for one image; every field is internal
        /// and can be changed after construction.
        /// </summary>
        internal class PlacedImage
        {
            internal float X, Y;
            internal float W, H;
            internal string Key;
            internal DocView.DocBlock.DocItem Kind;
            internal System.Drawing.Bitmap Image;

            internal PlacedImage(float X_, float Y_, string key, DocView.DocBlock.DocItem kind)
            {
                // Only W gets the value -1 here; H stays 0 and Image stays null once the
                // constructor returns.
                W = -1; X = X_; Y = Y_; Key = key; Kind = kind;
            }
        }

        public delegate void changingdocumentdelegate(DocBase DocOld, DocBase DocNew);
        public delegate void linkpresseddelegate(string LinkName, int PartNo, DocBase sender);
        public delegate void renderdocumentprocessdelegete(string detail,int percentage);
    }
}

using System.Drawing;

namespace Document.Properties
{
    /// <summary>Sayfa arka fonu dokuları. Özgün resimler projede yok: çizilmiş basit yer tutucular.</summary>
    internal static class Resources
    {
        /// <summary>Kareli kağıt</summary>
        internal static Bitmap Kareli()
        {
            Bitmap b = Doku(Color.White);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.DrawLine(Pens.LightSteelBlue, 0, 0, b.Width, 0);
                g.DrawLine(Pens.LightSteelBlue, 0, 0, 0, b.Height);
            }
            return b;
        }
        /// <summary>Çizgili kağıt</summary>
        internal static Bitmap Cizgili()
        {
            Bitmap b = Doku(Color.White);
            using (Graphics g = Graphics.FromImage(b))
                g.DrawLine(Pens.LightSteelBlue, 0, 0, b.Width, 0);
            return b;
        }
        /// <summary>Buruşuk kağıt 1</summary>
        internal static Bitmap Buruk1()
        {
            return Doku(Color.FromArgb(245, 243, 236));
        }
        /// <summary>Buruşuk kağıt 2</summary>
        internal static Bitmap Buruk2()
        {
            return Doku(Color.FromArgb(238, 236, 230));
        }
        static Bitmap Doku(Color renk)
        {
            Bitmap b = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(renk);
            return b;
        }
    }
}

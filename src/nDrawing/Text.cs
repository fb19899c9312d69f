/*
 * Places a string at InsPnt with a rotation, a justification and a text style. PointsAndBounds5
 * lays the width and height measured by VectorHelp out from InsPnt by Just; bounds, selection and
 * Dimension labels use its corners. Rotating, flipping and re-anchoring move InsPnt so the text
 * keeps its place, with width from the measurement and height from DrawingHeight. Drawing goes
 * either to a PoligonFont holder or through GDI+, where font-dependent offsets turn InsPnt into
 * the top-left of the glyph cell.
 */
using System;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.Tools3D;

namespace nDrawing
{
    [Serializable]
    public class Text : Entity
    {
        /// <summary>
        /// Justification each new text takes in the constructor.
        /// </summary>
        public static Text.Justify DefaultJust;

        /// <summary>
        /// TopLeft makes InsPnt the top-left corner, the box reaching against the perpendicular;
        /// BottomLeft makes it the bottom-left corner, the box reaching along it.
        /// </summary>
        public enum Justify
        {
            // <summary>
            // 0 _
            // </summary>
            TopLeft,
            // <summary>
            // 1 _
            // </summary>
            BottomLeft
        }

        /// <summary>
        /// Anchor chosen for MoveByJustfy; the numbers in the member comments follow declaration
        /// order.
        /// </summary>
        public enum MoveJustfy
        {
            /// <summary>
            /// 0 _
            /// </summary>
            TopLeftDEFAULT,
            /// <summary>
            /// 1 _
            /// </summary>
            MiddleLeft,
            /// <summary>
            /// 2 _
            /// </summary>
            BottomLeft,
            /// <summary>
            /// 3 _
            /// </summary>
            TopMiddle,
            /// <summary>
            /// 4 _
            /// </summary>
            MiddleMiddle,
            /// <summary>
            /// 5 _
            /// </summary>
            BottomMiddle,
            /// <summary>
            /// 6 _
            /// </summary>
            TopRight,
            /// <summary>
            /// 7 _
            /// </summary>
            MiddleRight,
            /// <summary>
            /// 8 _
            /// </summary>
            BottomRight,
        }

        public override DrwngEnts MyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DrwngEnts.Text;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Text(AllEntityCollections d) : base(d)
        {
            text = "";
            Just = DefaultJust;
            // New texts start empty with DefaultJust and the active style.
            TextStyle = AEC.ActiveTextStyle;
        }

        public Vec2 InsPnt;
        public string text;

        [NonSerialized]
        public PoligonFont.TextHold glHolder;

        /// <summary>
        /// Explicit height; DrawingHeight asks the style through GetHeight with this entity.
        /// </summary>
        public float Height;
        /// <summary>
        /// Eleman gerçek çizim boyunu dönderir
        /// </summary>
        public float DrawingHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TextStyle.GetHeight(this);
            }
        }

        public TextStyle TextStyle;

        public double RotationInRad;

        public Justify Just;

        /// <summary>
        /// Return => 0:Left Bottom 1:Right Bottom 2:Right Top 3:Left Top
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2[] Bounds4()
        {
            float Hg;
            Vec2[] bounds = PointsAndBounds5(text, InsPnt, RotationInRad, TextStyle.GetLFont(this, 1.0f, 0.0, out Hg), Hg, TextStyle.WidthFactor, Just);
            return bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vec2[] PointsAndBounds5(string text, Vec2 InsPnt, double RotationInRad, TextStyle.LOGFONT sHape, float Hg, float WidthFactor, Justify Just)
        {
            // Empty text collapses to four copies of InsPnt.
            if (text == "") return new Vec2[4] { new Vec2(InsPnt.X, InsPnt.Y), new Vec2(InsPnt.X, InsPnt.Y), new Vec2(InsPnt.X, InsPnt.Y), new Vec2(InsPnt.X, InsPnt.Y) };

            Vec2 db = VectorHelp(sHape, Hg, WidthFactor, text);

            // BottomLeft at angle 0, InsPnt (10,5) and measure (4,2) give (10,5), (14,5), (14,7),
            // (10,7); TopLeft gives (10,3), (14,3), (14,5), (10,5). Other values throw.
            switch (Just)
            {
                case Justify.TopLeft:
                    if (RotationInRad == 0)
                    {
                        double dx = InsPnt.X + db.X;
                        double dy = InsPnt.Y - db.Y;
                        return new Vec2[4] { new Vec2(InsPnt.X, dy), new Vec2(dx, dy), new Vec2(dx, InsPnt.Y), InsPnt };
                    }
                    else
                    {
                        // es is (1,0) turned by the angle and scaled to the width; Dikeydizi is
                        // its RotatePIb2 perpendicular scaled to the height.
                        Vec2 es = new Vec2(1, 0);
                        es.Rotate(RotationInRad);
                        Vec2 Dikeydizi = es;
                        Dikeydizi.RotatePIb2();

                        es *= db.X;
                        Dikeydizi *= db.Y;

                        return new Vec2[] { InsPnt - Dikeydizi, InsPnt - Dikeydizi + es, InsPnt + es, InsPnt };
                    }


                case Justify.BottomLeft:
                    if (RotationInRad == 0)
                    {
                        double dx = InsPnt.X + db.X;
                        double dy = InsPnt.Y + db.Y;
                        return new Vec2[4] { InsPnt, new Vec2(dx, InsPnt.Y), new Vec2(dx, dy), new Vec2(InsPnt.X, dy) };
                    }
                    else
                    {
                        Vec2 es = new Vec2(1, 0);
                        es.Rotate(RotationInRad);
                        Vec2 Dikeydizi = es;
                        Dikeydizi.RotatePIb2();

                        es *= db.X;
                        Dikeydizi *= db.Y;
                        return new Vec2[] { InsPnt, InsPnt + es, InsPnt + es + Dikeydizi, InsPnt + Dikeydizi };
                    }
                default:
                    throw new NotImplementedException();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChangeTxtRot(double AngleInRad, bool FromCenter, bool CorrectTxtDir)
        {
            // True only when CorrectTxtDir is on and the new angle needed a flip.
            bool ReversedText = false;
            if (FromCenter)
            {
                double Wth = 0, Hgt = (0);

                WidthHeight(out Wth, out Hgt);
                // Width from the measurement, height from DrawingHeight.
                Hgt = DrawingHeight;

                double sagx = Wth * 0.5;
                // Half width along the baseline and half height across it, the sign set by Just,
                // reach the box center from InsPnt.
                double sagy = Just == Justify.BottomLeft ? Hgt * 0.5 : -Hgt * 0.5;

                Vec2 esvektor = new Vec2(RotationInRad);
                Vec2 Dikeydizi = esvektor;
                Dikeydizi.RotatePIb2();

                esvektor *= sagx;
                Dikeydizi *= sagy;

                // Box center before the turn.
                Vec2 delta = InsPnt + esvektor + Dikeydizi;

                RotationInRad = AngleInRad;
                if (CorrectTxtDir && Istinat.Betonarme.YaziYonDuzelt(RotationInRad))
                {
                    OverTurnCore(Wth, Hgt);
                    ReversedText = true;
                }

                esvektor = new Vec2(RotationInRad);
                Dikeydizi = esvektor;
                Dikeydizi.RotatePIb2();

                esvektor *= sagx;
                Dikeydizi *= sagy;

                // Old center minus the new offset gives the InsPnt shift that holds the center;
                // the new angle and InsPnt after any OverTurnCore flip are used here.
                delta -= (InsPnt + esvektor + Dikeydizi);
                InsPnt += delta;
            }
            else
            {
                // Without FromCenter the text turns about InsPnt.
                RotationInRad = AngleInRad;
                if (CorrectTxtDir && Istinat.Betonarme.YaziYonDuzelt(RotationInRad))
                {
                    double Wth = 0, Hgt = (0);

                    WidthHeight(out Wth, out Hgt);
                    Hgt = DrawingHeight;

                    OverTurnCore(Wth, Hgt);
                    ReversedText = true;
                }
            }
            return ReversedText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OverTurn()
        {
            double Wth = 0, Hgt = (0);

            WidthHeight(out Wth, out Hgt);
            Hgt = DrawingHeight;

            OverTurnCore(Wth, Hgt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OverTurnCore(double Wth, double Hgt)
        {
            // Directions are taken before the half turn, so InsPnt moves the full width and height
            // to the opposite corner, and the text reading the other way covers the same box.
            // Angle 0, width 4, height 1, BottomLeft: InsPnt moves 4 along and 1 across, angle
            // becomes π. One wrap when above 2π.
            Vec2 esvektor = new Vec2(RotationInRad);
            Vec2 Dikeydizi = esvektor;
            Dikeydizi.RotatePIb2();
            RotationInRad += Math.PI;
            if (RotationInRad > (2 * Math.PI))
            {
                RotationInRad -= 2 * Math.PI;
            }
            InsPnt += ((Wth) * esvektor) + (Just == Justify.BottomLeft ? Hgt : -Hgt) * Dikeydizi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WidthHeight(out double Width, out double Height)
        {
            Vec2 wh = WidthHeight();
            Width = wh.X;
            Height = wh.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2 WidthHeight()
        {
            float Hg;
            // Measured with GetLFont at scale 1 and angle 0; empty text is measured as "|".
            TextStyle.LOGFONT x = TextStyle.GetLFont(this, 1.0f, 0.0, out Hg);
            return VectorHelp(x, Hg, TextStyle.WidthFactor, text == "" ? "|" : text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds()
        {
            float Hg;
            Vec2[] pts = PointsAndBounds5(text, InsPnt, RotationInRad, TextStyle.GetLFont(this, 1.0f, 0.0, out Hg), Hg, TextStyle.WidthFactor, Just);

            // Axis box of the four corners.
            Vec2[] bounds = new Vec2[] { new Vec2(pts[0].X, pts[0].Y), new Vec2(pts[0].X, pts[0].Y) };
            Tools2D.BoundAdd(bounds, pts[1].X, pts[1].Y);
            Tools2D.BoundAdd(bounds, pts[2].X, pts[2].Y);
            Tools2D.BoundAdd(bounds, pts[3].X, pts[3].Y);
            return bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            float Hg;
            Vec2[] pts = PointsAndBounds5(text, InsPnt, RotationInRad, TextStyle.GetLFont(this, 1.0f, 0.0, out Hg), Hg, TextStyle.WidthFactor, Just);
            int i = pts.Length - 1;
            for (; 0 <= i; i--)
            {
                // Corners are replaced by their % projections on DirX and DirY before the box is
                // taken.
                pts[i] = new Vec2(pts[i] % DirX, pts[i] % DirY);
            }
            Vec2[] bounds = new Vec2[] { new Vec2(pts[0].X, pts[0].Y), new Vec2(pts[0].X, pts[0].Y) };
            Tools2D.BoundAdd(bounds, pts[1].X, pts[1].Y);
            Tools2D.BoundAdd(bounds, pts[2].X, pts[2].Y);
            Tools2D.BoundAdd(bounds, pts[3].X, pts[3].Y);
            return bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ChangeProp(params object[] Prop)
        {
            base.ChangeProp(Prop);

            for (int i = 0; i < Prop.Length; i++)
            {
                Type x = Prop[i].GetType();
                // The last TextStyle argument wins; no recalculation follows.
                if (x == typeof(TextStyle)) TextStyle = (TextStyle)Prop[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return InsPnt + "  " + text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ToGraphics(Layer LayerUse, System.Drawing.Pen PenUse, Vec2 kayd, bool Delete)
        {
            // Delete or a SaveAndGraph layer clears the holder; otherwise it is rebuilt.
            if (Delete || LayerUse.SkipLayer == Layer.SkipType.SaveAndGraph)
            {
                glHolder = null;
                return;
            }
            // Position includes kayd, angle goes to degrees, the font is TextStyle.Tag and the
            // height is DrawingHeight times CadDrawHg2GL.
            glHolder = new PoligonFont.TextHold(text, InsPnt.X + kayd.X, InsPnt.Y + kayd.Y, (float)(RotationInRad * (180 / Math.PI)), (PoligonFont)(TextStyle.Tag), DrawingHeight * PoligonFont.TextHold.CadDrawHg2GL, true, PenUse.Color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ToGraphics(System.Drawing.Graphics g)
        {
            if (!IsOnScreen(g)) return false;

            float Hg;
            // The style gives a cell scaled by 1.56f over CizimOrani at the text's angle, and Hg,
            // the height to draw.
            TextStyle.LOGFONT sHape = TextStyle.GetLFont(this, 1.56f / AEC.Formats.CizimOrani, RotationInRad, out Hg);
            // Sets lfHeight to Hg and keeps the width in proportion: lfHeight 20, lfWidth 8, Hg 10
            // give ratio 0.5 and width 4.
            float x = Hg / sHape.lfHeight;
            sHape.lfHeight = (int)Hg;
            sHape.lfWidth = (int)(x * sHape.lfWidth);
            // Cells of 4 pixels or less are skipped yet reported as drawn.
            if (sHape.lfHeight <= 4) return true;

            Vec2 Gnt = AEC.Formats.DrawMatrix.ModelToScreen(InsPnt);
            int Clr2 = Color;
            // Color 256 takes the layer's color before ColorIndexCol is indexed.
            if (Clr2 == 256) Clr2 = Layer.Color;
            System.Drawing.Color dwcolor = AEC.Formats.ColorIndexCol[Clr2];
            float Upy;
            // BottomLeft lifts the cell by the full height; TopLeft by a fraction that depends on
            // the font name. Other Just values throw.
            switch (sHape.sFontName)
            {
                case "RomanSTA":
                    switch (Just)
                    {
                        case Justify.TopLeft:
                            Upy = Hg * 0.18f;
                            break;
                        case Justify.BottomLeft:
                            Upy = Hg;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
                case "HandySTA":
                    switch (Just)
                    {
                        case Justify.TopLeft:
                            Upy = Hg * 0.47f;
                            break;
                        case Justify.BottomLeft:
                            Upy = Hg;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
                case "Verdana":
                    switch (Just)
                    {
                        case Justify.TopLeft:
                            Upy = Hg * 0.158f;
                            break;
                        case Justify.BottomLeft:
                            Upy = Hg;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
                default:
                    switch (Just)
                    {
                        case Justify.TopLeft:
                            Upy = Hg * 0.16f;
                            break;
                        case Justify.BottomLeft:
                            Upy = Hg;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
            }
            if (sHape.lfEscapement == 0)
            {
                // Unrotated: shift left by 0.081 Hg and up by Upy.
                Gnt.X = Gnt.X - Hg * 0.081f;
                Gnt.Y = Gnt.Y - Upy;
            }
            else
            {
                // iki bağımsız vektör
                Vec2 kek = new Vec2(RotationInRad), drd = kek.RotatedPIb2Val();
                // Both unit vectors have Y negated, then the point moves -0.1 Hg along the
                // baseline and 1.6 Upy along the perpendicular.
                kek.Y = kek.Y * -1;
                drd.Y = drd.Y * -1;

                Gnt = Gnt + (kek) * ((Hg) * (-0.1)) + (drd) * ((Upy) * (1.6));
            }
            // cell height lfHeight pixels, width by the style's width factor, lfEscapement in 1/10 degrees counterclockwise, top-left of the cell at Gnt
            // g's transform is set back by assignment, not Save/Restore: libgdiplus does not bring the clip
            // back with Graphics.Restore, and IsOnScreen reads it
            using (System.Drawing.Drawing2D.Matrix OldTransform = g.Transform)
            using (System.Drawing.Font f = DrawingUtulities.CellHeightFont(sHape.sFontName, sHape.lfHeight))
            using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(dwcolor))
            {
                // Translate, rotate, then scale: with the GDI+ default prepend order, the width
                // factor stretches along the text's own baseline.
                g.TranslateTransform(Gnt.Xi, Gnt.Yi);
                if (sHape.lfEscapement != 0)
                    g.RotateTransform(-sHape.lfEscapement / 10f);
                g.ScaleTransform(TextStyle.WidthFactor > 0 ? TextStyle.WidthFactor : 1, 1);
                g.DrawString(text, f, b, 0, 0, System.Drawing.StringFormat.GenericTypographic);
                g.Transform = OldTransform;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vec2 VectorHelp(TextStyle.LOGFONT sHape, float Hg, float WidthFactor, string text)
        {
            // Measured at angle 0; float components become double, X width and Y height.
            Vec2f xu = DrawingUtulities.GetTextWidthHeight_(sHape, text, Hg, WidthFactor, 0);
            return new Vec2((double)xu.X, (double)xu.Y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Scale(double Xo, double Yo, double Factor)
        {
            double del;
            del = InsPnt.X - Xo;
            del = del * Factor;
            InsPnt.X = (Xo + (del));

            del = InsPnt.Y - Yo;
            del = del * Factor;
            InsPnt.Y = (Yo + (del));

            // Height is set from DrawingHeight, not the Height field, times Factor.
            Height = (float)(DrawingHeight * Factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveByJustfy(MoveJustfy MoveJustfy)
        {
            MoveByJustfy(MoveJustfy, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveByJustfy(MoveJustfy MoveJustfy, double HeightFactor)
        {
            Vec2 esvektor = new Vec2(RotationInRad);
            Vec2 Dikeydizi = esvektor;
            Dikeydizi.RotatePIb2();

            double Wth = 0, Hgt = (0);

            WidthHeight(out Wth, out Hgt);
            // Negated width makes each sideways shift pull InsPnt back along the baseline: full
            // width for Right, half for Middle. MiddleMiddle with width 4, height 2, factor 1
            // moves back 2 and 1 across.
            Wth = -Wth;
            Hgt = DrawingHeight;
            switch (MoveJustfy)
            {
                case MoveJustfy.TopLeftDEFAULT:
                    {
                        if (HeightFactor != 1)
                        {
                            // Top variants move only when HeightFactor is not 1: factor 0.8 with
                            // height 2 moves 0.4 across.
                            InsPnt += (Dikeydizi) * ((Hgt) * (1 - HeightFactor));
                        }
                    }
                    break;
                case MoveJustfy.MiddleLeft:
                    InsPnt += (Dikeydizi) * ((Hgt) * .5 * (HeightFactor));
                    break;
                case MoveJustfy.BottomLeft:
                    InsPnt += (Dikeydizi) * ((Hgt) * (HeightFactor));
                    break;
                case MoveJustfy.TopMiddle:
                    InsPnt += (esvektor) * ((Wth) * .5);
                    if (HeightFactor != 1)
                    {
                        InsPnt += (Dikeydizi) * ((Hgt) * (1 - HeightFactor));
                    }
                    break;
                case MoveJustfy.MiddleMiddle:
                    InsPnt += (esvektor) * ((Wth) * .5) + (Dikeydizi) * ((Hgt) * .5 * (HeightFactor));
                    break;
                case MoveJustfy.BottomMiddle:
                    InsPnt += (esvektor) * ((Wth) * .5) + (Dikeydizi) * ((Hgt) * (HeightFactor));
                    break;
                case MoveJustfy.TopRight:
                    InsPnt += (esvektor) * (Wth);
                    if (HeightFactor != 1)
                    {
                        InsPnt += (Dikeydizi) * ((Hgt) * (1 - HeightFactor));
                    }
                    break;
                case MoveJustfy.MiddleRight:
                    InsPnt += (esvektor) * (Wth) + (Dikeydizi) * ((Hgt) * .5 * (HeightFactor));
                    break;
                case MoveJustfy.BottomRight:
                    InsPnt += (esvektor) * (Wth) + (Dikeydizi) * ((Hgt) * (HeightFactor));
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
            // Adds a new text through Texts.Add; the copy overload then overwrites its fields.
            CarbonCopy(AEC.Texts.Add(0, 1, "q"), targetdrawing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
            CarbonCopy(targetdrawing.Texts.Add(0, 1, "q"), targetdrawing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
            base.CarbonCopy(target, targetdrawing);
            // The target gets the target drawing's style of the same name.
            TextStyle _myTextStyle = MyTextStyle(targetdrawing);
            {
                Text M = (Text)target;

                M.InsPnt = InsPnt;
                M.text = text;
                M.RotationInRad = RotationInRad;
                M.Height = Height;
                M.TextStyle = _myTextStyle;
                M.Just = Just;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target)
        {
            this.CarbonCopy(target, 0, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CarbonCopy(Entity target, double dX, double dY)
        {
            base.CarbonCopy(target, dX, dY);
            {
                Text M = (Text)target;

                M.InsPnt.X = InsPnt.X + dX;
                M.InsPnt.Y = InsPnt.Y + dY;
                M.text = text;
                M.RotationInRad = RotationInRad;
                M.Height = Height;
                // This overload keeps the same TextStyle reference rather than looking one up.
                M.TextStyle = TextStyle;
                M.Just = Just;
            }
        }
        /// <summary>
        /// Yazı stilini hedef çizime yazar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TextStyle MyTextStyle(DrawingFormats targetdrawing)
        {
            // seçilen obje çizimindeki yazı stili                
            TextStyle _myTextStyle = targetdrawing.TextStyles.TextStyleFromName(TextStyle.Name);
            // eğer hedef çizim doğuyo dsiye textstyle yok ise oluşturuluyo
            if (_myTextStyle == null)
            {
                // Created under this style's name when the target lacks it.
                _myTextStyle = targetdrawing.TextStyles.Add(TextStyle.Name);
            }
            // This style's settings are copied into the found or created style every time.
            TextStyle.CarbonCopy(_myTextStyle);
            return _myTextStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entity CopyTo(double dX, double dY)
        {
            // The copy joins this entity's own AEC, then takes the offset.
            var nnt = AEC.Texts.Add(InsPnt, text);
            CarbonCopy(nnt, dX, dY);
            return nnt;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
            Vec2 CentPoint = new Vec2(CentX, CentY);
            var v = InsPnt - CentPoint;
            v.Rotate(AngInRad);
            InsPnt = CentPoint + v;
            // text/stile Rotation ekle veya çıkart
            RotationInRad += AngInRad;
            // Normalizes into [0, 2π): 6.0 plus 1.0 is 7.0, then 0.717.
            while (RotationInRad >= 2 * Math.PI)
            {
                RotationInRad -= 2 * Math.PI;
            }
            while (RotationInRad < 0)
            {
                RotationInRad += 2 * Math.PI;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(double dX, double dY)
        {
            InsPnt.X += dX;
            InsPnt.Y += dY;
            if (Arayuz.Debugging)
            {
                // Only checked with Debugging on.
                if (double.IsNaN(InsPnt.X) || double.IsNaN(InsPnt.Y) || double.IsInfinity(InsPnt.X) || double.IsInfinity(InsPnt.Y))
                {
                    throw new Exception("Text yeri yanlış(31894411313)");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Select(Vec2[] Bounds, bool InsideSelectionWin, bool Select)
        {
            int b = SelectTest(Bounds, InsideSelectionWin, Select);
            if (b == 0) return 0;
            if (b == 2) return 2;
            Vec2[] textbond = Bounds4();
            // Window corners in the same order as the text corners.
            Vec2[] esKoseler = new Vec2[4] { new Vec2(Bounds[0].X, Bounds[0].Y), new Vec2(Bounds[1].X, Bounds[0].Y), new Vec2(Bounds[1].X, Bounds[1].Y), new Vec2(Bounds[0].X, Bounds[1].Y) };

            if (InsideSelectionWin)
            {
                // bpu yazı bu seçilen fonksiyonun içinde mi
                for (int i = 0; i < 4; i++)
                {
                    // eğer herhangi bir nokta fonksiyonun dışındaysa
                    if (!MyM.PoligonIcindeMi(esKoseler, textbond[i].X, textbond[i].Y))
                    {
                        return 0;
                    }
                }
            }
            else
            {
                bool touches = false;
                for (int i = 0; i < 4 && !touches; i++)
                {
                    // eğer yazının bir koordinatı bu sayfanın içindeyse
                    if (MyM.PoligonIcindeMi(esKoseler, textbond[i].X, textbond[i].Y) || MyM.PoligonIcindeMi(textbond, esKoseler[i].X, esKoseler[i].Y))
                    {
                        touches = true;
                    }
                }
                double dr = 0, dr2 = 0;
                for (int i = 0; i < 4 && !touches; i++)
                {
                    // Otherwise each window edge is tested against each text edge with KesisimLL,
                    // index 3 wrapping to 0.
                    int j = i == 3 ? 0 : i + 1;
                    for (int k = 0; k < 4 && !touches; k++)
                    {
                        int l = k == 3 ? 0 : k + 1;
                        if (MyM.KesisimLL(esKoseler[i].X, esKoseler[i].Y, esKoseler[j].X, esKoseler[j].Y,
                            textbond[k].X, textbond[k].Y, textbond[l].X, textbond[l].Y, ref dr, ref dr2, false))
                            touches = true;
                    }
                }
                if (!touches) return 0;
            }
            Selected = Select;
            if (AEC.Entities.GroupSelect)
            {
                AEC.Entities.SelectGroup(Group, Select);
            }
            return 1;
        }
    }
}

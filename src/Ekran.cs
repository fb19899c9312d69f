using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DocObject.EquationSystem;

namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal partial class i9MUn93j2Uy20I6xEn
        {
            static i9MUn93j2Uy20I6xEn()
            {
            nTwiWZdLCwuf5F9NRML.YpIMd5dNJPLrwdU3YIv.sCJk7AaeW0rcq();
            Go0y5n1SCq = new float[] { 0.1f, 0.9f };
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            private static void ApplyShift(float offset, rB85c0dsBOcdKG9Dgj8 setting)
            {
            if (offset == 0)
            {
            setting.GYg231NfKe = 0;
            setting.lTL2TNXfUN = 0;
            }
            else if (offset > 0)
            {
            setting.GYg231NfKe = offset;
            if (setting.z9DCEoFXjj() < 100)
            {
                setting.GYg231NfKe = 0;
            }
            }
            else
            {
            setting.lTL2TNXfUN = -offset;
            if (setting.z9DCEoFXjj() < 100)
            {
                setting.lTL2TNXfUN = 0;
            }
            }
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            private void LayoutAssembly(Assambly assembly, Dictionary<Assambly, Assambly.CmHId9GXLVJCm6sG55> AssmSizes, rB85c0dsBOcdKG9Dgj8 setting, System.Drawing.Graphics graphics, Y42U9Ygd8KkJgngOVW layout, ref float y, ref float lineY, ref float x)
            {
            Assambly.CmHId9GXLVJCm6sG55 AssmSize = AssmSizes[assembly];
            DocObject.EquationSystem.String Chr = assembly as DocObject.EquationSystem.String;
            if (Chr != null)
            {
            u7ibBqdXoJFCdBACgkb FontSet;
            if (Chr.SubSup)
            {
                FontSet = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.SubSup, 0, Chr.s, setting);
            }
            else if (Chr.Bold)
            {
                FontSet = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Bold, 0, Chr.s, setting);
            }
            else if (Chr.Italic)
            {
                FontSet = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Italic, 0, Chr.s, setting);
            }
            else
            {
                FontSet = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Regular, 0, Chr.s, setting);
            }
            TgTybrR27I.Add(new R45T2nT94M8bUOaILb(FontSet, x, y - AssmSize.ak5FXxJLjd - 1, layout.CA9ysYVP5n));
            }
            else
            {
            Sup Sup = assembly as Sup;
            if (Sup != null)
            {
                Assambly.CmHId9GXLVJCm6sG55 AssmSizeNorm = AssmSizes[Sup.Norm];
                Assambly.CmHId9GXLVJCm6sG55 AssmSizeUst = AssmSizes[Sup.Ust];
                float childX = x;
                LayoutAssembly(Sup.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                float childY = y - AssmSizeNorm.ak5FXxJLjd + AssmSizeUst.ak5FXxJLjd - DocObject.EquationSystem.Sup.htOF5KwkT8(AssmSizeNorm, AssmSizeUst);
                childX += Sub.TAGFbZXFLj;
                LayoutAssembly(Sup.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
            }
            else
            {
                SubSup SubSup = assembly as SubSup;
                if (SubSup != null)
                {
                Assambly.CmHId9GXLVJCm6sG55 AssmSizeNorm = AssmSizes[SubSup.Norm];
                Assambly.CmHId9GXLVJCm6sG55 AssmSizeUst = AssmSizes[SubSup.Ust];
                Assambly.CmHId9GXLVJCm6sG55 AssmSizeAlt = AssmSizes[SubSup.Alt];

                float childX = x;
                LayoutAssembly(SubSup.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);

                float childY = y - AssmSizeNorm.ak5FXxJLjd + AssmSizeUst.ak5FXxJLjd - DocObject.EquationSystem.Sup.htOF5KwkT8(AssmSizeNorm, AssmSizeUst);
                float upperX = childX + Sub.TAGFbZXFLj;
                LayoutAssembly(SubSup.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref upperX);

                childY = y + AssmSizeNorm.SlyFURvq9J - AssmSizeAlt.SlyFURvq9J + Sub.IaDFhJ6PHt;
                childX += Sub.TAGFbZXFLj;
                LayoutAssembly(SubSup.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
                }
                else
                {
                Sub Sub = assembly as Sub;
                if (Sub != null)
                {
                    Assambly.CmHId9GXLVJCm6sG55 AssmSizeNorm = AssmSizes[Sub.Norm];
                    Assambly.CmHId9GXLVJCm6sG55 AssmSizeAlt = AssmSizes[Sub.Alt];

                    float childX = x;

                    LayoutAssembly(Sub.Norm, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);

                    float childY = y + AssmSizeNorm.SlyFURvq9J - AssmSizeAlt.SlyFURvq9J + Sub.IaDFhJ6PHt;
                    childX += Sub.TAGFbZXFLj;
                    LayoutAssembly(Sub.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);
                }
                else
                {
                    Division Div = assembly as Division;
                    if (Div != null)
                    {
                    Assambly.CmHId9GXLVJCm6sG55 AssmSizeUst = AssmSizes[Div.Ust];
                    Assambly.CmHId9GXLVJCm6sG55 AssmSizeAlt = AssmSizes[Div.Alt];

                    float childX = x + (AssmSize.jjoFgseNOi - AssmSizeUst.jjoFgseNOi) * 0.5f;
                    float childY = y - AssmSizeUst.SlyFURvq9J;
                    LayoutAssembly(Div.Ust, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);

                    childX = x + (AssmSize.jjoFgseNOi - AssmSizeAlt.jjoFgseNOi) * 0.5f;
                    childY = y + AssmSizeAlt.ak5FXxJLjd;
                    LayoutAssembly(Div.Alt, AssmSizes, setting, graphics, layout, ref childY, ref lineY, ref childX);

                    TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(x, y, x + AssmSize.jjoFgseNOi, y, layout.CA9ysYVP5n));

                    if (y == lineY)
                    {
                        TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(x, y + 0.5f, x + AssmSize.jjoFgseNOi, y + 0.5f, layout.CA9ysYVP5n));
                    }
                    }
                    else
                    {
                    DocObject.EquationSystem.Serial Ser = assembly as DocObject.EquationSystem.Serial;
                    if (Ser != null)
                    {
                        float childX = x;
                        foreach (Assambly AssmTamsayi in Ser.Assms)
                        {
                            Assambly.CmHId9GXLVJCm6sG55 AssmSize2 = AssmSizes[AssmTamsayi];
                            LayoutAssembly(AssmTamsayi, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                            childX += Serial.XZaFm10qgJ;
                        }
                    }
                    else
                    {
                        Parantez Pr = assembly as Parantez;
                        if (Pr != null)
                        {
                        Assambly.CmHId9GXLVJCm6sG55 AssmSize2 = AssmSizes[Pr];
                        float Sol = x + Parantez.dqdFLCUtCT;
                        float Sag = x + AssmSize2.jjoFgseNOi - Parantez.dqdFLCUtCT;
                        float SolUstGoturu = AssmSize2.ak5FXxJLjd - Parantez.dqdFLCUtCT;
                        float SolAltGoturu = AssmSize2.SlyFURvq9J - Parantez.dqdFLCUtCT;
                        float SolCenter = Sol + Parantez.FPFFDf3HFx;
                        float SagCenter = Sag - Parantez.FPFFDf3HFx;
                        if (Pr.Koseli)
                        {
                            float c1=y-SolUstGoturu,c2=y+SolAltGoturu;
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sol,c1,Sol,c2, layout.CA9ysYVP5n));
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sol,c1,SolCenter,c1, layout.CA9ysYVP5n));
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sol,c2,SolCenter,c2, layout.CA9ysYVP5n));

                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sag,c1,Sag,c2, layout.CA9ysYVP5n));
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sag,c1,SagCenter,c1, layout.CA9ysYVP5n));
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sag,c2,SagCenter,c2, layout.CA9ysYVP5n));
                        }
                        else if (Pr.Abs)
                        {
                            float c1=y-SolUstGoturu,c2=y+SolAltGoturu;
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sol,c1,Sol,c2, layout.CA9ysYVP5n));
                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(Sag,c1,Sag,c2, layout.CA9ysYVP5n));
                        }
                        else
                        {
                            Genel.Vec2f[] v2t = {new Genel.Vec2f(Parantez.FPFFDf3HFx, 0),new Genel.Vec2f(0, 0.2f*SolUstGoturu),new Genel.Vec2f(0, 0.4f*SolUstGoturu),new Genel.Vec2f(0, 0.6f*SolUstGoturu),new Genel.Vec2f(0, 0.8f*SolUstGoturu),new Genel.Vec2f(0, SolUstGoturu)};
                            Genel.Vec2f[] v2l = {new Genel.Vec2f(Parantez.FPFFDf3HFx, 0),new Genel.Vec2f(0, 0.2f*SolAltGoturu),new Genel.Vec2f(0, 0.4f*SolAltGoturu),new Genel.Vec2f(0, 0.6f*SolAltGoturu),new Genel.Vec2f(0, 0.8f*SolAltGoturu),new Genel.Vec2f(0, SolAltGoturu)};

                            for (int i = v2t.Length - 2; i > 0; i--)
                            {
                                v2t[i].X = v2t[i].Y / SolUstGoturu;
                                v2t[i].X = v2t[i].X * v2t[i].X;
                                v2t[i].X =(float) Math.Sqrt(1 - v2t[i].X) * Parantez.FPFFDf3HFx;
                                v2l[i].X = v2l[i].Y / SolAltGoturu;
                                v2l[i].X = v2l[i].X * v2l[i].X;
                                v2l[i].X =(float) Math.Sqrt(1 - v2l[i].X) * Parantez.FPFFDf3HFx;
                            }

                            for (int i = v2t.Length - 1; i > 0; i--)
                            {
                                int i1 = i - 1;
                                float 
                                x1=y-v2t[i1].Y,
                                x2=y-v2t[i].Y,
                                x3=y+v2l[i1].Y,
                                x4=y+v2l[i].Y;

                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(SolCenter-v2t[i1].X,x1,SolCenter-v2t[i].X,x2, layout.CA9ysYVP5n));
                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(SolCenter-v2l[i1].X,x3,SolCenter-v2l[i].X,x4, layout.CA9ysYVP5n));

                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(SagCenter+v2t[i1].X,x1,SagCenter+v2t[i].X,x2, layout.CA9ysYVP5n));
                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(SagCenter+v2l[i1].X,x3,SagCenter+v2l[i].X,x4, layout.CA9ysYVP5n));
                            }
                        }
                        float childX = x + Parantez.dqdFLCUtCT + Parantez.dqdFLCUtCT;
                        LayoutAssembly(Pr.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                        }
                        else
                        {
                        LineSup XLineS = assembly as LineSup;
                        if (XLineS != null)
                        {
                            Assambly.CmHId9GXLVJCm6sG55 AssmSize2 = AssmSizes[XLineS];
                            float childY = y - AssmSize2.ak5FXxJLjd + Root.tPdFEhGyTv;
                            IlOuxQdd1R30SATKY2F DusLine = new IlOuxQdd1R30SATKY2F(x, childY, x + AssmSize2.jjoFgseNOi - 1, childY, layout.CA9ysYVP5n);
                            TgTybrR27I.Add(DusLine);
                            float childX = x;
                            LayoutAssembly(XLineS.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                        }
                        else
                        {
                            DocObject.EquationSystem.Root Rt = assembly as DocObject.EquationSystem.Root;
                            if (Rt != null)
                            {
                            Assambly.CmHId9GXLVJCm6sG55 AssmSize2 = AssmSizes[Rt];

                            IlOuxQdd1R30SATKY2F r1 = new IlOuxQdd1R30SATKY2F(x, y, x + Root.YckFef5UQY, y + AssmSize2.SlyFURvq9J, layout.CA9ysYVP5n);
                            IlOuxQdd1R30SATKY2F r4 = new IlOuxQdd1R30SATKY2F(r1.R3ZCd1g5Hd.X, r1.R3ZCd1g5Hd.Y, r1.R3ZCd1g5Hd.X + Root.YckFef5UQY, y - AssmSize2.ak5FXxJLjd + Root.tPdFEhGyTv, layout.CA9ysYVP5n);
                            IlOuxQdd1R30SATKY2F r5 = new IlOuxQdd1R30SATKY2F(r4.R3ZCd1g5Hd.X, r4.R3ZCd1g5Hd.Y, x + AssmSize2.jjoFgseNOi - 1, r4.R3ZCd1g5Hd.Y, layout.CA9ysYVP5n);
                            IlOuxQdd1R30SATKY2F r6 = new IlOuxQdd1R30SATKY2F(r5.R3ZCd1g5Hd.X, r5.R3ZCd1g5Hd.Y, r5.R3ZCd1g5Hd.X + 1, r5.R3ZCd1g5Hd.Y + 2 * Root.Mu4FjfMkkY, layout.CA9ysYVP5n);

                            TgTybrR27I.Add(r1);
                            TgTybrR27I.Add(r4);
                            TgTybrR27I.Add(r5);
                            TgTybrR27I.Add(r6);

                            float childX = x + 3 * Root.YckFef5UQY;
                            LayoutAssembly(Rt.Ic, AssmSizes, setting, graphics, layout, ref y, ref lineY, ref childX);
                            }
                            else
                            {
                            if (!(assembly is DocObject.EquationSystem.Space))
                            {
                                Genel.Arayuz.DebugSkipChk(3926889311U, "Equ type");
                            }
                            }
                        }
                        }
                    }
                    }
                }
                }
                }
                }
                x += AssmSize.jjoFgseNOi;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            internal void VVTyBeKHp9(rB85c0dsBOcdKG9Dgj8 setting, DocViewSettings.QfQ22Bdb6wBMU4LyM6r viewSettings, System.Drawing.Graphics graphics, int index, float offsetX, float offsetY, List<f3TNEHdEokJbL4o9XFC> VisibleWords)
            {
            foreach (KUh5lwITDIaTJaQJ6J item in TgTybrR27I)
            {
                if (index == item.dhByfqw6ed)
                {
                switch (item.Type)
                {
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Picture:
                    {
                    SmoothingMode smoothing = graphics.SmoothingMode;
                    graphics.SmoothingMode = SmoothingMode.Default;
                    RX84Ujdhj9JwNNawLep Img = (RX84Ujdhj9JwNNawLep)item;
                    RectangleF Rect;
                    if(Img.vt8CYm0S0j==1f)
                    {
                        Rect = new RectangleF(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, Img.jUICHldOm1.Width, Img.jUICHldOm1.Height);    
                    }
                    else
                    {
                        Rect = new RectangleF(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, Img.jUICHldOm1.Width * Img.vt8CYm0S0j, Img.jUICHldOm1.Height * Img.vt8CYm0S0j);
                    }
                    if (viewSettings.lyJ0bL33q2 != 0 && !setting.zUh2ldhtjk)
                    {
                        if (Img.MAhC1jhUYo == null)
                        {
                        int start = Environment.TickCount;
                        Bitmap ImgTmp = (Bitmap)Img.jUICHldOm1.Clone();
                        ImgTmp.MakeTransparent(Color.White);
                        start = Environment.TickCount - start;
                        if (start > 50)
                        {
                            Img.MAhC1jhUYo = ImgTmp;
                        }
                        graphics.DrawImage(ImgTmp, Rect);
                        }
                        else
                        {
                        graphics.DrawImage(Img.MAhC1jhUYo, Rect);
                        }
                        }
                        else
                        {
                        graphics.DrawImage(Img.jUICHldOm1, Rect);
                        }
                    graphics.SmoothingMode = smoothing;
                    }
                    break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Word:
                    {
                        f3TNEHdEokJbL4o9XFC wordItem = new f3TNEHdEokJbL4o9XFC(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, ((MjuWkSnhpmmf5WDyR2)item).q1vyzTnw9i, item);
                        graphics.DrawString(wordItem.fjN0ATyROA, setting.SQ02MeiylB, System.Drawing.Brushes.Black, wordItem.kBM0isj0oW, wordItem.SlM0KWRC6l);
                        if (VisibleWords != null)
                        {
                        VisibleWords.Add(wordItem);
                        }
                    }
                    break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.StyledText:
                    {
                    u7ibBqdXoJFCdBACgkb fontSet = ((R45T2nT94M8bUOaILb)item).QrpCakCwc9;
                    f3TNEHdEokJbL4o9XFC styledItem = new f3TNEHdEokJbL4o9XFC(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, fontSet.nEMC2nYBwJ, item);
                        if (fontSet.fXfCX7RRNV == u7ibBqdXoJFCdBACgkb.DQ1CnVuqMM)
                        {
                        graphics.DrawString(styledItem.fjN0ATyROA, fontSet.A2nCkchRRs(setting), System.Drawing.Brushes.Black, styledItem.kBM0isj0oW, styledItem.SlM0KWRC6l);
                        }
                        else
                        {
                        graphics.DrawString(styledItem.fjN0ATyROA, fontSet.A2nCkchRRs(setting), new System.Drawing.SolidBrush(fontSet.TVKCy5mNSq()), styledItem.kBM0isj0oW, styledItem.SlM0KWRC6l);
                        }
                        if (VisibleWords != null)
                        {
                        VisibleWords.Add(styledItem);
                        }
                    }
                    break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Line:
                    {
                    IlOuxQdd1R30SATKY2F line = (IlOuxQdd1R30SATKY2F)item;
                    PointF end = line.R3ZCd1g5Hd;
                    Pen pen = (line.av8CrQi02V & IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.Dimmed) == 0 ? Pens.Black : Pens.LightGray;
                    graphics.DrawLine(pen, item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, end.X + offsetX, end.Y + offsetY);
                    if ((line.av8CrQi02V & IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.Doubled) > 0)
                        {
                        graphics.DrawLine(pen, item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY + IlOuxQdd1R30SATKY2F.V1UCpNJ2fQ, end.X + offsetX, end.Y + offsetY + IlOuxQdd1R30SATKY2F.V1UCpNJ2fQ);
                        }
                    }
                        break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Mark:
                    ((LtX00ldZjvhf2iI40HC)item).ToGraphics(graphics, offsetX, offsetY);
                    break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Symbol:
                    t1I48tAnADcI6AobOB symbol = (t1I48tAnADcI6AobOB)item;
                    f3TNEHdEokJbL4o9XFC symbolItem = new f3TNEHdEokJbL4o9XFC(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, symbol.q1vyzTnw9i, item);
                    if ((symbol.QGrC6IOAvC & t1I48tAnADcI6AobOB.Test.LessOrEqual) > 0)
                    {
                        graphics.DrawString(symbolItem.fjN0ATyROA, setting.Olg2HYwoOO, System.Drawing.Brushes.Black, symbolItem.kBM0isj0oW, symbolItem.SlM0KWRC6l);
                    }
                    else if ((symbol.QGrC6IOAvC & t1I48tAnADcI6AobOB.Test.GreaterOrEqual) > 0)
                    {
                        graphics.DrawString(symbolItem.fjN0ATyROA, setting.d4L21QZYC6, System.Drawing.Brushes.Black, symbolItem.kBM0isj0oW, symbolItem.SlM0KWRC6l);
                    }
                    else if ((symbol.QGrC6IOAvC & t1I48tAnADcI6AobOB.Test.SmallOmega) > 0)
                    {
                        graphics.DrawString(symbolItem.fjN0ATyROA, setting.A6j2YWeDQK, System.Drawing.Brushes.Black, symbolItem.kBM0isj0oW, symbolItem.SlM0KWRC6l);
                    }
                    else if ((symbol.QGrC6IOAvC & t1I48tAnADcI6AobOB.Test.CapitalOmega) > 0)
                    {
                        graphics.DrawString(symbolItem.fjN0ATyROA, setting.au12pjebG6, System.Drawing.Brushes.Black, symbolItem.kBM0isj0oW, symbolItem.SlM0KWRC6l);
                    }
                    else
                    {
                        graphics.DrawString(symbolItem.fjN0ATyROA, setting.SQ02MeiylB, System.Drawing.Brushes.Black, symbolItem.kBM0isj0oW, symbolItem.SlM0KWRC6l);
                    }
                    if (VisibleWords != null)
                    {
                        VisibleWords.Add(symbolItem);
                    }
                    break;
                    case KUh5lwITDIaTJaQJ6J.td7lHk2UYOBKnOOUM8.Field:
                    {
                    ivy0oIOasL6acxVLjP field = (ivy0oIOasL6acxVLjP)item;
                    f3TNEHdEokJbL4o9XFC fieldItem = new f3TNEHdEokJbL4o9XFC(item.w9xyZLfyFQ.X + offsetX, item.w9xyZLfyFQ.Y + offsetY, field.quFClxeoMG(), item);
                    field.SBACA62awO = new PointF(fieldItem.kBM0isj0oW, fieldItem.SlM0KWRC6l);
                    if (setting.zUh2ldhtjk)
                    {
                        if (field.idMC7Al7xe == 0)
                        {
                        graphics.DrawString(fieldItem.fjN0ATyROA, setting.SQ02MeiylB, System.Drawing.Brushes.Black, field.SBACA62awO);
                        }
                        else
                        {
                        graphics.DrawString(fieldItem.fjN0ATyROA, setting.hu82tBlA3y, System.Drawing.Brushes.Black, field.SBACA62awO);
                        }
                    }
                    else
                    {
                        SizeF sqSize = St0wHKS2FW(fieldItem.fjN0ATyROA, setting.hu82tBlA3y, graphics);

                        RectangleF lastRectangle = new RectangleF(field.SBACA62awO.X, field.SBACA62awO.Y, sqSize.Width, sqSize.Height);
                        graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.Yellow)), lastRectangle);

                        graphics.DrawString(fieldItem.fjN0ATyROA, setting.hu82tBlA3y, System.Drawing.Brushes.Blue, field.SBACA62awO);
                    }
                    if (VisibleWords != null)
                    {
                        VisibleWords.Add(fieldItem);
                    }
                    break;
                }
                    default:
                    throw new Exception();
                }
                }
            }
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            internal static string UT1yu9OkR9(string text)
            {
            return "≤≥" + "ωΩ" + text;
            }
        }
    }
}

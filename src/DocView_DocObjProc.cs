using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Genel;

namespace nDocument
{
    public partial class DocView
    {
        internal partial class i9MUn93j2Uy20I6xEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void aTyyebFHim(rB85c0dsBOcdKG9Dgj8 docViewParameters, Graphics graphics, DocObject docObj, Y42U9Ygd8KkJgngOVW konum)
            {
                Y42U9Ygd8KkJgngOVW ywarz;
                while (true)
                {
                    if ((docObj.Flag & DocObject.Flags.VerticalSpaceUntilAutoExtraSpaceEnd) != 0 && docViewParameters.kQL2NusbKn.CA9ysYVP5n == konum.CA9ysYVP5n &&
                        konum.Pvhy8M21HV < docViewParameters.kQL2NusbKn.Pvhy8M21HV)
                        konum.Pvhy8M21HV = docViewParameters.kQL2NusbKn.Pvhy8M21HV + 1;

                    if (docViewParameters.kQL2NusbKn.CA9ysYVP5n != -1)
                    {
                        if (docViewParameters.kQL2NusbKn.CA9ysYVP5n != konum.CA9ysYVP5n || docViewParameters.kQL2NusbKn.Pvhy8M21HV < konum.Pvhy8M21HV)
                        {
                            NnUyjGllKF(0, docViewParameters);
                            docViewParameters.kQL2NusbKn.CA9ysYVP5n = -1;
                        }
                    }

                    if (docViewParameters.osq2cmQeQ9 != "" && docObj.ot != ObjType.GizliAlan)
                    {
                        var haricTutAnl = docViewParameters.HLpCsNc60W.snewmarxqw;
                        var qqq = docViewParameters.osq2cmQeQ9;
                        var www = haricTutAnl.Contains(qqq);
                        if (!www)
                            return;
                    }

                    lrfyhhpBrr.X = konum.CA9ysYVP5n;
                    ywarz = konum.KBjyxij6DW();

                    if (docObj.ot != ObjType.VerticalSpaceUntilAutoExtraSpaceEnd || docViewParameters.kQL2NusbKn.CA9ysYVP5n == -1)
                        break;

                    konum.Pvhy8M21HV = docViewParameters.kQL2NusbKn.Pvhy8M21HV + 1;
                }

                switch (docObj.ot)
                {
                    case ObjType.Nothing:
                    case ObjType.EndDoc:
                    case ObjType.VerticalSpaceUntilAutoExtraSpaceEnd:
                        {
                            break;
                        }
                    case ObjType.NewLine:
                        {
                            konum.Pvhy8M21HV += docViewParameters.TBB2ODoAZx;
                            break;
                        }
                    case ObjType.NewPage:
                        {
                            fURyX6n6jk(docViewParameters, konum);
                            break;
                        }
                    case ObjType.Text:
                        {
                            var strAlayim = docObj.o.ToString();
                            if (strAlayim == null)
                                break;

                            List<List<Vec2f>>[] zzzAzzz;
                            var lll = Fi2yDFvtTv(strAlayim, true, graphics, docViewParameters, out zzzAzzz);
                            var nq = 0;
                            foreach (var zz in lll)
                            {
                                var nnn = zz.Count;
                                var nnnnn = nnn - 1;

                                for (var zqrzqrzq = 0; zqrzqrzq < nnn; zqrzqrzq++)
                                {
                                    var D1 = zz[zqrzqrzq].S5tCUx0gdB + docViewParameters.LfKCPCGhwt();
                                    if (zz[zqrzqrzq].fcMCGrhpcc())
                                        jyYy2q5nck(zz[zqrzqrzq].nEMC2nYBwJ, konum, D1, docViewParameters, zqrzqrzq == nnnnn);
                                    else
                                        RQuy0gfpak(zz[zqrzqrzq], konum, D1, docViewParameters, zqrzqrzq == nnnnn);
                                }

                                for (var u = 0; u < 2; u++)
                                {
                                    var xxx1 = konum.Pvhy8M21HV - docViewParameters.TBB2ODoAZx * Go0y5n1SCq[u];
                                    foreach (var zzzC in zzzAzzz[u][nq])
                                        TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(zzzC.X + docViewParameters.LfKCPCGhwt(), xxx1, zzzC.Y + docViewParameters.LfKCPCGhwt(), xxx1, konum.CA9ysYVP5n, IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.Duz));
                                }
                                nq++;
                            }

                            break;
                        }
                    case ObjType.Link:
                        {
                            var linkInfo = (DocObject.LinkInfo)docObj.o;
                            var sayGEC = linkInfo.LinkText.Length;
                            var grgrgrg = docViewParameters.LfKCPCGhwt();

                            if (docViewParameters.zUh2ldhtjk)
                            {
                                if (linkInfo.S4sFx1p2ju == 0)
                                {
                                    f5FyywtKiu(linkInfo, -1, grgrgrg, konum, 0, docViewParameters, true, ivy0oIOasL6acxVLjP.khvRYwzkd2SIRssKdQ.C);
                                    break;
                                }
                                else if (linkInfo.S4sFx1p2ju == 1)
                                {
                                    if (sayGEC > 1)
                                        sayGEC = 1;
                                }
                            }

                            var vn = sayGEC - 1;

                            for (var i = 0; i < sayGEC; i++)
                            {
                                var linkText = linkInfo.LinkText[i];
                                float linkWidth;
                                if (linkText.StartsWith("~b"))
                                {
                                    linkText = linkText.Substring("~b".Length, linkText.Length - "~b".Length);
                                    linkWidth = St0wHKS2FW(linkText, docViewParameters.hu82tBlA3y, graphics).Width;
                                    jyYy2q5nck(linkText, konum, grgrgrg, docViewParameters, i == vn);
                                }
                                else
                                {
                                    linkWidth = St0wHKS2FW(linkText, docViewParameters.hu82tBlA3y, graphics).Width;
                                    f5FyywtKiu(linkInfo, i, grgrgrg, konum, linkWidth, docViewParameters, i == vn, ivy0oIOasL6acxVLjP.khvRYwzkd2SIRssKdQ.C);
                                }
                                grgrgrg += linkWidth + 10;
                            }

                            break;
                        }
                    case ObjType.Table:
                        {
                            var tableF = (DocObject.Table)docObj.o;
                            tableF.rqFFydIrAD();

                            DocObject.Table table;
                            if (
                                ((tableF.Flag & DocObject.Table.Flags.CiftStun) == 0) ||
                                tableF.iymFCJ68f0.Count > 0
                                )
                            {
                                table = tableF;
                            }
                            else
                            {
                                var qke = tableF.SutunSa();
                                var qqke = qke + 1;
                                var wwke = qke + qqke;

                                table = new DocObject.Table();
                                tableF.iK3FwZ83bE(table);

                                foreach (var heads in tableF.Baslik)
                                {
                                    var headsYep = new string[wwke];
                                    for (var i = 0; i < heads.Length; i++)
                                    {
                                        headsYep[i] = heads[i];
                                        headsYep[qqke + i] = heads[i];
                                    }
                                    headsYep[qke] = "";
                                    for (var i = heads.Length; i < qke; i++)
                                    {
                                        headsYep[i] = "";
                                        headsYep[qqke + i] = "";
                                    }
                                    table.AddHead(headsYep);
                                }

                                var rows = tableF.Govde;
                                for (var i = 0; i < rows.Count; i += 2)
                                {
                                    var ro = new string[wwke];
                                    var row = rows[i];
                                    var row2 = i + 1 == rows.Count ? null : rows[i + 1];
                                    for (var ii = row.Length - 1; ii >= 0; ii--)
                                        ro[ii] = row[ii];
                                    for (var ii = row.Length; ii < qqke; ii++)
                                        ro[ii] = "";

                                    var row2LogLog = row2 == null ? 0 : row2.Length;
                                    for (var ii = 0; ii < row2LogLog; ii++)
                                        ro[qqke + ii] = row2[ii];
                                    for (var ii = row2LogLog; ii < qke; ii++)
                                        ro[qqke + ii] = "";
                                    table.Add(ro);
                                }
                            }

                            var yy = table.SatirSa;
                            var say = table.SutunSa();
                            if (yy == 0 || say == 0)
                                break;

                            var ad = table.Aciklama;
                            var zz = new rB85c0dsBOcdKG9Dgj8.G1FyYbdQQ0akGOUDjIF(ad == "" ? yy : yy + 1);
                            docViewParameters.MDo26u6WUE.Add(zz);

                            var xxx = new SizeF[yy, say];
                            var xx = new float[say];
                            var x = new float[yy];

                            var rr = 0;
                            var lppp = table.Hepsi();
                            foreach (var z in lppp)
                            {
                                for (var c = z.Length - 1; c >= 0; c--)
                                {
                                    var strRow = z[c];
                                    if (strRow.StartsWith("~b") || strRow.StartsWith("~q") || strRow.StartsWith("~w"))
                                        xxx[rr, c] = St0wHKS2FW(Spcl.BtI01Gj1HL(strRow), docViewParameters.au12pjebG6, graphics);
                                    else if (strRow.StartsWith("~m") || strRow.StartsWith("~r"))
                                        xxx[rr, c] = St0wHKS2FW(Spcl.BtI01Gj1HL(strRow), docViewParameters.SQ02MeiylB, graphics);
                                    else
                                        xxx[rr, c] = St0wHKS2FW(Spcl.BtI01Gj1HL(strRow), docViewParameters.SQ02MeiylB, graphics);

                                    if (xx[c] < xxx[rr, c].Width)
                                        xx[c] = xxx[rr, c].Width;

                                    if (x[rr] < xxx[rr, c].Height)
                                        x[rr] = xxx[rr, c].Height;
                                }
                                rr++;
                            }

                            var width = 0f;
                            var height = 0f;
                            var maxsutun = float.MaxValue;
                            for (var i = 0; i < yy; i++)
                                height += x[i];
                            for (var i = 0; i < say; i++)
                            {
                                width += xx[i];
                                if (maxsutun > xx[i])
                                    maxsutun = xx[i];
                            }

                            var minMaxSutun = 15;
                            if (maxsutun < minMaxSutun)
                                maxsutun = minMaxSutun;

                            var satirEkstraSpaceHeight = docViewParameters.TBB2ODoAZx;
                            var ekSayfaYuksekligi = docViewParameters.hZ9ChAm95G();
                            var docViewWidth = docViewParameters.z9DCEoFXjj();
                            var fr = docViewWidth - width;

                            var seffaflikWeight = Math.Min(fr / (say - 1), maxsutun);
                            var cizgiModu = (table.Flag & DocObject.Table.Flags.CizgiYok) != 0 ? 0 :
                                (table.Flag & DocObject.Table.Flags.YatayCizgi) != 0 ? 1 : 2;
                            if (cizgiModu == 0)
                                seffaflikWeight = 0;


                            if ((table.Flag & DocObject.Table.Flags.TableNoExtraSpace) == 0)
                                konum.Pvhy8M21HV += satirEkstraSpaceHeight * 0.5f;

                            List<List<Vec2f>>[] dummVars;
                            var ek = ad != "" ? Fi2yDFvtTv(Spcl._BLD(Arayuz.DilGenel.cl("Tablo:", "Table:")) + ad, true, graphics, docViewParameters, out dummVars) : null;

                            var tabloMaxX = ekSayfaYuksekligi - konum.Pvhy8M21HV - (ek == null ? 0f : (ek.Count + 0.5f) * satirEkstraSpaceHeight);

                            var tabloYukseklikX = new float[say+1];
                            tabloYukseklikX[0] = docViewParameters.LfKCPCGhwt();

                            for (var i = 1; i < say; i++)
                                tabloYukseklikX[i] = tabloYukseklikX[i - 1] + xx[i - 1] + seffaflikWeight;

                            tabloYukseklikX[say] = tabloYukseklikX[say - 1] + xx[say - 1];
                            if (fr - (seffaflikWeight * (say - 1))> minMaxSutun)
                                tabloYukseklikX[say] += 10;

                            zz.wkL2SK7MdV = tabloYukseklikX;

                            
                            if (tabloMaxX < docViewParameters.m6PC8Qv5Kh.Y / 5f && tabloMaxX < height)
                                fURyX6n6jk(docViewParameters, konum);


                            if (ek != null)
                            {
                                foreach (var rowBuker in ek)
                                {
                                    var who = rowBuker.Count;
                                    var why = who - 1;

                                    for (var i = 0; i < who; i++)
                                    {
                                        var D1 = rowBuker[i].S5tCUx0gdB + docViewParameters.LfKCPCGhwt();
                                        if (rowBuker[i].fcMCGrhpcc())
                                        {
                                            jyYy2q5nck(rowBuker[i].nEMC2nYBwJ, konum, D1, docViewParameters, i==why);
                                        }
                                        else
                                        {
                                            RQuy0gfpak(rowBuker[i], konum, D1, docViewParameters, i==why);
                                        }
                                    }
                                }
                                konum.Pvhy8M21HV += 0.5f * satirEkstraSpaceHeight;
                            }




                            if (cizgiModu > 1)
                            {
                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n));
                            }

                            var tabloYYY = konum.Pvhy8M21HV;
                            var baslikSayisi = table.Baslik.Count;


                            var kopyalaBaslik = 0; 
                            if (
                                ((table.Flag & DocObject.Table.Flags._2) != 0)
                                )
                            {
                                kopyalaBaslik = 2;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags._3) != 0)
                                )
                            {
                                kopyalaBaslik = 3;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags._4) != 0)
                                )
                            {
                                kopyalaBaslik = 4;
                            }
                            else if (
                                ((table.Flag & DocObject.Table.Flags.HepsindeBaslik) != 0)
                                )
                            {
                                kopyalaBaslik = baslikSayisi;
                            }

                            zz.JpQ2kujqgq = table.Baslik;

                            var linkInfos = new Dictionary<int, Dictionary<int, DocObject.LinkInfo>>();
                            foreach (var linkInfoRow in table.iymFCJ68f0)
                            {
                                var sp = linkInfoRow.F2oF4LHL7J.Split('_');
                                var spp = int.Parse(sp[0]) + baslikSayisi;
                                var sppp = int.Parse(sp[1]);

                                if (!linkInfos.ContainsKey(spp))
                                    linkInfos.Add(spp, new Dictionary<int, DocObject.LinkInfo>());

                                if (linkInfos[spp].ContainsKey(sppp))
                                    linkInfos[spp][sppp] = linkInfoRow;
                                else
                                    linkInfos[spp].Add(sppp, linkInfoRow);
                            }

                                    
                            for (var i = 0; i < yy; i++)
                            {
                                bool? sayfaKes = null;
                                var dop = Math.Max(kopyalaBaslik, baslikSayisi);

                                if (dop > 1)
                                {
                                    var mod = i % dop;
                                    if (mod == 0)
                                    {
                                        if (konum.Pvhy8M21HV + satirEkstraSpaceHeight * (dop + 0.2f) > ekSayfaYuksekligi)
                                            sayfaKes = true;
                                        else
                                            sayfaKes = false;
                                    }
                                }

                                if (sayfaKes == null)
                                {
                                    if (konum.Pvhy8M21HV + satirEkstraSpaceHeight > ekSayfaYuksekligi)
                                        sayfaKes = true;
                                    else
                                        sayfaKes = false;
                                }

                                if (i == 0)
                                    zz.QaZ2IcFANI = konum.KBjyxij6DW();
                                if (sayfaKes == true)
                                {
                                    if (cizgiModu > 1)
                                    {
                                        for (var j = 0; j <= say; j++)
                                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[j], tabloYYY, tabloYukseklikX[j], konum.Pvhy8M21HV, konum.CA9ysYVP5n));
                                    }
                                    fURyX6n6jk(docViewParameters, konum);
                                    tabloYYY = konum.Pvhy8M21HV;
                                    if (cizgiModu > 1)
                                        TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n));
                                    for (var j = 0; j < baslikSayisi; j++)
                                    {
                                        for (var cf = table.Baslik[j].Length - 1; cf >= 0; cf--)
                                            jW4ynF2tJh(table.Baslik[j][cf], xxx[j, cf], tabloYukseklikX[cf], tabloYukseklikX[cf + 1], konum, docViewParameters, graphics);

                                        konum.Pvhy8M21HV += satirEkstraSpaceHeight;

                                        if (cizgiModu != 0)
                                            if (j + 1 == baslikSayisi)
                                            {
                                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n, IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.EE));
                                                konum.Pvhy8M21HV += IlOuxQdd1R30SATKY2F.V1UCpNJ2fQ;
                                            }
                                            else
                                            {
                                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n, baslikSayisi == kopyalaBaslik ? IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.C0uC1C : IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.Duz));
                                            }
                                    }
                                }

                                var rowA = lppp[i];
                                if (linkInfos.ContainsKey(i))
                                {
                                    for (var j = rowA.Length - 1; j >= 0; j--)
                                    {
                                        if (linkInfos[i].ContainsKey(j))
                                        {
                                            var sizef = St0wHKS2FW(linkInfos[i][j].LinkText[0], docViewParameters.hu82tBlA3y, graphics);
                                            f5FyywtKiu(linkInfos[i][j], 0, tabloYukseklikX[j], konum, sizef.Width, docViewParameters, false, ivy0oIOasL6acxVLjP.khvRYwzkd2SIRssKdQ.S);
                                        }
                                        else
                                        {
                                            jW4ynF2tJh(rowA[j], xxx[i, j], tabloYukseklikX[j], tabloYukseklikX[j + 1], konum, docViewParameters, graphics);
                                        }
                                    }
                                }
                                else
                                    for (var j = rowA.Length - 1; j >= 0; j--)
                                        jW4ynF2tJh(rowA[j], xxx[i, j], tabloYukseklikX[j], tabloYukseklikX[j + 1], konum, docViewParameters, graphics);

                                konum.Pvhy8M21HV += satirEkstraSpaceHeight;

                                if (cizgiModu > 0)
                                    if (i + 1 == baslikSayisi)
                                    {
                                        TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n, IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.EE));
                                        konum.Pvhy8M21HV += IlOuxQdd1R30SATKY2F.V1UCpNJ2fQ;
                                    }
                                    else
                                    {
                                        if (kopyalaBaslik > 0)
                                        {
                                            var mod = (i - baslikSayisi) % kopyalaBaslik;
                                            if (mod < 0)
                                                mod += kopyalaBaslik;

                                            if (mod < kopyalaBaslik - 1)
                                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n, IlOuxQdd1R30SATKY2F.sgLWC2dxBoN6LkRDyin.C0uC1C));
                                            else
                                                TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n));
                                        }
                                        else
                                            TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[0], konum.Pvhy8M21HV, tabloYukseklikX[say], konum.Pvhy8M21HV, konum.CA9ysYVP5n));
                                    }
                            }

                            if (cizgiModu > 1)
                            {
                                for (var i = 0; i <= say; i++)
                                    TgTybrR27I.Add(new IlOuxQdd1R30SATKY2F(tabloYukseklikX[i], tabloYYY, tabloYukseklikX[i], konum.Pvhy8M21HV, konum.CA9ysYVP5n));

                                konum.Pvhy8M21HV += satirEkstraSpaceHeight * 0.5f;
                            }

                            zz.OjK2QtptZ9 = konum.KBjyxij6DW();

                            break;
                        }
                    case ObjType.Heading1:
                        {
                            var baslik = (string[])docObj.o;
                            HM4yw0P1SG(baslik[1] + baslik[0], t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading1, docViewParameters.LfKCPCGhwt() + 30, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading2:
                        {
                            var baslik = (string[])docObj.o;
                            HM4yw0P1SG(baslik[1] + baslik[0], t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading2, docViewParameters.LfKCPCGhwt() + 10, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading3:
                        {
                            var baslik = (string[])docObj.o;
                            HM4yw0P1SG(baslik[1] + baslik[0], t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading3, docViewParameters.LfKCPCGhwt() + 5, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Heading4:
                        {
                            var baslik = (string[])docObj.o;
                            HM4yw0P1SG(baslik[1] + baslik[0], t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading4, docViewParameters.LfKCPCGhwt() + 2, konum, docViewParameters, true);
                            break;
                        }
                    case ObjType.Picture:
                        {
                            var picInfo = (DocObject.PictInfo)docObj.o;
                            var bitmap = picInfo.Bitmap;
                            if (bitmap == null)
                                break;

                            if (picInfo.AdditionalPosY != 0)
                                konum.Pvhy8M21HV += picInfo.AdditionalPosY;

                            var scale = RX84Ujdhj9JwNNawLep.nOGConevIU(docViewParameters.z9DCEoFXjj(), picInfo.SizeMultip, bitmap);
                            var width = scale * bitmap.Width;
                            var height = konum.Pvhy8M21HV;

                            var sol = (docObj.Flag & DocObject.Flags.PicRight) != DocObject.Flags.PicRight ?
                                (docObj.Flag & DocObject.Flags.PicCent) != DocObject.Flags.PicCent ?
                                docViewParameters.LfKCPCGhwt() + 2 :
                                docViewParameters.LfKCPCGhwt() + ((docViewParameters.z9DCEoFXjj() - width) / 2) :
                                docViewParameters.vYyCeSCARS() - width - 2f;

                            HDTym7FxHJ(bitmap, sol, konum, docViewParameters, true, picInfo.SizeMultip);

                            if (picInfo.Aciklama != null && picInfo.Aciklama != "")
                            {
                                docViewParameters.AI62ik7SkW += 1;
                                var kk = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Bold, u7ibBqdXoJFCdBACgkb.DQ1CnVuqMM, "" +
                                    Arayuz.DilGenel.cl("Şekil ", "Figure ") + docViewParameters.AI62ik7SkW + ":", docViewParameters);

                                var kkk = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Normal, u7ibBqdXoJFCdBACgkb.DQ1CnVuqMM,
                                   (picInfo.Aciklama.EndsWith(".") ? picInfo.Aciklama : picInfo.Aciklama + "."), docViewParameters);

                                kk.MmECmuYqyU = jWqyLaeF3L(graphics, kk.nEMC2nYBwJ, kk.A2nCkchRRs(docViewParameters)).Right;
                                kkk.MmECmuYqyU = jWqyLaeF3L(graphics, kkk.nEMC2nYBwJ, kkk.A2nCkchRRs(docViewParameters)).Right;
                                var yesyes = sol + (width - kk.MmECmuYqyU - kkk.MmECmuYqyU) / 2;

                                RQuy0gfpak(kk, konum, yesyes, docViewParameters, false);
                                RQuy0gfpak(kkk, konum, yesyes + kk.MmECmuYqyU + 2, docViewParameters, true);
                            }

                            if ((docObj.Flag & DocObject.Flags.AutoExtraSpace) == DocObject.Flags.AutoExtraSpace)
                            {
                                var zyx = docViewParameters.lTL2TNXfUN + width + 5;
                                if ((docObj.Flag & DocObject.Flags.PicRight) == DocObject.Flags.PicRight)
                                {
                                    if (zyx > docViewParameters.lTL2TNXfUN)
                                        NnUyjGllKF(-zyx, docViewParameters);
                                }
                                else
                                {
                                    if (zyx > docViewParameters.GYg231NfKe)
                                        NnUyjGllKF(zyx, docViewParameters);
                                }

                                docViewParameters.kQL2NusbKn = new Y42U9Ygd8KkJgngOVW(konum.CA9ysYVP5n, height + scale * picInfo.Bitmap.Height);
                            }
                            break;
                        }
                    case ObjType.VectorDraw:
                        {
                            PointF max, min;

                            K44yg3XAvk(docObj, konum, docViewParameters, graphics, true, out max, out min);


                            if ((docObj.Flag & DocObject.Flags.AutoExtraSpace) == DocObject.Flags.AutoExtraSpace)
                            {
                                var grms = (DocObject.DrawBase)docObj.o;

                                if (grms.AlignHor < 100)
                                {
                                    var zyx = min.X - docViewParameters.LfKCPCGhwt();
                                    if (zyx > docViewParameters.GYg231NfKe)
                                        NnUyjGllKF(min.X - docViewParameters.LfKCPCGhwt(), docViewParameters);
                                }
                                else
                                {
                                    var zyx = docViewParameters.vYyCeSCARS() - max.X;
                                    if (zyx > docViewParameters.lTL2TNXfUN)
                                        NnUyjGllKF(-zyx, docViewParameters);
                                }

                                docViewParameters.kQL2NusbKn = new Y42U9Ygd8KkJgngOVW(konum.CA9ysYVP5n, max.Y);
                            }
                            break;
                        }
                    case ObjType.GizliAlan:
                        {
                            var yoyo = docObj.o.ToString();

                            if (yoyo == "")
                            {
                                if (docViewParameters.osq2cmQeQ9 == "" && Arayuz.Debugging)
                                    RQuy0gfpak(new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Bold,
                                        1, "Gizli alan açılmadan bitirme komutu verildi.", docViewParameters), konum, docViewParameters.LfKCPCGhwt(),
                                        docViewParameters, true);

                                docViewParameters.osq2cmQeQ9 = "";
                                break;
                            }
                            else
                            {
                                if (docViewParameters.osq2cmQeQ9 != "" && Arayuz.Debugging)
                                    RQuy0gfpak(new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.Bold,
                                        1, docViewParameters.osq2cmQeQ9 + " alanı açıkken " + yoyo + " açılması komutu verildi.", docViewParameters), konum, docViewParameters.LfKCPCGhwt(),
                                        docViewParameters, true);
                            }

                            docViewParameters.osq2cmQeQ9 = UT1yu9OkR9(yoyo);


                            if (docViewParameters.zUh2ldhtjk)
                            {
                                if (docViewParameters.HLpCsNc60W.snewmarxqw.Contains(docViewParameters.osq2cmQeQ9))
                                    HM4yw0P1SG(yoyo.Split('_')[0], t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading4, docViewParameters.LfKCPCGhwt(), konum, docViewParameters, false);
                                else
                                    HM4yw0P1SG("", t1I48tAnADcI6AobOB.URQTb47CqgB4pigbrq.Heading4, docViewParameters.LfKCPCGhwt(), konum, docViewParameters, false);

                                break;
                            }

                            var ds = !docViewParameters.HLpCsNc60W.snewmarxqw.Contains(docViewParameters.osq2cmQeQ9) ? "<<<<  " + yoyo.Split('_')[0] + "  >>>>" : ">>>>  " + yoyo.Split('_')[0] + "  <<<<";



                            var DS = St0wHKS2FW(ds, docViewParameters.hu82tBlA3y, graphics);

                            f5FyywtKiu(new DocObject.LinkInfo(docViewParameters.osq2cmQeQ9, 0, new string[] { ds }, null), 0,
                                docViewParameters.LfKCPCGhwt(), konum, DS.Width, docViewParameters, true, ivy0oIOasL6acxVLjP.khvRYwzkd2SIRssKdQ.S);
                            break;
                        }
                    case ObjType.HorizRul:
                        {
                            nqryGu9GyE(docObj, docViewParameters, konum, graphics);
                            break;
                        }
                    case ObjType.ExtraSpace:
                        {
                            NnUyjGllKF(float.Parse(docObj.o.ToString()), docViewParameters);
                            break;
                        }
                    case ObjType.Equation:
                        {
                            var main = (DocObject.EquationSystem.Main)docObj.o;

                            var ala = new Dictionary<DocObject.EquationSystem.Assambly, DocObject.EquationSystem.Assambly.CmHId9GXLVJCm6sG55>();

                            var assambly = main.uDC4oq7Vlv(docViewParameters, graphics, ala);

                            var rrr = assambly.wmvF0CNbW4();
                            if (konum.Pvhy8M21HV + rrr > docViewParameters.hZ9ChAm95G())
                                fURyX6n6jk(docViewParameters, konum);

                            var eee = konum.Pvhy8M21HV + assambly.ak5FXxJLjd;
                            var sol = docViewParameters.LfKCPCGhwt();

                            if (main.RefNo == "")
                            {
                                if ((docObj.Flag & DocObject.Flags.PicCent) == DocObject.Flags.PicCent)
                                    sol += (docViewParameters.z9DCEoFXjj() - assambly.jjoFgseNOi) * 0.5f;
                            }
                            else
                            {
                                var ref2 = main.RefNo;
                                float yesyes;
                                if (ref2.EndsWith("_"))
                                {
                                    yesyes = 2;
                                    ref2 = ref2.Substring(0, ref2.Length - 1);
                                }
                                else
                                    yesyes = 0;

                                var zzC = DocObject.EquationSystem.Main.ShowRef(ref ref2);
                                var refLinkBuRA = jWqyLaeF3L(graphics, zzC, docViewParameters.c4r2AgtgSJ);

                                var linkInfo = new u7ibBqdXoJFCdBACgkb(u7ibBqdXoJFCdBACgkb.wWPmQmdexsqrN49rheq.RefLink, 0, zzC, docViewParameters);

                                TgTybrR27I.Add(new R45T2nT94M8bUOaILb(linkInfo, docViewParameters.vYyCeSCARS() - refLinkBuRA.Right - yesyes, eee - (refLinkBuRA.Height / 2) - 1, konum.CA9ysYVP5n));


                                if ((docObj.Flag & DocObject.Flags.PicCent) == DocObject.Flags.PicCent)
                                {
                                    sol += (docViewParameters.z9DCEoFXjj() - assambly.jjoFgseNOi - refLinkBuRA.Right - yesyes) * 0.5f;
                                }
                            }

                            Xa3yECsded(main, ala, docViewParameters, graphics, konum, ref eee, ref eee, ref sol);

                            konum.Pvhy8M21HV += rrr;
                            break;
                        }
                }

                if ((docObj.Flag & DocObject.Flags.KeepPosition) > 0)
                {
                    if (konum.CA9ysYVP5n == ywarz.CA9ysYVP5n)
                        konum.Pvhy8M21HV = ywarz.Pvhy8M21HV;
                    else
                        konum.Pvhy8M21HV = docViewParameters.CuuCZ6D4qQ.Y;
                }

                lrfyhhpBrr.Y = konum.CA9ysYVP5n;
            }
        }
    }
}

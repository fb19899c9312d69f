using System;
using Istinat;
using System.Drawing;
using Genel;
using Genel.Arayuz;

namespace j4PO4MoQFIvUkL6M1Y {
    internal partial class khouX0k8UDT6t1QRhD : WallGen {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public void FindBarLocations(PointF[] corners, PointF[] extraCorners) {
            int barNo = 0;
            int idx;
            for (idx = 0; idx < BbOoYXU6T.NstrvswQma.Length; idx++) {
                BbOoYXU6T.NstrvswQma[idx].P6YOe49Nl6 = null;
            }
            float cover = (float)SolvingOpt.DonKis.PasPayi;
            bool hasHook;
            float hookLen, lapLen;
            hasHook = Betonarme.KancaVar(Fyk);
            //---- directions
            Vec2[] verts = new Vec2[corners.Length];
            for (int j = 0; j < verts.Length; j++) {
                verts[j] = new Vec2(corners[j]);
            }
            Vec2[] dirs = {
                new Vec2(1, 0),
                new Vec2(1, 1),
                new Vec2(0, 1),
                new Vec2(-1, 1),
                new Vec2(-1, 0),
                new Vec2(-1, -1),
                new Vec2(0, -1),
                new Vec2(1, -1),
            };
            for (int j = 0; j < dirs.Length; j++)
                dirs[j].Normalise();
            Vec2 startPt, lapPt, endPt, tailPt;
            Vec2 midPt, thirdPt1, thirdPt2;
            BbOoYXU6T.NstrvswQma[1].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[1];
            SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[1].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
            startPt = verts[1] + dirs[0] * cover + dirs[2] * cover;
            lapPt = startPt + dirs[0] * lapLen;
            endPt = verts[10] + dirs[0] * cover + dirs[6] * cover;
            tailPt = verts[9] + dirs[4] * cover + dirs[6] * cover;
            switch (O3gp32N3P9) {
                case 1:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[1].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(lapPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(startPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(endPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(tailPt.ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[1].jvhOUoQamY(dirs[3], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[1].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[1].SHAOWNdRYm = (startPt * .7 + endPt * .3).ToPointF;
                    break;
                case 2:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[1].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(lapPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(startPt.ToPointF);
                    switch (K33pOw8KTm) {
                        case 0:
                            midPt = (startPt + endPt) / 2;
                            break;
                        case 1:
                            midPt = new Vec2(startPt.X, corners[3].Y + lapLen / 2f);
                            break;
                        case 2:
                            midPt = new Vec2(startPt.X, (corners[4].Y + corners[5].Y) / 2f);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add((midPt + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[1].jvhOUoQamY(dirs[3], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[1].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[1].SHAOWNdRYm = (startPt * .7 + midPt * .3).ToPointF;

                    barNo++;
                    BbOoYXU6T.NstrvswQma[11].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[11].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[11];
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j = new List2<PointF>();
                    SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[11].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j.Add((midPt + dirs[6] * lapLen * .5).ToPointF);
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j.Add(endPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j.Add(tailPt.ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[11].jvhOUoQamY(dirs[1], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[11].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    BbOoYXU6T.NstrvswQma[11].SHAOWNdRYm = (midPt * .7 + endPt * .3).ToPointF;
                    break;
                case 3:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[1].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(lapPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add(startPt.ToPointF);
                    switch (K33pOw8KTm) {
                        case 0:
                            thirdPt1 = (startPt * 2 + endPt) / 3;
                            thirdPt2 = (startPt + endPt * 2) / 3;
                            break;
                        case 1:
                        case 2:
                            thirdPt1 = new Vec2(startPt.X, corners[4].Y);
                            thirdPt2 = new Vec2(startPt.X, corners[7].Y);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    BbOoYXU6T.NstrvswQma[1].hOBODNjR7j.Add((thirdPt1 + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[1].jvhOUoQamY(dirs[3], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[1].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[1].SHAOWNdRYm = (startPt * .7 + thirdPt1 * .3).ToPointF;

                    barNo++;
                    BbOoYXU6T.NstrvswQma[11].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[11].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[11];
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j = new List2<PointF>();
                    SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[11].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j.Add((thirdPt1 + dirs[6] * lapLen * .5).ToPointF);
                    BbOoYXU6T.NstrvswQma[11].hOBODNjR7j.Add((thirdPt2 + dirs[2] * lapLen * .5).ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[11].jvhOUoQamY(dirs[1], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[11].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    BbOoYXU6T.NstrvswQma[11].SHAOWNdRYm = (thirdPt1 * .7 + thirdPt2 * .3).ToPointF;

                    barNo++;
                    BbOoYXU6T.NstrvswQma[12].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[12].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[12];
                    BbOoYXU6T.NstrvswQma[12].hOBODNjR7j = new List2<PointF>();
                    SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[12].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
                    BbOoYXU6T.NstrvswQma[12].hOBODNjR7j.Add((thirdPt2 + dirs[6] * lapLen * .5).ToPointF);
                    BbOoYXU6T.NstrvswQma[12].hOBODNjR7j.Add(endPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[12].hOBODNjR7j.Add(tailPt.ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[12].jvhOUoQamY(dirs[1], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[12].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -5);
                    BbOoYXU6T.NstrvswQma[12].SHAOWNdRYm = (thirdPt2 * .7 + endPt * .3).ToPointF;
                    break;
                default:
                    throw new ArgumentException();
            }
            //---- U-bars
            BbOoYXU6T.NstrvswQma[4].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[5];
            SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[4].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
            Vec2 uTop, uBottom;
            Vec2 corner, ptA, ptB, ptC, ptD, ptE;
            uTop = new Vec2(corners[4].X - cover, corners[1].Y + cover);
            uBottom = new Vec2(corners[9].X - cover, corners[9].Y - cover);
            switch (MTFpTTC12C) {
                case 1:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[4].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j = new List2<PointF>();
                    corner = new Vec2(uBottom.X, uTop.Y);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(startPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(corner.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(uBottom.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(endPt.ToPointF);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[4].jvhOUoQamY(dirs[1], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[4].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[4].SHAOWNdRYm = (uTop * .7 + uBottom * .3).ToPointF;
                    break;
                case 2:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[4].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j = new List2<PointF>();
                    barNo++;
                    BbOoYXU6T.NstrvswQma[13].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[13].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[13].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[6];
                    SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[4].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);

                    ptA = new Vec2(corners[7].X - cover, uTop.Y);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(startPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(ptA.ToPointF);
                    if (K33pOw8KTm == 0) {
                        ptB = (uTop + uBottom) / 2;
                        ptC = ptB + dirs[2] * lapLen / 2;
                        ptD = ptB + dirs[6] * lapLen / 2;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(ptC.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(ptD.ToPointF);
                    } else {
                        ptE = new Vec2(corners[7]);
                        ptE.X -= cover;
                        ptE.Y -= cover;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(ptE.ToPointF);
                        ptE.X = corners[1].X + cover;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(ptE.ToPointF);
                        corner = new Vec2(corners[8]);
                        corner.X -= cover;
                        corner.Y -= lapLen;
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(corner.ToPointF);
                    }
                    BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(uBottom.ToPointF);
                    BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(endPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[4].hOBODNjR7j[1], BbOoYXU6T.NstrvswQma[4].hOBODNjR7j[2], .3f);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[4].jvhOUoQamY(dirs[1], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[4].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[13].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[13].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[13].hOBODNjR7j[1], .3f);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[13].jvhOUoQamY(dirs[3], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[13].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    break;
                case 3:
                    barNo++;
                    BbOoYXU6T.NstrvswQma[4].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j = new List2<PointF>();
                    barNo++;
                    BbOoYXU6T.NstrvswQma[13].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[13].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[13].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[6];
                    barNo++;
                    BbOoYXU6T.NstrvswQma[15].BhCOj7B6ZA = barNo;
                    BbOoYXU6T.NstrvswQma[15].hOBODNjR7j = new List2<PointF>();
                    BbOoYXU6T.NstrvswQma[15].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[7];
                    SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[4].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(startPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(uTop.ToPointF);
                    if (K33pOw8KTm == 0) {
                        ptA = (uTop * 2 + uBottom) / 3;
                        ptB = (uTop + uBottom * 2) / 3;
                        ptC = ptA + dirs[2] * lapLen / 2;
                        ptD = ptA + dirs[6] * lapLen / 2;
                        ptE = ptB + dirs[2] * lapLen / 2;
                        Vec2 ptF = ptB + dirs[6] * lapLen / 2;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(ptC.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(ptD.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(ptE.ToPointF);
                        BbOoYXU6T.NstrvswQma[15].hOBODNjR7j.Add(ptF.ToPointF);
                    } else if (K33pOw8KTm == 1) {
                        Vec2 tieTop = new Vec2(corners[7]);
                        tieTop.X -= cover;
                        tieTop.Y -= cover;
                        Vec2 tieBottom = new Vec2(corners[8]);
                        tieBottom.X -= cover;
                        Vec2 tieMid = (tieTop + uTop) / 2;
                        Vec2 tieMidUp = tieMid + dirs[2] * lapLen / 2;
                        Vec2 tieMidDown = tieMid + dirs[6] * lapLen / 2;
                        Vec2 lapStart = tieBottom + dirs[6] * lapLen;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(tieMidUp.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(tieMidDown.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(tieTop.ToPointF);
                        tieTop.X = corners[1].X + cover;
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(tieTop.ToPointF);
                        BbOoYXU6T.NstrvswQma[15].hOBODNjR7j.Add(lapStart.ToPointF);
                    } else if (K33pOw8KTm == 2) {
                        Vec2 pt5 = new Vec2(corners[5]);
                        pt5.X -= cover;
                        pt5.Y -= cover;
                        Vec2 pt6 = new Vec2(corners[6]);
                        pt6.X -= cover;
                        Vec2 pt7 = new Vec2(corners[7]);
                        pt7.X -= cover;
                        pt7.Y -= cover;
                        Vec2 pt8 = new Vec2(corners[8]);
                        pt8.X -= cover;
                        Vec2 lap6 = pt6 + dirs[6] * lapLen;
                        Vec2 lap8 = pt8 + dirs[6] * lapLen;
                        BbOoYXU6T.NstrvswQma[4].hOBODNjR7j.Add(pt5.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(lap6.ToPointF);
                        BbOoYXU6T.NstrvswQma[13].hOBODNjR7j.Add(pt7.ToPointF);
                        BbOoYXU6T.NstrvswQma[15].hOBODNjR7j.Add(lap8.ToPointF);
                    } else {
                        throw new NotImplementedException();
                    }
                    BbOoYXU6T.NstrvswQma[15].hOBODNjR7j.Add(uBottom.ToPointF);
                    BbOoYXU6T.NstrvswQma[15].hOBODNjR7j.Add(endPt.ToPointF);
                    BbOoYXU6T.NstrvswQma[4].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[4].hOBODNjR7j[1], BbOoYXU6T.NstrvswQma[4].hOBODNjR7j[2], .3f);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[4].jvhOUoQamY(dirs[1], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[4].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[13].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[13].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[13].hOBODNjR7j[1], .3f);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[13].jvhOUoQamY(dirs[3], dirs[5], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[13].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    BbOoYXU6T.NstrvswQma[15].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[15].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[15].hOBODNjR7j[1], .3f);
                    if (hasHook) {
                        BbOoYXU6T.NstrvswQma[15].jvhOUoQamY(dirs[3], dirs[7], hookLen, true);
                    }
                    BbOoYXU6T.NstrvswQma[15].HU7O0ySGZQ(SolvingOpt.DonKis.AnaDonUzunYuvarla, -4);
                    break;
                default:
                    throw new NotImplementedException();
            }
            //---- Closed Ties
            BbOoYXU6T.NstrvswQma[8].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[8];
            barNo++;
            BbOoYXU6T.NstrvswQma[8].BhCOj7B6ZA = barNo;
            BbOoYXU6T.NstrvswQma[8].hOBODNjR7j = new List2<PointF>();
            float tieOffset = (float)(cover + BbOoYXU6T.eI5rQ50MKt[1].e3b3MD8IyV());
            BbOoYXU6T.NstrvswQma[8].AxVOPI4arO = corners[4].X - corners[1].X - 2 * tieOffset;
            switch (K33pOw8KTm) {
                case 0:
                    BbOoYXU6T.NstrvswQma[8].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                    break;
                case 1:
                    BbOoYXU6T.NstrvswQma[8].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[7].Y - tieOffset));
                    break;
                case 2:
                    BbOoYXU6T.NstrvswQma[8].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[5].Y - tieOffset));
                    break;
                default:
                    throw new ArgumentException();
            }
            BbOoYXU6T.NstrvswQma[8].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[4].Y));
            BbOoYXU6T.NstrvswQma[8].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[8].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[8].hOBODNjR7j[1], .3f);
            if (K33pOw8KTm > 0) {
                BbOoYXU6T.NstrvswQma[9].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[9];
                barNo++;
                BbOoYXU6T.NstrvswQma[9].BhCOj7B6ZA = barNo;
                BbOoYXU6T.NstrvswQma[9].hOBODNjR7j = new List2<PointF>();
                if (K33pOw8KTm > 1) {
                    BbOoYXU6T.NstrvswQma[9].AxVOPI4arO = corners[6].X - corners[1].X - 2f * tieOffset;
                    BbOoYXU6T.NstrvswQma[9].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[7].Y - tieOffset));
                    BbOoYXU6T.NstrvswQma[9].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[6].Y));
                } else {
                    BbOoYXU6T.NstrvswQma[9].AxVOPI4arO = corners[8].X - corners[1].X - 2 * tieOffset;
                    BbOoYXU6T.NstrvswQma[9].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                    BbOoYXU6T.NstrvswQma[9].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[8].Y));
                }
                BbOoYXU6T.NstrvswQma[9].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[9].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[9].hOBODNjR7j[1], .3f);
            }
            if (K33pOw8KTm > 1) {
                BbOoYXU6T.NstrvswQma[10].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[10];
                barNo++;
                BbOoYXU6T.NstrvswQma[10].BhCOj7B6ZA = barNo;
                BbOoYXU6T.NstrvswQma[10].hOBODNjR7j = new List2<PointF>();
                BbOoYXU6T.NstrvswQma[10].AxVOPI4arO = corners[8].X - corners[1].X - 2f * tieOffset;
                BbOoYXU6T.NstrvswQma[10].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[9].Y - tieOffset));
                BbOoYXU6T.NstrvswQma[10].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[8].Y));
                BbOoYXU6T.NstrvswQma[10].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[10].hOBODNjR7j[0], BbOoYXU6T.NstrvswQma[10].hOBODNjR7j[1], .3f);
            }
            //---- Open Ties
            BbOoYXU6T.NstrvswQma[2].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[2];
            barNo++;
            BbOoYXU6T.NstrvswQma[2].BhCOj7B6ZA = barNo;
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j = new List2<PointF>();
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[3].Y - tieOffset));
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j.Add(new PointF(corners[1].X + tieOffset, corners[1].Y + tieOffset));
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j.Add(new PointF(corners[2].X - tieOffset, corners[1].Y + tieOffset));
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j.Add(new PointF(corners[2].X - tieOffset, corners[3].Y - tieOffset));
            BbOoYXU6T.NstrvswQma[2].hOBODNjR7j.Add(new PointF(corners[4].X, corners[3].Y - tieOffset));
            BbOoYXU6T.NstrvswQma[2].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[2].hOBODNjR7j[1], BbOoYXU6T.NstrvswQma[2].hOBODNjR7j[2], .3f);

            BbOoYXU6T.NstrvswQma[3].P6YOe49Nl6 = BbOoYXU6T.eI5rQ50MKt[3];
            barNo++;
            BbOoYXU6T.NstrvswQma[3].BhCOj7B6ZA = barNo;
            SolvingOpt.DonKis.KenetKancaBoy(BbOoYXU6T.NstrvswQma[3].P6YOe49Nl6.qGV3O7E4cD, out lapLen, out hookLen);
            BbOoYXU6T.NstrvswQma[3].hOBODNjR7j = new List2<PointF>();
            BbOoYXU6T.NstrvswQma[3].hOBODNjR7j.Add(new PointF(corners[2].X - cover - .2f, corners[1].Y + cover));
            BbOoYXU6T.NstrvswQma[3].hOBODNjR7j.Add(new PointF(corners[2].X - cover, corners[1].Y + cover));
            BbOoYXU6T.NstrvswQma[3].hOBODNjR7j.Add(new PointF(corners[2].X - cover, corners[3].Y - cover));
            BbOoYXU6T.NstrvswQma[3].hOBODNjR7j.Add(new PointF((corners[1].X + corners[4].X) / 2, corners[3].Y - cover));
            BbOoYXU6T.NstrvswQma[3].SHAOWNdRYm = MyM.OrtaNokta(BbOoYXU6T.NstrvswQma[3].hOBODNjR7j[2], BbOoYXU6T.NstrvswQma[3].hOBODNjR7j[3], .3f);
            if (hasHook) {
                BbOoYXU6T.NstrvswQma[3].jvhOUoQamY(dirs[1], dirs[7], hookLen, true);
            }
            CheckBarLengths();
        }
    }
}

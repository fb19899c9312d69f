using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Genel;
using List2 = Genel.Arayuz.List2<nDocument.DocView.i9MUn93j2Uy20I6xEn>;

namespace nDocument
{
    public partial class DocView : System.Windows.Forms.UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenderDocument(DocBase doc)
        {
            if (JOhwF4c4To != null)
                JOhwF4c4To(vX4wxZYDR5, doc);

            v0ewgJKYjO = new List<string>();
            snewmarxqw = new List<string>();
            nVcwhlVkMl.LeB2v6G7io();
            dMGwnXtFc5 = 1;

            if (doc == null)
                kfaw2PKgGY.DDYCzRZGJY = new List<i9MUn93j2Uy20I6xEn>();
            else
            {
                if (doc.Page.PreferredBckGrnd >= 0)
                    VFXwXiVWF0.PqO05aSDaJ = DocViewSettings.QfQ22Bdb6wBMU4LyM6r.a3C0PP7mqc(doc.Page.PreferredBckGrnd);
                nVcwhlVkMl.jQ42yCxOnD = doc.Page.PreferredFontName;
                if (doc.Page.PreferredFontHght > 0)
                    nVcwhlVkMl.DZV2wrvBUZ = doc.Page.PreferredFontHght;

                vX4wxZYDR5 = doc;
                foreach (DocObject d in doc.Data)
                {
                    if (d.ot == ObjType.GizliAlan && d.o.ToString() != "")
                        v0ewgJKYjO.Add(i9MUn93j2Uy20I6xEn.UT1yu9OkR9(d.o.ToString()));
                }
                LayoutDocument(dmuw5x5mRQ);
            }

            D0Ywetflld = true;
            B0qydHCLJp.Value = B0qydHCLJp.Minimum;
            oeRG8dfj5Y(null, null);
            D0Ywetflld = false;

            CohGuwmflr();
            {
                Timer refresh = new Timer();
                refresh.Tick += RefreshSlideBar;
                refresh.Interval = 100;
                refresh.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
                          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshSlideBar(object sender, EventArgs e)
        {
            iJYyTNaIOu.Height += 1;
            iJYyTNaIOu.Height -= 1;
            ((Timer)sender).Enabled = false;
            ((Timer)sender).Tick -= RefreshSlideBar;
        }

        [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutDocument(Graphics cGrph)
        {
            int lstIdx;
            i9MUn93j2Uy20I6xEn.Y42U9Ygd8KkJgngOVW sctx;
            List<i9MUn93j2Uy20I6xEn> dt;

            DocBase.PageSettings.PageFormats pf = vX4wxZYDR5.Page.PageFormat;
            switch (pf)
            {
                case DocBase.PageSettings.PageFormats.PageNoOnly:
                case DocBase.PageSettings.PageFormats.StaDefault:
                    kfaw2PKgGY.CuuCZ6D4qQ = new PointF(60.0f, 60.0f);
                    kfaw2PKgGY.j7YCf2K1AB = new PointF(20.0f, 20.0f);
                    goto case DocBase.PageSettings.PageFormats.None;
                case DocBase.PageSettings.PageFormats.LantaViav13:
                    kfaw2PKgGY.CuuCZ6D4qQ = new PointF(60.0f, 25.0f + 60.0f);
                    kfaw2PKgGY.j7YCf2K1AB = new PointF(20.0f, 20.0f);
                    goto case DocBase.PageSettings.PageFormats.None;

                case DocBase.PageSettings.PageFormats.None:
                    lstIdx = 0;
                    kfaw2PKgGY.AI62ik7SkW = 0;
                    sctx = new i9MUn93j2Uy20I6xEn.Y42U9Ygd8KkJgngOVW(0,
                        kfaw2PKgGY.CuuCZ6D4qQ.Y);
                    dt = new List<i9MUn93j2Uy20I6xEn>(vX4wxZYDR5.Data.Count);
                    kfaw2PKgGY.DDYCzRZGJY = dt;
                    kfaw2PKgGY.MDo26u6WUE.Clear();

                    kfaw2PKgGY.rHwCLjmVgD(nVcwhlVkMl, JnAwUsiaDM);

                    if (kfaw2PKgGY.zUh2ldhtjk && !VFXwXiVWF0.t9R0hR6xpj)
                    {
                        kfaw2PKgGY.DDYCzRZGJY = ASBwCAqbpy.DDYCzRZGJY;
                        kfaw2PKgGY.mCH2RMjBlM = ASBwCAqbpy.mCH2RMjBlM;
                        return;
                    }
                    kfaw2PKgGY.i8ECDSY9oD(cGrph);

                    if (!kfaw2PKgGY.zUh2ldhtjk)
                    {
                        Plryclq5OA.Clear();
                        Plryclq5OA.Columns.Add(JnAwUsiaDM.c("Başlık", "Heading"));
                        Plryclq5OA.Columns.Add(JnAwUsiaDM.c("Sayfa", "Page"));
                        Plryclq5OA.Columns[1].Width = 50;
                        Plryclq5OA.Columns[0].Width = Plryclq5OA.Width - (int)(Plryclq5OA.Columns[1].Width * 1.2);
                        Plryclq5OA.FullRowSelect = true;
                    }
                    JKSGDUj95D(0, vX4wxZYDR5.Data.Count);

                    int startTick = Environment.TickCount;
                    List<object[]> headings = new List<object[]>();
                    int topLevel = int.MaxValue;
                    foreach (DocObject o in vX4wxZYDR5.Data)
                    {
                        switch (o.ot)
                        {
                            case ObjType.Heading1:
                                topLevel = Math.Min(topLevel, 1);
                                break;
                            case ObjType.Heading2:
                                topLevel = Math.Min(topLevel, 2);
                                break;
                            case ObjType.Heading3:
                                topLevel = Math.Min(topLevel, 3);
                                break;
                        }
                    }

                    if (vX4wxZYDR5.Page.AutoAddNumbersForHeadings)
                    {
                        int[] headingNo = new int[3];
                        foreach (DocObject o in vX4wxZYDR5.Data)
                        {
                            switch (o.ot)
                            {
                                case ObjType.Heading1:
                                    headingNo[0]++;
                                    headingNo[1] = 0;
                                    headingNo[2] = 0;
                                    ((string[])o.o)[1] = headingNo[0] + ". ";
                                    break;
                                case ObjType.Heading2:
                                    headingNo[1]++;
                                    headingNo[2] = 0;
                                    if (topLevel == 2)
                                        ((string[])o.o)[1] = headingNo[1] + ". ";
                                    else
                                        ((string[])o.o)[1] = headingNo[0] + "." + headingNo[1] + ". ";
                                    break;
                                case ObjType.Heading3:
                                    headingNo[2]++;
                                    if (topLevel == 3)
                                        ((string[])o.o)[1] = headingNo[2] + ". ";
                                    else if (topLevel == 2)
                                        ((string[])o.o)[1] = headingNo[1] + "." + headingNo[2] + ". ";
                                    else
                                        ((string[])o.o)[1] = headingNo[0] + "." + headingNo[1] + "." + headingNo[2] + ". ";
                                    break;
                                case ObjType.Heading4:
                                    ((string[])o.o)[1] = "";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        foreach (DocObject o in vX4wxZYDR5.Data)
                        {
                            switch (o.ot)
                            {
                                case ObjType.Heading1:
                                case ObjType.Heading2:
                                case ObjType.Heading3:
                                case ObjType.Heading4:
                                    ((string[])o.o)[1] = "";
                                    break;
                            }
                        }
                    }

                    foreach (DocObject o in vX4wxZYDR5.Data)
                    {
                        dt.Add(new i9MUn93j2Uy20I6xEn(o, cGrph, kfaw2PKgGY, sctx));
                        if (o.ot == ObjType.Heading1)
                        {
                            string[] txt = (string[])o.o;
                            if (!kfaw2PKgGY.zUh2ldhtjk)
                            {
                                ListViewItem cm = new ListViewItem(
                                    txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.CA9ysYVP5n + 1));
                                Plryclq5OA.Items.Add(cm);
                            }
                            headings.Add(new object[] { txt[1] + txt[0], sctx.CA9ysYVP5n });
                        }
                        else if (o.ot == ObjType.Heading2)
                        {
                            string[] txt = (string[])o.o;
                            if (!kfaw2PKgGY.zUh2ldhtjk)
                            {
                                ListViewItem cm = new ListViewItem(
                                    "   " + txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.CA9ysYVP5n + 1));
                                Plryclq5OA.Items.Add(cm);
                            }
                            headings.Add(new object[] { ".." + txt[1] + txt[0], sctx.CA9ysYVP5n });
                        }
                        else if (o.ot == ObjType.Heading3)
                        {
                            string[] txt = (string[])o.o;
                            if (!kfaw2PKgGY.zUh2ldhtjk)
                            {
                                ListViewItem cm = new ListViewItem(
                                    "     " + txt[1] + txt[0]);
                                cm.SubItems.Add("" + (sctx.CA9ysYVP5n + 1));
                                Plryclq5OA.Items.Add(cm);
                            }
                            headings.Add(new object[] { "......" + txt[1] + txt[0], sctx.CA9ysYVP5n });
                        }

                        if (lstIdx != sctx.CA9ysYVP5n)
                        {
                            lstIdx = sctx.CA9ysYVP5n;
                            if (Environment.TickCount - startTick > 2000)
                                z1yGPnAHmD(JnAwUsiaDM.gGG24Ptao1() + "(" + (sctx.CA9ysYVP5n + 1) + ")", dt.Count);
                        }
                    }

                    MsBwbrIrc2 = -1;
                    int tocMode = vX4wxZYDR5.Page.AutoAddIndexOnRender;
                    if (tocMode == 0 && tHWwwjjC6G == vX4wxZYDR5.DOCID)
                        tocMode = 1;

                    if (tocMode != 0 && headings.Count > 0)
                    {
                        z1yGPnAHmD("Sayfa oluşturma(" + JnAwUsiaDM.vLk25C8C8R() + ")", -1);
                        foreach (object[] h in headings)
                        {
                            string txt = h[0].ToString();
                            switch (topLevel)
                            {
                                case 2:
                                    h[0] = txt.Substring(2, txt.Length - 2);
                                    break;
                                case 3:
                                    h[0] = txt.Substring(2, txt.Length - 2);
                                    break;
                            }
                        }

                        int tocStart = dt.Count;
                        List2 tocItems = new List2();
                        dt.Add(tocItems.Add2(new i9MUn93j2Uy20I6xEn(new DocObject(ObjType.NewPage), cGrph, kfaw2PKgGY, sctx)));
                        int tocPage = sctx.CA9ysYVP5n;
                        switch (topLevel)
                        {
                            case 1:
                            case 2:
                            case 3:
                                dt.Add(tocItems.Add2(new i9MUn93j2Uy20I6xEn(
                                    new DocObject((byte)topLevel, JnAwUsiaDM.vLk25C8C8R()), cGrph, kfaw2PKgGY, sctx)));
                                break;
                            default:
                                if (Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "")
                                    throw new Exception();
                                dt.Add(tocItems.Add2(new i9MUn93j2Uy20I6xEn(
                                    new DocObject(Spcl._BLD(JnAwUsiaDM.vLk25C8C8R())), cGrph, kfaw2PKgGY, sctx)));
                                break;
                        }

                        DocObject.Table toc = new DocObject.Table(DocObject.Table.Flags.NoBorders,
                            new string[] { "", JnAwUsiaDM.c("Sayfa", "Page") });
                        if (tocMode == 1)
                            headings.Insert(0, new object[] { JnAwUsiaDM.vLk25C8C8R(), -1 });
                        else
                            headings.Add(new object[] { JnAwUsiaDM.vLk25C8C8R(), tocPage + 1 });

                        string mark = tocMode == 1 ? "_" : "";
                        foreach (object[] h in headings)
                        {
                            string txt = h[0].ToString();
                            int page = (int)h[1];
                            toc.Add(new object[] { "   " + txt + mark, page + dMGwnXtFc5 });
                            toc.ConvToLink(0, new o7nKhhdtO6rvXVf2vn8(page));
                            toc.ConvToLink(1, new o7nKhhdtO6rvXVf2vn8(page));
                        }
                        dt.Add(tocItems.Add2(new i9MUn93j2Uy20I6xEn(new DocObject(toc), cGrph, kfaw2PKgGY, sctx)));

                        if (tocMode == 1)
                        {
                            int shift = sctx.CA9ysYVP5n - tocPage + 1;
                            dt.RemoveRange(tocStart, tocItems.Count);
                            foreach (i9MUn93j2Uy20I6xEn item in dt)
                            {
                                item.lrfyhhpBrr.X += shift;
                                item.lrfyhhpBrr.Y += shift;
                                foreach (i9MUn93j2Uy20I6xEn.KUh5lwITDIaTJaQJ6J part in item.TgTybrR27I)
                                    part.dhByfqw6ed += shift;
                            }
                            foreach (rB85c0dsBOcdKG9Dgj8.G1FyYbdQQ0akGOUDjIF link in kfaw2PKgGY.MDo26u6WUE)
                            {
                                link.QaZ2IcFANI.CA9ysYVP5n += shift;
                                link.OjK2QtptZ9.CA9ysYVP5n += shift;
                            }
                            if (!kfaw2PKgGY.zUh2ldhtjk)
                            {
                                foreach (ListViewItem cm in Plryclq5OA.Items)
                                    cm.SubItems[1].Text = (int.Parse(cm.SubItems[1].Text) + shift).ToString();
                            }

                            tocItems.RemoveAt(0);
                            List<i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP> fixedLinks =
                                new List<i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP>();
                            foreach (i9MUn93j2Uy20I6xEn item in tocItems)
                            {
                                item.lrfyhhpBrr.X -= tocPage;
                                item.lrfyhhpBrr.Y -= tocPage;
                                foreach (i9MUn93j2Uy20I6xEn.KUh5lwITDIaTJaQJ6J part in item.TgTybrR27I)
                                {
                                    part.dhByfqw6ed -= tocPage;
                                    i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP pageLink =
                                        part as i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP;
                                    if (pageLink == null)
                                        continue;

                                    if (pageLink.Cl4Ci2baXv.LinkText.Length != 1
                                        && Genel.Arayuz.Debugging && Genel.Arayuz.DebugHelp == "")
                                        throw new Exception("İçindekiler tablosu hatalı(9845314354)");

                                    if (!pageLink.quFClxeoMG().EndsWith(mark) && !fixedLinks.Contains(pageLink))
                                    {
                                        int oldPage = int.Parse(pageLink.quFClxeoMG()) - dMGwnXtFc5;
                                        int newPage = oldPage < 0 ? 0 : oldPage + shift;
                                        pageLink.Cl4Ci2baXv.LinkText[0] = (newPage + dMGwnXtFc5).ToString();
                                        ((o7nKhhdtO6rvXVf2vn8)pageLink.Cl4Ci2baXv.P3UFsRD0wP).heG0RKbghg = newPage;
                                        fixedLinks.Add(pageLink);

                                        foreach (i9MUn93j2Uy20I6xEn.KUh5lwITDIaTJaQJ6J other in item.TgTybrR27I)
                                        {
                                            i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP textLink =
                                                other as i9MUn93j2Uy20I6xEn.ivy0oIOasL6acxVLjP;
                                            if (textLink != null && textLink.quFClxeoMG().EndsWith(mark)
                                                && !fixedLinks.Contains(textLink))
                                            {
                                                o7nKhhdtO6rvXVf2vn8 target =
                                                    (o7nKhhdtO6rvXVf2vn8)textLink.Cl4Ci2baXv.P3UFsRD0wP;
                                                if (target.heG0RKbghg == oldPage)
                                                {
                                                    string linkTxt = textLink.Cl4Ci2baXv.LinkText[0];
                                                    textLink.Cl4Ci2baXv.LinkText[0] =
                                                        linkTxt.Substring(0, linkTxt.Length - mark.Length);
                                                    target.heG0RKbghg = newPage;
                                                    fixedLinks.Add(textLink);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            dt.InsertRange(0, tocItems);
                            MsBwbrIrc2 = 1;
                        }
                        else
                            MsBwbrIrc2 = tocPage + 1;

                        if (!kfaw2PKgGY.zUh2ldhtjk)
                        {
                            ListViewItem cm = new ListViewItem(JnAwUsiaDM.vLk25C8C8R());
                            cm.SubItems.Add(MsBwbrIrc2.ToString());
                            Plryclq5OA.Items.Insert(0, cm);
                        }
                    }

                    z1yGPnAHmD("", -1);
                    kfaw2PKgGY.mCH2RMjBlM = sctx.CA9ysYVP5n + 1;
                    if (!kfaw2PKgGY.zUh2ldhtjk)
                    {
                        B0qydHCLJp.Minimum = 100;
                        B0qydHCLJp.Maximum = 100 * (kfaw2PKgGY.mCH2RMjBlM + 2);
                        B0qydHCLJp.LargeChange = 100;
                        ulEwDMWkAr = 0.0f;
                        B0qydHCLJp.Value = B0qydHCLJp.Minimum;
                    }
                    break;

                default:
                    throw new Exception();
            }
        }
    }
}

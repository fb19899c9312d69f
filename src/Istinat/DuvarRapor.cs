/*
 * Builds a wall calculation report as document objects and saves or restores its two editable
 * sections as plain text lines. DuvarRapor keeps the wall it was built for, and GetSummary creates
 * a fresh wall-data section from that wall on each call, then appends CalculationInput and
 * AnalysisMethod. SaveReport writes those two sections through DB_set_load_save.Save2, and the
 * constructor that takes saved lines reads them back with Load2. Save2 writes each object as a
 * space-separated line of its type, a placeholder 0, its flag, its row and column counts, then
 * every encoded cell, and Load2 reads the same fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using nDocument;


namespace Istinat
{
    //================================================
    public class DuvarRapor
    {
        public string FirmWeb;
        /// <summary>
        /// Within this class only FirmIsm is read, by GetWallData, which prints it under the main
        /// heading when it is not empty.
        /// </summary>
        public string FirmIsm;
        public string FirmWorkTitle;

        /// <summary>
        /// The two user-editable report sections. Their indices 0 and 1 become the "DocBase0" and
        /// "DocBase1" header tags in a saved file, so saving and loading must use the same index
        /// for each.
        /// </summary>
        internal DocBase CalculationInput;
        internal DocBase AnalysisMethod;

        /// <summary>
        /// The wall whose runtime type and values drive GetWallData. SaveReport does not write it,
        /// so a restored report is rebuilt from the wall passed to the constructor.
        /// </summary>
        private WallGen DataIn;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetData(WallGen a)
        {
            this.DataIn = a;

            // The firm name comes from Genel.Arayuz.KilitIsim and is replaced by a fixed demo
            // label when that is empty or demo mode is on.
            this.FirmIsm = Genel.Arayuz.KilitIsim;
            if (this.FirmIsm == "" || Genel.Arayuz.DemoMode) // demo mode
            {
                this.FirmIsm = "Demo Engineering Co. / Jane Doe";
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DuvarRapor(WallGen MyWall)
        {
            this.FirmWeb = "http://www.firm.example/";
            this.FirmIsm = "";
            this.FirmWorkTitle = Dil.WallExample;
            this.CalculationInput = new DocBase();
            this.AnalysisMethod = new DocBase();
            SetData(MyWall);
        }
        /// <summary>
        /// Builds the same defaults as the first constructor, then replaces each section with its
        /// saved copy from the given file lines.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DuvarRapor(WallGen MyWall, List<string> KayitBilgisi)
        {
            this.FirmWeb = "http://www.firm.example/";
            this.FirmIsm = "";
            this.FirmWorkTitle = Dil.WallExample;
            this.CalculationInput = new DocBase();
            this.AnalysisMethod = new DocBase();
            SetData(MyWall);
            // Load2 returns null when no "DocBase0" or "DocBase1" header is found, so the empty
            // section made above stays in place for a file that lacks it.
            this.CalculationInput = DB_set_load_save.Load2(KayitBilgisi, 0) ?? this.CalculationInput;
            this.AnalysisMethod = DB_set_load_save.Load2(KayitBilgisi, 1) ?? this.AnalysisMethod;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SaveReport(StreamWriter outfile)
        {
            // Section 0 is written before section 1. Load2 finds each block by its header tag, so
            // this order is not needed for reading back.
            DB_set_load_save.Save2(outfile, 0, this.CalculationInput);
            DB_set_load_save.Save2(outfile, 1, this.AnalysisMethod);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal DocBase GetSummary()
        {
            // The sections are combined with the DocBase + operator in a fixed order: wall data
            // first, then calculation input, then analysis method. The wall data is rebuilt on
            // every call, so it always reflects the wall's current values.
            return this.GetWallData() + this.CalculationInput + this.AnalysisMethod;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private DocBase GetWallData()
        {
            nDocument.DocBase Out = new DocBase();

            // The main heading is chosen by the wall's runtime type. WallCons is tested first,
            // then WallPit, and any other wall gets the gravity-wall heading.
            if (this.DataIn is WallCons)
            {
                Out.AddHeading(1, Dil.LantaViaconsolewallcalculations);
            }

            else if (this.DataIn is WallPit)
            {


                Out.AddHeading(1, Dil.LantaViaPitWallCalculations);
            }
            else
            {
                Out.AddHeading(1, Dil.LantaViaGravityWallAnalysis);
            }

            if (this.FirmIsm != "")
            {
                Out.Add(this.FirmIsm);
            }


            // Bit 0 of the TableFormat setting turns on table colouring. For example, a setting of
            // 3 gives 3 & 1 = 1, so colouring is on.
            Out.WordTableColor = (Properties.Settings.Default.TableFormat & 1) > 0;
            string[,] A;
            // Because descOn is set to true, each table's title is placed in its first row with a
            // blank second cell, and DescUN = 1 goes with every Out.Add call.
            var descOn = true;
            int DescUN; if (descOn)
            {
                DescUN = 1;
                // Five rows are needed: the title row followed by length, force, weight and angle
                // units. Each ++i moves to the next row before it is filled.
                A = new string[5, 2];//units
                A[0, 0] = Dil.Units; A[0, 1] = " ";
                int i = 0;
                A[++i, 0] = Dil.Length; A[i, 1] = Genel.Arayuz.Birimler.Uzunluk_birim();
                A[++i, 0] = Dil.Force; A[i, 1] = Genel.Arayuz.Birimler.Kuvvet_birim();
                A[++i, 0] = Dil.Weight; A[i, 1] = Genel.Arayuz.Birimler.Kesme_birim();
                A[++i, 0] = Dil.Angle; A[i, 1] = Genel.Arayuz.Birimler.Aci_birim();
            }
            else
            {
                DescUN = 0;
                A = new string[4, 2];//units
                Out.Add(Dil.Units);
                int i = 0;
                A[i, 0] = Dil.Length; A[i, 1] = Genel.Arayuz.Birimler.Uzunluk_birim();
                A[++i, 0] = Dil.Force; A[i, 1] = Genel.Arayuz.Birimler.Kuvvet_birim();
                A[++i, 0] = Dil.Weight; A[i, 1] = Genel.Arayuz.Birimler.Kesme_birim();
                A[++i, 0] = Dil.Angle; A[i, 1] = Genel.Arayuz.Birimler.Aci_birim();
            }
            Out.Add(A, DescUN);

            int z = 0;
            if (descOn)
            {
                // The row count has to match the rows filled below. With a water level (wl > 0)
                // there are 15 rows: the title, 8 soil rows from Ao to moist density, wet and
                // fluid density, then 4 load and material rows. Without one, the two density rows
                // are left out, giving 13.
                if (this.DataIn.wl > 0)
                    A = new string[15, 2];
                else
                    A = new string[13, 2];
                A[z, 0] = Dil.Sitecharacteristics; A[z, 1] = " "; z++;
            }
            else
            {
                if (this.DataIn.wl > 0)
                    A = new string[14, 2];
                else
                    A = new string[12, 2];
                Out.Add(Dil.Sitecharacteristics);
            }

            // z is 1 here, just after the title row. Every later row uses ++z, so the last row
            // written is index 14 with a water level and 12 without.
            A[z, 0] = "Ao"; A[z, 1] = this.DataIn.Ao.ToString();

            A[++z, 0] = Dil.ImportanceFactor; A[z, 1] = this.DataIn.I.ToString();
            A[++z, 0] = Dil.Cohesion; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.cohesion, Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -2) + Genel.Arayuz.Birimler.Gerilme_birim();
            A[++z, 0] = Dil.SoilinternalFrictionAngle; A[z, 1] = Genel.Arayuz.Birimler.Format(this.DataIn.PhiDry, Genel.Arayuz.Birimler.Hane.Dort) + Genel.Arayuz.Birimler.Aci_birim();
            A[++z, 0] = Dil.WallSoilFrictionAngleoverwaterlevel; A[z, 1] = Genel.Arayuz.Birimler.Format(this.DataIn.DeltaDry, Genel.Arayuz.Birimler.Hane.Dort) + Genel.Arayuz.Birimler.Aci_birim();
            A[++z, 0] = Dil.SoilWallFrictioncoeff; A[z, 1] = this.DataIn.Mu.ToString();
            A[++z, 0] = Dil.SoilAllowableStress; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.Fzd, Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -2) + Genel.Arayuz.Birimler.Gerilme_birim();
            A[++z, 0] = Dil.MoistnotsaturatedtofluidoroverthewaterlevelSoilDensity; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.DenMoist, Genel.Arayuz.Birimler.Hane.Uc, Genel.Arayuz.Birimler.Hane.Bir, -3) + Genel.Arayuz.Birimler.Yogunluk_birim();
            // These two rows are added under the same wl > 0 condition that sized the array. If
            // the two tests ever disagree, the index goes out of range or the table ends with
            // empty rows.
            if (this.DataIn.wl > 0)
            {
                A[++z, 0] = Dil.WetsaturatedtofluidSoilDensity; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.DenWet, Genel.Arayuz.Birimler.Hane.Uc, Genel.Arayuz.Birimler.Hane.Bir, -3) + Genel.Arayuz.Birimler.Yogunluk_birim();
            }

            if (this.DataIn.wl > 0)
            {
                A[++z, 0] = Dil.FluidDensity; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.DenWater, Genel.Arayuz.Birimler.Hane.Uc, Genel.Arayuz.Birimler.Hane.Bir, -3) + Genel.Arayuz.Birimler.Yogunluk_birim();
            }
            A[++z, 0] = Dil.LiveLoadforunitlength; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.q, Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
            A[++z, 0] = Dil.Densityofconcrete; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.betonYog, Genel.Arayuz.Birimler.Hane.Uc, Genel.Arayuz.Birimler.Hane.Bir, -3) + Genel.Arayuz.Birimler.Yogunluk_birim();
            // The concrete and steel stresses carry a fixed " MPa" suffix rather than a unit from
            // Birimler.
            A[++z, 0] = Dil.Concreteallowablestress; A[z, 1] = Genel.Arayuz.Birimler.Format(this.DataIn.Fck, 0, 0, -2) + " MPa";
            A[++z, 0] = Dil.Steelallowablestress; A[z, 1] = Genel.Arayuz.Birimler.Format(this.DataIn.Fyk, 0, 0, -2) + " MPa";

            Out.Add(A, DescUN);

            z = 0;
            if (descOn)
            {
                // The options table has six rows: the title plus five options. Boolean options are
                // shown as Dil.Yes or Dil.No.
                A = new string[6, 2];
                A[z, 0] = Dil.AnalysisOptions; A[z, 1] = " "; z++;
            }
            else
            {
                A = new string[5, 2];
                Out.Add(Dil.AnalysisOptions);
            }
            A[z, 0] = Dil.Usepassiveforces;
            if (this.DataIn.usepassive) { A[z, 1] = Dil.Yes; } else { A[z, 1] = Dil.No; }
            A[++z, 0] = Dil.Useverticalcomponentsofactivepressuresinoverturningcheck;
            if (this.DataIn.SolvingOpt.duseysurtunmekuvkullan) { A[z, 1] = Dil.Yes; } else { A[z, 1] = Dil.No; }
            A[++z, 0] = Dil.Applyactivepressureonwallkey;
            if (this.DataIn.SolvingOpt.disustuneaktifyuk) { A[z, 1] = Dil.Yes; } else { A[z, 1] = Dil.No; }
            A[++z, 0] = Dil.Minimumtotcolcircledistancefromwall; A[z, 1] = this.DataIn.SolvingOpt.TopGocYarKont + Genel.Arayuz.Birimler.Uzunluk_birim();
            A[++z, 0] = Dil.MinimumtotallycollapsradiusWallheight; A[z, 1] = (this.DataIn.SolvingOpt.TopGocYarOran).ToString();

            Out.Add(A, DescUN);

            // The loads table is added only if at least one of the six external load values is
            // non-zero. Otherwise a single line says that no additional loads are defined.
            if (this.DataIn.PExtHor[0] != 0 || this.DataIn.PExtHor[1] != 0 || this.DataIn.PExtHor[2] != 0 || this.DataIn.PExtVer[0] != 0 || this.DataIn.PExtVer[1] != 0 || this.DataIn.PExtVer[2] != 0)
            {
                z = 0;
                if (descOn)
                {
                    // Each data row holds a vertical and a horizontal pair side by side, so the
                    // table has 4 columns. Indices 0, 1 and 2 of PExtVer and PExtHor are labelled
                    // G, Q and E.
                    A = new string[4, 4];
                    A[z, 0] = Dil.Additionalloadsonwall; A[z, 1] = " "; z++;
                }
                else
                {
                    A = new string[3, 4];
                    Out.Add(Dil.Additionalloadsonwall);

                }
                A[z, 0] = "Qv [G]"; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtVer[0], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
                A[z, 2] = "Qh [G]"; A[z, 3] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtHor[0], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
                A[++z, 0] = "Qv [Q]"; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtVer[1], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
                A[z, 2] = "Qh [Q]"; A[z, 3] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtHor[1], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
                A[++z, 0] = "Qv [E]"; A[z, 1] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtVer[2], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();
                A[z, 2] = "Qh [E]"; A[z, 3] = Genel.Arayuz.Birimler.Format2(this.DataIn.PExtHor[2], Genel.Arayuz.Birimler.Hane.Iki, Genel.Arayuz.Birimler.Hane.Bir, -1) + Genel.Arayuz.Birimler.EnKesit_eylemsiz_birim();


                Out.Add(A, DescUN);
            }
            else
            {
                Out.Add(Dil.Noadditionalloadsdefinedonwalltop);

            }


            // The pictures are added by name only. Save2 stores that name, and Load2 rebuilds the
            // picture from it.
            Out.AddPicture("Duvar3D");
            Out.AddPicture("DuvarOlcu");
            //--------------------------
            return Out;


        }

        //----------------------------------------
        internal static class DB_set_load_save
        {
            /// <summary>
            /// When dEfault is false, the whole string goes to a DocObject constructor. When it is
            /// true, the string is parsed as the token line that Save2(DocObject) writes, after the
            /// caller has removed its "_ " prefix.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static DocObject Load2(string a, bool dEfault)
            {
                if (!dEfault)
                {
                    return new DocObject(a);
                }
                //--------------------------------
                DocObject R = new DocObject(ObjType.NewLine);
                // Splitting on single spaces works only if each cell that Yazi2Tablo encoded
                // contains no space. Otherwise the token count no longer matches nr * nc and later
                // fields are misread.
                var InP = a.Split(' ');
                var i = 0;
                R.ot = (ObjType)int.Parse(InP[i]); i++;
                // This skips the constant 0 that Save2 writes after the type.
                i++; // not used
                R.Flag = (DocObject.Flags)int.Parse(InP[i]); i++;
                int nr = int.Parse(InP[i]); i++;
                int nc = int.Parse(InP[i]); i++;
                // Cells are stored row by row, so a 2×3 table takes tokens 5 through 10 of the
                // line.
                var Stb = new string[nr, nc];
                for (int r = 0; (r <= nr - 1); r++)
                {
                    for (int c = 0; (c <= nc - 1); c++)
                    {
                        Stb[r, c] = Genel.Arayuz.Dosyalama.Tablo2Yazi(InP[i]);
                        i++;
                    }
                }
                //--------------------------------
                if (nr > 0 & nc > 0)
                {
                    if (R.ot == ObjType.Table)
                    {
                        // Every stored row is added to the new table with T.Add, in file order, so
                        // header rows saved first are read back first.
                        DocObject.Table T = new DocObject.Table();
                        R.o = T;

                        for (var x = 0; (x <= nr - 1); x++)
                        {
                            var temp = new string[nc];
                            for (var y = 0; (y <= nc - 1); y++)
                            {
                                temp[y] = Stb[x, y];
                            }

                            T.Add(temp);
                        }
                    }

                    else if (R.ot == ObjType.Picture)
                    {
                        // picture
                        return new DocObject(new DocObject.PictInfo(Stb[0, 0], null, 1f));

                    }

                    else if (R.ot >= ObjType.Heading1 && R.ot <= ObjType.Heading4)
                    {
                        // The heading level is the offset from Heading1 plus one; for example,
                        // Heading3 gives level 3. The saved flag is copied onto the new heading
                        // object.
                        DocObject H = new DocObject((byte)(R.ot - ObjType.Heading1 + 1), Stb[0, 0]);
                        H.Flag = R.Flag;
                        return H;
                    }

                    else
                    {

                        // Any other type keeps only the first cell as its text payload.
                        R.o = Stb[0, 0];
                    }
                }
                else
                {
                    R.o = null;
                }
                //--------------------------------
                return R;

            }
            /// <summary>
            /// Flattens one document object into a 2-D string grid, then into a single line that
            /// Load2(string, true) can parse.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static string Save2(DocObject P)
            {
                string[,] A;
                if (P.o == null)
                {
                    // An empty grid gives nr = nc = 0, because GetUpperBound returns -1 on each
                    // zero-length dimension. The line then ends after the counts.
                    A = new string[0, 0];
                }

                else if (P.ot == ObjType.Picture)
                {
                    // picture
                    A = new string[1, 1];
                    // Only the picture name is kept. The other picture details are lost, and on
                    // load they become null and 1f.
                    A[0, 0] = ((DocObject.PictInfo)P.o).Name;

                }

                else if (P.ot == ObjType.Table)
                {
                    DocObject.Table TB = (DocObject.Table)P.o;
                    // Header rows (Baslik) are written first, then body rows (Govde), into one
                    // grid sized by the table's row and column counts. A row shorter than the
                    // column count leaves null cells.
                    A = new string[TB.SatirSa, TB.SutunSa()];
                    int c = 0;
                    foreach (string[] y in TB.Baslik)
                    {
                        for (int x = 0; x < y.Length; x++)
                        {
                            A[c, x] = y[x];
                        }
                        c++;
                    }

                    foreach (string[] y in TB.Govde)
                    {
                        for (int x = 0; x < y.Length; x++)
                        {
                            A[c, x] = y[x];
                        }
                        c++;
                    }
                }

                else if (P.ot >= ObjType.Heading1 && P.ot <= ObjType.Heading4)
                {
                    A = new string[1, 1];
                    A[0, 0] = ((string[])P.o)[0];
                }

                else
                {
                    A = new string[1, 1];
                    A[0, 0] = P.o.ToString();
                }


                int nr = A.GetUpperBound(0) + 1;
                int nc = A.GetUpperBound(1) + 1;
                // The header fields are type, placeholder 0, flag, rows and columns. For a
                // one-cell heading this gives five numbers followed by one encoded cell.
                string R = ((int)P.ot) + " " + 0 + " " + ((int)P.Flag) + " " + nr + " " + nc;
                for (var r = 0; (r <= nr - 1); r++)
                {
                    for (var c = 0; (c <= nc - 1); c++)
                    {
                        if ((A[r, c] == null))
                        {
                            // A null cell is written as an encoded single space, so every row
                            // keeps exactly nc tokens.
                            R = R + " " + Genel.Arayuz.Dosyalama.Yazi2Tablo(" ");
                        }
                        else
                        {
                            R = R + " " + Genel.Arayuz.Dosyalama.Yazi2Tablo(A[r, c]);
                        }
                    }
                }

                return R;

            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static string Save2(StreamWriter a, int n, DocBase DB)
            {
                // The block header holds the tag with its index, the object count, both font sizes
                // and the encoded font name. Load2 reads these back by position.
                a.WriteLine("DocBase" + n + " " + DB.Data.Count + " " + DB.Page.ParagFontSize + " " + DB.Page.HeadFontSize + " " + Genel.Arayuz.Dosyalama.Yazi2Tablo(DB.Page.PreferredFontName));
                foreach (var x in DB.Data)
                {
                    // The "_ " prefix marks an object line. Load2 removes exactly these two
                    // characters before parsing.
                    a.WriteLine(("_ " + Save2(x)));
                }

                // The text is written directly to the stream, so the returned string is always
                // empty.
                return "";
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static DocBase Load2(List<string> Satir, int n)
            {
                // A result of -1 means no block with this tag exists, and the caller keeps its
                // default section.
                int i = Genel.Arayuz.DegisYer(Satir, "DocBase" + n);
                if (i == -1)
                {
                    return null;
                }

                DocBase R = new DocBase();
                var InP = Satir[i].Split(' ');
                // The object count tells how many of the following lines belong to this block.
                // Those lines are read one after another with no check for the end of the list.
                int n_item = int.Parse(InP[1]);
                R.Page.ParagFontSize = int.Parse(InP[2]);
                R.Page.HeadFontSize = int.Parse(InP[3]);
                R.Page.PreferredFontName = Genel.Arayuz.Dosyalama.Tablo2Yazi(InP[4]);
                // Clearing removes any default content the new DocBase may hold, so the section
                // contains only the saved objects.
                R.Data.Clear();
                for (var a = 0; a < n_item; a++)
                {
                    i += 1;
                    // Right with Length - 2 removes the "_ " prefix. Passing true selects the
                    // token parser in Load2.
                    R.Data.Add(Load2(Genel.VB6.Right(Satir[i], Satir[i].Length - 2), true));
                }
                return R;

            }
        }

    }

}

/*
 * Builds a plane frame model from materials, sections, joints and frames, where each item points
 * to another by its index in the model's lists. It solves joint displacements by the direct
 * stiffness method with three degrees of freedom per joint, in the order rotation, X, Y, and then
 * derives the forces at each end of every frame. The model is first filled through
 * AddNode/AddFrame and the joint and frame fields. SolveDisplacements then fills a Sonuc with
 * per-frame stiffness blocks, the degree-of-freedom numbering and the displacements.
 * SolveFrameReac must run after it, on the same Sonuc passed by ref, before FrameReac can be read.
 * Save2Sap writes the same model out as a tabular text model file.
 */
using System;
using Genel;

namespace Istinat
{
    /// <summary>
    /// Groups the material, section and plane-model types and the direction flags; the outer class
    /// holds no state of its own.
    /// </summary>
    public class Statik
    {
        public Statik()
        {
        }
        #region YardýmcýSýnýflar
        /// <summary>
        /// Named material whose only mechanical property is the elastic modulus used by the frame
        /// stiffness terms.
        /// </summary>
        public class Material
        {
            /// <summary>
            /// Used as E in Frame.StiffnessMatrices and written as E= by Save2Sap; it stays 28e9
            /// when a constructor is not given a value.
            /// </summary>
            public double Elastisite;
            public string Name;
            /// <summary>
            /// The defaults are assigned first and then overwritten, so both fields end up holding
            /// exactly the arguments.
            /// </summary>
            public Material(string Name, double Elastisite)
            {
                this.Elastisite = 28e9;
                this.Name = "";
                this.Name = Name;
                this.Elastisite = Elastisite;
            }
            /// <summary>
            /// Leaves Elastisite at the 28e9 default; Copy relies on this and assigns the real
            /// modulus afterwards.
            /// </summary>
            public Material(string Name)
            {
                this.Elastisite = 28e9;
                this.Name = "";
                this.Name = Name;
            }
            /// <summary>
            /// Returns a new Material with the same name and modulus, so later edits to either
            /// object do not affect the other.
            /// </summary>
            public Material Copy()
            {
                Material M = new Material(this.Name);
                M.Elastisite = this.Elastisite;
                return M;
            }
            public override string ToString()
            {
                return this.Name + "/" + this.Elastisite;
            }
        }
        /// <summary>
        /// Holds the frame cross-section types; each type reports its area and its I33 moment of
        /// inertia through the same abstract properties.
        /// </summary>
        public class Section
        {
            public enum SectType { Unknown, Rectangle }
            /// <summary>
            /// Base for cross-sections; the solver reads only Area11, Iner33 and Material, while
            /// Save2Sap also switches on Type.
            /// </summary>
            public abstract class FrameSec
            {
                /// <summary>
                /// Index into Model2D.Materials, not a material object; StiffnessMatrices and
                /// Save2Sap both look it up by position, so it must stay in range.
                /// </summary>
                public int Material;
                public string Name;
                public abstract Istinat.Statik.Section.SectType Type
                { get; }
                public abstract double Iner33
                { get; }
                public abstract double Area11
                { get; }
                public abstract FrameSec Copy();
                /// <summary>
                /// Copies the shared Name and Material index into the new instance that a
                /// subclass's Copy creates, before the subclass copies its own fields.
                /// </summary>
                protected void AssignVar(FrameSec FrameSec)
                {
                    FrameSec.Name = this.Name;
                    FrameSec.Material = Material;
                }
                
                public override string ToString()
                {
                    return this.Name + "/" + this.Type;
                }
                protected FrameSec()
                {
                    this.Name = "";
                }
            }
            /// <summary>
            /// Section given directly by its area and moment of inertia, with no shape; Save2Sap
            /// writes it as a General shape.
            /// </summary>
            public class Unknown : Istinat.Statik.Section.FrameSec
            {
                public override SectType Type
                { get { return Section.SectType.Unknown; } }
                public double I33;
                public double Area;
                public override double Area11
                { get { return Area; } }
                public override double Iner33
                { get { return I33; } }
                public override FrameSec Copy()
                {
                    Unknown F = new Unknown();
                    AssignVar(F);
                    F.I33 = I33;
                    F.Area = Area;
                    return F;
                }
            }
            /// <summary>
            /// Solid rectangle whose area and inertia are computed from Height_t3 and Width_t2
            /// whenever they are read, so they follow any later change to the dimensions.
            /// </summary>
            public class Rectangle : Istinat.Statik.Section.FrameSec
            {
                public Rectangle()
                {
                }
                public Rectangle(string Name, int Material,
                    double Height_t3, double Width_t2)
                {
                    this.Name = Name;
                    this.Material = Material;
                    this.Height_t3 = Height_t3;
                    this.Width_t2 = Width_t2;
                }
                public override SectType Type
                { get { return Section.SectType.Rectangle; } }
                public double Height_t3;
                public double Width_t2;
                /// <summary>
                /// Width times height, for example 0.3 × 0.5 gives 0.15.
                /// </summary>
                public override double Area11
                { get { return this.Width_t2 * this.Height_t3; } }
                /// <summary>
                /// Width times the cube of the height over 12; for 0.3 × 0.5 that is 0.3 × 0.125 /
                /// 12 = 0.003125.
                /// </summary>
                public override double Iner33
                {
                    get
                    {
                        return this.Width_t2 * this.Height_t3 * this.Height_t3 * Height_t3 / 12.0;
                    }
                }
                public override FrameSec Copy()
                {
                    Rectangle F = new Rectangle();
                    AssignVar(F);
                    F.Height_t3 = Height_t3;
                    F.Width_t2 = Width_t2;
                    return F;
                }
            }
        }
        #endregion
        #region Model
        /// <summary>
        /// Ýnþa Mekaniði + Yapý 
        /// </summary>
        public class Model2D
        {
            /// <summary>
            /// When false, AddNode reuses an existing joint whose coordinates match exactly instead
            /// of adding a second joint at the same point.
            /// </summary>
            public bool AllowNodeCoinc;
            #region Deðiþkenler
            /// <summary>
            /// Frames refer to Sections and Joints by list index, and sections refer to Materials
            /// the same way; removing or reordering items shifts every index stored after them.
            /// </summary>
            public System.Collections.Generic.List<Istinat.Statik.Material> Materials;
            public System.Collections.Generic.List<Istinat.Statik.Section.FrameSec> Sections;
            public System.Collections.Generic.List<Istinat.Statik.Model2D.Frame> Frames;
            public System.Collections.Generic.List<Istinat.Statik.Model2D.Joint> Joints;
            #endregion
            /// <summary>
            /// Every new model starts with material "0" at index 0 and section "0" at index 0, so
            /// section and material index 0 are valid before anything is added.
            /// </summary>
            public Model2D()
            {
                this.Materials = new System.Collections.Generic.List<Statik.Material>();
                this.Sections = new System.Collections.Generic.List<Istinat.Statik.Section.FrameSec>();
                this.Frames = new System.Collections.Generic.List<Istinat.Statik.Model2D.Frame>();
                this.Joints = new System.Collections.Generic.List<Istinat.Statik.Model2D.Joint>();
                this.Materials.Add(new Statik.Material("0"));
                // Default section: area 0.1, I33 0.001, using material 0; with the default modulus
                // this gives EI = 28e9 × 0.001 = 2.8e7.
                Statik.Section.Unknown F = new Section.Unknown();
                F.Name = "0";
                F.Area = 0.1;
                F.I33 = 0.001;
                F.Material = 0;
                this.Sections.Add(F);
            }
            /// <summary>
            /// Derin klonlama yöntemi
            /// </summary>
            public Model2D Copy()
            {
                // The new model already holds the default material and section from its
                // constructor. Those two lists are cleared so the copied lists keep the same order
                // and every stored index still points to the matching copy.
                Model2D KlonHesapModel2D = new Model2D();
                KlonHesapModel2D.AllowNodeCoinc = this.AllowNodeCoinc;
                KlonHesapModel2D.Materials.Clear();
                KlonHesapModel2D.Sections.Clear();

                foreach(var it in Materials)
                {
                    KlonHesapModel2D.Materials.Add(it.Copy());
                }
                foreach(var it in Sections)
                {
                    KlonHesapModel2D.Sections.Add(it.Copy());
                }
                // Joints and Frames start empty in a new model, so they need no clearing; frames
                // copy their joint and section indices unchanged.
                foreach(var it in Joints)
                {
                    KlonHesapModel2D.Joints.Add(it.Copy());
                }
                foreach(var it in Frames)
                {
                    KlonHesapModel2D.Frames.Add(it.Copy());
                }
                return KlonHesapModel2D;
            }
            /// <summary>
            /// Returns the index of the joint at (X, Y) and appends a joint only when no reuse
            /// applies. Two AddNode calls with the same point therefore return the same index
            /// unless AllowNodeCoinc is true.
            /// </summary>
            public int AddNode(double X, double Y)
            {
                if (!AllowNodeCoinc)
                {
                    // The search runs from the newest joint back, and the match uses exact
                    // floating-point equality, so 1.0 and 1.0000001 count as different points.
                    for (int i = Joints.Count - 1; i > -1; i--)
                    {
                        if (Joints[i].Point.X == X && Joints[i].Point.Y == Y)
                            return i;
                    }
                }
                Joint Nodes = new Joint(X, Y);
                Joints.Add(Nodes);
                return Joints.Count - 1;
            }
            public Frame AddFrame(int Section, int N1, int N2)
            {
                Frame F = new Frame(Section, N1, N2);
                Frames.Add(F);
                return F;
            }
            /// <summary>
            /// Both end points go through AddNode, so frames added by coordinates share a joint
            /// wherever their ends coincide exactly.
            /// </summary>
            public Frame AddFrame(int Section, double X1, double Y1, double X2, double Y2)
            {
                int N1 = AddNode(X1, Y1);
                int N2 = AddNode(X2, Y2);
                return AddFrame(Section, N1, N2);
            }
            /// <summary>
            /// Writes the model as named text tables, one record per line, and creates or
            /// overwrites FileName in ASCII encoding.
            /// </summary>
            public void Save2Sap(string FileName)
            {
                System.IO.FileStream fs = new System.IO.FileStream(FileName,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter f = new System.IO.StreamWriter(fs, System.Text.Encoding.ASCII);
                // Numbers are turned into text through the current culture. Switching to the
                // invariant culture makes decimals use a dot whatever the machine settings are,
                // and the finally block puts the old culture back.
                System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                try
                {
                f.WriteLine("$ LantaVia");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"ACTIVE DEGREES OF FREEDOM\"");
                f.WriteLine("   UX=Yes   UY=No   UZ=Yes   RX=No   RY=Yes   RZ=No");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"COORDINATE SYSTEMS\"");
                f.WriteLine("   Name=GLOBAL   Type=Cartesian   X=0   Y=0   Z=0   AboutZ=0   AboutY=0   AboutX=0");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"JOINT COORDINATES\"");
                // The model is written in the X–Z plane: model X goes to XorR, model Y goes to Z,
                // and Y is written as 0. Joints are numbered from 1, so list index i becomes
                // Joint=i+1.
                for (int i = 0; i < Joints.Count; i++)
                {
                    f.WriteLine("   Joint=" + (i + 1) + "  CoordSys=GLOBAL   CoordType=Cartesian   " +
                        "XorR=" + Joints[i].Point.X +
                        "   Y=0   Z=" + Joints[i].Point.Y + "   SpecialJt=Yes");
                }
                f.WriteLine("");
                f.WriteLine("TABLE:  \"CONNECTIVITY - FRAME\"");
                // Frame numbers and their joint references are both shifted to 1-based so they
                // match the joint numbers written above.
                for (int i = 0; i < Frames.Count; i++)
                {
                    f.WriteLine("   Frame=" + (i + 1) + "   JointI=" + (Frames[i].Start + 1) + "   JointJ=" + (
                        Frames[i].End + 1) + "   IsCurved=No");
                }
                f.WriteLine("");
                f.WriteLine("TABLE:  \"MATERIAL PROPERTIES 01 - GENERAL\"");
                for (int i = 0; i < Materials.Count; i++)
                {
                    f.WriteLine("   Material=" + Materials[i].Name + "   Type=Isotropic   DesignType=None   UnitMass=0   UnitWeight=0    E="
                         + Materials[i].Elastisite + " U=0");
                }
                f.WriteLine("");
                f.WriteLine("TABLE:  \"FRAME SECTION ASSIGNMENTS\"");
                // Each frame's Section index selects the section name written as AnalSect; an
                // index outside Sections throws here.
                for (int i = 0; i < Frames.Count; i++)
                    f.WriteLine("   Frame=" + (i + 1) + "   AutoSelect=N.A.   AnalSect=" + Sections[
                        Frames[i].Section].Name + "   MatProp=Default");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"FRAME SECTION PROPERTIES 01 - GENERAL\"");
                foreach (var item in Sections)
                {
                    string Satýr = "   SectionName=" + item.Name;
                    Satýr += "   Material=" + Materials[item.Material].Name;
                    // Unknown sections write their stored area and I33 with fixed placeholder
                    // values for the other properties. Rectangles write only their two dimensions.
                    switch (item.Type)
                    {
                        case Section.SectType.Unknown:
                            Satýr += "  Shape=General   t3=1   t2=1   Area=" + item.Area11 +
                                "   TorsConst=1   I33=" + item.Iner33 + "   I22=10   AS2=10   AS3=10";
                            break;
                        case Section.SectType.Rectangle:
                            Section.Rectangle Recte = ((Istinat.Statik.Section.Rectangle)item);
                            Satýr += "   Shape=Rectangular   t3=" + Recte.Height_t3 + "   t2=" +
                                Recte.Width_t2;
                            break;
                        default:
                            // Any section type other than Unknown or Rectangle stops the export
                            // with NotSupportedException, and the file is left partly written.
                            throw new NotSupportedException();
                    }
                    Satýr += "    A2Mod=0   A3Mod=0";
                    f.WriteLine(Satýr);
                }
                f.WriteLine("");
                f.WriteLine("TABLE:  \"LOAD CASE DEFINITIONS\"");
                f.WriteLine("   LoadCase=Yukleme1  DesignType=DEAD   SelfWtMult=0");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"ANALYSIS CASE DEFINITIONS\"");
                f.WriteLine("   Case=Yukleme1   Type=LinStatic   InitialCond=Zero   RunCase=Yes");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"CASE - STATIC 1 - LOAD ASSIGNMENTS\"");
                f.WriteLine("   Case=Yukleme1    LoadType=\"Load case\"   LoadName=Yukleme1    LoadSF=1");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"JOINT RESTRAINT ASSIGNMENTS\"");
                // Restraint flags are mapped to the output axes: UX sets both U1 and U2, UY sets
                // U3, and RZ sets all three rotations R1 to R3.
                for (int i = 0; i < Joints.Count; i++)
                {
                    string BB = "";
                    if ((Joints[i].Restraint & DirGlobal.UX) != 0)
                    {
                        BB += "   U1=Yes U2=Yes";
                    }
                    if ((Joints[i].Restraint & DirGlobal.UY) != 0)
                    {
                        BB += "   U3=Yes";
                    }
                    if ((Joints[i].Restraint & DirGlobal.RZ) != 0)
                    {
                        BB += "   R1=Yes   R2=Yes   R3=Yes";
                    }
                    // Joints with none of the three flags produce no line, so this table lists
                    // only restrained joints.
                    if (BB != "")
                    {
                        BB = "   Joint=" + (i + 1) + "   " + BB;
                        f.WriteLine(BB);
                    }
                }
                #region JointSpring
                f.WriteLine("");
                f.WriteLine("TABLE:  \"JOINT SPRING ASSIGNMENTS 1 - UNCOUPLED\"");
                // KSpring index 1 goes to U1, index 2 to U3 and index 0 to R2. This matches the
                // rotation, X, Y order of the solver's degrees of freedom.
                for (int i = 0; i < Joints.Count; i++)
                {
                    if (Joints[i].KSpring != null)
                    {
                        Joint JointielK = Joints[i];
                        f.WriteLine("   Joint=" + (i + 1) + "   CoordSys=Local   U1=" +
                            Joints[i].KSpring[1] + "   U2=0   U3=" + JointielK.KSpring[2] +
                            "   R1=0   R2=" + JointielK.KSpring[0] + "   R3=0");
                    }
                }
                #endregion
                #region JointLoads
                f.WriteLine("");
                f.WriteLine("TABLE:  \"JOINT LOADS - FORCE\"");
                // JntLoad uses the same order: index 0 is written as the moment M2, index 1 as F1
                // and index 2 as F3.
                for (int i = 0; i < Joints.Count; i++)
                {
                    if (Joints[i].JntLoad != null)
                    {
                        string SatýrYükleme = "   Joint=" + (i + 1) + "   LoadCase=Yukleme1   CoordSys=GLOBAL   ";
                        // Zero components are left out. A joint whose load array is all zeros
                        // still gets a line, with no force entries on it.
                        if (Joints[i].JntLoad[0] != 0)
                            SatýrYükleme += "M2=" + Joints[i].JntLoad[0];
                        if (Joints[i].JntLoad[1] != 0)
                            SatýrYükleme += "   F1=" + Joints[i].JntLoad[1];
                        if (Joints[i].JntLoad[2] != 0)
                            SatýrYükleme += "   F3=" + Joints[i].JntLoad[2];
                        f.WriteLine(SatýrYükleme);
                    }
                }
                #endregion
                #region ÇubukYükleri
                f.WriteLine("");
                f.WriteLine("TABLE:  \"FRAME LOADS - DISTRIBUTED\"");
                double L1, L2;
                // Only frames with a nonzero start or end intensity are written. The sign of both
                // written values depends on which way the frame runs.
                for (int i = 0; i < Frames.Count; i++)
                {
                    Frame AdýmF = Frames[i];
                    if (AdýmF.LoadSt != 0 || AdýmF.LoadEnd != 0)
                    {
                        // For a vertical frame, going from (0,0) up to (0,3) with LoadSt = LoadEnd
                        // = 5 writes −5, −5, while going from (0,3) down writes 5, 5. For other
                        // frames, running toward larger X keeps the sign and running toward
                        // smaller X flips it.
                        if (Joints[AdýmF.Start].Point.X == Joints[AdýmF.End].Point.X)
                        {
                            if (Joints[AdýmF.Start].Point.Y < Joints[AdýmF.End].Point.Y)
                            {
                                L1 = -Frames[i].LoadSt;
                                L2 = -Frames[i].LoadEnd;
                            }
                            else
                            {
                                L1 = Frames[i].LoadSt;
                                L2 = Frames[i].LoadEnd;
                            }
                        }
                        else
                        {
                            if (Joints[AdýmF.Start].Point.X < Joints[AdýmF.End].Point.X)
                            {
                                L1 = Frames[i].LoadSt;
                                L2 = Frames[i].LoadEnd;
                            }
                            else
                            {
                                L1 = -Frames[i].LoadSt;
                                L2 = -Frames[i].LoadEnd;
                            }
                        }
                        string YazSatýr = "   Frame=" + (i + 1) + "   LoadCase=Yukleme1   CoordSys=GLOBAL   Type=Force   Dir=2";
                        YazSatýr += " DistType=RelDist   RelDistA=0  RelDistB=1    FOverLA=" + L1 + "   FOverLB=" + L2;
                        f.WriteLine(YazSatýr);
                    }
                }
                #endregion
                f.WriteLine("");
                f.WriteLine("TABLE:  \"PROGRAM CONTROL\"");
                f.WriteLine("   ProgramName=SAP2000   Version=10.0.1   CurrUnits=\"N, m, C\"");
                f.WriteLine("");
                f.WriteLine("TABLE:  \"PREFERENCES - DIMENSIONAL\"");
                // Joints closer than this tolerance may be merged by the program that reads the
                // file.
                f.WriteLine("   MergeTol=" + 0.001);
                f.WriteLine("");
                f.WriteLine("END TABLE DATA");
                f.Flush();
                f.Close();
                }
                finally
                {
                    // Runs even if writing throws, so the thread's culture never stays invariant
                    // after this method.
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
                }
            }
            /// <summary>
            /// Computes the global displacements for all free degrees of freedom. It returns a
            /// Sonuc that also carries the per-frame blocks and numbering that SolveFrameReac needs
            /// later.
            /// </summary>
            public Statik.Model2D.Sonuc SolveDisplacements()
            {
                Statik.Model2D.Sonuc Sonuc = new Statik.Model2D.Sonuc();
                int Frm1 = Frames.Count;
                int J1 = Joints.Count;
                // One 3×3 stiffness block set and two 3×1 fixed-end vectors per frame, stored at
                // the frame's own list index.
                Sonuc.Mixix = new double[Frm1][,];
                Sonuc.Mixjx = new double[Frm1][,];
                Sonuc.Mjxjx = new double[Frm1][,];
                Sonuc.Pix = new double[Frm1][,];
                Sonuc.Pjx = new double[Frm1][,];
                for (int i = 0; i < Frm1; i++)
                {
                    Frames[i].StiffnessMatrices(out Sonuc.Mixix[i], out Sonuc.Mixjx[i], out Sonuc.Mjxjx[i], out Sonuc.Pix[i], out Sonuc.Pjx[i],
                        Joints, Sections, Materials);
                }
                // Numbers each joint's degrees of freedom in the order RZ, UX, UY. Free ones get
                // 0, 1, 2, … in joint order, and restrained ones get −1, −2, … . For example, a
                // fully restrained joint 0 and a free joint 1 give −1, −2, −3 and 0, 1, 2, with 3
                // free in total.
                Sonuc.SerbNo = new int[J1, 3];
                int SerbDrcET = 0;
                int joint = 0;
                // Starting at 1 makes the first restrained number −1. Every restrained entry is
                // therefore negative, and the later tests "> −1" and "< 0" separate free from
                // restrained.
                int IndTut = 1;
                foreach (var BBB in Joints)
                {
                    if ((BBB.Restraint & DirGlobal.RZ) == 0)
                    {
                        Sonuc.SerbNo[joint, 0] = SerbDrcET;
                        SerbDrcET++;
                    }
                    else
                    {
                        Sonuc.SerbNo[joint, 0] = -IndTut;
                        IndTut++;
                    }
                    if ((BBB.Restraint & DirGlobal.UX) == 0)
                    {
                        Sonuc.SerbNo[joint, 1] = SerbDrcET;
                        SerbDrcET++;
                    }
                    else
                    {
                        Sonuc.SerbNo[joint, 1] = -IndTut;
                        IndTut++;
                    }
                    if ((BBB.Restraint & DirGlobal.UY) == 0)
                    {
                        Sonuc.SerbNo[joint, 2] = SerbDrcET;
                        SerbDrcET++;
                    }
                    else
                    {
                        Sonuc.SerbNo[joint, 2] = -IndTut;
                        IndTut++;
                    }
                    joint++;
                }
                // The system has one row and column per free degree of freedom. If every joint is
                // fully restrained, both arrays have size zero.
                double[,] k = new double[SerbDrcET, SerbDrcET];
                double[,] Yuk = new double[SerbDrcET, 1];
                #region JointLoads XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                int Srb1, Srb2, Srb3, jntno, FrmNo, Srb4, Srb5, Srb6;
                Joint AJoint;
                // Point loads go straight into the right-hand side. Loads and springs on
                // restrained directions are dropped, and only positive spring stiffnesses are
                // added to the diagonal.
                for (jntno = Joints.Count - 1; jntno > -1; jntno--)
                {
                    AJoint = Joints[jntno];
                    if (AJoint.JntLoad != null)
                    {
                        Srb1 = Sonuc.SerbNo[jntno, 0];
                        Srb2 = Sonuc.SerbNo[jntno, 1];
                        Srb3 = Sonuc.SerbNo[jntno, 2];
                        if (Srb1 > -1 && AJoint.JntLoad[0] != 0)
                            Yuk[Srb1, 0] += AJoint.JntLoad[0];
                        if (Srb2 > -1 && AJoint.JntLoad[1] != 0)
                            Yuk[Srb2, 0] += AJoint.JntLoad[1];
                        if (Srb3 > -1 && AJoint.JntLoad[2] != 0)
                            Yuk[Srb3, 0] += AJoint.JntLoad[2];
                    }
                    if (AJoint.KSpring != null)
                    {
                        Srb1 = Sonuc.SerbNo[jntno, 0];
                        Srb2 = Sonuc.SerbNo[jntno, 1];
                        Srb3 = Sonuc.SerbNo[jntno, 2];
                        if (Srb1 > -1 && AJoint.KSpring[0] > 0)
                            k[Srb1, Srb1] += AJoint.KSpring[0];
                        if (Srb2 > -1 && AJoint.KSpring[1] > 0)
                            k[Srb2, Srb2] += AJoint.KSpring[1];
                        if (Srb3 > -1 && AJoint.KSpring[2] > 0)
                            k[Srb3, Srb3] += AJoint.KSpring[2];
                    }
                }
                #endregion
                #region Frames +++++++++++++++++++++++
                // Adds each frame's blocks into k and its fixed-end vectors into Yuk, skipping any
                // row or column whose degree of freedom is restrained.
                for (FrmNo = Frames.Count - 1; FrmNo > -1; FrmNo--)
                {
                    // Srb1 and Srb2 first hold the start and end joint indices. After both joint
                    // lookups have used them, they are reused for the end joint's X and Y numbers,
                    // so Srb3–Srb5 belong to the start joint and Srb6, Srb1, Srb2 to the end
                    // joint.
                    Srb1 = Frames[FrmNo].Start;
                    Srb2 = Frames[FrmNo].End;
                    Srb3 = Sonuc.SerbNo[Srb1, 0];
                    Srb4 = Sonuc.SerbNo[Srb1, 1];
                    Srb5 = Sonuc.SerbNo[Srb1, 2];
                    Srb6 = Sonuc.SerbNo[Srb2, 0];
                    Srb1 = Sonuc.SerbNo[Srb2, 1];
                    Srb2 = Sonuc.SerbNo[Srb2, 2];
                    // Every coupling is added at [smaller number, larger number], so only the
                    // diagonal and upper triangle of k receive values. For example, start rotation
                    // number 4 and end X number 1 add Mixjx[0,1] at k[1,4].
                    if (Srb3 > -1)
                    {
                        k[Srb3, Srb3] += Sonuc.Mixix[FrmNo][0, 0];
                        if (Srb4 > -1)
                        {
                            if (Srb4 < Srb3)
                                k[Srb4, Srb3] += Sonuc.Mixix[FrmNo][1, 0];
                            else
                                k[Srb3, Srb4] += Sonuc.Mixix[FrmNo][0, 1];
                        }
                        if (Srb5 > -1)
                        {
                            if (Srb5 < Srb3)
                                k[Srb5, Srb3] += Sonuc.Mixix[FrmNo][2, 0];
                            else
                                k[Srb3, Srb5] += Sonuc.Mixix[FrmNo][0, 2];
                        }
                        if (Srb6 > -1)
                        {
                            if (Srb6 < Srb3)
                                k[Srb6, Srb3] += Sonuc.Mixjx[FrmNo][0, 0];
                            else
                                k[Srb3, Srb6] += Sonuc.Mixjx[FrmNo][0, 0];
                        }
                        if (Srb1 > -1)
                        {
                            if (Srb1 < Srb3)
                                k[Srb1, Srb3] += Sonuc.Mixjx[FrmNo][0, 1];
                            else
                                k[Srb3, Srb1] += Sonuc.Mixjx[FrmNo][0, 1];
                        }
                        if (Srb2 > -1)
                        {
                            if (Srb2 < Srb3)
                                k[Srb2, Srb3] += Sonuc.Mixjx[FrmNo][0, 2];
                            else
                                k[Srb3, Srb2] += Sonuc.Mixjx[FrmNo][0, 2];
                        }
                        // The fixed-end terms of each free degree of freedom are added to the same
                        // right-hand side that already holds the joint loads.
                        Yuk[Srb3, 0] += Sonuc.Pix[FrmNo][0, 0];
                    }
                    if (Srb4 > -1)
                    {
                        k[Srb4, Srb4] += Sonuc.Mixix[FrmNo][1, 1];
                        if (Srb5 > -1)
                        {
                            if (Srb5 < Srb4)
                                k[Srb5, Srb4] += Sonuc.Mixix[FrmNo][2, 1];
                            else
                                k[Srb4, Srb5] += Sonuc.Mixix[FrmNo][1, 2];
                        }
                        if (Srb6 > -1)
                        {
                            if (Srb6 < Srb4)
                                k[Srb6, Srb4] += Sonuc.Mixjx[FrmNo][1, 0];
                            else
                                k[Srb4, Srb6] += Sonuc.Mixjx[FrmNo][1, 0];
                        }
                        if (Srb1 > -1)
                        {
                            if (Srb1 < Srb4)
                                k[Srb1, Srb4] += Sonuc.Mixjx[FrmNo][1, 1];
                            else
                                k[Srb4, Srb1] += Sonuc.Mixjx[FrmNo][1, 1];
                        }
                        if (Srb2 > -1)
                        {
                            if (Srb2 < Srb4)
                                k[Srb2, Srb4] += Sonuc.Mixjx[FrmNo][1, 2];
                            else
                                k[Srb4, Srb2] += Sonuc.Mixjx[FrmNo][1, 2];
                        }
                        Yuk[Srb4, 0] += Sonuc.Pix[FrmNo][1, 0];
                    }
                    if (Srb5 > -1)
                    {
                        k[Srb5, Srb5] += Sonuc.Mixix[FrmNo][2, 2];
                        if (Srb6 > -1)
                        {
                            if (Srb6 < Srb5)
                                k[Srb6, Srb5] += Sonuc.Mixjx[FrmNo][2, 0];
                            else
                                k[Srb5, Srb6] += Sonuc.Mixjx[FrmNo][2, 0];
                        }
                        if (Srb1 > -1)
                        {
                            if (Srb1 < Srb5)
                                k[Srb1, Srb5] += Sonuc.Mixjx[FrmNo][2, 1];
                            else
                                k[Srb5, Srb1] += Sonuc.Mixjx[FrmNo][2, 1];
                        }
                        if (Srb2 > -1)
                        {
                            if (Srb2 < Srb5)
                                k[Srb2, Srb5] += Sonuc.Mixjx[FrmNo][2, 2];
                            else
                                k[Srb5, Srb2] += Sonuc.Mixjx[FrmNo][2, 2];
                        }
                        Yuk[Srb5, 0] += Sonuc.Pix[FrmNo][2, 0];
                    }
                    if (Srb6 > -1)
                    {
                        k[Srb6, Srb6] += Sonuc.Mjxjx[FrmNo][0, 0];
                        if (Srb1 > -1)
                        {
                            if (Srb1 < Srb6)
                                k[Srb1, Srb6] += Sonuc.Mjxjx[FrmNo][1, 0];
                            else
                                k[Srb6, Srb1] += Sonuc.Mjxjx[FrmNo][0, 1];
                        }
                        if (Srb2 > -1)
                        {
                            if (Srb2 < Srb6)
                                k[Srb2, Srb6] += Sonuc.Mjxjx[FrmNo][2, 0];
                            else
                                k[Srb6, Srb2] += Sonuc.Mjxjx[FrmNo][0, 2];
                        }
                        Yuk[Srb6, 0] += Sonuc.Pjx[FrmNo][0, 0];
                    }
                    if (Srb1 > -1)
                    {
                        k[Srb1, Srb1] += Sonuc.Mjxjx[FrmNo][1, 1];
                        if (Srb2 > -1)
                        {
                            if (Srb2 < Srb1)
                                k[Srb2, Srb1] += Sonuc.Mjxjx[FrmNo][2, 1];
                            else
                                k[Srb1, Srb2] += Sonuc.Mjxjx[FrmNo][1, 2];
                        }
                        Yuk[Srb1, 0] += Sonuc.Pjx[FrmNo][1, 0];
                    }
                    if (Srb2 > -1)
                    {
                        k[Srb2, Srb2] += Sonuc.Mjxjx[FrmNo][2, 2];
                        Yuk[Srb2, 0] += Sonuc.Pjx[FrmNo][2, 0];
                    }
                }
                #endregion
                #region Kontrol
                // In debugging mode, the rotation and translation blocks at each end of every
                // nonzero-length frame must be exactly symmetric, otherwise a plain Exception is
                // thrown.
                if (Genel.Arayuz.Debugging)
                {
                for (int i = 0; i < Frm1; i++)
                {
                    Vec2 temp = Joints[Frames[i].End].Point - Joints[Frames[i].Start].Point;
                    if (temp.Length > 0)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            for (int jj = j + 1; jj < 3; jj++)
                            {
                                if (Sonuc.Mixix[i][j, jj] != Sonuc.Mixix[i][jj, j] ||
                                    Sonuc.Mjxjx[i][j, jj] != Sonuc.Mjxjx[i][jj, j])
                                    throw new Exception();
                            }
                        }
                    }
                }
                }
                #endregion
                // k reaches this call with only its diagonal and upper triangle filled by the
                // assembly above.
                Genel.MatrixOper.SimetriDoldur(k, true);
                // When this step fails, displacements are never computed and Deplasman stays null.
                bool indirgokmi = Genel.MatrixOper.Indirgeme(k, Yuk);
                if (!indirgokmi)
                    Sonuc.Hata++;
                // Hata ends as 0 on success, 2 when only the solve step fails, and 3 when the
                // reduction fails, because DeplCözüm then stays false and adds 2 on top of 1.
                bool DeplCözüm = false;
                if (indirgokmi)
                {
                    Sonuc.Deplasman = new double[SerbDrcET, 1];
                    DeplCözüm = MatrixOper.IndirgemeCozum(k, Yuk, -1, ref Sonuc.Deplasman);
                }
                if (!DeplCözüm)
                    Sonuc.Hata += 2;
                // k ve yuk üzerinde deðiþiklik yapýlýyor.
                return Sonuc;
            }
            /// <summary>
            /// Needs the Sonuc from SolveDisplacements on the same unchanged model, because it
            /// reads its blocks, numbering and displacements. It is passed by ref so that the two
            /// new arrays it creates reach the caller's struct.
            /// </summary>
            public void SolveFrameReac(ref Sonuc Sonuc)
            {
                Sonuc.KesitTesirI = new double[Frames.Count][];
                Sonuc.KesitTesirJ = new double[Frames.Count][];
                double[] YerDegI = new double[3];
                double[] YerDegJ = new double[3];
                // Each frame's result arrays are new, so YerDegI and YerDegJ can be reused as
                // scratch arrays on every iteration.
                for (int I = Frames.Count - 1; I > -1; I--)
                {
                    Frame AdFrm = Frames[I];
                    Vec2 Derece = Joints[AdFrm.End].Point - Joints[AdFrm.Start].Point;
                    double L = Derece.Length;
                    // Zero-length frames are skipped, and their entries in both result arrays stay
                    // null.
                    if (L > 0)
                    {
                        double Sin = Derece.Y / L;
                        double Cos = Derece.X / L;
                        // Displacements are gathered in the order rotation, X, Y, the same order
                        // as the rows and columns of the stiffness blocks; restrained directions
                        // read as 0.
                        YerDegI[0] = Sonuc.DeplJnt(AdFrm.Start, DirGlobal.RZ);
                        YerDegI[1] = Sonuc.DeplJnt(AdFrm.Start, DirGlobal.UX);
                        YerDegI[2] = Sonuc.DeplJnt(AdFrm.Start, DirGlobal.UY);
                        YerDegJ[0] = Sonuc.DeplJnt(AdFrm.End, DirGlobal.RZ);
                        YerDegJ[1] = Sonuc.DeplJnt(AdFrm.End, DirGlobal.UX);
                        YerDegJ[2] = Sonuc.DeplJnt(AdFrm.End, DirGlobal.UY);
                        // Passing true flips the third value at the start end and the first two
                        // values at the end, as KesitTesirI and KesitTesirJ define.
                        Sonuc.KesitTesirI[I] = Frame.KesitTesirI(YerDegI, YerDegJ, Sonuc.Mixix[I], Sonuc.Mixjx[I],
                            Sonuc.Pix[I], Sin, Cos, true);
                        Sonuc.KesitTesirJ[I] = Frame.KesitTesirJ(YerDegI, YerDegJ, Sonuc.Mixjx[I], Sonuc.Mjxjx[I],
                            Sonuc.Pjx[I], Sin, Cos, true);

                    }
                }
            }
            /// <summary>
            /// Model node with its position, restraint flags and optional load and spring data.
            /// </summary>
            public class Joint
            {
                public Vec2 Point;
                /// <summary>
                /// Direncin sonsuz kabul edildiði yönler
                /// </summary>
                public Istinat.Statik.DirGlobal Restraint;
                /// <summary>
                /// Either null or three values in the order moment, X force, Y force, matching the
                /// SerbNo columns RZ, UX, UY.
                /// </summary>
                public double[] JntLoad;
                /// <summary>
                /// Either null or three stiffnesses in the same rotation, X, Y order. The solver
                /// adds only positive values and only on free directions.
                /// </summary>
                public double[] KSpring;
                public Joint(double X, double Y)
                {
                    this.Point.X = X;
                    this.Point.Y = Y;
                }
                /// <summary>
                /// Creates new load and spring arrays for the copy, so edits to either joint's
                /// arrays do not reach the other.
                /// </summary>
                public Joint Copy()
                {
                    Joint Jnt = new Joint(this.Point.X, this.Point.Y);
                    Jnt.Restraint = this.Restraint;
                    if (JntLoad != null)
                    {
                        Jnt.JntLoad = new double[3] { JntLoad[0], JntLoad[1], JntLoad[2] };
                    }
                    if (KSpring != null)
                    {
                        Jnt.KSpring = new double[3] { KSpring[0], KSpring[1], KSpring[2] };
                    }
                    return Jnt;
                }
                public override string ToString()
                {
                    return this.Point + " : " + this.Restraint;
                }
            }
            /// <summary>
            /// Member between two joints, held as indices into the model's Joints list, with a load
            /// that varies linearly from LoadSt at Start to LoadEnd at End.
            /// </summary>
            public class Frame
            {
                /// <summary>
                /// Index into the model's Sections list; the material is reached through the
                /// section's own Material index.
                /// </summary>
                public int Section;
                public int Start;
                public int End;
                public double LoadSt;
                public double LoadEnd;
                public Frame(int Section, int Start, int End)
                {
                    this.Section = Section;
                    this.Start = Start;
                    this.End = End;
                }
                /// <summary>
                /// Builds the element blocks in global axes with the order rotation, X, Y. The
                /// blocks are start–start (Mixix), start–end (Mixjx) and end–end (Mjxjx), plus the
                /// start and end fixed-end vectors from the linear load.
                /// </summary>
                internal void StiffnessMatrices(out double[,] Mixix, out double[,] Mixjx, out double[,] Mjxjx, out double[,] Pix, out double[,] Pjx,
                    System.Collections.Generic.List<Istinat.Statik.Model2D.Joint> Joints,
                    System.Collections.Generic.List<Istinat.Statik.Section.FrameSec> Sections,
                    System.Collections.Generic.List<Statik.Material> Materials)
                {
                    Mixix = new double[3, 3];
                    Mixjx = new double[3, 3];
                    Mjxjx = new double[3, 3];
                    Pix = new double[3, 1];
                    Pjx = new double[3, 1];
                    Vec2 Derece = Joints[this.End].Point - Joints[this.Start].Point;
                    double L = Derece.Length;
                    // A zero-length frame keeps all-zero blocks and vectors, so it adds nothing to
                    // the system.
                    if (L == 0) return;
                    double L2 = L * L;
                    double L3 = L2 * L;
                    double sin = Derece.Y / L;
                    double sin2 = sin * sin;
                    double cos = Derece.X / L;
                    double cos2 = cos * cos;
                    double E = Materials[Sections[this.Section].Material].Elastisite;
                    double A = Sections[this.Section].Area11;
                    double I = Sections[this.Section].Iner33;
                    // For the default section (E 28e9, A 0.1, I 0.001) on a horizontal frame of
                    // length 2: Mixix[0,0] = 5.6e7, Mixix[0,2] = −4.2e7, Mixix[1,1] = EA/L = 1.4e9
                    // and Mixix[2,2] = 12EI/L³ = 4.2e7.
                    Mixix[0, 0] = 4 * E * I / L;
                    Mixix[0, 1] = 6 * sin * E * (I) / L2;
                    Mixix[0, 2] = -6 * cos * E * (I) / L2;

                    Mixix[1, 1] = cos2 * E * (A) / L + 12 * sin2 * E * (I) / L3;
                    Mixix[1, 2] = cos * sin * ((E * A) / L - 12 * E * (I) / L3);

                    Mixix[2, 2] = sin2 * E * (A) / L + 12 * cos2 * E * (I) / L3;
                    Mixix[1, 0] = Mixix[0, 1];
                    Mixix[2, 0] = Mixix[0, 2];
                    Mixix[2, 1] = Mixix[1, 2];

                    // The rotation–rotation coupling across the frame is half the direct term,
                    // 2EI/L, which is 2.8e7 in the example above. The remaining entries of this
                    // block are the start block's entries, negated or carried over as assigned
                    // below.
                    Mixjx[0, 0] = Mixix[0, 0] / 2;
                    Mixjx[0, 1] = -Mixix[0, 1];
                    Mixjx[0, 2] = -Mixix[0, 2];

                    Mixjx[1, 0] = Mixix[0, 1];
                    Mixjx[1, 1] = -Mixix[1, 1];
                    Mixjx[1, 2] = -Mixix[1, 2];

                    Mixjx[2, 0] = Mixix[0, 2];
                    Mixjx[2, 1] = -Mixix[1, 2];
                    Mixjx[2, 2] = -Mixix[2, 2];

                    // The end block equals the start block except that its rotation–translation
                    // terms are negated. The loop below then fills both lower triangles by copying
                    // the upper ones.
                    Mjxjx[0, 0] = Mixix[0, 0];
                    Mjxjx[0, 1] = -Mixix[0, 1];
                    Mjxjx[0, 2] = -Mixix[0, 2];

                    Mjxjx[1, 1] = Mixix[1, 1];
                    Mjxjx[1, 2] = Mixix[1, 2];

                    Mjxjx[2, 2] = Mixix[2, 2];
                    for (int i = 1; i < 3; i++)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            Mixix[i, j] = Mixix[j, i];
                            Mjxjx[i, j] = Mjxjx[j, i];
                        }
                    }
                    // For a uniform load q (LoadSt = LoadEnd) these reduce to −qL²/12 and +qL²/12.
                    // With q = 10 and L = 2 they give about −3.333 and +3.333.
                    Pix[0, 0] = -(LoadSt / 12.0 + (LoadEnd - LoadSt) / 30.0) * L2;
                    Pjx[0, 0] = (LoadSt / 12.0 + (LoadEnd - LoadSt) / 20.0) * L2;
                    double MomentY = -(LoadSt / 2 + 3 * (LoadEnd - LoadSt) / 20.0) * L;
                    double MomentJ = (LoadSt / 2 + 7 * (LoadEnd - LoadSt) / 20.0) * L;
                    // MomentY and MomentJ are split into X and Y parts using the frame's
                    // direction. On a horizontal frame with q = 10 and L = 2, Pix and Pjx both get
                    // 10 in the Y row and 0 in the X row.
                    Pix[1, 0] = sin * MomentY;
                    Pix[2, 0] = -cos * MomentY;

                    Pjx[1, 0] = -sin * MomentJ;
                    Pjx[2, 0] = cos * MomentJ;
                }
                /// <summary>
                /// Start-end forces are computed as Mixix·dI + Mixjx·dJ − Pix in global axes. The X
                /// and Y parts are then turned onto the frame's axis and its normal using Sin and
                /// Cos, and the rotation term passes through unchanged.
                /// </summary>
                public static double[] KesitTesirI(double[] YerDegI, double[] YerDegJ,
                    double[,] Mixix, double[,] Mixjx, double[,] Pix, double Sin, double Cos, bool YonClasStat)
                {
                    double[] KuvvetLocal = new double[3];
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            KuvvetLocal[i] += Mixix[i, j] * YerDegI[j];
                            KuvvetLocal[i] += Mixjx[i, j] * YerDegJ[j];
                        }
                        KuvvetLocal[i] -= Pix[i, 0];
                    }
                    double[] KesitTesir = new double[3];
                    KesitTesir[0] = KuvvetLocal[0];
                    // The second value is minus the global force projected onto the frame
                    // direction. The third is the projection onto the direction at right angles to
                    // it.
                    KesitTesir[1] = -(KuvvetLocal[1] * Cos + KuvvetLocal[2] * Sin);
                    KesitTesir[2] = (-KuvvetLocal[1] * Sin + KuvvetLocal[2] * Cos);

                    // When the flag is set, only the third value at this end changes sign.
                    if (YonClasStat)
                        KesitTesir[2] = -KesitTesir[2];
                    return KesitTesir;
                }
                /// <summary>
                /// Same steps as KesitTesirI for the end joint, giving Mixjx⁽ᵀ⁾·dI + Mjxjx·dJ −
                /// Pjx.
                /// </summary>
                public static double[] KesitTesirJ(double[] YerDegI, double[] YerDegJ,
                       double[,] Mixjx, double[,] Mjxjx, double[,] Pjx, double Sin, double Cos, bool YonClasStat)
                {
                    double[] KuvvetLocal = new double[3];
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            // Mixjx is read transposed here because the block linking the end's
                            // forces to the start's displacements is the transpose of the
                            // start–end block.
                            KuvvetLocal[i] += Mixjx[j, i] * YerDegI[j];
                            KuvvetLocal[i] += Mjxjx[i, j] * YerDegJ[j];
                        }
                        KuvvetLocal[i] -= Pjx[i, 0];
                    }
                    double[] KesitTesir = new double[3];
                    KesitTesir[0] = KuvvetLocal[0];
                    KesitTesir[1] = -(KuvvetLocal[1] * Cos + KuvvetLocal[2] * Sin);
                    KesitTesir[2] = (-KuvvetLocal[1] * Sin + KuvvetLocal[2] * Cos);
                    // When the flag is set, the end's first two values change sign and the third
                    // does not, the opposite of the start end.
                    if (YonClasStat)
                    {
                        KesitTesir[0] = -KesitTesir[0];
                        KesitTesir[1] = -KesitTesir[1];
                    }
                    return KesitTesir;
                }
                /// <summary>
                /// Only value fields are copied; Section, Start and End stay the same indices into
                /// the target model's lists.
                /// </summary>
                public Frame Copy()
                {
                    Frame Frm = new Frame(this.Section, Start, End);
                    Frm.LoadSt = this.LoadSt;
                    Frm.LoadEnd = this.LoadEnd;
                    return Frm;
                }

                public override string ToString()
                {
                    return this.Start + " : " + this.End;
                }
            }
            /// <summary>
            /// Deðiþmez bu tiplerin.
            /// </summary>
            public struct Sonuc
            {
                /// <summary>
                /// 0 when solving succeeded; 1 and 2 mark the two failing steps and add up to 3, as
                /// set in SolveDisplacements.
                /// </summary>
                public int Hata;
                /// <summary>
                /// One row per free degree of freedom, indexed by the nonnegative SerbNo numbers.
                /// It stays null when the reduction step fails.
                /// </summary>
                public double[,] Deplasman;
                public double[][] KesitTesirI; //YerM, XEks, YEks
                public double[][] KesitTesirJ;
                /// <summary>
                /// Per-frame arrays at the frame's list index. Sonuc is a struct, so copying it
                /// copies these references, and both copies share the same arrays.
                /// </summary>
                public double[][,] Mixix;
                public double[][,] Mixjx;
                public double[][,] Mjxjx;
                public double[][,] Pix;
                public double[][,] Pjx;
                /// <summary>
                /// Rows are joints and columns are RZ, UX, UY. A nonnegative value is the row in
                /// Deplasman and k; a negative value marks a restrained direction.
                /// </summary>
                public int[,] SerbNo;
                public int[,] SerbNoTut;
                /// <summary>
                /// Maps RZ, UX and UY to SerbNo columns 0, 1 and 2, and returns 0 for restrained or
                /// out-of-plane directions. A combined flag such as UX|UY matches no case and
                /// throws.
                /// </summary>
                public double DeplJnt(int JntNo, DirGlobal Dir)
                {
                    switch (Dir)
                    {
                        case DirGlobal.None:
                        case DirGlobal.UZ:
                        case DirGlobal.RX:
                        case DirGlobal.RY:
                        case DirGlobal.Grav:
                            return 0;
                        case DirGlobal.UX:
                            if (this.SerbNo[JntNo, 1] < 0) return 0;
                            return this.Deplasman[this.SerbNo[JntNo, 1], 0];
                        case DirGlobal.UY:
                            if (this.SerbNo[JntNo, 2] < 0) return 0;
                            return this.Deplasman[this.SerbNo[JntNo, 2], 0];
                        case DirGlobal.RZ:
                            if (this.SerbNo[JntNo, 0] < 0) return 0;
                            return this.Deplasman[this.SerbNo[JntNo, 0], 0];
                        default:
                            throw new NotSupportedException();
                    }
                }
                /// <summary>
                /// Returns the start end's three values followed by the end's three. It needs
                /// SolveFrameReac to have filled this frame's entries, which is not done for
                /// zero-length frames.
                /// </summary>
                public double[] FrameReac(int FrNo)
                {
                    double[] REAC = new double[6];
                    REAC[0] = this.KesitTesirI[FrNo][0];
                    REAC[1] = this.KesitTesirI[FrNo][1];
                    REAC[2] = this.KesitTesirI[FrNo][2];
                    REAC[3] = this.KesitTesirJ[FrNo][0];
                    REAC[4] = this.KesitTesirJ[FrNo][1];
                    REAC[5] = this.KesitTesirJ[FrNo][2];
                    return REAC;
                }
            }
        }
        public class Model3D
        {
        }
        #endregion
        #region Statics
        /// <summary>
        /// Each direction is its own bit, so a joint's Restraint can hold any combination. The
        /// solver reads only UX, UY and RZ.
        /// </summary>
        [Flags]
        public enum DirGlobal
        {
            None = 0,
            UX = 1,
            UY = 2,
            UZ = 4,
            RX = 8,
            RY = 16,
            RZ = 32,
            Grav = 64
        }
        /// <summary>
        /// Local-axis flags that use the same bit values as DirGlobal.
        /// </summary>
        [Flags]
        public enum DirLocal
        {
            None = 0,
            U1 = 1,
            U2 = 2,
            U3 = 4,
            R1 = 8,
            R2 = 16,
            R3 = 32,
            Grav = 64
        }
        #endregion

    }
}

// Stands in for OpenTK's Glu class (OpenTK.Compatibility, not part of OpenTK 2.0): only the tessellator
// calls that Tools3D.J3DTriangulate makes, handed to the GLU library (Debian libglu1-mesa, libGLU.so.1).
// The callbacks and the vertex data given to the tessellator are kept alive until DeleteTess.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OpenTK.Graphics
{
    public enum TessCallback
    {
        Begin = 100100,
        Vertex = 100101,
        End = 100102,
        Error = 100103,
        EdgeFlag = 100104,
        Combine = 100105
    }

    public static class Glu
    {
        const string Lib = "libGLU.so.1";

        [DllImport(Lib, EntryPoint = "gluNewTess")]
        static extern IntPtr gluNewTess();

        [DllImport(Lib, EntryPoint = "gluDeleteTess")]
        static extern void gluDeleteTess(IntPtr tess);

        [DllImport(Lib, EntryPoint = "gluTessCallback")]
        static extern void gluTessCallback(IntPtr tess, int which, IntPtr fn);

        [DllImport(Lib, EntryPoint = "gluTessBeginPolygon")]
        static extern void gluTessBeginPolygon(IntPtr tess, IntPtr data);

        [DllImport(Lib, EntryPoint = "gluTessBeginContour")]
        static extern void gluTessBeginContour(IntPtr tess);

        [DllImport(Lib, EntryPoint = "gluTessVertex")]
        static extern void gluTessVertex(IntPtr tess, double[] location, IntPtr data);

        [DllImport(Lib, EntryPoint = "gluTessEndContour")]
        static extern void gluTessEndContour(IntPtr tess);

        [DllImport(Lib, EntryPoint = "gluTessEndPolygon")]
        static extern void gluTessEndPolygon(IntPtr tess);

        class TessData
        {
            public List<Delegate> Callbacks = new List<Delegate>();
            public List<IntPtr> Memory = new List<IntPtr>();
        }

        static Dictionary<IntPtr, TessData> tessData = new Dictionary<IntPtr, TessData>();

        public static IntPtr NewTess()
        {
            IntPtr tess = gluNewTess();
            tessData[tess] = new TessData();
            return tess;
        }

        public static void DeleteTess(IntPtr tess)
        {
            gluDeleteTess(tess);
            foreach (IntPtr p in tessData[tess].Memory)
                Marshal.FreeHGlobal(p);
            tessData.Remove(tess);
        }

        public static void TessCallback(IntPtr tess, TessCallback which, Delegate fn)
        {
            tessData[tess].Callbacks.Add(fn);
            gluTessCallback(tess, (int)which, Marshal.GetFunctionPointerForDelegate(fn));
        }

        public static void TessBeginPolygon(IntPtr tess, IntPtr data)
        {
            gluTessBeginPolygon(tess, data);
        }

        public static void TessBeginContour(IntPtr tess)
        {
            gluTessBeginContour(tess);
        }

        /// <summary>Adds a vertex; the vertex callback gets a pointer to <paramref name="data"/>.</summary>
        public static void TessVertex(IntPtr tess, double[] location, int data)
        {
            IntPtr p = Marshal.AllocHGlobal(sizeof(int));
            Marshal.WriteInt32(p, data);
            tessData[tess].Memory.Add(p);
            gluTessVertex(tess, location, p);
        }

        public static void TessEndContour(IntPtr tess)
        {
            gluTessEndContour(tess);
        }

        public static void TessEndPolygon(IntPtr tess)
        {
            gluTessEndPolygon(tess);
        }
    }
}

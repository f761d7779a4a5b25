// Stand-in for the native functions that the mixed-mode module linked in: sized delete,
// the layers' sub-brightness switch and the sounding release. It runs on the _ENCHART stand-in.
using System.Runtime.InteropServices;
using _ENCHART;

namespace _ENCHART_PRESENTATION
{
    internal static unsafe class Module1
    {
        /// <summary>
        /// How many blocks delete has freed; the tests read it.
        /// </summary>
        internal static long DeleteCount;

        /// <summary>
        /// Frees a block allocated with Marshal.AllocHGlobal; the size is not needed for that.
        /// </summary>
        internal static void delete(void* p0, ulong p1)
        {
            Marshal.FreeHGlobal((System.IntPtr)p0);
            DeleteCount++;
        }

        internal static int SetUseSubBrightness(IEnChartLayer* layer, int fuse)
        {
            return layer->SetUseSubBrightness(fuse);
        }

        /// <summary>
        /// The engine stand-in keeps no soundings, so there is nothing to release.
        /// </summary>
        internal static void enSoundgDestroy(ulong key)
        {
        }
    }
}

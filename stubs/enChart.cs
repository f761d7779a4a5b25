// Stand-in for the native enChart engine (a renderer) that the wrappers drive, namespace _ENCHART.
// It draws no chart: when a layer's sub-brightness is set it redraws one plain grey frame through
// each render callback. Its interfaces live in unmanaged memory, as the native ones do.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace _ENCHART
{
    /// <summary>
    /// A lat/lon rectangle in degrees.
    /// </summary>
    public struct LL_RECT
    {
        public double MinLat, MinLon, MaxLat, MaxLon;
    }

    public unsafe struct IEnChartLayer
    {
        internal CEnChartBase* m_pBase;

        internal int m_bUseSubBrightness;

        /// <summary>
        /// Keeps the flag, redraws the view and returns 1.
        /// </summary>
        internal int SetUseSubBrightness(int fuse)
        {
            m_bUseSubBrightness = fuse;
            CEnChartBase.Draw(m_pBase, m_bUseSubBrightness != 0);
            return 1;
        }
    }

    public struct IEnChartArea { internal IEnChartLayer m_layer; }

    public struct IEnChartSymbol { internal IEnChartLayer m_layer; }

    public struct IEnChartOverlay { }

    public struct IEnChartOwnShip { }

    public struct IEnChartRenderOption { }

    public struct IEnChartTraceMap { }

    public unsafe struct IEnChartLayerMgr
    {
        internal CEnChartBase* m_pBase;

        internal fixed long m_layers[256];

        /// <summary>
        /// The user layer of that id, made on first use.
        /// </summary>
        public IEnChartArea* GetLayer(byte id)
        {
            if (m_layers[id] == 0)
            {
                var layer = (IEnChartArea*)Marshal.AllocHGlobal(sizeof(IEnChartArea));
                *layer = default;
                layer->m_layer.m_pBase = m_pBase;
                m_layers[id] = (long)layer;
            }
            return (IEnChartArea*)m_layers[id];
        }
    }

    /// <summary>
    /// The first member of CEnChartBase, so its address is the base's.
    /// </summary>
    public unsafe struct IEnChart
    {
        private CEnChartBase* Base
        {
            get { fixed (IEnChart* chart = &this) return (CEnChartBase*)chart; }
        }

        public IEnChartLayerMgr* GetLayerMgr() { return &Base->m_layerMgr; }

        public IEnChartRenderOption* GetRenderOption() { return &Base->m_renderOption; }

        public IEnChartArea* GetArea() { return &Base->m_area; }

        public IEnChartOverlay* GetOverlay() { return &Base->m_overlay; }

        public IEnChartOwnShip* GetOwnShip() { return &Base->m_ownShip; }

        public IEnChartSymbol* GetSymbol() { return &Base->m_symbol; }

        public IEnChartTraceMap* GetTraceMap() { return &Base->m_traceMap; }
    }

    public unsafe struct CEnChartBase
    {
        private IEnChart m_chart;

        internal IEnChartLayerMgr m_layerMgr;

        internal IEnChartRenderOption m_renderOption;

        internal IEnChartArea m_area;

        internal IEnChartOverlay m_overlay;

        internal IEnChartOwnShip m_ownShip;

        internal IEnChartSymbol m_symbol;

        internal IEnChartTraceMap m_traceMap;

        private LL_RECT m_view;

        private IntPtr m_render;

        private IntPtr m_zoomRender;

        private const byte Grey = 0xC0;

        public static CEnChartBase* Create()
        {
            var chart = (CEnChartBase*)Marshal.AllocHGlobal(sizeof(CEnChartBase));
            *chart = default;
            chart->m_layerMgr.m_pBase = chart->m_area.m_layer.m_pBase = chart->m_symbol.m_layer.m_pBase = chart;
            return chart;
        }

        /// <summary>
        /// Frees the chart and the user layers made by its layer manager.
        /// </summary>
        public static void Destroy(CEnChartBase* chart)
        {
            for (int id = 0; id < 256; id++)
                Marshal.FreeHGlobal((IntPtr)chart->m_layerMgr.m_layers[id]);
            Marshal.FreeHGlobal((IntPtr)chart);
        }

        /// <summary>
        /// The native functions that receive each normal and each zoomed frame.
        /// </summary>
        public void SetRenderCallback(IntPtr render, IntPtr zoomRender)
        {
            m_render = render;
            m_zoomRender = zoomRender;
        }

        /// <summary>
        /// Draws a 640x480 frame and a 160x120 zoomed frame of the view, BGRA, in one grey level
        /// that is halved while sub-brightness is on.
        /// </summary>
        internal static void Draw(CEnChartBase* chart, bool subBrightness)
        {
            byte grey = subBrightness ? (byte)(Grey / 2) : Grey;
            DrawFrame(640, 480, grey, chart->m_render, null);
            DrawFrame(160, 120, grey, chart->m_zoomRender, &chart->m_view);
        }

        private static void DrawFrame(int width, int height, byte grey, IntPtr callback, LL_RECT* view)
        {
            short stride = (short)(width * 4);
            int size = stride * height;
            byte* frame = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
                frame[i] = grey;
            if (view == null)
                ((delegate* unmanaged[Cdecl]<byte*, int*, int*, short*, void>)(void*)callback)(frame, &width, &height, &stride);
            else
                ((delegate* unmanaged[Cdecl]<byte*, int*, int*, short*, LL_RECT*, void>)(void*)callback)(frame, &width, &height, &stride, view);
            Marshal.FreeHGlobal((IntPtr)frame);
        }
    }

    /// <summary>
    /// Opaque native object layouts, sized as their wrappers free them.
    /// </summary>
    [NativeCppClass] public struct _t_obj_info_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 44)] [NativeCppClass] public struct _t_obj_point_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 60)] [NativeCppClass] public struct _t_obj_line_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 54)] [NativeCppClass] public struct _t_obj_ellipse_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 50)] [NativeCppClass] public struct _t_obj_ellipse2_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 54)] [NativeCppClass] public struct _t_obj_sector_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 58)] [NativeCppClass] public struct _t_obj_sector2_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 62)] [NativeCppClass] public struct _t_obj_rect_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 524302)] [NativeCppClass] public struct _t_obj_poly_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 354)] [NativeCppClass] public struct _t_obj_image_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 603)] [NativeCppClass] public struct _t_obj_lp_ip_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 58)] [NativeCppClass] public struct _t_obj_range_circle2_ { long m_0; }
    [StructLayout(LayoutKind.Sequential, Size = 304)] [NativeCppClass] public struct _t_obj_text_ { long m_0; }
}

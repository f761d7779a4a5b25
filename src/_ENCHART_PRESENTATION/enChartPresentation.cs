/*
 * Creates a native chart engine object and wraps its parts in reference objects exposed through
 * getters: chart, layer manager, render options, area, overlay, own ship, symbol, top layer and
 * trace. It then registers two callbacks with the engine. When the engine calls back, Render or
 * RenderZoom reads width, height and stride through their pointers and raises OnRenderEvent or
 * OnZoomRenderEvent with the buffer address as an IntPtr. Dispose destroys the engine, then
 * disposes every wrapper and both callback handles.
 */
#region Using Directives

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows;
using System.Device.Location;
using _ENCHART;
using System.Device;
using System.Runtime.ExceptionServices;

#endregion


namespace _ENCHART_PRESENTATION
{
    /// <summary>
    /// Handlers get the engine's buffer address as-is, not a copy, plus width, height and stride
    /// already read from the callback pointers.
    /// </summary>
    public delegate void RenderEvent(IntPtr data, int Width, int Height, short stride);

    public unsafe partial class enChartPresentation : IDisposable
    {
        /// <summary>
        /// Creates the engine chart and its parts, then hands the engine the two render callbacks.
        /// </summary>
        public enChartPresentation()
        {
            var iBase = CEnChartBase.Create();
            // The same native object serves as IEnChart for the wrappers and as CEnChartBase for
            // callback registration and Destroy.
            var iChart = (IEnChart*)iBase;
            m_iChart = iBase;
            m_pChart = EnChartRef.Create(iChart);
            m_pLayerMgr = LayerMgrRef.Create(iChart);
            m_pRenderOption = RenderOptionRef.Create(iChart);
            m_pAreaLayer = AreaLayerRef.Create(iChart);
            m_pOverlayLayer = OverlayLayerRef.Create(iChart);
            m_pOwnShipLayer = OwnShipLayerRef.Create(iChart);
            m_pSymbolLayer = SymbolLayerRef.Create(iChart, iBase);
            // GetUserLayer keeps ids 8 to 254 for users; the top layer is 255.
            m_pTopLayer = AreaLayerRef.CreateWidthLayerID(iChart, 255);
            m_pTrace = EnChartTraceRef.Create(iChart);
            // These strings must name methods of this class matching each Delegator signature; a
            // mismatch or rename throws here at run time, not at compile time.
            renderDelegate = new RenderDelegateHandle(this, "Render");
            renderZoomDelegate = new ZoomRenderDelegateHandle(this, "RenderZoom");
            // Both handle fields live as long as this object, keeping the delegates behind these
            // pointers alive until __uninit disposes them.
            iBase->SetRenderCallback(renderDelegate.HandlePtr, renderZoomDelegate.HandlePtr);
        }

        /// <summary>
        /// Destroys the engine chart first, so that no callback comes after the handles are freed;
        /// a second call has no chart left to destroy.
        /// </summary>
        private void __uninit()
        {
            if (m_iChart != null)
            {
                CEnChartBase.Destroy(m_iChart);
                m_iChart = null;
            }
            // Each part must be non-null; a null one throws NullReferenceException and the parts
            // after it stay undisposed.
            foreach (IDisposable part in new IDisposable[] { renderDelegate, renderZoomDelegate, m_pChart, m_pLayerMgr,
                m_pRenderOption, m_pAreaLayer, m_pOverlayLayer, m_pOwnShipLayer, m_pSymbolLayer, m_pTopLayer, m_pTrace })
                part.Dispose();
        }

        /// <summary>
        /// Explicit accessors keep the combined list in renderEvent for raise_OnRenderEvent;
        /// removing a handler never added leaves the list unchanged.
        /// </summary>
        public event RenderEvent OnRenderEvent {
            add
            {
                this.renderEvent = (RenderEvent)(global::System.Delegate.Combine(this.renderEvent, value));
                GC.KeepAlive((object)this);
            }
            remove
            {
                this.renderEvent = (RenderEvent)(global::System.Delegate.Remove(this.renderEvent, value));
                GC.KeepAlive((object)this);
            }
        }

        /// <summary>
        /// Works like OnRenderEvent but stores handlers in renderZoomEvent, invoked by
        /// raise_OnZoomRenderEvent.
        /// </summary>
        public event RenderEvent OnZoomRenderEvent {
            add
            {
                this.renderZoomEvent = (RenderEvent)(global::System.Delegate.Combine(this.renderZoomEvent, value));
                GC.KeepAlive((object)this);
            }
            remove
            {
                this.renderZoomEvent = (RenderEvent)(global::System.Delegate.Remove(this.renderZoomEvent, value));
                GC.KeepAlive((object)this);
            }
        }

        private EnChartRef m_pChart;

        private LayerMgrRef m_pLayerMgr;

        private RenderOptionRef m_pRenderOption;

        private AreaLayerRef m_pAreaLayer;

        private OverlayLayerRef m_pOverlayLayer;

        private OwnShipLayerRef m_pOwnShipLayer;

        private SymbolLayerRef m_pSymbolLayer;

        private AreaLayerRef m_pTopLayer;

        private EnChartTraceRef m_pTrace;

        private CEnChartBase* m_iChart;

        private RenderDelegateHandle renderDelegate;

        private RenderEvent renderEvent;

        private ZoomRenderDelegateHandle renderZoomDelegate;


        private RenderEvent renderZoomEvent;

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnRenderEvent(IntPtr data, int Width, int Height, short stride)
        {
            if (this.renderEvent != null)
            {
                this.renderEvent(data, Width, Height, stride);
            }
            GC.KeepAlive((object)this);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnZoomRenderEvent(IntPtr data, int Width, int Height, short stride)
        {
            if (this.renderZoomEvent != null)
            {
                this.renderZoomEvent(data, Width, Height, stride);
            }
            GC.KeepAlive((object)this);
        }

        private HWND__* m_hWnd;

        public void Set()
        {
        }

        public EnChartRef GetChart()
        { return m_pChart; }

        public LayerMgrRef GetLayerMgr()
        { return m_pLayerMgr; }

        public RenderOptionRef GetRenderOption()
        { return m_pRenderOption; }

        public AreaLayerRef GetAreaLayer()
        { return m_pAreaLayer; }

        public OverlayLayerRef GetOverlayLayer()
        { return m_pOverlayLayer; }

        public OwnShipLayerRef GetOwnShipLayer()
        { return m_pOwnShipLayer; }

        public SymbolLayerRef GetSymbolLayer()
        { return m_pSymbolLayer; }

        public AreaLayerRef GetTopLayer()
        { return m_pTopLayer; }

        public EnChartTraceRef GetTrace()
        { return m_pTrace; }

        /// <summary>
        /// Copies sz bytes into a new array; the unchecked cast wraps large sizes, e.g. 0x80000000
        /// becomes -2147483648 and the allocation throws OverflowException, while 2^32+5 copies 5
        /// bytes.
        /// </summary>
        private unsafe byte[] convertByteArray(byte* data, ulong sz)
        {
            int num = (int)sz;
            var array = new byte[num];
            Marshal.Copy((IntPtr)data, array, 0, num);
            GC.KeepAlive((object)this);
            return array;
        }

        /// <summary>
        /// Reached through renderDelegate.HandlePtr; the width, height and stride pointers are
        /// dereferenced, so they must be valid for the call.
        /// </summary>
        private unsafe void Render(byte* byteBuf, int* width, int* height, short* stride)
        {
            raise_OnRenderEvent(new IntPtr(byteBuf), *width, *height, *stride);
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Reached through renderZoomDelegate.HandlePtr; llrect is not read, so zoom subscribers
        /// receive no rectangle.
        /// </summary>
        private void RenderZoom(byte* byteBuf, int* width, int* height, short* stride, LL_RECT* llrect)
        {
            raise_OnZoomRenderEvent(new IntPtr(byteBuf), *width, *height, *stride);
            GC.KeepAlive((object)this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Teardown happens only for disposing true; false leaves the engine and callback
            // handles alive.
            if (disposing)
            {
                this.__uninit();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive((object)this);
        }
    }
}

/*
 * Holds raw pointers to an engine chart and to its overlay interface, fetched with GetOverlay at
 * creation. The static factory returns null for a null chart. Dispose frees neither pointer; the
 * chart is destroyed by enChartPresentation.
 */
#region Using Directives

using System;
using _ENCHART;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe partial class OverlayLayerRef : IDisposable
    {
        private _ENCHART.IEnChart* m_iChart;

        private _ENCHART.IEnChartOverlay* m_iLayer;

        private OverlayLayerRef(IEnChart* iChart)
        {
            m_iChart = iChart;
            // The overlay pointer is stored as returned, with no null check.
            m_iLayer = iChart->GetOverlay();
        }

        public static OverlayLayerRef Create(IEnChart* iChart)
        {
            return iChart != null ? new OverlayLayerRef(iChart) : null;
        }


        private void __uninit()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.__uninit();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive((object)this);
        }
    }
}

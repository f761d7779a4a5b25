/*
 * Holds raw pointers to an engine chart and to its render-option interface, fetched with
 * GetRenderOption when created. The static factory returns null for a null chart. Dispose frees
 * neither pointer; the chart is destroyed by enChartPresentation.
 */
#region Using Directives

using System;
using System.Windows;
using System.Device.Location;
using _ENCHART;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe partial class RenderOptionRef : IDisposable
    {
        private _ENCHART.IEnChart* m_iChart;

        private _ENCHART.IEnChartRenderOption* m_iRenderOption;

        private RenderOptionRef(IEnChart* iChart)
        {
            m_iChart = iChart;
            // The render-option pointer is stored as returned, with no null check.
            m_iRenderOption = iChart->GetRenderOption();
        }

        public static RenderOptionRef Create(IEnChart* iChart)
        {
            return iChart != null ? new RenderOptionRef(iChart) : null;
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

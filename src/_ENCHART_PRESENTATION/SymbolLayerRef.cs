/*
 * Holds raw pointers to an engine chart, its base object and its symbol interface, fetched with
 * GetSymbol at creation. SetUseSubBrightness forwards to Module1 for the symbol layer. The static
 * factory returns null for a null chart. Dispose frees none of these pointers; enChartPresentation
 * destroys the chart.
 */
#region Using Directives

using System;
using _ENCHART;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe partial class SymbolLayerRef : IDisposable
    {
        private CEnChartBase* m_iBase;

        private _ENCHART.IEnChart* m_iChart;

        private _ENCHART.IEnChartSymbol* m_iLayer;

        private SymbolLayerRef(IEnChart* iChart, CEnChartBase* iBase)
        {
            m_iBase = iBase;
            m_iChart = iChart;
            m_iLayer = iChart->GetSymbol();
        }

        public static SymbolLayerRef Create(IEnChart* iChart, CEnChartBase* iBase)
        {
            // Only iChart is null-checked; iBase is stored as given, even if null.
            return iChart != null ? new SymbolLayerRef(iChart, iBase) : null;
        }

        public short SetUseSubBrightness(short fuse)
        {
            int num;
            if (m_iLayer != null)
            {
                // The symbol interface pointer is cast to the IEnChartLayer type
                // Module1.SetUseSubBrightness takes.
                num = Module1.SetUseSubBrightness((IEnChartLayer*)m_iLayer, fuse);
            }
            else
                num = 0;
            GC.KeepAlive((object)this);
            // Narrowed unchecked, e.g. 70000 becomes 4464; 0 also means no symbol layer.
            return unchecked((short)num);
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

/*
 * Holds raw pointers to an engine chart and to one of its area layers. That layer is either the
 * default area from GetArea or a layer looked up by id through the chart's layer manager.
 * SetUseSubBrightness forwards to Module1 for that layer. The static factories return null for a
 * null chart. Dispose frees neither pointer; enChartPresentation destroys the chart itself.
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
    public unsafe partial class AreaLayerRef : IDisposable
    {
        private _ENCHART.IEnChart* m_iChart;

        private _ENCHART.IEnChartArea* m_iLayer;

        private AreaLayerRef(IEnChart* iChart)
        {
            m_iChart = iChart;
            // The area pointer is stored without a null check; SetUseSubBrightness returns 0 if it
            // is null.
            m_iLayer = iChart->GetArea();
        }

        private AreaLayerRef(IEnChart* iChart, byte layerid)
        {
            m_iChart = iChart;
            // The id is not checked here; LayerMgrRef.GetUserLayer limits user ids to 8–254, and
            // enChartPresentation asks for 255.
            m_iLayer = iChart->GetLayerMgr()->GetLayer(layerid);
        }

        public static AreaLayerRef Create(IEnChart* iChart)
        {
            return iChart != null ? new AreaLayerRef(iChart) : null;
        }

        public static AreaLayerRef CreateWidthLayerID(IEnChart* iChart, byte layerid)
        {
            return iChart != null ? new AreaLayerRef(iChart, layerid) : null;
        }

        public short SetUseSubBrightness(short fuse)
        {
            int num;
            // The area interface pointer is cast to the IEnChartLayer type that
            // Module1.SetUseSubBrightness takes.
            if (m_iLayer != null)
                num = Module1.SetUseSubBrightness((IEnChartLayer*)m_iLayer, fuse);
            else
                num = 0;
            GC.KeepAlive((object)this);
            // The int result is narrowed unchecked, e.g. 70000 becomes 4464; 0 also stands for a
            // missing layer.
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

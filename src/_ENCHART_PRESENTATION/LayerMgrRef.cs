/*
 * Wraps the chart's layer manager and caches one AreaLayerRef per user layer id. GetUserLayer
 * accepts ids 8 to 254, creates the wrapper on first request and returns the same instance
 * afterwards. Ids outside that range, or a null layer manager, give null. Dispose and __uninit
 * both empty the cache without disposing the cached wrappers.
 */
#region Using Directives

using System;
using System.Windows;
using System.Device.Location;
using System.Collections.Generic;
using _ENCHART;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe partial class LayerMgrRef : IDisposable
    {
        private _ENCHART.IEnChart* m_iChart;

        private _ENCHART.IEnChartLayerMgr* m_iLayerMgr;

        /// <summary>
        /// Keyed by layer id; entries may be null, and a key is added at most once per cache
        /// lifetime.
        /// </summary>
        private Dictionary<byte, AreaLayerRef> m_dictLayer;

        private LayerMgrRef(IEnChart* iChart)
        {
            m_iChart = iChart;
            m_iLayerMgr = iChart->GetLayerMgr();
            m_dictLayer = new Dictionary<byte, AreaLayerRef>();
        }

        private void __uninit()
        {
            // Clearing drops the wrappers without calling their Dispose.
            m_dictLayer.Clear();
            GC.KeepAlive((object)this);
        }
        public static LayerMgrRef Create(IEnChart* iChart)
        {
            return iChart != null ? new LayerMgrRef(iChart) : null;
        }

        public AreaLayerRef GetUserLayer(byte layerId)
        {
            // Ids 0–7 and 255 return null before the cache is touched; e.g. 7 gives null, 8
            // proceeds.
            if (layerId >= 8 && layerId <= 254)
            {
                if (m_iLayerMgr != null)
                {
                    // The first request for an id stores the new wrapper; later requests reuse the
                    // entry, so a stored null is returned without retrying.
                    if (!m_dictLayer.ContainsKey(layerId))
                    {
                        AreaLayerRef areaLayerRef;
                        if (m_iChart != null)
                            areaLayerRef = AreaLayerRef.CreateWidthLayerID(m_iChart, layerId);
                        else
                            areaLayerRef = null;
                        m_dictLayer.Add(layerId, areaLayerRef);
                    }
                    AreaLayerRef result = m_dictLayer[layerId];
                    GC.KeepAlive((object)this);
                    return result;
                }
                GC.KeepAlive((object)this);
                return null;
            }
            return null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Empties the cache the same way as __uninit; GetUserLayer afterwards builds fresh
                // wrappers on demand.
                m_dictLayer.Clear();
                GC.KeepAlive((object)this);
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

/*
 * Holds a chart pointer and the trace-map interface taken from that chart at construction. Create
 * returns null instead of a wrapper when the chart is null. Disposing frees neither pointer, so
 * the chart must outlive this object.
 */
namespace _ENCHART_PRESENTATION {
    public partial class EnChartTraceRef : System.IDisposable {
        private unsafe _ENCHART.IEnChart* m_iChart;
        private unsafe _ENCHART.IEnChartTraceMap* m_iTrace;

        private unsafe EnChartTraceRef(_ENCHART.IEnChart* iChart) {
            m_iChart = iChart;
            m_iTrace = iChart->GetTraceMap();
        }

        public static unsafe EnChartTraceRef Create(_ENCHART.IEnChart* iChart) {
            return iChart != null ? new EnChartTraceRef(iChart) : null;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive((object)this);
        }
    }
}

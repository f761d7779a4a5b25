/*
 * Wraps a native chart interface pointer in a disposable managed object, which only Create can
 * build.
 */
namespace _ENCHART_PRESENTATION {
    public class EnChartRef : System.IDisposable {
        private unsafe _ENCHART.IEnChart* m_iChart;
        private System.Runtime.InteropServices.GCHandle m_gcHandle;

        private unsafe EnChartRef(_ENCHART.IEnChart* iChart) {
            m_iChart = iChart;
        }

        public static unsafe EnChartRef Create(_ENCHART.IEnChart* iChart) {
            // A null pointer yields null rather than a wrapper, so callers must check the result.
            return iChart != null ? new EnChartRef(iChart) : null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        }
        public void Dispose() {
            Dispose(true);
            // Finalization is skipped after explicit disposal, and KeepAlive keeps the object
            // reachable until this call returns.
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive((object)this);
        }
    }
}

/*
 * Wraps one native point block, the smallest here at 44 bytes, and releases it on the first
 * Dispose(true). Later calls find m_obj null and do nothing.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectPointRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_point_* m_obj;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectPointRef(_ENCHART._t_obj_point_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_obj = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx = null;
            }
            if (m_obj != null) {
                Module1.delete(m_obj, 44ul);
                m_obj = null;
            }
        }

        /// <summary>
        /// Only the disposing path frees native memory. Both paths end in the base dispose, which
        /// releases no native memory of its own.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    ReleaseNative();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

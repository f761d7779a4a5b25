/*
 * Wraps one native ellipse2 block through a pointer that has the same address as the base class's
 * info pointer. Dispose(true) frees the block once.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectEllipse2Ref : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_ellipse2_* m_ellipse;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectEllipse2Ref(_ENCHART._t_obj_ellipse2_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_ellipse = obj;
        }

        /// <summary>
        /// Clearing the pointer after delete makes a second Dispose skip the free, so the block is
        /// released exactly once.
        /// </summary>
        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx = null;
            }
            if (m_ellipse != null) {
                // Ellipse2 blocks are freed with size 50.
                Module1.delete(m_ellipse, 50ul);
                m_ellipse = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // The finally runs the base dispose even if ReleaseNative throws. With disposing
            // false, no native memory is touched here.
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

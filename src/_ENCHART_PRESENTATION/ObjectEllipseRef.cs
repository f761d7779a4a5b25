/*
 * Wraps one native ellipse block through a typed pointer that aliases the base class's info
 * pointer. Dispose(true) releases it with size 54, which matches the ellipse layout.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectEllipseRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_ellipse_* m_ellipse;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectEllipseRef(_ENCHART._t_obj_ellipse_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_ellipse = obj;
        }

        /// <summary>
        /// m_vtx holds no native memory and is only dropped. The null check on m_ellipse turns
        /// repeat calls into no-ops.
        /// </summary>
        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx = null;
            }
            if (m_ellipse != null) {
                Module1.delete(m_ellipse, 54ul);
                m_ellipse = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // The base dispose sits in finally so it still runs when the release throws.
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

/*
 * Wraps one native line block plus a managed list of vertex coordinates. Dispose(true) empties and
 * drops the list, then frees the block with size 60, the line layout's size.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectLineRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_line_* m_line;
        private System.Collections.Generic.List<System.Device.Location.GeoCoordinate> m_vtx;

        public unsafe ObjectLineRef(_ENCHART._t_obj_line_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_line = obj;
        }

        /// <summary>
        /// Both steps test for null first, so a repeated dispose neither clears a dropped list nor
        /// frees the block twice.
        /// </summary>
        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx.Clear();
                m_vtx = null;
            }
            if (m_line != null) {
                Module1.delete(m_line, 60ul);
                m_line = null;
            }
        }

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

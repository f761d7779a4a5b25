/*
 * Wraps one native sector block through a pointer that aliases the base info pointer.
 * Dispose(true) frees it once, and the base dispose then runs in a finally whether or not the free
 * succeeds.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectSectorRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_sector_* m_sector;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectSectorRef(_ENCHART._t_obj_sector_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_sector = obj;
        }

        /// <summary>
        /// m_vtx is managed and only dropped. Nulling m_sector after delete keeps a second dispose
        /// from freeing the same address.
        /// </summary>
        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx = null;
            }
            if (m_sector != null) {
                // Size 54 here is the sector size and is separate from the sector2 size of 58.
                Module1.delete(m_sector, 54ul);
                m_sector = null;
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

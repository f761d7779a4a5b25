/*
 * Wraps one native sector2 block and frees it with size 58, its layout's size, the first time
 * Dispose(true) runs. The pointer is nulled after the free, so later disposes skip it.
 */
namespace _ENCHART_PRESENTATION {
    public partial class ObjectSector2Ref : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_sector2_* m_sector;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectSector2Ref(_ENCHART._t_obj_sector2_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_sector = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != null) {
                m_vtx = null;
            }
            if (m_sector != null) {
                Module1.delete(m_sector, 58ul);
                m_sector = null;
            }
        }

        /// <summary>
        /// ReleaseNative runs inside try so base.Dispose(true) in finally still runs if it throws.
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

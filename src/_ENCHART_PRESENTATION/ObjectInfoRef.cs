/*
 * Base for the object wrappers: it stores the info pointer and provides the Dispose pattern. Its
 * Dispose(bool) is empty, so only subclasses release the block.
 */
namespace _ENCHART_PRESENTATION {
    public class ObjectInfoRef : System.IDisposable {
        protected unsafe _ENCHART._t_obj_info_* m_info;

        public unsafe ObjectInfoRef(_ENCHART._t_obj_info_* info) {
            m_info = info;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
            // Keeps the object reachable until Dispose(true) has finished.
            System.GC.KeepAlive((object)this);
        }
    }
}

/*
 * Wraps a native _t_obj_rect_ record, also given to ObjectInfoRef as the base pointer, and deletes
 * it on disposal. Dispose(true) empties the vertex list and deletes the record in __uninit.
 * base.Dispose(true) then runs in a finally block even if that fails. Dispose(false) leaves the
 * record to the base cleanup alone.
 */
#region Using Directives

using System.Windows;
using System.Device.Location;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using _ENCHART_PRESENTATION;
using _ENCHART;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe class ObjectRectRef : ObjectInfoRef
    {
        public ObjectRectRef(_ENCHART._t_obj_rect_* obj) : base((_t_obj_info_*)obj)
        {
            m_rect = obj;
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] 
    bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Returning here still runs finally, so the base disposes after this class's
                    // release.
                    __uninit();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        private void __uninit()
        {
            if (m_vtx != null)
            {
                // Emptying the list first means any outside holder of it sees no vertices
                // afterwards.
                m_vtx.Clear();
                m_vtx = null;
            }

            if (m_rect != null)
            {
                // Nulling after delete keeps a second Dispose from deleting again.
                Module1.delete(m_rect, 62uL);
                m_rect = null;
            }
        }
        private List<GeoCoordinate> m_vtx;

        private _ENCHART._t_obj_rect_* m_rect;

        public float Rotation
        { set { } }
    }
}

/*
 * Wraps a native _t_obj_poly_ record, giving the same pointer to ObjectInfoRef as the base. It
 * keeps a typed copy for deletion. Dispose(true) clears the vertex list and deletes the record in
 * __uninit. base.Dispose(true) then runs from a finally block even when that throws.
 * Dispose(false) runs the base cleanup and leaves the record.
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
    public unsafe class ObjectPolyRef : ObjectInfoRef
    {
        public ObjectPolyRef(_ENCHART._t_obj_poly_* obj) : base((_t_obj_info_*)obj)
        {
            m_poly = obj;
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
                    // The finally block still runs after this return, so the base disposes last.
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
                // The list is emptied before the reference is dropped, so anyone still holding it
                // sees no vertices.
                m_vtx.Clear();
                m_vtx = null;
            }

            if (m_poly != null)
            {
                // Nulling after delete stops a second Dispose from deleting the same record.
                Module1.delete(m_poly, 524302uL);
                m_poly = null;
            }
        }
        private _ENCHART._t_obj_poly_* m_poly;

        private List<GeoCoordinate> m_vtx;
    }
}

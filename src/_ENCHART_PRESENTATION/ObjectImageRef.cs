/*
 * Wraps a native _t_obj_image_ record and passes the same pointer to ObjectInfoRef as the base. It
 * keeps a typed copy for release. Dispose(true) runs __uninit, which deletes the record through
 * Module1.delete. base.Dispose(true) then runs in a finally block, even when the deletion throws.
 */
#region Using Directives

using System.Windows;
using System.Device.Location;
using System.Runtime.InteropServices;
using _ENCHART_PRESENTATION;
using _ENCHART;

#endregion


namespace _ENCHART_PRESENTATION
{
    public unsafe class ObjectImageRef : ObjectInfoRef
    {
        public ObjectImageRef(_ENCHART._t_obj_image_* obj) : base((_t_obj_info_*)obj)
        {
            m_image = obj;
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
                    // The return still runs the finally block, so the base disposes after this
                    // class releases its record.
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
                // With disposing false the native record is not deleted here; just the base
                // cleanup runs.
                base.Dispose(false);
            }
        }
      
        private void __uninit()
        {
            if (m_vtx != null)
            {
                m_vtx = null;
            }

            if (m_image != null)
            {
                // The pointer is cleared right after deletion, so a second Dispose skips the
                // delete.
                Module1.delete(m_image, 354uL);
                m_image = null;
            }
        }
        private _ENCHART._t_obj_image_* m_image;

        private GeoCoordinate m_vtx;
    }
}

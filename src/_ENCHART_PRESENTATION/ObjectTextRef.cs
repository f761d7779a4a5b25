/*
 * Wraps a native _t_obj_text_ record that ObjectInfoRef also gets as its base pointer. This class
 * deletes it. Dispose(true) runs __uninit, which drops the coordinate and deletes the record.
 * base.Dispose(true) then runs from a finally block even if deletion throws. Dispose(false)
 * reaches the base alone.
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
    public unsafe class ObjectTextRef : ObjectInfoRef
    {
        public ObjectTextRef(_ENCHART._t_obj_text_* obj) : base((_t_obj_info_*)obj)
        {
            m_obj = obj;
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
                    // The finally block runs after this return, so the base always disposes after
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
                m_vtx = null;
            }

            if (m_obj != null)
            {
                // The pointer is cleared after delete, so disposing twice deletes once.
                Module1.delete(m_obj, 304uL);
                m_obj = null;
            }
        }
        private _ENCHART._t_obj_text_* m_obj;

        private GeoCoordinate m_vtx;
    }
}

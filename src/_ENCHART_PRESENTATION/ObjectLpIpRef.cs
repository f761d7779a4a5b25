/*
 * Wraps a native _t_obj_lp_ip_ record, passing the same pointer to ObjectInfoRef as the base. It
 * keeps a typed copy that this class deletes. Dispose(true) runs __uninit and then
 * base.Dispose(true) from a finally block, so the base is disposed even if deletion throws.
 * Dispose(false) reaches the base alone.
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
    public unsafe class ObjectLpIpRef : ObjectInfoRef
    {
        public ObjectLpIpRef(_ENCHART._t_obj_lp_ip_* obj) : base((_t_obj_info_*)obj)
        {
            m_lpip = obj;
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
                    // Returning inside try still runs the finally block, so base disposal follows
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
            // Both coordinate fields are only dropped; they hold no native memory.
            if (m_lpvtx != null)
            {
                m_lpvtx = null;
            }
            if (m_ipvtx != null)
            {
                m_ipvtx = null;
            }

            if (m_lpip != null)
            {
                // Clearing the pointer after delete makes a repeated Dispose skip the delete.
                Module1.delete(m_lpip, 603uL);
                m_lpip = null;
            }
        }
        private _ENCHART._t_obj_lp_ip_* m_lpip;

        private GeoCoordinate m_lpvtx;

        private GeoCoordinate m_ipvtx;
    }
}

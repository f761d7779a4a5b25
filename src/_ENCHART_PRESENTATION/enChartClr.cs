/*
 * Owns one enChartPresentation, created in the constructor and handed out by Presentation. Dispose
 * disposes it and clears the field, so Presentation then returns null and a second Dispose does
 * nothing further.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using _ENCHART;

#endregion

namespace _ENCHART_PRESENTATION
{
    public class enChartClr : IDisposable
    {
        private enChartPresentation m_pPresentation;

        public enChartClr()
        {
            m_pPresentation = new enChartPresentation();
        }

       
        private void __uninit()
        {
           
            if (m_pPresentation != null)
            {
                m_pPresentation.Dispose();
            }
            m_pPresentation = null;
        }

        public enChartPresentation Presentation()
        { return m_pPresentation; }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false the presentation and its native engine are left alive.
            if (disposing)
            {
                this.__uninit();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

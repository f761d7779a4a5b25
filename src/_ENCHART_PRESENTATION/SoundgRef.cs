/*
 * Holds a native key of type ulong and releases it through enSoundgDestroy when disposed;
 * instances come only from Create, and the key is reset to zero so release happens at most once.
 */
#region Namespaces

using System;
using System.Runtime.InteropServices;
using static _ENCHART_PRESENTATION.Module1;

#endregion

namespace _ENCHART_PRESENTATION
{
    public class SoundgRef : IDisposable
    {
        private ulong m_ulKey;

        private SoundgRef()
        {
            m_ulKey = 0;
        }

        private void ReleaseKey()
        {
            // Zero means no key is held, so a repeated Dispose does nothing.
            if (m_ulKey != 0)
            {
                enSoundgDestroy(m_ulKey);
                m_ulKey = 0;
            }
        }

        public static SoundgRef Create()
        {
            return new SoundgRef();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, the key is left untouched.
            if (disposing)
                ReleaseKey();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}

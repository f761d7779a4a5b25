namespace _ENCHART_PRESENTATION {
    public partial class EnChartTraceRef : System.IDisposable {
        private unsafe _ENCHART.IEnChart* m_iChart;
        private unsafe _ENCHART.IEnChartTraceMap* m_iTrace;

        private unsafe EnChartTraceRef(_ENCHART.IEnChart* iChart) {
            m_iChart = iChart;
            m_iTrace = iChart->GetTraceMap();
        }

        /// <summary>
        /// Returns null for a null chart pointer instead of throwing.
        /// </summary>
        public static unsafe EnChartTraceRef Create(_ENCHART.IEnChart* iChart) {
            EnChartTraceRef b;
            if (iChart != null) {
                b = new EnChartTraceRef(iChart);
            } else {
                b = null;
            }
            return b;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive((object)this);
        }
    }

    public class ObjectInfoRef : System.IDisposable {
        protected unsafe _ENCHART._t_obj_info_* m_info;

        /// <summary>
        /// Keeps the pointer only; subclasses own and free their own native object.
        /// </summary>
        public unsafe ObjectInfoRef(_ENCHART._t_obj_info_* info) {
            m_info = info;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
        }
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
            System.GC.KeepAlive((object)this);
        }
    }

    public partial class ObjectPointRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_point_* m_obj;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectPointRef(_ENCHART._t_obj_point_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_obj = obj;
        }

        /// <summary>
        /// Drops the managed vertex, then frees the native point as a 44-byte block. The pointer is
        /// set to null after delete so a second Dispose skips it.
        /// </summary>
        private unsafe void ReleaseNative() {
            if (m_vtx != (System.Device.Location.GeoCoordinate)null) {
                m_vtx = null;
            }
            _ENCHART._t_obj_point_* b = m_obj;
            if (b != null) {
                Module1.delete((void*)b, 44ul);
                m_obj = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            // Native memory is freed only when disposing is true; the finalizer path frees nothing
            // here.
            if (A_0) {
                try {
                    ReleaseNative();
                } finally {
                    // The finally block makes sure base disposal still runs if ReleaseNative
                    // throws.
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }

    public partial class ObjectLineRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_line_* m_line;
        private System.Collections.Generic.List<System.Device.Location.GeoCoordinate> m_vtx;

        public unsafe ObjectLineRef(_ENCHART._t_obj_line_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_line = obj;
        }

        /// <summary>
        /// The vertex list is emptied and released before the native line is freed.
        /// </summary>
        private unsafe void ReleaseNative() {
            _ENCHART._t_obj_line_* b;
            System.Collections.Generic.List<System.Device.Location.GeoCoordinate> h = m_vtx;
            if (h != null) {
                h.Clear();
                m_vtx = null;
            }
            b = m_line;
            if (b != null) {
                // The size 60 must match the native line type; a different type needs its own
                // size.
                Module1.delete((void*)b, 60ul);
                m_line = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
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

    public partial class ObjectEllipseRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_ellipse_* m_ellipse;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectEllipseRef(_ENCHART._t_obj_ellipse_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_ellipse = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != (System.Device.Location.GeoCoordinate)null) {
                m_vtx = null;
            }
            _ENCHART._t_obj_ellipse_* b = m_ellipse;
            if (b != null) {
                // Ellipse blocks are freed with size 54, the same as sectors.
                Module1.delete((void*)b, 54ul);
                m_ellipse = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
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

    public partial class ObjectEllipse2Ref : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_ellipse2_* m_dounut;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectEllipse2Ref(_ENCHART._t_obj_ellipse2_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_dounut = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != (System.Device.Location.GeoCoordinate)null) {
                m_vtx = null;
            }
            _ENCHART._t_obj_ellipse2_* b = m_dounut;
            if (b != null) {
                // The field named m_dounut holds the ellipse2 object and is freed with size 50.
                Module1.delete((void*)b, 50ul);
                m_dounut = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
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

    public partial class ObjectSectorRef : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_sector_* m_sector;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectSectorRef(_ENCHART._t_obj_sector_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_sector = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != (System.Device.Location.GeoCoordinate)null) {
                m_vtx = null;
            }
            _ENCHART._t_obj_sector_* b = m_sector;
            if (b != null) {
                // Size 54 here is the sector size and is separate from the sector2 size of 58
                // below.
                Module1.delete((void*)b, 54ul);
                m_sector = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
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

    public partial class ObjectSector2Ref : ObjectInfoRef {
        private unsafe _ENCHART._t_obj_sector2_* m_sector;
        private System.Device.Location.GeoCoordinate m_vtx;

        public unsafe ObjectSector2Ref(_ENCHART._t_obj_sector2_* obj) : base((_ENCHART._t_obj_info_*)obj) {
            m_sector = obj;
        }

        private unsafe void ReleaseNative() {
            if (m_vtx != (System.Device.Location.GeoCoordinate)null) {
                m_vtx = null;
            }
            _ENCHART._t_obj_sector2_* b = m_sector;
            if (b != null) {
                // Set to null after delete so Dispose can be called twice.
                Module1.delete((void*)b, 58ul);
                m_sector = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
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

/*
 * Opaque 4-byte native C++ value type; enChartPresentation holds a pointer.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__ {
	int m_0;
}

/*
 * Opaque 28-byte native C++ value type; one int field is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeBlock28A {
	int m_0;
}

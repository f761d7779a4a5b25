/*
 * Opaque 40-byte native value type; UnsafeValueType asks for buffer-overrun checks.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock40 {
	long m_0;
}

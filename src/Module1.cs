/// <summary>
/// Declares an extern unmanaged routine taking a raw pointer and a 64-bit value, with no managed
/// body.
/// </summary>
internal class Module1 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);
}

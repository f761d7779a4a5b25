// Stand-in for System.Device.Location.GeoCoordinate, the vertex type of the Object*Ref wrappers.
// Mono ships no System.Device and no package serves it; the wrappers call none of its members.
namespace System.Device.Location
{
    public class GeoCoordinate
    {
    }
}

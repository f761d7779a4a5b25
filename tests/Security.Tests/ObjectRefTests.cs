/*
 * Checks that each object wrapper frees its native block on the first Dispose and never on the
 * second, by reading the static delete counter around each call. Every block comes from
 * AllocHGlobal with its struct's size, which Module1.delete releases with FreeHGlobal.
 */
using System.Runtime.InteropServices;
using _ENCHART;
using _ENCHART_PRESENTATION;
using Xunit;

public unsafe class ObjectRefTests
{
    [Fact]
    public void EachObjectFreesItsBlockOnFirstDisposeOnly()
    {
        var objects = new ObjectInfoRef[]
        {
            new ObjectPointRef((_t_obj_point_*)Marshal.AllocHGlobal(sizeof(_t_obj_point_))),
            new ObjectLineRef((_t_obj_line_*)Marshal.AllocHGlobal(sizeof(_t_obj_line_))),
            new ObjectEllipseRef((_t_obj_ellipse_*)Marshal.AllocHGlobal(sizeof(_t_obj_ellipse_))),
            new ObjectEllipse2Ref((_t_obj_ellipse2_*)Marshal.AllocHGlobal(sizeof(_t_obj_ellipse2_))),
            new ObjectSectorRef((_t_obj_sector_*)Marshal.AllocHGlobal(sizeof(_t_obj_sector_))),
            new ObjectSector2Ref((_t_obj_sector2_*)Marshal.AllocHGlobal(sizeof(_t_obj_sector2_))),
            new ObjectRectRef((_t_obj_rect_*)Marshal.AllocHGlobal(sizeof(_t_obj_rect_))),
            new ObjectPolyRef((_t_obj_poly_*)Marshal.AllocHGlobal(sizeof(_t_obj_poly_))),
            new ObjectImageRef((_t_obj_image_*)Marshal.AllocHGlobal(sizeof(_t_obj_image_))),
            new ObjectLpIpRef((_t_obj_lp_ip_*)Marshal.AllocHGlobal(sizeof(_t_obj_lp_ip_))),
            new ObjectRangeCircleRef((_t_obj_range_circle2_*)Marshal.AllocHGlobal(sizeof(_t_obj_range_circle2_))),
            new ObjectTextRef((_t_obj_text_*)Marshal.AllocHGlobal(sizeof(_t_obj_text_))),
        };
        foreach (var obj in objects)
        {
            // The counter is static and grows over the whole run, so each check is relative to the
            // value read just before.
            long before = _ENCHART_PRESENTATION.Module1.DeleteCount;
            obj.Dispose();
            Assert.Equal(before + 1, _ENCHART_PRESENTATION.Module1.DeleteCount);
            // The second dispose must leave the count unchanged: one block, one free.
            obj.Dispose();
            Assert.Equal(before + 1, _ENCHART_PRESENTATION.Module1.DeleteCount);
        }
    }
}

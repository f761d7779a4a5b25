/*
 * Drives a chart presentation from the console. It subscribes to normal and zoomed frames,
 * switches sub-brightness on and off for the area layer, the symbol layer and user layer 8, and
 * checks that user layer 3 is refused. It then wraps and disposes one native rect block and
 * disposes the chart.
 */
using System;
using System.Runtime.InteropServices;
using _ENCHART;
using _ENCHART_PRESENTATION;

unsafe class Program
{
    static void Main()
    {
        var clr = new enChartClr();
        var presentation = clr.Presentation();
        // The handler reads only the first byte because the frame buffer lasts only for the
        // callback. With sub-brightness on, the grey it prints is halved.
        presentation.OnRenderEvent += (data, width, height, stride) =>
            Console.WriteLine("frame {0}x{1}, stride {2}, first byte {3}", width, height, stride, Marshal.ReadByte(data));
        presentation.OnZoomRenderEvent += (data, width, height, stride) =>
            Console.WriteLine("zoom frame {0}x{1}, stride {2}, first byte {3}", width, height, stride, Marshal.ReadByte(data));

        Console.WriteLine("area layer sub-brightness on: {0}", presentation.GetAreaLayer().SetUseSubBrightness(1));
        Console.WriteLine("area layer sub-brightness off: {0}", presentation.GetAreaLayer().SetUseSubBrightness(0));
        Console.WriteLine("symbol layer sub-brightness on: {0}", presentation.GetSymbolLayer().SetUseSubBrightness(1));
        Console.WriteLine("symbol layer sub-brightness off: {0}", presentation.GetSymbolLayer().SetUseSubBrightness(0));
        var userLayer = presentation.GetLayerMgr().GetUserLayer(8);
        Console.WriteLine("user layer 8 sub-brightness on: {0}", userLayer.SetUseSubBrightness(1));
        Console.WriteLine("user layer 8 sub-brightness off: {0}", userLayer.SetUseSubBrightness(0));
        if (presentation.GetLayerMgr().GetUserLayer(3) == null)
            Console.WriteLine("user layer 3: refused (null)");

        // The block is not freed here after Dispose. Releasing it is left to the wrapper, and
        // ObjectRefTests checks this by counting deletes.
        var rect = new ObjectRectRef((_t_obj_rect_*)Marshal.AllocHGlobal(sizeof(_t_obj_rect_)));
        rect.Dispose();
        Console.WriteLine("rect object disposed");

        clr.Dispose();
        Console.WriteLine("presentation closed");
    }
}

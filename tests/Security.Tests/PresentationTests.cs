/*
 * Exercises the presentation wrapper. Its getters return the same objects, sub-brightness changes
 * the grey of the next frame, and zoom subscribers get the small frame. User layer ids are
 * bounded, and dispose clears the presentation and may be repeated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using _ENCHART_PRESENTATION;
using Xunit;

public class PresentationTests
{
    [Fact]
    public void GettersGiveTheSamePartOnEachCall()
    {
        using (var clr = new enChartClr())
        {
            var p = clr.Presentation();
            foreach (var get in new Func<object>[] { p.GetChart, p.GetLayerMgr, p.GetRenderOption, p.GetAreaLayer,
                p.GetOverlayLayer, p.GetOwnShipLayer, p.GetSymbolLayer, p.GetTopLayer, p.GetTrace })
            {
                Assert.NotNull(get());
                Assert.Same(get(), get());
            }
        }
    }

    [Fact]
    public void SubBrightnessHalvesTheGreyOfTheNextFrame()
    {
        using (var clr = new enChartClr())
        {
            var p = clr.Presentation();
            var frames = new List<(int Width, int Height, short Stride, byte[] Pixels)>();
            // The frame buffer is freed as soon as the callback returns, so the handler copies
            // stride times height bytes out: 2560 times 480 gives 1228800.
            RenderEvent onFrame = (data, width, height, stride) =>
            {
                var pixels = new byte[stride * height];
                Marshal.Copy(data, pixels, 0, pixels.Length);
                frames.Add((width, height, stride, pixels));
            };
            p.OnRenderEvent += onFrame;

            // On then off gives two frames, the first at half grey and the second at full grey.
            // With a full grey of 0xC0 that is 96, then 192.
            Assert.Equal(1, p.GetAreaLayer().SetUseSubBrightness(1));
            p.GetAreaLayer().SetUseSubBrightness(0);
            Assert.Equal(2, frames.Count);
            // Stride is width times four bytes per BGRA pixel: 640 times 4 gives 2560.
            Assert.Equal((640, 480, (short)2560), (frames[0].Width, frames[0].Height, frames[0].Stride));
            byte grey = Assert.Single(frames[1].Pixels.Distinct());
            Assert.NotEqual(0, grey);
            Assert.Equal(new[] { (byte)(grey / 2) }, frames[0].Pixels.Distinct());

            // After the handler is removed, a further redraw must add no frame.
            p.OnRenderEvent -= onFrame;
            p.GetAreaLayer().SetUseSubBrightness(1);
            Assert.Equal(2, frames.Count);
        }
    }

    [Fact]
    public void ZoomSubscribersGetTheZoomedFrame()
    {
        using (var clr = new enChartClr())
        {
            var sizes = new List<(int, int)>();
            clr.Presentation().OnZoomRenderEvent += (data, width, height, stride) => sizes.Add((width, height));
            // Subscribing and drawing go through two separate Presentation() calls, so this passes
            // only if both reach the same chart. One draw yields one 160 by 120 zoom frame.
            clr.Presentation().GetAreaLayer().SetUseSubBrightness(1);
            Assert.Equal((160, 120), Assert.Single(sizes));
        }
    }

    [Fact]
    public void UserLayersAreKeptForIds8To254AndDrawLikeTheSymbolLayer()
    {
        using (var clr = new enChartClr())
        {
            var p = clr.Presentation();
            // Ids 7 and 255 are refused with null. Id 8 is made once and then returned again.
            Assert.Null(p.GetLayerMgr().GetUserLayer(7));
            Assert.Null(p.GetLayerMgr().GetUserLayer(255));
            var layer = p.GetLayerMgr().GetUserLayer(8);
            Assert.NotNull(layer);
            Assert.Same(layer, p.GetLayerMgr().GetUserLayer(8));

            int frames = 0;
            p.OnRenderEvent += (data, width, height, stride) => frames++;
            // Each set call draws once, so the user layer and the symbol layer together give two
            // frames.
            Assert.Equal(1, layer.SetUseSubBrightness(1));
            Assert.Equal(1, p.GetSymbolLayer().SetUseSubBrightness(1));
            Assert.Equal(2, frames);
        }
    }

    [Fact]
    public void DisposeDropsThePresentationAndMayBeRepeated()
    {
        var clr = new enChartClr();
        var p = clr.Presentation();
        clr.Dispose();
        // After Dispose, Presentation() gives null. A second Dispose and disposing the earlier
        // presentation reference must not throw.
        Assert.Null(clr.Presentation());
        clr.Dispose();
        p.Dispose();
    }
}

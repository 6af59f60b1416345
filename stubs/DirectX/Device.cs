// Stand-in for Managed DirectX's Direct3D Device: no renderer, it only fills rectangles of the
// render target with GDI+.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class Device : IDisposable
    {
        Surface renderTarget;

        /// <summary>
        /// Ignores every argument and creates no Direct3D device, unlike Managed DirectX, which
        /// creates one on the given adapter.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow,
            CreateFlags behaviorFlags, params PresentParameters[] presentationParameters) { }

        public void SetRenderTarget(int renderTargetIndex, Surface renderTarget)
        {
            this.renderTarget = renderTarget;
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            Clear(flags, color, zdepth, stencil,
                new Rectangle[] { new Rectangle(Point.Empty, renderTarget.Bitmap.Size) });
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil, Rectangle[] rects)
        {
            using (Graphics graphics = Graphics.FromImage(renderTarget.Bitmap))
            using (SolidBrush brush = new SolidBrush(color))
                graphics.FillRectangles(brush, rects);
        }

        public void BeginScene() { }

        public void EndScene() { }

        public void Dispose()
        {
            renderTarget = null;
        }
    }
}

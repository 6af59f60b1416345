// Stand-in for Managed DirectX's Direct3D SwapChain: one GDI+ back buffer the size of the
// window's client area, drawn onto the window by Present.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class SwapChain : IDisposable
    {
        Control window;
        Surface backBuffer;

        public SwapChain(Device device, PresentParameters presentationParameters)
        {
            window = presentationParameters.DeviceWindow;
            backBuffer = new Surface(new Bitmap(Math.Max(1, window.ClientSize.Width),
                Math.Max(1, window.ClientSize.Height)));
        }

        public Surface GetBackBuffer(int backBuffer, BackBufferType type)
        {
            return this.backBuffer;
        }

        public void Present()
        {
            using (Graphics graphics = window.CreateGraphics())
                graphics.DrawImageUnscaled(backBuffer.Bitmap, 0, 0);
        }

        public void Dispose()
        {
            backBuffer.Bitmap.Dispose();
        }
    }
}

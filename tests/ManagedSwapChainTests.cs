/*
 * Checks that ManagedSwapChain rebuilds its chain from stored or newly given parameters and drops
 * it on release.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using VELLELIX;
using Xunit;

namespace Tests
{
    public class ManagedSwapChainTests
    {
        static PresentParameters Parameters(Control window)
        {
            PresentParameters param = new PresentParameters();
            param.Windowed = true;
            param.SwapEffect = SwapEffect.Discard;
            param.DeviceWindow = window;
            return param;
        }

        [Fact]
        public void ResetRebuildsFromStoredParametersAndReleaseFreesTheChain()
        {
            Panel first = new Panel();
            Panel second = new Panel();
            first.ClientSize = new Size(40, 30);
            PresentParameters param = Parameters(first);
            Device device = new Device(0, DeviceType.Hardware, first, CreateFlags.SoftwareVertexProcessing, param);
            ManagedSwapChain swapChain = new ManagedSwapChain(device, param);

            SwapChain old = swapChain.Chain;
            // The panel grows after the chain was built; Reset must read the new 80 by 70 client
            // size rather than keep 40 by 30.
            first.ClientSize = new Size(80, 70);
            swapChain.Reset(device);
            Assert.NotSame(old, swapChain.Chain);
            Assert.Equal(new Size(80, 70), swapChain.Chain.GetBackBuffer(0, BackBufferType.Mono).Bitmap.Size);

            // Passing new parameters switches the window, and the following plain Reset keeps
            // using them.
            swapChain.Reset(device, Parameters(second));
            Assert.Same(second, swapChain.renderWindow);
            swapChain.Reset(device);
            Assert.Same(second, swapChain.renderWindow);

            swapChain.Release();
            Assert.Null(swapChain.Chain);
        }
    }
}

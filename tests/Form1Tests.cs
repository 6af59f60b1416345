/*
 * Drives a shown Form1 end to end: adding animations, adding frames, rendering the selected frame
 * and closing.
 */
using System.Drawing;
using System.Linq;
using Animtion_Manager;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace Tests
{
    public class Form1Tests
    {
        [Fact]
        public void AddsAnimationsAndFramesRendersTheFrameAndStopsLoopingOnClose()
        {
            Form1 editor = new Form1();
            // Showing makes the buttons visible, which PerformClick needs before it raises Click.
            editor.Show();
            editor.UpdateEditor();
            Assert.False(editor.addFrameButton.Enabled);

            // The empty title is expected to add nothing, leaving only Walk and Run.
            foreach (string title in new[] { "Walk", "Run", "" })
            {
                editor.titleBox.Text = title;
                editor.addAnimationButton.PerformClick();
            }
            Assert.Equal(new[] { "Walk", "Run" }, editor.animationList.Items.Cast<object>().Select(i => i.ToString()));

            // UpdateEditor enables Add Frame now that Run is selected; while disabled,
            // PerformClick does nothing.
            editor.UpdateEditor();
            editor.addFrameButton.PerformClick();
            editor.addFrameButton.PerformClick();
            Assert.Equal(new[] { "Frame 1", "Frame 2" }, editor.frameList.Items.Cast<object>().Select(i => i.ToString()));

            Animation frame = (Animation)editor.frameGrid.SelectedObject;
            frame.frameRECT = new Rectangle(20, 30, 150, 200);
            editor.Render();
            Bitmap backBuffer = editor.swapChain.Chain.GetBackBuffer(0, BackBufferType.Mono).Bitmap;
            // The rectangle spans x 20 to 169 and y 30 to 229, so (100, 100) lies inside it and
            // (10, 100), left of it, stays white.
            Assert.Equal(Color.CornflowerBlue.ToArgb(), backBuffer.GetPixel(100, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), backBuffer.GetPixel(10, 100).ToArgb());

            editor.Close();
            Assert.False(editor.looping);
        }
    }
}

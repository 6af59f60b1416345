/*
 * Builds an editor that keeps named animations, each a MyList of Animation frames, lists the
 * selected animation's frames and binds the selected frame to a property grid, where it is edited
 * in place. Selection events chain together: adding an animation selects it, which refills the
 * frame list, and adding a frame selects it, which fills the grid. The device and a
 * ManagedSwapChain share one set of present parameters aimed at the render panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using VELLELIX;

namespace Animtion_Manager
{
    /// <summary>
    /// The editor window: animations and their frames on the left, the selected frame drawn
    /// through Direct3D on the right. Program drives it with UpdateEditor and Render.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Cleared on close, after which the swap chain and device are released, so no Render pass
        /// should follow once it reads false.
        /// </summary>
        public bool looping = true;

        internal TextBox titleBox = new TextBox();
        internal Button addAnimationButton = new Button();
        internal ListBox animationList = new ListBox();
        internal Button addFrameButton = new Button();
        internal ListBox frameList = new ListBox();
        internal PropertyGrid frameGrid = new PropertyGrid();
        internal GraphicsPanel renderPanel = new GraphicsPanel();
        internal Device device;
        internal ManagedSwapChain swapChain;
        /// <summary>
        /// Text last shown for the selected frame; UpdateEditor compares it with the frame's
        /// current ToString to spot edits made in the grid.
        /// </summary>
        string shownFrame;

        public Form1()
        {
            Text = "Animation Manager";
            ClientSize = new Size(900, 680);

            titleBox.SetBounds(10, 10, 140, 20);
            addAnimationButton.SetBounds(160, 8, 90, 24);
            addAnimationButton.Text = "Add Animation";
            animationList.SetBounds(10, 40, 240, 150);
            addFrameButton.SetBounds(10, 198, 90, 24);
            addFrameButton.Text = "Add Frame";
            frameList.SetBounds(10, 230, 240, 120);
            frameGrid.SetBounds(10, 360, 240, 310);
            frameGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            renderPanel.SetBounds(260, 10, 630, 660);
            renderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { titleBox, addAnimationButton, animationList,
                addFrameButton, frameList, frameGrid, renderPanel });

            // The same parameters go to the device and the swap chain, so the chain's back buffer
            // is sized from the render panel.
            PresentParameters presentParams = new PresentParameters();
            presentParams.Windowed = true;
            presentParams.SwapEffect = SwapEffect.Discard;
            presentParams.DeviceWindow = renderPanel;
            device = new Device(0, DeviceType.Hardware, renderPanel,
                CreateFlags.SoftwareVertexProcessing, presentParams);
            swapChain = new ManagedSwapChain(device, presentParams);

            addAnimationButton.Click += AddAnimation;
            addFrameButton.Click += AddFrame;
            animationList.SelectedIndexChanged += ShowFrames;
            frameList.SelectedIndexChanged += ShowFrame;
            // Resetting rebuilds the chain at the panel's current size; without it the back buffer
            // would keep its old size.
            renderPanel.Resize += ResizeRenderPanel;
            FormClosed += CloseEditor;
        }

        void AddAnimation(object sender, EventArgs e)
        {
            if (titleBox.Text == "")
                return;
            MyList<Animation> animation = new MyList<Animation>();
            animation.title = titleBox.Text;
            // Selecting the new entry runs ShowFrames, which empties the frame list and grid for
            // this still empty animation.
            animationList.SelectedIndex = animationList.Items.Add(animation);
        }

        void AddFrame(object sender, EventArgs e)
        {
            MyList<Animation> animation = (MyList<Animation>)animationList.SelectedItem;
            Animation frame = new Animation();
            animation.Add(frame);
            // Count is read after Add, so numbering starts at 1: the first frame gets 1, the
            // second 2.
            frame.count = animation.Count;
            frameList.SelectedIndex = frameList.Items.Add(frame);
        }

        void ShowFrames(object sender, EventArgs e)
        {
            frameList.Items.Clear();
            // The grid is emptied first so it does not keep a frame of the previously selected
            // animation.
            frameGrid.SelectedObject = null;
            // The list holds the frame objects themselves, so grid edits change the frames stored
            // in the animation.
            frameList.Items.AddRange(((MyList<Animation>)animationList.SelectedItem).ToArray());
        }

        void ShowFrame(object sender, EventArgs e)
        {
            frameGrid.SelectedObject = frameList.SelectedItem;
        }

        void ResizeRenderPanel(object sender, EventArgs e)
        {
            swapChain.Reset(device);
        }

        void CloseEditor(object sender, FormClosedEventArgs e)
        {
            looping = false;
            swapChain.Release();
            device.Dispose();
        }

        /// <summary>
        /// Once a pass: enables "Add Frame" while an animation is selected, and refreshes the
        /// selected frame's text when its count was changed in the grid.
        /// </summary>
        public void UpdateEditor()
        {
            addFrameButton.Enabled = animationList.SelectedItem != null;
            Animation frame = frameList.SelectedItem as Animation;
            if (frame != null && frame.ToString() != shownFrame)
            {
                // Putting the same object back at its index makes the list box redraw its text
                // from ToString; recording that text stops this from repeating every pass.
                frameList.Items[frameList.SelectedIndex] = frame;
                shownFrame = frame.ToString();
            }
        }

        /// <summary>
        /// Draws the selected frame's rectangles and points into the swap chain and presents it.
        /// </summary>
        public void Render()
        {
            // Set each pass because a resize replaces the chain and with it the back buffer.
            device.SetRenderTarget(0, swapChain.Chain.GetBackBuffer(0, BackBufferType.Mono));
            device.Clear(ClearFlags.Target, Color.White, 1.0f, 0);
            device.BeginScene();
            Animation frame = frameList.SelectedItem as Animation;
            if (frame != null)
            {
                // Later fills cover earlier ones, so the collision box and then the markers stay
                // visible over the frame rectangle.
                Fill(Color.CornflowerBlue, frame.frameRECT);
                Fill(Color.Red, frame.CollisionRECT);
                Fill(Color.Black, Marker(frame.anchor));
                Fill(Color.Orange, Marker(frame.Weapon));
                Fill(Color.Green, Marker(frame.ParticleEmitter));
            }
            device.EndScene();
            swapChain.Chain.Present();
        }

        void Fill(Color color, Rectangle rect)
        {
            // Clearing only the given rectangle fills it with a solid color without drawing any
            // geometry.
            device.Clear(ClearFlags.Target, color, 1.0f, 0, new Rectangle[] { rect });
        }

        static Rectangle Marker(Point point)
        {
            // A 7 by 7 square centred on the point: (50, 40) gives left 47 and top 37, covering 47
            // to 53 and 37 to 43.
            return new Rectangle(point.X - 3, point.Y - 3, 7, 7);
        }
    }
}

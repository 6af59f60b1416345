using VELLELIX;
using System.Drawing;

namespace Animtion_Manager
{
    /// <summary>
    /// One frame of an animation. All values are stored exactly as given, with no range checks.
    /// </summary>
    public class Animation
    {
        string Trigger;
        int Count;
        Point Anchor;
        Rectangle FrameRECT;
        Rectangle collisionRECT;
        Point weapon;
        Point particleEmitter;

        /// <summary>
        /// Leaves points and rectangles empty, count zero and trigger null.
        /// </summary>
        public Animation() { }

        public Animation(Point anchor, Rectangle frameRECT, Rectangle CollisionRECT,
            Point Weapon, Point ParticleEmitter, int count, string trigger)
        {
            Anchor = anchor;
            FrameRECT = frameRECT;
            collisionRECT = CollisionRECT;
            weapon = Weapon;
            particleEmitter = ParticleEmitter;

            Count = count;
            Trigger = trigger;
        }

        //Data to be used for the animation accessors and mutators
        #region Accessors and mutators

        //accessors/mutators for trigger, used for animations
        public string trigger
        {
            get { return Trigger; }
            set { Trigger = value; }
        }
        //accessors/mutators for count, used for animations
        public int count
        {
            get { return Count; }
            set { Count = value; }
        }
        //Data to be used for the animation accessors and mutators

        //accessors/mutators for anchor, used for animations
        public Point anchor
        {
            get { return Anchor; }
            set { Anchor = value; }
        }
        //accessors/mutators for frameRECT, used for animations
        public Rectangle frameRECT
        {
            // Rectangle and Point are value types, so to change one, assign a whole new value
            // through the property.
            get { return FrameRECT; }
            set { FrameRECT = value; }

        }
        //accessors/mutators for CollisionRECT, used for animations
        public Rectangle CollisionRECT
        {
            get { return collisionRECT; }
            set { collisionRECT = value; }

        }
        //accessors/mutators for weapon, used for animations
        public Point Weapon
        {
            get { return weapon; }
            set { weapon = value; }
        }
        //accessors/mutators for ParticleEmitter, used for animations
        public Point ParticleEmitter
        {
            get { return particleEmitter; }
            set { particleEmitter = value; }
        }
        #endregion

        /// <summary>
        /// Display text for list controls; count 3 shows as "Frame 3".
        /// </summary>
        public override string ToString()
        {
            return "Frame " + Count;
        }
    }
}

/*
 * Moves a bullet in a straight line and rebuilds it each Update as a Size-long segment pointing
 * along +Y, then rotated and moved to its position. Unlike the ship and asteroids, it never wraps.
 * It removes itself once its accumulated path exceeds half of PlayExtents.GetDistance() or when a
 * step leaves the play area.
 */
using DravoVia.Geometry;

namespace DravoVia
{
    public class AsteroidBullet : AsteroidObject
    {
        /// <summary>
        /// Path length so far; each step adds |Velocity| * delta. With speed 2 and delta 16, that
        /// adds 32 per frame.
        /// </summary>
        private float AmmountTavelled = 0;

        public AsteroidBullet(float rot, float accel, float drag, XcExtents ex, float size, Asteroids game, XcVector3 position, XcVector3 velocity)
            : base(rot, accel, drag, ex, size, game)
        {
            this.Position = position;
            this.Velocity = velocity;
        }

        public override void Update(bool FWD, bool LEFT, bool RIGHT, bool SPACE, int delta)
        {
            UpdatePosition(delta);
            XcLines lines = new XcLines();

            // The first point sits at the bullet's position, and asteroid hit tests read it.
            lines.Points.Add(new XcVector3(0, 0, 0));
            lines.Points.Add(new XcVector3(0, this.Size, 0));


            if (this.Rotation != 0)
            {
                XcMatrix matRot = XcMatrix.CreateRotationZ(Rotation * .01745329f);
                lines.TransformBy(matRot);
            }

            if (this.Position.Length > 0)
            {
                XcMatrix matTrans = XcMatrix.CreateTranslation(Position);
                lines.TransformBy(matTrans);
            }

            this.Shape = lines;
            // The range check runs after Shape is set, so the final frame still carries a current
            // segment.
            if (AmmountTavelled > PlayExtents.GetDistance() / 2)
            {
                this.Game.RemoveObject(this);
            }
        }

        public override void UpdatePosition(int delta)
        {
            XcVector3 newPosition = new XcVector3(this.Position.X + Velocity.X * delta, this.Position.Y + Velocity.Y * delta, 0);
            // Measured before any edge handling, so the step that leaves the area still counts
            // toward the range.
            AmmountTavelled += (this.Position - newPosition).Length;
            // Leaving by any edge removes the bullet instead of wrapping it.
            if (newPosition.X < PlayExtents.MinX)
            {
                Game.RemoveObject(this);
            }
            else if (newPosition.X > PlayExtents.MaxX)
            {
                Game.RemoveObject(this);
            }

            if (newPosition.Y < PlayExtents.MinY)
            {
                Game.RemoveObject(this);
            }
            else if (newPosition.Y > PlayExtents.MaxY)
            {
                Game.RemoveObject(this);
            }

            this.Position = newPosition;
        }
    }
}

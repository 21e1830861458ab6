/*
 * Drives the player ship from input flags. Releasing fire re-arms it, exactly one of left or right
 * turns the ship, and forward thrusts. The ship then moves with wrap-around. The hull is rebuilt
 * as segment pairs, with a flame added while thrusting, then rotated by the heading in degrees and
 * moved to the ship's position. The nose becomes the fire point before drag and firing are
 * applied. Finally Shape and the three world-space corner points that asteroid collision checks
 * read are published.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
    public class AsteroidShip : AsteroidObject
    {
        private XcVector3 firePoint;
        /// <summary>
        /// Gives one shot per press: cleared when a bullet is fired, set again only on a frame
        /// where fire is not held.
        /// </summary>
        private bool CanFire = true;
        /// <summary>
        /// Nose, left tail and right tail in world coordinates, refreshed at the end of every
        /// Update.
        /// </summary>
        public List<XcVector3> CornerPoints = new List<XcVector3>();

        public AsteroidShip(float rot, float accel, float drag, XcExtents ex, float size, Asteroids game)
            : base(rot, accel, drag, ex, size, game)
        {
            Position = ex.GetCenterPoint();
        }

        public override void Update(bool FWD, bool LEFT, bool RIGHT, bool SPACE, int delta)
        {
            if (!SPACE)
            {
                CanFire = true;
            }
            bool accel = FWD;

            // Exclusive or: holding both turn keys, or neither, leaves the heading unchanged.
            if ((LEFT || RIGHT) && !(LEFT && RIGHT))
            {
                this.Rotate(LEFT, delta);
            }
            if (accel)
            {
                this.Accelerate(delta);
            }

            UpdatePosition(delta);
            // Speed is sampled after moving but before drag, and drag is only applied when it is
            // above zero.
            float velox = Velocity.Length;

            XcLines lines = new XcLines();

            // Hull segments run nose to left tail, left tail to notch, notch to right tail, and
            // right tail to nose. Indices 0, 1 and 6 are the nose and the two tail tips.
            lines.Points.Add(new XcVector3(0, 0 + Size, 0));
            lines.Points.Add(new XcVector3(-Size, -Size, 0));
            lines.Points.Add(new XcVector3(-Size, -Size, 0));
            lines.Points.Add(new XcVector3(0, -Size / 2, 0));
            lines.Points.Add(new XcVector3(0, -Size / 2, 0));
            lines.Points.Add(new XcVector3(Size, -Size, 0));
            lines.Points.Add(new XcVector3(Size, -Size, 0));
            lines.Points.Add(new XcVector3(0, 0 + Size, 0));

            // Flame segments are appended after the hull, so hull indices 0, 1 and 6 stay fixed
            // for CornerPoints.
            if (accel)
            {
                lines.Points.Add(new XcVector3(-Size * .4f, -Size * .7f, 0));
                lines.Points.Add(new XcVector3(0, -Size * 1.2f, 0));
                lines.Points.Add(new XcVector3(0, -Size * 1.2f, 0));
                lines.Points.Add(new XcVector3(Size * .4f, -Size * .7f, 0));
            }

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

            // Set before Fire runs in the same Update, so a new bullet starts at this frame's
            // nose.
            firePoint = lines.Points[0];

            if (velox > 0)
            {
                ApplyDrag(delta);
            }

            if (SPACE && CanFire)
            {
                Fire();
            }


            this.Shape = lines;
            this.CornerPoints.Clear();
            this.CornerPoints.Add(lines.Points[0]);
            this.CornerPoints.Add(lines.Points[1]);
            this.CornerPoints.Add(lines.Points[6]);
        }

        /// <summary>
        /// At most three bullets may exist. Hitting that cap returns without clearing CanFire, so
        /// holding fire shoots again as soon as a bullet is gone. The bullet travels along the
        /// heading at Size/15 per delta unit and is Size/10 long; Size 15 gives speed 1 and length
        /// 1.5.
        /// </summary>
        public void Fire()
        {
            if (Game.CountObjects(typeof(AsteroidBullet)) >= 3)
            {
                return;
            }

            XcVector3 fireDirection = XcVector3.UnitY;
            XcMatrix matRot = XcMatrix.CreateRotationZ(Rotation * .01745329f);
            fireDirection = XcVector3.TransformVector(fireDirection, matRot);

            AsteroidBullet bullet = new AsteroidBullet(0, 0, 0, this.PlayExtents, Size / 10, this.Game, firePoint, fireDirection * (Size / 15));
            Game.AddObject(bullet);
            CanFire = false;
        }

        /// <summary>
        /// Thrust adds AccelFactor * delta along the heading, which is +Y rotated by Rotation
        /// degrees.
        /// </summary>
        public override void Accelerate(int delta)
        {
            XcVector3 direction = XcVector3.UnitY;
            XcMatrix matRot = XcMatrix.CreateRotationZ(Rotation * .01745329f);
            direction = XcVector3.TransformVector(direction, matRot);

            XcVector3 newVelocity = new XcVector3(Velocity.X + direction.X * AccelFactor * delta,
                Velocity.Y + direction.Y * AccelFactor * delta, 0);
            Velocity = newVelocity;
        }

        /// <summary>
        /// Removes the fraction DragFactor * delta of velocity. DragFactor 0.001 with delta 16
        /// keeps 98.4%. Direction is kept only while that product stays below 1.
        /// </summary>
        public override void ApplyDrag(int delta)
        {
            XcVector3 newVelocity = new XcVector3(Velocity.X - Velocity.X * DragFactor * delta,
                Velocity.Y - Velocity.Y * DragFactor * delta, 0);
            Velocity = newVelocity;
        }

        /// <summary>
        /// Left adds to Rotation and right subtracts, each by RotFactor * delta.
        /// </summary>
        public override void Rotate(bool left, int delta)
        {
            if (left)
            {
                Rotation += RotFactor * delta;

            }
            else
            {
                Rotation -= RotFactor * delta;
            }
        }
        /// <summary>
        /// Same wrap-around as asteroids: past an edge, the ship reappears exactly on the opposite
        /// edge.
        /// </summary>
        public override void UpdatePosition(int delta)
        {
            XcVector3 newPosition = new XcVector3(this.Position.X + Velocity.X * delta, this.Position.Y + Velocity.Y * delta, 0);
            if (newPosition.X < PlayExtents.MinX)
            {
                newPosition.X = PlayExtents.MaxX;
            }
            else if (newPosition.X > PlayExtents.MaxX)
            {
                newPosition.X = PlayExtents.MinX;
            }

            if (newPosition.Y < PlayExtents.MinY)
            {
                newPosition.Y = PlayExtents.MaxY;
            }
            else if (newPosition.Y > PlayExtents.MaxY)
            {
                newPosition.Y = PlayExtents.MinY;
            }

            this.Position = newPosition;
        }
    }
}

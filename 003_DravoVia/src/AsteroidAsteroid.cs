/*
 * Models one drifting asteroid. The constructor draws a random five-corner outline around the
 * origin once, then picks a random heading with a speed scaled to the play area and a spawn point
 * on one of four edges. Each Update moves the asteroid with wrap-around and advances its rotation.
 * It then clones the stored outline, rotates and translates the copy, and publishes it as Shape.
 * CheckCollisions and IsInPolygon read that Shape, so Update must run first in a frame for hits to
 * match what is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;

namespace DravoVia
{
    public class AsteroidAsteroid : AsteroidObject
    {
        /// <summary>
        /// One generator shared by every instance, so outlines, headings and spawn points all come
        /// from a single sequence.
        /// </summary>
        static Random rand = new Random();
        public int Order;
        /// <summary>
        /// Outline in local coordinates centred on the origin; it is only ever cloned, so per-frame
        /// transforms never accumulate on it.
        /// </summary>
        private XcLines firstAsteroid;
        private float minRadius;
        private float maxRadius;

        public AsteroidAsteroid(float rot, float accel, float drag, XcExtents ex, float size, Asteroids game, int order = 0)
            : base(rot, accel, drag, ex, size, game)
        {
            // Corner distances fall in [0.5*size, 1.5*size); for example, size 10 gives radii from
            // 5 up to 15.
            maxRadius = size * 1.5f;
            minRadius = size * 0.5f;
            // Must follow the two radius assignments, because the outline builder reads them.
            Rasterizeasteroid();
            // A random sign per axis plus magnitudes in [0,1) lets the heading point into any of
            // the four quadrants.
            int xd = (rand.NextDouble() > .5f ? 1 : -1);
            int yd = (rand.NextDouble() > .5f ? 1 : -1);
            XcVector3 dir = new XcVector3((float)rand.NextDouble() * xd, (float)rand.NextDouble() * yd, 0);
            dir.Normalize();
            // Speed is PlayExtents.GetDistance() / 5000 per unit of delta, whatever the heading.
            this.Velocity = dir * PlayExtents.GetDistance() / 5000;
            Order = order;

            // Next(0, 4) yields 0 to 3, choosing the left, top, right or bottom edge; offsets
            // along the edge are measured from 0.
            int oct = rand.Next(0, 4);
            if (oct == 0)
            {
                float yVal = (float)rand.NextDouble() * PlayExtents.LengthY;
                Position = new XcVector3(0, yVal, 0);
            }
            else if (oct == 1)
            {
                float xVal = (float)rand.NextDouble() * PlayExtents.LengthX;
                Position = new XcVector3(xVal, PlayExtents.MaxY, 0);
            }
            else if (oct == 2)
            {
                float yVal = (float)rand.NextDouble() * PlayExtents.LengthY;
                Position = new XcVector3(PlayExtents.MaxX, yVal, 0);
            }
            else if (oct == 3)
            {
                float xVal = (float)rand.NextDouble() * PlayExtents.LengthX;
                Position = new XcVector3(xVal, 0, 0);
            }
        }

        /// <summary>
        /// Starts from UnitZ x UnitX = +Y and rotates that direction 72 degrees (2π/5) per corner,
        /// so the first corner points straight up.
        /// </summary>
        private void Rasterizeasteroid()
        {
            XcLines retVal = new XcLines();
            XcPolyLine xcP1 = new XcPolyLine();
            XcVector3 normal = XcVector3.UnitZ;
            int cornerCount = 5;
            float radRot = (float)(Math.PI * 2 / cornerCount);
            XcMatrix matRot = XcMatrix.CreateFromAxisAngle(normal, radRot);
            XcVector3 zero = new XcVector3(0, 0, 0);
            XcVector3 dir = XcVector3.Cross(normal, XcVector3.UnitX);
            dir.Normalize();

            for (int i = 0; i < cornerCount; i++)
            {
                float rad = ((float)rand.NextDouble() * (maxRadius - minRadius)) + minRadius;
                XcVector3 vec = zero + dir * rad;
                xcP1.Points.Add(vec);
                dir = XcVector3.TransformPosition(dir, matRot);
            }

            // Turns the 5 corners into segment pairs: the loop adds 4 segments and the lines after
            // it add the closing one, giving 10 points.
            for (int i = 1; i < xcP1.Points.Count; i++)
            {
                retVal.Points.Add(xcP1.Points[i - 1]);
                retVal.Points.Add(xcP1.Points[i]);
            }
            retVal.Points.Add(xcP1.Points.Last());
            retVal.Points.Add(xcP1.Points.First());

            firstAsteroid = retVal;
        }

        public override void Update(bool FWD, bool LEFT, bool RIGHT, bool SPACE, int delta)
        {
            UpdatePosition(delta);
            Rotation += RotFactor * delta;

            XcLines lines = firstAsteroid.Clone();

            // Rotation is in degrees, converted to radians. It is applied before translation so
            // the asteroid spins about its own centre, not the play-area origin.
            if (this.Rotation != 0)
            {
                XcMatrix matRot = XcMatrix.CreateRotationZ(Rotation * .01745329f);
                lines.TransformBy(matRot);
            }

            // Skipped only at the exact origin, where the translation would change nothing.
            if (this.Position.Length > 0)
            {
                XcMatrix matTrans = XcMatrix.CreateTranslation(Position);
                lines.TransformBy(matTrans);
            }

            this.Shape = lines;
        }

        /// <summary>
        /// Crossing an edge snaps to the opposite edge and discards the overshoot. With MinX 0 and
        /// MaxX 800, X 795 plus a step of 10 gives 805, which becomes 0.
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

        /// <summary>
        /// A bullet hits when its first point, the bullet's position, lies inside. The ship hits
        /// when any of its three corner points does, which ends the game and stops further checks.
        /// </summary>
        public void CheckCollisions()
        {
            List<AsteroidObject> bullets = Game.GetObjects(typeof(AsteroidBullet));
            AsteroidShip ship = Game.GetObjects(typeof(AsteroidShip)).FirstOrDefault() as AsteroidShip;
            foreach (AsteroidObject bullet in bullets)
            {
                if (IsInPolygon(bullet.Shape.Points[0]))
                {
                    Game.DestroyAsteroid(this);
                    Game.RemoveObject(bullet);
                }
            }

            foreach (var item in ship.CornerPoints)
            {
                if (IsInPolygon(item))
                {
                    Game.GameOver();
                    return;
                }
            }
        }

        /// <summary>
        /// Even-odd ray cast: each edge that straddles the point's Y and crosses left of it flips
        /// the result. Shape holds segment pairs, so repeated points form zero-height edges that
        /// never straddle. Those add no crossings and never reach the division. The half-open &lt;
        /// / &gt;= test counts a vertex at exactly the test Y only once.
        /// </summary>
        public bool IsInPolygon(XcVector3 testPoint)
        {
            XcVector3[] poly = Shape.Points.ToArray();
            bool result = false;
            int j = poly.Count() - 1;
            for (int i = 0; i < poly.Count(); i++)
            {
                if ((poly[i].Y < testPoint.Y && poly[j].Y >= testPoint.Y) ||
                    (poly[j].Y < testPoint.Y && poly[i].Y >= testPoint.Y))
                    if (poly[i].X + (testPoint.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) * (poly[j].X - poly[i].X) < testPoint.X)
                        result = !result;

                j = i;
            }
            return result;
        }
    }
}

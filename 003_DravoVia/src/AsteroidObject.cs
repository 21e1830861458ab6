/*
 * Holds the state shared by every object in the game: motion factors, position, velocity, play
 * extents, rotation, size, outline and a back-reference to the game. It also declares empty
 * virtual per-tick hooks for subclasses to override; the game calls Update once per animation tick
 * with the key states and the milliseconds elapsed.
 */
using NLog;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Forms;
using DravoVia.Geometry;

namespace DravoVia
{
    public class AsteroidObject
    {
        public float RotFactor;
        public float AccelFactor;
        public float DragFactor;
        public XcVector3 Position;
        public XcVector3 Velocity;
        public XcExtents PlayExtents;
        public float Rotation = 0;
        public float Size;
        /// <summary>
        /// The outline drawn this tick; the game leaves out any object whose Shape is null when it
        /// builds the frame.
        /// </summary>
        public XcLines Shape;
        public Asteroids Game;

        public AsteroidObject(float rot, float accel, float drag, XcExtents ex, float size, Asteroids game)
        {
            this.RotFactor = rot;
            this.AccelFactor = accel;
            this.DragFactor = drag;
            this.PlayExtents = ex;
            this.Size = size;
            this.Game = game;
        }

        public virtual void Update(bool FWD, bool LEFT, bool RIGHT, bool SPACE, int delta)
        {
        }

        public virtual void UpdatePosition(int delta)
        {

        }

        public virtual void ApplyDrag(int delta)
        {

        }

        public virtual void Accelerate(int delta)
        {

        }

        public virtual void Rotate(bool left, int delta)
        {

        }
    }
}

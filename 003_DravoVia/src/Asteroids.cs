/*
 * Runs a vector Asteroids game and sends its outlines to the projector. OnStart takes the selected
 * calibration from the calibration tool and derives the play extents and text scale from its
 * points. It then builds stroke glyphs, seeds a ship and two asteroids, and starts two timers.
 * Timer t drives AnimateDrawings, which either lays out the current message as glyph strokes or
 * advances the simulation and merges every shape into drawings. Timer t2 projects drawings every
 * 50 ms. Objects join and leave through pending lists that are applied only at the start of a
 * simulation tick.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using System.Xml.Serialization;
using DravoVia;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.UI;
using Timer = System.Timers.Timer;

namespace DravoVia
{
    public class Asteroids : ToolBase
    {
        /// <summary>
        /// Queued by AddObject and RemoveObject and merged into objects at the start of the next
        /// simulation tick, so objects is never changed while it is being enumerated. Changing a
        /// List&lt;T&gt; inside its foreach throws InvalidOperationException.
        /// </summary>
        List<AsteroidObject> newObjects = new List<AsteroidObject>();
        List<AsteroidObject> delObjects = new List<AsteroidObject>();
        /// <summary>
        /// Selected calibration: its points set the play extents, and it is passed to every
        /// projection.
        /// </summary>
        Calibration Cal;
        /// <summary>
        /// Drives AnimateDrawings; it is created in the constructor but only started in OnStart.
        /// </summary>
        Timer t;
        /// <summary>
        /// Fires every 50 ms to send the latest drawings to the projector.
        /// </summary>
        Timer t2;
        /// <summary>
        /// Measures the milliseconds between simulation ticks.
        /// </summary>
        Stopwatch sw;
        /// <summary>
        /// Bounding extents of the calibration points; text height and the sizes of the ship and
        /// asteroids are all fractions of its GetDistance.
        /// </summary>
        XcExtents ex;
        /// <summary>
        /// Half the height of a glyph: glyphs span -1..1 times this value vertically and -0.5..0.5
        /// horizontally.
        /// </summary>
        float textHeight;
        /// <summary>
        /// Latest frame; AnimateDrawings writes it and T2_Elapsed reads it, each on timer threads.
        /// </summary>
        XcLines drawings;
        int score;
        /// <summary>
        /// Stroke glyph for each character; every character of message other than '\n' needs an
        /// entry, or the indexer in AnimateDrawings throws KeyNotFoundException.
        /// </summary>
        Dictionary<char, XcLines> OutlineCharacters = new Dictionary<char, XcLines>();
        List<AsteroidObject> objects = new List<AsteroidObject>();
        AsteroidWindow AsteroidWindow;
        /// <summary>
        /// Stopwatch reading in ms at the previous simulation tick.
        /// </summary>
        int prev_time;
        /// <summary>
        /// A non-empty value switches AnimateDrawings to text mode, so the simulation stops
        /// advancing while a message shows.
        /// </summary>
        string message = "";

        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so both handlers run off the
        /// UI thread.
        /// </summary>
        public Asteroids(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Free, eDocType.None, eTreeStyle.Asteroids, "", eCommandLocation.ToolsList, eCyteRelRequirements.None)
        {
            t = new Timer();
            t.Interval = 1;
            t.Elapsed += AnimateDrawings;
            t2 = new Timer();
            t2.Interval = 50;
            t2.Elapsed += T2_Elapsed;
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses are not returned. Objects still queued in
        /// newObjects or delObjects are counted as they stood at the last tick. The result is a new
        /// list, so callers may queue changes while iterating it.
        /// </summary>
        public List<AsteroidObject> GetObjects(Type t)
        {
            return (from o in objects
                    where t == o.GetType()
                    select o).ToList();
        }

        /// <summary>
        /// The message contains only letters and digits that have glyphs, and setting it halts the
        /// simulation.
        /// </summary>
        public void GameOver(){
            message = $"GAME OVER {score}";
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// Same exact-type rule as GetObjects.
        /// </summary>
        public int CountObjects(Type t)
        {
            return (from o in objects
                    where t == o.GetType()
                    select o).Count();
        }

        public void AddObject(AsteroidObject obj)
        {
            this.newObjects.Add(obj);
        }

        public void RemoveObject(AsteroidObject obj)
        {
            this.delObjects.Add(obj);
        }

        /// <summary>
        /// An Order 0 asteroid splits into two Order 1 asteroids of half the size (distance / 50
        /// rather than / 25) at its position and scores 10; any other order is removed for 1. The
        /// count below still sees the destroyed asteroid and none of the queued ones. For example,
        /// with one large asteroid left, splitting it queues two small ones, the count is 1, and a
        /// new large asteroid is queued as well.
        /// </summary>
        public void DestroyAsteroid(AsteroidAsteroid ast)
        {
            if (ast.Order == 0)
            {
                this.RemoveObject(ast);

                AsteroidAsteroid asteroid1 = new AsteroidAsteroid(0.05f, 0f, 0f, this.ex, this.ex.GetDistance() / 50, this, 1);
                AsteroidAsteroid asteroid2 = new AsteroidAsteroid(0.05f, 0f, 0f, this.ex, this.ex.GetDistance() / 50, this, 1);

                asteroid1.Position = ast.Position;
                asteroid2.Position = ast.Position;

                this.AddObject(asteroid1);
                this.AddObject(asteroid2);

                score += 10;
            }
            else
            {
                this.RemoveObject(ast);
                score++;
            }

            if (this.GetObjects(typeof(AsteroidAsteroid)).Count < 2)
            {
                AsteroidAsteroid asteroid1 = new AsteroidAsteroid(0.05f, 0f, 0f, this.ex, this.ex.GetDistance() / 25, this, 0);

                this.AddObject(asteroid1);
            }
        }

        /// <summary>
        /// True while forward, left or right is held; the fire key is not part of it.
        /// </summary>
        public bool Moving => Moving1 || Moving2 || Moving3;
        /// <summary>
        /// The four key checks map to the FWD, LEFT, RIGHT and SPACE arguments of
        /// AsteroidObject.Update, in that order.
        /// </summary>
        bool Moving1 => Keyboard.IsKeyDown(Key.W) || Keyboard.IsKeyDown(Key.Up);
        bool Moving2 => Keyboard.IsKeyDown(Key.A) || Keyboard.IsKeyDown(Key.Left);
        bool Moving3 => Keyboard.IsKeyDown(Key.D) || Keyboard.IsKeyDown(Key.Right);
        bool Moving4 => Keyboard.IsKeyDown(Key.Space);

        /// <summary>
        /// Busy flag: a 50 ms tick that arrives while a projection is still running returns at once
        /// and is dropped rather than queued.
        /// </summary>
        bool updatingLines;
        private void T2_Elapsed(object sender, EventArgs e)
        {
            if (updatingLines)
                return;

            updatingLines = true;

            ProjectorUtils.ProjectShape(this.drawings, message, 0, 0, true, this.Cal, 2);
            
            updatingLines = false;
        }

        /// <summary>
        /// Text mode rebuilds drawings from message and leaves every object untouched; game mode
        /// applies pending changes, updates every object, checks collisions and then merges the
        /// shapes.
        /// </summary>
        private void AnimateDrawings(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.message))
            {
                List<XcLines> text = new List<XcLines>();

                int line = 0;
                int col = 0;

                // Each glyph moves right by col * 1.5h and down by line * 4.5h from the extents'
                // centre. With h = 10, the third character of the second line sits at (30, -45)
                // from the centre. Glyphs are 1h wide and 2h tall, which leaves 0.5h between
                // characters and 2.5h between lines.
                foreach (char c in this.message)
                {
                    if (c == '\n')
                    {
                        line++;
                        col = 0;
                    }
                    else
                    {
                        XcMatrix m = XcMatrix.CreateTranslation((1.5f * this.textHeight) * col, -(4.5f * this.textHeight) * line, 0);
                        XcMatrix m2 = XcMatrix.CreateTranslation(this.ex.GetCenterPoint());

                        // Clone keeps the shared glyph in OutlineCharacters from being moved by
                        // the transform.
                        var l = this.OutlineCharacters[c].Clone();
                        l.TransformBy(m * m2);

                        text.Add(l);
                        col++;
                    }
                }

                // Each glyph lists its points in pairs, one pair per stroke, so appending whole
                // glyphs keeps the pairs in step.
                var text2 = new XcLines();

                foreach (var l in text)
                {
                    text2.Points.AddRange(l.Points);
                }

                this.drawings = text2;
            }
            else
            {
                // The step is the elapsed ms since the last tick, at least 1: two ticks in the
                // same millisecond give 0, which becomes 1.
                int newTime = (int)sw.ElapsedMilliseconds;
                var delta = (newTime - this.prev_time) / 1;
                delta = Math.Max(1, delta);
                this.prev_time = newTime;

                List<XcLines> lines = new List<XcLines>();

                // Pending additions and removals are applied before any Update. List.Remove drops
                // only the first match and does nothing for an object not in the list.
                this.objects.AddRange(newObjects);
                foreach (var o in this.delObjects)
                {
                    this.objects.Remove(o);
                }
                this.newObjects.Clear();
                this.delObjects.Clear();

                foreach (AsteroidObject o in this.objects)
                {
                    // Every object receives the same key states and delta for this tick.
                    o.Update(Moving1, Moving2, Moving3, Moving4, delta);

                    if (o.Shape != null)
                        lines.Add(o.Shape);
                }

                // Collisions run after every object has moved and iterate a copy. Asteroids
                // destroyed here are only queued, so they stay in objects until the next tick.
                foreach(AsteroidObject o in this.GetObjects(typeof(AsteroidAsteroid)))
                {
                    AsteroidAsteroid ast = o as AsteroidAsteroid;

                    ast.CheckCollisions();
                }

                XcLines lines2 = new XcLines();

                foreach (var l in lines)
                {
                    lines2.Points.AddRange(l.Points);
                }

                // When nothing has a shape, the previous frame stays in drawings instead of being
                // replaced by an empty line set.
                if (lines2.Points.Count > 0)
                    this.drawings = lines2;
            }
        }

        /// <summary>
        /// Resets all game state so the tool can start again after OnClose. The calibration must be
        /// read before the extents, the extents before textHeight, and textHeight before the
        /// glyphs, which scale by it; the timers start last, once the objects exist.
        /// </summary>
        protected override void OnStart()
        {
            this.score = 0;
            this.message = "";
            this.sw = new Stopwatch();
            this.objects.Clear();
            this.newObjects.Clear();
            this.delObjects.Clear();
            // Dictionary.Add throws on a duplicate key, so the map must be emptied before the
            // glyphs are rebuilt on a restart.
            this.OutlineCharacters.Clear();
            this.prev_time = 0;

            // Turned off for the game and turned back on in OnClose.
            this._mainVM.UseKeyBindings = false;

            // Needs a CalibrationTool registered under this name with a selected calibration; the
            // loop below dereferences the result.
            this.Cal = (_mainVM.Tools[nameof(CalibrationTool)] as CalibrationTool).SelectedCalibration;

            // Only X and Y are used; Z is fixed at 0.
            XcExtents ex = new XcExtents();
            foreach (var pt in this.Cal.CalibrationPoints)
            {
                XcVector3 v = new XcVector3(pt.X, pt.Y, 0);
                ex.AddPoint(v);
            }
            this.ex = ex;

            // One hundredth of the extents: a distance of 1000 gives h = 10, a ship of size 10,
            // large asteroids of 40 and small ones of 20.
            this.textHeight = this.ex.GetDistance() / 100;

            // Each glyph is centred on the origin and scaled by textHeight so it matches the
            // calibrated area.
            XcLines letterO = new XcLines();
            letterO.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterO.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterO.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterO.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterO.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterO.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterO.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterO.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            letterO.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterO.Points.Add(new XcVector3(0 * this.textHeight, 0 * this.textHeight, 0));

            //

            XcLines letterA = new XcLines();

            letterA.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterA.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterA.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterA.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterA.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterA.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterA.Points.Add(new XcVector3(-0.5f * this.textHeight, 0.2f * this.textHeight, 0));
            letterA.Points.Add(new XcVector3(0.5f * this.textHeight, 0.2f * this.textHeight, 0));

            //

            XcLines letterM = new XcLines();
            letterM.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterM.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterM.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterM.Points.Add(new XcVector3(0f, 0.2f * this.textHeight, 0));

            letterM.Points.Add(new XcVector3(0f, 0.2f * this.textHeight, 0));
            letterM.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterM.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterM.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            //

            XcLines letterE = new XcLines();
            letterE.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterE.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterE.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterE.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterE.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterE.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterE.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterE.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            //

            XcLines letterSpace = new XcLines();

            XcLines letterG = new XcLines();

            letterG.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterG.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterG.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            letterG.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterG.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterG.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterG.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterG.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            //

            XcLines letterV = new XcLines();
            letterV.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterV.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            letterV.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterV.Points.Add(new XcVector3(0f, -1 * this.textHeight, 0));

            letterV.Points.Add(new XcVector3(0f, -1 * this.textHeight, 0));
            letterV.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            letterV.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterV.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            ////

            XcLines letterR = new XcLines();
            letterR.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterR.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            letterR.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterR.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            letterR.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterR.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            letterR.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            letterR.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            letterR.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            letterR.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            ////

            XcLines digit0 = new XcLines();

            digit0.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit0.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit0.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit0.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit0.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit0.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit0.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit0.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit0.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit0.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            XcLines digit1 = new XcLines();
            digit1.Points.Add(new XcVector3(0f, 1 * this.textHeight, 0));
            digit1.Points.Add(new XcVector3(0f, -1 * this.textHeight, 0));

            XcLines digit2 = new XcLines();
            digit2.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit2.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit2.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit2.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit2.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit2.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit2.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit2.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit2.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit2.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            XcLines digit3 = new XcLines();
            digit3.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit3.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit3.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit3.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit3.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit3.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit3.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit3.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            XcLines digit4 = new XcLines();
            digit4.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit4.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit4.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit4.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit4.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit4.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            XcLines digit5 = new XcLines();
            digit5.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit5.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit5.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit5.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit5.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit5.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit5.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit5.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit5.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit5.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            XcLines digit6 = new XcLines();
            digit6.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit6.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit6.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit6.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit6.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit6.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit6.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit6.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            XcLines digit7 = new XcLines();
            digit7.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit7.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit7.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit7.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            XcLines digit8 = new XcLines();
            digit8.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit8.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit8.Points.Add(new XcVector3(-0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit8.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));

            digit8.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit8.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit8.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit8.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit8.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit8.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            XcLines digit9 = new XcLines();
            digit9.Points.Add(new XcVector3(0.5f * this.textHeight, -1 * this.textHeight, 0));
            digit9.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit9.Points.Add(new XcVector3(0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit9.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));

            digit9.Points.Add(new XcVector3(-0.5f * this.textHeight, 1 * this.textHeight, 0));
            digit9.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));

            digit9.Points.Add(new XcVector3(-0.5f * this.textHeight, 0 * this.textHeight, 0));
            digit9.Points.Add(new XcVector3(0.5f * this.textHeight, 0 * this.textHeight, 0));

            OutlineCharacters.Add('G', letterO);
            OutlineCharacters.Add('A', letterA);
            OutlineCharacters.Add('M', letterM);
            OutlineCharacters.Add('E', letterE);
            // The space glyph is empty: it adds no points but still advances col.
            OutlineCharacters.Add(' ', letterSpace);
            OutlineCharacters.Add('O', letterG);
            OutlineCharacters.Add('V', letterV);
            OutlineCharacters.Add('R', letterR);

            OutlineCharacters.Add('0', digit0);
            OutlineCharacters.Add('1', digit1);
            OutlineCharacters.Add('2', digit2);
            OutlineCharacters.Add('3', digit3);
            OutlineCharacters.Add('4', digit4);
            OutlineCharacters.Add('5', digit5);
            OutlineCharacters.Add('6', digit6);
            OutlineCharacters.Add('7', digit7);
            OutlineCharacters.Add('8', digit8);
            OutlineCharacters.Add('9', digit9);

            // These are added straight to objects rather than through AddObject because no timer
            // is running yet.
            AsteroidShip asteroidShip1 = new AsteroidShip(0.15f, 0.0005f, 0.002f, this.ex, this.ex.GetDistance() / 100, this);
            AsteroidAsteroid asteroid1 = new AsteroidAsteroid(0.05f, 0.00f, 0.0f, this.ex, this.ex.GetDistance() / 25, this, 0);
            AsteroidAsteroid asteroid2 = new AsteroidAsteroid(0.05f, 0.00f, 0.0f, this.ex, this.ex.GetDistance() / 25, this, 0);

            this.objects.Add(asteroidShip1);
            this.objects.Add(asteroid1);
            this.objects.Add(asteroid2);

            // The stopwatch starts before the timers, and prev_time is 0, so the first tick's
            // delta counts from here.
            this.sw.Start();
            t.Start();
            t2.Start();

            AsteroidWindow = new AsteroidWindow();
            AsteroidWindow.Show();
        }

        /// <summary>
        /// Reverses OnStart: closes the window, stops the timers and clock, and restores key
        /// bindings before stopping the projector.
        /// </summary>
        protected override void OnClose()
        {
            AsteroidWindow.Close();
            t.Stop();
            t2.Stop();
            sw.Stop();
            this.Cal = null;
            this._mainVM.UseKeyBindings = true;
            // Timer.Stop does not wait for an Elapsed handler that is already running, so a
            // projection may still be in progress during this pause.
            Thread.Sleep(100);
            ProjectorUtils.StopProjector("Asteroids");
        }

        /// <summary>
        /// Loads calibration.XML from the user's application data folder. It returns false when the
        /// file is missing or cannot be opened, and otherwise sets Cal to a new Calibration holding
        /// four of the file's properties.
        /// </summary>
        private bool ReadCalibration()
        {
            Cal = null;

            string dp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\calibration.XML";
            if (!File.Exists(dp))
                return false;

            FileStream fs;
            try
            {
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // writing.
                fs = new FileStream(dp, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch
            {
                return false;
            }

            XmlSerializer s = new XmlSerializer(typeof(Calibration));
            Calibration c = (Calibration)s.Deserialize(fs);

            fs.Close();
            fs.Dispose();

            Cal = new Calibration { CalibrationMatrix = c.CalibrationMatrix, LaserPoints = c.LaserPoints, CalibrationPoints = c.CalibrationPoints, FilePath = c.FilePath };
            return true;
        }
    }
}

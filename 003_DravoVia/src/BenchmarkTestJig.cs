/*
 * Runs a timed rendering benchmark. Starting the jig switches to an isometric view and runs a
 * fixed series of tests on a background task: wireframe boxes in orthographic and perspective
 * views, then shaded boxes, points, text and lines. For each test, GenerateGeometryForDimension
 * fills Layer.Geometry with a cube-shaped grid of items, taking Layer.LayerLock. RunTest then
 * keeps the view refreshing and rotating for ten seconds, sampling the graphics frame count and
 * the renderer's draw time into a BenchmarkMetrics. Results are grouped into MetricSets, and the
 * inherited Running flag is checked between groups so the sequence can stop early. When the task
 * returns, the jig clears the geometry, refreshes and calls End.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DravoVia
{
    /// <seealso cref="JigBase" />
    public class BenchmarkTestJig : JigBase
    {
        private Stopwatch _stopwatch;
        protected bool _perspectiveMode = false;

        /// <summary>
        /// Replaced with a new empty collection each time RunTheTests begins, so the property
        /// returns the instance from the latest run and is null before the first one.
        /// </summary>
        private ObservableCollection<BenchmarkMetrics> _metrics;
        /// <summary>
        /// Gets the sets of benchmark metrics, one per geometry kind.
        /// </summary>
        public ObservableCollection<MetricSet> MetricSets
        {
            get { return _metricSets; }
        }

        /// <summary>
        /// Created at the start of RunTheTests and appended from the background task as each group
        /// finishes; null until a run has started.
        /// </summary>
        private ObservableCollection<MetricSet> _metricSets;


        public ObservableCollection<BenchmarkMetrics> Metrics
        {
            get { return _metrics; }
        }

        private bool _success;
        /// <summary>
        /// False from construction and while tests run; set true once the background task returns,
        /// including when it returned early because Running went false.
        /// </summary>
        public bool Success
        {
            get { return _success; }
            private set { _success = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BenchmarkTestJig"/> class.
        /// </summary>
        /// <param name="mainVM">The main vm.</param>
        public BenchmarkTestJig(MainWindowViewModel mainVM) 
            : base(mainVM)
        {
            Success = false;
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public override void Start()
        {
            base.Start();

            // RunTests is async void, so Start returns at its first await while the tests carry on
            // in the background; callers cannot await completion and must watch Success or
            // MetricSets instead.
            RunTests();
        }

        public override void End()
        {
            base.End();

            // The null-conditional call lets End run when the stopwatch was never created or End
            // has already cleared it.
            _stopwatch?.Stop();
            _stopwatch = null;
        }

        private async void RunTests()
        {
            Success = false;

            _mainVM.ViewManager.ViewIsometric();

            ulong startFrame = _mainVM.Graphics.FrameCount;

            // RunTheTests runs on a thread-pool task, so the caller's thread stays free to render
            // the frames being measured while the test loops sleep and poll.
            await Task.Factory.StartNew(() => RunTheTests());

            Success = true;
            // Leaves the scene empty once measurement ends, so the benchmark grids do not remain
            // in the view.
            Layer.Geometry.Clear();
            _mainVM.Refresh();

            End();
        }

        /// <summary>
        /// Generates the geometry for the dimension.
        /// </summary>
        /// <param name="dimension">The dimension.</param>
        /// <param name="type">Type of the eBenchmarkGeometryType.</param>
        /// <returns>System.Int64.</returns>
        private long GenerateGeometryForDimension(int dimension, eBenchmarkGeometryType type)
        {
            // Measures the whole generation, including the dispatcher-side clear, and the elapsed
            // milliseconds are the return value.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The clear is marshalled synchronously to the UI thread under the layer lock, so the
            // old grid is gone before any new item is added from this background thread.
            _mainVM.UIDispatcher.Invoke(() => { lock (Layer.LayerLock) { Layer.Geometry.Clear(); } });

            _mainVM.ProgressIsIndeterminate = true;
            _mainVM.ProgressVisibility = System.Windows.Visibility.Visible;
    
            // Builds dimension cubed items. Each index is shifted by half the dimension to roughly
            // center the grid: for dimension 10, X runs 0..9 and the coordinate runs -5..4.
            for (int Z = 0; Z < dimension; ++Z)
            {
                if (Z > 0)
                {
                    _mainVM.Progress = 100.0f * ((float)dimension / (float)Z);
                }

                for (int Y = 0; Y < dimension; ++Y)
                {
                    for (int X = 0; X < dimension; ++X)
                    {
                        // The lock is taken per item rather than around the whole loop, so the
                        // renderer can take it between additions while a large grid is built.
                        lock (Layer.LayerLock)
                        {
                            switch (type)
                            {
                                case eBenchmarkGeometryType.Wireframe:
                                case eBenchmarkGeometryType.ShadedWithWireframe:
                                    {
                                        float dia = 0.5f;

                                        // The three dia arguments give each box a side of 0.5, so
                                        // neighbouring boxes at unit spacing leave a gap between
                                        // them.
                                        XcMesh mesh = Modeller.CreateBox(new XcVector3(X - (dia * dimension), Y - (dia * dimension), Z - (dia * dimension)), dia, dia, dia);
                                        mesh.DrawColor = XcColor.WhiteSmoke;
                                        // Both box kinds share this branch and differ only in
                                        // shading. Wireframe uses no lighting, while
                                        // ShadedWithWireframe uses smooth shading with edges
                                        // drawn.
                                        if (type == eBenchmarkGeometryType.Wireframe)
                                        {
                                            mesh.ShadingMode = eShadingMode.NoLighting;
                                        }
                                        else
                                            mesh.ShadingMode = eShadingMode.SmoothWithEdges;
                                        mesh.GetWingedEdgeData();

                                        Layer.Geometry.Add(mesh);
                                    }
                                    break;


                                case eBenchmarkGeometryType.Text:
                                    {
                                        float dia = 0.5f;
                                        XcText3d text = new XcText3d("");
                                        text.Text = "Hello";
                                        text.DrawColor = XcColor.Green;
                                        text.TextHeight = 0.25f;
                                        // Each label sits at its grid point. With right along +X
                                        // and down along -Z, the text stands in the X–Z plane.
                                        text.Position = new XcVector3(X - (dia * dimension), Y - (dia * dimension), Z - (dia * dimension));
                                        text.DirectionRight = XcVector3.UnitX;
                                        text.DirectionDown = -XcVector3.UnitZ;
                                        Layer.Geometry.Add(text);
                                    }
                                    break;
                                case eBenchmarkGeometryType.Lines:
                                    {
                                        float dia = 0.5f;
                                        XcVector3 p1 = new XcVector3(X - (dia * dimension), Y - (dia * dimension), Z - (dia * dimension));
                                        // The end point is the start point moved 0.5 along Z, so
                                        // every line is a short vertical segment of half a unit.
                                        XcVector3 p2 = new XcVector3(X - (dia * dimension), Y - (dia * dimension), Z - (dia * dimension)) + XcVector3.UnitZ * dia;
                                        XcLine line = new XcLine(p1, p2);
                                        // A line stays solid only when all three indices are odd.
                                        // For example, (1,3,5) is solid and (1,2,5) is dashed, so
                                        // dimension 10 gives 125 solid lines out of 1000.
                                        if (X % 2 == 0 || Y % 2 == 0 || Z % 2 == 0)
                                            line.IsDashed = true;
                                        line.DrawColor = XcColor.Black;
                                        line.LineWidthMultiplier = 1.0f;
                                        line.DashSize = 1;
                                        Layer.Geometry.Add(line);
                                    }
                                    break;
                                case eBenchmarkGeometryType.Points:
                                    {
                                        float dia = 0.5f;
                                        XcVector3 p1 = new XcVector3(X - (dia * dimension), Y - (dia * dimension), Z - (dia * dimension));
                                        XcPoint point = new XcPoint();
                                        point.Position = p1;
                                        point.DrawColor = XcColor.Yellow;
                                        // The size is given in screen units, so points keep the
                                        // same on-screen size as the camera zooms.
                                        point.ScreenRadius = 12.5f;
                                        Layer.Geometry.Add(point);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            _mainVM.ProgressIsIndeterminate = true;
            _mainVM.ProgressVisibility = System.Windows.Visibility.Collapsed;

            stopwatch.Stop();

            return stopwatch.ElapsedMilliseconds;
        }

        private BenchmarkMetrics RunTest(string name, int seconds , int dimension)
        {
            // After a stop, this returns a metrics object carrying only the name and the current
            // frame, so callers still receive one entry per test.
            if (!Running)
                return new BenchmarkMetrics(name, _mainVM.Graphics.FrameCount);

            Stopwatch stopwatch = new Stopwatch();
            int delayBetweenFrames = 1; // millisecond
            double dimensionCubed = Math.Pow(dimension, 3);

            List<int> renderTimes = new List<int>();

            // Fitting the view to the freshly generated grid keeps every item on screen, so each
            // test renders its full set.
            _mainVM.ViewManager.ZoomToFit();
            _mainVM.Refresh();

            Thread.Sleep(1);
            ulong startFrame = _mainVM.Graphics.FrameCount;
            BenchmarkMetrics benchmarkMetrics = new BenchmarkMetrics(name, startFrame);

            long timeLimit = seconds * 1000;

            long last = 0;
            ulong lastFrames = startFrame;
            List<int> frameRateSamples = new List<int>();
            stopwatch.Start();

            int SecondsNotRefreshed = 1;
            ulong lastFrameChange = startFrame;
            Stopwatch lastFrameChangeStopwatch = new Stopwatch();
            lastFrameChangeStopwatch.Start();
            // The loop ends after the given seconds (10 s is 10000 ms) or as soon as Running
            // becomes false, whichever comes first.
            while (stopwatch.ElapsedMilliseconds < timeLimit && Running)
            {
                if (lastFrameChange < _mainVM.Graphics.FrameCount)
                {
                    lastFrameChange = _mainVM.Graphics.FrameCount;
                    SecondsNotRefreshed = 1;
                }

                _mainVM.Refresh();

                Thread.Sleep(delayBetweenFrames);

                // A draw time is recorded only when the frame count moved past the value noted at
                // the top of this pass, so passes with no new frame add no sample.
                if (lastFrameChange != _mainVM.Graphics.FrameCount)
                {
                    renderTimes.Add(SceneRenderer.DrawTime.Milliseconds);
                }

                // The rotation step scales with the time the previous pass took: a 16 ms pass
                // gives 0.016. This keeps the spin rate roughly independent of how fast the loop
                // cycles.
                float interpolationFactor = 0.001f * lastFrameChangeStopwatch.ElapsedMilliseconds;
                _mainVM.ViewManager.RotateCamera(0.0f,0.0f, interpolationFactor);

                // Samples the frame rate about once per second. For example, 72 frames over a 1.2
                // s interval gives 60. A ten-second test yields roughly nine samples.
                if (stopwatch.ElapsedMilliseconds - last > 1000)
                {
                    double interval = (stopwatch.ElapsedMilliseconds - last) / 1000.0;
                    int framerate = (int)(((int)(_mainVM.Graphics.FrameCount - lastFrames)) / interval);
                    frameRateSamples.Add(framerate);
                    lastFrames = _mainVM.Graphics.FrameCount;
                    last = stopwatch.ElapsedMilliseconds;
                }

                SecondsNotRefreshed++;

                lastFrameChangeStopwatch.Restart();
            }

            stopwatch.Stop();

            // TotalFrames, read below for the average, is taken from the metrics object after
            // EndFrame is set and UpdateFrameCount runs.
            benchmarkMetrics.EndFrame = _mainVM.Graphics.FrameCount;
            benchmarkMetrics.UpdateFrameCount();
            benchmarkMetrics.TotalTimeMiliseconds = stopwatch.ElapsedMilliseconds;

            // Remove the lowest and highest entries to avoid skew in the result
            renderTimes.Sort();
            // Trimming needs at least three samples. For example, [3,4,4,5,20] becomes [4,4,5],
            // giving min 4, max 5 and average 4 after truncation. With fewer samples, the
            // render-time fields are not set here.
            if (renderTimes.Count > 2)
            {
                renderTimes.RemoveAt(0);
                renderTimes.RemoveAt(renderTimes.Count - 1);
                benchmarkMetrics.MinimumTimeToRender = renderTimes.Min();
                benchmarkMetrics.MaximumTimeToRender = renderTimes.Max();
                benchmarkMetrics.AverageTimeToRender = (int)renderTimes.Average();
            }

            int totalFramesOverAllTime = 0;
            // The average divides total frames by whole elapsed seconds, and the greater-than-1000
            // guard keeps that divisor at least 1. For example, 600 frames over 10040 ms gives 600
            // / 10 = 60. For runs of a second or less, it stays 0.
            if (stopwatch.ElapsedMilliseconds > 1000)
                totalFramesOverAllTime = (int)(benchmarkMetrics.TotalFrames / (ulong)(stopwatch.ElapsedMilliseconds / 1000));

            // Without any per-second sample, the minimum and maximum frame rates are not set here.
            if (frameRateSamples.Count > 0)
            {
                benchmarkMetrics.MaximumFramerate = frameRateSamples.Max();
                benchmarkMetrics.MinimumFramerate = frameRateSamples.Min();
            }

            benchmarkMetrics.AverageFramerate = totalFramesOverAllTime;


            return benchmarkMetrics;
        }

        private void RunTheTests()
        {
            // Each run starts with fresh collections rather than appending to the previous run's
            // results.
            _metrics = new ObservableCollection<BenchmarkMetrics>();
            _metricSets = new ObservableCollection<MetricSet>();

            eBenchmarkGeometryType geoType = eBenchmarkGeometryType.Wireframe;
            MetricSet metricSet0 = new MetricSet("Wireframe Ortho");
            // Each group runs two sizes. Here, dim 10 and 20 give 1000 and 8000 boxes, and the
            // label shows that count, such as "8000 Wireframes".
            for (int dim = 10; dim <= 20; dim += 10)
            {
                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet0.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Wireframes", 10, dim));
            }
            // This first group is added only if the jig is still running after its loop. Later
            // groups are added before their Running check, so they are kept even when some of
            // their tests returned placeholders.
            if (Running==false)
                return;
            MetricSets.Add(metricSet0);

            MetricSet metricSet05 = new MetricSet("Wireframe Perspective");
            for (int dim = 10; dim <= 20; dim += 10)
            {
                // Perspective is switched on only around each test in this group and back off
                // after it, so every later group renders with the orthographic camera.
                _mainVM.Scene.ActiveCamera.IsPerspective = true;

                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet05.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Wireframes", 10, dim));

                _mainVM.Scene.ActiveCamera.IsPerspective = false;
            }
            MetricSets.Add(metricSet05);

            if (Running == false)
                return;

            geoType = eBenchmarkGeometryType.ShadedWithWireframe;

            MetricSet metricSet1 = new MetricSet("Shaded");
            for (int dim = 10; dim <= 20; dim += 10)
            {
                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet1.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Cubes", 10, dim));
            }
            MetricSets.Add(metricSet1);

            if (Running == false)
                return;

            geoType = eBenchmarkGeometryType.Points;

            MetricSet metricSet2 = new MetricSet("Points");
            // Points step from 10 to 40, giving 1000 and 64000 points.
            for (int dim = 10; dim <= 40; dim += 30)
            {
                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet2.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Points", 10, dim));
            }
            MetricSets.Add(metricSet2);

            if (Running == false)
                return;

            geoType = eBenchmarkGeometryType.Text;

            // Text - a more complex geometry
            MetricSet metricSet3 = new MetricSet("Text");
            // Text and lines each step from 10 to 30, giving 1000 and 27000 items per set.
            for (int dim = 10; dim <= 30; dim += 20)
            {
                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet3.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Texts", 10, dim));
            }
            MetricSets.Add(metricSet3);

            if (Running == false)
                return;

            geoType = eBenchmarkGeometryType.Lines;

            MetricSet metricSet4 = new MetricSet("Lines");
            for (int dim = 10; dim <= 30; dim += 20)
            {
                long timeToGenerateGeometry = GenerateGeometryForDimension(dim, geoType);
                metricSet4.Metrics.Add(RunTest($"{(int)Math.Pow(dim, 3)} Lines", 10, dim));
            }
            MetricSets.Add(metricSet4);

            if (Running == false)
                return;
        }
    }
}

/*
 * Holds the frame counts, framerate and render-time statistics of one benchmark run, or an average
 * built from several runs. The first constructor starts a run at a given frame; EndFrame is then
 * set and UpdateFrameCount derives TotalFrames, while the other statistics are assigned from
 * outside. The second constructor combines a list of runs, and ToString formats the frame and
 * framerate figures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DravoVia
{
    /// <summary>
    ///   This will store the results of a framerate benchmark
    /// </summary>
    public class BenchmarkMetrics
    {
        private ulong _startFrame;
        private ulong _endFrame;
        private ulong _totalFrames;
        private ulong _framerate;
        private int _averageFramerate;
        private int _minimumFramerate;
        private int _maximumFramerate;
        private int _averageTimeToRender;
        private int _minimumTimeToRender;
        private int _maximumTimeToRender;
        private long _totalTimeMiliseconds;
        private string _description;


        /// <summary>
        /// The frame the benchmark started on.
        /// </summary>
        public ulong StartFrame { get { return _startFrame; } set { _startFrame = value; } }


        /// <summary>
        /// The frame the benchmark stopped on.
        /// </summary>
        public ulong EndFrame { get { return _endFrame; } set { _endFrame = value; } }


        /// <summary>
        /// How many frames processed.
        /// </summary>
        public ulong TotalFrames { get { return _totalFrames; } set { _totalFrames = value; } }


        /// <summary>
        /// The calculated framerate.
        /// </summary>
        public ulong Framerate { get { return _framerate; } }


        public int AverageFramerate { get { return _averageFramerate; } set { _averageFramerate = value; } }


        public int MinimumFramerate { get { return _minimumFramerate; } set { _minimumFramerate = value; } }


        public int MaximumFramerate { get { return _maximumFramerate; } set { _maximumFramerate = value; } }


        public int AverageTimeToRender { get { return _averageTimeToRender; } set { _averageTimeToRender = value; } }


        public int MinimumTimeToRender { get { return _minimumTimeToRender; } set { _minimumTimeToRender = value; } }


        public int MaximumTimeToRender { get { return _maximumTimeToRender; } set { _maximumTimeToRender = value; } }


        public long TotalTimeMiliseconds { get { return _totalTimeMiliseconds; } set { _totalTimeMiliseconds = value; } }


        public string Description { get { return _description; } set { _description = value; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BenchmarkMetrics(string description, ulong startFrameCount)
        {
            // Starting the minimum at int.MaxValue and the maximum at 0 lets the first value
            // compared with Math.Min or Math.Max replace them.
            MinimumFramerate = int.MaxValue;
            MaximumFramerate = 0;
            Description = description;
            StartFrame = startFrameCount;
        }


        /// <summary>
        /// Calculates an average BenchmarkMetrics object from a list.
        /// </summary>
        public BenchmarkMetrics(List<BenchmarkMetrics> metricsToAverage)
        {
            MinimumFramerate = int.MaxValue;
            MaximumFramerate = 0;
            MinimumTimeToRender = int.MaxValue;
            MaximumTimeToRender = 0;
            Description = "Average of benchmarks";
            // Totals are summed, and minimums and maximums are taken over all runs. Both averages
            // are means of the per-run averages, so each run counts equally whatever its frame
            // count.
            int count = metricsToAverage.Count;
            AverageTimeToRender = 0;
            AverageFramerate = 0;
            foreach (BenchmarkMetrics metric in metricsToAverage)
            {
                TotalFrames = TotalFrames + metric.TotalFrames;
                TotalTimeMiliseconds = TotalTimeMiliseconds + metric.TotalTimeMiliseconds;
                AverageTimeToRender = AverageTimeToRender + metric.AverageTimeToRender;
                MinimumTimeToRender = Math.Min(MinimumTimeToRender, metric.MinimumTimeToRender);
                MaximumTimeToRender = Math.Max(MaximumTimeToRender, metric.MaximumTimeToRender);
                AverageFramerate = AverageFramerate + metric.AverageFramerate;
                MinimumFramerate = Math.Min(MinimumFramerate, metric.MinimumFramerate);
                MaximumFramerate = Math.Max(MaximumFramerate, metric.MaximumFramerate);
            }
            // An empty list skips the division and leaves totals and averages at 0, minimums at
            // int.MaxValue and maximums at 0. Integer division truncates: per-run averages of 30
            // and 45 give 75 / 2 = 37.
            if(count > 0)
            {
                AverageTimeToRender = AverageTimeToRender / count;
                AverageFramerate = AverageFramerate / count;
            }
        }


        public void UpdateFrameCount()
        {
            // Requires EndFrame to be set and not below StartFrame; the count is the difference,
            // so frames 100 to 160 give 60.
            TotalFrames = EndFrame - StartFrame;
        }


        public override string ToString()
        {
            // Only the frame count and the three framerate figures are shown; render times and the
            // description are left out.
            return $"Frames: {TotalFrames}{Environment.NewLine}" +
                $"AvgFPS: {AverageFramerate}{Environment.NewLine}" +
                $"MinFPS: {MinimumFramerate}{Environment.NewLine}" +
                $"MaxFPS: {MaximumFramerate}";
        }
    }
}

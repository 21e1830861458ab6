/*
 * Runs a rendering benchmark as a tool: the constructor registers one BenchmarkTestJig, OnStart
 * saves the camera's perspective flag, resets the camera, disables the ribbon and starts that jig,
 * and OnClose undoes those changes. When the jig ends, OnJigEnd deactivates the tool. OnClose then
 * summarises the first and last metric of every set, shows a results window on success and records
 * usage.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace DravoVia
{
    public class BenchmarkTool : ToolBase
    {
        public BenchmarkTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.NONE, eDocType.ISD, eTreeStyle.BENCHMARK, nameof(Strings.Tool_Benchmarking), eCommandLocation.BenchmarkTool, eCyteRelRequirements.NONE)
        {
            var testJig = new BenchmarkTestJig(mainVM);
            AddJig(nameof(Strings.Tool_Benchmarking), testJig);
        }

        #region Metrics -------------------------------------------------------
        /// <summary>
        /// Camera projection captured in OnStart so OnClose can restore it after the benchmark.
        /// </summary>
        private bool m_is_perspective_enabled;

        public string GLRenderer => _mainVM.Graphics.GetRenderer();
        public string GLVersion => _mainVM.Graphics.GetVersion();
        #endregion

        #region Event Handling ------------------------------------------------
        protected override void OnStart()
        {
            m_is_perspective_enabled = _mainVM.Scene.ActiveCamera.IsPerspective;
            _mainVM.Scene.ActiveCamera.Reset();
            _mainVM.IsRibbonEnabled = false;

            GetJig(nameof(Strings.Tool_Benchmarking)).Start();
        }

        public override void OnJigEnd(JigBase jig)
        {
            IsActive = false;
        }

        /// <summary>
        /// This is the jig's own collection, so inserting the summary here changes the jig's
        /// results too.
        /// </summary>
        public ObservableCollection<MetricSet> MetricSets => (GetJig(nameof(Strings.Tool_Benchmarking)) as BenchmarkTestJig)!.MetricSets;

        protected override void OnClose()
        {
            _mainVM.Scene.ActiveCamera.IsPerspective = m_is_perspective_enabled;
            _mainVM.Scene.ActiveCamera.Reset();
            _mainVM.IsRibbonEnabled = true;

            List<BenchmarkMetrics> formats = new List<BenchmarkMetrics>();
            List<BenchmarkMetrics> animationStyles = new List<BenchmarkMetrics>();
            // Each set needs at least one metric, since First and Last throw on an empty sequence;
            // with one metric, both lists get the same entry.
            foreach (var metricSet in MetricSets)
            {
                formats.Add(metricSet.Metrics.First());
                animationStyles.Add(metricSet.Metrics.Last());
            }
            var formatSum = new BenchmarkMetrics(formats);
            formatSum.Description = nameof(Strings.Tool_Benchmarking_Format);

            var animationStyleSum = new BenchmarkMetrics(animationStyles);
            animationStyleSum.Description = nameof(Strings.Tool_Benchmarking_AnimationStyle);

            var alert = GetJig(nameof(Strings.Tool_Benchmarking)) as BenchmarkTestJig;
            if (alert!.Success)
            {
                var sum = new MetricSet("Summary");
                sum.Metrics.Add(formatSum);
                sum.Metrics.Add(animationStyleSum);
                // Index 0 puts the summary ahead of the per-run sets before the window, which is
                // given this tool, is shown.
                MetricSets.Insert(0, sum);

                var dialog = new BenchmarkResultsWindow(this);
                dialog.Owner = Application.Current.MainWindow;
                dialog.Show();
            }

            string recordValue = "No FPS Data";
            if (formatSum != null) recordValue = $"FPS = {formatSum.TotalFrames}";
            // Usage is recorded whether or not the benchmark succeeded.
            UsageReportUtils.AddRecord("Tool Benchmarking", recordValue);
        }
        #endregion
    }
}

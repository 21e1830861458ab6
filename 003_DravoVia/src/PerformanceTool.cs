/*
 * Benchmarks rendering. OnStart starts a stopwatch and runs Loop on a background task, which keeps
 * calling Refresh while the tool is active. About once a second, Loop takes the frame count since
 * start from Graphics.FrameCount and works out current, minimum, maximum and average frame rates.
 * It writes them to the scene's HUD through the dispatcher captured in the constructor. OnClose
 * stops and resets the counters, clears the HUD, and opens a metrics window with the document's
 * file name and the last statistics text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Numerics;
using System.Diagnostics;
using System.Windows.Threading;
using System.IO;
using Core = DravoVia.Core;
using Xce = DravoVia;
using UI = DravoVia.UI;
using Geom = DravoVia.Geometry;
using Laser = DravoVia.Laser;

namespace DravoVia
{
	public class PerformanceTool : ToolBase
	{
		/// <summary>
		/// Captured on the thread that builds the tool, so the background Loop can push HUD updates
		/// back to it.
		/// </summary>
		Dispatcher _dispatcher;
		private object _fpsLock = new object();
		private string _text = "";
		public PerformanceTool(MainWindowViewModel mainVM) :
			base(mainVM, Core.eLicenseTypes.Freestyle, Core.eDocType.Nest, Core.eTreeStyle.FlatTools, "", Core.eCommandLocation.None, Core.eCyteRelRequirements.NeedsCsvData)
		{
			_dispatcher = Dispatcher.CurrentDispatcher;
		}

		long _benchmarkFrames = 0;
		long _benchmarkPreviousFrames = 0;
		long _estimatedFrames = 0;
		long elapsedMS = 0;

		Stopwatch stopwatch = null;

		protected override void OnStart()
		{
			_text = "";
			stopwatch = new Stopwatch();
			stopwatch.Start();
			Scene();
			lock (_fpsLock)
			{
				Task.Factory.StartNew(() => Loop());
			}
		}

		void Scene()
		{

		}
		void SceneCleanup()
		{

		}

		protected override void OnClose()
		{
			// OnClose expects OnStart to have run; without it, stopwatch is null and this line
			// throws.
			stopwatch.Stop();
			stopwatch = null;
			SceneCleanup();
			_benchmarkFrames = 0;
			_benchmarkPreviousFrames = 0;
			_estimatedFrames = 0;
			elapsedMS = 0;
			_mainVM.Scene.HUDText = "";
            string filename = _mainVM.ActiveDoc?.Filename;
            // File.Exists returns false for a null path, so a missing document leaves filename
            // null and it concatenates as empty. Only an existing path is shortened to its file
            // name.
            if (File.Exists(filename))
            {
                filename = Path.GetFileName(filename);
            }
            UI.PerformanceMetricsWindow window = new UI.PerformanceMetricsWindow(filename + Environment.NewLine + Environment.NewLine + _text)
			{
				Owner = Application.Current.MainWindow
			};
			window.Show();
		}

		void Loop()
		{
			// min starts at long.MaxValue so the first sample always replaces it.
			long min = long.MaxValue, max = 0;
			long elapsedPrevious = 0;
			ulong startFrame = _mainVM.Graphics.FrameCount;

			while (IsActive)
			{
				_mainVM.Refresh();
				// The loop keeps refreshing without sleeping, and statistics are taken only once
				// at least 1000 ms have passed since the last sample.
				if (stopwatch.ElapsedMilliseconds - elapsedPrevious < 1000) continue;

				elapsedPrevious = stopwatch.ElapsedMilliseconds;
				_benchmarkFrames = (long)(_mainVM.Graphics.FrameCount - startFrame);

				// The frames rendered since the previous sample approximate the frame rate over
				// the last second or so.
				var fps = _benchmarkFrames - _benchmarkPreviousFrames;

				min = Math.Min(min, fps);
				max = Math.Max(max, fps);

				// Integer division truncates elapsed time to whole seconds. For example, 250
				// frames at 2500 ms give 250 / 2 = 125. Math.Max keeps the divisor at least 1.
				var estimatedFPS = _benchmarkFrames / Math.Max(1, elapsedPrevious / 1000);

				_benchmarkPreviousFrames = _benchmarkFrames;

				_text = "FPS: " + estimatedFPS + Environment.NewLine +
						"Min FPS: " + min + Environment.NewLine +
						"Max FPS: " + max + Environment.NewLine +
						"Total Frames: " + _benchmarkFrames + Environment.NewLine +
						"Total Time: " + TimeSpan.FromMilliseconds(elapsedPrevious);

				//update the UI using the Dispatcher
				_dispatcher.Invoke(() =>
				{
					var scene = _mainVM.Scene;
					string text;
					// Invoke blocks the background loop until the UI thread has set the HUD text.
					scene.HUDText = text = (fps + " FPS Estimated, " + _estimatedFrames + " Est Frms" + Environment.NewLine + _text);
					return text;
				});
			}
		}
	}

}

/*
 * Replays a crane load list in the active model by revealing one load step per timer tick. OnStart
 * sorts the file tree's entities into always-visible loadset items and ordered load steps, hides
 * the steps and forces level of detail LOD_0; OnClose removes that override and empties both
 * lists. Play, Pause and Stop drive a System.Timers.Timer whose Elapsed handler moves onto the
 * dispatcher captured in the constructor, shows the step at iModel, updates the crane model and
 * advances. PlaybackProgress exposes iModel on a 0 to 10000 scale, so the options bar can both
 * display and seek the position.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
	public class LoadlistPlaybackTool : ToolBase
	{
		public Command PlayCommand
		{
			get { return playCommand; }
			set { playCommand = value; }
		}

		public Command PauseCommand
		{
			get { return pauseCommand; }
			set { pauseCommand = value; }
		}

		public Command StopCommand
		{
			get { return stopCommand; }
			set { stopCommand = value; }
		}

		Command playCommand;
		Command pauseCommand;
		Command stopCommand;

		bool playing;
		/// <summary>
		/// Raises change notices for both IsPlaying and IsNotPlaying, so bindings to either
		/// property stay in step.
		/// </summary>
		public bool IsPlaying
		{
			get { return playing; }
			set 
			{
				playing = value; 
				FirePropertyChanged( nameof( IsPlaying ) ); 
				FirePropertyChanged( nameof( IsNotPlaying ) ); 
			}
		}

		public bool IsNotPlaying
		{
			get { return !playing; }
		}

		float frameDelay = 0.5f;
		public float FrameDelay
		{
			get { return frameDelay; }
			set 
			{
				frameDelay = value;
				// The timer interval is in milliseconds, so the default delay of 0.5 seconds
				// becomes 500.
				m_timer.Interval = frameDelay * 1000;
				FirePropertyChanged( nameof( FrameDelay ) );
			}
		}

		/// <summary>
		/// Index of the next load step to show; it equals loadSteps.Count once playback has reached
		/// the end.
		/// </summary>
		int iModel = 0;

		System.Timers.Timer m_timer = new System.Timers.Timer();

		List<XcEntity> loadSteps = new List<XcEntity>();

		List<XcEntity> structSteps = new List<XcEntity>();

		public int PlaybackProgress
		{
			get 
			{ 
				if ( loadSteps.Count == 0 )
					return 0;
				// Scaled to 0 to 10000 rather than a percentage; step 3 of 12 gives 3 / 12 * 10000
				// = 2500.
				return ( int ) Math.Round(  iModel / ( ( float ) loadSteps.Count ) * 10000, 0 ); 
			}
			
			set 
			{
				// Seeking reverses the scale, so 2500 with 12 steps sets iModel to 3. The direct
				// call to the tick handler then applies the new position only while playing.
				iModel = (int)Math.Round( ( value / 10000.0f ) * loadSteps.Count, 0 );

				m_timer_Elapsed( null, null );
			}
		}

		Dispatcher m_dispatcher;

		public LoadlistPlaybackTool( MainWindowViewModel mainVM ) : base( mainVM,
			eLicenseTypes.Bridge, eDocType.StructuralModel, eTreeStyle.FileTree, "Loadlist Playback", eCommandLocation.NewButton, eCyteRelRequirements.None )
		{
			if ( OptionsBar == null ) 
			{ 
				OptionsBar = new LoadlistPlaybackOptionsBar( this );
			}

			PlayCommand = Command.CreateNew( Play, "zRibbon_CraneLoadSimulation_Play.png" );
			PauseCommand = Command.CreateNew( Pause, "zRibbon_CraneLoadSimulation_Pause.png" );
			StopCommand = Command.CreateNew( Stop, "zRibbon_CraneLoadSimulation_Stop.png" );

			// Captured on the constructing thread so that timer ticks, which arrive on another
			// thread, can be marshalled back to it.
			m_dispatcher = Dispatcher.CurrentDispatcher;
		}

		protected override void OnStart()
		{
			XcDoc doc = _mainVM.ActiveDoc;

			playing = false;
			iModel = 0;

			// Loadset items go to structSteps and stay shown throughout playback; concrete
			// entities and piece-mark items become the ordered playback steps.
			foreach ( XcEntity item in doc.GetTree( eTreeStyle.FileTree ).GetFlatTreeItems( false ) )
			{
				if ( item.ImgSource == "zTreeView_Loadset.png" )
				{
					structSteps.Add( item );
				}
				else if ( XcUtils.IsConcreteEntity( item ) || item.ImgSource == "zRibbon_AssemblyWeldingScript_DefinePieceMark.png" )
				{
					loadSteps.Add( item );
				}
			}

			if ( loadSteps.Count == 0 )
			{
				_mainVM.DisplayMessage( "There are not loaded pieces in the model." );
				IsActive = false;
				return;
			}

			foreach ( XcEntity item in structSteps )
			{
				item.IsVisible = true; 
			}

			foreach ( XcEntity step in loadSteps )
			{
				if ( step.ImgSource != "zTreeView_Loadset.png" )
				{
					step.IsVisible = false;
				}
			}

			_mainVM.ViewManager.LevelOfDetailOverride = eLevelOfDetail.LOD_0;
			_mainVM.ViewManager.UseLevelOfDetailOverride = true;

			FrameDelay = 0.5f;

			playing = false;
			// Subscribed here and removed in OnClose, so repeated start and close cycles do not
			// stack handlers.
			m_timer.Elapsed += m_timer_Elapsed;
		}

		protected override void OnClose()
		{
			_mainVM.ViewManager.UseLevelOfDetailOverride = false;

			playing = false;

			m_timer.Stop();
			m_timer.Elapsed -= m_timer_Elapsed;
			loadSteps.Clear();
			structSteps.Clear();
		}

		private void m_timer_Elapsed( object sender, System.Timers.ElapsedEventArgs e )
		{
			// Stopping first keeps ticks from overlapping while a step is applied; the timer is
			// restarted at the end unless the last step was just shown.
			m_timer.Stop();
			if ( !m_dispatcher.CheckAccess() )
			{
				m_dispatcher.Invoke( () => m_timer_Elapsed( sender, e ) );
				return;
			}

			if ( !IsPlaying ) 
			{
				return;
			}

			if ( iModel == loadSteps.Count ) 
			{
				return;
			}

			// Multi-pick erection steps are not revealed. Instead, the crane model that owns the
			// step is moved to the step's transform.
			if ( loadSteps[ iModel ].ImgSource == "zTreeView_ErectMultiPickStep.png" )
			{
				XcEntity parent = loadSteps[ iModel ].Parent;
				if ( parent != null && parent.ImgSource == "zTreeView_CraneModel.png" )
				{
					parent.Transform = loadSteps[ iModel ].Transform;
					parent.Geometry.Transform = loadSteps[ iModel ].Transform;
				}
			}
			else
			{
				loadSteps[ iModel ].IsVisible = true;  
			}

			m_dispatcher?.Invoke( UpdateCraneModel );

			// Hiding every later step undoes steps left visible before a backward seek through
			// PlaybackProgress.
			for ( int i = ( iModel + 1 ); i < loadSteps.Count; i++ )
			{
				if ( loadSteps[ i ].IsVisible )
				{
					loadSteps[ i ].IsVisible = false;
				}

			}

			++iModel;

			_mainVM.Refresh();

			FirePropertyChanged( nameof( PlaybackProgress ) );

			if ( iModel == loadSteps.Count )
			{
				Pause();
				return;
			}

			m_timer.Start();
		}

		private void Stop()
		{
			m_timer.Stop();
			IsPlaying = false;

			iModel = 0;
			FirePropertyChanged( nameof(PlaybackProgress) );

			foreach ( XcEntity step in structSteps )
			{
				step.IsVisible = true;
			}

			foreach ( XcEntity step in loadSteps )
			{
				if ( step.ImgSource != "zTreeView_Loadset.png" )
				{
					step.IsVisible = false;
				}
			}
		}

		private void Pause()
		{
			m_timer.Stop();
			IsPlaying = false;
		}

		private void Play()
		{
			// At the end of the list, Stop resets iModel and visibility so that playback restarts
			// from the first step.
			if ( iModel == loadSteps.Count )
			{
				// reset before playing
				Stop();
				Play();

			}
			m_timer.Start();
			IsPlaying = true;
		}

		private void UpdateCraneModel()
		{
			// The erection manager changes the crane model while the geometry layer's lock is
			// held.
			lock ( _mainVM.GetGeometryLayer().LayerLock )
			{
				if ( iModel < loadSteps.Count )
				{
					_mainVM.ErectionManager.UpdateCraneModel( loadSteps[ iModel ] );
				}
			}
		}
	}
}

// Stand-in for the native 3D scene viewer control (an ActiveX renderer). It keeps the scene in
// memory, runs a frame loop on a Windows Forms timer and raises the control's events through its
// connection point; it draws nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// The scene viewer control: scene, tools, view flags, frame loop and events.
	/// </summary>
	[ComVisible(true), Guid("747BC773-BBAF-483D-B6D1-8770B322265F"), ClassInterface(ClassInterfaceType.None)]
	public class SceneViewerControlClass : ISceneViewerControl, SceneViewerControl, IConnectionPointContainer, IConnectionPoint
	{
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
		private const int ERROR_FILE_NOT_FOUND = 2;

		private Dictionary<int, ISceneViewerControlEvents> _sinks = new Dictionary<int, ISceneViewerControlEvents>();
		private int _nextCookie = 1;
		private Control _window;

		private SceneClass _scene;
		private MapClass _activeMap;
		private ToolCollectionClass _tools;
		private ToolBase _currentTool;

		private System.Windows.Forms.Timer _timer;
		private Stopwatch _clock = new Stopwatch();
		private bool _paused, _inFrame;
		private float _forcedTime = -1;
		private List<MovieRecorderClass> _recorders = new List<MovieRecorderClass>();

		private string _basePath, _packagePath;
		private ZipArchive _package;
		private List<LayerClass> _loadItems, _pendingItems;
		private int _loadedCount;

		/// <summary>
		/// A control with its six tools and no scene.
		/// </summary>
		public SceneViewerControlClass()
		{
			_tools = new ToolCollectionClass(this);
			FarClipDistance = 50000;
			PriorityMultiplier = 1;
		}

		#region Scene

		/// <summary>The scene; null until Initialize or a load.</summary>
		public Scene Scene
		{
			get { return _scene; }
		}

		/// <summary>Starts a new, empty scene.</summary>
		public void Initialize()
		{
			SetScene(new SceneClass(this, Guid.Empty, ""), null, null);
		}

		/// <summary>
		/// Shows the scene of the XML; Location is the folder its sources are relative to, or the
		/// scene package (a zip) that holds them. The sources load in the following frames. An
		/// XML that is not a scene is logged (Mono's COM interop passes on no error text) and fails.
		/// </summary>
		public void LoadScene(string Location, string xml)
		{
			SceneClass scene;
			try
			{
				scene = SceneClass.FromXml(this, xml);
			}
			catch (Exception ex)
			{
				LogMessage("LoadScene: " + ex.Message);
				throw;
			}
			SetScene(scene, Location ?? "", File.Exists(Location) ? Location : null);
		}

		/// <summary>Shows a 3D model file as a scene of one map.</summary>
		public void LoadModel(string filename)
		{
			SetScene(SceneClass.FromModel(this, filename), Path.GetDirectoryName(Path.GetFullPath(filename)), null);
		}

		/// <summary>Drops the scene.</summary>
		public void CloseScene()
		{
			SetScene(null, null, null);
		}

		/// <summary>Releases the scene package file (so that it can be replaced).</summary>
		public void ClosePackage()
		{
			if (_package != null)
			{
				_package.Dispose();
				_package = null;
			}
		}

		/// <summary>Opens the scene package file again.</summary>
		public void OpenPackage()
		{
			if (_packagePath != null && _package == null)
				_package = new ZipArchive(File.OpenRead(_packagePath), ZipArchiveMode.Read);
		}

		/// <summary>
		/// Shows a scene; with a base path its layers' sources load in the next frames.
		/// </summary>
		private void SetScene(SceneClass scene, string basePath, string packagePath)
		{
			ClosePackage();
			_scene = scene;
			_basePath = basePath;
			_packagePath = packagePath;
			OpenPackage();
			_activeMap = scene != null && scene.MapList.Count > 0 ? scene.MapList[0] : null;
			_loadItems = null;
			_pendingItems = basePath != null ? scene.AllLayers() : null;
			UpdateFrameLoop();
		}

		/// <summary>
		/// Loads a layer's source again in the next frames (the features of its data source).
		/// </summary>
		internal void Reload(LayerClass layer)
		{
			if (_pendingItems == null)
				_pendingItems = new List<LayerClass>();
			if (!_pendingItems.Contains(layer))
				_pendingItems.Add(layer);
		}

		/// <summary>
		/// One step of the load per frame: LoadStarted, then LoadingItem, ResourceLoadFailed when
		/// the item's source is missing and LoadedItem for each item, then LoadFinished.
		/// </summary>
		private void LoadStep()
		{
			if (_packagePath != null && _package == null)
				return;
			if (_loadItems == null)
			{
				if (_pendingItems == null)
					return;
				_loadItems = _pendingItems;
				_pendingItems = null;
				_loadedCount = 0;
				uint count = (uint)_loadItems.Count;
				Raise(s => s.LoadStarted(count));
			}
			else if (_loadedCount < _loadItems.Count)
			{
				LayerClass layer = _loadItems[_loadedCount++];
				uint loaded = (uint)_loadedCount;
				Raise(s => s.LoadingItem(layer.Name));
				if (!SourceExists(layer.Source))
					Raise(s => s.ResourceLoadFailed(layer.Source, ERROR_FILE_NOT_FOUND));
				Raise(s => s.LoadedItem(layer.Name, loaded));
			}
			else
			{
				_loadItems = null;
				Raise(s => s.LoadFinished());
			}
		}

		/// <summary>
		/// Whether a layer's source is there: an entry of the open package, or a file or folder
		/// beside the scene (a rooted path stands for itself). A layer without source needs nothing.
		/// </summary>
		private bool SourceExists(string source)
		{
			if (string.IsNullOrEmpty(source))
				return true;
			string path = source.Replace('\\', Path.DirectorySeparatorChar);
			if (_package != null && !Path.IsPathRooted(path))
				return _package.GetEntry(source.Replace('\\', '/')) != null;
			path = Path.Combine(_basePath, path);
			return File.Exists(path) || Directory.Exists(path);
		}

		#endregion

		#region Tools and camera

		/// <summary>Navigate, Fly, Walk, Zoom, Pick and Link, in this order.</summary>
		public IToolCollection Tools
		{
			get { return _tools; }
		}

		/// <summary>The tool that gets the window's input; activated when set.</summary>
		public ITool CurrentTool
		{
			get { return _currentTool; }
			set
			{
				if (_currentTool != null)
					_currentTool.Deactivate();
				_currentTool = (ToolBase)value;
				if (_currentTool != null)
					_currentTool.Activate(_scene);
			}
		}

		/// <summary>The map that map-wide commands and the pick tools act on.</summary>
		public Map ActiveMap
		{
			get { return _activeMap; }
			set
			{
				if (value != _activeMap)
				{
					_activeMap = (MapClass)value;
					Raise(s => s.ActiveMapChanged());
				}
			}
		}

		/// <summary>Moves the camera to the view of the whole scene.</summary>
		public void ZoomFullExtent()
		{
			if (_scene != null)
				_scene.FlyToExtent(Extent.World, 0);
		}

		internal SceneClass SceneObject
		{
			get { return _scene; }
		}

		internal MapClass ActiveMapObject
		{
			get { return _activeMap; }
		}

		/// <summary>
		/// The size of the window the control is shown in: the Windows Forms control its events
		/// go to (the stand-in has no window of its own); empty when there is none.
		/// </summary>
		internal Size WindowSize
		{
			get { return _window != null ? _window.ClientSize : Size.Empty; }
		}

		#endregion

		#region View flags

		/// <summary>Shows the statistics.</summary>
		public bool ShowDebugInfo { get; set; }

		/// <summary>Shows the compass.</summary>
		public bool ShowCompass { get; set; }

		/// <summary>Shows height and speed.</summary>
		public bool ShowLocationInfo { get; set; }

		/// <summary>Keeps the camera above the ground.</summary>
		public bool SolidGround { get; set; }

		/// <summary>Renders nothing (the stand-in never does).</summary>
		public bool UseNullRenderer { get; set; }

		/// <summary>Draws the scene as wireframe.</summary>
		public bool Wireframe { get; set; }

		/// <summary>The view distance.</summary>
		public double FarClipDistance { get; set; }

		/// <summary>How strongly nearby items are loaded first.</summary>
		public float PriorityMultiplier { get; set; }

		/// <summary>Writes a message to the control's log (standard error).</summary>
		public void LogMessage(string message)
		{
			Console.Error.WriteLine(message);
		}

		#endregion

		#region Frame loop

		/// <summary>Stops the frames.</summary>
		public void PauseRendering()
		{
			_paused = true;
			UpdateFrameLoop();
		}

		/// <summary>Starts the frames again.</summary>
		public void ResumeRendering()
		{
			_paused = false;
			UpdateFrameLoop();
		}

		/// <summary>True between PauseRendering and ResumeRendering.</summary>
		public bool RenderingPaused
		{
			get { return _paused; }
		}

		/// <summary>Renders one frame at once, elapsedTime seconds after the last.</summary>
		public void RenderOneFrame(float elapsedTime)
		{
			Frame(elapsedTime);
		}

		/// <summary>
		/// The time the next frame takes as passed since the last one, instead of the time measured.
		/// Set from a BeforeFrame handler, it holds for the rest of that frame.
		/// </summary>
		public void ForceTimeSinceLastFrame(float timeSinceLastFrame)
		{
			_forcedTime = timeSinceLastFrame;
		}

		internal void AddRecorder(MovieRecorderClass recorder)
		{
			_recorders.Add(recorder);
		}

		internal void RemoveRecorder(MovieRecorderClass recorder)
		{
			_recorders.Remove(recorder);
		}

		/// <summary>
		/// Frames run while there is a scene and rendering is not paused.
		/// </summary>
		private void UpdateFrameLoop()
		{
			bool run = _scene != null && !_paused;
			if (run && _timer == null)
			{
				_timer = new System.Windows.Forms.Timer();
				_timer.Interval = 40;
				_timer.Tick += new EventHandler(Timer_Tick);
			}
			if (_timer != null && run != _timer.Enabled)
			{
				_timer.Enabled = run;
				_clock.Restart();
			}
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			// A handler that shows a modal window holds the frame up, as it holds the native loop.
			if (!_inFrame)
			{
				float elapsed = (float)_clock.Elapsed.TotalSeconds;
				_clock.Restart();
				Frame(elapsed);
			}
		}

		private void Frame(float elapsed)
		{
			_inFrame = true;
			try
			{
				float time = _forcedTime >= 0 ? _forcedTime : elapsed;
				Raise(s => s.BeforeFrame(time));
				if (_forcedTime >= 0)
				{
					time = _forcedTime;
					_forcedTime = -1;
				}
				if (_scene != null)
				{
					LoadStep();
					_scene.Step(time);
				}
				if (_currentTool != null)
					_currentTool.ProcessFrame(time);
				foreach (MovieRecorderClass recorder in _recorders.ToArray())
					recorder.WriteFrame(time);
				Raise(s => s.AfterFrame(time));
			}
			finally
			{
				_inFrame = false;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Calls every connected sink. A sink's failure is logged and does not stop the control,
		/// as a native control ignores the result of an event call.
		/// </summary>
		internal void Raise(Action<ISceneViewerControlEvents> call)
		{
			foreach (ISceneViewerControlEvents sink in new List<ISceneViewerControlEvents>(_sinks.Values))
			{
				try
				{
					call(sink);
				}
				catch (Exception ex)
				{
					LogMessage("Event handler failed: " + ex);
				}
			}
		}

		/// <summary>Not used by the callers.</summary>
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		/// <summary>The connection point of ISceneViewerControlEvents (the control itself).</summary>
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(ISceneViewerControlEvents).GUID)
				throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
			ppCP = this;
		}

		/// <summary>The IID of ISceneViewerControlEvents.</summary>
		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(ISceneViewerControlEvents).GUID;
		}

		/// <summary>The control.</summary>
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		/// <summary>
		/// Connects a sink of ISceneViewerControlEvents. The first sink that reports to a Windows
		/// Forms control gives the window whose size the control takes as its own, and whose end
		/// ends the scene (and its frames), as a native control ends with its window.
		/// </summary>
		public void Advise(object pUnkSink, out int pdwCookie)
		{
			ISceneViewerControlEvents sink = pUnkSink as ISceneViewerControlEvents;
			if (sink == null)
				throw new COMException("The sink does not implement ISceneViewerControlEvents.", CONNECT_E_CANNOTCONNECT);
			pdwCookie = _nextCookie++;
			_sinks.Add(pdwCookie, sink);
			if (_window == null)
			{
				foreach (FieldInfo field in pUnkSink.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (typeof(Control).IsAssignableFrom(field.FieldType))
						_window = (Control)field.GetValue(pUnkSink);
				}
				if (_window != null)
					_window.Disposed += delegate { CloseScene(); };
			}
		}

		/// <summary>Disconnects a sink.</summary>
		public void Unadvise(int dwCookie)
		{
			if (!_sinks.Remove(dwCookie))
				throw new COMException("No such connection.", CONNECT_E_NOCONNECTION);
		}

		/// <summary>Not used by the callers.</summary>
		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}

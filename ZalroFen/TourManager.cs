/*
 * Records, plays back and exports camera tours on a scene viewer control. Recording saves camera
 * position, direction and focus point as bookmarks. Playback and movie export move PlayedTime
 * forward and fly the camera to the tour's bookmark for that time. All three modes are driven by
 * the control's BeforeFrame event, which StartListening subscribes to and Stop removes. A mutex
 * guards the state that handler shares with Stop and AppendCurrentFrame, and events report changes
 * to status, time, tour and recorded frames.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalroFenViewer;
using ZalroFen.Shared;

namespace ZalroFen {
  using AxZalroFenViewer;
  public class TourManager : IDisposable {

    private AxSceneViewerControl _sceneControl;
    private SceneFile _sceneFile;
    private SceneFileTour _tour;
    private PlayStatus _status;

    /// <summary>
    /// The minimum gap between recorded bookmarks, and the time gathered since the last bookmark
    /// was added.
    /// </summary>
    private float _minFrameTime, _timeSinceLastFrame;
    private double _playedTime, _tourLength;
    private IMovieRecorder _movieRecorder;
    /// <summary>
    /// A Mutex can be acquired again by the thread that holds it, so Stop can take it while the
    /// BeforeFrame handler already owns it.
    /// </summary>
    private Mutex _mutex;

    public TourManager(SceneFile sceneFile, AxSceneViewerControl sceneControl) {
      _sceneFile = sceneFile;
      _sceneControl = sceneControl;
      _status = PlayStatus.Stopped;
      _tour = null;
      _playedTime = 0;
      // 0.2 seconds, so recording adds at most about five bookmarks per second.
      _minFrameTime = 1f / 5;
      _mutex = new Mutex();
    }

    /// <summary>
    /// Setting CurrentTour stops any activity and resets the time. It also marks the scene file as
    /// changed.
    /// </summary>
    public SceneFileTour NewTour(string name) {
      SceneFileTour tour = new SceneFileTour();
      tour.Name = name;
      _sceneFile.Tours.Add(tour);
      _sceneFile.HasUnsavedChanges = true;
      this.CurrentTour = tour;
      return tour;
    }

    #region Properties
    public SceneFileTour CurrentTour {
      get { return _tour; }
      // Stop comes first so the frame handler no longer acts on the old tour. The new value must
      // not be null, because its length is read at once.
      set {
        this.Stop();
        _tour = value;
        _playedTime = 0;
        _tourLength = _tour.GetLength();
        this.OnCurrentTourChanged(EventArgs.Empty);
        this.OnPlayedTimeChanged(EventArgs.Empty);
      }
    }

    public double PlayedTime {
      get { return _playedTime; }
    }

    public double TourLength {
      get { return _tourLength; }
    }

    public PlayStatus Status {
      get { return _status; }
    }
    #endregion

    #region Movie recording functions
    /// <summary>
    /// This call is ignored unless the status is Stopped. Export starts from the current
    /// PlayedTime, which is not reset here.
    /// </summary>
    public void RecordMovie(IMovieRecorder recorder) {
      if (_status == PlayStatus.Stopped) {
        _movieRecorder = recorder;
        _tourLength = _tour.GetLength();
        // The status is set before StartRecording, so if that call fails, Stop sees a non-Stopped
        // state, resets it and raises StatusChanged.
        _status = PlayStatus.RecordingMovie;

        try {
          _movieRecorder.StartRecording(_sceneControl.Scene);
          this.StartListening();
          this.OnStatusChanged(EventArgs.Empty);
        } catch (Exception ex) {
          this.Stop();
          Util.ShowError(ex);
        }
      }
    }
    #endregion

    #region Playing and recording functions
    /// <summary>
    /// Playback resumes from the current PlayedTime. Calling Play again while already playing still
    /// leaves one handler subscribed.
    /// </summary>
    public void Play() {
      if (this._status == PlayStatus.Recording)
        throw new InvalidOperationException("Cannot start playback while recording.");

      this.EnsureActiveTour();
      _tourLength = _tour.GetLength();
      _status = PlayStatus.Playing;
      this.OnStatusChanged(EventArgs.Empty);
      this.StartListening();
    }

    public void Record() {
      this.EnsureActiveTour();
      // Recording replaces the tour's bookmarks, and the length is rebuilt from the frames that
      // are appended.
      _tour.Bookmarks.Clear();
      _tourLength = 0;
      _status = PlayStatus.Recording;
      this.OnStatusChanged(EventArgs.Empty);
      // Priming the counter to the threshold makes the first frame with any positive time add a
      // bookmark at once. For example, 0.2 + 0.016 > 0.2.
      _timeSinceLastFrame = _minFrameTime;
      _playedTime = 0;
      this.OnPlayedTimeChanged(EventArgs.Empty);
      this.StartListening();
    }

    public void Stop() {
      _mutex.WaitOne(); //This has to be here to avoid conflicts with the BeforeFrame event handler

      this.StopListening();
      // After recording, the summed length is replaced by the tour's own computed length.
      if (_status == PlayStatus.Recording) {
        _tourLength = _tour.GetLength();
      }

      if (_movieRecorder != null) {
        // StopRecording is queued to the control's thread. It therefore runs after the current
        // frame handler returns.
        _sceneControl.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.StopRecording));
      }

      if (_status != PlayStatus.Stopped) {
        _status = PlayStatus.Stopped;
        this.OnStatusChanged(EventArgs.Empty);
      }

      _mutex.ReleaseMutex();
    }

    /// <summary>
    /// Moves the camera to the start without changing the status.
    /// </summary>
    public void Rewind() {
      _playedTime = 0;
      this.OnPlayedTimeChanged(EventArgs.Empty);
      this.PlayCurrentFrame();
    }


    /// <summary>
    /// Steps forward one time unit and clamps at the end. For example, with a length of 2.5 and a
    /// time of 2, the time becomes 2.5 and the method returns false.
    /// </summary>
    public bool NextFrame() {
      this.EnsureActiveTour();
      if (_playedTime < _tourLength) {
        _playedTime += 1;
        if (_playedTime > _tourLength)
          _playedTime = _tourLength;
        this.OnPlayedTimeChanged(EventArgs.Empty);
        this.PlayCurrentFrame();
      }

      return _playedTime < _tourLength;
    }

    /// <summary>
    /// Steps back one unit and clamps at 0. It returns whether any earlier time remains.
    /// </summary>
    public bool PreviousFrame() {
      this.EnsureActiveTour();
      if (_playedTime > 0) {
        _playedTime -= 1;
        if (_playedTime < 0)
          _playedTime = 0;
        this.OnPlayedTimeChanged(EventArgs.Empty);
        this.PlayCurrentFrame();
      }

      return _playedTime > 0;
    }

    /// <summary>
    /// The time is not clamped, so the bookmark lookup receives it exactly as given.
    /// </summary>
    public void SetPosition(double time) {
      _playedTime = time;
      this.OnPlayedTimeChanged(EventArgs.Empty);
      this.PlayCurrentFrame();
    }

    private void StopRecording() {
      // The Recording check makes a second call do nothing, whether it comes from the queued call
      // or from Dispose.
      if (_movieRecorder != null && _movieRecorder.Recording) {
        _movieRecorder.StopRecording();
        _movieRecorder = null;
      }
    }
    #endregion
    
    #region Methods for handling frames being generated
    /// <summary>
    /// Subscribes once only, so a second Play does not double the playback speed.
    /// </summary>
    private void StartListening() {
      this.StopListening();
      _sceneControl.BeforeFrame += new ISceneViewerControlEvents_BeforeFrameEventHandler(SceneControl_BeforeFrame);
    }

    private void StopListening() {
      // A new delegate equals the earlier one because it has the same target and method, so this
      // removes the subscription. Removing when nothing is subscribed does nothing.
      _sceneControl.BeforeFrame -= new ISceneViewerControlEvents_BeforeFrameEventHandler(SceneControl_BeforeFrame);
    }

    /// <summary>
    /// Frame times add up until they pass the threshold. For example, 0.15 does not pass 0.2, but
    /// 0.15 + 0.15 = 0.30 adds a bookmark with Time 0.30. That bookmark's Time is the gap since the
    /// previous bookmark, and the length and played time grow by the same amount.
    /// </summary>
    private void AppendCurrentFrame(float timeSinceLastFrame) {
      _timeSinceLastFrame += timeSinceLastFrame;
      if (_timeSinceLastFrame > _minFrameTime) {
        _mutex.WaitOne();

        IVector3 cameraPosition = _sceneControl.Scene.CameraPosition;
        IVector3 cameraDirection = _sceneControl.Scene.CameraDirection;
        IVector3 focusPoint = _sceneControl.Scene.FocusPoint;
        float time = _timeSinceLastFrame;

        SceneFileBookmark bookmark = new SceneFileBookmark();
        bookmark.CameraPosition = new SceneFileVector(cameraPosition.X, cameraPosition.Y, cameraPosition.Z);
        bookmark.CameraDirection = new SceneFileVector(cameraDirection.X, cameraDirection.Y, cameraDirection.Z);
        bookmark.FocusPoint = new SceneFileVector(focusPoint.X, focusPoint.Y, focusPoint.Z);
        bookmark.Time = time;
        _tour.Bookmarks.Add(bookmark);

        this.OnFrameRecorded(EventArgs.Empty);

        _tourLength += _timeSinceLastFrame;
        _playedTime += _timeSinceLastFrame;
        this.OnPlayedTimeChanged(EventArgs.Empty);

        _timeSinceLastFrame = 0;

        _mutex.ReleaseMutex();
        _sceneFile.HasUnsavedChanges = true;
      }
    }

    /// <summary>
    /// Returns false and leaves the camera as it is when there is no tour or the tour has no
    /// bookmarks.
    /// </summary>
    private bool PlayCurrentFrame() {
      bool more = false; // determines whether there are more frames to play

      if(_tour != null && _tour.Bookmarks.Count > 0) {
        //Switch to Navigate tool if the current tool is Walk
        if(_sceneControl.CurrentTool.Name == "Walk") {
          uint i;
          // If no tool is named Navigate, the Walk tool stays active.
          for(i = 0; i < _sceneControl.Tools.Count; i++) {
            ITool tool = _sceneControl.Tools[i];
            if(tool.Name == "Navigate") {
              _sceneControl.CurrentTool = tool;
              break;
            }
          }
        }

        SceneFileBookmark current = _tour.GetValueAt(_playedTime);

        // do flyto
        Vector3 cameraPosition = new Vector3Class();
        cameraPosition.Set((float)current.CameraPosition.X, (float)current.CameraPosition.Y, (float)current.CameraPosition.Z);
        Vector3 cameraDirection = new Vector3Class();
        cameraDirection.Set((float)current.CameraDirection.X, (float)current.CameraDirection.Y, (float)current.CameraDirection.Z);
        Vector3 focusPoint = new Vector3Class();
        focusPoint.Set((float)current.FocusPoint.X, (float)current.FocusPoint.Y, (float)current.FocusPoint.Z);
        _sceneControl.Scene.FlyTo(cameraPosition, cameraDirection, focusPoint, 0);

        //Are there more frames left?
        if (_tour.Bookmarks.IndexOf(current) == _tour.Bookmarks.Count - 1) {
          more = false;
        }
        else {
          more = true;
        }
      }
      return more;
    }

    private void EnsureActiveTour() {
      if (_tour == null)
        throw new InvalidOperationException("No active tour.");
    }

    private void SceneControl_BeforeFrame(object sender, ISceneViewerControlEvents_BeforeFrameEvent e) {
      _mutex.WaitOne();

      if (_status == PlayStatus.Recording) {
        this.AppendCurrentFrame(e.timeSinceLastFrame);
      } else if (_status == PlayStatus.Playing) {
        // Playback advances by real frame time. Stop runs while this handler still holds the
        // mutex, which works because the lock is recursive.
        _playedTime += e.timeSinceLastFrame;
        this.OnPlayedTimeChanged(EventArgs.Empty);
        this.PlayCurrentFrame();
        if (_playedTime >= _tourLength) {
          _playedTime = _tourLength;
          this.Stop();
        }
      } else if (_status == PlayStatus.RecordingMovie) {
        // Export uses a fixed step and forces the control to use it, so the output follows the
        // recorder's frame rate and not wall-clock time. At 25 fps, each frame adds 0.04, so a
        // 10-second tour gives about 250 frames.
        float timeStep = 1.0f / _movieRecorder.FramesPerSecond;
        _sceneControl.ForceTimeSinceLastFrame(timeStep);
        _playedTime += timeStep;
        this.OnPlayedTimeChanged(EventArgs.Empty);
        this.PlayCurrentFrame();
        if (_playedTime >= _tourLength) {
          _playedTime = _tourLength;
          this.Stop();
        }
      }

      _mutex.ReleaseMutex();
    }
    #endregion

    #region Event wrappers
    /// <summary>
    /// Every event is raised synchronously on the calling thread, including from inside the frame
    /// handler while the mutex is held.
    /// </summary>
    public event EventHandler StatusChanged;

    protected virtual void OnStatusChanged(EventArgs e) {
      if (this.StatusChanged != null) {
        this.StatusChanged(this, e);
      }
    }

    public event EventHandler FrameRecorded;

    protected virtual void OnFrameRecorded(EventArgs e) {
      if (this.FrameRecorded != null) {
        this.FrameRecorded(this, e);
      }
    }

    public event EventHandler PlayedTimeChanged;

    protected virtual void OnPlayedTimeChanged(EventArgs e) {
      if (this.PlayedTimeChanged != null) {
        this.PlayedTimeChanged(this, e);
      }
    }

    public event EventHandler CurrentTourChanged;

    protected virtual void OnCurrentTourChanged(EventArgs e) {
      if (this.CurrentTourChanged != null) {
        this.CurrentTourChanged(this, e);
      }
    }
    #endregion

    #region IDisposable Members

    /// <summary>
    /// After this call, the control, scene file and tour references are null, so further calls that
    /// use them fail.
    /// </summary>
    public void Dispose() {
      this.Stop();
      // The recorder is stopped now: the StopRecording that Stop queued finds it gone.
      this.StopRecording();
      _sceneControl = null;
      _sceneFile = null;
      _movieRecorder = null;
      _tour = null;
    }

    #endregion
  }
}

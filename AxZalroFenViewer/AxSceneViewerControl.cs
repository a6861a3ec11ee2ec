namespace AxZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Windows Forms wrapper of the 3D scene control, shaped like a generated ActiveX wrapper. It
    /// derives from Control, not AxHost (Mono's AxHost cannot create a window on Linux): it makes
    /// its control object when constructed, listens to its events through the connection point and
    /// feeds mouse and keyboard input to the control's current tool.
    /// </summary>
    public class AxSceneViewerControl : System.Windows.Forms.Control
    {
        private ZalroFenViewer.SceneViewerControl ocx;

        private AxSceneViewerControlEventMulticaster eventMulticaster;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;

        private int cookie;

        /// <summary>
        /// Creates the control object and connects its events.
        /// </summary>
        public AxSceneViewerControl()
        {
            this.ocx = new ZalroFenViewer.SceneViewerControlClass();
            this.CreateSink();
        }

        /// <summary>
        /// The scene on show; null until Initialize and after CloseScene.
        /// </summary>
        public virtual ZalroFenViewer.Scene Scene
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scene", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scene;
            }
        }

        /// <summary>
        /// The control's navigation and selection tools.
        /// </summary>
        public virtual ZalroFenViewer.IToolCollection Tools
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Tools", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Tools;
            }
        }

        /// <summary>
        /// The tool that mouse and keyboard input on this control goes to.
        /// </summary>
        public virtual ZalroFenViewer.ITool CurrentTool
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentTool;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentTool = value;
            }
        }

        /// <summary>
        /// The map the control shows.
        /// </summary>
        public virtual ZalroFenViewer.Map ActiveMap
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveMap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActiveMap;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveMap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ActiveMap = value;
            }
        }

        /// <summary>
        /// Whether the frame statistics are drawn.
        /// </summary>
        public virtual bool ShowDebugInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDebugInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowDebugInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDebugInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowDebugInfo = value;
            }
        }

        /// <summary>
        /// Whether the compass is drawn.
        /// </summary>
        public virtual bool ShowCompass
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowCompass", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowCompass;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowCompass", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowCompass = value;
            }
        }

        /// <summary>
        /// Whether the camera's height and speed are drawn.
        /// </summary>
        public virtual bool ShowLocationInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowLocationInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowLocationInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowLocationInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowLocationInfo = value;
            }
        }

        /// <summary>
        /// Whether the camera is kept above the ground.
        /// </summary>
        public virtual bool SolidGround
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SolidGround", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SolidGround;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SolidGround", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SolidGround = value;
            }
        }

        /// <summary>
        /// Whether the control renders to nothing.
        /// </summary>
        public virtual bool UseNullRenderer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseNullRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseNullRenderer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseNullRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseNullRenderer = value;
            }
        }

        /// <summary>
        /// Whether the scene is drawn as wireframe.
        /// </summary>
        public virtual bool Wireframe
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Wireframe", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Wireframe;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Wireframe", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Wireframe = value;
            }
        }

        /// <summary>
        /// Whether PauseRendering has stopped the frame loop.
        /// </summary>
        public virtual bool RenderingPaused
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RenderingPaused", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RenderingPaused;
            }
        }

        /// <summary>
        /// How far the camera sees.
        /// </summary>
        public virtual double FarClipDistance
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FarClipDistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FarClipDistance;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FarClipDistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FarClipDistance = value;
            }
        }

        /// <summary>
        /// Scales the level of detail the control loads.
        /// </summary>
        public virtual float PriorityMultiplier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PriorityMultiplier", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PriorityMultiplier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PriorityMultiplier", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PriorityMultiplier = value;
            }
        }

        /// <summary>
        /// A scene object was clicked.
        /// </summary>
        public event ISceneViewerControlEvents_ObjectMouseDownEventHandler ObjectMouseDown;

        /// <summary>
        /// The camera moved.
        /// </summary>
        public event ISceneViewerControlEvents_CameraPositionChangedEventHandler CameraPositionChanged;

        /// <summary>
        /// Another map became the active one.
        /// </summary>
        public event System.EventHandler ActiveMapChanged;

        /// <summary>
        /// A load began; carries how many items it brings in.
        /// </summary>
        public event ISceneViewerControlEvents_LoadStartedEventHandler LoadStarted;

        /// <summary>
        /// An item starts loading.
        /// </summary>
        public event ISceneViewerControlEvents_LoadingItemEventHandler LoadingItem;

        /// <summary>
        /// An item finished loading.
        /// </summary>
        public event ISceneViewerControlEvents_LoadedItemEventHandler LoadedItem;

        /// <summary>
        /// The load is done.
        /// </summary>
        public event System.EventHandler LoadFinished;

        /// <summary>
        /// The selected features changed.
        /// </summary>
        public event System.EventHandler SelectionChanged;

        /// <summary>
        /// A camera flight ended.
        /// </summary>
        public event System.EventHandler FlyToFinished;

        /// <summary>
        /// A frame is about to be rendered.
        /// </summary>
        public event ISceneViewerControlEvents_BeforeFrameEventHandler BeforeFrame;

        /// <summary>
        /// A frame was rendered.
        /// </summary>
        public event ISceneViewerControlEvents_AfterFrameEventHandler AfterFrame;

        /// <summary>
        /// A resource of the scene could not be loaded.
        /// </summary>
        public event ISceneViewerControlEvents_ResourceLoadFailedEventHandler ResourceLoadFailed;

        /// <summary>
        /// A layer's opacity changed.
        /// </summary>
        public event ISceneViewerControlEvents_LayerOpacityChangedEventHandler LayerOpacityChanged;

        /// <summary>
        /// The control asks for a feature's field value; a handler sets e.value.
        /// </summary>
        public event ISceneViewerControlEvents_QueryFieldValueEventHandler QueryFieldValue;

        /// <summary>
        /// The pick tool found objects.
        /// </summary>
        public event ISceneViewerControlEvents_ObjectsPickedEventHandler ObjectsPicked;

        /// <summary>
        /// Loads the scene XML; location is the file or package it came from.
        /// </summary>
        public virtual void LoadScene(string location, string xml)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadScene", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadScene(location, xml);
        }

        /// <summary>
        /// Loads a 3D model file as a scene of one map.
        /// </summary>
        public virtual void LoadModel(string filename)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadModel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadModel(filename);
        }

        /// <summary>
        /// Starts the control with a new empty scene.
        /// </summary>
        public virtual void Initialize()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Initialize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Initialize();
        }

        /// <summary>
        /// Moves the camera to show the whole scene.
        /// </summary>
        public virtual void ZoomFullExtent()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomFullExtent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomFullExtent();
        }

        /// <summary>
        /// Stops the frame loop.
        /// </summary>
        public virtual void PauseRendering()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PauseRendering", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PauseRendering();
        }

        /// <summary>
        /// Restarts the frame loop.
        /// </summary>
        public virtual void ResumeRendering()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResumeRendering", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResumeRendering();
        }

        /// <summary>
        /// Sets the time the next frame reports.
        /// </summary>
        public virtual void ForceTimeSinceLastFrame(float timeSinceLastFrame)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceTimeSinceLastFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ForceTimeSinceLastFrame(timeSinceLastFrame);
        }

        /// <summary>
        /// Drops the scene.
        /// </summary>
        public virtual void CloseScene()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseScene", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseScene();
        }

        /// <summary>
        /// Writes a message to the control's log.
        /// </summary>
        public virtual void LogMessage(string message)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LogMessage(message);
        }

        /// <summary>
        /// Closes the scene package the control reads from.
        /// </summary>
        public virtual void ClosePackage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClosePackage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClosePackage();
        }

        /// <summary>
        /// Opens the scene package the control reads from.
        /// </summary>
        public virtual void OpenPackage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenPackage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenPackage();
        }

        /// <summary>
        /// Disconnects the events and releases the control object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.ocx != null))
            {
                this.DetachSink();
                if (Marshal.IsComObject(this.ocx))
                {
                    Marshal.FinalReleaseComObject(this.ocx);
                }
                this.ocx = null;
            }
            base.Dispose(disposing);
        }

        private void CreateSink()
        {
            this.eventMulticaster = new AxSceneViewerControlEventMulticaster(this);
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer container = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.ocx;
            Guid iid = typeof(ZalroFenViewer.ISceneViewerControlEvents).GUID;
            container.FindConnectionPoint(ref iid, out this.connectionPoint);
            this.connectionPoint.Advise(this.eventMulticaster, out this.cookie);
        }

        /// <summary>
        /// Like a generated wrapper, a failure to disconnect does not stop the disposal.
        /// </summary>
        private void DetachSink()
        {
            try
            {
                this.connectionPoint.Unadvise(this.cookie);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Tool button numbers: left 1, right 2, middle 4, or'ed together for the buttons held.
        /// </summary>
        private static uint ToolButtons(MouseButtons buttons)
        {
            uint result = 0;
            if ((buttons & MouseButtons.Left) != 0)
            {
                result |= 1;
            }
            if ((buttons & MouseButtons.Right) != 0)
            {
                result |= 2;
            }
            if ((buttons & MouseButtons.Middle) != 0)
            {
                result |= 4;
            }
            return result;
        }

        /// <summary>
        /// The tool that takes input now, or null when there is none (or no control object).
        /// </summary>
        private ZalroFenViewer.ITool InputTool
        {
            get { return (this.ocx == null) ? null : this.ocx.CurrentTool; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click gives the control the focus, so that keys reach the tool too.
            this.Focus();
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.MouseDown(ToolButtons(e.Button), e.X, e.Y);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.MouseUp(ToolButtons(e.Button), e.X, e.Y);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.MouseMove(ToolButtons(e.Button), e.X, e.Y);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.MouseWheel(e.Delta);
            }
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.DoubleClick(ToolButtons(e.Button), e.X, e.Y);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.KeyDown((uint)e.KeyCode);
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            ZalroFenViewer.ITool tool = this.InputTool;
            if (tool != null)
            {
                tool.KeyUp((uint)e.KeyCode);
            }
            base.OnKeyUp(e);
        }

        /// <summary>
        /// The arrow keys move the camera, so they come to the tool rather than move the focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        internal void RaiseOnObjectMouseDown(object sender, ISceneViewerControlEvents_ObjectMouseDownEvent e)
        {
            if ((this.ObjectMouseDown != null))
            {
                this.ObjectMouseDown(sender, e);
            }
        }

        internal void RaiseOnCameraPositionChanged(object sender, ISceneViewerControlEvents_CameraPositionChangedEvent e)
        {
            if ((this.CameraPositionChanged != null))
            {
                this.CameraPositionChanged(sender, e);
            }
        }

        internal void RaiseOnActiveMapChanged(object sender, System.EventArgs e)
        {
            if ((this.ActiveMapChanged != null))
            {
                this.ActiveMapChanged(sender, e);
            }
        }

        internal void RaiseOnLoadStarted(object sender, ISceneViewerControlEvents_LoadStartedEvent e)
        {
            if ((this.LoadStarted != null))
            {
                this.LoadStarted(sender, e);
            }
        }

        internal void RaiseOnLoadingItem(object sender, ISceneViewerControlEvents_LoadingItemEvent e)
        {
            if ((this.LoadingItem != null))
            {
                this.LoadingItem(sender, e);
            }
        }

        internal void RaiseOnLoadedItem(object sender, ISceneViewerControlEvents_LoadedItemEvent e)
        {
            if ((this.LoadedItem != null))
            {
                this.LoadedItem(sender, e);
            }
        }

        internal void RaiseOnLoadFinished(object sender, System.EventArgs e)
        {
            if ((this.LoadFinished != null))
            {
                this.LoadFinished(sender, e);
            }
        }

        internal void RaiseOnSelectionChanged(object sender, System.EventArgs e)
        {
            if ((this.SelectionChanged != null))
            {
                this.SelectionChanged(sender, e);
            }
        }

        internal void RaiseOnFlyToFinished(object sender, System.EventArgs e)
        {
            if ((this.FlyToFinished != null))
            {
                this.FlyToFinished(sender, e);
            }
        }

        internal void RaiseOnBeforeFrame(object sender, ISceneViewerControlEvents_BeforeFrameEvent e)
        {
            if ((this.BeforeFrame != null))
            {
                this.BeforeFrame(sender, e);
            }
        }

        internal void RaiseOnAfterFrame(object sender, ISceneViewerControlEvents_AfterFrameEvent e)
        {
            if ((this.AfterFrame != null))
            {
                this.AfterFrame(sender, e);
            }
        }

        internal void RaiseOnResourceLoadFailed(object sender, ISceneViewerControlEvents_ResourceLoadFailedEvent e)
        {
            if ((this.ResourceLoadFailed != null))
            {
                this.ResourceLoadFailed(sender, e);
            }
        }

        internal void RaiseOnLayerOpacityChanged(object sender, ISceneViewerControlEvents_LayerOpacityChangedEvent e)
        {
            if ((this.LayerOpacityChanged != null))
            {
                this.LayerOpacityChanged(sender, e);
            }
        }

        internal void RaiseOnQueryFieldValue(object sender, ISceneViewerControlEvents_QueryFieldValueEvent e)
        {
            if ((this.QueryFieldValue != null))
            {
                this.QueryFieldValue(sender, e);
            }
        }

        internal void RaiseOnObjectsPicked(object sender, ISceneViewerControlEvents_ObjectsPickedEvent e)
        {
            if ((this.ObjectsPicked != null))
            {
                this.ObjectsPicked(sender, e);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ZalroFenViewer;
using ZalroFen.ESRI;
using ZalroFen.Shared;

namespace ZalroFen
{
    using AxZalroFenViewer;
    /// <summary>
    /// The window is tracked through the static Instance, which each new ViewerWindow overwrites in
    /// its constructor and which Instance_FormClosed clears when that same window closes.
    /// </summary>
    public class ViewerWindow : Form
    {
        /* --------------------------------------
         * Class private fields
         * -------------------------------------- */
        private static ViewerWindow _instance;
        /// <summary>
        /// Editable model of the loaded scene. It is null when nothing is loaded and when a bare
        /// model file is shown, and EnableUIItems uses that null test to gate save, bookmarks and
        /// properties.
        /// </summary>
        private SceneFile _sceneFile;
        /// <summary>
        /// Package behind a .scene file, null for XML scenes and model files. SaveScene uses it to
        /// choose between rewriting a zip and writing XML directly; it is kept closed between uses
        /// and opened only around reads and copies.
        /// </summary>
        private ScenePackage _package;
        /// <summary>
        /// Created in OnLoad rather than in InitializeComponent, so it is null during construction;
        /// OnClosing and Dispose set it back to null.
        /// </summary>
        private AxSceneViewerControl SceneViewer;
        /// <summary>
        /// Layer tree, also built in OnLoad; its Scene and SceneFile are set at the end of each
        /// LoadScene.
        /// </summary>
        private SceneViewerTOC TOC;
        /// <summary>
        /// Opened once by OnLoad when non-empty; setting it after the form has loaded has no
        /// effect.
        /// </summary>
        private string _initialFile;
        /// <summary>
        /// Path of the last file passed to LoadScene, kept even when that load failed; SaveScene
        /// writes to it and Reload reads it again.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Latest camera view held back while an acknowledgement is awaited;
        /// Messenger_ViewConeAcknowledged sends it and sets it back to null.
        /// </summary>
        private ViewCone _viewConeInfo;
        /// <summary>
        /// True from the moment a view cone is sent until the peer acknowledges it; once five
        /// seconds have passed since the last send, SceneViewer_CameraPositionChanged clears it
        /// itself.
        /// </summary>
        private bool _waitingForViewConeAck;
        /// <summary>
        /// The six tool fields are filled by GetSceneViewerTools from the control's tool list and
        /// compared by reference in CheckToolUIItems; any kind the control does not supply stays
        /// null.
        /// </summary>
        private IFlyTool _flyTool;
        private INavigateTool _navTool;
        private IPickTool _pickTool;
        private IWalkTool _walkTool;
        private IZoomTool _zoomTool;
        private ILinkTool _linkTool;
        /// <summary>
        /// Camera position and direction stored when a move arrives less than a second after the
        /// last send; ViewConeTimer_Tick sends them, and CloseScene clears both.
        /// </summary>
        private IVector3 _cameraPosition;
        private IVector3 _cameraDirection;
        /// <summary>
        /// Set in the constructor when any of the three product licences could be initialized or
        /// was already initialized.
        /// </summary>
        private bool _esriFound;
        /// <summary>
        /// Raised while code writes trkOpacity.Value, so trkOpacity_Scroll does not write the value
        /// back to the layer or mark the scene changed.
        /// </summary>
        private bool _ignoreControls;
        /// <summary>
        /// True from the moment LoadScene hands XML to the control until the LoadFinished event;
        /// Save stays disabled over that span.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Null when not linked. Its inner Messenger stays null until a connection is made, which
        /// is how the code tells a search in progress from a live link.
        /// </summary>
        private ViewerMessenger _messenger;
        /// <summary>
        /// Time of the last view cone sent. Because it starts at construction time, a camera move
        /// within a second of construction goes to the timer rather than out at once.
        /// </summary>
        private DateTime _lastViewConeTime = DateTime.Now;

        // Needed for COM handling
        private AoInitializeWrapper _initializer;
        /// <summary>
        /// Bound to the desktop runtime in the constructor and released through the COM releaser in
        /// OnClosing.
        /// </summary>
        private RuntimeManagerWrapper runtimeWrapper;

        /* --------------------------------------
         * Class public properties
         * -------------------------------------- */
        public static ViewerWindow Instance
        {
            get
            {
                return _instance;
            }
        }

        /* --------------------------------------
         * Class public methods
         * -------------------------------------- */
        private void Instance_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The handler removes itself from the form that raised the event before the static
            // reference is touched.
            Form frm = (Form)sender;
            frm.FormClosed -= new FormClosedEventHandler(this.Instance_FormClosed);

            // A newer ViewerWindow replaces _instance in its constructor; this check keeps a
            // closing older window from clearing that newer one.
            if (sender == _instance)
            {
                _instance = null;
            }
        }

        /* --------------------------------------
         * Initialization and Creation
         * -------------------------------------- */
        public ViewerWindow()
        {
            // The list is created here so ResourceLoadFailed can add to it even before the first
            // LoadStarted replaces it.
            _failedResources = new List<string>();
            // The static instance is set before anything that can fail, so Instance points at this
            // window even if the licence probe throws.
            _instance = this;
            _instance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Instance_FormClosed);

            // Every error in the licence probe is swallowed, so the window is still built when the
            // runtime is absent, and _esriFound then stays false.
            try
            {
                // ESRI initialization stuff from ESRI Runtime Help (5.0.1 rev 12),
                // Developing ArcObjects (Initialization\How to initialize ArcObjects)
                runtimeWrapper = new RuntimeManagerWrapper();
                // The runtime is bound to the desktop product before the initializer is created
                // and any licence is requested.
                runtimeWrapper.Bind(esriLicenseProductCode.esriProductCodeDesktop);
                _initializer = new AoInitializeWrapper();

                // When the initializer wrapper holds no object, no licence is tried and _esriFound
                // stays false.
                if (_initializer.Null == false)
                {
                    // Order of checks from Developing ArcObjects (Licensing ArcGIS\ArcObjects)
                    esriLicenseStatus status = _initializer.Initialize(esriLicenseProductCode.esriLicenseProductCodeArcView);
                    // Each product code is tried only if the one before gave neither
                    // AlreadyInitialized nor CheckedOut. Example: ArcView returns any other
                    // status, ArcEditor returns CheckedOut, so ArcInfo is never requested and
                    // _esriFound becomes true.
                    if (status == esriLicenseStatus.esriLicenseAlreadyInitialized || status == esriLicenseStatus.esriLicenseCheckedOut)
                    {
                        // nothing to do
                    }
                    else
                    {
                        status = _initializer.Initialize(esriLicenseProductCode.esriLicenseProductCodeArcEditor);
                    }

                    if (status == esriLicenseStatus.esriLicenseAlreadyInitialized || status == esriLicenseStatus.esriLicenseCheckedOut)
                    {
                        //nothing to do
                    }
                    else
                    {
                        status = _initializer.Initialize(esriLicenseProductCode.esriLicenseProductCodeArcInfo);
                    }

                    if (status == esriLicenseStatus.esriLicenseAlreadyInitialized || status == esriLicenseStatus.esriLicenseCheckedOut)
                    {
                        _esriFound = true;
                    }

                    // The licence session is shut down as soon as the probe ends; only the
                    // _esriFound result outlives it.
                    _initializer.Shutdown();
                }
            }
            catch (Exception ) { }

            // ArcUtil is set up before the designer code runs; OnClosing disposes it again.
            ArcUtil.Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// Read only by OnLoad, which opens the file once the scene control and its event handlers
        /// exist.
        /// </summary>
        public string InitialSceneFile
        {
            get
            {
                return _initialFile;
            }
            set
            {
                _initialFile = value;
            }
        }

        private bool _linkToArcMap = true;
        /// <summary>
        /// When false, incoming active-map and layer-visibility messages are ignored. The peer can
        /// also change it through the LinkViewer setting handled in Messenger_SettingChanged.
        /// </summary>
        public bool LinkToArcMap
        {
            get
            {
                return _linkToArcMap;
            }
            set
            {
                _linkToArcMap = value;
            }
        }

        /// <summary>
        /// Places the window centred over this one, in screen coordinates.
        /// </summary>
        public void CenterWindow(Form window)
        {
            // Example: this window at Left 100 and Width 800 with a 300-wide dialog gives x = 100
            // + (800 - 300) / 2 = 350. A dialog wider than this window gets a negative offset and
            // sits partly left of it.
            Int32 x = this.Left + (this.Width - window.Width) / 2;
            Int32 y = this.Top + (this.Height - window.Height) / 2;

            window.Location = new Point(x, y);
        }

        /// <summary>
        /// Null for XML scenes and model files, and again after CloseScene.
        /// </summary>
        public ScenePackage Package
        {
            get
            {
                return _package;
            }
        }

        /* --------------------------------------
         * Loading, unloading, and display of the SceneFile
         * -------------------------------------- */
        private void ShowOpenSceneDialog()
        {
            // The filter has three groups; the chosen extension decides the branch in LoadScene,
            // where anything other than .3ds, .dae, .kmz or .xml is opened as a zip package.
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Open 3D Scene";
            open.Filter = "Scene Files (*.scene)|*.scene|Model Files (*.3ds, *.dae, *.kmz)|*.3ds;*.dae;*.kmz|XML Scene Files (*.xml)|*.xml";

            if (open.ShowDialog(this) == DialogResult.OK)
            {
                string filename = open.FileName;
                // The dialog is disposed before LoadScene runs, so it is gone before the load
                // starts and before any error box the load shows.
                open.Dispose();

                this.LoadScene(filename);
            }
        }

        private void ShowOptionsDialog()
        {
            // Rendering is paused for the modal dialog; because errors are caught, ResumeRendering
            // is reached even when the dialog throws.
            SceneViewer.PauseRendering();
            try
            {
                OptionsDialog dlg = new OptionsDialog();
                dlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Util.ShowError(this, ex);
            }
            SceneViewer.ResumeRendering();
        }

        private void ShowScenePropsDialog(ScenePropertiesDialogPage page)
        {
            // No dialog opens for a bare model or an empty viewer, since neither has a scene file.
            if (_sceneFile != null)
            {
                ScenePropertiesDialog dlg = new ScenePropertiesDialog(SceneViewer.Scene, _sceneFile, _package);
                // Only OK marks the scene changed and rebuilds the bookmark menu, as the dialog
                // works on the scene file and may have changed its bookmarks.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _sceneFile.HasUnsavedChanges = true;
                    this.CreateBookmarkMenu();
                }
            }
        }

        /// <summary>
        /// Gathers every selected feature across all maps and layers into one message keyed by
        /// layer ID, enables the selection menu items when anything is selected, and sends the
        /// message when a messenger exists. Example: layer 7 with features 3 and 5 selected and
        /// layer 9 with none gives the pairs (7,3) and (7,5), and both menu items are enabled.
        /// </summary>
        private void SendSelectionToArcMap()
        {
            IScene scene;
            IMap map;
            IMapCollection maps;
            ILayer layer;
            ILayerCollection layers;
            IFeatureSelection selection;
            uint numMaps, numLayers, numSelections;
            uint mapIndex, layerIndex, selectIndex;
            uint currentFeature;
            Boolean selectPresent;
            SelectionChangedMessage message;

            // The message is built only when there is a messenger to send it to; the loops below
            // still run so the menu state is right without a link.
            if (_messenger != null)
            {
                message = new SelectionChangedMessage();
            }
            else
            {
                message = null;
            }

            // Get the maps, layers, and selections.
            selectPresent = false;
            scene = SceneViewer.Scene;
            maps = scene.Maps;
            numMaps = maps.Count;
            // Indices are unsigned to match the Count values; an empty collection gives zero
            // passes and leaves selectPresent false.
            for (mapIndex = 0; mapIndex < numMaps; mapIndex++)
            {
                map = maps[mapIndex];

                layers = map.Layers;
                numLayers = layers.Count;
                for (layerIndex = 0; layerIndex < numLayers; layerIndex++)
                {
                    layer = layers[layerIndex];

                    UInt32 layerNo = layer.ID;

                    selection = layer.Selection;
                    numSelections = selection.Count;
                    for (selectIndex = 0; selectIndex < numSelections; selectIndex++)
                    {
                        currentFeature = selection[selectIndex];

                        if (message != null)
                        {
                            message.AddSelectedFeature(layerNo, currentFeature);
                        }

                        selectPresent = true;
                    } // end of layer selection loop
                } // end of layer loop
            } // end of map loop

            // Update GUI
            mnuClearSelection.Enabled = selectPresent;
            mnuZoomToSelection.Enabled = selectPresent;

            if (_messenger != null)
            {
                // With nothing selected the message carries no features but is still sent, so the
                // peer also hears about a selection being emptied.
                _messenger.SendMessage(message);
            }
        }

        /// <summary>
        /// Brings the window in line with the control after a load: title, layer tree, view toggles
        /// read back from the control, the active tool's check marks, the bookmark menu and the
        /// enabled states. The title changes only when the control holds a scene.
        /// </summary>
        private void ShowScene()
        {
            if (this.SceneViewer.Scene != null)
            {
                this.Text = this.SceneViewer.Scene.Name + " - Scenario 3D Viewer";
            }

            this.TOC.Scene = this.SceneViewer;

            this.mnuViewDebugInfo.Checked = this.SceneViewer.ShowDebugInfo;
            this.mnuViewCompass.Checked = this.SceneViewer.ShowCompass;
            this.mnuViewLocation.Checked = this.SceneViewer.ShowLocationInfo;
            this.CheckToolUIItems(this.SceneViewer.CurrentTool);
            this.CreateBookmarkMenu();
            this.mnuSolidGround.Checked = this.SceneViewer.SolidGround;

            this.EnableUIItems();
        }

        private void ShowProgressBar()
        {
            StatusProgressBar.Visible = true;
            StatusProgressLabel.Visible = true;
        }

        private void HideProgressBar()
        {
            StatusProgressBar.Visible = false;
            StatusProgressLabel.Visible = false;
        }

        /// <summary>
        /// Two tests drive everything: scenePresent is true whenever the control shows something, a
        /// bare model included, while sceneFilePresent needs a .scene or .xml file. Items that edit
        /// or save scene data need the file; pure viewing tools need only the scene. Example: a
        /// loaded .dae model enables the tools and screenshots but disables Save, Properties and
        /// Bookmarks.
        /// </summary>
        private void EnableUIItems()
        {
            Boolean sceneFilePresent = _sceneFile != null;
            Boolean scenePresent = this.SceneViewer.Scene != null;

            // Menu items
            this.mnuReloadScene.Enabled = scenePresent && sceneFilePresent;
            this.mnuFullExtent.Enabled = scenePresent;
            this.mnuGoToBookmark.Enabled = sceneFilePresent && this.mnuGoToBookmark.DropDownItems.Count > 0;
            this.mnuBookmarkWindow.Enabled = sceneFilePresent;
            this.mnuMovieControls.Enabled = scenePresent && sceneFilePresent;
            this.mnuEnvControls.Enabled = scenePresent;
            this.mnuFlythrough.Enabled = scenePresent && sceneFilePresent;
            // Save also waits for the load to finish; SceneViewer_LoadFinished turns it back on.
            this.mnuSaveScene.Enabled = sceneFilePresent && !_loading;
            this.mnuSceneProperties.Enabled = sceneFilePresent;
            this.mnuSaveScreenshot.Enabled = scenePresent;
            this.mnuToolFly.Enabled = scenePresent;
            this.mnuToolNavigate.Enabled = scenePresent;
            this.mnuToolPick.Enabled = scenePresent;
            this.mnuToolWalk.Enabled = scenePresent;
            this.mnuToolZoom.Enabled = scenePresent;
            this.mnuToolLink.Enabled = scenePresent;
            this.mnuIdentify.Enabled = scenePresent;
            // Selection items are only forced off here; turning them on is left to the selection
            // handlers, which know whether anything is selected.
            if (!scenePresent)
            {
                this.mnuZoomToSelection.Enabled = false;
                this.mnuClearSelection.Enabled = false;
            }
            this.mnuSetSelectableLayers.Enabled = scenePresent;
            this.mnuViewCompass.Enabled = scenePresent;
            this.mnuViewDebugInfo.Enabled = scenePresent;
            this.mnuViewLocation.Enabled = scenePresent;

            // Toolbar items
            this.btnIdentify.Enabled = sceneFilePresent;
            this.btnToolFly.Enabled = scenePresent;
            this.btnToolFullExtent.Enabled = scenePresent;
            this.btnToolNavigate.Enabled = scenePresent;
            this.btnToolPick.Enabled = scenePresent;
            this.btnToolWalk.Enabled = scenePresent;
            this.btnToolZoom.Enabled = scenePresent;
            this.btnToolLink.Enabled = scenePresent;
            this.btnShowMovieControls.Enabled = sceneFilePresent;
            this.btnShowTourControls.Enabled = sceneFilePresent;
            // These two buttons copy the menu items set above, so they have to stay after those
            // lines.
            this.btnShowBookmarksWindow.Enabled = this.mnuBookmarkWindow.Enabled;
            this.btnShowEnvironmentWindow.Enabled = this.mnuEnvControls.Enabled;
        }

        /// <summary>
        /// A null tool, one the control did not supply, becomes current and clears every tool check
        /// mark through CheckToolUIItems.
        /// </summary>
        private void ActivateTool(ITool tool)
        {
            this.SceneViewer.CurrentTool = tool;
            this.CheckToolUIItems(tool);
        }

        /// <summary>
        /// Closes the current scene, then picks a route by extension: a model goes straight to the
        /// control and gets no scene file; an XML file is read whole with its folder as base path;
        /// anything else is opened as a zip package whose scene.xml is read, with the package path
        /// itself as base path. After display, scene.xml is read again into a SceneFile, settings
        /// are applied and the file joins the recent list.
        /// </summary>
        private void LoadScene(String filename)
        {
            String xml, basePath;
            String extension;
            Boolean sceneLoaded = false;

            // Lower-casing makes the match case-insensitive, so Scene.XML takes the XML route; a
            // name with no extension gives an empty string and falls to the package branch.
            extension = Path.GetExtension(filename).ToLower();
            // The path is kept whatever the outcome, so Reload and Save refer to the last file
            // attempted.
            this._filename = filename;

            // Closing first drops the old scene file, package and secondary windows before the
            // control is re-initialized for the new file.
            this.CloseScene();
            this.SceneViewer.Initialize();

            Cursor.Current = Cursors.WaitCursor;
            this.TOC.Scene = null;
            ArcUtil.ClearCache();

            try
            {
                // Make sure the specified file exists.
                if (File.Exists(filename) == false)
                {
                    throw new Exception(String.Format("The file '{0}' does not exists.", filename));
                }

                // For a model sceneLoaded stays false, so no SceneFile is built and the
                // file-dependent menu items stay disabled.
                if (extension == ".3ds" || extension == ".dae" || extension == ".kmz")
                {
                    // Load a 3D model.
                    SceneViewer.LoadModel(filename);
                    this._package = null;
                }
                else
                {
                    if (extension == ".xml")
                    {
                        // Load a scene from an XML file.
                        StreamReader xmlFile = new StreamReader(filename);
                        xml = xmlFile.ReadToEnd();
                        xmlFile.Close();
                        basePath = Path.GetDirectoryName(filename);
                        this._package = null;
                    }
                    else
                    {
                        // Assume the file is a scene package.
                        try
                        {
                            // Open the ZIP package.
                            _package = new ScenePackage(filename);
                            _package.Open();
                            // The package route passes the package's own path as the base path,
                            // while the XML route passes the containing folder.
                            basePath = filename;

                            // Read the scene file from the ZIP package.  The scene
                            // file should always be stored as "scene.xml".
                            StreamReader xmlFile = new StreamReader(_package.GetFile("scene.xml"));
                            xml = xmlFile.ReadToEnd();
                            // The package is closed right after reading; it is reopened further
                            // down only to read scene.xml a second time.
                            _package.Close();
                        }
                        catch (Exception)
                        {
                            // Not a valid file.
                            throw new Exception(String.Format("'{0}' is not a valid scene file.", filename));
                        }
                    }
                    // Display the scene.
                    if (!String.IsNullOrEmpty(xml))
                    {
                        // Reached only for non-empty XML; an empty scene leaves sceneLoaded false
                        // and nothing is displayed. Save stays off and _loading true until the
                        // control reports LoadFinished.
                        mnuSaveScene.Enabled = false;
                        _loading = true;
                        this.SceneViewer.LoadScene(basePath, xml);
                        sceneLoaded = true;
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Errors from every route, including the missing-file and not-a-package messages
                // above, end here; the method carries on so the UI settles into the state matching
                // what did load.
                Util.ShowError(this, ex);
            }

            try
            {
                // The first tool in the control's list becomes current after every load, whether
                // it succeeded or not.
                ITool navTool = this.SceneViewer.Tools[0];
                this.SceneViewer.CurrentTool = navTool;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Util.ShowError(this, ex);
            }

            // Rendering is left running after a load, so the pause button is unchecked to match.
            this.btnPauseRendering.Checked = false;

            // Load the scene file.
            if (sceneLoaded)
            {
                // A package is reopened just long enough to build the SceneFile from its
                // scene.xml.
                if (_package != null)
                {
                    // Open scene.xml file.
                    _package.Open();
                    Stream xmlFile = _package.GetFile("scene.xml");

                    // Load the scene.xml file.
                    _sceneFile = new SceneFile(xmlFile);
                    _package.Close();
                }
                else
                {
                    // Load the scene from the XML file itself.
                    using (Stream xmlFile = File.OpenRead(filename))
                    {
                        _sceneFile = new SceneFile(xmlFile);
                    }
                }
            }
            else
            {
                _sceneFile = null;
            }

            // The saved solid-ground setting is applied before ShowScene reads it back into the
            // menu check.
            this.SceneViewer.SolidGround = AppSettings.SolidGround;
            this.ShowScene();

            // Start the ArcMap extension search.
            if (sceneLoaded)
            {
                // A new link search starts for each loaded scene, keyed by its scene ID; any
                // earlier messenger is shut down first.
                BeginArcMapExtensionSearch();

                // Apply the Environment settings.
                IEnvironment env = this.SceneViewer.Scene.Environment;
                // Fog, fog colour, fog start distance and field of view are set from application
                // settings after the scene is in the control.
                if (env != null)
                {
                    env.Fog = AppSettings.ShowFog;
                    env.FogColor = Util.ToSVColor(AppSettings.FogColor);
                    env.FogStartDistance = (float)AppSettings.FogDistance;
                }
                this.SceneViewer.Scene.CameraFOV = (float)AppSettings.FOV;
            }

            // Update the recent files list.
            AppSettings.AddRecentFile(filename);
            // This and the rebuilt Recent menu run on every call, whatever the outcome of the load
            // above.
            AppSettings.Save();
            CreateRecentMenu();

            // Shadows come from settings and lighting is switched off on each load that leaves an
            // environment in the scene.
            if (this.SceneViewer.Scene.Environment != null)
            {
                this.SceneViewer.Scene.Environment.Shadows = AppSettings.Shadows;
                this.SceneViewer.Scene.Environment.Lighting = false;
            }

            // The tree gets the control and scene file last, once the SceneFile for this load
            // exists.
            this.TOC.Scene = this.SceneViewer;
            this.TOC.SceneFile = _sceneFile;
        }

        /// <summary>
        /// Unloads the scene in the control, closes each secondary window and resets their check
        /// states, then drops the camera values, the scene file and the package so the window holds
        /// nothing from the old scene.
        /// </summary>
        private void CloseScene()
        {
            this.SceneViewer.CloseScene();
            TourControlWindow.CloseInstance();
            MovieRecorderControlWindow.CloseInstance();
            BookmarksWindow.CloseInstance();
            IdentifyWindow.CloseInstance();
            EnvironmentWindow.CloseInstance();

            // UI
            this.TOC.Scene = null;
            this.btnPauseRendering.Checked = false;
            this.btnShowMovieControls.Checked = false;
            this.mnuFlythrough.Checked = false;
            this.btnShowTourControls.Checked = false;
            this.btnIdentify.Checked = false;

            // Clean out the data
            _cameraDirection = null;
            _cameraPosition = null;
            _sceneFile = null;
            if (_package != null)
            {
                _package.Close();
                _package = null;
            }

            // Explicitly run the garbage collector, to ensure any COM references
            // are release before the editing session shuts down.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// A package scene is saved by building a new zip in a temporary file, writing scene.xml
        /// into it from the SceneFile, copying the other entries from the open package and then
        /// replacing the original file. An XML scene is rewritten in place. Errors are shown in a
        /// message box naming the target file.
        /// </summary>
        private void SaveScene()
        {
            if (_sceneFile != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    if (_package != null)
                    {
                        // Save to the opened file.
                        // Save to a temp file.
                        String tmpFilename = Path.GetTempFileName();

                        // Delete this file so we can use the name
                        File.Delete(tmpFilename);

                        // Open the source package
                        _package.Open();

                        // Create the output package.
                        ScenePackage outputPackage = new ScenePackage(tmpFilename);
                        outputPackage.Create();

                        try
                        {
                            // Add scene.xml
                            Stream xmlFile = outputPackage.AddNewFile("scene.xml");
                            // The SceneFile is written as scene.xml first; the remaining entries
                            // then come from the open source package.
                            _sceneFile.Save(xmlFile);

                            // Copy over all the remaining files from the opened package.
                            _package.CopyAllFiles(outputPackage);
                        }
                        catch
                        {
                            // Neither package stays open and the unfinished output is removed;
                            // the error is reported below.
                            _package.Close();
                            outputPackage.Close();
                            File.Delete(tmpFilename);
                            throw;
                        }

                        outputPackage.Close(); // Flush the output package.
                        _package.Close(); // Close the source package.

                        // Close the package - CRITICAL!
                        SceneViewer.ClosePackage();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(0);


                        // Move the temporary file over the source file.
                        try
                        {
                            // The old file is deleted first because File.Move throws when the
                            // target exists. If either step throws, the user is told and the
                            // temporary file is not moved over the original.
                            File.Delete(_filename);
                            File.Move(tmpFilename, _filename);
                        }
                        catch
                        {
                            MessageBox.Show(this, "The scene file is in use by the viewer and can not be overwritten at this time.  Please try again later.", "Scenario 3D", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Reopen the package - CRITICAL!
                        SceneViewer.OpenPackage();
                    }
                    else
                    {
                        // Save as XML
                        using (Stream output = new FileStream(_filename, FileMode.Create))
                        {
                            _sceneFile.Save(output);
                            output.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    // The message names the package path when a package is open and the XML path
                    // otherwise.
                    MessageBox.Show(this, String.Format(
                        "Couldn't save the scene to {0}: {1}", _package != null ? _package.Filename : _filename, ex.Message), "Save Scene");
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Captures the current view and writes it into the screenshot folder under a name from
        /// FileSystem.GetUnusedFileName; extension, size, folder and image format all come from
        /// application settings.
        /// </summary>
        private void SaveScreenshot(System.Drawing.Imaging.ImageFormat format)
        {
            String ext = "." + AppSettings.ScreenShotFormat;
            String filename = FileSystem.GetUnusedFileName(AppSettings.ScreenShotFolder, "shot", ext, 4, true);

            stdole.IPicture picture;

            // With the window-size option, width and height 0 are passed to CaptureScreen;
            // otherwise the configured size is cast to uint.
            if (AppSettings.ScreenShotUseWindowSize)
            {
                picture = SceneViewer.Scene.CaptureScreen(0, 0);
            }
            else
            {
                picture = SceneViewer.Scene.CaptureScreen(
                    (uint)AppSettings.ScreenShotWidth, (uint)AppSettings.ScreenShotHeight);
            }

            if (picture != null)
            {
                // The picture's Handle is wrapped as an HBITMAP to build a GDI+ Bitmap; nothing is
                // written when CaptureScreen returns null.
                Bitmap img = Bitmap.FromHbitmap(new IntPtr(picture.Handle));
                img.Save(filename, AppSettings.ScreenShotImageFormat);
                img.Dispose();
            }
        }

        /* --------------------------------------
         * Handling of display, hiding, creation and toggling
         * of the various secondary windows
         * -------------------------------------- */
        private void CheckToolUIItems(ITool tool)
        {
            // Maps the tool to its button and menu item by reference; a tool matching none leaves
            // both null, and the two helpers below then uncheck everything.
            ToolStripButton button = null;
            ToolStripMenuItem item = null;

            if (tool == _flyTool)
            {
                button = this.btnToolFly;
                item = this.mnuToolFly;
            }
            else if (tool == _navTool)
            {
                button = this.btnToolNavigate;
                item = this.mnuToolNavigate;
            }
            else if (tool == _pickTool)
            {
                button = this.btnToolPick;
                item = this.mnuToolPick;
            }
            else if (tool == _walkTool)
            {
                button = this.btnToolWalk;
                item = this.mnuToolWalk;
            }
            else if (tool == _zoomTool)
            {
                button = this.btnToolZoom;
                item = this.mnuToolZoom;
            }
            else if (tool == _linkTool)
            {
                button = this.btnToolLink;
                item = this.mnuToolLink;
            }

            this.CheckToolButton(button);
            this.CheckToolMenuItem(item);
        }

        /// <summary>
        /// Each button is checked only if it is the one passed in, so at most one tool button ends
        /// up checked and null unchecks them all.
        /// </summary>
        private void CheckToolButton(ToolStripButton button) 
        {
            this.btnToolPick.Checked = button == this.btnToolPick;
            this.btnToolFly.Checked = button == this.btnToolFly;
            this.btnToolNavigate.Checked = button == this.btnToolNavigate;
            this.btnToolZoom.Checked = button == this.btnToolZoom;
            this.btnToolWalk.Checked = button == this.btnToolWalk;
            this.btnToolLink.Checked = button == this.btnToolLink;
        }

        /// <summary>
        /// Same rule for the menu items: at most one is checked, and null unchecks all six.
        /// </summary>
        private void CheckToolMenuItem(ToolStripMenuItem item)
        {
            this.mnuToolFly.Checked = item == this.mnuToolFly;
            this.mnuToolNavigate.Checked = item == this.mnuToolNavigate;
            this.mnuToolPick.Checked = item == this.mnuToolPick;
            this.mnuToolWalk.Checked = item == this.mnuToolWalk;
            this.mnuToolZoom.Checked = item == this.mnuToolZoom;
            this.mnuToolLink.Checked = item == this.mnuToolLink;
        }

        /// <summary>
        /// Caches the control's tools by interface. The tests run in a fixed order, so a tool
        /// implementing several of these interfaces fills only the first matching field, and a
        /// later tool of the same kind replaces an earlier one. OnLoad calls this once the control
        /// exists.
        /// </summary>
        private void GetSceneViewerTools()
        {
            ITool tool;
            IToolCollection collection = this.SceneViewer.Tools;
            uint count = collection.Count;

            for (uint i = 0; i < count; i++)
            {
                tool = collection[i];
                if (tool is IFlyTool)
                {
                    this._flyTool = (IFlyTool)tool;
                }
                else if (tool is INavigateTool)
                {
                    this._navTool = (INavigateTool)tool;
                }
                else if (tool is IPickTool)
                {
                    this._pickTool = (IPickTool)tool;
                }
                else if (tool is IWalkTool)
                {
                    this._walkTool = (IWalkTool)tool;
                }
                else if (tool is IZoomTool)
                {
                    this._zoomTool = (IZoomTool)tool;
                }
                else if (tool is ILinkTool)
                {
                    this._linkTool = (ILinkTool)tool;
                }
            }
        }

        /// <summary>
        /// Shows a dialog listing each resource path that failed during the last load; nothing
        /// appears when the list is empty.
        /// </summary>
        private void DisplayFailedResourceMessage()
        {
            if (this._failedResources.Count > 0)
            {
                FailedResourceMessageWindow dlg = new FailedResourceMessageWindow();
                dlg.AddResources(this._failedResources);
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Toggle pattern shared by the secondary windows: with no instance a window is shown and
        /// its FormClosed hooked so the check marks clear when the user closes it; otherwise the
        /// instance is closed. The button and menu checks are then read back from whatever Instance
        /// holds, and are false when it holds nothing.
        /// </summary>
        private void ToggleMovieControls()
        {
            if (MovieRecorderControlWindow.Instance == null)
            {
                MovieRecorderControlWindow.Show(this, this.SceneViewer);
                MovieRecorderControlWindow.Instance.FormClosed += MovieWindow_FormClosed;
            }
            else
            {
                MovieRecorderControlWindow.Instance.Close();
            }

            if (MovieRecorderControlWindow.Instance != null)
            {
                this.btnShowMovieControls.Checked = MovieRecorderControlWindow.Instance.Visible;
            }
            else
            {
                this.btnShowMovieControls.Checked = false;
            }
            this.mnuMovieControls.Checked = this.btnShowMovieControls.Checked;
        }

        /// <summary>
        /// Same toggle pattern; the flythrough window is also given the scene file, which is null
        /// for a bare model.
        /// </summary>
        private void ToggleFlythroughControls()
        {
            if (TourControlWindow.Instance == null)
            {
                TourControlWindow.Show(this, _sceneFile, this.SceneViewer);
                TourControlWindow.Instance.FormClosed += TourWindow_FormClosed;
            }
            else
            {
                TourControlWindow.Instance.Close();
            }

            if (TourControlWindow.Instance != null)
            {
                this.mnuFlythrough.Checked = TourControlWindow.Instance.Visible;
            }
            else
            {
                this.mnuFlythrough.Checked = false;
            }
            this.btnShowTourControls.Checked = this.mnuFlythrough.Checked;
        }

        /// <summary>
        /// Also hooks BookmarksChanged, so edits made in the window rebuild the Go to Bookmark
        /// menu.
        /// </summary>
        private void ToggleBookmarksWindow()
        {
            if (BookmarksWindow.Instance == null)
            {
                BookmarksWindow.Show(this, this._sceneFile, SceneViewer);
                BookmarksWindow.Instance.FormClosed += BookmarksWindow_FormClosed;
                BookmarksWindow.Instance.BookmarksChanged +=BookmarksWindow_BookmarksChanged;
            }
            else
            {
                BookmarksWindow.Instance.Close();
            }

            if (BookmarksWindow.Instance != null)
            {
                this.btnShowBookmarksWindow.Checked = BookmarksWindow.Instance.Visible;
            }
            else
            {
                this.btnShowBookmarksWindow.Checked = false;
            }
            this.mnuBookmarkWindow.Checked = this.btnShowBookmarksWindow.Checked;
        }

        /// <summary>
        /// Unlike the other windows, this one is hidden and shown rather than closed, so a single
        /// instance lives on until it is closed; VisibleChanged keeps the toolbar button in step.
        /// </summary>
        private void ToggleIdentifyWindow()
        {
            if (IdentifyWindow.Instance == null)
            {
                IdentifyWindow.Show(this, this.SceneViewer);
                IdentifyWindow.Instance.FormClosed += new FormClosedEventHandler(this.IdentifyWindow_FormClosed);
                IdentifyWindow.Instance.VisibleChanged += new EventHandler(IdentifyWindow_VisibleChanged);
            }
            else if (IdentifyWindow.Instance.Visible)
            {
                IdentifyWindow.Instance.Hide();
            }
            else
            {
                IdentifyWindow.Instance.Show();
            }

            if (IdentifyWindow.Instance != null)
            {
                this.btnIdentify.Checked = IdentifyWindow.Instance.Visible;
            }
            else
            {
                this.btnIdentify.Checked = false;
            }
            this.mnuIdentify.Checked = this.btnIdentify.Checked;
        }

        private void ToggleEnvironmentWindow()
        {
            if (EnvironmentWindow.Instance == null)
            {
                EnvironmentWindow.Show(this, this.SceneViewer);
                EnvironmentWindow.Instance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EnvironmentWindow_FormClosed);
            }
            else
            {
                EnvironmentWindow.Instance.Close();
            }

            if (EnvironmentWindow.Instance != null)
            {
                this.btnShowEnvironmentWindow.Checked = EnvironmentWindow.Instance.Visible;
            }
            else
            {
                this.btnShowEnvironmentWindow.Checked = false;
            }
            this.mnuEnvControls.Checked = this.btnShowEnvironmentWindow.Checked;
        }

        /* --------------------------------------
         * Recent files
         * -------------------------------------- */
        private void CreateRecentMenu()
        {
            // The menu is rebuilt from scratch from AppSettings.RecentFiles; each item keeps its
            // path in Tag for mnuRecentFile_Click, and an empty list disables the Recent menu.
            mnuRecent.DropDownItems.Clear();
            foreach (string file in AppSettings.RecentFiles)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(file);
                mnuRecent.DropDownItems.Add(item);
                item.Tag = file;
                item.Click += mnuRecentFile_Click;
            }
            mnuRecent.Enabled = mnuRecent.DropDownItems.Count > 0;
        }

        /* --------------------------------------
         * Messaging
         * -------------------------------------- */
        private void BeginArcMapExtensionSearch()
        {
            // Without a scene there is nothing to link to, so nothing happens; otherwise any
            // earlier messenger is shut down and a new search begins for this scene's ID.
            if (SceneViewer.Scene != null)
            {
                try
                {
                    ShutdownMessenger();

                    SceneViewer.LogMessage("Searching for ArcMap instance");
                    LinkTimer.Stop();

                    mnuLinkWithArcMap.Checked = false;
                    StatusLinkStatus.Text = "Not connected to ArcMap Session";
                    _messenger = new ViewerMessenger();
                    _messenger.Connected += Messenger_Connected;
                    _messenger.BeginSearch(SceneViewer.Scene.SceneID);

                    // A null inner Messenger means no connection was made during BeginSearch;
                    // LinkTimer at 5000 ms then gives the search five seconds before
                    // LinkTimer_Tick abandons it, unless Messenger_Connected stops the timer
                    // first.
                    if (_messenger.Messenger == null)
                    {
                        // Start the timeout timer.
                        LinkTimer.Start();
                    }
                }
                catch (Exception exc)
                {
                    // Any failure leaves the window unlinked; the error goes to the control's log
                    // rather than to a dialog.
                    SceneViewer.LogMessage(String.Format("Error while searching for Scenario 3D extension: {0}", exc));
                    ShutdownMessenger();
                }
            }
        }

        /// <summary>
        /// May be raised off the UI thread; Invoke re-enters this handler on the UI thread and
        /// waits for it. The handlers for incoming messages are attached only now that the inner
        /// Messenger exists.
        /// </summary>
        private void Messenger_Connected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler me = new EventHandler(Messenger_Connected);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            LinkTimer.Stop();

            AddMessengerHandlers();

            mnuLinkWithArcMap.Checked = true;

            StatusLinkStatus.Text = "Connected to ArcMap Session";
        }

        /// <summary>
        /// Detaches handlers from the inner Messenger before disposing it, then disposes the outer
        /// messenger. Each step checks for null, so a call with nothing linked only resets the
        /// status text and the menu check.
        /// </summary>
        private void ShutdownMessenger()
        {
            if (_messenger != null)
            {
                if (_messenger.Messenger != null)
                {
                    RemoveMessengerHandlers();
                    _messenger.Messenger.Dispose();
                    _messenger.Messenger = null;
                }

                _messenger.Dispose();
                _messenger = null;
            }

            this.StatusLinkStatus.Text = "Not connected to ArcMap Session";
            this.mnuLinkWithArcMap.Checked = false;
        }

        private void LinkTimer_Tick(object sender, EventArgs e)
        {
            // Turn off the timer.
            LinkTimer.Stop();

            // Shutdown the unconnected messenger.
            ShutdownMessenger();
        }

        /* --------------------------------------
         * Bookmarks
         * -------------------------------------- */
        private void PromptNewBookmark()
        {
            // The prompt receives the existing bookmarks; a null or empty name creates nothing.
            string result = Dialogs.PromptNewBookmarkName(this, _sceneFile.Bookmarks);
            if (!String.IsNullOrEmpty(result))
            {
                CreateBookmark(result);
            }
        }

        /// <summary>
        /// Rebuilt from the scene file's bookmarks; the menu stays disabled when there is no scene
        /// file or no bookmark, because only ListBookmarkMenuItem enables it.
        /// </summary>
        private void CreateBookmarkMenu()
        {
            // Repopulate the bookmark menu
            this.mnuGoToBookmark.DropDownItems.Clear();
            this.mnuGoToBookmark.Enabled = false;
            if (_sceneFile != null)
            {
                foreach (SceneFileBookmark item in _sceneFile.Bookmarks)
                {
                    ListBookmarkMenuItem(item);
                }
            }
        }

        private void ListBookmarkMenuItem(SceneFileBookmark mark)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(mark.Name);
            item.Tag = mark;
            item.Click += BookmarkMenuItem_Click;
            this.mnuGoToBookmark.DropDownItems.Add(item);
            // With the item just added the count is at least one, so listing any bookmark enables
            // the menu.
            if (this.mnuGoToBookmark.DropDownItems.Count > 0)
            {
                this.mnuGoToBookmark.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the current camera position, direction and focus point component by component
        /// into SceneFileVector values, adds the bookmark to the scene file, marks the scene
        /// changed and appends a menu item for it. A scene file must exist; in this class only
        /// PromptNewBookmark calls it.
        /// </summary>
        private SceneFileBookmark CreateBookmark(String name)
        {
            IVector3 campos;
            IVector3 camdir;
            IVector3 focpnt;
            SceneFileBookmark newMark;

            campos = this.SceneViewer.Scene.CameraPosition;
            camdir = this.SceneViewer.Scene.CameraDirection;
            focpnt = this.SceneViewer.Scene.FocusPoint;

            newMark = new SceneFileBookmark();
            newMark.Name = name;
            newMark.CameraPosition = new SceneFileVector(campos.X, campos.Y, campos.Z);
            newMark.CameraDirection = new SceneFileVector(camdir.X, camdir.Y, camdir.Z);
            newMark.FocusPoint = new SceneFileVector(focpnt.X, focpnt.Y, focpnt.Z);
            _sceneFile.Bookmarks.Add(newMark);
            _sceneFile.HasUnsavedChanges = true;

            ListBookmarkMenuItem(newMark);
            return newMark;
        }

        /// <summary>
        /// Rebuilds the three stored vectors as control vectors, narrowing each component to float,
        /// and flies the camera there at the speed from AppSettings.FlyToSpeed.
        /// </summary>
        private void GoToBookmark(SceneFileBookmark mark)
        {
            Vector3 campos;
            Vector3 camdir;
            Vector3 focpnt;
            Int32 speed;

            campos = new Vector3Class();
            campos.Set((float)mark.CameraPosition.X, (float)mark.CameraPosition.Y, (float)mark.CameraPosition.Z);
            camdir = new Vector3Class();
            camdir.Set((float)mark.CameraDirection.X, (float)mark.CameraDirection.Y, (float)mark.CameraDirection.Z);
            focpnt = new Vector3Class();
            focpnt.Set((float)mark.FocusPoint.X, (float)mark.FocusPoint.Y, (float)mark.FocusPoint.Z);
            speed = AppSettings.FlyToSpeed;

            this.SceneViewer.Scene.FlyTo(campos, camdir, focpnt, speed);
        }

        private void BookmarkMenuItem_Click(object sender, EventArgs e)
        {
            // The bookmark travels in the menu item's Tag, set in ListBookmarkMenuItem.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            GoToBookmark((SceneFileBookmark)item.Tag);
        }

        /* --------------------------------------
         * Control events
         * -------------------------------------- */
        private void TOC_LayerVisibleChanged(object sender, TOCLayerEventArgs e)
        {
            // Visibility toggled in the tree is reported by layer ID, and only while a messenger
            // exists.
            if (_messenger != null)
            {
                _messenger.SendLayerVisibilityChanged(e.Layer.ID, e.Layer.Visible);
            }
        }

        /// <summary>
        /// Shows the selected layer's opacity on the slider, scaled by 100: opacity 0.35 gives 35,
        /// and because the cast truncates, 0.356 also gives 35. With no layer selected the slider
        /// is disabled.
        /// </summary>
        private void TOC_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            if (TOC.SelectedLayer != null)
            {
                this.trkOpacity.Enabled = true;
                _ignoreControls = true;
                this.trkOpacity.Value = (int)(TOC.SelectedLayer.Opacity * 100);
                _ignoreControls = false;
            }
            else
            {
                this.trkOpacity.Enabled = false;
            }
        }

        /// <summary>
        /// BeginInvoke queues the call on the UI thread without waiting; the selection is then
        /// gathered and sent from there.
        /// </summary>
        private void SceneViewer_SelectionChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler me = new EventHandler(SceneViewer_SelectionChanged);
                this.BeginInvoke(me, new object[] { sender, e });
                return;
            }

            this.SendSelectionToArcMap();
        }

        /// <summary>
        /// Throttles view cone messages. Off the UI thread the event is requeued with BeginInvoke.
        /// With a messenger: after five seconds the wait for an acknowledgement is dropped; while
        /// still waiting, only the latest view is kept for Messenger_ViewConeAcknowledged; more
        /// than a second since the last send sends now; otherwise the view is stored for
        /// ViewConeTimer. Example: not waiting and last send 0.4 s ago, the move is stored and the
        /// timer sends it about a second later.
        /// </summary>
        private void SceneViewer_CameraPositionChanged(object sender, ISceneViewerControlEvents_CameraPositionChangedEvent e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ISceneViewerControlEvents_CameraPositionChangedEventHandler me = new ISceneViewerControlEvents_CameraPositionChangedEventHandler(this.SceneViewer_CameraPositionChanged);
                    this.BeginInvoke(me, new object[] { sender, e });
                }
                else if (_messenger != null)
                {
                    // The lock is on the same messenger object ViewConeTimer_Tick locks, so the
                    // flag, the stored view and the timestamp change together.
                    lock (_messenger)
                    {
                        TimeSpan span = DateTime.Now.Subtract(_lastViewConeTime);
                        // A send older than five seconds no longer blocks new ones, so a lost
                        // acknowledgement holds back updates for at most that long.
                        if (span.TotalSeconds > 5)
                        {
                            _waitingForViewConeAck = false;
                        }

                        if (_waitingForViewConeAck)
                        {
                            _viewConeInfo = new ViewCone(e.position.X, e.position.Y, e.position.Z, e.direction.X, e.direction.Y, e.direction.Z, this.SceneViewer.Scene.CameraFOV);
                        }
                        else if (span.TotalMilliseconds > 1000)
                        {
                            // The timer is stopped so a deferred older view is not sent after this
                            // newer one.
                            ViewConeTimer.Stop();
                            _waitingForViewConeAck = true;
                            _messenger.SendViewConeChanged(e.position.X, e.position.Y, e.position.Z, e.direction.X, e.direction.Y, e.direction.Z, this.SceneViewer.Scene.CameraFOV);
                            _lastViewConeTime = DateTime.Now;
                        }
                        else
                        {
                            _cameraPosition = e.position;
                            _cameraDirection = e.direction;
                            ViewConeTimer.Start();
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Distinct resource paths that failed during the current load; LoadStarted replaces the
        /// list and LoadFinished shows it. Example: the same texture failing twice is listed once.
        /// </summary>
        private List<String> _failedResources;
        private void SceneViewer_ResourceLoadFailed(object sender, ISceneViewerControlEvents_ResourceLoadFailedEvent e)
        {
            if (!_failedResources.Contains(e.resourcePath))
            {
                _failedResources.Add(e.resourcePath);
            }
        }

        /// <summary>
        /// Locks the progress label so these UI updates are not interleaved with another
        /// LoadFinished, then re-enables Save when there is a scene file (not for a model) and
        /// lists the resources that failed to load.
        /// </summary>
        private void SceneViewer_LoadFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                System.EventHandler me = new System.EventHandler(SceneViewer_LoadFinished);
                this.BeginInvoke(me, new object[] { sender, e });
                return;
            }

            lock (this.StatusProgressLabel)
            {
                _loading = false;
                mnuSaveScene.Enabled = _sceneFile != null;
                this.StatusProgressLabel.Visible = false;
                this.StatusProgressBar.Visible = false;
                // DoEvents lets the hidden progress items repaint before the modal failed-resource
                // dialog opens.
                Application.DoEvents();
                DisplayFailedResourceMessage();
            }
        }

        /// <summary>
        /// Invoke runs this synchronously on the UI thread. The bar value is the running count
        /// against the Maximum set from itemCount in LoadStarted; example: 12 of 40 items fills the
        /// bar to 30 percent.
        /// </summary>
        private void SceneViewer_LoadedItem(object sender, ISceneViewerControlEvents_LoadedItemEvent e)
        {
            if (this.InvokeRequired)
            {
                ISceneViewerControlEvents_LoadedItemEventHandler me = new ISceneViewerControlEvents_LoadedItemEventHandler(SceneViewer_LoadedItem);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            StatusProgressBar.Value = (int)e.itemsLoaded;
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the name of the item now loading; DoEvents repaints the status strip while the
        /// load is under way.
        /// </summary>
        private void SceneViewer_LoadingItem(object sender, ISceneViewerControlEvents_LoadingItemEvent e)
        {
            if (this.InvokeRequired)
            {
                ISceneViewerControlEvents_LoadingItemEventHandler me = new ISceneViewerControlEvents_LoadingItemEventHandler(SceneViewer_LoadingItem);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            StatusProgressLabel.Text = e.itemName;
            Application.DoEvents();
        }

        /// <summary>
        /// Resets per-load state: a fresh failure list, an empty label, and a visible bar running
        /// from 0 to itemCount.
        /// </summary>
        private void SceneViewer_LoadStarted(object sender, ISceneViewerControlEvents_LoadStartedEvent e)
        {
            if (this.InvokeRequired)
            {
                ISceneViewerControlEvents_LoadStartedEventHandler me = new ISceneViewerControlEvents_LoadStartedEventHandler(SceneViewer_LoadStarted);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            _failedResources = new List<string>();
            StatusProgressLabel.Text = "";
            StatusProgressBar.Value = 0;
            StatusProgressBar.Maximum = (int)e.itemCount;
            StatusProgressBar.Visible = true;
            StatusProgressLabel.Visible = true;
            Application.DoEvents();
        }

        private void SceneViewer_LayerOpacityChanged(object sender, ISceneViewerControlEvents_LayerOpacityChangedEvent e)
        {
            IMap map = this.SceneViewer.Scene.Maps.GetByID(e.mapID);
            ILayer layer = map.Layers.GetByID(e.layerID);
            if (layer != null)
            {
                // The scene file is looked up by the same map and layer IDs as the control. A
                // layer without a scene file entry (or a model, which has no scene file) only has
                // its on-screen opacity changed.
                SceneFileMap sMap = _sceneFile != null ? _sceneFile.Maps.GetByID(e.mapID) : null;
                SceneFileLayer sLayer = sMap != null ? sMap.Layers.GetByID(e.layerID) : null;
                if (sLayer != null)
                {
                    sLayer.Opacity = layer.Opacity;
                }

                // The slider follows only when the changed layer is the one selected in the tree,
                // with _ignoreControls raised so the write does not come back through
                // trkOpacity_Scroll.
                if (this.TOC.SelectedLayer == layer)
                {
                    _ignoreControls = true;
                    trkOpacity.Value = (Int32)(layer.Opacity * 100);
                    _ignoreControls = false;
                }
            }
        }

        /// <summary>
        /// Answers the control's request for one attribute: the value comes from
        /// ArcUtil.GetFieldValue for the layer, object ID and field in the event, and an exception
        /// there is turned into "Error: " text so a failed lookup yields text rather than an
        /// exception.
        /// </summary>
        private void SceneViewer_QueryFieldValue(object sender, ISceneViewerControlEvents_QueryFieldValueEvent e)
        {
            IMap map = this.SceneViewer.Scene.Maps.GetByID(e.mapID);
            ILayer layer = map.Layers.GetByID(e.layerID);

            try
            {
                e.value = ArcUtil.GetFieldValue(layer, e.oid, e.field);
            }
            catch (Exception ex)
            {
                e.value = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// These FormClosed handlers clear both the button and the menu check when the user closes
        /// a secondary window directly rather than through its toggle.
        /// </summary>
        private void MovieWindow_FormClosed(Object sender, FormClosedEventArgs e)
        {
            this.btnShowMovieControls.Checked = false;
            this.mnuMovieControls.Checked = false;
        }

        private void TourWindow_FormClosed(Object sender, FormClosedEventArgs e)
        {
            this.btnShowTourControls.Checked = false;
            this.mnuFlythrough.Checked = false;
        }

        private void BookmarksWindow_FormClosed(Object sender, FormClosedEventArgs e)
        {
            this.mnuBookmarkWindow.Checked = false;
            this.btnShowBookmarksWindow.Checked = false;
        }

        private void BookmarksWindow_BookmarksChanged(Object sender, EventArgs e)
        {
            CreateBookmarkMenu();
        }

        private void EnvironmentWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.mnuEnvControls.Checked = false;
            this.btnShowEnvironmentWindow.Checked = false;
        }

        /// <summary>
        /// The slider's 0 to 100 becomes opacity 0.0 to 1.0; example: 75 gives 0.75. The scene is
        /// marked changed only when there is a scene file, so for a bare model the change is on
        /// screen only.
        /// </summary>
        private void trkOpacity_Scroll(Object sender, EventArgs e)
        {
            if (!_ignoreControls &&
                this.TOC != null &&
                this.TOC.SelectedLayer != null)
            {
                TOC.SelectedLayer.Opacity = (float)(this.trkOpacity.Value) / 100;
                if (_sceneFile != null)
                {
                    _sceneFile.HasUnsavedChanges = true;
                }
            }
        }

        /// <summary>
        /// Sends the view stored by SceneViewer_CameraPositionChanged and marks an acknowledgement
        /// as awaited. Enabled is cleared first so the timer fires once per Start; with no
        /// messenger nothing is sent.
        /// </summary>
        private void ViewConeTimer_Tick(object sender, EventArgs e)
        {
            this.ViewConeTimer.Enabled = false;
            if (_messenger == null)
            {
                return;
            }
            lock (_messenger)
            {
                _waitingForViewConeAck = true;
                _messenger.SendViewConeChanged(
                    _cameraPosition.X, _cameraPosition.Y, _cameraPosition.Z,
                    _cameraDirection.X, _cameraDirection.Y, _cameraDirection.Z,
                    this.SceneViewer.Scene.CameraFOV);
                _lastViewConeTime = DateTime.Now;
            }
        }

        /* --------------------------------------
         * Menu and toolbar events
         * -------------------------------------- */
        private void mnuOpen_Click(object sender, System.EventArgs e)
        {
            ShowOpenSceneDialog();
        }

        private void mnuSaveScene_Click(object sender, EventArgs e)
        {
            SaveScene();
        }

        private void mnuSaveScreenshot_Click(object sender, EventArgs e)
        {
            // F12 runs this outside the message dispatch that hands errors to the program's handler.
            try
            {
                SaveScreenshot(System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception ex)
            {
                Util.ShowError(this, ex);
            }
        }

        private void mnuSceneProperties_Click(object sender, System.EventArgs e)
        {
            ShowScenePropsDialog(ScenePropertiesDialogPage.General);
        }

        private void mnuRecentFile_Click(System.Object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            LoadScene((string)item.Tag);
        }

        /// <summary>
        /// Reload reads the last file from disk again, so unsaved edits are dropped without a
        /// prompt.
        /// </summary>
        private void mnuReloadScene_Click(System.Object sender, EventArgs e)
        {
            if (_sceneFile != null)
            {
                this.CloseScene();
                this.LoadScene(_filename);
            }
        }

        /// <summary>
        /// The check mark tells linked from unlinked: unchecking shuts the messenger down, while
        /// checking starts a new search, which checks the item again only once a connection is
        /// made.
        /// </summary>
        private void mnuLinkWithArcMap_Click(System.Object sender, System.EventArgs e)
        {
            if (mnuLinkWithArcMap.Checked)
            {
                ShutdownMessenger();
            }
            else
            {
                BeginArcMapExtensionSearch();
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void mnuToolNavigate_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._navTool);
        }

        private void mnuToolFly_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._flyTool);
        }

        private void mnuToolWalk_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._walkTool);
        }

        private void mnuToolZoom_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._zoomTool);
        }

        private void mnuToolPick_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._pickTool);
        }

        private void mnuToolLink_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._linkTool);
        }

        private void mnuOptions_Click(object sender, System.EventArgs e)
        {
            ShowOptionsDialog();
        }

        /// <summary>
        /// The new value is saved to settings at once, so LoadScene also applies it to later loads.
        /// </summary>
        private void mnuSolidGround_Click(object sender, System.EventArgs e)
        {
            this.SceneViewer.SolidGround = !this.SceneViewer.SolidGround;
            this.mnuSolidGround.Checked = this.SceneViewer.SolidGround;
            AppSettings.SolidGround = this.SceneViewer.SolidGround;
           AppSettings.Save();
        }

        private void mnuBookmarkWindow_Click(object sender, System.EventArgs e)
        {
            ToggleBookmarksWindow();
        }

        private void mnuFullExtent_Click_1(object sender, System.EventArgs e)
        {
            SceneViewer.ZoomFullExtent();
        }

        private void mnuMovieControls_Click(object sender, System.EventArgs e)
        {
            ToggleMovieControls();
        }

        private void mnuClearSelection_Click(object sender, System.EventArgs e)
        {
            // Only the selection in the active map is cleared.
            uint layerIndex;
            ZalroFenViewer.ILayer layer;
            ZalroFenViewer.IMap map = this.SceneViewer.ActiveMap;
            for (layerIndex = 0; layerIndex < map.Layers.Count; layerIndex++)
            {
                layer = map.Layers[layerIndex];

                layer.Selection.Clear();
            }

            // The peer is told of the now empty active-map selection together with any selections
            // still held in other maps.
            this.SendSelectionToArcMap();
        }

        private void mnuZoomToSelection_Click(object sender, System.EventArgs e)
        {
            if (this.SceneViewer.Scene != null)
            {
                this.SceneViewer.Scene.ZoomToSelection(1);
            }
        }

        private void mnuSetSelectableLayers_Click(object sender, System.EventArgs e)
        {
            if (this.SceneViewer.ActiveMap != null)
            {
                SetSelectableLayersDialog dlg = new SetSelectableLayersDialog();
                dlg.Map = this.SceneViewer.ActiveMap;
                dlg.ShowDialog(this);
            }
        }

        private void mnuFullExtent_Click(System.Object sender, System.EventArgs e)
        {
            SceneViewer.ZoomFullExtent();
            SceneViewer.Refresh();
        }

        private void mnuSaveBookmark_Click(System.Object sender, System.EventArgs e)
        {
            PromptNewBookmark();
        }

        private void mnuBookmarks_Click(System.Object sender, System.EventArgs e)
        {
            ToggleBookmarksWindow();
        }

        private void mnuEnvControls_Click(System.Object sender, System.EventArgs e)
        {
            ToggleEnvironmentWindow();
        }

        private void mnuViewLocation_Click(object sender, EventArgs e)
        {
            SceneViewer.ShowLocationInfo = !SceneViewer.ShowLocationInfo;
            mnuViewLocation.Checked = SceneViewer.ShowLocationInfo;
        }

        private void mnuViewCompass_Click(object sender, EventArgs e)
        {
            SceneViewer.ShowCompass = !SceneViewer.ShowCompass;
            mnuViewCompass.Checked = SceneViewer.ShowCompass;
        }

        private void mnuIdentify_Click(System.Object sender, System.EventArgs e)
        {
            ToggleIdentifyWindow();
        }

        private void mnuViewDebugInfo_Click(System.Object sender, System.EventArgs e)
        {
            SceneViewer.ShowDebugInfo = !SceneViewer.ShowDebugInfo;
            mnuViewDebugInfo.Checked = SceneViewer.ShowDebugInfo;
        }

        /// <summary>
        /// The message window needs a live link; a search in progress, whose inner Messenger is
        /// still null, counts as not active.
        /// </summary>
        private void mnuMessageWindow_Click(System.Object sender, System.EventArgs e)
        {
            if (_messenger != null &&
                _messenger.Messenger != null)
            {
                new MessengerWindow(_messenger.Messenger).Show(this);
            }
            else
            {
                MessageBox.Show(this, "Messenger is not active.");
            }
        }

        private void mnuWireframe_Click(System.Object sender, System.EventArgs e)
        {
            SceneViewer.Wireframe = !SceneViewer.Wireframe;
            mnuWireframe.Checked = SceneViewer.Wireframe;
        }

        private void mnuDebugPriority_Click(System.Object sender, System.EventArgs e)
        {
            PriorityWindow dlg = new PriorityWindow(this.SceneViewer);
            dlg.Show(this);
        }

        private void mnuAbout_Click(System.Object sender, System.EventArgs e)
        {
            AboutWindow about = new AboutWindow();
            about.ShowDialog(this);
        }

        private void mnuHelpIndex_Click(object sender, EventArgs e)
        {
            ZalroFen.HelpServer.HelpServer.DisplayIndex();
        }

        private void mnuHelpSearch_Click(object sender, EventArgs e)
        {
            // The help search receives this window's handle, narrowed to Int32.
            ZalroFen.HelpServer.HelpServer.DisplaySearch(this.Handle.ToInt32());
        }

        private void mnuHelpContents_Click(object sender, EventArgs e)
        {
            ZalroFen.HelpServer.HelpServer.DisplayTOC();
        }

        private void btnOpen_Click(System.Object sender, System.EventArgs e)
        {
            ShowOpenSceneDialog();
        }

        private void btnToolNavigate_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._navTool);
        }

        private void btnToolFly_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._flyTool);
        }

        private void btnToolWalk_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._walkTool);
        }

        private void btnToolZoom_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._zoomTool);
        }

        private void btnToolPick_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._pickTool);
        }

        private void btnToolLink_Click(object sender, System.EventArgs e)
        {
            ActivateTool(this._linkTool);
        }

        private void btnToolFullExtent_Click(object sender, System.EventArgs e)
        {
            this.SceneViewer.ZoomFullExtent();
            this.SceneViewer.Refresh();
        }

        /// <summary>
        /// Toggles rendering and sets the button's check, which drives
        /// btnPauseRendering_CheckedChanged to swap the icon; Refresh redraws the control either
        /// way.
        /// </summary>
        private void btnPauseRendering_Click(object sender, System.EventArgs e)
        {
            if (this.SceneViewer.RenderingPaused)
            {
                this.SceneViewer.ResumeRendering();
                this.btnPauseRendering.Checked = false;
            }
            else
            {
                this.SceneViewer.PauseRendering();
                this.btnPauseRendering.Checked = true;
            }
            this.SceneViewer.Refresh();
        }

        /// <summary>
        /// The icon shows the action a click will take: Play while paused, Pause while running.
        /// </summary>
        private void btnPauseRendering_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnPauseRendering.Checked)
            {
                this.btnPauseRendering.Image = ZalroFen.Properties.Resources.Play_16;
            }
            else
            {
                this.btnPauseRendering.Image = ZalroFen.Properties.Resources.Pause_16;
            }
        }

        private void btnIdentify_Click(object sender, System.EventArgs e)
        {
            ToggleIdentifyWindow();
        }

        private void IdentifyWindow_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.btnIdentify.Checked = false;
            this.mnuIdentify.Checked = false;
        }

        /// <summary>
        /// Only the button follows visibility here; the menu check is updated in
        /// ToggleIdentifyWindow.
        /// </summary>
        private void IdentifyWindow_VisibleChanged(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            this.btnIdentify.Checked = form.Visible;
        }

        private void btnShowMovieControls_Click(object sender, System.EventArgs e)
        {
            ToggleMovieControls();
        }

        private void btnShowTourControls_Click(object sender, System.EventArgs e)
        {
            ToggleFlythroughControls();
        }

        private void btnShowBookmarksWindow_Click(object sender, System.EventArgs e)
        {
            ToggleBookmarksWindow();
        }

        private void btnShowEnvironmentWindow_Click(object sender, System.EventArgs e)
        {
            ToggleEnvironmentWindow();
        }

        private void mnuFlythrough_Click(System.Object sender, System.EventArgs e)
        {
            ToggleFlythroughControls();
        }

        #region Messenger Event Handlers (Inside)
        // There is a lot of overlap in logic here with the main form, but a lot of
        // decisions and specifics wants those to seperate.  Maybe some day I'll figure
        // out the correct design method to get around it.
        private void AddMessengerHandlers()
        {
            // Called from Messenger_Connected once the inner Messenger exists; these eight
            // subscriptions must match those in RemoveMessengerHandlers, which removes them with
            // new delegates equal to these by target and method.
            this._messenger.Messenger.ActiveMapChanged += new EventHandler<MapEventArgs>(Messenger_ActiveMapChanged);
            this._messenger.Messenger.LayerVisibilityChanged += new EventHandler<LayerEventArgs>(Messenger_LayerVisibilityChanged);
            this._messenger.Messenger.SettingChanged += new EventHandler<SettingEventArgs>(Messenger_SettingChanged);
            this._messenger.Messenger.ViewConeAcknowledged += new EventHandler(Messenger_ViewConeAcknowledged);
            this._messenger.Messenger.ReloadFeatures += new EventHandler<ReloadFeaturesEventArgs>(Messenger_ReloadFeatures);
            this._messenger.Messenger.ClientConnected += new EventHandler(Messenger_ClientConnected);
            this._messenger.Messenger.ClientDisconnected += new EventHandler(Messenger_ClientDisconnected);
            this._messenger.Messenger.MessageReceived += new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
        }

        private void RemoveMessengerHandlers()
        {
            // Removal is skipped when there is no live link, since the handlers are added only on
            // connection.
            if ((_messenger != null) &&
                (_messenger.Messenger != null))
            {
                this._messenger.Messenger.ActiveMapChanged -= new EventHandler<MapEventArgs>(Messenger_ActiveMapChanged);
                this._messenger.Messenger.LayerVisibilityChanged -= new EventHandler<LayerEventArgs>(Messenger_LayerVisibilityChanged);
                this._messenger.Messenger.SettingChanged -= new EventHandler<SettingEventArgs>(Messenger_SettingChanged);
                this._messenger.Messenger.ViewConeAcknowledged -= new EventHandler(Messenger_ViewConeAcknowledged);
                this._messenger.Messenger.ReloadFeatures -= new EventHandler<ReloadFeaturesEventArgs>(Messenger_ReloadFeatures);
                this._messenger.Messenger.ClientConnected -= new EventHandler(Messenger_ClientConnected);
                this._messenger.Messenger.ClientDisconnected -= new EventHandler(Messenger_ClientDisconnected);
                this._messenger.Messenger.MessageReceived -= new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
            }
        }

        /// <summary>
        /// Only SelectionChanged messages are acted on; other types fall through the switch and are
        /// ignored.
        /// </summary>
        void Messenger_MessageReceived(object sender, MessageEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<MessageEventArgs> me = new EventHandler<MessageEventArgs>(Messenger_MessageReceived);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            Shared.Message message = e.Message;

            switch (message.Type)
            {
                case MessageType.SelectionChanged:
                    HandleSelectionChanged(new SelectionChangedMessage(message));
                    break;
            }
        }

        /// <summary>
        /// For each layer named in the message, replaces that layer's selection with the listed
        /// feature IDs; layers not named keep theirs, and EndUpdate sits in finally so an exception
        /// leaves no layer mid-update. The menu items reflect this message alone. Example: layer 4
        /// with [10, 11] and layer 6 with [] clears both, selects 10 and 11 in layer 4, and enables
        /// the items.
        /// </summary>
        private void HandleSelectionChanged(SelectionChangedMessage message)
        {
            List<UInt32> sfids;
            IFeatureSelection selection;
            ILayer layer;
            Boolean featuresSelected = false;

            foreach (UInt32 id in message.Layers)
            {
                sfids = message.GetSelectedFeatures(id);

                layer = this.SceneViewer.Scene.Maps.FindLayerByID(id);
                // A layer this scene does not hold is passed over.
                if (layer == null)
                    continue;

                selection = layer.Selection;
                selection.BeginUpdate();
                try
                {
                    selection.Clear();
                    if (sfids.Count > 0)
                    {
                        featuresSelected = true;
                    }

                    foreach (UInt32 s3dfid in sfids)
                    {
                        selection.Add(s3dfid);
                    }
                }
                finally
                {
                    layer.Selection.EndUpdate();
                }
            }

            // Update GUI
            mnuClearSelection.Enabled = featuresSelected;
            mnuZoomToSelection.Enabled = featuresSelected;
        }

        /// <summary>
        /// Client connect and disconnect only update the menu check and status text; the messenger
        /// itself is left as it is.
        /// </summary>
        private void Messenger_ClientConnected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler me = new EventHandler(this.Messenger_ClientConnected);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            mnuLinkWithArcMap.Checked = true;
            StatusLinkStatus.Text = "Connected to ArcMap Session";
        }

        private void Messenger_ClientDisconnected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler me = new EventHandler(this.Messenger_ClientDisconnected);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            mnuLinkWithArcMap.Checked = false;
            StatusLinkStatus.Text = "Not Connected to ArcMap Session";
        }

        private void Messenger_ActiveMapChanged(object sender, MapEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<MapEventArgs> me = new EventHandler<MapEventArgs>(this.Messenger_ActiveMapChanged);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            // Ignored while linking is off or nothing is loaded; an unknown map ID leaves the
            // active map unchanged.
            if (_linkToArcMap &&
                this.SceneViewer != null &&
                this.SceneViewer.Scene != null)
            {
                Map map = this.SceneViewer.Scene.Maps.GetByID(e.MapID);
                if (map != null)
                {
                    this.SceneViewer.ActiveMap = map;
                }
            }
        }

        private void Messenger_LayerVisibilityChanged(object sender, LayerEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<LayerEventArgs> me = new EventHandler<LayerEventArgs>(this.Messenger_LayerVisibilityChanged);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            if (_linkToArcMap &&
                this.SceneViewer != null &&
                this.SceneViewer.Scene != null)
            {
                ILayer layer = this.SceneViewer.Scene.Maps.FindLayerByID(e.LayerID);
                if (layer != null)
                {
                    // The tree is refreshed for this layer so its check box matches the new
                    // visibility.
                    layer.Visible = e.Visible;
                    this.TOC.RefreshLayer(layer);
                }
            }
        }

        public delegate void LayerVisibilityChangedInvoker(Object sender, LayerEventArgs e);

        private void Messenger_SettingChanged(object sender, SettingEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<SettingEventArgs> me = new EventHandler<SettingEventArgs>(this.Messenger_SettingChanged);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            switch (e.SettingName)
            {
                case "LinkViewer":
                    // Boolean.Parse accepts true or false in any letter case, with surrounding
                    // spaces, and throws FormatException for anything else; other setting names
                    // are ignored.
                    _linkToArcMap = Boolean.Parse(e.Value);
                    break;
            }
        }

        /// <summary>
        /// Completes the throttle in SceneViewer_CameraPositionChanged: a view held back during the
        /// wait is sent now and the wait starts again; with none held, the wait ends and the next
        /// camera move can be sent directly.
        /// </summary>
        private void Messenger_ViewConeAcknowledged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler me = new EventHandler(this.Messenger_ViewConeAcknowledged);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            if (_viewConeInfo != null)
            {
                _waitingForViewConeAck = true;
                this._messenger.SendViewConeChanged(_viewConeInfo.x, _viewConeInfo.y, _viewConeInfo.z,
                    _viewConeInfo.dx, _viewConeInfo.dy, _viewConeInfo.dz,
                    _viewConeInfo.fov);
                _lastViewConeTime = DateTime.Now;
                _viewConeInfo = null;
            }
            else
            {
                _waitingForViewConeAck = false;
            }
        }

        /// <summary>
        /// An empty OID list reloads every feature of the layer, otherwise each listed feature is
        /// reloaded in turn; an unknown layer ID is ignored. DoEvents lets the label and bar paint
        /// before the reload runs on the UI thread.
        /// </summary>
        private void Messenger_ReloadFeatures(object sender, ReloadFeaturesEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<ReloadFeaturesEventArgs> me = new EventHandler<ReloadFeaturesEventArgs>(Messenger_ReloadFeatures);
                this.Invoke(me, new object[] { sender, e });
                return;
            }

            ILayer layer = this.SceneViewer.Scene.Maps.FindLayerByID(e.LayerID);
            if (layer == null)
                return;
            StatusProgressLabel.Text = "Reloading layer " + layer.Name;
            this.ShowProgressBar();
            Application.DoEvents();
            if (e.OIDs.Count == 0)
            {
                layer.ReloadAllFeatures();
            }
            else
            {
                foreach (UInt32 oid in e.OIDs)
                {
                    layer.ReloadFeature(oid);
                }
            }
            this.HideProgressBar();
        }
        #endregion
        /* --------------------------------------
         * Class protected methods
         * -------------------------------------- */
        protected override void OnLoad(EventArgs e)
        {
            // The ActiveX control is built here rather than in the designer code, and is parented
            // to the scene panel before its events are wired and its tool list is read.
            SceneViewer = new AxSceneViewerControl();
            SceneViewer.Name = "Scene";
            SceneViewer.Dock = DockStyle.Fill;
            this.pnlScene.Controls.Add(this.SceneViewer);
            this.SceneViewer.UseNullRenderer = false;

            // The layer tree is also built in code; its Scene stays null until a load sets it.
            TOC = new SceneViewerTOC();
            TOC.Dock = DockStyle.Fill;
            TOC.Location = new System.Drawing.Point(0, 0);
            TOC.Name = "TOC";
            TOC.Scene = null;
            TOC.Size = new System.Drawing.Size(180, 445);
            TOC.TabIndex = 2;
            TOC.AfterSelect += new TreeViewEventHandler(TOC_AfterSelect);
            TOC.LayerVisibleChanged += new EventHandler<TOCLayerEventArgs>(TOC_LayerVisibleChanged);
            this.pnlTOC.Controls.Add(this.TOC);

            // Each handler wired here is removed again in OnClosing, so the two lists need to stay
            // in step.
            this.SceneViewer.SelectionChanged += new EventHandler(SceneViewer_SelectionChanged);
            this.SceneViewer.CameraPositionChanged += new ISceneViewerControlEvents_CameraPositionChangedEventHandler(SceneViewer_CameraPositionChanged);
            this.SceneViewer.LoadStarted+=new ISceneViewerControlEvents_LoadStartedEventHandler(SceneViewer_LoadStarted);
            this.SceneViewer.LoadingItem+=new ISceneViewerControlEvents_LoadingItemEventHandler(SceneViewer_LoadingItem);
            this.SceneViewer.LoadedItem+=new ISceneViewerControlEvents_LoadedItemEventHandler(SceneViewer_LoadedItem);
            this.SceneViewer.LoadFinished+=new EventHandler(SceneViewer_LoadFinished);
            this.SceneViewer.ResourceLoadFailed+=new ISceneViewerControlEvents_ResourceLoadFailedEventHandler(SceneViewer_ResourceLoadFailed);
            this.SceneViewer.LayerOpacityChanged+=new ISceneViewerControlEvents_LayerOpacityChangedEventHandler(SceneViewer_LayerOpacityChanged);
            this.SceneViewer.QueryFieldValue += new ISceneViewerControlEvents_QueryFieldValueEventHandler(SceneViewer_QueryFieldValue);

            this.GetSceneViewerTools();

            this.mnuSolidGround.Checked = AppSettings.SolidGround;
            // base.OnLoad raises the Load event before the link search and the initial load, so
            // Load subscribers see the window without a scene.
            base.OnLoad(e);

            // BeginArcMapExtensionSearch does nothing without a scene; any exception is ignored so
            // startup continues.
            try
            {
                this.BeginArcMapExtensionSearch();
            }
            catch (Exception){}

            // The initial file is opened after the handlers are wired, so its load events reach
            // the progress bar and failure list.
            if (!String.IsNullOrEmpty(_initialFile))
            {
                LoadScene(_initialFile);
            }
            this.EnableUIItems();

            CreateRecentMenu();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Make sure the user had saved their changes.
            if (_sceneFile != null && _sceneFile.HasUnsavedChanges)
            {
                string msg = "Do you want to save the changes made to this scene?";
                DialogResult result = MessageBox.Show(this, msg, "Scenario 3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves and closing continues, No closes without saving, and Cancel returns
                // before base.OnClosing so nothing is torn down.
                switch (result)
                {
                    case DialogResult.Yes:
                        SaveScene();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return; // Don't perform the base action, so the form stays open.
                    case DialogResult.No:
                        break;
                }
            }

            // The base handlers run before the COM teardown so that subscribers to Closing can
            // still cancel while everything is alive. A cancel keeps the form open as it is.
            base.OnClosing(e);
            if (e.Cancel)
                return;

            // Dispose of COM stuff
            ArcUtil.Dispose();
            // The initializer is shut down, then it and the runtime wrapper are released through
            // ComReleaserWrapper; failures in the release are ignored so closing proceeds.
            ComReleaserWrapper releaser = new ComReleaserWrapper();
            if (_initializer != null)
            {
                _initializer.Shutdown();
            }
            try
            {
                releaser.ReleaseCOMObject(_initializer);
                releaser.ReleaseCOMObject(runtimeWrapper);
                releaser.Dispose();
            }
            catch (Exception) { }

            // Unhooks the nine control events wired in OnLoad, so no load or camera event reaches
            // the form during teardown.
            if (SceneViewer != null)
            {
                SceneViewer.SelectionChanged -= new EventHandler(this.SceneViewer_SelectionChanged);
                SceneViewer.CameraPositionChanged -= new ISceneViewerControlEvents_CameraPositionChangedEventHandler(this.SceneViewer_CameraPositionChanged);
                SceneViewer.LoadStarted -= new ISceneViewerControlEvents_LoadStartedEventHandler(this.SceneViewer_LoadStarted);
                SceneViewer.LoadingItem -= new ISceneViewerControlEvents_LoadingItemEventHandler(this.SceneViewer_LoadingItem);
                SceneViewer.LoadedItem -= new ISceneViewerControlEvents_LoadedItemEventHandler(this.SceneViewer_LoadedItem);
                SceneViewer.LoadFinished -= new EventHandler(this.SceneViewer_LoadFinished);
                SceneViewer.ResourceLoadFailed -= new ISceneViewerControlEvents_ResourceLoadFailedEventHandler(this.SceneViewer_ResourceLoadFailed);
                SceneViewer.LayerOpacityChanged -= new ISceneViewerControlEvents_LayerOpacityChangedEventHandler(this.SceneViewer_LayerOpacityChanged);
                SceneViewer.QueryFieldValue -= new ISceneViewerControlEvents_QueryFieldValueEventHandler(SceneViewer_QueryFieldValue);
            }

            if (!e.Cancel)
            {
                ShutdownMessenger();
                CloseScene();
            }

            // A fresh uninitializer shuts down the ArcObjects session after the messenger and
            // scene have been closed.
            AoUninitializeWrapper aoUninitializer = new AoUninitializeWrapper();
            aoUninitializer.Shutdown();

            // Explicitly run the garbage collector, to ensure all COM references
            // are released before shutdown.
            if (SceneViewer != null)
            {
                // Moved out of Dispose, because something else makes memory allocations,
                // and then collects garbage themselves.
                SceneViewer = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlScene;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenScene;
        private System.Windows.Forms.SplitContainer MainPanel;
        private System.Windows.Forms.ToolStrip MainToolbar;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnToolNavigate;
        private System.Windows.Forms.ToolStripButton btnToolFly;
        private System.Windows.Forms.ToolStripButton btnToolZoom;
        private System.Windows.Forms.ToolStripButton btnToolPick;
        private System.Windows.Forms.ToolStripButton btnToolFullExtent;
        private System.Windows.Forms.ToolStripButton btnToolWalk;
        private System.Windows.Forms.Panel pnlTOC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnPauseRendering;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusProgressLabel;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveScene;
        private System.Windows.Forms.ToolStripMenuItem mnuNavigation;
        private System.Windows.Forms.ToolStripMenuItem mnuToolNavigate;
        private System.Windows.Forms.ToolStripMenuItem mnuToolFly;
        private System.Windows.Forms.ToolStripMenuItem mnuToolWalk;
        private System.Windows.Forms.ToolStripMenuItem mnuToolZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuToolPick;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuSceneProperties;
        private System.Windows.Forms.ToolStripButton btnIdentify;
        private System.Windows.Forms.ToolStripStatusLabel StatusLinkStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveScreenshot;
        private System.Windows.Forms.ToolStripMenuItem mnuRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnShowMovieControls;
        private System.Windows.Forms.ToolStripButton btnShowTourControls;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewLocation;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCompass;
        private System.Windows.Forms.ToolStripMenuItem mnuFlythrough;
        private System.Windows.Forms.ToolStripMenuItem mnuBookmarkWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mnuFullExtent;
        private System.Windows.Forms.ToolStripMenuItem mnuGoToBookmark;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveBookmark;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuDebugPriority;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuIdentify;
        private System.Windows.Forms.ToolStripMenuItem mnuSolidGround;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuEnvControls;
        private System.Windows.Forms.TrackBar trkOpacity;
        private System.Windows.Forms.ToolStripMenuItem mnuSelection;
        private System.Windows.Forms.ToolStripMenuItem mnuClearSelection;
        private System.Windows.Forms.ToolStripMenuItem mnuZoomToSelection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuSetSelectableLayers;
        private System.Windows.Forms.ToolStripMenuItem mnuToolLink;
        private System.Windows.Forms.Timer ViewConeTimer;
        private System.Windows.Forms.ToolStripMenuItem mnuMovieControls;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuReloadScene;
        private System.Windows.Forms.ToolStripButton btnToolLink;
        private System.Windows.Forms.Timer LinkTimer;
        private System.Windows.Forms.ToolStripMenuItem mnuLinkWithArcMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpSearch;
        private System.Windows.Forms.ToolStripButton btnShowBookmarksWindow;
        private System.Windows.Forms.ToolStripButton btnShowEnvironmentWindow;
        private System.Windows.Forms.ToolStripMenuItem mnuAdvanced;
        private System.Windows.Forms.ToolStripMenuItem mnuViewDebugInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuMessageWindow;
        private System.Windows.Forms.ToolStripMenuItem mnuWireframe;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Shutdown the messenger.
            ShutdownMessenger();

            // ShutdownMessenger above runs for both finalizer and explicit disposal, the rest only
            // when disposing. OnClosing has already set SceneViewer to null, so the control is
            // removed here only when the form is disposed without having closed.
            if (disposing)
            {
                TOC.Dispose();
                this._flyTool = null;
                this._linkTool = null;
                this._navTool = null;
                this._pickTool = null;
                this._walkTool = null;
                this._zoomTool = null;
                if (SceneViewer != null)
                {
                    components.Remove(SceneViewer);
                    this.Controls.Remove(SceneViewer);
                    SceneViewer.Dispose();
                    SceneViewer = null;
                }
                
                // CRITICAL - MUST RELEASE THESE TO AVOID ARCMAP CRASH
                if (_initializer != null && _initializer.Null == false)
                {
                    _initializer.Shutdown();
                }
                
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: menus, toolbar, a split panel with the tree panel and a 0 to 100
        /// opacity slider on the left and the scene panel on the right, a status strip, and the two
        /// timers, ViewConeTimer at 1000 ms and LinkTimer at 5000 ms, that drive the camera
        /// throttle and the link timeout. The scene control and layer tree are not made here;
        /// OnLoad adds them to pnlScene and pnlTOC.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerWindow));
            this.pnlScene = new System.Windows.Forms.Panel();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenScene = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveScene = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReloadScene = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLinkWithArcMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSceneProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNavigation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolNavigate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolFly = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolWalk = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolPick = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolLink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFullExtent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGoToBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebugPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSolidGround = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoomToSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetSelectableLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewCompass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFlythrough = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMovieControls = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBookmarkWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnvControls = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIdentify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewDebugInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessageWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWireframe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPanel = new System.Windows.Forms.SplitContainer();
            this.pnlTOC = new System.Windows.Forms.Panel();
            this.trkOpacity = new System.Windows.Forms.TrackBar();
            this.MainToolbar = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToolNavigate = new System.Windows.Forms.ToolStripButton();
            this.btnToolFly = new System.Windows.Forms.ToolStripButton();
            this.btnToolWalk = new System.Windows.Forms.ToolStripButton();
            this.btnToolZoom = new System.Windows.Forms.ToolStripButton();
            this.btnToolPick = new System.Windows.Forms.ToolStripButton();
            this.btnToolLink = new System.Windows.Forms.ToolStripButton();
            this.btnToolFullExtent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPauseRendering = new System.Windows.Forms.ToolStripButton();
            this.btnIdentify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowEnvironmentWindow = new System.Windows.Forms.ToolStripButton();
            this.btnShowBookmarksWindow = new System.Windows.Forms.ToolStripButton();
            this.btnShowMovieControls = new System.Windows.Forms.ToolStripButton();
            this.btnShowTourControls = new System.Windows.Forms.ToolStripButton();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusProgressLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusLinkStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ViewConeTimer = new System.Windows.Forms.Timer(this.components);
            this.LinkTimer = new System.Windows.Forms.Timer(this.components);
            this.MainMenu.SuspendLayout();
            this.MainPanel.Panel1.SuspendLayout();
            this.MainPanel.Panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).BeginInit();
            this.MainToolbar.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScene
            // 
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 0);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(598, 610);
            this.pnlScene.TabIndex = 0;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuNavigation,
            this.mnuSelection,
            this.mnuView,
            this.mnuHelp});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(782, 24);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenScene,
            this.mnuSaveScene,
            this.mnuSaveScreenshot,
            this.mnuRecent,
            this.toolStripSeparator12,
            this.mnuReloadScene,
            this.toolStripSeparator6,
            this.mnuLinkWithArcMap,
            this.toolStripSeparator13,
            this.mnuSceneProperties,
            this.mnuOptions,
            this.toolStripSeparator5,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuOpenScene
            // 
            this.mnuOpenScene.Image = global::ZalroFen.Properties.Resources.Open_16;
            this.mnuOpenScene.Name = "mnuOpenScene";
            this.mnuOpenScene.ShortcutKeyDisplayString = "Ctrl+O";
            this.mnuOpenScene.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mnuOpenScene.Size = new System.Drawing.Size(191, 22);
            this.mnuOpenScene.Text = "&Open...";
            this.mnuOpenScene.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuSaveScene
            // 
            this.mnuSaveScene.Name = "mnuSaveScene";
            this.mnuSaveScene.ShortcutKeyDisplayString = "Ctrl+S";
            this.mnuSaveScene.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.mnuSaveScene.Size = new System.Drawing.Size(191, 22);
            this.mnuSaveScene.Text = "&Save";
            this.mnuSaveScene.Click += new System.EventHandler(this.mnuSaveScene_Click);
            // 
            // mnuSaveScreenshot
            // 
            this.mnuSaveScreenshot.Name = "mnuSaveScreenshot";
            this.mnuSaveScreenshot.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnuSaveScreenshot.Size = new System.Drawing.Size(191, 22);
            this.mnuSaveScreenshot.Text = "Save Screenshot";
            this.mnuSaveScreenshot.Click += new System.EventHandler(this.mnuSaveScreenshot_Click);
            // 
            // mnuRecent
            // 
            this.mnuRecent.Name = "mnuRecent";
            this.mnuRecent.Size = new System.Drawing.Size(191, 22);
            this.mnuRecent.Text = "Recent";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuReloadScene
            // 
            this.mnuReloadScene.Name = "mnuReloadScene";
            this.mnuReloadScene.Size = new System.Drawing.Size(191, 22);
            this.mnuReloadScene.Text = "Reload Scene";
            this.mnuReloadScene.Click += new System.EventHandler(this.mnuReloadScene_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuLinkWithArcMap
            // 
            this.mnuLinkWithArcMap.Name = "mnuLinkWithArcMap";
            this.mnuLinkWithArcMap.Size = new System.Drawing.Size(191, 22);
            this.mnuLinkWithArcMap.Text = "Link with ArcMap";
            this.mnuLinkWithArcMap.Click += new System.EventHandler(this.mnuLinkWithArcMap_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuSceneProperties
            // 
            this.mnuSceneProperties.Name = "mnuSceneProperties";
            this.mnuSceneProperties.Size = new System.Drawing.Size(191, 22);
            this.mnuSceneProperties.Text = "Scene Properties...";
            this.mnuSceneProperties.Click += new System.EventHandler(this.mnuSceneProperties_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(191, 22);
            this.mnuOptions.Text = "Preferences...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeyDisplayString = "";
            this.mnuExit.Size = new System.Drawing.Size(191, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuNavigation
            // 
            this.mnuNavigation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolNavigate,
            this.mnuToolFly,
            this.mnuToolWalk,
            this.mnuToolZoom,
            this.mnuToolPick,
            this.mnuToolLink,
            this.toolStripSeparator9,
            this.mnuFullExtent,
            this.mnuGoToBookmark,
            this.mnuSaveBookmark,
            this.toolStripSeparator3,
            this.mnuSolidGround});
            this.mnuNavigation.Name = "mnuNavigation";
            this.mnuNavigation.Size = new System.Drawing.Size(70, 20);
            this.mnuNavigation.Text = "Navigation";
            // 
            // mnuToolNavigate
            // 
            this.mnuToolNavigate.Name = "mnuToolNavigate";
            this.mnuToolNavigate.ShortcutKeyDisplayString = "Ctrl+1";
            this.mnuToolNavigate.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1;
            this.mnuToolNavigate.Size = new System.Drawing.Size(171, 22);
            this.mnuToolNavigate.Text = "Maneuver";
            this.mnuToolNavigate.Click += new System.EventHandler(this.mnuToolNavigate_Click);
            // 
            // mnuToolFly
            // 
            this.mnuToolFly.Name = "mnuToolFly";
            this.mnuToolFly.ShortcutKeyDisplayString = "Ctrl+2";
            this.mnuToolFly.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2;
            this.mnuToolFly.Size = new System.Drawing.Size(171, 22);
            this.mnuToolFly.Text = "Fly";
            this.mnuToolFly.Click += new System.EventHandler(this.mnuToolFly_Click);
            // 
            // mnuToolWalk
            // 
            this.mnuToolWalk.Name = "mnuToolWalk";
            this.mnuToolWalk.ShortcutKeyDisplayString = "Ctrl+3";
            this.mnuToolWalk.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3;
            this.mnuToolWalk.Size = new System.Drawing.Size(171, 22);
            this.mnuToolWalk.Text = "Walk";
            this.mnuToolWalk.Click += new System.EventHandler(this.mnuToolWalk_Click);
            // 
            // mnuToolZoom
            // 
            this.mnuToolZoom.Name = "mnuToolZoom";
            this.mnuToolZoom.ShortcutKeyDisplayString = "Ctrl+4";
            this.mnuToolZoom.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4;
            this.mnuToolZoom.Size = new System.Drawing.Size(171, 22);
            this.mnuToolZoom.Text = "Zoom";
            this.mnuToolZoom.Click += new System.EventHandler(this.mnuToolZoom_Click);
            // 
            // mnuToolPick
            // 
            this.mnuToolPick.Name = "mnuToolPick";
            this.mnuToolPick.ShortcutKeyDisplayString = "Ctrl+5";
            this.mnuToolPick.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5;
            this.mnuToolPick.Size = new System.Drawing.Size(171, 22);
            this.mnuToolPick.Text = "Select";
            this.mnuToolPick.Click += new System.EventHandler(this.mnuToolPick_Click);
            // 
            // mnuToolLink
            // 
            this.mnuToolLink.Name = "mnuToolLink";
            this.mnuToolLink.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6;
            this.mnuToolLink.Size = new System.Drawing.Size(171, 22);
            this.mnuToolLink.Text = "Hyperlink";
            this.mnuToolLink.Click += new System.EventHandler(this.mnuToolLink_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(168, 6);
            // 
            // mnuFullExtent
            // 
            this.mnuFullExtent.Name = "mnuFullExtent";
            this.mnuFullExtent.Size = new System.Drawing.Size(171, 22);
            this.mnuFullExtent.Text = "Full Extent";
            this.mnuFullExtent.Click += new System.EventHandler(this.mnuFullExtent_Click);
            // 
            // mnuGoToBookmark
            // 
            this.mnuGoToBookmark.Enabled = false;
            this.mnuGoToBookmark.Name = "mnuGoToBookmark";
            this.mnuGoToBookmark.Size = new System.Drawing.Size(171, 22);
            this.mnuGoToBookmark.Text = "Go to Bookmark";
            // 
            // mnuSaveBookmark
            // 
            this.mnuSaveBookmark.Name = "mnuSaveBookmark";
            this.mnuSaveBookmark.Size = new System.Drawing.Size(171, 22);
            this.mnuSaveBookmark.Text = "Save Bookmark...";
            this.mnuSaveBookmark.Click += new System.EventHandler(this.mnuSaveBookmark_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // mnuSolidGround
            // 
            this.mnuSolidGround.Name = "mnuSolidGround";
            this.mnuSolidGround.Size = new System.Drawing.Size(171, 22);
            this.mnuSolidGround.Text = "Solid Ground";
            this.mnuSolidGround.Click += new System.EventHandler(this.mnuSolidGround_Click);
            // 
            // mnuSelection
            // 
            this.mnuSelection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClearSelection,
            this.mnuZoomToSelection,
            this.toolStripSeparator11,
            this.mnuSetSelectableLayers});
            this.mnuSelection.Name = "mnuSelection";
            this.mnuSelection.Size = new System.Drawing.Size(62, 20);
            this.mnuSelection.Text = "Selection";
            // 
            // mnuClearSelection
            // 
            this.mnuClearSelection.Enabled = false;
            this.mnuClearSelection.Name = "mnuClearSelection";
            this.mnuClearSelection.Size = new System.Drawing.Size(200, 22);
            this.mnuClearSelection.Text = "Clear Selection";
            this.mnuClearSelection.Click += new System.EventHandler(this.mnuClearSelection_Click);
            // 
            // mnuZoomToSelection
            // 
            this.mnuZoomToSelection.Enabled = false;
            this.mnuZoomToSelection.Name = "mnuZoomToSelection";
            this.mnuZoomToSelection.Size = new System.Drawing.Size(200, 22);
            this.mnuZoomToSelection.Text = "Zoom To Selection";
            this.mnuZoomToSelection.Click += new System.EventHandler(this.mnuZoomToSelection_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(197, 6);
            // 
            // mnuSetSelectableLayers
            // 
            this.mnuSetSelectableLayers.Name = "mnuSetSelectableLayers";
            this.mnuSetSelectableLayers.Size = new System.Drawing.Size(200, 22);
            this.mnuSetSelectableLayers.Text = "Set Selectable Layers...";
            this.mnuSetSelectableLayers.Click += new System.EventHandler(this.mnuSetSelectableLayers_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewLocation,
            this.mnuViewCompass,
            this.toolStripSeparator4,
            this.mnuFlythrough,
            this.mnuMovieControls,
            this.mnuBookmarkWindow,
            this.mnuEnvControls,
            this.toolStripSeparator7,
            this.mnuIdentify,
            this.mnuAdvanced});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(41, 20);
            this.mnuView.Text = "View";
            // 
            // mnuViewLocation
            // 
            this.mnuViewLocation.Name = "mnuViewLocation";
            this.mnuViewLocation.Size = new System.Drawing.Size(188, 22);
            this.mnuViewLocation.Text = "Height and Speed";
            this.mnuViewLocation.Click += new System.EventHandler(this.mnuViewLocation_Click);
            // 
            // mnuViewCompass
            // 
            this.mnuViewCompass.Name = "mnuViewCompass";
            this.mnuViewCompass.Size = new System.Drawing.Size(188, 22);
            this.mnuViewCompass.Text = "Compass";
            this.mnuViewCompass.Click += new System.EventHandler(this.mnuViewCompass_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(185, 6);
            // 
            // mnuFlythrough
            // 
            this.mnuFlythrough.Image = global::ZalroFen.Properties.Resources.Footprints_16;
            this.mnuFlythrough.Name = "mnuFlythrough";
            this.mnuFlythrough.Size = new System.Drawing.Size(188, 22);
            this.mnuFlythrough.Text = "Flythrough Controls";
            this.mnuFlythrough.Click += new System.EventHandler(this.mnuFlythrough_Click);
            // 
            // mnuMovieControls
            // 
            this.mnuMovieControls.Image = global::ZalroFen.Properties.Resources.Movie_16;
            this.mnuMovieControls.Name = "mnuMovieControls";
            this.mnuMovieControls.Size = new System.Drawing.Size(188, 22);
            this.mnuMovieControls.Text = "Movie Controls";
            this.mnuMovieControls.Click += new System.EventHandler(this.mnuMovieControls_Click);
            // 
            // mnuBookmarkWindow
            // 
            this.mnuBookmarkWindow.Image = global::ZalroFen.Properties.Resources.Star_16;
            this.mnuBookmarkWindow.Name = "mnuBookmarkWindow";
            this.mnuBookmarkWindow.Size = new System.Drawing.Size(188, 22);
            this.mnuBookmarkWindow.Text = "Bookmarks";
            this.mnuBookmarkWindow.Click += new System.EventHandler(this.mnuBookmarkWindow_Click);
            // 
            // mnuEnvControls
            // 
            this.mnuEnvControls.Image = global::ZalroFen.Properties.Resources.Cloudy_16;
            this.mnuEnvControls.Name = "mnuEnvControls";
            this.mnuEnvControls.Size = new System.Drawing.Size(188, 22);
            this.mnuEnvControls.Text = "Environment Controls";
            this.mnuEnvControls.Click += new System.EventHandler(this.mnuEnvControls_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(185, 6);
            // 
            // mnuIdentify
            // 
            this.mnuIdentify.Name = "mnuIdentify";
            this.mnuIdentify.Size = new System.Drawing.Size(188, 22);
            this.mnuIdentify.Text = "Feature Attributes";
            this.mnuIdentify.Click += new System.EventHandler(this.mnuIdentify_Click);
            // 
            // mnuAdvanced
            // 
            this.mnuAdvanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewDebugInfo,
            this.mnuMessageWindow,
            this.mnuWireframe,
            this.mnuDebugPriority});
            this.mnuAdvanced.Name = "mnuAdvanced";
            this.mnuAdvanced.Size = new System.Drawing.Size(188, 22);
            this.mnuAdvanced.Text = "Advanced";
            // 
            // mnuViewDebugInfo
            // 
            this.mnuViewDebugInfo.Name = "mnuViewDebugInfo";
            this.mnuViewDebugInfo.Size = new System.Drawing.Size(168, 22);
            this.mnuViewDebugInfo.Text = "Statistics";
            this.mnuViewDebugInfo.Click += new System.EventHandler(this.mnuViewDebugInfo_Click);
            // 
            // mnuMessageWindow
            // 
            this.mnuMessageWindow.Name = "mnuMessageWindow";
            this.mnuMessageWindow.Size = new System.Drawing.Size(168, 22);
            this.mnuMessageWindow.Text = "Message Window";
            this.mnuMessageWindow.Click += new System.EventHandler(this.mnuMessageWindow_Click);
            // 
            // mnuWireframe
            // 
            this.mnuWireframe.Name = "mnuWireframe";
            this.mnuWireframe.Size = new System.Drawing.Size(168, 22);
            this.mnuWireframe.Text = "Wireframe";
            this.mnuWireframe.Click += new System.EventHandler(this.mnuWireframe_Click);
            // 
            // mnuDebugPriority
            // 
            this.mnuDebugPriority.Name = "mnuDebugPriority";
            this.mnuDebugPriority.Size = new System.Drawing.Size(168, 22);
            this.mnuDebugPriority.Text = "Priority...";
            this.mnuDebugPriority.Click += new System.EventHandler(this.mnuDebugPriority_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpContents,
            this.mnuHelpIndex,
            this.mnuHelpSearch,
            this.toolStripSeparator10,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHelpContents
            // 
            this.mnuHelpContents.Name = "mnuHelpContents";
            this.mnuHelpContents.Size = new System.Drawing.Size(174, 22);
            this.mnuHelpContents.Text = "Contents";
            this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
            // 
            // mnuHelpIndex
            // 
            this.mnuHelpIndex.Name = "mnuHelpIndex";
            this.mnuHelpIndex.Size = new System.Drawing.Size(174, 22);
            this.mnuHelpIndex.Text = "Index";
            this.mnuHelpIndex.Click += new System.EventHandler(this.mnuHelpIndex_Click);
            // 
            // mnuHelpSearch
            // 
            this.mnuHelpSearch.Name = "mnuHelpSearch";
            this.mnuHelpSearch.Size = new System.Drawing.Size(174, 22);
            this.mnuHelpSearch.Text = "Search";
            this.mnuHelpSearch.Click += new System.EventHandler(this.mnuHelpSearch_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(171, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(174, 22);
            this.mnuAbout.Text = "About Scenario 3D";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainPanel.Location = new System.Drawing.Point(0, 49);
            this.MainPanel.Name = "MainPanel";
            // 
            // MainPanel.Panel1
            // 
            this.MainPanel.Panel1.Controls.Add(this.pnlTOC);
            this.MainPanel.Panel1.Controls.Add(this.trkOpacity);
            // 
            // MainPanel.Panel2
            // 
            this.MainPanel.Panel2.Controls.Add(this.pnlScene);
            this.MainPanel.Size = new System.Drawing.Size(782, 610);
            this.MainPanel.SplitterDistance = 180;
            this.MainPanel.TabIndex = 3;
            // 
            // pnlTOC
            // 
            this.pnlTOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTOC.Location = new System.Drawing.Point(0, 0);
            this.pnlTOC.Name = "pnlTOC";
            this.pnlTOC.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTOC.Size = new System.Drawing.Size(180, 565);
            this.pnlTOC.TabIndex = 0;
            // 
            // trkOpacity
            // 
            this.trkOpacity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trkOpacity.Enabled = false;
            this.trkOpacity.LargeChange = 10;
            this.trkOpacity.Location = new System.Drawing.Point(0, 565);
            this.trkOpacity.Maximum = 100;
            this.trkOpacity.Name = "trkOpacity";
            this.trkOpacity.Size = new System.Drawing.Size(180, 45);
            this.trkOpacity.TabIndex = 1;
            this.trkOpacity.TickFrequency = 10;
            this.trkOpacity.Scroll += new System.EventHandler(this.trkOpacity_Scroll);
            // 
            // MainToolbar
            // 
            this.MainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.toolStripSeparator1,
            this.btnToolNavigate,
            this.btnToolFly,
            this.btnToolWalk,
            this.btnToolZoom,
            this.btnToolPick,
            this.btnToolLink,
            this.btnToolFullExtent,
            this.toolStripSeparator2,
            this.btnPauseRendering,
            this.btnIdentify,
            this.toolStripSeparator8,
            this.btnShowEnvironmentWindow,
            this.btnShowBookmarksWindow,
            this.btnShowMovieControls,
            this.btnShowTourControls});
            this.MainToolbar.Location = new System.Drawing.Point(0, 24);
            this.MainToolbar.Name = "MainToolbar";
            this.MainToolbar.Size = new System.Drawing.Size(782, 25);
            this.MainToolbar.TabIndex = 4;
            this.MainToolbar.Text = "toolStrip1";
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = global::ZalroFen.Properties.Resources.Open_16;
            this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(23, 22);
            this.btnOpen.ToolTipText = "Open Scene";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToolNavigate
            // 
            this.btnToolNavigate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolNavigate.Image = global::ZalroFen.Properties.Resources.Navigate_16;
            this.btnToolNavigate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToolNavigate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolNavigate.Name = "btnToolNavigate";
            this.btnToolNavigate.Size = new System.Drawing.Size(23, 22);
            this.btnToolNavigate.ToolTipText = "Maneuver";
            this.btnToolNavigate.Click += new System.EventHandler(this.btnToolNavigate_Click);
            // 
            // btnToolFly
            // 
            this.btnToolFly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolFly.Image = global::ZalroFen.Properties.Resources.Fly_16;
            this.btnToolFly.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToolFly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolFly.Name = "btnToolFly";
            this.btnToolFly.Size = new System.Drawing.Size(23, 22);
            this.btnToolFly.ToolTipText = "Fly";
            this.btnToolFly.Click += new System.EventHandler(this.btnToolFly_Click);
            // 
            // btnToolWalk
            // 
            this.btnToolWalk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolWalk.Image = global::ZalroFen.Properties.Resources.Walk_16;
            this.btnToolWalk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolWalk.Name = "btnToolWalk";
            this.btnToolWalk.Size = new System.Drawing.Size(23, 22);
            this.btnToolWalk.Text = "toolStripButton1";
            this.btnToolWalk.ToolTipText = "Walk";
            this.btnToolWalk.Click += new System.EventHandler(this.btnToolWalk_Click);
            // 
            // btnToolZoom
            // 
            this.btnToolZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolZoom.Image = global::ZalroFen.Properties.Resources.Zoom_16;
            this.btnToolZoom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToolZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolZoom.Name = "btnToolZoom";
            this.btnToolZoom.Size = new System.Drawing.Size(23, 22);
            this.btnToolZoom.ToolTipText = "Zoom";
            this.btnToolZoom.Click += new System.EventHandler(this.btnToolZoom_Click);
            // 
            // btnToolPick
            // 
            this.btnToolPick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolPick.Image = global::ZalroFen.Properties.Resources.Center_16;
            this.btnToolPick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnToolPick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolPick.Name = "btnToolPick";
            this.btnToolPick.Size = new System.Drawing.Size(23, 22);
            this.btnToolPick.ToolTipText = "Select";
            this.btnToolPick.Click += new System.EventHandler(this.btnToolPick_Click);
            // 
            // btnToolLink
            // 
            this.btnToolLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolLink.Image = global::ZalroFen.Properties.Resources.Hand_16;
            this.btnToolLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolLink.Name = "btnToolLink";
            this.btnToolLink.Size = new System.Drawing.Size(23, 22);
            this.btnToolLink.Text = "toolStripButton1";
            this.btnToolLink.ToolTipText = "Hyperlink Tool";
            this.btnToolLink.Click += new System.EventHandler(this.btnToolLink_Click);
            // 
            // btnToolFullExtent
            // 
            this.btnToolFullExtent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolFullExtent.Image = global::ZalroFen.Properties.Resources.FullExtent_16;
            this.btnToolFullExtent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolFullExtent.Name = "btnToolFullExtent";
            this.btnToolFullExtent.Size = new System.Drawing.Size(23, 22);
            this.btnToolFullExtent.ToolTipText = "Full Extent";
            this.btnToolFullExtent.Click += new System.EventHandler(this.btnToolFullExtent_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPauseRendering
            // 
            this.btnPauseRendering.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPauseRendering.Image = global::ZalroFen.Properties.Resources.Pause_16;
            this.btnPauseRendering.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPauseRendering.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPauseRendering.Name = "btnPauseRendering";
            this.btnPauseRendering.Size = new System.Drawing.Size(23, 22);
            this.btnPauseRendering.ToolTipText = "Pause 3D Rendering";
            this.btnPauseRendering.CheckedChanged += new System.EventHandler(this.btnPauseRendering_CheckedChanged);
            this.btnPauseRendering.Click += new System.EventHandler(this.btnPauseRendering_Click);
            // 
            // btnIdentify
            // 
            this.btnIdentify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnIdentify.Image = global::ZalroFen.Properties.Resources.Identify_16;
            this.btnIdentify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.Size = new System.Drawing.Size(23, 22);
            this.btnIdentify.ToolTipText = "Attributes";
            this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowEnvironmentWindow
            // 
            this.btnShowEnvironmentWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowEnvironmentWindow.Image = global::ZalroFen.Properties.Resources.Cloudy_16;
            this.btnShowEnvironmentWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowEnvironmentWindow.Name = "btnShowEnvironmentWindow";
            this.btnShowEnvironmentWindow.Size = new System.Drawing.Size(23, 22);
            this.btnShowEnvironmentWindow.ToolTipText = "Environment Controls";
            this.btnShowEnvironmentWindow.Click += new System.EventHandler(this.btnShowEnvironmentWindow_Click);
            // 
            // btnShowBookmarksWindow
            // 
            this.btnShowBookmarksWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowBookmarksWindow.Image = global::ZalroFen.Properties.Resources.Star_16;
            this.btnShowBookmarksWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowBookmarksWindow.Name = "btnShowBookmarksWindow";
            this.btnShowBookmarksWindow.Size = new System.Drawing.Size(23, 22);
            this.btnShowBookmarksWindow.ToolTipText = "Bookmarks";
            this.btnShowBookmarksWindow.Click += new System.EventHandler(this.btnShowBookmarksWindow_Click);
            // 
            // btnShowMovieControls
            // 
            this.btnShowMovieControls.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowMovieControls.Image = global::ZalroFen.Properties.Resources.Movie_16;
            this.btnShowMovieControls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowMovieControls.Name = "btnShowMovieControls";
            this.btnShowMovieControls.Size = new System.Drawing.Size(23, 22);
            this.btnShowMovieControls.ToolTipText = "Movie Controls";
            this.btnShowMovieControls.Click += new System.EventHandler(this.btnShowMovieControls_Click);
            // 
            // btnShowTourControls
            // 
            this.btnShowTourControls.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowTourControls.Image = ((System.Drawing.Image)(resources.GetObject("btnShowTourControls.Image")));
            this.btnShowTourControls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowTourControls.Name = "btnShowTourControls";
            this.btnShowTourControls.Size = new System.Drawing.Size(23, 22);
            this.btnShowTourControls.ToolTipText = "Flythrough Controls";
            this.btnShowTourControls.Click += new System.EventHandler(this.btnShowTourControls_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusProgressLabel,
            this.StatusProgressBar,
            this.StatusLinkStatus});
            this.StatusBar.Location = new System.Drawing.Point(0, 659);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(782, 22);
            this.StatusBar.TabIndex = 6;
            this.StatusBar.Text = "statusStrip1";
            // 
            // StatusProgressLabel
            // 
            this.StatusProgressLabel.AutoSize = false;
            this.StatusProgressLabel.Name = "StatusProgressLabel";
            this.StatusProgressLabel.Size = new System.Drawing.Size(300, 17);
            this.StatusProgressLabel.Visible = false;
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.AutoSize = false;
            this.StatusProgressBar.Name = "StatusProgressBar";
            this.StatusProgressBar.Size = new System.Drawing.Size(200, 16);
            this.StatusProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.StatusProgressBar.Visible = false;
            // 
            // StatusLinkStatus
            // 
            this.StatusLinkStatus.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.StatusLinkStatus.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.StatusLinkStatus.Name = "StatusLinkStatus";
            this.StatusLinkStatus.Size = new System.Drawing.Size(4, 17);
            // 
            // ViewConeTimer
            // 
            this.ViewConeTimer.Interval = 1000;
            this.ViewConeTimer.Tick += new System.EventHandler(this.ViewConeTimer_Tick);
            // 
            // LinkTimer
            // 
            this.LinkTimer.Interval = 5000;
            this.LinkTimer.Tick += new System.EventHandler(this.LinkTimer_Tick);
            // 
            // ViewerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 681);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.MainToolbar);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.StatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "ViewerWindow";
            this.Text = "3D Viewer";
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.MainPanel.Panel1.ResumeLayout(false);
            this.MainPanel.Panel1.PerformLayout();
            this.MainPanel.Panel2.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).EndInit();
            this.MainToolbar.ResumeLayout(false);
            this.MainToolbar.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holder for one camera view waiting to be sent: position x, y, z, direction dx, dy, dz
        /// and field of view, in the order SendViewConeChanged takes them.
        /// </summary>
        private class ViewCone
        {
            public float x;
            public float y;
            public float z;
            public float dx;
            public float dy;
            public float dz;
            public float fov;

            public ViewCone(float x, float y, float z, float dx, float dy, float dz, float fov)
            {
                this.x = x;
                this.y = y;
                this.z = z;
                this.dx = dx;
                this.dy = dy;
                this.dz = dz;
                this.fov = fov;
            }
        }
        #endregion
    }
}

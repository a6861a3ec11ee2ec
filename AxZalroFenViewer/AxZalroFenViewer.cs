/*
 * Relays callbacks from the scene viewer's COM event interface to .NET events on the
 * AxSceneViewerControl wrapper. Every callback in the multicaster wraps its arguments in a
 * matching event-args object, or a plain EventArgs when there are none, and passes it to the
 * matching Raise method on the parent control. The parent, not the multicaster, is given as
 * sender. QueryFieldValue is the only callback that returns data: handlers fill in the args
 * object, and its value is copied back to the caller's out parameter. The delegates at the end
 * give the handler signature for each args type.
 */
namespace AxZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;
    
    using System.Windows.Forms;
    using System.Runtime.InteropServices.ComTypes;
    using System.CodeDom;
    

    /// <summary>
    /// With ClassInterfaceType.None, COM clients get no class interface and can reach this object
    /// only through the interfaces it implements, here the event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSceneViewerControlEventMulticaster : ZalroFenViewer.ISceneViewerControlEvents
    {
        /// <summary>
        /// Set once by the constructor and read by every callback, so a null parent makes the first
        /// incoming event throw a NullReferenceException.
        /// </summary>
        private AxZalroFenViewer.AxSceneViewerControl parent;
        
        /// <summary>
        /// The control that creates the multicaster passes itself in, so each event is raised on
        /// that control.
        /// </summary>
        public AxSceneViewerControlEventMulticaster(AxZalroFenViewer.AxSceneViewerControl parent)
        {
            this.parent = parent;
        }
        
        public virtual void ObjectMouseDown(ZalroFenViewer.sceneObject sceneObject)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEvent(sceneObject);
            // The parent is passed as sender, so handlers see the control they subscribed to
            // rather than this relay object.
            this.parent.RaiseOnObjectMouseDown(this.parent, e);
        }
        
        public virtual void CameraPositionChanged(ZalroFenViewer.Vector3 position, ZalroFenViewer.Vector3 direction)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_CameraPositionChangedEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_CameraPositionChangedEvent(position, direction);
            // Position and direction are put into the args object as received and are not copied
            // or changed here.
            this.parent.RaiseOnCameraPositionChanged(this.parent, e);
        }

        public virtual void ActiveMapChanged()
        {
            // This event has no arguments, so a bare EventArgs is enough to fit the standard
            // handler shape.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnActiveMapChanged(this.parent, e);
        }
        
        public virtual void LoadStarted(uint itemCount)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_LoadStartedEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_LoadStartedEvent(itemCount);
            // Carries the item count announced at the start of a load, so handlers can size
            // progress tracking before the per-item events come in.
            this.parent.RaiseOnLoadStarted(this.parent, e);
        }
        
        public virtual void LoadingItem(string itemName)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_LoadingItemEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_LoadingItemEvent(itemName);
            this.parent.RaiseOnLoadingItem(this.parent, e);
        }
        
        public virtual void LoadedItem(string itemName, uint itemsLoaded)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_LoadedItemEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_LoadedItemEvent(itemName, itemsLoaded);
            // Passes the item name together with the running loaded count, so handlers can compute
            // progress against the count from LoadStarted, for example 3 of 12.
            this.parent.RaiseOnLoadedItem(this.parent, e);
        }
        
        public virtual void LoadFinished()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnLoadFinished(this.parent, e);
        }
        
        public virtual void SelectionChanged()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnSelectionChanged(this.parent, e);
        }
        
        public virtual void FlyToFinished()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnFlyToFinished(this.parent, e);
        }
        
        public virtual void BeforeFrame(float timeSinceLastFrame)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_BeforeFrameEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_BeforeFrameEvent(timeSinceLastFrame);
            // The elapsed time since the previous frame is passed through unchanged. BeforeFrame
            // and AfterFrame share this shape but use separate args types and events.
            this.parent.RaiseOnBeforeFrame(this.parent, e);
        }
        
        public virtual void AfterFrame(float timeSinceLastFrame)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_AfterFrameEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_AfterFrameEvent(timeSinceLastFrame);
            this.parent.RaiseOnAfterFrame(this.parent, e);
        }
        
        public virtual void ResourceLoadFailed(string resourcePath, int errorCode)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_ResourceLoadFailedEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_ResourceLoadFailedEvent(resourcePath, errorCode);
            // The resource path and error code go to handlers as received. Nothing here retries or
            // throws on failure.
            this.parent.RaiseOnResourceLoadFailed(this.parent, e);
        }

        public virtual void LayerOpacityChanged(uint mapID, uint layerID)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_LayerOpacityChangedEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_LayerOpacityChangedEvent(mapID, layerID);
            // Only the map and layer IDs are passed, so handlers that need the new opacity have to
            // look it up themselves.
            this.parent.RaiseOnLayerOpacityChanged(this.parent, e);
        }
        
        public virtual void QueryFieldValue(uint mapID, uint layerID, uint oid, string field, out string value)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_QueryFieldValueEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_QueryFieldValueEvent(mapID, layerID, oid, field);
            // The args object carries the request to handlers, and they answer by setting its
            // value field while the raise call runs.
            this.parent.RaiseOnQueryFieldValue(this.parent, e);
            // This line must run after the raise call, because it copies whatever handlers stored.
            // If no handler sets a value, the caller gets the field's initial value.
            value = e.value;
        }
        
        public virtual void ObjectsPicked(ZalroFenViewer.PickResultCollection objects)
        {
            AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEvent e = new AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEvent(objects);
            // The pick collection object is handed to handlers as is, without being enumerated or
            // copied.
            this.parent.RaiseOnObjectsPicked(this.parent, e);
        }
    }
    
    /// <summary>
    /// Handler delegates for the events that carry arguments. Events without arguments use a plain
    /// EventArgs instead of a dedicated args type.
    /// </summary>
    public delegate void ISceneViewerControlEvents_AfterFrameEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_AfterFrameEvent e);
    
    public delegate void ISceneViewerControlEvents_BeforeFrameEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_BeforeFrameEvent e);
    
    public delegate void ISceneViewerControlEvents_CameraPositionChangedEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_CameraPositionChangedEvent e);
    
    public delegate void ISceneViewerControlEvents_LayerOpacityChangedEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_LayerOpacityChangedEvent e);
    
    public delegate void ISceneViewerControlEvents_LoadStartedEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_LoadStartedEvent e);
    
    public delegate void ISceneViewerControlEvents_LoadedItemEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_LoadedItemEvent e);
    
    public delegate void ISceneViewerControlEvents_LoadingItemEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_LoadingItemEvent e);
    
    public delegate void ISceneViewerControlEvents_ObjectMouseDownEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_ObjectMouseDownEvent e);
    
    public delegate void ISceneViewerControlEvents_ObjectsPickedEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_ObjectsPickedEvent e);
    
    public delegate void ISceneViewerControlEvents_QueryFieldValueEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_QueryFieldValueEvent e);
    
    public delegate void ISceneViewerControlEvents_ResourceLoadFailedEventHandler(object sender, AxZalroFenViewer.ISceneViewerControlEvents_ResourceLoadFailedEvent e);
}

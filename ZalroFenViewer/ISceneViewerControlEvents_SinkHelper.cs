/*
 * Receives event callbacks from the scene viewer component through the ISceneViewerControlEvents
 * interface and passes each one to the delegate stored in the matching public field. Each callback
 * method checks its own field and, if it is set, invokes it with the same arguments. When the
 * field is null the call returns without effect, except for QueryFieldValue, which then hands back
 * null. The fields are public and start null, so outside code sets them directly to add or remove
 * handlers, and the next callback from the component uses whatever the field holds at that moment.
 */
namespace ZalroFenViewer
{
    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops COM
    /// interop from generating a class interface, so COM callers reach this object only through the
    /// event interface it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISceneViewerControlEvents_SinkHelper : ISceneViewerControlEvents
    {
        /// <summary>
        /// Each delegate field may hold a combined multicast delegate, so one invocation calls
        /// every handler in it in order; setting a field to null stops delivery of that one event
        /// only.
        /// </summary>
        public ISceneViewerControlEvents_ObjectMouseDownEventHandler m_ObjectMouseDownDelegate;
        public ISceneViewerControlEvents_CameraPositionChangedEventHandler m_CameraPositionChangedDelegate;
        public ISceneViewerControlEvents_ActiveMapChangedEventHandler m_ActiveMapChangedDelegate;
        public ISceneViewerControlEvents_LoadStartedEventHandler m_LoadStartedDelegate;
        public ISceneViewerControlEvents_LoadingItemEventHandler m_LoadingItemDelegate;
        public ISceneViewerControlEvents_LoadedItemEventHandler m_LoadedItemDelegate;
        public ISceneViewerControlEvents_LoadFinishedEventHandler m_LoadFinishedDelegate;
        public ISceneViewerControlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public ISceneViewerControlEvents_FlyToFinishedEventHandler m_FlyToFinishedDelegate;
        public ISceneViewerControlEvents_BeforeFrameEventHandler m_BeforeFrameDelegate;
        public ISceneViewerControlEvents_AfterFrameEventHandler m_AfterFrameDelegate;
        public ISceneViewerControlEvents_ResourceLoadFailedEventHandler m_ResourceLoadFailedDelegate;
        public ISceneViewerControlEvents_LayerOpacityChangedEventHandler m_LayerOpacityChangedDelegate;
        public ISceneViewerControlEvents_QueryFieldValueEventHandler m_QueryFieldValueDelegate;
        public ISceneViewerControlEvents_ObjectsPickedEventHandler m_ObjectsPickedDelegate;
        /// <summary>
        /// No method here reads this value; the constructor sets it to 0.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The clicked object is forwarded as received, null included, with no check here.
        /// </summary>
        public void ObjectMouseDown(sceneObject clickedObject)
        {
            if (m_ObjectMouseDownDelegate != null)
            {
                m_ObjectMouseDownDelegate(clickedObject);
                return;
            }
        }

        public void CameraPositionChanged(Vector3 position, Vector3 direction)
        {
            if (m_CameraPositionChangedDelegate != null)
            {
                m_CameraPositionChangedDelegate(position, direction);
                return;
            }
        }

        public void ActiveMapChanged()
        {
            if (m_ActiveMapChangedDelegate != null)
            {
                m_ActiveMapChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// itemCount is unsigned, so a handler never sees a negative count; 0 is passed through
        /// like any other value.
        /// </summary>
        public void LoadStarted(uint itemCount)
        {
            if (m_LoadStartedDelegate != null)
            {
                m_LoadStartedDelegate(itemCount);
                return;
            }
        }

        public void LoadingItem(string itemName)
        {
            if (m_LoadingItemDelegate != null)
            {
                m_LoadingItemDelegate(itemName);
                return;
            }
        }

        /// <summary>
        /// loadedCount is passed through as given; nothing here compares it with the itemCount that
        /// LoadStarted forwarded earlier.
        /// </summary>
        public void LoadedItem(string itemName, uint loadedCount)
        {
            if (m_LoadedItemDelegate != null)
            {
                m_LoadedItemDelegate(itemName, loadedCount);
                return;
            }
        }

        public void LoadFinished()
        {
            if (m_LoadFinishedDelegate != null)
            {
                m_LoadFinishedDelegate();
                return;
            }
        }

        public void SelectionChanged()
        {
            if (m_SelectionChangedDelegate != null)
            {
                m_SelectionChangedDelegate();
                return;
            }
        }

        public void FlyToFinished()
        {
            if (m_FlyToFinishedDelegate != null)
            {
                m_FlyToFinishedDelegate();
                return;
            }
        }

        /// <summary>
        /// The delegate runs on the calling thread before this method returns, so a slow handler
        /// holds up the component's call by the same amount; the same holds for AfterFrame.
        /// </summary>
        public void BeforeFrame(float elapsed)
        {
            if (m_BeforeFrameDelegate != null)
            {
                m_BeforeFrameDelegate(elapsed);
                return;
            }
        }

        public void AfterFrame(float elapsed)
        {
            if (m_AfterFrameDelegate != null)
            {
                m_AfterFrameDelegate(elapsed);
                return;
            }
        }

        /// <summary>
        /// errorCode is a signed int passed on unchanged; its meaning is not interpreted here.
        /// </summary>
        public void ResourceLoadFailed(string resource, int errorCode)
        {
            if (m_ResourceLoadFailedDelegate != null)
            {
                m_ResourceLoadFailedDelegate(resource, errorCode);
                return;
            }
        }

        /// <summary>
        /// mapID and layerID arrive unsigned and unchanged, with no range check here.
        /// </summary>
        public void LayerOpacityChanged(uint mapID, uint layerID)
        {
            if (m_LayerOpacityChangedDelegate != null)
            {
                m_LayerOpacityChangedDelegate(mapID, layerID);
                return;
            }
        }

        /// <summary>
        /// value is out, as in the interface and the handler, so every registered handler must
        /// assign it before returning. With no handler registered, value goes back to the
        /// component as null.
        /// </summary>
        public void QueryFieldValue(uint mapID, uint layerID, uint oid, string field, out string value)
        {
            // With several handlers combined in this delegate, each receives the same out
            // variable, so the value the component gets is the one assigned by the last handler
            // invoked.
            if (m_QueryFieldValueDelegate != null)
            {
                m_QueryFieldValueDelegate(mapID, layerID, oid, field, out value);
                return;
            }
            // Assigning null satisfies the out rule on this path, so an event with no handler
            // still returns a defined value.
            value = null;
        }

        /// <summary>
        /// results is forwarded without being read or checked here.
        /// </summary>
        public void ObjectsPicked(PickResultCollection results)
        {
            if (m_ObjectsPickedDelegate != null)
            {
                m_ObjectsPickedDelegate(results);
                return;
            }
        }

        /// <summary>
        /// Marked internal, so only code in the same assembly can create the sink.
        /// </summary>
        internal ISceneViewerControlEvents_SinkHelper()
        {
            // These assignments repeat the default values the fields already have, which leaves
            // every event unhandled and the cookie at 0 until outside code sets them.
            m_dwCookie = 0;
            m_ObjectMouseDownDelegate = null;
            m_CameraPositionChangedDelegate = null;
            m_ActiveMapChangedDelegate = null;
            m_LoadStartedDelegate = null;
            m_LoadingItemDelegate = null;
            m_LoadedItemDelegate = null;
            m_LoadFinishedDelegate = null;
            m_SelectionChangedDelegate = null;
            m_FlyToFinishedDelegate = null;
            m_BeforeFrameDelegate = null;
            m_AfterFrameDelegate = null;
            m_ResourceLoadFailedDelegate = null;
            m_LayerOpacityChangedDelegate = null;
            m_QueryFieldValueDelegate = null;
            m_ObjectsPickedDelegate = null;
        }

    }
}

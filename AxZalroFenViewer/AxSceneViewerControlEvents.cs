namespace AxZalroFenViewer
{
    /// <summary>
    /// Arguments of ObjectMouseDown: the scene object under the mouse.
    /// </summary>
    public class ISceneViewerControlEvents_ObjectMouseDownEvent
    {
        public ZalroFenViewer.sceneObject sceneObject;

        public ISceneViewerControlEvents_ObjectMouseDownEvent(ZalroFenViewer.sceneObject sceneObject)
        {
            this.sceneObject = sceneObject;
        }
    }

    /// <summary>
    /// Arguments of CameraPositionChanged: the camera's new position and view direction.
    /// </summary>
    public class ISceneViewerControlEvents_CameraPositionChangedEvent
    {
        public ZalroFenViewer.Vector3 position;

        public ZalroFenViewer.Vector3 direction;

        public ISceneViewerControlEvents_CameraPositionChangedEvent(ZalroFenViewer.Vector3 position, ZalroFenViewer.Vector3 direction)
        {
            this.position = position;
            this.direction = direction;
        }
    }

    /// <summary>
    /// Arguments of LoadStarted: how many items the load will bring in.
    /// </summary>
    public class ISceneViewerControlEvents_LoadStartedEvent
    {
        public uint itemCount;

        public ISceneViewerControlEvents_LoadStartedEvent(uint itemCount)
        {
            this.itemCount = itemCount;
        }
    }

    /// <summary>
    /// Arguments of LoadingItem: the item now loading.
    /// </summary>
    public class ISceneViewerControlEvents_LoadingItemEvent
    {
        public string itemName;

        public ISceneViewerControlEvents_LoadingItemEvent(string itemName)
        {
            this.itemName = itemName;
        }
    }

    /// <summary>
    /// Arguments of LoadedItem: the item just loaded and how many items are loaded so far.
    /// </summary>
    public class ISceneViewerControlEvents_LoadedItemEvent
    {
        public string itemName;

        public uint itemsLoaded;

        public ISceneViewerControlEvents_LoadedItemEvent(string itemName, uint itemsLoaded)
        {
            this.itemName = itemName;
            this.itemsLoaded = itemsLoaded;
        }
    }

    /// <summary>
    /// Arguments of BeforeFrame: seconds since the last frame.
    /// </summary>
    public class ISceneViewerControlEvents_BeforeFrameEvent
    {
        public float timeSinceLastFrame;

        public ISceneViewerControlEvents_BeforeFrameEvent(float timeSinceLastFrame)
        {
            this.timeSinceLastFrame = timeSinceLastFrame;
        }
    }

    /// <summary>
    /// Arguments of AfterFrame: seconds since the last frame.
    /// </summary>
    public class ISceneViewerControlEvents_AfterFrameEvent
    {
        public float timeSinceLastFrame;

        public ISceneViewerControlEvents_AfterFrameEvent(float timeSinceLastFrame)
        {
            this.timeSinceLastFrame = timeSinceLastFrame;
        }
    }

    /// <summary>
    /// Arguments of ResourceLoadFailed: the resource that did not load and the control's error code.
    /// </summary>
    public class ISceneViewerControlEvents_ResourceLoadFailedEvent
    {
        public string resourcePath;

        public int errorCode;

        public ISceneViewerControlEvents_ResourceLoadFailedEvent(string resourcePath, int errorCode)
        {
            this.resourcePath = resourcePath;
            this.errorCode = errorCode;
        }
    }

    /// <summary>
    /// Arguments of LayerOpacityChanged: the map and layer whose opacity changed.
    /// </summary>
    public class ISceneViewerControlEvents_LayerOpacityChangedEvent
    {
        public uint mapID;

        public uint layerID;

        public ISceneViewerControlEvents_LayerOpacityChangedEvent(uint mapID, uint layerID)
        {
            this.mapID = mapID;
            this.layerID = layerID;
        }
    }

    /// <summary>
    /// Arguments of QueryFieldValue: the feature and field the control asks about. A handler
    /// answers by setting value, which goes back to the control.
    /// </summary>
    public class ISceneViewerControlEvents_QueryFieldValueEvent
    {
        public uint mapID;

        public uint layerID;

        public uint oid;

        public string field;

        public string value;

        public ISceneViewerControlEvents_QueryFieldValueEvent(uint mapID, uint layerID, uint oid, string field)
        {
            this.mapID = mapID;
            this.layerID = layerID;
            this.oid = oid;
            this.field = field;
        }
    }

    /// <summary>
    /// Arguments of ObjectsPicked: the objects the pick found.
    /// </summary>
    public class ISceneViewerControlEvents_ObjectsPickedEvent
    {
        public ZalroFenViewer.PickResultCollection objects;

        public ISceneViewerControlEvents_ObjectsPickedEvent(ZalroFenViewer.PickResultCollection objects)
        {
            this.objects = objects;
        }
    }
}

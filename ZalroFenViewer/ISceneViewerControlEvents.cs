/*
 * Declares the control's outgoing event interface and one delegate per event, each matching its
 * method's parameters. The delegates are ComVisible(false), so only .NET code that subscribes to
 * the control's events uses them. The native control raises events by calling
 * ISceneViewerControlEvents through IDispatch with the DispIds given here. The events report load
 * progress, frame timing, camera motion, picking, selection, opacity and failed resources.
 * QueryFieldValue is the one event that hands a result back to the control.
 */
namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_ActiveMapChangedEventHandler();

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_AfterFrameEventHandler([In] float timeSinceLastFrame);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_BeforeFrameEventHandler([In] float timeSinceLastFrame);

    /// <summary>
    /// position and direction arrive as native Vector3 objects; read them with X, Y and Z or with a
    /// single Query call.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_CameraPositionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Vector3 position, [In, MarshalAs(UnmanagedType.Interface)] Vector3 direction);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_FlyToFinishedEventHandler();

    /// <summary>
    /// A layer is named by the pair mapID and layerID, the same pair QueryFieldValue uses before
    /// adding oid.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_LayerOpacityChangedEventHandler([In] uint mapID, [In] uint layerID);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_LoadFinishedEventHandler();

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_LoadStartedEventHandler([In] uint itemCount);

    /// <summary>
    /// itemsLoaded can be set against LoadStarted's itemCount to show progress: 3 of 12 is 25
    /// percent.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_LoadedItemEventHandler([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] uint itemsLoaded);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_LoadingItemEventHandler([In, MarshalAs(UnmanagedType.BStr)] string itemName);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_ObjectMouseDownEventHandler([In, MarshalAs(UnmanagedType.Interface)] sceneObject sceneObject);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_ObjectsPickedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PickResultCollection objects);

    /// <summary>
    /// A handler must assign value before it returns, as C# requires for out parameters; the string
    /// goes back to the control as a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_QueryFieldValueEventHandler([In] uint mapID, [In] uint layerID, [In] uint oid, [In, MarshalAs(UnmanagedType.BStr)] string field, [MarshalAs(UnmanagedType.BStr)] out string value);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_ResourceLoadFailedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string resourcePath, [In] int errorCode);

    [ComVisible(false)]
    public delegate void ISceneViewerControlEvents_SelectionChangedEventHandler();

    /// <summary>
    /// InterfaceIsIDispatch means events arrive only through IDispatch::Invoke, so each DispId, not
    /// the order of members, decides which method a raised event reaches.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("9B65704D-DB63-494F-B425-3ADA7D643A46")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISceneViewerControlEvents
    {
        [DispId(1)]
        void ObjectMouseDown([In, MarshalAs(UnmanagedType.Interface)] sceneObject sceneObject);

        [DispId(2)]
        void CameraPositionChanged([In, MarshalAs(UnmanagedType.Interface)] Vector3 position, [In, MarshalAs(UnmanagedType.Interface)] Vector3 direction);

        [DispId(3)]
        void ActiveMapChanged();

        [DispId(4)]
        void LoadStarted([In] uint itemCount);

        [DispId(5)]
        void LoadingItem([In, MarshalAs(UnmanagedType.BStr)] string itemName);

        [DispId(6)]
        void LoadedItem([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] uint itemsLoaded);

        [DispId(7)]
        void LoadFinished();

        [DispId(8)]
        void SelectionChanged();

        [DispId(9)]
        void FlyToFinished();

        [DispId(10)]
        void BeforeFrame([In] float timeSinceLastFrame);

        [DispId(11)]
        void AfterFrame([In] float timeSinceLastFrame);

        [DispId(12)]
        void ResourceLoadFailed([In, MarshalAs(UnmanagedType.BStr)] string resourcePath, [In] int errorCode);

        [DispId(13)]
        void LayerOpacityChanged([In] uint mapID, [In] uint layerID);

        [DispId(14)]
        void QueryFieldValue([In] uint mapID, [In] uint layerID, [In] uint oid, [In, MarshalAs(UnmanagedType.BStr)] string field, [MarshalAs(UnmanagedType.BStr)] out string value);

        [DispId(15)]
        void ObjectsPicked([In, MarshalAs(UnmanagedType.Interface)] PickResultCollection objects);
    }
}

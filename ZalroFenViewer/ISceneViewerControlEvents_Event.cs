namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ISceneViewerControlEvents as .NET events, as a type-library import declares
    /// them. No event provider is declared: hosts receive the events through the connection point
    /// of ISceneViewerControlEvents (see AxSceneViewerControl), not by subscribing here.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISceneViewerControlEvents_Event
    {
        event ISceneViewerControlEvents_ObjectMouseDownEventHandler ObjectMouseDown;

        event ISceneViewerControlEvents_CameraPositionChangedEventHandler CameraPositionChanged;

        event ISceneViewerControlEvents_ActiveMapChangedEventHandler ActiveMapChanged;

        event ISceneViewerControlEvents_LoadStartedEventHandler LoadStarted;

        event ISceneViewerControlEvents_LoadingItemEventHandler LoadingItem;

        event ISceneViewerControlEvents_LoadedItemEventHandler LoadedItem;

        event ISceneViewerControlEvents_LoadFinishedEventHandler LoadFinished;

        event ISceneViewerControlEvents_SelectionChangedEventHandler SelectionChanged;

        event ISceneViewerControlEvents_FlyToFinishedEventHandler FlyToFinished;

        event ISceneViewerControlEvents_BeforeFrameEventHandler BeforeFrame;

        event ISceneViewerControlEvents_AfterFrameEventHandler AfterFrame;

        event ISceneViewerControlEvents_ResourceLoadFailedEventHandler ResourceLoadFailed;

        event ISceneViewerControlEvents_LayerOpacityChangedEventHandler LayerOpacityChanged;

        event ISceneViewerControlEvents_QueryFieldValueEventHandler QueryFieldValue;

        event ISceneViewerControlEvents_ObjectsPickedEventHandler ObjectsPicked;
    }
}

using System;
using System.Runtime.InteropServices;	//for ComVisible attribute
										//Provides production and consumption of metadata,
										//Intermediate Language (MSIL), and native code.
using ZalroFenViewer;


namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a scene.
	/// </summary>
	[Guid("312E4E34-75D2-48C4-91D0-B5A8E4448D38")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class SceneClass : IScene, Scene
	{
		/// <summary>
		/// Gets the name of the scene.
		/// </summary>
		[DispId(1)]
		public virtual extern string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Gets the identifier of the scene.
		/// </summary>
		[DispId(2)]
		public virtual extern Guid SceneID
		{
			get;
		}

		/// <summary>
		/// Gets the maps of the scene.
		/// </summary>
		[DispId(3)]
		public virtual extern MapCollection Maps
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Gets the position of the camera.
		/// </summary>
		[DispId(4)]
		public virtual extern Vector3 CameraPosition
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Gets the direction of the camera.
		/// </summary>
		[DispId(5)]
		public virtual extern Vector3 CameraDirection
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Gets the focus point of the camera.
		/// </summary>
		[DispId(6)]
		public virtual extern Vector3 FocusPoint
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Gets or sets the field of view of the camera, in degrees.
		/// </summary>
		[DispId(7)]
		public virtual extern float CameraFOV
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Gets or sets the brightness of the scene, from 0 to 1.
		/// </summary>
		[DispId(8)]
		public virtual extern float Brightness
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Gets or sets the offset of the sky box.
		/// </summary>
		[DispId(9)]
		public virtual extern Vector3 SkyBoxOffset
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		//**Method definitions
		/// <summary>
		/// Flies from the current position to a specific one.
		/// </summary>
		/// <param name="position">The new position of the camera.</param>
		/// <param name="direction">The new direction of the camera.</param>
		/// <param name="FocusPoint">The new focus point of the camera.</param> 
		/// <param name="speed">The speed of the fly: it doesn't affect fly time.</param>
		[DispId(10)]
		public virtual extern void FlyTo(
			[In, MarshalAs(UnmanagedType.Interface)] 
			Vector3 position,
			[In, MarshalAs(UnmanagedType.Interface)] 
			Vector3 direction,
			[In, MarshalAs(UnmanagedType.Interface)] 
			Vector3 FocusPoint,
			[In]
			float speed);

		/// <summary>
		/// Clears the selected objects for all the layers in the scene.
		/// </summary>
		[DispId(11)]
		public virtual extern void ClearSelection();

		/// <summary>
		/// Captures the scene's visible contents into a <see cref="IPicture"/>.
		/// </summary>
		/// <param name="width">The width (in pixels) of the captured image.</param>
		/// <param name="height">The height (in pixels) of the captured image.</param>
		/// <returns>
		/// The captured image.
		/// </returns>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern stdole.IPicture CaptureScreen(
			[In]
			UInt32 width,
			[In]
			UInt32 height);

		/// <summary>
		/// Zooms the scene on the selected objects.
		/// </summary>
		/// <param name="flyTime">The fly time in second.</param>
		/// <remarks>
		/// Minimum fly time is 0.1 second.
		/// </remarks>
		[DispId(13)]
		public virtual extern void ZoomToSelection(
			[In]
			float flyTime);

		/// <summary>
		/// Gets the environment (fog, sky, lighting, sun) of the scene.
		/// </summary>
		[DispId(14)]
		public virtual extern IEnvironment Environment
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Zooms the scene on a specific layer.
		/// </summary>
		/// <param name="Layer">The layer to zoom to.</param>
		/// <param name="flyTime">The fly time in second.</param>
		/// <remarks>
		/// Minimum fly time is 0.1 second.
		/// </remarks>
		[DispId(15)]
		public virtual extern void ZoomToLayer(
			[In, MarshalAs(UnmanagedType.Interface)]
			Layer Layer,
			[In]
			float flyTime);
	}
}

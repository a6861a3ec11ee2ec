using System;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFenViewer
{
	/// <summary>
	/// Class of the link tool, a device connected to the scene.
	/// <p>For installed tools, applications calls the appropriate methods
	/// to let the tool know what's happening and  to let it perform its task.</p>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("68D7DC27-F969-4F8B-8EC9-4BE0BCBF7918")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class LinkToolClass : ILinkTool, LinkTool
	{
		/// <summary>
		/// Gets the name of the tool.
		/// </summary>
		[DispId(1)]
		public virtual extern string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Method called when the tool is added to the scene. The tool must do here its initialisation
		/// (initial values must be saved... )
		/// </summary>
		/// <param name="Scene">The scene to attach the device to.</param>
		/// <returns>False if the device is unable to initialize.</returns>
        [DispId(3)]
        public virtual extern Int32 Activate( [In, MarshalAs(UnmanagedType.Interface)] Scene Scene);

		/// <summary>
		/// Method called by the view when the tool is removed. The tool must do here its desinitialisation (and possibly
		/// free some resources).
		/// </summary>
        [DispId(4)]
        public virtual extern void Deactivate();


		/// <summary>
		/// Method called when the window is actived/deactived
		/// </summary>
		/// <param name="Active">
		/// <B>0</B> if the window is deactived
		/// <B>!=0</B> if the window is activated
		/// </param>
        [DispId(5)]
        public virtual extern void ActivateWindow([In] Int32 Active);

		/// <summary>
		/// Method called when a key is pressed
		/// </summary>
		/// <param name="key">Keyboard code of the pressed key.
		/// The keyboard code of the pressed key is a Virtual key as the official microsoft
		/// <http://msdn2.microsoft.com/en-us/library/ms927178.aspx>."Platform SDK Virtual-Key Codes."
		/// </param>
        [DispId(6)]
        public virtual extern void KeyDown([In] UInt32 key);

		/// <summary>
		/// Method called when a key is released
		/// </summary>
		/// <param name="key">Keyboard code of the pressed key.
		/// The keyboard code of the pressed key is a Virtual key as the official microsoft
		/// <http://msdn2.microsoft.com/en-us/library/ms927178.aspx>."Platform SDK Virtual-Key Codes."
		/// </param>
        [DispId(7)]
        public virtual extern void KeyUp([In] UInt32 key);

		/// <summary>
		/// Method called when a mouse button is pushed down
		/// </summary>
		/// <param name="button">The value of <c>button</c> is one of the <see cref="ZalroFenViewer.MouseButtons"/>
		/// values.</param>
		/// <param name="X">Horizontal position (in the view)of the pointer.</param>
		/// <param name="Y">Vertical position (in the view)of the pointer.</param>
        [DispId(8)]
        public virtual extern void MouseDown([In] UInt32 button, [In] Int32 X, [In] Int32 Y);

		/// <summary>
		/// Method called when a mouse button is pushed up
		/// </summary>
		/// <param name="button">The value of <c>button</c> is one of the <see cref="ZalroFenViewer.MouseButtons"/>
		/// values.</param>
		/// <param name="X">Horizontal position (in the view)of the pointer when the button was pressed.</param>
		/// <param name="Y">Vertical position (in the view)of the pointer when the button was pressed.</param>
        [DispId(9)]
        public virtual extern void MouseUp([In] UInt32 button, [In] Int32 X, [In] Int32 Y);

		/// <summary>
		/// Method called when the mouse is moving
		/// </summary>
		/// <param name="buttons">The value of <c>buttons</c> is one or a combination of the <see cref="ZalroFenViewer.MouseButtons"/>
		/// values.</param>
		/// <param name="X">Horizontal position (in the view)of the pointer.</param>
		/// <param name="Y">Vertical position (in the view)of the pointer.</param>
        [DispId(10)]
        public virtual extern void MouseMove([In] UInt32 buttons, [In] Int32 X, [In] Int32 Y);

		/// <summary>
		/// Method called when the mouse wheel is moving
		/// </summary>
		/// <param name="delta">Turns the mouse wheel, in multiples of 120. Number is positive if wheel
		/// turned front way (turned up), negative if backwar (turned down).</param>
		/// <remarks>
		/// The mouse wheels generally report a value of 120 for one notch: you can use this value for a smooth
		/// navigation or a division by 120 to get the "no smooth" navigation.
		/// </remarks>
        [DispId(11)]
        public virtual extern void MouseWheel([In] Int32 delta);

		/// <summary>
		/// Method called (up to 60Hz) to refresh the device
		/// </summary>
		/// <param name="frameTime">Frametime corresponding to the 60Hz (it's in fact the inverse of the frequency)</param>
        [DispId(12)]
        public virtual extern void ProcessFrame([In] float frameTime);

		/// <summary>
		/// Method called when the mouse is doubleclicked
		/// </summary>
		/// <param name="button">The value of <c>button</c> is one of the <see cref="ZalroFenViewer.MouseButtons"/>
		/// values.</param>
		/// <param name="X">Horizontal position (in the view)of the pointer.</param>
		/// <param name="Y">Vertical position (in the view)of the pointer.</param>
        [DispId(14)]
        public virtual extern void DoubleClick([In] UInt32 button, [In] Int32 X, [In] Int32 Y);
   	}
}

using System;
using System.Runtime.InteropServices;	//for ComVisible attribute
									//Provides production and consumption of metadata,
									//Intermediate Language (MSIL), and native code.
namespace ZalroFenViewer
{
	/// <summary>
	/// Interface defining the main properties of a layer.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("3303269E-2D18-4462-9BC5-AB4671896472")]
	[System.Runtime.InteropServices.ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class LayerClass : ILayer, Layer
	{
		/// <summary>
		/// Gets the identifier of the layer.
		/// </summary>
		[DispId(1)]
		public virtual extern UInt32 ID
		{
			get;
		}

		/// <summary>
		/// Gets the name of the layer.
		/// </summary>
		[DispId(2)]
		public virtual extern string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Gets the source of the layer's attributes.
		/// </summary>
		[DispId(3)]
		public virtual extern string Source
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Gets or sets whether the layer is drawn.
		/// </summary>
		[DispId(4)]
		public virtual extern bool Visible
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Gets or sets the opacity of the layer, from 0 to 1.
		/// </summary>
		[DispId(5)]
		public virtual extern float Opacity
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Gets or sets the name of the field that holds hyperlinks.
		/// </summary>
		[DispId(6)]
		public virtual extern string HyperlinkField
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Gets or sets whether features of the layer can be selected.
		/// </summary>
		[DispId(7)]
		public virtual extern bool Selectable
		{
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// Gets the selected features of the layer.
		/// </summary>
		[DispId(8)]
		public virtual extern FeatureSelection Selection
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Reloads the feture that has the same 32-bits identifier that <paramref name="oid"/>.
		/// </summary>
		/// <param name="oid">32-bits identifier.</param>
		[DispId(11)]
		public virtual extern void ReloadFeature([In] UInt32 oid);

		/// <summary>
		/// Reloads all the features of the layer.
		/// </summary>
		[DispId(12)]
		public virtual extern void ReloadAllFeatures();

		/// <summary>
		/// Removes the feture that has the same 32-bits identifier that <paramref name="oid"/>.
		/// </summary>
		/// <param name="oid">32-bits identifier.</param>
		[DispId(13)]
		public virtual extern void RemoveFeature([In] UInt32 oid);

		/// <summary>
		/// Removes all the features of the layer.
		/// </summary>
		[DispId(14)]
		public virtual extern void RemoveAllFeatures();
	}
}

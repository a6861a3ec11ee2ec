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

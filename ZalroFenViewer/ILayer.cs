/*
 * Describes a COM layer object: a uint ID, Name and Source strings, read-write display state, the
 * layer's FeatureSelection, and calls that reload or remove one feature by uint oid or all
 * features at once. A property with both accessors takes two vtable slots, getter first. The
 * layout is therefore ID 7, Name 8, Source 9, Visible 10-11, Opacity 12-13, HyperlinkField 14-15,
 * Selectable 16-17, Selection 18, ReloadFeature 19, ReloadAllFeatures 20, RemoveFeature 21 and
 * RemoveAllFeatures 22. Layer shares the GUID and names LayerClass as coclass.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface ILayer
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.GuidAttribute("062452CA-B3AD-4A71-9996-291EE52DEF35")]
	public interface ILayer
	{
		
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint ID
		{
			// ID is a uint with no setter; ILayerCollection.GetByID and
			// IMapCollection.FindLayerByID take the same uint type.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		string Name
		{
			// Name is returned as a BSTR that is converted to a managed string and freed on
			// return.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		string Source
		{
			// Source uses the same marshaling as Name, and neither can be assigned through this
			// interface.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		bool Visible
		{
			// With no MarshalAs, bool crosses COM interop as a VARIANT_BOOL, so the native side
			// sees -1 for true and 0 for false.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter takes slot 11, right after the getter, and InAttribute marks the value as
			// passed in only.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		float Opacity
		{
			// Opacity is a 32-bit float, and the declaration sets no range, so values such as 2.0
			// or -1 pass through the marshaler unchanged.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// Assigning Opacity calls the setter in slot 13, with the float passed by value.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		string HyperlinkField
		{
			// The getter returns a BSTR that is converted to a managed string.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter marshals the managed string to a temporary BSTR for the call, and a null
			// string is passed as a null pointer.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		bool Selectable
		{
			// Selectable is another VARIANT_BOOL property, with its getter at slot 16.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter sits at slot 17 and is the last property accessor before Selection.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		FeatureSelection Selection
		{
			// Selection returns a FeatureSelection interface pointer wrapped in a runtime callable
			// wrapper. Calls on it then go through IFeatureSelection, whose Add and Remove take
			// uint oids, the same type ReloadFeature and RemoveFeature take here.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ReloadFeature([System.Runtime.InteropServices.InAttribute()] uint oid);
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ReloadAllFeatures();
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveFeature([System.Runtime.InteropServices.InAttribute()] uint oid);
				
		/// <summary>
		/// Interface ILayer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveAllFeatures();
	}
	
	/// <summary>
	/// Coclass interface of LayerClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("062452CA-B3AD-4A71-9996-291EE52DEF35")]
	[System.Runtime.InteropServices.CoClassAttribute(typeof(LayerClass))]
	public interface Layer : ILayer
	{
	}
}

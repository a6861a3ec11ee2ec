namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface ILayer
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
	[System.Runtime.InteropServices.GuidAttribute("062452CA-B3AD-4A71-9996-291EE52DEF35")]
	public interface ILayer
	{
		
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
}

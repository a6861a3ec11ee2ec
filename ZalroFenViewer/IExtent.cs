namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IExtent
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.Guid("B7BC1E86-7103-464D-A90C-718331565B27")]
	public interface IExtent
	{
		
		/// <summary>
		/// Interface IExtent
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void QueryCoords(out float XMin, out float XMax, out float YMin, out float YMax, out float ZMin, out float ZMax);
	}
}

/*
 * Exposes a colour held by a COM object as three read-only byte channels and two setters that take
 * three or four bytes. Because the properties have no setters, every change goes through SetRGB or
 * SetRGBA.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Interface IColor
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
	[System.Runtime.InteropServices.Guid("626A58B4-E80F-48AC-8099-E08E36189E64")]
	public interface IColor
	{
		
		/// <summary>
		/// Interface IColor
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		byte R
		{
			// Each channel spans 0 to 255 and crosses the marshaler unchanged as an unsigned 8-bit
			// value.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IColor
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		byte G
		{
			// Early-bound order is R at slot 7, G 8, B 9, SetRGB 10 and SetRGBA 11, independent of
			// the DispIds 1, 2, 3, 6 and 7.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IColor
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		byte B
		{
			// No alpha getter is declared, so a value passed as A to SetRGBA cannot be read back
			// through this interface.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Interface IColor
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRGB([System.Runtime.InteropServices.InAttribute()] byte R, [System.Runtime.InteropServices.InAttribute()] byte G, [System.Runtime.InteropServices.InAttribute()] byte B);
				
		/// <summary>
		/// Interface IColor
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRGBA([System.Runtime.InteropServices.InAttribute()] byte R, [System.Runtime.InteropServices.InAttribute()] byte G, [System.Runtime.InteropServices.InAttribute()] byte B, [System.Runtime.InteropServices.InAttribute()] byte A);
	}
}

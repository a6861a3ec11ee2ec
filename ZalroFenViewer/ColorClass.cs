/*
 * Declares a COM class by its GUID, so constructing it with new asks COM for an instance, and
 * every member is an extern call the runtime forwards to that object through IColor. The channels
 * can only be read through R, G and B, and change only through SetRGB or SetRGBA.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Class ColorClass: a creatable RGB color, as the environment's FogColor takes it.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("7249E7DD-00C6-4BF0-8380-B2C3213DBBB9")]
	public class ColorClass : IColor
	{
		
		/// <summary>
		/// Class ColorClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern byte R
		{
			// The getter has no managed body: each access reads the value from the COM object, and
			// nothing is cached in this class.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Class ColorClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern byte G
		{
			// There is no setter, so to change only green, pass the current R and B to SetRGB
			// along with the new G.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Class ColorClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern byte B
		{
			// The dispatch IDs skip from 3 to 6. Keep them as declared, since late-bound callers
			// address members by these numbers.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Class ColorClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetRGB([System.Runtime.InteropServices.InAttribute()] byte R, [System.Runtime.InteropServices.InAttribute()] byte G, [System.Runtime.InteropServices.InAttribute()] byte B);
				
		/// <summary>
		/// Class ColorClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetRGBA([System.Runtime.InteropServices.InAttribute()] byte R, [System.Runtime.InteropServices.InAttribute()] byte G, [System.Runtime.InteropServices.InAttribute()] byte B, [System.Runtime.InteropServices.InAttribute()] byte A);
	}
}

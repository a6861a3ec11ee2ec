/*
 * Declares a selection of uint values held by an external COM object. FeatureSelectionClass has no
 * managed bodies: the interop runtime creates the COM object registered under the class GUID and
 * forwards each extern member through IFeatureSelection. IFeatureSelection fixes both the
 * early-bound vtable layout and the DispIds used by late-bound callers. FeatureSelection shares
 * that interface's GUID and names FeatureSelectionClass as its coclass, so `new
 * FeatureSelection()` compiles and creates the class. The declarations impose no call order among
 * BeginUpdate, EndUpdate and the editing methods. With no PreserveSig, a failing HRESULT from any
 * member surfaces as a COMException.
 */
namespace ZalroFenViewer
{
	
	
	/// <summary>
	/// Class FeatureSelectionClass
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("B805E490-E060-40A7-B8F9-7A05D0F2AC26")]
	public class FeatureSelectionClass : IFeatureSelection, FeatureSelection
	{
		
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern uint Count
		{
			// The getter has no managed body; the runtime forwards it to the COM object through
			// the matching IFeatureSelection member, and a COM failure throws instead of returning
			// a value.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern uint this[[System.Runtime.InteropServices.InAttribute()] uint index]
		{
			// The indexer takes a uint, so a negative int cannot reach it without an explicit
			// cast. The declaration sets no upper bound on index, so what happens at an index of
			// Count or above is decided by the COM object.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] uint oid);
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] uint oid);
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginUpdate();
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EndUpdate();
				
		/// <summary>
		/// Class FeatureSelectionClass
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	}
}
namespace ZalroFenViewer
{

    /// <summary>
    /// Interface IFeatureSelection
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.Guid("6F0E9A43-3D11-4921-90F2-E0650DBA33C0")]
    public interface IFeatureSelection
    {

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        uint Count
        {
            // Slots in this dual interface follow declaration order after the seven IUnknown and
            // IDispatch entries. This getter is slot 7, then the indexer getter 8, Add 9, Remove
            // 10, BeginUpdate 11, EndUpdate 12 and Clear 13. Reordering members here misroutes
            // every early-bound call even though the DispIds stay correct.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        uint this[[System.Runtime.InteropServices.InAttribute()] uint index]
        {
            // The getter returns a plain uint, the same type Add and Remove take, so a value read
            // here can be passed straight back to Remove.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.InAttribute()] uint oid);

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.InAttribute()] uint oid);

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginUpdate();

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndUpdate();

        /// <summary>
        /// Interface IFeatureSelection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// Coclass interface of FeatureSelectionClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.Guid("6F0E9A43-3D11-4921-90F2-E0650DBA33C0")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(FeatureSelectionClass))]
    public interface FeatureSelection : IFeatureSelection
    {
    }
}

using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
	/// <summary>
	/// Summary description for ICursorWrapper
	/// </summary>
	class ICursorWrapper : ObjectWrapper
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ICursorWrapper"/> class.
		/// </summary>
		/// <param name="obj">The obj.</param>
        public ICursorWrapper(object obj)
            : base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.ICursor")
		{}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Nexts the row.
		/// </summary>
		/// <returns></returns>
		public IRowWrapper NextRow()
		{
			// Each call advances the underlying cursor; the result is wrapped even when the cursor
			// is exhausted, so callers must detect the end through the returned wrapper.
			return new IRowWrapper(ExecuteMethod("NextRow"));
		}

		/// <summary>
		/// Finds the field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public int FindField(string fieldName)
		{
			// The late-bound result is unboxed straight to int, so a non-int return throws
			// InvalidCastException here.
			return (int)ExecuteMethod("FindField", fieldName);
		}

		#endregion Public Methods
	}
}

using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
	/// <summary>
	/// Late-bound access to a geodatabase ITable.
	/// </summary>
	class ITableWrapper : ObjectWrapper
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ITableWrapper"/> class.
		/// </summary>
		/// <param name="obj">The obj.</param>
		public ITableWrapper(object obj)
			: base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.ITable")
		{}

		#endregion Constructor

		#region Public Properties

		/// <summary>
		/// Gets the fields of the table, in a new wrapper on every access.
		/// </summary>
		public IFieldsWrapper Fields
		{
			get { return new IFieldsWrapper(GetProperty("Fields")); }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Gets the row with the given OID.
		/// </summary>
		/// <param name="oid">The OID of the row.</param>
		/// <returns></returns>
		public IRowWrapper GetRow(int oid)
		{
			return new IRowWrapper(ExecuteMethod("GetRow", oid));
		}

		#endregion Public Methods
	}
}

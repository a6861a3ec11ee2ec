using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
	/// <summary>
	/// Summary description for INameWrapper
	/// </summary>
	class INameWrapper : ObjectWrapper
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="INameWrapper"/> class.
		/// </summary>
		/// <param name="obj">The obj.</param>
        public INameWrapper(object obj)
            : base(obj, "ESRI.ArcGIS.System", "ESRI.ArcGIS.esriSystem.IName")
		{}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Opens this instance.
		/// </summary>
		/// <returns></returns>
		public IDatasetWrapper Open()
    {
			// The late-bound Open result is wrapped unchecked, so whatever the name resolves to is
			// treated as a dataset by the returned wrapper.
			return new IDatasetWrapper(ExecuteMethod("Open"));
		}

		#endregion Public Methods
	}
}

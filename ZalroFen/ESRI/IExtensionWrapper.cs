using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    /// <summary>
    /// Summary description for IExtensionWrapper
    /// </summary>
    class IExtensionWrapper : ObjectWrapper
    {
        #region Contructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZalroFen.ESRI.IExtensionWrapper"/> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public IExtensionWrapper(object obj)
            : base(obj, "ESRI.ArcGIS.System", "ESRI.ArcGIS.esriSystem.IExtension")
            {}

        #endregion Contructor

    }
}

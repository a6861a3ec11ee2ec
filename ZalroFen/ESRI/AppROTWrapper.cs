using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    /// <summary>
    /// Reaches the application's running-object table through late binding rather than a direct
    /// reference to the ArcGIS assemblies.
    /// </summary>
    class AppROTWrapper : ObjectWrapper
    {
        /// <summary>
        /// Creates an object wrapper for ESRI.ArcGIS.Framework.AppROTClass.
        /// </summary>
        public AppROTWrapper()
            : base("ESRI.ArcGIS.Framework", "ESRI.ArcGIS.Framework.AppROTClass")
        {
        }

        /// <summary>
        /// Creates an ObjectWrapper for the specified object.
        /// </summary>
        /// <param name="obj">the object to wrap.</param>
        public AppROTWrapper(object obj)
            : base(obj)
        {
        }

        public int Count
        {
            get { return (int)GetProperty("Count"); }
        }

        /// <summary>
        /// Each access calls the COM get_Item method and wraps the result in a new wrapper object.
        /// </summary>
        public AppRefWrapper this[int index]
        {
            get { return new AppRefWrapper(ExecuteMethod("get_Item", index)); }
        }

    }
}

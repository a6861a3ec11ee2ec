using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    /// <summary>
    /// Wraps an object that implements the ArcCatalog IGxObject interface.
    /// </summary>
    internal class IGxObjectWrapper : ObjectWrapper
    {
        public IGxObjectWrapper(object obj)
            : base(obj, "ESRI.ArcGIS.Catalog", "ESRI.ArcGIS.Catalog.IGxObject")
        {
        }
    }
}

using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    /// <summary>
    /// Wraps an object that implements the ArcCatalog IGxDataset interface.
    /// </summary>
    internal class IGxDatasetWrapper : ObjectWrapper
    {
        public IGxDatasetWrapper(object obj)
            : base(obj, "ESRI.ArcGIS.Catalog", "ESRI.ArcGIS.Catalog.IGxDataset")
        {
        }

        /// <summary>
        /// Gets the dataset represented by this object.
        /// </summary>
        /// <value>The dataset.</value>
        public IDatasetWrapper Dataset
        {
            // The value is always wrapped without a null check, so Dataset can return a wrapper
            // around null.
            get
            {
                return new IDatasetWrapper(GetProperty("Dataset"));
            }
        }

        /// <summary>
        /// Gets the dataset name for this object. May be null or Nothing if this is
        /// not a dataset name, or a generic container that may contain datasets that
        /// match the filter.
        /// </summary>
        /// <value>The name of the dataset.</value>
        public INameWrapper DatasetName
        {
            // Errors from reading the property are ignored, so the caller always gets a wrapper,
            // and it may wrap null.
            get
            {
                object obj = null;
                try
                {
                    obj = GetProperty("DatasetName");
                }
                catch (Exception)
                {
                    // Sometimes this property causes an exception.
                }
                return new INameWrapper(obj);
            }
        }
    }
}

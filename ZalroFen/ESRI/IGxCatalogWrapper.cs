using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    internal class IGxCatalogWrapper : ObjectWrapper
    {
        public IGxCatalogWrapper() :
			base("ESRI.ArcGIS.Catalog", "ESRI.ArcGIS.Catalog.GxCatalogClass")
		{
		}

        /// <summary>
        /// Gets an object from its full name (path).
        /// </summary>
        /// <param name="fullname">The fullname.</param>
        /// <param name="numFound">The num found.</param>
        /// <returns></returns>
        public IGxObjectWrapper GetObjectFromFullName(string fullname, out int numFound)
        {
            // The count comes back in the argument array, as by-ref arguments do.
            numFound = 0;
            object[] args = new object[] { fullname, numFound };
			object enumObject = this.ExecuteMethod("GetObjectFromFullName", args);
            numFound = (int)args[1];

            object result = null;
            // The returned enumeration is wrapped so that its Next method can be called.
            ObjectWrapper enumerator = new ObjectWrapper(enumObject, "ESRI.ArcGIS.Catalog", "ESRI.ArcGIS.Catalog.IEnumGxObject");
            try
            {
                // Return the first object found.
                result = enumerator.ExecuteMethod("Next");
            }
            catch (Exception)
            {
                result = null;
            }
            // When Next throws or returns null, the wrapper holds the enumeration itself rather
            // than a catalog object.
            if (result == null)
                result = enumObject; // If Next fails then the entire object is returned.

			return new IGxObjectWrapper(result);
		}
    }
}

/*
 * Passes ObjectWrapper two names and exposes Bind, which sends a license product code through
 * ExecuteMethod.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    class RuntimeManagerWrapper : ObjectWrapper
    {
        public RuntimeManagerWrapper()
            : base("ESRI.ArcGIS.Version", "ESRI.ArcGIS.RuntimeManager")
        { }

        public void Bind(esriLicenseProductCode product)
        {
            // A MissingMethodException is swallowed.
            try
            {
                ExecuteMethod("Bind", (int)product);
            }
            catch (MissingMethodException) { }
        }
    }
}

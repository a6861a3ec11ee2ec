using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
    /// <summary>
    /// Checks out and releases an ArcObjects product licence through late binding.
    /// </summary>
    class AoInitializeWrapper : ObjectWrapper
    {
        /// <summary>
        /// Creates an object wrapper for ESRI.ArcGIS.esriSystem.AoInitializeClass.
        /// </summary>
        public AoInitializeWrapper()
            : base("ESRI.ArcGIS.System", "ESRI.ArcGIS.esriSystem.AoInitializeClass")
        { }

        /// <summary>
        /// The product code is passed as its integer value and the status read back as one.
        /// </summary>
        public esriLicenseStatus Initialize(esriLicenseProductCode product)
        {
            return (esriLicenseStatus)Convert.ToInt32(ExecuteMethod("Initialize", (int)product));
        }

        /// <summary>
        /// A missing Shutdown method is ignored, so closing proceeds without ArcObjects.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                ExecuteMethod("Shutdown");
            }
            catch (MissingMethodException) { }
        }
    }
}

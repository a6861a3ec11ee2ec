/*
 * Wraps the ADF ComReleaser, which is created by type name, and falls back to
 * Marshal.ReleaseComObject when the wrapper's own release call fails.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  internal class ComReleaserWrapper : ObjectWrapper {

    public ComReleaserWrapper() : base("ESRI.ArcGIS.ADF.Connection.Local", "ESRI.ArcGIS.ADF.ComReleaser") { }

    public void ReleaseCOMObject(object obj) {
      bool success = false;
      try {
        this.ExecuteMethod("ReleaseCOMObject", obj);
        success = true;
      } catch (Exception) {
        success = false;
      }
      // Any exception from the wrapped call leads to the direct release, and a failure there is
      // ignored too, so this method never throws.
      if (!success) {
        try {
          System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
        } catch (Exception) { }
      }
    }

    public void Dispose() {
      try {
        // Only a missing method is ignored here; any other exception reaches the caller.
        this.ExecuteMethod("Dispose");
      } catch (MissingMethodException) {
      }
    }

  }
}

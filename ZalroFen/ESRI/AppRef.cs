/*
 * Declares license status and product code enums and a wrapper whose one property checks, by
 * reflection on the wrapped object's runtime type, whether that object implements the ArcMap
 * IMxApplication interface.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  #region Enums
  internal enum esriLicenseStatus {
    esriLicenseAvailable = 10,
    esriLicenseNotLicensed = 20,
    esriLicenseNotAvailable = 30,
    esriLicenseFailure = 40,
    esriLicenseAlreadyInitialized = 50,
    esriLicenseNotInitialized = 60,
    esriLicenseCheckedOut = 70,
    esriLicenseCheckedIn = 80
  }

  internal enum esriLicenseProductCode {
    esriProductCodeDesktop = 1,
    esriLicenseProductCodeEngine = 10,
    esriLicenseProductCodeEngineGeoDB = 20,
    esriLicenseProductCodeArcServer = 30,
    esriLicenseProductCodeArcView = 40,
    esriLicenseProductCodeArcEditor = 50,
    esriLicenseProductCodeArcInfo = 60
  }
  #endregion

  class AppRefWrapper : ObjectWrapper {
    public AppRefWrapper(object obj) : base(obj) { }

    public bool IsMxApplication {
      get { 
        try {
          // The interface is matched by its full name string. Any exception during the lookup is
          // swallowed, and the property then returns false.
          if(this.WrappedObject.GetType().GetInterface("ESRI.ArcGIS.ArcMapUI.IMxApplication") != null) {
            return true;
          }
        } catch(Exception) {
        }

        return false;
      } 
    }
  }
}

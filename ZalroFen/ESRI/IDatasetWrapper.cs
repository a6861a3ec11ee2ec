/*
 * Wraps an object for the geodatabase IDataset interface and adds no members.
 */
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  class IDatasetWrapper : ObjectWrapper {

    public IDatasetWrapper(object obj) : base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.IDataset") { }
  }
}

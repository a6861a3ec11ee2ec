/*
 * Wraps a geodatabase row, returning a value by field index as an untyped object and its fields as
 * a new IFieldsWrapper.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  class IRowWrapper : ObjectWrapper {
    public IRowWrapper(object obj) : base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.IRow") { }

    public Object get_Value(int index) {
      return this.ExecuteMethod("get_Value", index);
    }

    public IFieldsWrapper Fields {
      get { return new IFieldsWrapper(this.GetProperty("Fields")); }
    }
  }
}

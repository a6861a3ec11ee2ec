/*
 * Wraps a geodatabase field collection: it reports the field count, wraps the field at an index,
 * and passes a name to FindField.
 */
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  class IFieldsWrapper : ObjectWrapper {
    public IFieldsWrapper(object obj) : base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.IFields") { }

    public int FieldCount {
      get { return (int)this.GetProperty("FieldCount"); }
    }

    /// <summary>
    /// Each call builds a new wrapper around the returned field.
    /// </summary>
    public IFieldWrapper get_Field(int fieldIndex) {
      return new IFieldWrapper(this.ExecuteMethod("get_Field", fieldIndex));
    }

    public int FindField(string fieldName) {
      return (int)this.ExecuteMethod("FindField", fieldName);
    }
  }
}

/*
 * Wraps a geodatabase field and reads its alias, name and type through the wrapper's property
 * access.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI {
  #region Enums
  /// <summary>
  /// The members take the implicit values 0 to 12, and Type casts the raw value straight to this
  /// enum, so their order must not change.
  /// </summary>
  internal enum esriFieldType
  {
    SmallInteger,
    Integer,
    Single,
    Double,
    String,
    Date,
    OID,
    Geometry,
    Blob,
    Raster,
    GUID,
    GlobalID,
    XML
  }
  #endregion

  class IFieldWrapper : ObjectWrapper {
    public IFieldWrapper(object obj) : base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.IField") { }

    public String AliasName {
      get { return (String)this.GetProperty("AliasName"); }
    }

    public String Name {
      get { return (String)this.GetProperty("Name"); }
    }

    public esriFieldType Type {
      get { return (esriFieldType)this.GetProperty("Type"); }
    }
  }
}

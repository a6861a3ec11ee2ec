/*
 * Wraps a given object and returns GetFeature's result for an oid inside a new IRowWrapper.
 */
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
	class IFeatureClassWrapper : ObjectWrapper
	{
		public IFeatureClassWrapper(object obj)
			: base(obj, "ESRI.ArcGIS.Geodatabase", "ESRI.ArcGIS.Geodatabase.IFeatureClass")
		{}

		public IRowWrapper GetFeature(int oid)
		{
			return new IRowWrapper(ExecuteMethod("GetFeature", oid));
		}
	}
}

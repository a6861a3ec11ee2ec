// Stand-in for ArcObjects' GxCatalog (ESRI.ArcGIS.Catalog): it finds a table file by its full
// name and hands it out as a catalog dataset, as the viewer reaches it by late binding.
using System.IO;

namespace ESRI.ArcGIS.Catalog
{
	/// <summary>
	/// Stands in for GxCatalogClass: looks up catalog objects by full name.
	/// </summary>
	public class GxCatalogClass
	{
		/// <summary>
		/// An enumeration holding the dataset for a table file at fullName, or nothing.
		/// </summary>
		public object GetObjectFromFullName(string fullName, out int numFound)
		{
			GxDataset dataset = File.Exists(fullName) ? new GxDataset(fullName) : null;
			numFound = dataset == null ? 0 : 1;
			return new EnumGxObject(dataset);
		}
	}

	/// <summary>
	/// Stands in for IEnumGxObject: hands out its one object, then null.
	/// </summary>
	public class EnumGxObject
	{
		private object _next;

		internal EnumGxObject(object obj)
		{
			_next = obj;
		}

		/// <summary>
		/// The next object, or null at the end.
		/// </summary>
		public object Next()
		{
			object obj = _next;
			_next = null;
			return obj;
		}
	}

	/// <summary>
	/// Stands in for a GxDataset of a table.
	/// </summary>
	public class GxDataset
	{
		private readonly string _path;

		internal GxDataset(string path)
		{
			_path = path;
		}

		/// <summary>
		/// The name object that opens the table.
		/// </summary>
		public object DatasetName
		{
			get { return new TableName(_path); }
		}
	}

	/// <summary>
	/// Stands in for a table's IName.
	/// </summary>
	public class TableName
	{
		private readonly string _path;

		internal TableName(string path)
		{
			_path = path;
		}

		/// <summary>
		/// Reads the table file.
		/// </summary>
		public object Open()
		{
			return new Table(_path);
		}
	}
}

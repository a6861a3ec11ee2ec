using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ZalroFen.Shared;
using ZalroFen.ESRI;
using ZalroFenViewer;

namespace ZalroFen
{
	/// <summary>
	/// Description of FieldInfo.
	/// </summary>
	class FieldInfo
	{
		public string Name;
		public string Alias;

		public FieldInfo(string name, string alias)
		{
			this.Name = name;
			this.Alias = alias;
		}
	}

	/// <summary>
	/// Initialize must run before any other member, because the caches and catalog are null until
	/// then.
	/// </summary>
	class ArcUtil
	{
		private static ComReleaserWrapper comReleaser = null;

		static IGxCatalogWrapper _catalog;
		/// <summary>
		/// Both caches are keyed by layer ID. A layer seen once is served from its cache until
		/// ClearCache runs.
		/// </summary>
		private static Dictionary<uint, ITableWrapper> _tables;
		private static Dictionary<uint, DataTable> _csvTables;

		/// <summary>
		/// Initialize the ArcUtil class, loading a catalog; Call this before
		/// using ArcUtil ever
		/// </summary>
		public static void Initialize()
		{
			_catalog = new IGxCatalogWrapper();
			_tables = new Dictionary<uint, ITableWrapper>();
			_csvTables = new Dictionary<uint, DataTable>();
			comReleaser = new ComReleaserWrapper();
		}

		/// <summary>
		/// Clear the cache and force reload of tables and CSV files
		/// </summary>
		public static void ClearCache()
		{
			if (_tables != null)
				_tables.Clear();
			if (_csvTables != null)
				_csvTables.Clear();
		}

		/// <summary>
		/// Dispose the ArcUtil object, taking the ArcObject intop the atmosphere
		/// like an official citizen dome properly
		/// </summary>
		public static void Dispose()
		{
			ClearCache();
			_catalog = null;
			_tables = null;
			_csvTables = null;
			try
			{
				comReleaser.Dispose();
			}
			catch (System.Exception)
			{
			}
			// Forcing collection and waiting for finalizers frees the released COM wrappers now
			// rather than at some later collection.
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
		}

		private static ITableWrapper GetTable(IScene scene, uint layerID)
		{
			ILayer mapLayer = scene.Maps.FindLayerByID(layerID);
			return GetTable(mapLayer);
		}

		private static ITableWrapper GetTable(ILayer layer)
		{
			IGxDatasetWrapper dataset = null;
			IGxObjectWrapper obj = null;
			ITableWrapper table;

			// An empty wrapper is returned when the lookup finds nothing or throws. Failures are
			// not cached, so the next call tries again.
			table = new ITableWrapper(null);
			if (_tables.ContainsKey(layer.ID))
				table = _tables[layer.ID];
			else
			{
				try
				{
					int numFound;
					obj = _catalog.GetObjectFromFullName(layer.Source, out numFound);

					if (!obj.Null)
					{
						dataset = new IGxDatasetWrapper(obj.WrappedObject);
						// This works with all versions of the ESRI library:
						table = new ITableWrapper(dataset.DatasetName.Open().WrappedObject);

						_tables[layer.ID] = table;
					}
				}
				catch (System.Exception)
				{
				}
				// These are released only when the dataset wrapper was created. The table itself
				// stays in _tables.
				if (dataset != null && obj != null)
				{
					comReleaser.ReleaseCOMObject(dataset);
					comReleaser.ReleaseCOMObject(obj);
				}
			}
			return table;
		}

		private static DataTable GetCsvTable(ScenePackage package, ILayer layer)
		{
			// Cached tables are returned without opening the package again.
			if (_csvTables.ContainsKey(layer.ID))
				return _csvTables[layer.ID];
			else
			{
				package.Open();
				Stream stream = package.GetFile(layer.Source);
				DataTable table = CsvFile.LoadCsv(stream);

				_csvTables[layer.ID] = table;
				package.Close();
				return table;
			}
		}

		/// <summary>
		/// Get a list of fields for a specified layer ID in a specified scene
		/// </summary>
		/// <param name="scene">The scene</param>
		/// <param name="layerID">The ID of the layer, or null</param>
		public static List<FieldInfo> GetFields(IScene scene, uint layerID)
		{
			ILayer layer = scene.Maps.FindLayerByID(layerID);
			return GetFields(layer);
		}

		/// <summary>
		/// Get a list of fields for a layer
		/// </summary>
		public static List<FieldInfo> GetFields(ILayer layer)
		{
			int i;
			List<FieldInfo> fields = new List<FieldInfo>();
			ITableWrapper table = null;
			IFieldsWrapper esriFields = null;
			IFieldWrapper esriField = null;

			// A rooted Source is opened as a table through the catalog. A relative one is read as
			// a CSV file inside the scene package.
			if (System.IO.Path.IsPathRooted(layer.Source))
			{
				table = GetTable(layer);
				esriFields = table.Fields;

				for (i = 0; i < esriFields.FieldCount; i++)
				{
					esriField = esriFields.get_Field(i);
					fields.Add(new FieldInfo(esriField.Name, esriField.AliasName));
				}
			}
			else
			{
				DataTable csvTable = GetCsvTable(ViewerWindow.Instance.Package, layer);
				foreach (DataColumn column in csvTable.Columns)
				{
					fields.Add(new FieldInfo(column.ColumnName, column.ColumnName));
				}
			}

			// Release happens only when at least one field was read. A table with no fields leaves
			// esriField null and skips it.
			if (esriFields != null && table != null && esriField != null)
			{
				comReleaser.ReleaseCOMObject(table);
				comReleaser.ReleaseCOMObject(esriFields);
				comReleaser.ReleaseCOMObject(esriField);
			}

			return fields;
		}

		/// <summary>
		/// Get a row for a specifed layer ID in a specified scene
		/// </summary>
		/// <param name="layer">The layer</param>
		/// <param name="oid">The OID field - assumed to be in column 0</param>
		public static List<string> GetRow(ILayer layer, int oid)
		{
			int i;
			List<string> list = new List<string>();
			ITableWrapper table = null;
			IRowWrapper row = null;
			IFieldsWrapper fields = null;

			if (System.IO.Path.IsPathRooted(layer.Source))
			{
				table = GetTable(layer);
				row = table.GetRow(oid);
				fields = row.Fields;
				for (i = 0; i < fields.FieldCount; i++)
				{
					// Since the ESRI enses switched to C# naming of enum values 
					// esri[Pascal Case Name] the esriFieldType enum has changed.
					// The enum values names are therefor in the line below failing
					// using old enum value names (esri[ALL CAPS. NAME]) 
					// which was the case in previous ESRI versions.
					IFieldWrapper field = fields.get_Field(i);
					switch (field.Type)
					{
						case esriFieldType.SmallInteger:
						case esriFieldType.Integer:
						case esriFieldType.Single:
						case esriFieldType.Double:
						case esriFieldType.String:
						case esriFieldType.Date:
						case esriFieldType.OID:
						case esriFieldType.GUID:
						case esriFieldType.GlobalID:
							// Only these field types are converted to text. Any other type adds
							// "", so list index i still matches field index i.
							list.Add(Convert.ToString(row.get_Value(i)));
							break;
						default:
							// Field contains omething or something
							list.Add("");
							break;
					}
				}
			}
			else
			{
				DataTable csvTable = GetCsvTable(ViewerWindow.Instance.Package, layer);
				// Matches the first CSV column as text against the oid; for example, a first
				// column "ID" and oid 42 give "[ID]='42'". Only the first matching row is used.
				string query = string.Format("[{0}]='{1}'", csvTable.Columns[0].ColumnName, oid);
				DataRow[] rows = csvTable.Select(query);
				if (rows.Length > 0)
				{
					// Each cell is cast to string, so every column of the CSV table must hold
					// strings.
					foreach (string s in rows[0].ItemArray)
					{
						list.Add(s);
					}
				}
			}

			if (fields != null && table != null && row != null)
			{
				comReleaser.ReleaseCOMObject(table);
				comReleaser.ReleaseCOMObject(row);
				comReleaser.ReleaseCOMObject(fields);
			}

			return list;
		}

		/// <summary>
		/// Get the value of a specified field in a specified layer
		/// </summary>
		/// <param name="layer"> The layer</param>
		/// <param name="oid">The OID of the requested object</param>
		/// <param name="field">The field</param>
		public static string GetFieldValue(ILayer layer, uint oid, string field)
		{
			int i;
			ITableWrapper table = null;
			IRowWrapper row = null;

			if (System.IO.Path.IsPathRooted(layer.Source))
			{
				table = GetTable(layer);
				row = table.GetRow((int) oid);
				i = row.Fields.FindField(field);
				// An unknown field name, like a CSV oid with no matching row, ends with "" being
				// returned.
				if (i >= 0)
				{
					string value;

					value = Convert.ToString(row.get_Value(i));
					comReleaser.ReleaseCOMObject(table);
					comReleaser.ReleaseCOMObject(row);

					return value;
				}
			}
			else
			{
				DataTable csvTable = GetCsvTable(ViewerWindow.Instance.Package, layer);
				string query = string.Format("[{0}]='{1}'", csvTable.Columns[0].ColumnName, oid);
				DataRow[] rows = csvTable.Select(query);
				if (rows.Length > 0)
					return (string) rows[0][field];
			}
			return "";
		}
	}
}

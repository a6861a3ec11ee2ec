// Stand-in for ArcObjects' geodatabase table, fields and rows (ITable, IFields, IField, IRow of
// ESRI.ArcGIS.Geodatabase): a table file in the quoted CSV form "OID","NAME",... whose first
// column is the OID, read whole by the viewer's CsvFile when the table is opened.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ZalroFen;

namespace ESRI.ArcGIS.Catalog
{
	/// <summary>
	/// Stands in for ITable: the rows of a CSV file, keyed by the OID in the first column.
	/// </summary>
	public class Table
	{
		private readonly Fields _fields;
		private readonly Dictionary<int, string[]> _rows = new Dictionary<int, string[]>();

		internal Table(string path)
		{
			DataTable table;
			using (Stream stream = File.OpenRead(path))
				table = CsvFile.LoadCsv(stream);
			_fields = new Fields(table.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray());
			foreach (DataRow row in table.Rows)
				_rows[int.Parse((string)row[0])] = Array.ConvertAll(row.ItemArray, value => (string)value);
		}

		/// <summary>
		/// The table's fields.
		/// </summary>
		public Fields Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// The row with the given OID; a missing one throws as the geodatabase does.
		/// </summary>
		public Row GetRow(int oid)
		{
			string[] values;
			if (!_rows.TryGetValue(oid, out values))
				throw new COMException("A row with this OID could not be found.");
			return new Row(_fields, values);
		}
	}

	/// <summary>
	/// Stands in for IFields.
	/// </summary>
	public class Fields
	{
		private readonly Field[] _fields;

		internal Fields(string[] names)
		{
			_fields = new Field[names.Length];
			for (int i = 0; i < names.Length; i++)
				_fields[i] = new Field(names[i], i == 0 ? Field.TypeOID : Field.TypeString);
		}

		/// <summary>
		/// The number of fields.
		/// </summary>
		public int FieldCount
		{
			get { return _fields.Length; }
		}

		/// <summary>
		/// The field at index.
		/// </summary>
		public Field get_Field(int index)
		{
			return _fields[index];
		}

		/// <summary>
		/// The index of the named field (case ignored), or -1.
		/// </summary>
		public int FindField(string name)
		{
			return Array.FindIndex(_fields, f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>
	/// Stands in for IField.
	/// </summary>
	public class Field
	{
		/// <summary>esriFieldTypeString.</summary>
		internal const int TypeString = 4;
		/// <summary>esriFieldTypeOID.</summary>
		internal const int TypeOID = 6;

		private readonly string _name;
		private readonly int _type;

		internal Field(string name, int type)
		{
			_name = name;
			_type = type;
		}

		/// <summary>
		/// The field name.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The alias: a CSV file has none, so the name.
		/// </summary>
		public string AliasName
		{
			get { return _name; }
		}

		/// <summary>
		/// The esriFieldType number.
		/// </summary>
		public int Type
		{
			get { return _type; }
		}
	}

	/// <summary>
	/// Stands in for IRow.
	/// </summary>
	public class Row
	{
		private readonly Fields _fields;
		private readonly string[] _values;

		internal Row(Fields fields, string[] values)
		{
			_fields = fields;
			_values = values;
		}

		/// <summary>
		/// The table's fields.
		/// </summary>
		public Fields Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// The value at index: the OID as an integer, other values as text.
		/// </summary>
		public object get_Value(int index)
		{
			if (_fields.get_Field(index).Type == Field.TypeOID)
				return int.Parse(_values[index]);
			return _values[index];
		}
	}
}

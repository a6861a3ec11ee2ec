/*
 * Loads quoted, comma-separated text into a DataTable of string columns named by the first line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace ZalroFen
{
	abstract class CsvFile
	{
		//-------------
		public static DataTable LoadCsv(Stream stream)
		{
            StreamReader sr = new StreamReader(stream);
            DataTable dt = new DataTable();
            string line = sr.ReadLine();
            // An empty stream gives a table with no columns.
            if (line == null)
                return dt;
            //First row is field names
            foreach (string fldName in SplitRow(line))
            {
                dt.Columns.Add(fldName, typeof(string));
            }
            line = sr.ReadLine();
            // Reading stops at the first empty line or at end of stream, so rows after a blank
            // line are ignored.
            while (!string.IsNullOrEmpty(line)) 
            {
                dt.Rows.Add(SplitRow(line));
                line = sr.ReadLine();
            }

            return dt;
		}

		private static string[] SplitRow(string row)
		{
			List<string> columns = new List<string>();
			// Expects every field quoted and separated by ",". pos starts past the opening quote
			// and jumps 3 characters past each closing quote, so "a","b" yields a then b.
			int pos = 1, endPos = 0;
			while (pos < row.Length)
			{
				endPos = row.IndexOf('"', pos);
				string val = row.Substring(pos, endPos - pos);
                val = val.Replace("<br>", "\n");
                val = val.Replace("&quot;", "\"");
				columns.Add(val);
				pos = endPos + 3;
			}
			return columns.ToArray();
		}
	}
}

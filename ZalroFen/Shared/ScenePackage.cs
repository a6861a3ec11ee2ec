using System;
using System.IO;
using System.IO.Compression;

namespace ZalroFen.Shared
{
	/// <summary>
	/// A scene package: a zip file holding scene.xml and the files its layers name (CSV tables).
	/// Open reads it, Create starts a new one to write; Close finishes either.
	/// </summary>
	public class ScenePackage
	{
		/// <summary>
		/// The name of the scene XML entry, which CopyAllFiles leaves out.
		/// </summary>
		private const string SceneEntry = "scene.xml";

		private string _filename;
		private ZipArchive _archive;
		private Stream _entryStream;

		/// <summary>
		/// A package in the given file; nothing is opened yet.
		/// </summary>
		public ScenePackage(string filename)
		{
			_filename = filename;
		}

		/// <summary>
		/// The package's file.
		/// </summary>
		public string Filename
		{
			get { return _filename; }
		}

		/// <summary>
		/// Opens the package for reading; does nothing while it is open.
		/// </summary>
		public void Open()
		{
			if (_archive != null)
				return;
			FileStream file = new FileStream(_filename, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete);
			try
			{
				_archive = new ZipArchive(file, ZipArchiveMode.Read);
			}
			catch
			{
				file.Dispose();
				throw;
			}
		}

		/// <summary>
		/// Makes a new, empty package in the file (replacing it) and opens it for writing.
		/// </summary>
		public void Create()
		{
			Close();
			FileStream file = new FileStream(_filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			_archive = new ZipArchive(file, ZipArchiveMode.Create);
		}

		/// <summary>
		/// Finishes any entry being written and closes the file; harmless when not open.
		/// </summary>
		public void Close()
		{
			FinishEntry();
			if (_archive != null)
			{
				_archive.Dispose();
				_archive = null;
			}
		}

		/// <summary>
		/// A copy of one entry's contents, readable after Close. A backslash in the name matches
		/// the zip's slash.
		/// </summary>
		public Stream GetFile(string name)
		{
			ZipArchiveEntry entry = OpenArchive().GetEntry(name) ?? _archive.GetEntry(name.Replace('\\', '/'));
			if (entry == null)
				throw new FileNotFoundException(String.Format("'{0}' is not in the scene package '{1}'.", name, _filename), name);
			MemoryStream copy = new MemoryStream();
			using (Stream stream = entry.Open())
			{
				stream.CopyTo(copy);
			}
			copy.Position = 0;
			return copy;
		}

		/// <summary>
		/// A writable stream for a new entry of a created package. The caller need not close it:
		/// the entry is finished when the next one is added or the package is closed.
		/// </summary>
		public Stream AddNewFile(string name)
		{
			FinishEntry();
			_entryStream = OpenArchive().CreateEntry(name).Open();
			return _entryStream;
		}

		/// <summary>
		/// Copies every entry but scene.xml into the target, a created package.
		/// </summary>
		public void CopyAllFiles(ScenePackage target)
		{
			foreach (ZipArchiveEntry entry in OpenArchive().Entries)
			{
				if (String.Equals(entry.FullName, SceneEntry, StringComparison.OrdinalIgnoreCase))
					continue;
				Stream output = target.AddNewFile(entry.FullName);
				using (Stream input = entry.Open())
				{
					input.CopyTo(output);
				}
			}
			target.FinishEntry();
		}

		private ZipArchive OpenArchive()
		{
			if (_archive == null)
				throw new InvalidOperationException(String.Format("The scene package '{0}' is not open.", _filename));
			return _archive;
		}

		private void FinishEntry()
		{
			if (_entryStream != null)
			{
				_entryStream.Dispose();
				_entryStream = null;
			}
		}
	}
}

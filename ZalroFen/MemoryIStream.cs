using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace ZalroFen
{
	/// <summary>
	/// In memory implementation of ISequntialStream and IStream
	/// </summary>
	[Guid("1DF326C3-4826-457b-A937-F3A8E0C58FDD"), ComVisibleAttribute(true)]
	public class MemoryIStream : IStream, ISequentialStream
	{
		//search origins
		/// <summary>
		/// Search from beginning of stream.
		/// </summary>
		public const int STREAM_SEEK_SET = 0;
		/// <summary>
		/// Search from current position in stream.
		/// </summary>
		public const int STREAM_SEEK_CUR = 1;
		/// <summary>
		/// Search relative to the end of the stream.
		/// </summary>
		public const int STREAM_SEEK_END = 2;

		/// <summary>
		/// Every IStream call below reads or writes this stream at its current Position.
		/// </summary>
		private MemoryStream _stream;

		/// <summary>
		/// False for a stream the caller handed in: the caller owns it, so it is not closed here.
		/// </summary>
		private bool _ownsStream = true;

		//constructors

		/// <summary>
		/// Creates an empty stream.
		/// </summary>
		public MemoryIStream()
		{
			_stream = new MemoryStream();
		}
		/// <summary>
		/// Creates an stream with the bytes in the MemoryStream object
		/// </summary>
		public MemoryIStream(MemoryStream stream)
		{
			// The given stream is kept as is, not copied, and reads start at its current Position.
			_stream = stream;
			_ownsStream = false;
		}
		/// <summary>
		/// Creates an stream with the bytes in the buffer.
		/// </summary>
		public MemoryIStream(byte [] buf)
		{
			// A MemoryStream built on a byte array has a fixed capacity, so writes past the end of
			// buf throw NotSupportedException.
			_stream = new MemoryStream(buf);
		}

		/// <summary>
		/// Destructor for the MemoryIStream
		/// </summary>
		~MemoryIStream()
		{
			// Closing here makes any InnerStream reference handed out earlier unusable once this
			// object is finalized; a stream the caller handed in is left open.
			if (_ownsStream)
				_stream.Close();
			_stream = null;
		}

		/// <summary>
		/// The inner memory stream.  Use this to write bytes in the stream
		/// with BinaryReader or BinaryWriter objects.  The position is ready
		/// for reading or writing from the beginning of the stream.  Remember
		/// to set the Position back to zero before giving this stream away
		/// to unmanaged code.
		/// </summary>
		public MemoryStream InnerStream 
		{
			[DebuggerStepThrough]
			get { return _stream; }
		}


		/// <summary>
		/// Returns a binary reader which points to the start of the current
		/// in memory stream.
		/// </summary>
		public BinaryReader GetReader()
		{
			// Rewinds first, so the reader always starts at byte 0 whatever was read or written
			// before.
			_stream.Seek(0, SeekOrigin.Begin);
			return new BinaryReader(_stream);
		}

		/// <summary>
		/// Returns a binary writer which points to the end of the current
		/// memory gstream
		/// </summary>
		public BinaryWriter GetWriter()
		{
			// The writer starts at the current Position, so call Reset or seek first to control
			// where bytes land.
			return new BinaryWriter(_stream);
		}

		//methods
		/// <summary>
		/// Resets the seek pointer to the beginning of the stream.
		/// </summary>
		public void Reset()
		{
			_stream.Seek(0, SeekOrigin.Begin);
		}

		#region ISequentialStream Members

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void Clone(out ZalroFenViewer.IStream ppstm)
		{
			// Callers get a null stream back, not a copy.
			ppstm = null;
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void Commit(uint grfCommitFlags)
		{
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void LockRegion(ZalroFenViewer._ULARGE_INTEGER libOffset,
			ZalroFenViewer._ULARGE_INTEGER cb,
			uint dwLockType)
		{
			//no-op
		}


		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void RemoteCopyTo(ZalroFenViewer.IStream pstm,
			ZalroFenViewer._ULARGE_INTEGER cb,
			out ZalroFenViewer._ULARGE_INTEGER pcbRead,
			out ZalroFenViewer._ULARGE_INTEGER pcbWritten)
		{
			pcbRead = new _ULARGE_INTEGER();
			pcbWritten = new _ULARGE_INTEGER();
		}

		/// <summary>
		/// Reads bytes from the stream.
		/// </summary>
		public void RemoteRead(out byte pv, uint cb, out uint pcbRead)
		{
			// pcbRead can be smaller than cb near the end of the stream and is 0 at the end. Only
			// that many bytes are copied out to the caller.
			byte [] buf = new byte[cb];

			unsafe
			{		
				// pv is the first byte of the caller's buffer. Pinning it lets the loop write
				// p[0..pcbRead-1], so that buffer must hold at least cb bytes.
				fixed (byte *p = &pv)
				{
					//read cb number of bytes from the memory stream
					pcbRead = (uint) _stream.Read(buf, 0, (int) cb);
					for (uint ui=0; ui < pcbRead; ui++)
						p[ui] = buf[ui];
				}
			}
		}

		/// <summary>
		/// Seek to a specified position in the stream (for example, seeking forward
		/// 10 bytes from the beginning of the stream.  STREAM_SEEK_SET means to seek
		/// relative to the beginning of the stream; STREAM_SEEK_CUR means seek relative 
		/// to the current position of the seek pointer; STREAM_SEEK_END means seek relative
		/// to the end of the stream (in this case, you would use a negative offset because you would have
		/// to seek backwards from the end of the stream).
		/// </summary>
		public void RemoteSeek(ZalroFenViewer._LARGE_INTEGER dlibMove, 
			uint dwOrigin, 
			out ZalroFenViewer._ULARGE_INTEGER plibNewPosition)		
		{
			// Any origin other than the three constants is treated as relative to the current
			// position.
			SeekOrigin orig = SeekOrigin.Current;
			switch (dwOrigin)
			{
				case STREAM_SEEK_SET:
					orig = SeekOrigin.Begin;break;
				case STREAM_SEEK_CUR:
					orig = SeekOrigin.Current;break;
				case STREAM_SEEK_END:
					orig = SeekOrigin.End;break;
			}

			plibNewPosition = new _ULARGE_INTEGER();
			// Returns the new absolute position. For example, STREAM_SEEK_END with a move of -10
			// on a 100-byte stream gives 90.
			plibNewPosition.QuadPart = (ulong) _stream.Seek(dlibMove.QuadPart, orig);
		}

		/// <summary>
		/// Write bytes to the stream.  Note this is designed primarily for
		/// remoting outbound LAYOUT strucutres which fit in the stream.  You'll
		/// want to use the standard write methods if you are working exclusively
		/// in managed .NET managed memory.
		/// </summary>
		public void RemoteWrite(ref byte pv, uint cb, out uint pcbWritten)
		{
			byte [] buf = new byte[cb];

			unsafe
			{
				fixed (byte *p = &pv)
				{
					// All cb bytes are copied into a managed array before writing, and pcbWritten
					// always reports cb.
					for (uint ui=0; ui < cb; ui++)
						buf[ui] = p[ui];
					_stream.Write(buf, 0, (int) cb);
					pcbWritten = cb;
				}
			}
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void Revert()
		{
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void SetSize(ZalroFenViewer._ULARGE_INTEGER libNewSize)
		{
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void Stat(out ZalroFenViewer.tagSTATSTG pstatstg, uint grfStatFlag)
		{
			pstatstg = new ZalroFenViewer.tagSTATSTG();
		}

		/// <summary>
		/// Not implemented as not needed by direct client side remoting.
		/// </summary>
		public void UnlockRegion(ZalroFenViewer._ULARGE_INTEGER libOffset,
			ZalroFenViewer._ULARGE_INTEGER cb, 
			uint dwLockType)
		{
		}
		#endregion

	}

}

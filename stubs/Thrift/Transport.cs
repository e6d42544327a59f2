// Stand-in for the Apache Thrift runtime (Thrift.Transport): a transport over a .NET stream.
using System;
using System.IO;

namespace Thrift.Transport
{
	public class TTransportException : TException
	{
		public TTransportException(string message) : base(message) { }
	}

	public abstract class TTransport : IDisposable
	{
		public abstract int Read(byte[] buf, int off, int len);
		public abstract void Write(byte[] buf, int off, int len);
		public virtual void Flush() { }
		public virtual void Dispose() { }

		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0)
					throw new TTransportException("Cannot read, end of stream");
				got += n;
			}
			return got;
		}
	}

	public class TStreamTransport : TTransport
	{
		protected Stream inputStream;
		protected Stream outputStream;

		public TStreamTransport(Stream inputStream, Stream outputStream)
		{
			this.inputStream = inputStream;
			this.outputStream = outputStream;
		}

		public override int Read(byte[] buf, int off, int len)
		{
			return inputStream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			outputStream.Write(buf, off, len);
		}

		/// <summary>
		/// Dispose leaves both streams open here; Thrift's TStreamTransport closes them.
		/// </summary>
		public override void Flush() { outputStream.Flush(); }
	}
}

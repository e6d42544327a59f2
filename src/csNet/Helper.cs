using System;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;

namespace csNet
{
	/// <summary>
	/// Thrift message to and from its binary-protocol bytes.
	/// </summary>
	public static class Helper<T> where T : TBase, new()
	{
		public static MemoryStream ThriftObjToBuffer(T obj)
		{
			MemoryStream stream = new MemoryStream();
			obj.Write(new TBinaryProtocol(new TStreamTransport(stream, stream)));
			return stream;
		}

		public static T BufferToThriftObj(byte[] buffer)
		{
			return BufferToThriftObj(new MemoryStream(buffer));
		}

		public static T BufferToThriftObj(Stream stream)
		{
			T obj = new T();
			obj.Read(new TBinaryProtocol(new TStreamTransport(stream, stream)));
			return obj;
		}
	}

	public static class log
	{
		public static void write(string fmt, params object[] args)
		{
			Console.WriteLine("[net] " + (args.Length == 0 ? fmt : string.Format(fmt, args)));
		}
	}

	/// <summary>
	/// log.write goes straight to the console; the main loop and shutdown flush it.
	/// </summary>
	public static class NetLogger
	{
		public static void ProcessLoop()
		{
			Console.Out.Flush();
		}

		public static void Dispose()
		{
			Console.Out.Flush();
		}
	}
}

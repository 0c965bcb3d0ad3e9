/*
 * Copies bytes between streams in 256-byte chunks, optionally capped at a byte count. The core
 * overload buffers into a temporary MemoryStream and returns its bytes when no target is given;
 * when a target is given it writes there and returns null. It closes the target either way.
 */
#region Using Directives

using System;
using System.IO;

#endregion

namespace Zenletia.VBUC
{
    public class StreamExtender
    {
        const int BUFFER_SIZE = 256;

        static public byte[] ReadBytesFromStream(Stream readStream)
        {
            return ReadBytesFromStream(readStream, null, Int32.MaxValue);
        }

        static public byte[] WriteFromStream(Stream readStream, Stream writeStream)
        {
            return ReadBytesFromStream(readStream, writeStream, Int32.MaxValue);
        }

        static public byte[] WriteBytesToStream(byte[] bytesRead, Stream writeStream)
        {
            MemoryStream dummyStream = new MemoryStream(bytesRead);
            byte[] written = ReadBytesFromStream(dummyStream, writeStream, Int32.MaxValue);
            dummyStream.Close();
            return written;
        }

        static public byte[] ReadBytesFromStream(Stream readStream, long bytesToRead)
        {
            return ReadBytesFromStream(readStream, null, bytesToRead);
        }

        static public byte[] ReadBytesFromStream(Stream readStream, Stream writeStream, long bytesToRead)
        {
			byte[] bytes = new byte[BUFFER_SIZE]; // standard buffer size
			Stream writeStreamDummy;
			if (writeStream == null)
			{
				writeStreamDummy = new MemoryStream();
			}
			else
			{
				writeStreamDummy = writeStream;
			}
			// Each read asks for at most the bytes still allowed. Example: with a cap of 600, the
			// reads are 256, 256 and 88. Once the cap reaches 0 the read returns 0 and the loop
			// ends; the loop also ends at end of stream.
			int num = (int)Math.Min(bytesToRead, BUFFER_SIZE);
			int read = readStream.Read(bytes, 0, num);
            while (read > 0)
            {
				writeStreamDummy.Write(bytes, 0, read);
				bytesToRead -= read;
				num = (int)Math.Min(bytesToRead, BUFFER_SIZE);
				read = readStream.Read(bytes, 0, num);
            }
			byte[] ret = null;
			if (writeStream == null)
				ret = ((MemoryStream)writeStreamDummy).ToArray();
			// A caller-supplied writeStream is closed here too, so callers cannot write to it
			// afterwards.
			writeStreamDummy.Close();
			return ret;
        }        
    }
}

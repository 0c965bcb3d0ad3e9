using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

/// <summary>
/// Helpers of the Java port (the Java collections, streams, tokenizer and thread behaviour the
/// converted code calls). Only the members the code uses are here.
/// </summary>
public class SupportClass
{
	/// <summary>
	/// Shared placeholder key for a missing name.
	/// </summary>
	public static readonly System.Object NULL_VALUE = new System.Object();

	/// <summary>
	/// Puts the value under the key, as Java's Map.put; returns the value that was there.
	/// </summary>
	public static System.Object PutElement(System.Collections.IDictionary collection, System.Object key, System.Object newValue)
	{
		System.Object element = collection[key];
		collection[key] = newValue;
		return element;
	}

	/// <summary>
	/// Removes the key, as Java's Hashtable.remove; returns the value that was there.
	/// </summary>
	public static System.Object HashtableRemove(System.Collections.Hashtable hashtable, System.Object key)
	{
		System.Object element = hashtable[key];
		hashtable.Remove(key);
		return element;
	}

	public static void WriteStackTrace(System.Exception throwable, System.IO.TextWriter stream)
	{
		stream.WriteLine(throwable.ToString());
		stream.Flush();
	}

	/// <summary>
	/// One byte per char (the low byte), as the Java byte strings of the port.
	/// </summary>
	public static byte[] ToByteArray(System.String sourceString)
	{
		byte[] byteArray = new byte[sourceString.Length];
		for (int index = 0; index < sourceString.Length; index++)
			byteArray[index] = (byte) sourceString[index];
		return byteArray;
	}

	public static byte[] ToByteArray(sbyte[] sbyteArray)
	{
		byte[] byteArray = null;
		if (sbyteArray != null)
		{
			byteArray = new byte[sbyteArray.Length];
			for (int index = 0; index < sbyteArray.Length; index++)
				byteArray[index] = (byte) sbyteArray[index];
		}
		return byteArray;
	}

	public static byte[] ToByteArray(System.Object[] tempObjectArray)
	{
		byte[] byteArray = null;
		if (tempObjectArray != null)
		{
			byteArray = new byte[tempObjectArray.Length];
			for (int index = 0; index < tempObjectArray.Length; index++)
				byteArray[index] = (byte) tempObjectArray[index];
		}
		return byteArray;
	}

	public static sbyte[] ToSByteArray(byte[] byteArray)
	{
		sbyte[] sbyteArray = null;
		if (byteArray != null)
		{
			sbyteArray = new sbyte[byteArray.Length];
			for (int index = 0; index < byteArray.Length; index++)
				sbyteArray[index] = (sbyte) byteArray[index];
		}
		return sbyteArray;
	}

	/// <summary>
	/// One char per byte.
	/// </summary>
	public static char[] ToCharArray(byte[] byteArray)
	{
		char[] charArray = new char[byteArray.Length];
		for (int index = 0; index < byteArray.Length; index++)
			charArray[index] = (char) byteArray[index];
		return charArray;
	}

	/// <summary>
	/// Reads up to count bytes into target from start, as Java's InputStream.read: the number
	/// read, or -1 at the end of the stream.
	/// </summary>
	public static System.Int32 ReadInput(System.IO.Stream sourceStream, ref sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		byte[] receiver = new byte[target.Length];
		int bytesRead = sourceStream.Read(receiver, start, count);
		if (bytesRead == 0)
			return -1;
		for (int i = start; i < start + bytesRead; i++)
			target[i] = (sbyte) receiver[i];
		return bytesRead;
	}

	public static System.Int32 ReadInput(System.IO.TextReader sourceTextReader, ref sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		char[] charArray = new char[target.Length];
		int bytesRead = sourceTextReader.Read(charArray, start, count);
		if (bytesRead == 0)
			return -1;
		for (int index = start; index < start + bytesRead; index++)
			target[index] = (sbyte) charArray[index];
		return bytesRead;
	}

	public static void WriteOutput(System.IO.Stream stream, sbyte[] data)
	{
		byte[] bytes = ToByteArray(data);
		stream.Write(bytes, 0, bytes.Length);
	}

	public static void GetCharsFromString(System.String sourceString, int sourceStart, int sourceEnd, ref char[] destinationArray, int destinationStart)
	{
		int sourceCounter = sourceStart;
		int destinationCounter = destinationStart;
		while (sourceCounter < sourceEnd)
		{
			destinationArray[destinationCounter] = sourceString[sourceCounter];
			sourceCounter++;
			destinationCounter++;
		}
	}

	public static System.IO.FileStream GetFileStream(System.String FileName, bool Append)
	{
		if (Append)
			return new System.IO.FileStream(FileName, System.IO.FileMode.Append);
		else
			return new System.IO.FileStream(FileName, System.IO.FileMode.Create);
	}

	public static void Serialize(System.IO.BinaryWriter binaryWriter, System.Object objectToSend)
	{
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.Serialize(binaryWriter.BaseStream, objectToSend);
	}

	public static System.Object Deserialize(System.IO.BinaryReader binaryReader)
	{
		BinaryFormatter formatter = new BinaryFormatter();
		return formatter.Deserialize(binaryReader.BaseStream);
	}

	/// <summary>
	/// Java's StringTokenizer: tokens separated by any of the delimiter chars (default: white space).
	/// </summary>
	public class Tokenizer : System.Collections.IEnumerator
	{
		private long currentPos = 0;
		private bool includeDelims = false;
		private char[] chars = null;
		private string delimiters = " \t\n\r\f";

		public Tokenizer(System.String source)
		{
			this.chars = source.ToCharArray();
		}

		public Tokenizer(System.String source, System.String delimiters) : this(source)
		{
			this.delimiters = delimiters;
		}

		public System.String NextToken()
		{
			return NextToken(this.delimiters);
		}

		public System.String NextToken(System.String delimiters)
		{
			this.delimiters = delimiters;
			if (this.currentPos == this.chars.Length)
				throw new System.ArgumentOutOfRangeException();
			else if ((System.Array.IndexOf(delimiters.ToCharArray(), chars[this.currentPos]) != -1) && this.includeDelims)
				return "" + this.chars[this.currentPos++];
			else
				return nextToken(delimiters.ToCharArray());
		}

		private System.String nextToken(char[] delimiters)
		{
			string token = "";
			long pos = this.currentPos;
			while (System.Array.IndexOf(delimiters, this.chars[currentPos]) != -1)
				if (++this.currentPos == this.chars.Length)
				{
					this.currentPos = pos;
					throw new System.ArgumentOutOfRangeException();
				}
				else if ((System.Array.IndexOf(delimiters, this.chars[this.currentPos]) != -1) && this.includeDelims)
					return "" + this.chars[this.currentPos++];
			while (System.Array.IndexOf(delimiters, this.chars[this.currentPos]) == -1)
			{
				token += this.chars[this.currentPos];
				if (++this.currentPos == this.chars.Length)
					break;
			}
			return token;
		}

		public bool HasMoreTokens()
		{
			long pos = this.currentPos;
			try
			{
				this.NextToken();
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return false;
			}
			finally
			{
				this.currentPos = pos;
			}
			return true;
		}

		public int Count
		{
			get
			{
				long pos = this.currentPos;
				int i = 0;
				try
				{
					while (true)
					{
						this.NextToken();
						i++;
					}
				}
				catch (System.ArgumentOutOfRangeException)
				{
					this.currentPos = pos;
					return i;
				}
			}
		}

		public System.Object Current
		{
			get { return this.NextToken(); }
		}

		public bool MoveNext()
		{
			return this.HasMoreTokens();
		}

		public void Reset()
		{
		}
	}

	public class ArrayListSupport
	{
		/// <summary>
		/// Java's List.toArray(Object[]): fills the given array when it is large enough, or else
		/// a new array of its element type.
		/// </summary>
		public static System.Object[] ToArray(System.Collections.ArrayList collection, System.Object[] objects)
		{
			int index = 0;
			if (objects.Length < collection.Count)
				objects = (System.Object[]) System.Array.CreateInstance(objects.GetType().GetElementType(), collection.Count);
			System.Collections.IEnumerator tempEnumerator = collection.GetEnumerator();
			while (tempEnumerator.MoveNext())
				objects[index++] = tempEnumerator.Current;
			return objects;
		}
	}

	/// <summary>
	/// Java's HashSet over an ArrayList: each element once, in the order added.
	/// </summary>
	public class SetSupport : System.Collections.ArrayList
	{
		public SetSupport() : base()
		{
		}

		public SetSupport(System.Collections.ICollection collection) : base()
		{
			foreach (System.Object element in collection)
				this.Add(element);
		}

		public override int Add(System.Object obj)
		{
			if (this.Contains(obj))
				return -1;
			return base.Add(obj);
		}
	}

	public class CollectionsManager
	{
		public static readonly System.Collections.IList EMPTY_LIST = System.Collections.ArrayList.ReadOnly(new System.Collections.ArrayList());

		public static void Sort(System.Collections.IList list, System.Collections.IComparer comparator)
		{
			System.Collections.ArrayList sorted = new System.Collections.ArrayList(list);
			sorted.Sort(comparator);
			for (int i = 0; i < sorted.Count; i++)
				list[i] = sorted[i];
		}
	}

	/// <summary>
	/// Java's Thread: Run is the body (the ThreadStart given, or an override), Start runs it on a
	/// new thread.
	/// </summary>
	public class ThreadClass : IThreadRunnable
	{
		private System.Threading.Thread threadField;

		public ThreadClass()
		{
			threadField = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
		}

		public ThreadClass(System.Threading.ThreadStart Start)
		{
			threadField = new System.Threading.Thread(Start);
		}

		public virtual void Run()
		{
		}

		public virtual void Start()
		{
			threadField.Start();
		}

		public System.Threading.ThreadPriority Priority
		{
			get { return threadField.Priority; }
			set { threadField.Priority = value; }
		}
	}
}

namespace com.pridalin.utils
{
	/// <summary>
	/// The same helpers under the name some files import.
	/// </summary>
	public class SupportClass : global::SupportClass
	{
	}
}

/*
 * Static helpers for strings, lists, paths and streams, plus code that derives import lists for
 * web configuration from `using` directives. GetNetImportList reads a file with loadString,
 * extracts namespaces with a regular expression, and drops names that IgnoreLibrary matches. For
 * web configuration it asks ObtainAssemblyAttributes for each assembly's version and public key
 * token. getRelativePath builds on getCommonPath, which compares the root-first path chains from
 * getPath.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Configuration;
using System.Collections.Specialized;
using System.Web;
using System.Text.RegularExpressions;
using System.Reflection;

namespace com.pridalin.freedom.util
{
	public class Utils
	{
		public static readonly System.String LINE_SEPARATOR = Environment.NewLine;
		
		public static System.Object[] add(System.Object[] array, System.Object newElement)
		{
			return null;
		}
		/// <summary>
		/// Strips one matching pair of outer double or single quotes: "\"abc\"" becomes "abc". A
		/// lone quote character starts and ends with itself, giving a Substring length of -1, which
		/// throws.
		/// </summary>
		public static System.String removeQuotes(System.String text)
		{
			if (text != null)
			{
				if ((text.StartsWith("\"") && text.EndsWith("\"")) || (text.StartsWith("'") && text.EndsWith("'")))
				{
					return text.Substring(1, (text.Length) - 1 - 1);
				}
			}
			return text;
		}
		/// <summary>
		/// Counts lines as ReadLine sees them, so a final line without a newline still counts. An
		/// IOException is rethrown as a new IOException carrying only the original message.
		/// </summary>
		public static long lineCount(System.IO.FileInfo file)
		{
			long count = 0;
			System.IO.StreamReader inSt = null;
			System.IO.StreamReader input = null;
			
			try
			{
				inSt = new System.IO.StreamReader(file.FullName, System.Text.Encoding.Default);
				input = new System.IO.StreamReader(inSt.BaseStream);
				while (input.ReadLine() != null)
				{
					count++;
				}
				input.Close();
			}
			catch (System.IO.IOException ex)
			{
				if (input != null)
				{
					input.Close(); input = null;
				}
				if (inSt != null)
				{
					inSt.Close(); inSt = null;
				}
				throw new System.IO.IOException(ex.Message);
			}			
			return count;
		}
		
		/// <summary>
		/// Replaces every non-overlapping occurrence, scanning left to right from just after the
		/// previous match: ("a\\b\\c", "\\", "/") gives "a/b/c". A null text throws.
		/// </summary>
		public static System.String replaceString(System.String text, System.String oldPattern, System.String newPattern)
		{
			System.String buffer = "";
			int begin = 0;
			int end = text.IndexOf(oldPattern);
			while (end != - 1)
			{
				buffer += text.Substring(begin, end - begin);
				buffer += newPattern;
				begin = end + (oldPattern).Length;
				end = text.IndexOf(oldPattern, begin);
			}
			buffer += text.Substring(begin);
			return buffer;
		}
		
		/// <summary>
		/// Drops the first and last characters, then one leading dot, then everything from the last
		/// dot on: "[.foo.bar]" becomes ".foo.bar", then begin 1 and end 4 give "foo".
		/// </summary>
		public static System.String getRealName(System.String pName)
		{
			System.String name;
			int begin = 0;
			int end = - 1;
			
			name = pName.Substring(1, (pName.Length) - 1 - 1);
			
			if (name[0] == '.')
			{
				begin++;
			}
			
			if ((end = name.LastIndexOf(".")) == - 1)
				end = name.Length;
			
			name = name.Substring(begin, end - begin);
			
			return name;
		}
		
		public static void  copyInto(System.Collections.IEnumerator source, System.Collections.IList target)
		{
			int count = 0;
			while (source.MoveNext())
			{
				target.Add(source.Current);
				count++;
			}
		}

		public static void  removeFrom(System.Collections.IList data, System.Object[] toRemove)
		{
			for (int i = 0; i < toRemove.Length; i++)
			{
				data.Remove(toRemove[i]);
			}
		}

		/// <summary>
		/// The target array must have room for every remaining element, or the index throws.
		/// </summary>
		public static void  copyInto(System.Collections.IEnumerator source, System.Object[] target)
		{
			int count = 0;
			while (source.MoveNext())
			{
				target[count] = source.Current;
				count++;
			}
		}
		
		/// <summary> Gets the number of new line characters in a string </summary>
		public static int getNewLineCharCount(System.String p)
		{
			if (p == null)
				return 0;
			
			int result = 0;
			int loc = 0;
			
			while (true)
			{
				// Adding one moves the next search past the newline just found; a miss gives -1 +
				// 1 = 0 and stops the loop. "a\nb\n" counts 2.
				loc = p.IndexOf((System.Char) '\n', loc) + 1;
				if (loc <= 0)
				{
					break;
				}
				result++;
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns col minus the string's length in spaces: ("ab", 5) gives three spaces, and a
		/// string already at or past col gives "".
		/// </summary>
		public static System.String createSpaceFiller(System.String str, int col)
		{
			System.Text.StringBuilder fillerBuffer = new System.Text.StringBuilder();
			for (int i = str.Length; i < col; i++)
			{
				fillerBuffer.Append(" ");
			}
			return fillerBuffer.ToString();
		}

		public static System.String getStandardFileName(System.String fileName)
		{
			return replaceString(fileName, "\\", "/");
		}
		/// <summary>
		/// Normalizes to forward slashes and guarantees a trailing slash: "c:\\a" becomes "c:/a/".
		/// </summary>
		public static System.String getStandardFolderName(System.String folderName)
		{
			System.String x = replaceString(folderName, "\\", "/");
			if (!(x.EndsWith("/")))
			{
				x += "/";
			}
			return x;
		}

		public static System.String[] getTokens(System.String source, System.String delim)
		{
			SupportClass.Tokenizer tok = new SupportClass.Tokenizer(source, delim);
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			while (tok.HasMoreTokens())
			{
				list.Add(tok.NextToken());
			}
			System.String[] toks = new System.String[list.Count];
			SupportClass.ArrayListSupport.ToArray((System.Collections.ArrayList) list, ( System.Object[]) toks);
			return toks;
		}
		
		public static System.Collections.Specialized.NameValueCollection loadProperties(System.IO.FileInfo file)
		{
			System.IO.FileStream fs = new System.IO.FileStream(file.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			System.Collections.Specialized.NameValueCollection props = new System.Collections.Specialized.NameValueCollection();
			props = new NameValueCollection(System.Configuration.ConfigurationSettings.AppSettings);
			fs.Close();
			return props;
		}
		
		public static System.String toJavaIdentifier(System.String id)
		{
			return toJavaIdentifier(id, false);
		}
		
		/// <summary>
		/// Each mapped character is replaced by its word (underscore and hyphen by nothing) and the
		/// character after it is uppercased: "my_var$x" becomes "myVarMoneyX". With isClass, the
		/// first character is also uppercased.
		/// </summary>
		public static System.String toJavaIdentifier(System.String id, bool isClass)
		{
			System.Collections.Hashtable specialChars = new System.Collections.Hashtable();
			
			SupportClass.PutElement(specialChars, "&", "And");
			SupportClass.PutElement(specialChars, "_", "");
			SupportClass.PutElement(specialChars, "-", "");
			SupportClass.PutElement(specialChars, "$", "Money");
			SupportClass.PutElement(specialChars, "#", "Number");
			SupportClass.PutElement(specialChars, "%", "Percent");
			SupportClass.PutElement(specialChars, "!", "Const");
			System.String newId = (new System.Text.StringBuilder()).ToString();
			char[] chars = new char[id.Length];
			SupportClass.GetCharsFromString(id, 0, id.Length, ref chars, 0);
			for (int i = 0; i < id.Length; i++)
			{
				System.String replacedChar = (System.String) specialChars[chars[i].ToString()];
				if (replacedChar != null)
				{					
					if (i < id.Length - 1)
					{
						chars[i + 1] = System.Char.ToUpper(chars[i + 1]);
					}
				}
				else
				{
					replacedChar = chars[i].ToString();
				}
				newId += replacedChar;				
			}
			
			if (isClass)
			{
				newId = System.Char.ToUpper(newId[0]) + newId.Substring(1);
			}
			
			return newId;
		}
		
		/// <summary>
		/// Keeps only elements that are instances of arrayType, silently dropping the rest, and
		/// returns an array whose runtime element type is arrayType.
		/// </summary>
		public static System.Object[] createArray(System.Collections.IEnumerator iterator, System.Type arrayType)
		{
            System.Collections.ArrayList list = new System.Collections.ArrayList();
			while (iterator.MoveNext())
			{
				System.Object element = iterator.Current;
				if (arrayType.IsInstanceOfType(element))
				{
					list.Add(element);
				}
			}
			return (System.Object[]) SupportClass.ArrayListSupport.ToArray((System.Collections.ArrayList) list, (System.Object[]) System.Array.CreateInstance(arrayType, list.Count));
		}
		
		/// <summary>
		/// A null array is a no-op.
		/// </summary>
		public static void  addAll(System.Object[] objs, System.Collections.IList toList)
		{
			if (objs != null)
			{
				for (int i = 0; i < objs.Length; i++)
				{
					toList.Add(objs[i]);
				}
			}
		}

		public static System.Collections.IList copyInto(System.Object[] source, System.Collections.IList target)
		{
			for (int i = 0; i < source.Length; i++)
			{
				target.Add(source[i]);
			}
			return target;
		}
		
		/// <summary>
		/// Copies in 100-byte chunks until ReadInput returns zero or less; both streams are closed
		/// only when closeStreams is true.
		/// </summary>
		public static void  copy(System.IO.Stream input, System.IO.Stream output, bool closeStreams)
		{
			sbyte[] buffer = new sbyte[100];
			int count = 0;
			count = SupportClass.ReadInput(input, ref buffer, 0, buffer.Length);
			while (count > 0)
			{
				output.Write(SupportClass.ToByteArray(buffer), 0, count);
				count = SupportClass.ReadInput(input, ref buffer, 0, buffer.Length);
			}
			if (closeStreams)
			{
				input.Close();
				output.Close();
			}
		}

		/// <summary>
		/// Returns the chain from the filesystem root down to the file (or its directory when
		/// includeFile is false), root first, because each parent is inserted at index 0. The climb
		/// stops at the element whose full name equals its own root.
		/// </summary>
		public static System.IO.FileInfo[] getPath(System.IO.FileInfo file, bool includeFile)
		{
			System.Collections.IList v = new System.Collections.ArrayList();
			System.IO.FileInfo f = file;
			
			if(file.DirectoryName != null)
			{
				f = new System.IO.FileInfo(file.DirectoryName);
			}
			if (includeFile)
			{
				f = file;
			}
			
			while(true)
			{				
				v.Insert(0, f);
				System.IO.DirectoryInfo r = new System.IO.DirectoryInfo(f.FullName);
				if (r.Root.FullName.Equals(r.FullName))
				{
					break;
				}
				f = new System.IO.FileInfo(f.DirectoryName);
			}
			
			System.IO.FileInfo[] result = new System.IO.FileInfo[v.Count];
			result = (System.IO.FileInfo[]) ((System.Collections.ArrayList) v).ToArray(typeof(System.IO.FileInfo));
			return result;
		}
		
		/// <summary>
		/// Compares the two root-first chains element by element by Name and returns the full path
		/// of the deepest element they share, or null if even the roots differ.
		/// </summary>
		public static System.String getCommonPath(System.IO.FileInfo file1, System.IO.FileInfo file2)
		{
			System.IO.FileInfo[] path1 = getPath(file1, true);
			System.IO.FileInfo[] path2 = getPath(file2, true);
			int lastIndex = - 1;
			
			for (int i = 0; i < path1.Length && i < path2.Length; i++)
			{
				if (!path1[i].Name.Equals(path2[i].Name))
				{
					break;
				}
				lastIndex = i;
			}
			
			if (lastIndex >= 0)
			{
				return path1[lastIndex].FullName;
			}
			return null;
		}

		/// <summary>
		/// With base C:\a\b\x.txt and file C:\a\c\y.txt the common path is C:\a, leaving
		/// "\c\y.txt", which is normalized to "/c/y.txt" and returned as "c/y.txt". With no common
		/// path the file's full name is returned.
		/// </summary>
		public static System.String getRelativePath(System.IO.FileInfo basePath, System.IO.FileInfo file)
		{
			System.String commonPath = getCommonPath(basePath, file);
			if (commonPath == null)
			{
				return file.FullName;
			}
			System.String result = file.FullName.Substring(commonPath.Length);
			result = getStandardFileName(result);
			if (result.StartsWith("/"))
			{
				return result.Substring(1);
			}			
			return result;
		}
		
		/// <summary>
		/// Reads in 8192-character blocks until Peek reports the end of the reader.
		/// </summary>
		public static System.String loadString(StreamReader inStream)
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			char[] chars = new char[8192];
			while (inStream.Peek() != -1)
			{
				int read = inStream.Read(chars, 0, chars.Length);
				buff.Append(chars, 0, read);
			}
			return buff.ToString();
		}
		
		/// <summary>
		/// The stream must support Length and Position, since only the bytes from the current
		/// position to the end are sized and read.
		/// </summary>
		public static System.String loadString(System.IO.Stream input)
		{           
			long size = input.Length - input.Position;
			sbyte[] data = new sbyte[(int) size];
			SupportClass.ReadInput(input, ref data, 0, data.Length);
			return new System.String(SupportClass.ToCharArray(SupportClass.ToByteArray(data)));
		}
		
		/// <summary>
		/// Resolves includeFileName against the directory of basePath's local path; if that throws,
		/// includeFileName is tried as an absolute URI, and null is returned when both fail.
		/// </summary>
		public static System.Uri buildUri(System.Uri basePath, System.String includeFileName)
		{
			System.Uri result;
			try
			{
				System.IO.FileInfo f = new System.IO.FileInfo(basePath.LocalPath);
				System.String joinPath = f.Directory.FullName + "\\" + includeFileName;
				System.IO.FileInfo relatedFile = new System.IO.FileInfo(joinPath);
				result = new System.Uri(relatedFile.FullName);
			}
			catch (System.Exception)
			{
				try
				{
					result = new System.Uri(includeFileName);
				}
				catch (System.Exception)
				{
					result = null;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Tries prefix0, prefix1 and so on under the temp folder until a name does not exist, then
		/// creates and returns that directory.
		/// </summary>
		public static System.String GenerateTempPath(System.String prefix)
		{			
			int i = 0;
			System.String DirName = System.IO.Path.GetTempPath() + prefix + i.ToString();
			while (System.IO.Directory.Exists(DirName) && i >= 0)
			{
				i++;
				DirName = System.IO.Path.GetTempPath() + prefix + i.ToString();
			}
			System.IO.Directory.CreateDirectory(DirName);
			return DirName;
		}

		/// <summary>
		/// Only the path's root must exist, not the folder itself; a path that throws while being
		/// parsed gives false.
		/// </summary>
		public static bool IsValidFolder(System.String folder)
		{
			try
			{
				System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(folder);
				return root.Root.Exists;
			}
			catch
			{
				return false;
			}
		}

		public static int GetSystemCodePage() 
		{
			return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
		}

		/// <summary>
		/// A line is skipped if it already occurs anywhere in the result as a substring, so
		/// "System.Web" after "System.Web.UI" is dropped, and empty lines are never added because
		/// IndexOf("") is 0.
		/// </summary>
		public static System.String GetImportListforConfig(System.String importFileName) 
		{
			System.String result = "";

			if (System.IO.File.Exists(importFileName)) 
			{
				System.IO.StreamReader input = System.IO.File.OpenText(importFileName);
				while (!input.EndOfStream) 
				{
					System.String line = input.ReadLine();
					if(result.IndexOf(line) < 0)
					{
						result += line + "\n";
					}
				}
				input.Close();
			}
			return result;
		}

		public static System.String GetNetImportList(System.String migratedVBFile, bool forWebConfig) 
		{
			System.String result = "";
			System.String migratedFile = migratedVBFile;
			try
			{
				System.String inputText;
				Stream input = System.IO.File.OpenRead(migratedFile);
				inputText = Utils.loadString(input);
				input.Close();
				
				// Matches both "using X.Y;" and the alias form "using A = X.Y;",
				// case-insensitively, capturing the dotted name in the namespace group.
				System.String regexExpress = @"using\s+(\w+\s*=\s*)?(?<namespace>[\w\.]+);";
				Regex regex = new Regex(regexExpress, RegexOptions.IgnoreCase);
				MatchCollection matches = regex.Matches(inputText);
							
				System.Collections.IEnumerator iter = matches.GetEnumerator();
				if(matches.Count > 0) 
				{
					while (iter.MoveNext()) 
					{
						System.Text.RegularExpressions.Match m = (Match)iter.Current;
						if (!IgnoreLibrary(m.Groups["namespace"].Value)) 
						{
							if (forWebConfig) 
							{
								System.String pToken = "";
								System.String version = "";
								System.String assemblyName = m.Groups["namespace"].Value;
								assemblyName = ObtainAssemblyAttributes(assemblyName, ref pToken, ref version);
								// An assembly that cannot be loaded leaves pToken empty and so
								// gets no add element.
								if(!System.String.IsNullOrEmpty(pToken))
								{
									result += "<add assembly=\"" + assemblyName +", Version="+version+", Culture=neutral, PublicKeyToken=" + pToken + "\"/>\n";
								}
							} 
							else 
							{
								result += "<%@ Import Namespace=\"" +
									m.Groups["namespace"].Value + "\" %>\n";
							}
						}
					}
				}	
			}
			catch(Exception)
			{
				
			}
			// Any exception while reading or matching leaves whatever entries were built so far,
			// which are returned as is.
			return result;
		}

		/// <summary>
		/// The token bytes are appended to pToken as uppercase hex, each padded to two digits, so
		/// callers pass an empty string. The name is returned unchanged, and on a failed load or
		/// any exception pToken and version keep their incoming values.
		/// </summary>
		public static System.String ObtainAssemblyAttributes(System.String assemblyName, ref System.String pToken, ref System.String version)
		{
			try
			{
				Assembly curAssembly = System.Reflection.Assembly.LoadWithPartialName(assemblyName);
				if (curAssembly != null) 
				{
					byte[] toke = curAssembly.GetName().GetPublicKeyToken();
                    for (int i = 0; i < toke.Length; i++)
                    {
                        System.String aTok = toke[i].ToString("X");
                        if (aTok.Length == 1)
                        {
                            pToken += "0" + aTok;
                        }
                        else
                        {
                            pToken += aTok;
                        }
                    }										
					version = curAssembly.GetName().Version.ToString();
				}
			}
			catch(Exception)
			{
			}
			return assemblyName;
		}
		private static readonly System.String[] IGNORE_LIBRARY_LIST = {"scripting",
																 "microsoft.visualbasic.compatibility.vb6.support",
																 "system", "system.web", 
																 "system.windows.forms" };


		/// <summary>
		/// Lowercases the name and checks it for an exact match, so "System" is ignored but
		/// "System.IO" is not.
		/// </summary>
		public static bool IgnoreLibrary(System.String library) 
		{
			for (int i = 0; i < IGNORE_LIBRARY_LIST.Length; i++) 
			{
				if (IGNORE_LIBRARY_LIST[i] == library.ToLower()) 
				{
					return true;
				}
			}
			return false;
		}
	}
}

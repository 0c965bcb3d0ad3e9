/*
 * Collects FileInfo entries that match one or more wildcard filters, where each filter may carry a
 * directory part, and can descend into subdirectories that are not hidden. listFiles splits the
 * filter list on ',' and ';'. For each filter, filterFiles takes the directory from the text
 * before the last slash and the name pattern from the text after it, and stores both in instance
 * fields that the recursive directory walk then reads. Results from all filters are joined in
 * filter order, and duplicates are kept.
 */
using System;
using System.Collections;
using System.IO;

namespace com.pridalin.freedom.util
{
    /// <summary> Descripes a file
    /// 
    /// </summary>
    public class ListFiles
    {
        /// <summary>List file separator </summary>
        public const string SEPARATORS = ",;";
        /// <summary>
        /// Set by setFilters: the text up to and including the first '*', and the text after the
        /// last '*'. Joined together they form the search pattern handed to GetFiles.
        /// </summary>
        private string endsWithFilter;
        private string startsWithFilter;
        private bool includeSubDirs, ignoreCase;
        
        /// <summary> Constructor
        /// 
        /// </summary>
        public ListFiles()
        {
        }

        /// <summary>
        /// Examples: "sub\\*.txt" becomes "*.txt", giving start "*" and end ".txt". "d/a*b*c" gives
        /// "a*" and "c", so the pattern is "a*c" and the middle part is dropped. "readme.txt" gives
        /// "" and "readme.txt".
        /// </summary>
        private void setFilters(string filter)
        {
            filter = filter.Replace('\\', '/');
            if (filter.IndexOf("/") >= 0)
            {
                if (filter.Length > filter.LastIndexOf("/") + 1)
                {
                    filter = filter.Substring(filter.LastIndexOf("/") + 1);

                }
                else
                {
                    // A filter that ends in a slash names the whole directory, so every file
                    // matches.
                    filter = "*.*";
                }
            }
            if (filter.IndexOf("*") >= 0)
            {
                startsWithFilter = filter.Substring(0, (filter.IndexOf("*") + 1) - (0));
                endsWithFilter = filter.Substring(filter.LastIndexOf("*") + 1);
            }
            else
            {
                startsWithFilter = "";
                endsWithFilter = filter;
            }
            // The lowered halves also feed the GetFiles pattern, not only accept.
            if (ignoreCase)
            {
                startsWithFilter = startsWithFilter.ToLower();
                endsWithFilter = endsWithFilter.ToLower();
            }
        }

        private DirectoryInfo getParentFile(string filter)
        {
            filter = filter.Replace('\\', '/');
            if (filter.IndexOf('/') >= 0)
            {
                return new DirectoryInfo(filter.Substring(0, (filter.LastIndexOf('/') + 1) - (0)));
            }
            return new DirectoryInfo(".");
        }
        
        /// <summary>
        /// Tokens are kept in the order the tokenizer yields them.
        /// </summary>
        private string[] getFilters(string filters, string separators)
        {
            ArrayList list = new ArrayList();
            SupportClass.Tokenizer tok = new SupportClass.Tokenizer(filters, separators);
            string[] returnValue;

            while (tok.HasMoreTokens())
            {
                string tmp = tok.NextToken();
                list.Add(tmp);
            }
            returnValue = new string[list.Count];
            {
                ArrayList tempCollection = list;
                object[] tempArray = returnValue;
                SupportClass.ArrayListSupport.ToArray(tempCollection, tempArray);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds a new array with list1's entries first and list2's after them; neither input is
        /// changed.
        /// </summary>
        private FileInfo[] fileAppend(FileInfo[] list1, FileInfo[] list2)
        {
            FileInfo[] returnValue = new FileInfo[list1.Length + list2.Length];
            Array.Copy(list1, 0, returnValue, 0, list1.Length);
            Array.Copy(list2, 0, returnValue, list1.Length, list2.Length);
            return returnValue;
        }

        /// <summary> List the files with the specified filters</summary>
        /// <param name="fileFilters">List of filters separated by ",;" </param>
        /// <param name="includeSubDirs">Include the sub directories</param>
        /// <param name="ignoreCase">Ignore the case</param>
        public virtual FileInfo[] listFiles(string fileFilters, bool includeSubDirs, bool ignoreCase)
        {
            // Must be set before filterFiles runs, because setFilters lowers the pattern based on
            // it.
            this.ignoreCase = ignoreCase;
            string[] filters = getFilters(fileFilters, SEPARATORS);
            FileInfo[] files = new FileInfo[0];
            for (int i = 0; i < filters.Length; i++)
            {
                files = fileAppend(files, filterFiles(filters[i], includeSubDirs));
            }
            return files;
        }

        private FileInfo[] filterFiles(string filter, bool includeSubDirs)
        {
            this.includeSubDirs = includeSubDirs;
            DirectoryInfo parent = getParentFile(filter);
            setFilters(filter);
            // A directory that does not exist yields an empty array instead of an exception.
            if (File.Exists(parent.FullName) || Directory.Exists(parent.FullName))
            {
                return listFiles(parent);
            }
            return new FileInfo[0];
        }

        private FileInfo[] listFiles(DirectoryInfo parent)
        {
            // This call sits outside the try, so a listing error in the starting directory
            // propagates. In a subdirectory the same error is caught by the parent's try, which
            // then skips the remaining sibling subdirectories.
            FileInfo[] files = GetFiles(parent, startsWithFilter + endsWithFilter);
            try
            {
                if (includeSubDirs)
                {
                    DirectoryInfo[] subDirs = parent.GetDirectories();
                    for (int i = 0; i < subDirs.Length; i++)
                    {
                        // Hidden subdirectories and their contents are skipped.
                        if (Directory.Exists(subDirs[i].FullName) && (subDirs[i].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            FileInfo[] subFiles = listFiles(subDirs[i]);
                            if (subFiles.Length > 0)
                            {
                                files = fileAppend(files, subFiles);
                            }
                        }
                    }
                }
            }
            catch (Exception ) { }
            return files;
        }

        public FileInfo[] GetFiles(DirectoryInfo directory, string searchPattern)
        {
            if (searchPattern.LastIndexOf('.') != -1)
            {
                string pointSearch = searchPattern.Substring(searchPattern.LastIndexOf('.'));
                // Length 4 means a dot plus three characters, such as ".exe". The platform's
                // GetFiles also returns longer extensions for such patterns: "*.htm" matches
                // ".html". The loop below drops those files and hidden files.
                if (pointSearch.Length == 4)
                {
                    ArrayList ret = new ArrayList();

                    try
                    {
                        // On a failure the list stays empty, so this branch returns no files
                        // instead of throwing.
                        ret = new ArrayList(directory.GetFiles(searchPattern));
                    }
                    catch { }

                    // i advances only when the item is kept, because Remove shifts the later items
                    // down into slot i.
                    for (int i = 0; i < ret.Count; )
                    {
                        FileInfo tmpInfo = (FileInfo)ret[i];

                        if (tmpInfo.Extension.Length > 4 || (tmpInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            ret.Remove(tmpInfo);
                        }
                        else
                            i++;
                    }

                    return (FileInfo[])ret.ToArray(typeof(FileInfo));
                }
            }
            // Other patterns, such as "*.*" or "*.jpeg", return the platform result as is: hidden
            // files included and exceptions not caught.
            return directory.GetFiles(searchPattern);
        }

        /// <summary>
        /// Uses a fresh instance, so no filter state carries over between calls.
        /// </summary>
        public static FileInfo[] list(string filters, bool includeSubDirs, bool ignoreCase)
        {
            ListFiles listFiles = new ListFiles();
            return listFiles.listFiles(filters, includeSubDirs, ignoreCase);
        }

        /// <summary>
        /// Rejects directories and tests a file name against the stored halves, lowering the name
        /// first when ignoreCase is set so it compares against the lowered filters.
        /// </summary>
        public virtual bool accept(FileInfo pathname)
        {
            if (Directory.Exists(pathname.FullName))
            {
                return false;
            }
            string pathName = pathname.Name;
            if (ignoreCase)
            {
                pathName = pathName.ToLower();
            }
            return pathName.StartsWith(startsWithFilter) && pathName.EndsWith(endsWithFilter);
        }

        [STAThread]
        public static void Main(System.String[] args)
        {
            FileInfo[] files = list("/*.*", false, true);
            for (int i = 0; i < files.Length; i++)
            {
                Console.Out.WriteLine(files[i].FullName);
            }
            files = list("c:/temp/*.*;e:/temp/*.exe;e:/temp/*.zip", true, true);
            for (int i = 0; i < files.Length; i++)
            {
                Console.Out.WriteLine(files[i].FullName);
            }

        }
    }
}

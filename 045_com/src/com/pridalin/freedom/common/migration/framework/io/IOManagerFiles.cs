/*
 * Resolves task inputs and outputs against the local file system using the targets and sources
 * sections of an I/O config, and opens, copies and deletes the resulting files. Source and target
 * entries carry a type (dir, file, resource or source) and a url that may contain source::name(),
 * source::namex() and source::relative-dir placeholders, which are filled from the current input
 * file when one is known. init has to run before any source or target lookup, because those
 * lookups read the sections it stores. getTaskIO and getInputIterator hand DefaultTaskIO objects
 * to tasks, and those objects call back here to resolve each named input or output.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.util;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.io
{
	public class IOManagerFiles : IOManager, Manager
	{
		/// <summary>
		/// In output paths, this is replaced by the input file name up to its first dot. In source
		/// urls, getURL first replaces it with the extension-stripped name instead.
		/// </summary>
		private const string CMD_SOURCE_NAME = "source::name()";
		/// <summary>
		/// Replaced by the input file name after getSourceName. For example, "a.b.txt" becomes
		/// "a.b".
		/// </summary>
		private const string CMD_SOURCE_NAMEX = "source::namex()";
		/// <summary>
		/// Written as source::relative-dir(name) and replaced by a relative path computed from the
		/// named source; see applySourceRelativeDir.
		/// </summary>
		private const string CMD_SOURCE_RELATIVE_DIR = "source::relative-dir";
		/// <summary>
		/// Compared with the input element's "from" attribute to decide whether the input comes
		/// from the parent task.
		/// </summary>
		private const string PARENT_TASK_OUTPUT = "Parent Task Output";
		private XMLElement ioConfig = null;
		private XMLElement targets = null;
		private XMLElement sources = null;
        /// <summary>
        /// Values above 0 print resolution traces to the console. Values of 4 or more also list
        /// every input file.
        /// </summary>
        private int debugLevel = 0;

		public IOManagerFiles()
		{
		}

		public virtual void init(MigrationSystem mSystem, XMLElement xmlManager, XMLElement ioConfig)
		{
			this.ioConfig = ioConfig;
            // Both sections are required, and the required lookups fail when either is missing.
            targets = ioConfig.getChildByNameRequired(XMLStandardNames.XML_TARGETS);
            sources = ioConfig.getChildByNameRequired(XMLStandardNames.XML_SOURCES);
            debugLevel = ioConfig.getAttribute(XMLStandardNames.XML_DEBUG, 0);
		}

		public virtual void close()
		{
		}

		public virtual Stream getInputStream(Uri url)
		{
            // The StreamReader is only used to open the file. Its base stream is returned, so
            // callers read raw bytes and the encoding has no effect.
            return new BufferedStream(new StreamReader(url.LocalPath, Encoding.Default).BaseStream);
		}

		public virtual bool hasInput(XMLElement taskIOConfig)
        {
			// True only when the input child exists and its source attribute is non-empty.
			return taskIOConfig != null && 
				taskIOConfig.getChildByName(XMLStandardNames.XML_RUN_TASK_INPUT) != null && 
				!taskIOConfig.getChildByName(XMLStandardNames.XML_RUN_TASK_INPUT).getAttribute("source", "").Equals("");
		}

		public virtual TaskIO getTaskIO(ParentTaskIO parentTaskIO, XMLElement taskIOConfig)
		{
			if (taskIOConfig != null)
			{
				Uri inputUrl = null;

				// A config without input still gets a DefaultTaskIO, with a null input URL.
				Uri[] inputFiles = hasInput(taskIOConfig) ? getInputFiles(parentTaskIO, taskIOConfig) : null;
				if (inputFiles != null && inputFiles.Length > 0)
				{
					// Only the first input file is used.
					inputUrl = inputFiles[0];
				}

				DefaultTaskIO defaultTaskIO = new DefaultTaskIO();
                defaultTaskIO.init(inputUrl, this, taskIOConfig, parentTaskIO);
				return defaultTaskIO;
			}
			else
			{
				return null;
			}
		}
		
		public virtual IEnumerator getInputURLIterator(ParentTaskIO parentTaskIO, XMLElement taskIOConfig)
		{
            IEnumerator retIter;
            // The input file list is resolved once for the null check and again for the copy.
            if (hasInput(taskIOConfig) && getInputFiles(parentTaskIO, taskIOConfig) != null)
			{
				Object[] inputFiles = getInputFiles(parentTaskIO, taskIOConfig);
				retIter = Utils.copyInto(inputFiles, new ArrayList()).GetEnumerator();
			}
			else
            {
				// No input yields an empty enumerator, so iteration simply does nothing.
				retIter = SupportClass.CollectionsManager.EMPTY_LIST.GetEnumerator();
			}
			return retIter;
		}
		
		public virtual Uri getOutputURL(string xmlName, Uri inputURL, XMLElement taskIOConfig)
		{
			// The output must be declared by name in the task config; the required lookup fails
			// otherwise.
			XMLElement xmlOutput = taskIOConfig.getChildByAttrRequired(XMLStandardNames.XML_NAME, xmlName);
			string extension = xmlOutput.getAttribute(XMLStandardNames.XML_EXTENSION, (string)null);
			string outputName = xmlOutput.getAttribute(XMLStandardNames.XML_OUTPUT_NAME, (string)null);

            // Defaults to true. When it is false, getSourceName keeps the full name.
            bool removeExt = xmlOutput.getAttribute("remove-extension", true);

			if (outputName == null)
			{
				// With no input file and no output name, the name passed is null. For a dir target
				// the path then ends in a backslash.
				if (inputURL == null)
				{
					return new Uri(getTargetFile(inputURL, xmlOutput, null).FullName);
				}

				FileInfo file = new FileInfo(inputURL.LocalPath);

                // For example, input "C:\in\a.b.txt" with extension "xml" gives "a.b.xml", while
                // input "a.txt" gives "a.txt.xml", because getSourceName strips an extension only
                // when at least two dots are present.
                return new Uri(getTargetFile(inputURL, xmlOutput, createName(file.Name, extension, -1, removeExt)).FullName);
			}
			else
			{
                return new Uri(getTargetFile(inputURL, xmlOutput, createName(outputName, extension, -1, removeExt)).FullName);
			}
		}

		public virtual Uri getNamedOutputURL(string xmlName, Uri inputURL, string outputName, XMLElement taskIOConfig)
		{
			XMLElement xmlOutput = taskIOConfig.getChildByAttrRequired(XMLStandardNames.XML_NAME, xmlName);
			// No extension, counter or remove-extension handling applies to the given name.
			return new Uri(getTargetFile(inputURL, xmlOutput, outputName).FullName);
		}
		
		public virtual Uri getOutputURL(string xmlName, int count, Uri inputURL, XMLElement taskIOConfig)
		{
			XMLElement xmlOutput = taskIOConfig.getChildByAttrRequired(XMLStandardNames.XML_NAME, xmlName);
            var myOutput = xmlOutput.getAttribute(XMLStandardNames.XML_EXTENSION, default(string));
			// Unlike the overload above, this does not check inputURL for null.
			FileInfo file = new FileInfo(inputURL.LocalPath);

            bool removeExt = xmlOutput.getAttribute("remove-extension", true);
			return new Uri(getTargetFile(inputURL, xmlOutput, createName(file.Name, myOutput, count, removeExt)).FullName);
		}

		public virtual Stream getOutputStream(Uri url, bool append)
		{
			FileInfo file = new FileInfo(url.LocalPath);

			// Creates any missing parent directories so that writing to a new target folder works.
			Directory.CreateDirectory(file.DirectoryName); // Makes sure that all directories exist
            // The append flag is passed through to SupportClass.GetFileStream.
            return new BufferedStream(SupportClass.GetFileStream(file.FullName, append));
		}

		public virtual IEnumerator getInputIterator(ParentTaskIO parentTaskIO, XMLElement taskIOConfig)
		{
			// Each step of the returned iterator produces a new DefaultTaskIO for the next input
			// URL.
			return new InputForTaskIterator(this, getInputURLIterator(parentTaskIO, taskIOConfig), taskIOConfig, parentTaskIO);
		}

		/// <summary>
		/// A count below 0 means no counter. For example, ("a.b.txt", "xml", 2, true) gives
		/// "a.b.2.xml".
		/// </summary>
		private string createName(string baseName, string extension, int count, bool removeExt)
		{
            string retName = getSourceName(baseName, removeExt);

			if (count >= 0)
			{
				retName = retName + '.' + count;
			}

			if (extension != null)
			{
                retName = retName + '.' + extension;
			}

			return retName;
		}

        public virtual string getSourceName(string name)
		{
            return getSourceName(name, true);
        }

        public virtual string getSourceName(string name, bool removeExt)
		{
			// Strips the last extension only if the remaining part still contains a dot that is
			// not at position 0. So "a.b.txt" becomes "a.b", while "a.txt" and ".txt" stay
			// unchanged.
			int pos = name.LastIndexOf('.');
			string retName = name;

			if ((pos > 0) & removeExt)
			{
				string sourceExt = name.Substring(0, pos);

				int pos2 = sourceExt.LastIndexOf('.');

				if (pos2 > 0)
				{
					retName = retName.Substring(0, pos);
				}
			}

			return retName;
		}

		private FileInfo getTargetFile(Uri inputURL, XMLElement xmlOutput, string name)
		{
            // The target attribute defaults to the output's own name attribute.
            var targetAttr = xmlOutput.getAttribute(XMLStandardNames.XML_TARGET, xmlOutput.getAttribute(XMLStandardNames.XML_NAME));
			// Output is written back to the input file itself. This needs a non-null inputURL.
			if (targetAttr.Equals(XMLStandardNames.XML_RUN_TASK_INPUT))
			{
				FileInfo file = new FileInfo(inputURL.LocalPath);

				return file;
			}
			else
			{
				// Targets are searched first, then sources, so a target hides a source with the
				// same name.
				XMLElement xmlTarget = targets.getChildByAttr(XMLStandardNames.XML_NAME, targetAttr);

				if (xmlTarget == null)
				{
					xmlTarget = sources.getChildByAttr(XMLStandardNames.XML_NAME, targetAttr);
				}

				if (xmlTarget == null)
				{
					throw new IOException("Target or source with name '" + targetAttr + "' not found in config.project.io section");
				}

				// Entries without a type attribute are treated as directories.
				string type = xmlTarget.getAttribute(XMLStandardNames.XML_TYPE, XMLStandardNames.XML_DIR);

				string url = xmlTarget.getAttributeRequired(XMLStandardNames.XML_URL);

                bool removeExt = xmlOutput.getAttribute("remove-extension", true);

				// Placeholders are filled only when there is an input file. Otherwise they stay
				// literally in the path.
				if (inputURL != null)
				{
					url = applyCmd(inputURL, url, removeExt);
				}

				FileInfo retFile;

                if (type.Equals(XMLStandardNames.XML_FILE))
				{
					// For file-type targets the url is the whole path, and the computed name is
					// ignored.
					retFile = new FileInfo(url);
				}
				else
				{
                    // An optional per-output subdirectory is appended under the target directory,
                    // after its own placeholders are filled.
                    var outputDir = xmlOutput.getAttribute(XMLStandardNames.XML_DIR, default(string));

					if (outputDir != null)
					{
                        if (inputURL != null)
                        {
                            outputDir = applyCmd(inputURL, outputDir, removeExt);
                        }
						url = new FileInfo(url + '\\' + outputDir).FullName;
					}

					// Paths are joined with a backslash, not Path.Combine.
					retFile = new FileInfo(url + '\\' + name);
				}

                if (debugLevel > 0)
				{
                    System.Console.Out.WriteLine("[IOManager] Attending request for ouput(" + xmlOutput.getAttribute(XMLStandardNames.XML_NAME, "") + "): " + retFile.ToString());
				}

				return retFile;
			}
		}

		private Uri[] getInputFiles(ParentTaskIO parentTaskIO, XMLElement taskIOConfig)
		{
            // Both the input element and its source attribute are required.
            XMLElement xmlInput = taskIOConfig.getChildByNameRequired(XMLStandardNames.XML_RUN_TASK_INPUT);
			string sourceName = xmlInput.getAttributeRequired(XMLStandardNames.XML_SOURCE);
			Uri[] ret;

			if (isInputFromParentTask(taskIOConfig))
			{
				if (parentTaskIO == null)
				{
					// Without a parent task, a parent-fed input resolves to no files instead of an
					// error.
					ret = new Uri[0];
				}
				else
				{
					ret = parentTaskIO.getOutputURL(sourceName);
				}
			}
			else
			{
				// Passing a null input URL means placeholders in the source url are not filled
				// here.
				ret = getSources(null, sourceName);
			}

            if (debugLevel > 0)
			{
				if (isInputFromParentTask(taskIOConfig))
				{
                    System.Console.Out.Write("[IOManager] Attending request for input: " + sourceName + " from parent task");
				}
				else
				{
                    System.Console.Out.Write("[IOManager] Attending request for input: " + sourceName);
				}
                System.Console.Out.WriteLine(" (" + ret.Length + " files)");

                if (debugLevel >= 4)
				{
					for (int i = 0; i < ret.Length; i++)
					{
                        System.Console.Out.WriteLine("            " + ret[i].ToString());
					}
				}
			}

			return ret;
		}
		
		private Uri[] getSources (Uri inputURL, string sourceName) {
			// Throws through the required lookup if no source has that name.
			XMLElement xmlSource = sources.getChildByAttrRequired (XMLStandardNames.XML_NAME, sourceName);
            return getSources(inputURL, xmlSource);
		}

		public virtual Uri[] getSource(XMLElement source)
		{
			return getSources(null, source);
		}

		/// <summary>
		/// The parameter hides the sources field. Only children named source are read, and their
		/// URLs are concatenated in document order.
		/// </summary>
		public virtual Uri[] getSources(XMLElement sources)
		{
			IList ret = new ArrayList();
			IEnumerator iter = sources.ChildrenIterator;
            while (iter.MoveNext())
			{
				XMLElement source = (XMLElement) iter.Current;
                if (source.Name.Equals(XMLStandardNames.XML_SOURCE))
                {
                    var sourcesArr = getSource(source);
                    Utils.copyInto(sourcesArr, ret);
                }
			}
            return (Uri[])((ArrayList)ret).ToArray(typeof(Uri));
		}

		private Uri[] getSources(Uri inputURL, XMLElement source)
		{
			// A missing type becomes "", which matches no branch and ends in the IOException
			// below.
			string type = source.getAttribute(XMLStandardNames.XML_TYPE, "");
            var url = getURL(inputURL, source);
			
			if (type.Equals(XMLStandardNames.XML_DIR))
			{
				// Directory sources are listed non-recursively unless the recursive attribute is
				// true.
				FileInfo[] files = ListFiles.list(url, source.getAttribute("recursive", false), true);
				Uri[] ret;
				ret = getURLs(files);
				return ret;
			}
			else if (type.Equals(XMLStandardNames.XML_FILE))
			{
				return new Uri[]{ new Uri(new FileInfo(url).FullName) };
			}
            else if (type.Equals(XMLStandardNames.XML_RESOURCE))
            {
                // Resource paths are resolved against the process's current directory.
                return new Uri[] { new Uri(Path.GetFullPath(url)) };
            }
			else if (type.Equals(XMLStandardNames.XML_SOURCE))
			{
				// Here the url holds a comma-separated list of other source names.
				return getSourcesFromSource(inputURL, url);
			}
			else
			{
				throw new IOException("Invalid configuration type at source: " + source.getPath(XMLStandardNames.XML_NAME));
			}
		}
		
		private string getURL (Uri inputURL, XMLElement source) {

            var urlVal = source.getAttributeRequired(XMLStandardNames.XML_URL);
            bool removeExt = source.getAttribute("remove-extension", true);
			
			if (inputURL != null)
			{
				// Fills source::name() with the extension-stripped name before applyCmd runs, so
				// applyCmd's own first-dot replacement no longer finds that token here.
				urlVal = Utils.replaceString(urlVal, CMD_SOURCE_NAME, getSourceName (getName (inputURL, true), removeExt));
                urlVal = applyCmd(inputURL, urlVal, removeExt);
			}

			return urlVal;
		}
		
		private Uri[] getSourcesFromSource(Uri inputURL, string url)
		{
			string[] tokens = Utils.getTokens(url, ",");
			IList ret = new ArrayList();

			for (int i = 0; i < tokens.Length; i++)
			{
				// Names that match no source are skipped silently. For example, "a,b" gives a's
				// URLs followed by b's, and duplicates are kept.
				XMLElement xmlSource = sources.getChildByAttr(XMLStandardNames.XML_NAME, tokens[i]);
				if (xmlSource != null)
				{
                    var sources = getSources(inputURL, xmlSource);
                    Utils.copyInto(sources, ret);
				}
			}

            return (Uri[])((ArrayList)ret).ToArray(typeof(Uri));
		}

		private Uri[] getURLs(FileInfo[] files)
		{
			Uri[] ret = new Uri[files.Length];

			for (int i = 0; i < files.Length; i++)
			{
				ret[i] = new Uri(files[i].FullName);
			}

			return ret;
		}

		public virtual bool isInputFromParentTask(XMLElement taskIOConfig)
		{
			XMLElement xmlInput = taskIOConfig.getChildByName(XMLStandardNames.XML_RUN_TASK_INPUT);
			return xmlInput != null && xmlInput.getAttribute(XMLStandardNames.XML_FROM, "").Equals(PARENT_TASK_OUTPUT);
		}

		public virtual string getName (Uri url)
		{
			return getName (url, true);
		}

		private string getName (Uri url, bool withExtension)
		{
			// A directory has no file name, so "" is returned.
			if (Directory.Exists (url.LocalPath))
			{
				return "";
			}
			else if (withExtension)
			{
                return new FileInfo(url.LocalPath).Name;
			}
			else
			{
                var name = new FileInfo(url.LocalPath).Name;
				// Cuts at the first dot, so "a.b.txt" becomes "a". This differs from
				// getSourceName, which gives "a.b".
				int pos = name.IndexOf('.');
				if (pos >= 0)
				{
					name = name.Substring(0, pos);
				}
				return name;
			}
		}

		public virtual Uri getInputURL(Uri inputURL, string xmlSourceName, XMLElement taskIOConfig)
		{
			Uri[] sourceUrls = listSources(inputURL, xmlSourceName, taskIOConfig);
			// Only the first resolved URL is returned; null means nothing was found.
			if (sourceUrls.Length == 0)
			{
				return null;
			}
			else
			{
				return sourceUrls[0];
			}
		}

		public virtual Uri[] listSources(Uri inputURL, string xmlSourceName, XMLElement taskIOConfig)
		{
            var sourceName = xmlSourceName;
            
            // First looks for an entry whose source attribute equals the name, then for one whose
            // name attribute does. In the second case, that entry's source attribute names the
            // source definition.
            XMLElement xmlSource = taskIOConfig.getElement(XMLStandardNames.XML_SOURCE, xmlSourceName);
			if (xmlSource == null)
			{
                xmlSource = taskIOConfig.getElement(XMLStandardNames.XML_NAME, xmlSourceName);
                if (xmlSource != null)
                {
                    sourceName = xmlSource.getAttributeRequired(XMLStandardNames.XML_SOURCE);
                }
			}

			if (xmlSource != null)
			{
				XMLElement xmlSrcDef;
                
                // For optional inputs, a missing source definition yields an empty array instead
                // of an exception.
                var isOptional = xmlSource.getAttribute(XMLStandardNames.XML_OPTIONAL, false);
                if (isOptional)
				{
					xmlSrcDef = sources.getElement (XMLStandardNames.XML_NAME, sourceName);
				}
				else
				{
					xmlSrcDef = sources.getChildByAttrRequired (XMLStandardNames.XML_NAME, sourceName);
				}

				if (xmlSrcDef != null)
				{
					return getSources (inputURL, xmlSrcDef);
				}
			}
            return new Uri[0];
        }

		private string applyCmd(Uri inputURL, string file, bool removeExt)
		{
            // The namex replacement comes first, then the first-dot name. For input "a.b.txt",
            // "out/source::namex().x" becomes "out/a.b.x".
            var outputFile = Utils.replaceString(file, CMD_SOURCE_NAMEX, getSourceName(getName(inputURL, true), removeExt));
            var fileName = this.getName(inputURL, false);
            outputFile = Utils.replaceString(outputFile, CMD_SOURCE_NAME, fileName);

            // The relative-dir command is resolved on the original string, and applyCmd then runs
            // again on the result so the name placeholders are still filled.
            if (outputFile.IndexOf(CMD_SOURCE_RELATIVE_DIR) >= 0)
            {
                return this.applyCmd(inputURL, this.applySourceRelativeDir(inputURL, file), removeExt);
            }
            
            return outputFile;
        }

		private string applySourceRelativeDir(Uri inputURL, string file)
		{
			string fileCmd = getCmdCall(file, CMD_SOURCE_RELATIVE_DIR);
			string[] tokens = Utils.getTokens(fileCmd, "(,)");
			// The second token is taken as the source name. For example,
			// "source::relative-dir(src)" names "src".
			if (tokens.Length> 1)
			{
                var relSources = getSources(inputURL, tokens[1]);
				if (relSources.Length == 0)
				{
					// The named source must resolve to at least one URL. Only its first URL is
					// used.
					throw new IOException("Error: unknown source dir at: " + fileCmd);
				}
				else
				{
                    // The relative path is computed by Utils.getRelativePath between that source's
                    // first URL and the input file's directory.
                    var relativePath = Utils.getRelativePath(new FileInfo(relSources[0].LocalPath), new FileInfo(new FileInfo(inputURL.LocalPath).Directory.FullName));
                    return Utils.replaceString(file, fileCmd, relativePath);
				}
			}
			else
            {
				throw new IOException("Error: source name in " + fileCmd + " required.");
			}
		}

		private string getCmdCall(string str, string cmdName)
		{
			// Spans from the relative-dir token through the next ")". If no ")" follows, Substring
			// throws ArgumentOutOfRangeException.
			int ini = str.IndexOf(CMD_SOURCE_RELATIVE_DIR);
			int end = str.IndexOf(")", ini);
			return str.Substring(ini, end + 1 - ini);
		}

		public virtual void delete(Uri url)
		{
			FileInfo fSrc = new FileInfo(url.LocalPath);
            DirectoryInfo dSrc = new DirectoryInfo(url.LocalPath);

			// Directory contents are deleted first, depth-first, so the directory itself is empty
			// by the time it is removed.
			if (Directory.Exists(fSrc.FullName))
			{
				FileSystemInfo[] files = dSrc.GetFileSystemInfos();
				for (int i=0; i < files.Length; i++)
				{
					delete(new Uri(files[i].FullName));
				}
			}

			if (debugLevel > 0)
			{
                System.Console.Out.WriteLine("[IOManager] Deleting file " + fSrc.FullName);
			}

            bool success = false;
			
            // Failures are printed and swallowed, so callers never see a delete error. A path that
            // does not exist is silently ignored.
            try
            {
                if (System.IO.File.Exists(fSrc.FullName))
                {
                    System.IO.File.Delete(fSrc.FullName);
                    success = true;
                }
                else if (Directory.Exists(fSrc.FullName))
                {
                    Directory.Delete(fSrc.FullName);
                    success = true;

                }
			}
			catch
            {
                System.Console.WriteLine("Cannot delete file: " + fSrc.FullName);
			}
		}

		public virtual void copy(string xmlSourceName, string xmlTargetName, bool append)
		{
            var urlSrcs = this.getSources(xmlSourceName);
            var urlTargets = this.getTargets(xmlTargetName);
            // Only the first source URL and the first target URL are used. An empty result throws
            // IndexOutOfRangeException.
            this.copy(urlSrcs[0], urlTargets[0], append);
		}

		private void copy(Uri source, Uri target, bool append)
		{
            var destinationFile = new FileInfo(target.LocalPath);

            // When the target is an existing directory, the file is placed inside it under the
            // source file's name.
            if (Directory.Exists(destinationFile.FullName))
            {
                target = new Uri(new FileInfo(destinationFile.FullName + @"\" + new FileInfo(source.LocalPath).Name).FullName);
            }

			Stream inputStream = getInputStream(source);
			Stream outputStream = getOutputStream(target, append);

            Utils.copy(inputStream, outputStream, true);
		}

		public virtual bool exists(Uri url)
		{
			if (System.IO.File.Exists(new FileInfo(url.LocalPath).FullName))
			{
				return true;
			}
			else
			{
				return Directory.Exists(new FileInfo(url.LocalPath).FullName);
			}
		}

		public virtual Uri[] getSources(string sourceName)
		{
			return getSources(null, sourceName);
		}

		public virtual Uri[] getTargets(string targetName)
		{
			// The target entry is resolved with the same type rules as a source, so its type must
			// be dir, file, resource or source.
			XMLElement xmlSource = targets.getChildByAttrRequired (XMLStandardNames.XML_NAME, targetName);
            return getSources(null, xmlSource);
		}

        public FileInfo[] listFiles(DirectoryInfo sourceDir, bool includeSubFolders, bool ignoreCase)
		{
			FileInfo[] temporaryFiles = null;
			FileInfo[] files = null;
            FileInfo[] tempFilesArray = null;
            DirectoryInfo[] directories = null;
			
			// Returns null, not an empty array, when the directory does not exist.
			if (sourceDir.Exists)
			{
				if (includeSubFolders)
				{
					directories = sourceDir.GetDirectories();
                    temporaryFiles = new FileInfo[0];
					
					// Files from subfolders are gathered depth-first in GetDirectories order, and
					// the array is rebuilt for each subfolder.
					for (int z = 0; z < directories.Length; z++)
					{
						tempFilesArray = listFiles(directories[z], includeSubFolders, ignoreCase);
						FileInfo[] tempFiles = new FileInfo[temporaryFiles.Length + tempFilesArray.Length];
						Array.Copy(temporaryFiles, 0, tempFiles, 0, temporaryFiles.Length);
						Array.Copy(tempFilesArray, 0, tempFiles, temporaryFiles.Length, tempFilesArray.Length);
						temporaryFiles = tempFiles;
					}
				}

				files = sourceDir.GetFiles();
				
				if (temporaryFiles != null)
				{
					// The directory's own files come first, followed by all files from its
					// subfolders.
					FileInfo[] allFiles = new FileInfo[files.Length + temporaryFiles.Length];
					Array.Copy(files, 0, allFiles, 0, files.Length);
					Array.Copy(temporaryFiles, 0, allFiles, files.Length, temporaryFiles.Length);
					files = allFiles;
				}
			}
			
			return files;
		}
    }
}

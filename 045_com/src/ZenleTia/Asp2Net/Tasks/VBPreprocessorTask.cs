/*
 * Scans each VBScript source before conversion. It joins lines continued with ' _' into logical
 * lines, turns 'Rem' comments into apostrophe comments, and splits overlong lines. Each logical
 * line is checked for CreateObject calls and 'New RegExp' expressions. The named types are
 * resolved through the Windows registry and their type libraries, then cached in typesTable and
 * librariesTable, which later steps reach through Context migration properties. A resolved type
 * adds its namespace to the source file's imports and may set the file's ASPCompat flag from the
 * class threading model. ProcessLine then simplifies single-line calls and single-line Ifs before
 * writing each line.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;

using ZenleTia.Asp2Net.Kernel;
using ZenleTia.Asp2Net.VB;
using com.pridalin.freedom.util;
using Zenletia.VBUpgrade;

namespace ZenleTia.Asp2Net.Tasks
{
    public class VBPreprocessorTask : AbstractTask
    {
        private ArrayList lstFiles;
        /// <summary>
        /// Keyed by lower-cased ProgID with ActiveXType values. Also published as AX_TYPES_TABLE,
        /// which RegisterAxTypeFile reads back from Context.
        /// </summary>
        private Hashtable typesTable;
        /// <summary>
        /// Keyed by lower-cased library path and holding one COMReference per type library file, so
        /// each library is recorded once.
        /// </summary>
        private Hashtable librariesTable;
        /// <summary>
        /// Passed along with every type-library lookup to AxLibUtil.InfoFromTypeLib.
        /// </summary>
        private ArrayList registeredLibraries;
        /// <summary>
        /// Set from the 'lib-dir' input in doTask. The constructor's lookup runs before that, while
        /// this field is still null.
        /// </summary>
        private string interopFolder;

        public VBPreprocessorTask()
        {
            this.lstFiles = new ArrayList();
            Context.Instance().AddMigrationProperty("VB6_REFERENCES", lstFiles);
            this.typesTable = new Hashtable();
            Context.Instance().AddMigrationProperty("AX_TYPES_TABLE", typesTable);
            this.librariesTable = new Hashtable();
            Context.Instance().AddMigrationProperty("VB6_REFERENCES", librariesTable);
            this.registeredLibraries = new ArrayList();
            // Records the library of this fixed class id as a reference when the object is
            // created. No interop is generated and no type entry is added.
            this.RegisterAxClsIdFile("{D97A6DA0-A85F-11df-83AE-00A0C90C2BD8}");
        }

        #region AX Registration

        /// <summary>
        /// Obtains the path of the library assosiated with a GUID ActiveX class
        /// </summary>
        /// <param name="strClsId"> The GUID from the class</param>
        /// <returns></returns>
        private string GetClsIdFilename(string strClsId)
        {
            String strLocation = "";
            // Any exception in the lookup is swallowed, so callers get the empty string rather
            // than an error.
            try
            {
                RegistryKey oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "CLSID\\" + strClsId + "\\InprocServer32");
                if (oRegKey != null)
                {
                    strLocation = (String)oRegKey.GetValue(null, "");
                }
                oRegKey.Close();
            }
            catch
            {
            }
            return strLocation;
        }

        private bool IsSingleThreadedApartment(String model)
        {
            // The comparison is case-insensitive. 'none', 'apartment' and 'neutral' count as
            // single-threaded; any other value, such as 'free' or 'both', does not.
            model = model.ToLower();
            return model.Equals("none") || model.Equals("apartment") || model.Equals("neutral");
        }

		/// <summary>
		/// Resolves a ProgID to an ActiveXType, creating and caching it on first use, then updates
		/// the given source file. Lookups use the lower-cased name, so 'A.B' and 'a.b' share one
		/// entry.
		/// </summary>
		private void RegisterAxTypeFile(string strAxTypeName, SourceFile file)
        {
            string typeName = strAxTypeName;
            if (strAxTypeName.LastIndexOf(".") >= 0)
                typeName = strAxTypeName.Substring(strAxTypeName.LastIndexOf(".") + 1);
            ActiveXType type = null;

            try
            {
                // The cache is read back from Context under AX_TYPES_TABLE, while new entries are
                // added to typesTable directly.
                type = (ActiveXType)((Hashtable)Context.Instance().GetMigrationProperty("AX_TYPES_TABLE"))[strAxTypeName.ToLower()];
                if (type == null)
                {
                    String clsId = GetClassIdForType(strAxTypeName);
                    if (clsId != null)
                    {
                        string realTypeName;
                        LibraryInfo libInfo = new LibraryInfo();
                        // Interop generation is requested here. A false result (no library found,
                        // or data rejected by ValidateInfo) leaves type null and caches nothing.
                        bool generateInterop = GetTypeInfo(clsId, true, libInfo, out realTypeName);
                        if (generateInterop)
                        {
                            type = new ActiveXType();
                            type.guid = libInfo.GUID;
                            type._namespace = libInfo._namespace;
                            type.type = realTypeName;
                            type.file = libInfo.libPath;
                            type.model = GetThreadingModel(clsId);
                            typesTable.Add(strAxTypeName.ToLower(), type);
                            // Only the first type resolved from a given library file adds that
                            // library's COMReference.
                            if (!librariesTable.ContainsKey(libInfo.libPath.ToLower()))
                            {
                                COMReference cRef = new COMReference();
                                cRef.Path = libInfo.libPath;
                                cRef.GUID = libInfo.GUID;
                                // The version string is 'major.minor': major 5 and minor 5 give
                                // '5.5'. SubVersion holds the LCID as text.
                                cRef.Version = libInfo.wMajorVersion.ToString() + "." + libInfo.wMinorVerNum.ToString();
                                cRef.SubVersion = libInfo.lcid.ToString() ?? "";
                                cRef.Description = libInfo.doc;
                                librariesTable.Add(libInfo.libPath.ToLower(), cRef);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Runs for cached and newly created types alike. A failed resolution leaves the file
            // untouched.
            if (type != null)
            {
                if (type._namespace.Length > 0 && !file.ImportList.Contains(type._namespace))
                    file.ImportList.Add(type._namespace);

                // ASPCompat is only ever switched on here: once one single-threaded type is found
                // in the file, it stays true.
                if (type.model != null && type.model.Length > 0)
                    file.ASPCompat = file.ASPCompat || IsSingleThreadedApartment(type.model);
            }
        }

        /// <summary>
        /// Obtains the class id for a vb registered type
        /// </summary>
        /// <param name="typeName">the vb type name (ej. Myclass.MyType)</param>
        /// <returns></returns>
        private String GetClassIdForType(String typeName)
        {
            // Reads the default value of the ProgID's CLSID key under HKEY_CLASSES_ROOT. Returns
            // null when that key is absent and the empty string when it has no default value.
            string clsId = null;

            RegistryKey oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, typeName + "\\CLSID");
            if (oRegKey != null)
            {
                clsId = (String)oRegKey.GetValue(null, "");
                oRegKey.Close();
            }
            return clsId;
        }

        /// <summary>
        /// Obtains the threading model of a classes registered in the COM+
        /// </summary>
        /// <param name="guid">The class GUID</param>
        /// <returns></returns>
        private String GetThreadingModel(String guid)
        {
            // Returns null when the InprocServer32 key is missing and the empty string when it has
            // no ThreadingModel value.
            string tModel = null;
            RegistryKey oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "CLSID\\" + guid + "\\InprocServer32");

            if (oRegKey != null)
            {
                tModel = (String)oRegKey.GetValue("ThreadingModel", "");
                oRegKey.Close();
            }
            return tModel;
        }

        /// <summary>
        /// Finds the type library file for a class id and has AxLibUtil.InfoFromTypeLib fill
        /// libInfo and realTypeName. The result is ValidateInfo's verdict, or false when no
        /// location is found. The path comes from the class's TypeLib registration when possible,
        /// else from its InprocServer32 server path.
        /// </summary>
        private bool GetTypeInfo(string guid, bool genereateInterop, LibraryInfo libInfo, out string realTypeName)
        {
            realTypeName = "";
            // get Type Library guid
            String strLocation = null;
            RegistryKey oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "CLSID\\" + guid + "\\TypeLib");
            if (oRegKey != null)
            {
                String tLibGuid = oRegKey.GetValue("").ToString();
                oRegKey.Close();
                // get Type Library Path
                oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "TypeLib\\" + tLibGuid);
                if (oRegKey != null)
                {
                    // Picks the highest version subkey that parses as a number and skips names
                    // that do not. Example: subkeys '1.0', '2.1' and '5.5' select '5.5'.
                    double maxVersion = -1;
                    string vKey = null;
                    string[] versions = oRegKey.GetSubKeyNames();
                    foreach (string version in versions)
                    {
                        try
                        {
                            if (Double.Parse(version) > maxVersion)
                            {
                                vKey = version;
                                maxVersion = Double.Parse(version);
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (vKey != null)
                    {
                        // Looks for the win32 path under the current culture's LCID, then LCID 9,
                        // then 0, taking the first key that exists.
                        RegistryKey tLibPath = PridalinReg.OpenRead(oRegKey, vKey + "\\" + CultureInfo.CurrentCulture.LCID + "\\win32");
                        if (tLibPath != null)
                        {
                            strLocation = tLibPath.GetValue("", null).ToString();
                            tLibPath.Close();
                        }
                        else
                        {
                            tLibPath = PridalinReg.OpenRead(oRegKey, vKey + "\\9\\win32");
                            if (tLibPath != null)
                            {
                                strLocation = tLibPath.GetValue("", null).ToString();
                                tLibPath.Close();
                            }
                            else
                            {
                                tLibPath = PridalinReg.OpenRead(oRegKey, vKey + "\\0\\win32");
                                if (tLibPath != null)
                                {
                                    strLocation = tLibPath.GetValue("", null).ToString();
                                    tLibPath.Close();
                                }
                            }
                        }
                    }

                    oRegKey.Close();
                }
            }

            // Fallback when neither the TypeLib registration nor any tried LCID key gave a path:
            // the in-process server file is used instead.
            if (strLocation == null)
            {
                oRegKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "CLSID\\" + guid + "\\InprocServer32");
                if (oRegKey != null)
                {
                    strLocation = oRegKey.GetValue("").ToString();
                    oRegKey.Close();
                }
            }

            if (strLocation != null)
            {
                // obtain the namespace and other info from the type library
				AxLibUtil.InfoFromTypeLib(strLocation, guid, this.interopFolder, this.registeredLibraries, genereateInterop, libInfo, out realTypeName);
                return ValidateInfo(libInfo);
            }
            return false;
        }

        /// <summary>
        /// Rejects info whose library path, GUID or namespace is null or empty, or whose major
        /// version, minor version or LCID is negative.
        /// </summary>
        private bool ValidateInfo(LibraryInfo info)
        {
            if (info.libPath == null || info.libPath.Equals("") ||
                info.GUID == null || info.GUID.Equals("") ||
                info._namespace == null || info._namespace.Equals(""))
            {
                return false;
            }
            if (info.wMajorVersion < 0 || info.wMinorVerNum < 0 || info.lcid < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works like the library half of RegisterAxTypeFile but starts from a class id and
        /// generates no interop. It creates no type entry and touches no source file.
        /// </summary>
        private void RegisterAxClsIdFile(string strClsId)
        {
            string realTypeName;
            LibraryInfo libInfo = new LibraryInfo();
            bool generateInterop = GetTypeInfo(strClsId, false, libInfo, out realTypeName);
            if (generateInterop && !librariesTable.ContainsKey(libInfo.libPath.ToLower()))
            {
                COMReference cRef = new COMReference();
                cRef.Path = libInfo.libPath;
                cRef.GUID = libInfo.GUID;
				cRef.Version = libInfo.wMajorVersion.ToString() + "." + libInfo.wMinorVerNum.ToString();
				cRef.SubVersion = libInfo.lcid.ToString() ?? "";
                cRef.Description = libInfo.doc;
                librariesTable.Add(libInfo.libPath.ToLower(), cRef);
            }
        }

        /// <summary>
        /// The patterns come from TasksConstants. FindAxControls relies on the named group 'type',
        /// and ProcessLine on 'call', 'begin' and 'end'.
        /// </summary>
        private Regex reCreateObject = new Regex(TasksConstants.CREATEOBJECT_REGEXP, RegexOptions.IgnoreCase);
        private Regex reNewRegExp = new Regex(TasksConstants.REGEXP_NEW_REGEXP, RegexOptions.IgnoreCase);
        private Regex reSingleLineCall = new Regex(TasksConstants.REGEXP_SINGLE_LINE_CALL, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
        private Regex reSingleLineIf = new Regex(TasksConstants.REGEXP_SINGLE_LINE_IF, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

        private void FindAxControls(string strLine, SourceFile file)
        {
            // Only the first CreateObject match on the line is used; its 'type' group is the
            // ProgID passed on for registration.
            Match m = reCreateObject.Match(strLine);
            if (m.Success)
            {
                string s = m.Groups["type"].Value;
                this.RegisterAxTypeFile(s, file);
            }
        }

        private void FindNewRegExp(string strLine, SourceFile file)
        {
            Match m = reNewRegExp.Match(strLine);
            if (m.Success)
            {
                // Any match registers the fixed ProgID 'VBScript.RegExp', so the file gets the
                // same import and threading handling as a CreateObject of that class.
                this.RegisterAxTypeFile("VBScript.RegExp", file);
            }
        }
        #endregion

        /// <summary>
        /// Matches 'rem' at the start of a line, after optional whitespace and followed by at least
        /// one whitespace character, in any letter case.
        /// </summary>
        private Regex reRemLine = new Regex(@"^(\s*rem\s+)", RegexOptions.IgnoreCase);

        private string PreProcessComments(string strLine)
        {
            string line = strLine;
            if (this.reRemLine.IsMatch(strLine))
            {
                // Example: for two spaces followed by 'Rem note', 'rem' is found at 2. The result
                // is two spaces, an apostrophe, a space and 'note', since i + 4 skips the keyword
                // and one whitespace character.
                int i = line.ToLower().IndexOf("rem");
                line = line.Substring(0, i) + "' " + line.Substring(i + 4);
            }
            return line;
        }

        private bool IsClosingString(string strLine)
        {
            // Counts the double-quote characters at the end of strLine and returns true for an
            // even count, zero included. Example: 'ab' followed by two quotes gives 2 and true;
            // 'ab' followed by one quote gives 1 and false.
            int i = 0;
            while (strLine.Length > i && strLine[(strLine.Length - 1) - i] == '"')
                i++;
            if (i % 2 == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Walks the line from one quote, '#' or apostrophe to the next, copying the text up to and
        /// including each one into strOutput1. After an opening double quote or '#', only the
        /// matching character is searched for next. An apostrophe found outside those spans copies
        /// the rest of the line and ends the scan. strOutput2 is only reset here.
        /// </summary>
        private bool SplitLine(string strLine, ref string strOutput1, ref string strOutput2)
        {
            string strTemp = strLine;
            char[] symbols = { '\'', '"', '#' };
            bool inString = false;
            bool inDate = false;

            strOutput1 = "";
            strOutput2 = "";

            int temp = strTemp.IndexOfAny(symbols);
            while (temp > -1)
            {
                switch (strTemp[temp])
                {
                    case '"':
                        if (inString)
                        {
                            string part1 = strTemp.Substring(0, temp + 1);
                            strOutput1 += part1;
                            strTemp = strTemp.Substring(temp + 1);
                            if (IsClosingString(part1))
                            {
                                temp = strTemp.IndexOfAny(symbols);
                                inString = false;
                            }
                            else
                                temp = strTemp.IndexOf('"');
                        }
                        else
                        {
                            strOutput1 += strTemp.Substring(0, temp + 1);
                            strTemp = strTemp.Substring(temp + 1);
                            temp = strTemp.IndexOf('"');
                            inString = true;
                        }
                        break;
                    case '#':
                        if (inDate)
                        {
                            string strPart1 = strTemp.Substring(0, temp + 1);
                            strOutput1 += strPart1;
                            strTemp = strTemp.Substring(temp + 1);
                            if (IsClosingString(strPart1))
                            {
                                temp = strTemp.IndexOfAny(symbols);
                                inString = false;
                            }
                            else
                            {
                                temp = strTemp.IndexOf('#');
                            }
                        }
                        else
                        {
                            strOutput1 += strTemp.Substring(0, temp + 1);
                            strTemp = strTemp.Substring(temp + 1);
                            temp = strTemp.IndexOf('#');
                            inDate = true;
                        }
                        break;
                    case '\'':
                        strOutput1 += strTemp;
                        return false;
                }
            }
            strOutput1 += strTemp;
            return false;
        }

        private void WriteToOutput(string strLine, StreamWriter output)
        {
            output.Write(strLine);
        }

        /// <summary>
        /// Builds logical lines and passes each one to ProcessLine. prevLines accumulates the
        /// pieces of a continued statement, and isComplete records whether the last line read ended
        /// one. Rem conversion applies only to lines that start a statement; continuation lines are
        /// taken raw.
        /// </summary>
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            string filename = Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath);
            string originalRelative = Context.Instance().GetOriginalRelativeFilePath(filename);
            SourceFile source = Context.Instance().GetSourceFileObject(filename);
            
            this.sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_VB_PREPROCESSOR", new object[] { originalRelative })));

            Regex reTrailingUnderscore = new Regex(@"_\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex reCommentLine = new Regex(@"^\s*'", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            
            // Must be set before any type lookup in this run, because GetTypeInfo hands it to
            // AxLibUtil.
            interopFolder = tResources.TaskIO.getInputURL("lib-dir").LocalPath;
            StreamReader stream = tResources.TaskIO.getBufferedReader();
            StreamWriter output = tResources.TaskIO.getBufferedWriter("vbscript-file");
            string strLine;
            string prevLines = "";
            bool isComplete = true;

            while ((strLine = stream.ReadLine()) != null)
            {
                string fullLine;
                if (isComplete)
                {
                    fullLine = PreProcessComments(strLine);
                    string str1 = "";
                    string str2 = "";
                    while (SplitLine(fullLine, ref str1, ref str2))
                    {
                        FindAxControls(str1, source);
                        FindNewRegExp(str1, source);
                        WriteToOutput(str1 + "\n", output);
                        fullLine = str2;
                        fullLine = PreProcessComments(fullLine);
                    }
                }
                else
                {
                    fullLine = strLine;
                    // Keeps a joined line under the 1021 limit. The pieces so far are written as
                    // their own line ending in ' _', so the statement still continues on the next
                    // output line.
                    if (prevLines.Length + fullLine.Length >= 1021)
                    {
                        ProcessLine(prevLines + " _", source, output);
                        prevLines = "";
                    }
                }

                // If the line is too long, we must split it into different lines
                if (fullLine.Length > 1021)
                {
                    // analizeLongLine inserts its own continuation breaks; its result is then
                    // handled like any other line.
                    fullLine = this.analizeLongLine(fullLine);
                }
                
                // If the line is comment and is not complete we ignore it
                if (isComplete || fullLine.Trim().Length != 0)
                {
                    // A trailing underscore continues the statement unless the line is a comment.
                    // Example: 'x = a + _' followed by '    b' first gives prevLines 'x = a + ',
                    // then 'x = a + b', which is processed once.
                    if (reTrailingUnderscore.IsMatch(fullLine) && !reCommentLine.IsMatch(fullLine))
                    {
                        // if the prevLines and the new line are lower that the max length for a line
                        // we join then
                        if (prevLines.Length + fullLine.Length >= 1021)
                        {
                            ProcessLine(prevLines + " _", source, output);
                            prevLines = "";
                        }
                        // Cuts at the last underscore, dropping it and any whitespace after it.
                        fullLine = fullLine.Substring(0, fullLine.LastIndexOf("_"));
                        if (!isComplete)
                        {
                            // Leading blanks of continuation pieces are removed, so the joined
                            // line keeps only the spacing that stood before each underscore.
                            fullLine = fullLine.TrimStart(' ', '\t');
                        }
                        isComplete = false;
                    }
                    else
                    {
                        if (!isComplete)
                        {
                            fullLine = fullLine.TrimStart(' ', '\t');
                        }
                        isComplete = true;
                    }
                    prevLines += fullLine;
                    if (isComplete)
                    {
                        ProcessLine(prevLines, source, output);
                        prevLines = "";
                    }
                }
            }

            // A file that ends inside a continued statement still has its collected pieces
            // written.
            if (!isComplete)
                ProcessLine(prevLines, source, output);
            
            output.Close();
            stream.Close();
        }

        // We move the analysis in the case of a too long line here.
        // This analysis will return a list of lines less 
        // than the max allowed for a line in VB.
        private string analizeLongLine(string longString)
        {   
            // A break is made once lengthString reaches 1006. Inside a string literal, the open
            // literal is closed, joined with '+ _' onto a new line and reopened. Outside one, the
            // break goes at the last whitespace of the pending chunk, or at the current position
            // when there is none.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbAux = new StringBuilder();
            int lengthString = 0, lastWhiteSpace = 0;
            char[] charArrayToString = longString.ToCharArray();
            bool insideAString = false;
            for (int i = 0; i < charArrayToString.Length; i++)
            {
                // Example: a literal still open at the 1006th counted character is ended with a
                // quote, followed by two spaces, '+ _', a newline, two spaces and a new opening
                // quote.
                if (lengthString >= 1006)
                {   
                    if (insideAString)
                    {
                        sbAux.Append("\"  + _ \n  \"");
                        sb.Append(sbAux);
                        sbAux = new StringBuilder();
                        lengthString = 0;
                        lastWhiteSpace = 0;
                    }
                    else
                    {
                        if (lastWhiteSpace > 0)
                        {
                            sb.Append(sbAux.ToString().Substring(0, lastWhiteSpace));
                            sbAux = new StringBuilder(sbAux.ToString().Substring(lastWhiteSpace));
                            sb.Append(" _ \n");
                            // The carried-over text already counts toward the next chunk's length.
                            lengthString = sbAux.Length - 1;
                        }
                        else
                        {
                            sb.Append(sbAux + " _ \n");
                            sbAux = new StringBuilder();
                            lengthString = 0;
                        }
                    }
                }
                if (Char.IsWhiteSpace(charArrayToString[i]))
                {
                    // Positions are taken before the current character is appended, so
                    // lastWhiteSpace is the index the whitespace will take.
                    lastWhiteSpace = sbAux.Length;
                    /* This should be counted as 4 because is our tabulations length */
                    if (charArrayToString[i].Equals('\t'))
                    {
                        lengthString += 4;
                    }
                }
                else if (charArrayToString[i].Equals('"'))
                {
                   // Each double quote toggles the string state, so a doubled quote inside a
                   // literal toggles twice and leaves it unchanged.
                   insideAString = !insideAString; 
                }
                sbAux.Append(charArrayToString[i]);
                lengthString++;
            }
            if (!sbAux.Equals(""))
            {
                sb.Append(sbAux);
            }
            return sb.ToString();
        }

        /// <summary>
        /// AX registration sees the full joined line before the single-line call and single-line If
        /// patterns rewrite it through their 'call' and 'begin'/'end' groups. Each written line
        /// ends with '\n'.
        /// </summary>
        private void ProcessLine(string strFullLine, SourceFile fileObject, StreamWriter output)
        {
            this.FindAxControls(strFullLine, fileObject);
            this.FindNewRegExp(strFullLine, fileObject);

            if (this.reSingleLineCall.IsMatch(strFullLine))
            {
                strFullLine = this.reSingleLineCall.Replace(strFullLine, "${call}");
            }

            if (this.reSingleLineIf.IsMatch(strFullLine))
            {
                strFullLine = this.reSingleLineIf.Replace(strFullLine, "${begin}${end}");
            }

            this.WriteToOutput(strFullLine + "\n", output);
        }
    }

}

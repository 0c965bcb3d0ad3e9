using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade
{
    public partial class Utils
    {
        /// <summary>
        /// Functions of the VB standard module that the compiled translator rules call
        /// (081 imports it as <c>using Utils = Zenletia.VBUpgrade.Utils.StandardModule;</c>).
        /// </summary>
        public static class StandardModule
        {
            /// <summary>The number written in upper-case hexadecimal, as VB's Hex does (negative numbers in 32-bit two's complement).</summary>
            public static string NumberToHexString(int number)
            {
                return number.ToString("X");
            }

            private static List<XmlDocument> specificConfig = new List<XmlDocument>();

            /// <summary>Loads the XML files of a specific extension folder (none when it does not exist), replacing those loaded before.</summary>
            public static void InitSpecificConfig(string specificExtDir)
            {
                specificConfig = new List<XmlDocument>();
                if (string.IsNullOrEmpty(specificExtDir) || !Directory.Exists(specificExtDir))
                    return;
                foreach (string file in Directory.GetFiles(specificExtDir, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file);
                    specificConfig.Add(doc);
                }
            }

            /// <summary>The attribute of the first node the XPath selects in the loaded configuration; empty when none.</summary>
            public static string GetSpecificConfigValue(string path, string attribute)
            {
                return SpecificConfigValues(path, attribute).FirstOrDefault() ?? "";
            }

            /// <summary>The attribute of every node the XPath selects, joined with commas.</summary>
            public static string GetSpecificConfigValueCollection(string path, string attribute)
            {
                return string.Join(",", SpecificConfigValues(path, attribute));
            }

            private static IEnumerable<string> SpecificConfigValues(string path, string attribute)
            {
                foreach (XmlDocument doc in specificConfig)
                {
                    foreach (XmlNode node in doc.SelectNodes(path))
                    {
                        XmlAttribute a = node.Attributes == null ? null : node.Attributes[attribute];
                        if (a != null)
                            yield return a.Value;
                    }
                }
            }

            /// <summary>A VB date serial (days since 30 Dec 1899) as the date text VB's DateValue reads (M/d/yyyy).</summary>
            public static string IntToVBDate(int serial)
            {
                return DateTime.FromOADate(serial).ToString("M/d/yyyy", CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// A VSFlexGrid FormatString ("<Col1|>Col2|^Col3;Row1|Row2": columns, then row headers
            /// after ';'; a leading <, > or ^ aligns a column) as Kablok text:
            /// (segment (segment (epair "align" "caption")...) (segment "row"...)).
            /// </summary>
            public static string GetVSFlexGridFormatStringData(string value)
            {
                string format = value ?? "";
                int semicolon = format.IndexOf(';');
                string columns = semicolon < 0 ? format : format.Substring(0, semicolon);
                string rows = semicolon < 0 ? "" : format.Substring(semicolon + 1);
                StringBuilder data = new StringBuilder("(segment (segment");
                if (columns.Length > 0)
                {
                    foreach (string column in columns.Split('|'))
                    {
                        string align = column.Length > 0 && "<>^".IndexOf(column[0]) >= 0 ? column.Substring(0, 1) : "";
                        data.Append(" (epair ").Append(Quote(align)).Append(' ').Append(Quote(column.Substring(align.Length))).Append(')');
                    }
                }
                data.Append(") (segment");
                if (rows.Length > 0)
                {
                    foreach (string row in rows.Split('|'))
                        data.Append(' ').Append(Quote(row));
                }
                return data.Append("))").ToString();
            }

            /// <summary>The names of the files in a folder joined with '#'; empty when there are none.</summary>
            public static string GetFilesNamesFromPath(string path)
            {
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                    return "";
                return string.Join("#", Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            }

            public static string GetUpgradeSolutionPath(string solutionName, string projectPath, string projectName)
            {
                return Utils.GetUpgradeSolutionPath(solutionName, projectPath, projectName);
            }

            public static string GetUserHints(string solutionName, string projectPath, string projectName, string hintName)
            {
                return Utils.GetUserHints(solutionName, projectPath, projectName, hintName);
            }

            public static string FindFirstPPInfoProjectPath(string solName)
            {
                return Utils.FindFirstPPInfoProjectPath(solName);
            }

            public static string FindNextPPInfoProjectPath()
            {
                return Utils.FindNextPPInfoProjectPath();
            }

            public static void ExecuteSynchronized(Sexp closure)
            {
                Utils.ExecuteSynchronized(closure);
            }

            /// <summary>Adds the support (helper) project of the catalogue to the upgraded solution's references.</summary>
            public static void AddSupportCode(string projectId)
            {
                if (IsSupportReference(projectId))
                    supportReferences[projectId] = Helpers().Projects[projectId].Guid;
            }

            public static string GetDefaultEncodingWebName()
            {
                return Encoding.Default.WebName;
            }

            /// <summary>True when every bit of the flag is set in the value (VB: (value And flag) = flag).</summary>
            public static bool IsBitFlagOn(int value, int flag)
            {
                return (value & flag) == flag;
            }

            /// <summary>
            /// The type a variable's declaration is replaced with, from the replacement file of the
            /// upgrade solution folder (lines "variable=type", names compared ignoring case as in VB);
            /// null when the file or the variable is not there.
            /// </summary>
            public static string LoadVariableDeclarationTypeReplacementBasedOnVariableName(string upgradeSolutionPath, string typeReplacementFileName, string variableName)
            {
                string file = Path.Combine(upgradeSolutionPath ?? "", typeReplacementFileName ?? "");
                if (!File.Exists(file))
                    return null;
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), variableName, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
                return null;
            }

            /// <summary>A new GUID in upper case, in braces when asked ({XXXXXXXX-...}).</summary>
            public static string NewGUID(bool withBraces)
            {
                return Guid.NewGuid().ToString(withBraces ? "B" : "D").ToUpperInvariant();
            }

            /// <summary>Stops in the debugger when one is attached (a breakpoint rule of the translator).</summary>
            public static void DoBreakpoint()
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }

            public static long ConvertStringToLong(string value)
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }

            /// <summary>A hexadecimal number ("1F", "&amp;H1F", "&amp;H1F&amp;", "0x1F") as its value.</summary>
            public static long HexadecimalToDecimal(string value)
            {
                string hex = (value ?? "").Trim();
                if (hex.StartsWith("&H", StringComparison.OrdinalIgnoreCase) || hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    hex = hex.Substring(2);
                hex = hex.TrimEnd('&');
                return long.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Stops the upgrade with the engine's CancelUpgradeException (VBUpgrade.Utils, which
            /// references this assembly, so it is found by name).
            /// </summary>
            public static void ThrowCancelUpgradeException(string message)
            {
                Type type = Type.GetType("Zenletia.VBUpgrade.CancelUpgradeException, VBUpgrade.Utils");
                if (type == null)
                    throw new OperationCanceledException(message);
                throw (Exception)Activator.CreateInstance(type, message);
            }

            private static string Quote(string s)
            {
                return "\"" + s + "\"";
            }
        }
    }
}

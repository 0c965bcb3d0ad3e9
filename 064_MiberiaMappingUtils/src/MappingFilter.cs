/*
 * Normalizes element names by running them through a static table of regex rules. A rule with a
 * null replacement discards the name, and any other matching rule rewrites it and passes the
 * result to the rules after it. The table is built once, and FilterRules hands out that same
 * dictionary, so changes made through it alter what Filter does.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Miberia.Mapping.Utils
{
    public static class MappingFilter
    {
        // fields
        private static Dictionary<string, string> filterRulesField;

        /// <summary>
        /// Rules are tried in insertion order and each matching rule applies to the output of the
        /// rules before it, so more specific patterns must precede broader ones.
        /// </summary>
        static MappingFilter()
        {
            // Rules chain. For example, "TrueDBGrid60.TDBGrid.Columns(2)._MaxComboItems" first
            // loses its index to become "Columns()._MaxComboItems", then
            // "TrueDBGrid60.Column._MaxComboItems", then
            // "TrueDBGrid60.Column.ValueItems.MaxComboItems". A trailing ".12" is removed, so
            // "Foo.Bar.12" becomes "Foo.Bar".
            filterRulesField = new Dictionary<string, string>
                {
                    {"\\._ExtentX$", null},
                    {"\\._ExtentY$", null},
                    {"\\._Version$", null},
                    {"\\.[0-9]+$", ""},
                    {@"(?<LeftBracket>\()[0-9]+(?<RightBracket>\))", "${LeftBracket}${RightBracket}"},
                    {@"(?<LibraryName>ADODB|DAO|RDO)\._RecordSet", "${LibraryName}.RecordSet"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.(TDBDropDown|TDBGrid)\.Splits\(\)", "${LibraryName}.Split"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.(TDBDropDown|TDBGrid)\.Splits", "${LibraryName}.Splits"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.Split._SavedRecordSelectors", "${LibraryName}.Split.RecordSelectors"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.(TDBDropDown|TDBGrid)\.Columns\(\)", "${LibraryName}.Column"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.Column._MaxComboItems", "${LibraryName}.Column.ValueItems.MaxComboItems"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.(TDBDropDown|TDBGrid)\.PrintInfos\(\)", "${LibraryName}.PrintInfo"},
                    {@"(?<LibraryName>(TrueOleDBGrid|TrueDBGrid)[^\.]*)\.(TDBDropDown|TDBGrid)\.PrintInfos", "${LibraryName}.PrintInfos"},
                   // TabStrip
                {@"(?<LibraryName>TabDlg[^\.]*)\.(?<ClassName>SSTab)\.TabCaption\(\)", "${LibraryName}.${ClassName}.TabCaption"},
                {@"(?<LibraryName>TabDlg[^\.]*)\.(?<ClassName>SSTab)\.TabPicture\(\)", "${LibraryName}.${ClassName}.TabPicture"}
            };
        }

        /// <summary>
        /// Filter rules for mapping
        /// </summary>
        public static Dictionary<string, string> FilterRules { get { return filterRulesField; } }

        /// <summary>
        /// A null or empty name is returned unchanged without trying any rule.
        /// </summary>
        public static string Filter(string elementName)
        {
            if (!string.IsNullOrEmpty(elementName))
            {
                foreach (var item in filterRulesField)
                {
                    var replacement = item.Value;
                    var pattern = item.Key;
                    // Patterns match anywhere in the name unless anchored with $, and case is
                    // ignored for both the test and the replacement.
                    if (Regex.IsMatch(elementName, pattern, RegexOptions.IgnoreCase))
                    {
                        // skip the entry
                        if (replacement == null)
                        {
                            // A null result means the element is excluded, and the loop stops
                            // because no later rule has anything to work on.
                            elementName = null;
                            break;
                        }
                        else
                        {
                            // replace
                            elementName = Regex.Replace(elementName, pattern, replacement, RegexOptions.IgnoreCase);
                            // Goes on, so a replaced name is fed through the remaining rules.
                        }
                    }
                }
            }

            // Returns the rewritten name, null when a discard rule matched, or the input unchanged
            // when no rule matched.
            return elementName;
        }
    }
}

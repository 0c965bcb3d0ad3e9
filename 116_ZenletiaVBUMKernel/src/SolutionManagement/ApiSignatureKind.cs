/*
 * Records one external API declaration found in source, its library, function name and line, and
 * sorts by library, then function name, then line number.
 */
using System;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class ApiSignatureKind : IComparable
    {

        public string Library
        {
            get;
            set;
        }

        public string FunctionName
        {
            get;
            set;
        }

        public int Line
        {
            get;
            set;
        }

        public ApiSignatureKind()
        { 
        }

        public ApiSignatureKind(string pLibrary, string pFunctionName, int pLine)
        {
            Library = pLibrary;
            FunctionName = pFunctionName;
            Line = pLine;
        }

        /// <summary>
        /// String order is culture-sensitive. Every exception, from a null obj, a
        /// non-ApiSignatureKind argument or a null Library, can only arise while result is still 0,
        /// so such pairs compare as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            try
            {
                ApiSignatureKind other = obj as ApiSignatureKind;
                result = Library.CompareTo(other.Library);
                if (result == 0)
                    result = FunctionName.CompareTo(other.FunctionName);
                if (result == 0)
                    result = Line.CompareTo(other.Line);
            }
            catch (Exception) { }
            return result;
        }
    }
}

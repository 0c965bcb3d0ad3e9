/*
 * Pairs an assessment path with a full zip file name, both set once by the constructor and exposed
 * read-only.
 */
namespace Zenletia.VBUMShell.Implementations
{
    /// <summary>
    /// A default instance leaves both paths null.
    /// </summary>
    public struct AssessmentData
    {
        private string assessmentPath;
        private string fullZipFilename;

        public AssessmentData(string fullPath, string fullZipPath)
        {
            assessmentPath = fullPath;
            fullZipFilename = fullZipPath;
        }

        public string AssessmentPath
        {
            get { return assessmentPath; }
        }

        public string FullZipFilename
        {
            get { return fullZipFilename; }
        }
    }
}

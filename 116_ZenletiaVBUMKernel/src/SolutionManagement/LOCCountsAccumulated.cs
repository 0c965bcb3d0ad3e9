namespace Zenletia.VBUMKernel.SolutionManagement
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class is used to store various counts of LOC from
    /// a project that have been totalled across multiple files.
    /// </summary>
    public class LOCCountsAccumulated
    {

        private LOCCounts _ASPLines;
        /// <summary>
        /// Get Property : This shows the count for ASP/ASPX files
        /// </summary>
        public LOCCounts ASPLines
        {
            get { return _ASPLines; }
            // Setters are internal so only this assembly can replace the totals; outside callers
            // can still change the returned objects.
            internal set { _ASPLines = value; }
        }


        private LOCCounts _VB6Supported;
        /// <summary>
        /// Get Property : This shows the count for
        /// all VB6 supported files.  Supported files
        /// are FRM/BAS/CLS/EXE/DOC/CTL/DSR/DSX/
        /// </summary>
        public LOCCounts VB6Supported
        {
            get { return _VB6Supported; }
            internal set { _VB6Supported = value; }
        }


        private LOCCounts _VB6Unsupported;
        /// <summary>
        /// Get Property : This shows the count for
        /// all VB6 unsupported files.  Supported files
        /// are ITOCX/LHX, etc. are not included.
        /// </summary>
        public LOCCounts VB6Unsupported
        {
            get { return _VB6Unsupported; }
            internal set { _VB6Unsupported = value; }
        }



        private LOCCounts _SharedVB6Supported;
        /// <summary>
        /// Get Property : This shows the count for
        /// all VB6 supported files.  Supported files
        /// are FRM/BAS/CLS/EXE/DOC/CTL/DSR/DSX/
        /// </summary>
        public LOCCounts SharedVB6Supported
        {
            get { return _SharedVB6Supported; }
            internal set { _SharedVB6Supported = value; }
        }


        private LOCCounts _SharedVB6Unsupported;
        /// <summary>
        /// Get Property : This shows the count for
        /// all VB6 unsupported files.  Supported files
        /// are ITOCX/LHX, etc. are not included.
        /// </summary>
        public LOCCounts SharedVB6Unsupported
        {
            get { return _SharedVB6Unsupported; }
            internal set { _SharedVB6Unsupported = value; }
        }


        /// <summary>
        /// This stores a summary count by each different file types of the supported files in a project
        /// </summary>
        private Dictionary<SourceTypeEnum, LOCCounts> _FileTypeSummaryList;

        /// <summary>
        /// Keyed by source type, so each type has at most one summary entry.
        /// </summary>
        public Dictionary<SourceTypeEnum, LOCCounts> FileTypeSummaryList
        {
            get { return _FileTypeSummaryList; }
            internal set { _FileTypeSummaryList = value; }
        }


        public LOCCountsAccumulated()
        {
            // Every count starts as a fresh object, so the getters never return null after
            // construction.
            Reset();
        }

        /// <summary>
        /// Swaps in new instances instead of clearing the old ones, so callers still holding a
        /// previous LOCCounts or dictionary keep the old totals.
        /// </summary>
        public void Reset()
        {
            _ASPLines = new LOCCounts();
            _VB6Supported = new LOCCounts();
            _VB6Unsupported = new LOCCounts();
            _SharedVB6Supported = new LOCCounts();
            _SharedVB6Unsupported = new LOCCounts();
            // Starts empty; a source type gets a key only when a count is added for it.
            _FileTypeSummaryList = new Dictionary<SourceTypeEnum, LOCCounts>();
        }

    } // end class : LOCCountsAccumulated


}

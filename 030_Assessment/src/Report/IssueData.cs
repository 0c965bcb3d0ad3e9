using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for an issue.
	/// </summary>
	[XmlRoot("issue")]
    public class IssueData 
	{
		/// <summary>
		/// Default constructor.
		/// </summary>

        public IssueData()
        {
            // A new issue starts with an empty id, so it passes the null check in
            // IssueDataCollection.Add.
            issueId = string.Empty;
            issueDescription = string.Empty;
			issueCount = 0;
        }

		/// <summary>
		/// Alternate constructor.
		/// </summary>
		public IssueData(string id, string description, long count)
		{
			// The values are stored as given; a null id makes IssueDataCollection.Add throw.
			issueId = id;
			issueDescription = description;
			issueCount = count;
		}

		//=========================================================================

		/// <summary>
        /// Accesors for count.
        /// </summary>
		/// 
        /// <value>
        /// Returns issueCount
        /// </value>
        [XmlAttribute("count")] public long Count
        {
            // Written as the "count" XML attribute.
            get
            {
                return issueCount;
            }
            set
            {
                issueCount = value;
            }
        }

		/// <summary>
        /// Accesors for description.
        /// </summary>
		/// 
        /// <value>
        /// Returns issueDescription
        /// </value>
        [XmlAttribute("description")] public string Description
        {
            get
            {
                return issueDescription;
            }
            set
            {
                issueDescription = value;
            }
        }
		
		/// <summary>
        /// Accesors for id.
        /// </summary>
		/// 
        /// <value>
        /// Returns issueId
        /// </value>
        [XmlAttribute("id")] public string Id
        {
            // Used as the key when the issue is added to an IssueDataCollection.
            get
            {
                return issueId;
            }
            set
            {
                issueId = value;
            }
        }

		//=========================================================================

        #region "Implementation"

        private string issueId;
		private string issueDescription;
		private long issueCount;

        #endregion
    }
}

using System;
using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a library.
	/// </summary>
	[XmlRoot("library")]public class LibraryData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public LibraryData()
        {
            // New libraries start with empty strings and an empty member list, so the serializer
            // never meets a null collection.
            libraryLocation = string.Empty;
            libraryFriendlyName = string.Empty;
            libraryVersion = string.Empty;
            libraryMembers = new MemberDataCollection();
        }
		
		/// <summary>
		/// Alternate constructor.
		/// </summary>
        public LibraryData(string name, string location,
            string friendlyName, string version, bool found) : base(name)
        {
			// Strings are stored as given and may be null.
			libraryLocation = location;
			libraryFriendlyName = friendlyName;
			libraryVersion = version;
            // Each library owns its own member collection.
            libraryMembers = new MemberDataCollection();
			// The default constructor leaves found false.
			libraryFound = found;
        }
		
		//=========================================================================

        /// <summary>
        /// Accesors for location.
        /// </summary>
		/// 
        /// <value>
        /// Returns libraryLocation
        /// </value>
        [XmlAttribute("location")] public string Location
        {
            get
            {
                return libraryLocation;
            }
            set
            {
                libraryLocation = value;
            }
        }

        /// <summary>
        /// Accesors for friendlyName.
        /// </summary>
		/// 
        /// <value>
        /// Returns libraryFriendlyName
        /// </value>
        [XmlAttribute("friendlyname")]  public string FriendlyName
        {
            get
            {
                return libraryFriendlyName;
            }
            set
            {
                libraryFriendlyName = value;
            }
        }

        /// <summary>
        /// Accesors for Members.
        /// </summary>
		/// 
        /// <value>
        /// Returns libraryMembers
        /// </value>
		[XmlArrayItem(typeof(LibraryMemberData), ElementName="member")]
		[XmlArray("members")]public MemberDataCollection Members
        {
            // The members of a library serialize as "member" elements of LibraryMemberData.
            get
            {
                return libraryMembers;
            }
            set
            {
                libraryMembers = value;
            }
        }

        /// <summary>
        /// Accesors for version.
        /// </summary>
		/// 
        /// <value>
        /// Returns libraryVersion
        /// </value>
        [XmlAttribute("version")] public string Version
        {
            get
            {
                return libraryVersion;
            }
            set
            {
                libraryVersion = value;
            }
        }

		/// <summary>
		/// Accesors for found.
		/// </summary>
		/// 
		/// <value>
		/// Returns libraryFound
		/// </value>
        [XmlAttribute("found")] public bool Found
		{
			get
			{
				return libraryFound;
			}
			set
			{
				libraryFound = value;
			}
		}

		//=========================================================================

		#region "Implementation"
		
		private string libraryLocation;
        private string libraryFriendlyName;
		private MemberDataCollection libraryMembers;
		private string libraryVersion;
		private bool libraryFound;

		#endregion
	}
}

using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a library member.
	/// </summary>
	[XmlRoot("member")]public class LibraryMemberData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public LibraryMemberData() : base()
        {
            // Each type owns its own member list.
            typeMembers = new MemberDataCollection();
        }

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public LibraryMemberData(string name) : base(name)
        {
            typeMembers = new MemberDataCollection();
        }

		//=========================================================================

        /// <summary>
        /// Accesors for Members.
        /// </summary>
		/// 
        /// <value>
        /// Returns typeMembers
        /// </value>
        [XmlArrayItem(typeof(ReferencedMemberData), ElementName="member")]
        [XmlArray("members")] 
        public MemberDataCollection Members
        {
            // These members serialize as ReferencedMemberData items named "member".
            get
            {
                return typeMembers;
            }
            set
            {
                typeMembers = value;
            }
        }

		//=========================================================================

		#region "Implementation"

        private MemberDataCollection typeMembers;

		#endregion
	}
}

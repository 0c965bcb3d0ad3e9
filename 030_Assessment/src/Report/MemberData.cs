using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a member.
	/// </summary>
	[XmlRoot("member")]public class MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public MemberData()
        {
            // Starts empty, so Name reads back "~Unknown" until a name is set.
            memberName = string.Empty;
        }

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public MemberData(string name) : this()
        {
            // This constructor chains to the default one first, then overwrites the name.
            memberName = name;
        }
		
		//=========================================================================

        /// <summary>
        /// Accesors for Name.
        /// </summary>
		/// 
        /// <value>
        /// Returns memberName
        /// </value>
        [XmlAttribute("name")] public string Name
        {
            get
            {
                // Null or empty names are replaced by "~Unknown" and stored. So Name is never null
                // or empty when read, and the null checks in the collection Add methods never fire
                // for it.
                if (string.IsNullOrEmpty(memberName))
                {
                    memberName = "~Unknown";
                }

                return memberName;
            }
            set
            {
                memberName = value;
            }
        }

		//=========================================================================

		#region "Implementation"
		#endregion
        
        private string memberName;
	}
}

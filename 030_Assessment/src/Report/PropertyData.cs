using System;
using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a property.
	/// </summary>
	[XmlRoot("property")]public class PropertyData : CodeMemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public PropertyData()
        {
			// Starts as an empty type name.
			propertyType = string.Empty;
        }

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public PropertyData(string name, string type) : base(name)
        {
			propertyType = string.Empty;
			// The type is stored as given and may be null.
			propertyType = type;
        }
		
		//=========================================================================

        /// <summary>
        /// Accesors for Type.
        /// </summary>
		/// 
        /// <value>
        /// Returns propertyType
        /// </value>
        [XmlAttribute("type")] public string Type
        {
            get
            {
                return propertyType;
            }
            set
            {
                propertyType = value;
            }
        }

		//=========================================================================

		#region "Implementation"

		private string propertyType;

		#endregion
	}
}

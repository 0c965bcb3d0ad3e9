using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a reference.
	/// </summary>
	[XmlRoot("reference")]public class ReferenceData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ReferenceData()
        {
            // Both use counts start at zero.
            referenceCodeUses = 0;
            referenceDesignUses = 0;
            referenceInLoop = false;
        }
		
		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public ReferenceData(string name, long usesCount) : base(name)
        {
            referenceCodeUses = 0;
            referenceInLoop = false;
            // The given count is stored as code uses only; design uses stay zero.
            referenceCodeUses = usesCount;
        }
		
		//=========================================================================

        /// <summary>
        /// Accesors for Uses.
        /// </summary>
		/// 
        /// <value>
        /// Returns referenceCodeUses + referenceDesignUses;
        /// </value>
        [XmlAttribute("uses")]public long Uses
        {
            get
            {
                // The sum is computed on each read. Example: 3 code uses plus 2 design uses give
                // 5.
                return referenceCodeUses + referenceDesignUses;
            }
            // The setter is empty so XmlSerializer can handle the property, but a value read back
            // from "uses" is discarded; only codeUses and designUses round-trip.
            set
            {
            }
        }

        /// <summary>
        /// Accesors for CodeUses.
        /// </summary>
		/// 
        /// <value>
        /// Returns referenceCodeUses
        /// </value>
        [XmlAttribute("codeUses")]public long CodeUses
        {
            get
            {
                return referenceCodeUses;
            }
            set
            {
                // Changing this changes Uses.
                referenceCodeUses = value;
            }
        }

        /// <summary>
        /// Accesors for DesignUses.
        /// </summary>
		/// 
        /// <value>
        /// Returns referenceDesignUses
        /// </value>
        [XmlAttribute("designUses")]public long DesignUses
        {
            get
            {
                return referenceDesignUses;
            }
            set
            {
                referenceDesignUses = value;
            }
        }
		
		/// <summary>
		/// Accesors for InLoop.
		/// </summary>
		/// 
		/// <value>
		/// Returns referenceInLoop
		/// </value>
        [XmlAttribute("in-loop")] public bool InLoop
        {
            get
            {
                return referenceInLoop;
            }
            set
            {
                referenceInLoop = value;
            }
        }

		//=========================================================================

		#region "Implementation"
		
		private long referenceCodeUses;
		private long referenceDesignUses;
		private bool referenceInLoop;
		
		#endregion
	}
}

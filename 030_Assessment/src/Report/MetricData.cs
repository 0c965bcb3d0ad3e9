using System;
using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for an metric.
	/// </summary>
	[XmlRoot("metric")]public class MetricData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public MetricData() : base()
        {
			metricValue = String.Empty;
        }

		/// <summary>
		/// The value is stored as given and may be null.
		/// </summary>
		public MetricData(string newName, string newValue) : base(newName)
		{
			metricValue = String.Empty;
			metricValue = newValue;
		}
		
		//=========================================================================

        /// <summary>
        /// Accesors for Value.
        /// </summary>
		/// 
        /// <value>
        /// Returns metricValue
        /// </value>
        [XmlAttribute("value")] public string Value 
        {
            get
            {
                return metricValue;
            }
            set
            {
                metricValue = value;
            }
        }

		//=========================================================================

		#region "Implementation"

		private string metricValue;

		#endregion
	}
}

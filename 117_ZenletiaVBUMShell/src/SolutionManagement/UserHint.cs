/*
 * Holds a feature name and hint pairs in a shape XmlSerializer maps to a FeatureName attribute and
 * repeated Pair elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class UserHint
    {
        private string  featureName;
        /// <summary>
        /// Starts empty, not null; the setter can replace it.
        /// </summary>
        List<HintPair> pairs = new List<HintPair>();

        [XmlElement("Pair")]
        public List<HintPair> Pairs
        {
            get { return pairs; }
            set { pairs = value; }
        }

        [XmlAttribute("FeatureName")]
        public string FeatureName
        {
            get { return featureName; }
            set { featureName = value; }
        }
    }
}

using System;
using System.Collections.Generic;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Base class that represents the features as attributes.
    /// </summary>
    public class Features : Attribute
    {
        /// <summary>
        /// Starts empty so the parameterless constructor yields an empty list rather than null.
        /// </summary>
        private List<string> m_features = new List<string>();
        /// <summary>
        /// Features accessor.
        /// </summary>
        public List<string> features
        {
            get { return m_features; }
            // Replaces the list reference; callers holding the old list no longer see changes.
            set { m_features = value; }
        }
        /// <summary>
        /// Features constructor using a text feature chain.
        /// </summary>
        /// <param name="featuresStr">Feature chain.</param>
        public Features(string featuresStr)
        {
            // Every '#' separates entries, so "a##b" yields three entries with an empty middle
            // one, and an empty string yields one empty entry.
            string[] featuresArray = featuresStr.Split('#');
            foreach (string f in featuresArray)
            {
                m_features.Add(f);
            }
        }
        /// <summary>
        /// Features empty constructor.
        /// </summary>
        public Features()
        {
        }
    }

    /// <summary>
    /// Class to handle the mapping assemblies.
    /// </summary>
    public class MappingAssembly : Attribute
    {
        /// <summary>
        /// Mapping assembly constructor.
        /// </summary>
        /// <param name="s">Mapping assembly text.</param>
        public MappingAssembly(string s)
        {
        }
    }

    /// <summary>
    /// Class that represents the metadata information.
    /// </summary>
    public class MetadataInformation : Attribute
    {
        private string licenseKey;
        private string createdBy;
        private string company;
        /// <summary>
        /// Metadata constructor.
        /// </summary>
        /// <param name="licenseKey">License Key.</param>
        /// <param name="createdBy">Created By.</param>
        /// <param name="company">Company.</param>
        public MetadataInformation(string licenseKey, string createdBy, string company)
        {
            this.licenseKey = licenseKey;
            this.createdBy = createdBy;
            this.company = company;
        }
        /// <summary>
        /// License Key accessor.
        /// </summary>
        public string LicenseKey
        {
            get { return licenseKey; }
        }
        /// <summary>
        /// Created By accessor.
        /// </summary>
        public string CreatedBy
        {
            get { return createdBy; }
        }
        /// <summary>
        /// Company accessor.
        /// </summary>
        public string Company
        {
            get { return company; }
        }
    }

    /// <summary>
    /// Class that represents the COM classes that will be eliminated.
    /// </summary>
    public class GUID : Attribute
    {
        private string[] m_guids;
        /// <summary>
        /// Covers any count, including zero; an explicit empty argument list gives an empty array.
        /// </summary>
        public GUID(params string[] s)
        {
            m_guids = s;
        }
        /// <summary>
        /// The fixed-arity overloads below only copy their arguments into an array in the same
        /// order.
        /// </summary>
        public GUID(string s1)
        {
            m_guids = new string[] { s1 };
        }
        public GUID(string s1, string s2)
        {
            m_guids = new string[] { s1, s2 }; 
        }
        public GUID(string s1, string s2, string s3)
        {
            m_guids = new string[] { s1, s2, s3 };
        }
        public GUID(string s1, string s2, string s3, string s4)
        {
            m_guids = new string[] { s1, s2, s3, s4 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7, s8 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7, s8, s9 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7, s8, s9, s10 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11 };
        }
        public GUID(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12)
        {
            m_guids = new string[] { s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12 };
        }

        /// <summary>
        /// Returns the stored array itself, so changes by the caller affect this attribute.
        /// </summary>
        public string[] GUIDs
        {
            get { return m_guids; }
        }
    }

    /// <summary>
    /// Class to handle the runtime references. It is an attribute for the Assembly class.
    /// </summary>
    public class RuntimeReference : Attribute
    {
        private string reference;
        /// <summary>
        /// Reference accessor.
        /// </summary>
        public string Reference
        {
            get { return reference; }
        }
        /// <summary>
        /// Runtime Reference constructor.
        /// </summary>
        /// <param name="reference">Runtime Reference.</param>
        public RuntimeReference(string reference)
        {
            // Holds space-separated reference names; MapManager.GetMap splits this value on single
            // spaces.
            this.reference = reference;
        }
    }

}

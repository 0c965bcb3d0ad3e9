/*
 * Describes a reference to an external binary by guid, version, path, names and managed-interop
 * details, used as a reference command's payload and kept in the solution's ExternalReferences
 * list. Setting the path passes it through Utils.FixSystemPaths and records whether that call
 * returned a replacement. The friendly name is read from the binary on first use and cached, while
 * the complete name is read every time. GetTreeNodeInfo turns the values into a fixed-width row
 * for display.
 */
using System;
using System.Xml.Serialization;

using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Mainly used to generate <see cref="TResolvedReference"/>.
    /// </summary>
    public class TExternalReference : IReference
    {
        /// <summary>
        /// All strings start empty except friendlyName, which stays null so the first FriendlyName
        /// read loads it from the binary; AbsolutePath is set through its property, so
        /// FixSystemPaths already runs here.
        /// </summary>
        public TExternalReference(string guid, string refType)
        {
            this.guid = guid;
            this.refType = refType;

            majorVersion = "";
            minorVersion = "";
            AbsolutePath = "";
            friendlyName = null;
            managedTlbInfo = "";
            isManagedTLB = false;
            this.ManagedDLLPath = "";
            XMLInfoPath = "";
        }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; guid and type start empty.
        /// </summary>
        public TExternalReference()
            : this("", "")
        {
        }
       
        #region IReference Members

        #region Serializable

        private string guid;
        private bool licenseOK;
        private bool internalProbably;

        [XmlIgnore]
        public bool InternalProbably
        {
            get { return internalProbably; }
            set { internalProbably = value; }
        }
        [XmlIgnore]
        public bool LicenseOK
        {
            get { return licenseOK; }
            set { licenseOK = value; }
        }
        [XmlAttribute]
        public string Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        private string majorVersion;
        [XmlAttribute]
        public string MajorVersion
        {
            get { return majorVersion; }
            set { majorVersion = value; }
        }

        private string minorVersion;
        [XmlAttribute]
        public string MinorVersion
        {
            get { return minorVersion; }
            set { minorVersion = value; }
        }

        /// <summary>
        /// Not serialized; built on each read, so major "1" and minor "0" give "1.0".
        /// </summary>
        [XmlIgnore]
        public string Version
        {
            get { return MajorVersion + "." + MinorVersion; }
        }

        /// <summary>
        /// Only ever set to true and has no setter, so XmlSerializer does not write it.
        /// </summary>
        private bool fixedPath = false;
        public bool FixedPath
        {
            get { return fixedPath; }
        }

        private string absolutePath;
        [XmlAttribute]
        public string AbsolutePath
        {
            get { return absolutePath; }
            // Keeps the raw value, then replaces it with the result of FixSystemPaths when that
            // result is non-empty and marks the path fixed.
            set
            {
                absolutePath = value;
                string ret = Utils.FixSystemPaths(value);
                if (ret.Length > 0)
                {
                    absolutePath = ret;
                    fixedPath = true;
                }
            }
        }
        private bool isManagedTLB;

        [XmlAttribute]
        public bool IsManaged
        {
            get { return isManagedTLB; }
            set { isManagedTLB = value; }
        }

        private string managedTlbInfo;
        [XmlIgnore]
        public string ManagedTlbInfo
        {
            get { return managedTlbInfo; }
            set { managedTlbInfo = value; }
        }

        private string ManagedDLLPath;
        [XmlAttribute]
        public string ManagedDLL
        {
            get { return ManagedDLLPath; }
            set { ManagedDLLPath = value; }
        }

        private string XMLInfoPath;
        [XmlAttribute]
        public string XMLPath
        {
            get { return XMLInfoPath; }
            set { XMLInfoPath = value; }
        }

        private string subReference;
        [XmlIgnore]
        public string SubReference
        {
            get { return subReference; }
            set {subReference = value;}
        }

        private string friendlyName;
        [XmlAttribute]
        public string FriendlyName
        {
            // A null name is loaded from the binary at absolutePath and cached; an empty name is
            // kept and not reloaded.
            get 
            {
                if (friendlyName == null)
                    friendlyName = GetBinaryInfo.GetFriendlyNameFromBinary(absolutePath);

                return friendlyName; 
            }
            set { friendlyName = value; }
        }

        [XmlIgnore]
        public string CompleteName
        {
            // Read from the binary on every access; nothing is cached.
            get { return GetBinaryInfo.GetNameFromBinary(absolutePath); }
        }

        private string refType = "";
        [XmlAttribute]
        public string RefType
        {
            get { return refType; }
            set { refType = value; }
        }
        #endregion

        #region Function to generate info to populate DataGridViews
        /// <summary>
        /// A path over 100 characters keeps its last 97 behind "..." (exactly 100), and a friendly
        /// name over 70 keeps its first 67 plus "..."; reading FriendlyName here may load it from
        /// the binary. If a value is null, the Length check throws, the catch swallows it, and the
        /// untruncated values are printed.
        /// </summary>
        public string GetTreeNodeInfo()
        {
            string ap = AbsolutePath;
            string fn = FriendlyName;

            try
            {
                if (AbsolutePath.Length > 100)
                {
                    ap = "..." + AbsolutePath.Substring(AbsolutePath.Length - 97, 97);//100
                }
                if (FriendlyName.Length > 70)
                {
                    fn = FriendlyName.Substring(0, 67) + "...";
                }
            }
            catch { }

            return string.Format("{0,-100} {1,-70} {2,-40} {3,10}", ap, fn, Guid, MajorVersion + "." + MinorVersion);
        }
        #endregion
        #endregion
    }
}

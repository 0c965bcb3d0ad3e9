/*
 * Describes a reference held in a project's reference list, identified by RefId and serialized as
 * XML together with the dynamic references found for it. TReferenceCommand fills its path, name
 * and versions when adding it to a project and keeps a GetCopy of it afterwards. TSolutionCommand
 * switches it between internal and not internal by rewriting RefId and Internal together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class TResolvedReference : IReference
    {
        #region IReference Members

        private List<TDynamicReference> dynamicReference;
        [XmlElement("DynamicReference")]
        public List<TDynamicReference> DynamicReferences
        {
            // Created on demand so callers never get null, even after the setter or
            // deserialization stored null.
            get 
            {
                if(dynamicReference == null)
                    dynamicReference = new List<TDynamicReference>();
                return dynamicReference; 
            }
            set { dynamicReference = value; }
        }

        private string refId;
        /// <summary>
        /// Represents the Guid of the reference OR the name of the project
        /// </summary>
        [XmlAttribute]
        public string RefId
        {
            get { return refId; }
            set { refId = value; }
        }
       
        private bool isInternal;
        /// <summary>
        /// Determines if the reference is a .exe file (true) or a .bin file (matching 
        /// a .frm file one to one)
        /// </summary>
        [XmlAttribute]
        public bool Internal
        {
            get { return isInternal; }
            set { isInternal = value; }
        }
        private string managedTlbInfo;
        [XmlIgnore]
        public string ManagedTlbInfo
        {
            get { return managedTlbInfo; }
            set { managedTlbInfo = value; }
        }

        private bool isInternalProbably;
        [XmlIgnore]
        public bool InternalProbably
        {
            get { return isInternalProbably; }
            set { isInternalProbably = value; }
        }

        private string refType;
        [XmlAttribute]
        public string RefType
        {
            get { return refType; }
            set { refType = value; }
        }

        private string absolutePath;
        /// <summary>
        /// Not serialized, so after loading from XML it is empty until set again, for instance by
        /// TReferenceCommand when the reference is added. Setting it keeps the raw value unless
        /// FixSystemPaths returns a non-empty replacement.
        /// </summary>
        [XmlIgnore]
        public string AbsolutePath
        {
            get { return absolutePath; }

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

        private string friendlyName;
        [XmlAttribute]
        public string FriendlyName
        {
            get { return friendlyName; }
            set { friendlyName = value; }
        }

        private bool fixedPath = false;

        #endregion
        /// <summary>
        /// Every string starts empty and the list exists; absolutePath is assigned directly, so
        /// FixSystemPaths does not run during construction.
        /// </summary>
        public TResolvedReference()
        {
            refId = "";
            isInternal = false;
            refType = "";
            majorVersion = "";
            minorVersion = "";
            friendlyName = "";
            dynamicReference = new List<TDynamicReference>();
            isInternalProbably = false;
            managedTlbInfo = "";
            absolutePath = "";
        }

        /// <summary>
        /// Scalar values are copied, but the copy gets a new, empty DynamicReferences list, so
        /// dynamic references stay with the original only. AbsolutePath goes through its setter, so
        /// FixSystemPaths runs again on the copied path.
        /// </summary>
        public TResolvedReference GetCopy()
        {
            TResolvedReference copy = new TResolvedReference();
            copy.RefId = this.RefId;
            copy.Internal = this.Internal;
            copy.RefType = this.RefType;
            copy.MajorVersion = this.MajorVersion;
            copy.MinorVersion = this.MinorVersion;
            copy.FriendlyName = this.FriendlyName;
            copy.DynamicReferences = new List<TDynamicReference>();
            copy.InternalProbably = this.InternalProbably;
            copy.AbsolutePath = this.absolutePath;
            copy.ManagedTlbInfo = this.managedTlbInfo;
            return copy;

        }
    }
}

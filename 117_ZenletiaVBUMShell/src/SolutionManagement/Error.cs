/*
 * Records one failure reported against an upgrade project, holding the project, a numeric code
 * kept as ExceptionCodes, a message and the local time it was created. Both constructors go
 * through Initialize. The one without a message takes its text from TranslateCode, which looks up
 * a resource string for the code. The XmlAttribute properties expose these fields for
 * serialization and grid binding, while Project itself is excluded and only its Path is shown.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class Error
    {
        private TUpgradeProject project;
        private String errorMessage;
        private String dateTime;
        private ExceptionCodes exceptionCode;

        /// <summary>
        /// Loaded once for the type and shared by every TranslateCode call, so each lookup reads
        /// from the same "VBUMShell" resource set.
        /// </summary>
        private static Zenletia.Resources.Intefaces.IResourceManager _resources = Zenletia.Resources.ResxManager.Instance.LoadResources("VBUMShell");

        public Error(TUpgradeProject project, int errorCode)
        {
            Initialize(project, errorCode, Error.TranslateCode(errorCode));
        }

        public Error(TUpgradeProject project, int errorCode, string errorMessage)
        {
            Initialize(project, errorCode, errorMessage);
        }

        private void Initialize(TUpgradeProject project, int errorCode, String errorMessage)
        {
            this.project = project;
            // The cast does not check that the value is a defined member, so an unknown code is
            // stored as its raw number.
            this.exceptionCode = (ExceptionCodes)errorCode;
            this.errorMessage = errorMessage;
            // Captured once here, so later reads of DateTime return the creation time, with
            // milliseconds joined after a colon.
            this.dateTime = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:fff");
        }

        [XmlIgnore]
        public TUpgradeProject Project
        {
            get { return this.project; }
        }

        /// <summary>
        /// Project variable for the datagrid view error reporting. 
        /// </summary>
        [XmlAttribute]
        [Bindable(true)]
        [Description("Project Path")]
        [DataObjectField(false)]
        public String ProjectLocation
        {
            // Reads through the stored project, so an Error built with a null project throws when
            // this property is read.
            get { return this.project.Path; }
        }

        [XmlAttribute]
        [DisplayName("Description")]
        public String ErrorMessage
        {
            get { return this.errorMessage; }
            set { errorMessage = value; }
        }

        [XmlAttribute]
        [DisplayName("Exception Code")]
        public uint ExceptionCode
        {
            // The enum's value is cast to uint, so a code created from -1 reads back as
            // 4294967295.
            get { return (UInt32)this.exceptionCode; }
            set { this.exceptionCode = (ExceptionCodes)value; }
        }

        [XmlAttribute]
        [DisplayName("DateTime")]
        public String DateTime
        {
            get { return this.dateTime; }
        }

        public static string TranslateCode(int exceptionCode)
        {
            String retString = String.Empty;

            switch ((ExceptionCodes)exceptionCode)
            {
                case ExceptionCodes.OutLanguage:
                    retString = _resources.LoadString("ExceptionCodes_OutLanguage");
                    break;
                case ExceptionCodes.UserDefined:
                    retString = _resources.LoadString("ExceptionCodes_UserDefined");
                    break;
                case ExceptionCodes.StackOverflow:
                    retString = _resources.LoadString("ExceptionCodes_StackOverflow");
                    break;
                case ExceptionCodes.OutOfMemory:
                    retString = _resources.LoadString("ExceptionCodes_OutOfMemory");
                    break;
                case ExceptionCodes.IDS_USER_ABORT:
                    retString = _resources.LoadString("ExceptionCodes_IDS_USER_ABORT");
                    break;
                // Every code other than the five listed cases, including values with no enum
                // member, uses the default resource key.
                default:
                    retString = _resources.LoadString("ExceptionCodes_Default");
                    break;
            }
            return retString;
        }
    }
}

/*
 * Keeps one XmlDocument in a lazily created shared instance. Load must be called with a setup file
 * before GetFields, which reads each Field element under VBCompanionSetup/Fields into a
 * VBCSetupField keyed by its xmlName attribute. Missing attributes become empty strings rather
 * than null.
 */
namespace Zenletia.VBCompanion
{
    using System.Collections.Generic;

    using System.Xml;

    /// <summary>
    ///  Handles the Companion options to being use in the Upgrade process
    /// </summary>
    public class VBCompanionSetup
    {
        private static VBCompanionSetup instance;
        private XmlDocument xmlDoc;
        private string converterCommand;

        /// <summary>
        /// Protected, so outside code reaches the shared instance through Instance; the document
        /// starts empty.
        /// </summary>
        protected VBCompanionSetup()
        {
            xmlDoc = new XmlDocument();
        }

        public static VBCompanionSetup Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VBCompanionSetup();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each call loads into the same document and replaces its earlier content.
        /// </summary>
        public void Load(string FileName)
        {
            if (xmlDoc != null)
            {
                xmlDoc.Load(FileName);
            }
        }

        public IDictionary<string, VBCSetupField> GetFields()
        {
            // The leading // matches VBCompanionSetup elements at any depth, and then their
            // Fields/Field children.
            XmlNodeList xmlFields = xmlDoc.SelectNodes("//VBCompanionSetup/Fields/Field");

            IDictionary<string, VBCSetupField> setupFields = new Dictionary<string, VBCSetupField>(xmlFields.Count);

            for (int i = 0; i < xmlFields.Count; i++)
            {
                XmlNode field = xmlFields[i];
                VBCSetupField setupField = new VBCSetupField();
                setupField.XmlName = field.Attributes["xmlName"] == null ? "" : field.Attributes["xmlName"].Value;
                setupField.GuiName = field.Attributes["guiName"] == null ? "" : field.Attributes["guiName"].Value;
                setupField.Type = field.Attributes["type"] == null ? "" : field.Attributes["type"].Value;
                setupField.ReadOnly = field.Attributes["readonly"] == null ? "" : field.Attributes["readonly"].Value;
                setupField.DefaultValue = field.Attributes["defaultValue"] == null ? "" : field.Attributes["defaultValue"].Value;
                setupField.CommandSwitch = field.Attributes["commandSwitch"] == null ? "" : field.Attributes["commandSwitch"].Value;
                setupField.NoValueSwitch = field.Attributes["noValueSwitch"] == null ? "" : field.Attributes["noValueSwitch"].Value;
                setupField.DelegateKey = field.Attributes["delegateKey"] == null ? "" : field.Attributes["delegateKey"].Value;
                setupField.Visible = field.Attributes["visible"] == null ? "" : field.Attributes["visible"].Value;

                // Indexer assignment, so a repeated xmlName keeps the last Field, and fields
                // without xmlName share the empty-string key.
                setupFields[setupField.XmlName] = setupField;
            }

            return setupFields;
        }
    }


}

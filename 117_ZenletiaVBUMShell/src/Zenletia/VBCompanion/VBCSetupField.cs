namespace Zenletia.VBCompanion
{
    using System.Xml.Serialization;

    /// <summary>
    /// Maintains the VBCompanion Setup options and the internal default values
    /// </summary>
    public class VBCSetupField
    {
        /// <summary>
        /// Used only by XmlSerializer; GetFields reads the attribute "xmlName" instead, so the two
        /// mappings read different attribute names.
        /// </summary>
        [XmlAttribute("name")]
        public string XmlName;                  // Original parameter name; it is used to identiy the xml node     
        [XmlIgnore]
        public string GuiName;                  // Name of field presented in the GUI control. Localized. 
        [XmlIgnore]
        public string Type;                     // Type of the value specified; i.e 'text', 'file', 'folder', etc  
        [XmlIgnore]
        public string ReadOnly;                 // Label is editable or just a viewer
        /// <summary>
        /// Serialized as "value", while GetFields fills this from "defaultValue"; a missing
        /// attribute becomes an empty string there, not null.
        /// </summary>
        [XmlAttribute("value")]
        public string DefaultValue;             // Default value to be in the setup file. If the value is null, the property is not included in the setup (.ini) file
        [XmlIgnore]
        public string CommandSwitch;            // Associated command switch: i.e. '/c'
        [XmlIgnore]
        public string NoValueSwitch;            // When a value is present it becomes 'CommandSwitch'. When a value is absent it becomes 'NoValueSwitch'
        [XmlIgnore]
        public string DelegateKey;              // Path of the token in the command switch; 
        [XmlIgnore]
        public string Visible;
    }
}

/*
 * Names property kinds, each pinned to an explicit integer code from 0 to 13.
 */
namespace Assessment.Report
{
    public enum PropertyType
    {
        /// <summary>
        /// As zero, this is the default value of any unset PropertyType.
        /// </summary>
        PropertyNull = 0,
        PropertyResource = 1,
        PropertyObjectReference = 2,
        PropertyInteger = 3,
        PropertyBoolean = 4,
        PropertyFloat = 5,
        PropertyShortcut = 6,
        PropertyString = 7,
        PropertyPicture = 8,
        PropertyDataArray = 9,
        PropertyObjectBlob = 10,
        PropertySize = 11,
        PropertyBindingArray = 12,
        PropertyIUnknown = 13,
    }
}

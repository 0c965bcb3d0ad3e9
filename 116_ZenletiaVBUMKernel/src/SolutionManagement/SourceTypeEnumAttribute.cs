/*
 * Attribute for classes and fields, such as enum members, that records whether a source type is
 * supported, a description and a GUID or name; unset values default to false, "Unknown" and an
 * empty string.
 */
using System;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SourceTypeEnumAttribute : Attribute
    {
        public bool Supported { get; set; }
        public string GuidOrName { get; set; }
        public string Description { get; set; }
        public SourceTypeEnumAttribute()
        {
            Supported = false;
            Description = "Unknown";
            GuidOrName = "";
        }
        public SourceTypeEnumAttribute(bool supported = false, string description = "Unknown", string guidOrName="")
        {
            Supported = supported;
            Description = description;
            GuidOrName = guidOrName;
        }
    }
}

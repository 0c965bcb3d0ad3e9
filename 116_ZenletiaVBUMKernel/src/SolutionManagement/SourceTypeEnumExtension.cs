/*
 * Reads the SourceTypeEnumAttribute on a SourceTypeEnum member by looking up, through reflection,
 * the enum field with the member's name. When a member has no attribute, Description falls back to
 * the member name, Supported to false and GuidOrName to an empty string. AllAttributes does not
 * read a single member; it walks all the enum's fields and builds a list of values from how many
 * attributes it finds.
 */
namespace Zenletia.VBUMKernel.SolutionManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static class SourceTypeEnumExtension
    {
        /// <summary>
        /// A member with the attribute returns the attribute's Description; a member without it
        /// returns its own name, as given by ToString.
        /// </summary>
        public static string Description(this SourceTypeEnum value)
        {
            // get the field
            var field = value.GetType().GetField(value.ToString());

            // get the attribute
            var attribute = Attribute.GetCustomAttribute(field, typeof(SourceTypeEnumAttribute)) as SourceTypeEnumAttribute;
            if (attribute != null)
            {
                return attribute.Description;
            }

            return value.ToString();
        }

        /// <summary>
        /// Adds one enum value for each custom attribute with at least one constructor argument, on
        /// any public field of the enum. The values are taken in Enum.GetValues order, which is
        /// ascending by underlying value. Example: three members with one such attribute each give
        /// the first three values.
        /// </summary>
        public static List<SourceTypeEnum> AllAttributes(this SourceTypeEnum value)
        {
            var result = new List<SourceTypeEnum>();
            int index = 0;
            foreach (var fi in typeof(SourceTypeEnum).GetFields())
            {
                foreach (var attributeData in fi.GetCustomAttributesData())
                {
                    var args = attributeData.ConstructorArguments.Select(x => x.Value.ToString()).ToList();
                    var attributes = args.Take<string>(args.Count).ToList();
                    int step;
                    // attributes holds every argument, so its count equals args.Count; the loop
                    // body therefore runs once per attribute, or not at all when the attribute has
                    // no constructor arguments.
                    for (step = 0; step < attributes.Count; step += args.Count)
                    {
                        result.Add((SourceTypeEnum)Enum.GetValues(typeof(SourceTypeEnum)).GetValue(index));
                        index++;
                    }
                }
            }

            return result;
        }

        public static bool Supported(this SourceTypeEnum value)
        {
            // get the field
            var field = value.GetType().GetField(value.ToString());

            // get the attribute
            var attribute = Attribute.GetCustomAttribute(field, typeof(SourceTypeEnumAttribute)) as SourceTypeEnumAttribute;
            // A member without the attribute counts as unsupported.
            if (attribute == null)
            {
                return false;
            }

            return attribute.Supported;
        }

        public static string GuidOrName(this SourceTypeEnum value)
        {
            // get the field
            var field = value.GetType().GetField(value.ToString());

            // get the attribute
            var attribute = Attribute.GetCustomAttribute(field, typeof(SourceTypeEnumAttribute)) as SourceTypeEnumAttribute;
            if (attribute != null)
            {
                return attribute.GuidOrName;
            }

            return "";
        }
    }
}

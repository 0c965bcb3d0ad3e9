/*
 * Identifies a mapping element by its name and location, with optional project and file names, so
 * instances can be used as keys in hashed collections and be sorted. Equality, hashing and
 * ordering each read a different subset of the fields, and they compare names without regard to
 * case under the invariant culture.
 */
using System;
namespace Miberia.Mapping.Utils
{
    public class ElementIdentifier : IEquatable<ElementIdentifier>, IComparable<ElementIdentifier>
    {
        private LocationType location;
        private string elementName;
        private string projectName;
        private string fileName;
        public ElementIdentifier(string elementName, LocationType location, string projectName, string fileName)
        {
            this.elementName = elementName;
            this.location = location;
            this.projectName = projectName;
            this.fileName = fileName;
        }
        /// <summary>
        /// Project and file name default to empty strings rather than null, so two instances built
        /// this way match on file name.
        /// </summary>
        public ElementIdentifier(string elementName, LocationType location):this(elementName, location, "", "")
        {
        }
        public LocationType Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        public string ElementName
        {
            get
            {
                return elementName;
            }
            set
            {
                elementName = value;
            }
        }
        public string ProjectName
        {
            get
            {
                return projectName;
            }
            set
            {
                projectName = value;
            }
        }
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        /// <summary>
        /// Combines only element name and location, which equality also requires to match, so equal
        /// objects always share this hash.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(ElementName) ^ (int)Location;
        }
        public override bool Equals(object obj)
        {
            // A null argument or an object of any other type becomes null here and yields false.
            return Equals(obj as ElementIdentifier);
        }

        public bool Equals(ElementIdentifier obj)
        {
            bool result = false;
            if (obj != null)
            {
                // ProjectName takes no part in equality.
                result = StringComparer.InvariantCultureIgnoreCase.Equals(ElementName, obj.ElementName) && Location == obj.Location
                    && StringComparer.InvariantCultureIgnoreCase.Equals(FileName, obj.FileName) && FileName==obj.FileName;
            }

            return result;
        }
        public int CompareTo(ElementIdentifier other)
        {
            var result = 1;
            // Any instance sorts after null.
            if (other == null)
            {
                return result;
            }
            // Element name decides first, e.g. "abc" and "ABC" tie here and fall through to
            // location.
            result = StringComparer.InvariantCultureIgnoreCase.Compare(ElementName, other.ElementName);
            if (result == 0)
            {
                // Locations order by their GetName result, and file and project names never break
                // a tie.
                result = StringComparer.InvariantCultureIgnoreCase.Compare(Location.GetName(), other.Location.GetName());
            }
        
            return result;

        }

    }
}

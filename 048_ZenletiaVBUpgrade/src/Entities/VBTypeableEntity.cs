/*
 * Holds the type information attached to variables and routines. A descriptor keeps declared,
 * suggested and final type expressions, the detected type as plain text, and two flags. VBTypeExp
 * is the abstract type expression, with value equality and Unify for combining two types. The leaf
 * and composite typeable bases each create their own empty descriptor, because one derives from
 * VBEntity and the other from VBCompositeEntity.
 */
using System;

namespace Zenletia.VBUpgrade.Entities
{
    /// <summary>
    /// All types start null and both flags false; nothing here links FinalType to the other three,
    /// so callers must fill it in.
    /// </summary>
    public class VBTypeDescriptor
    {
        private VBTypeExp finalType;
        private VBTypeExp declaredType;
        private string detectedType;
        private VBTypeExp suggestedType;

        private bool updatedByUser;
        private bool hasChanged;

        public VBTypeExp DeclaredType
        {
            get { return declaredType; }
            set { declaredType = value; }
        }
        public string DetectedType
        {
            get { return detectedType; }
            set { detectedType = value; }
        }
        public VBTypeExp SuggestedType
        {
            get { return suggestedType; }
            set { suggestedType = value; }
        }
        public VBTypeExp FinalType
        {
            get { return finalType; }
            set { finalType = value; }
        }
        public bool HasChanged
        {
            get { return hasChanged; }
            set { hasChanged = value; }
        }
        public bool UpdatedByUser
        {
            get { return updatedByUser;}
            set {updatedByUser=value;}
        }

        public VBTypeDescriptor()
        {
            this.UpdatedByUser = this.HasChanged = false;
        }
    }

    public abstract class VBTypeExp
    {
        public abstract override String ToString();

        /// <summary>
        /// Combines this type with another and returns the result; the typing manager uses it to
        /// derive FinalType from the declared and suggested types.
        /// </summary>
        public abstract VBTypeExp Unify(VBTypeExp aType);

        public abstract override bool Equals(Object aType);

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public abstract class VBTypeableEntity : VBEntity, IVBTypeableEntity
    {
        private VBTypeDescriptor type;

        public VBTypeDescriptor Type
        {
            get { return type; }
            set { type = value; }
        }

        public VBTypeableEntity(string name, VBEntityKind kind, bool isFromLibrary) : base(name, kind, isFromLibrary)
        {
            // Each entity gets its own descriptor, so typing data is never shared between entities
            // unless a caller assigns one through the setter.
            this.type = new VBTypeDescriptor();
        }
    }

    public abstract class VBCompositeTypeableEntity : VBCompositeEntity, IVBTypeableEntity
    {
        private VBTypeDescriptor type;

        public VBTypeDescriptor Type
        {
            get { return type; }
            set { type = value; }
        }

        public VBCompositeTypeableEntity(string name, VBEntityKind kind, bool isFromLibrary) : base(name, kind, isFromLibrary)
        {
            // Same fresh-descriptor rule as the leaf base.
            this.type = new VBTypeDescriptor();
        }
    }
    
}

/*
 * Models Visual Basic code as a tree of named entities, where each entity knows its owner and
 * records the entities it references, keyed by their dotted complete name. Composite entities keep
 * an ordered member list. AddMember accepts a member only if the subclass's ValidateMember allows
 * it, and then sets the member's Owner, so a member's complete name settles only once it has been
 * added. AddReference checks the overridable ValidateReference and raises the target's Usage
 * count. Composites also refuse references to anything nested inside themselves.
 */
using System;
using System.Collections;

namespace Zenletia.VBUpgrade.Entities
{
    public enum VBEntityKind { VBProject, VBModule, VBRoutine, VBType, VBVariable };

    public abstract class VBEntity
    {
        private VBEntityKind kind;

        private VBEntity owner;
        private string name;
        private bool isFromLibrary;

        private Hashtable references;
        private int usage;

        public VBEntityKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }
        public VBEntity Owner
        {
            get { return owner; }
            set { owner = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Recomputed on every read by walking the owner chain: a variable "x" in module "M" of
        /// project "P" yields "P.M.x", so renaming any ancestor changes the key of every
        /// descendant.
        /// </summary>
        public string CompleteName
        {
            get
            {
                if (Owner != null)
                    return Owner.CompleteName + "." + Name;
                else
                    return Name;
            }
        }
        public bool IsFromLibrary
        {
            get { return isFromLibrary; }
            set { isFromLibrary = value; }
        }

        public Hashtable References
        {
            get { return references; }
        }
        public int Usage
        {
            get { return usage; }
        }

        public VBEntity(string name, VBEntityKind kind, bool isFromLibrary)
        {
            this.Name = name;
            this.Kind = kind;

            this.IsFromLibrary = isFromLibrary;

            this.references = new Hashtable();
            this.usage = 0;
        }

        /// <summary>
        /// Rejects a null target, a target whose complete name is already recorded, the entity
        /// itself, and its direct owner (but not owners further up).
        /// </summary>
        protected virtual bool ValidateReference(VBEntity reference)
        {
            return reference != null && this.References[reference.CompleteName] == null && !this.Equals(reference) && !reference.Equals(this.Owner);
        }
        /// <summary>
        /// Usage counts successful calls, not distinct referrers: adding the same target twice
        /// stores it once, because the second call fails validation, but the name lookup still
        /// finds it, so Usage rises both times.
        /// </summary>
        public void AddReference(VBEntity reference)
        {
            if (this.ValidateReference(reference))
                this.references.Add(reference.CompleteName, reference);
            if (this.References[reference.CompleteName] != null)
                reference.usage++;
        }
    }

    public abstract class VBCompositeEntity : VBEntity, IEnumerable
    {
        private ArrayList members;

        public ArrayList Members
        {
            get { return members; }
        }
        /// <summary>
        /// Linear, case-sensitive scan by Name that returns the first match in insertion order, or
        /// null. Members that share a name but differ in kind can coexist, and this returns the
        /// earliest of them.
        /// </summary>
        public VBEntity this[string entityName]
        {
            get
            {
                foreach (VBEntity member in this.Members)
                {
                    if (member.Name.Equals(entityName))
                        return member;
                }
                return null;
            }
        }

        public VBCompositeEntity(string name, VBEntityKind kind, bool isFromLibrary)
            : base(name, kind, isFromLibrary)
        {
            this.members = new ArrayList();
        }

        /// <summary>
        /// The duplicate check compares only against the first member the indexer finds with that
        /// name. A NotSupportedException from the list is swallowed and reported as false. Owner is
        /// set only after the member is stored.
        /// </summary>
        public bool AddMember(VBEntity member)
        {
            try
            {
                VBEntity similar = this[member.Name];
                if (similar == null || similar.Kind != member.Kind)
                {    
   	                if (this.ValidateMember(member))
                    {
                        members.Add(member);
                        member.Owner = this;
                        return true;
                    }
                }
            }
            catch (NotSupportedException)
            {
            }

            return false;
        }
        public IEnumerator GetEnumerator()
        {
            return this.members.GetEnumerator();
        }
        /// <summary>
        /// Resumes from wherever the given enumerator currently stands and leaves it just past the
        /// match, so calling again with the same enumerator finds the next member with that name.
        /// </summary>
        public VBEntity FindEntity(string entityName, IEnumerator enumerator)
        {
            while (enumerator.MoveNext())
            {
                if (((VBEntity)enumerator.Current).Name.Equals(entityName))
                    return (VBEntity)enumerator.Current;
            }
            return null;
        }
        /// <summary>
        /// Unlike the indexer, requires both name and kind to match, so it can pick a same-named
        /// member of a specific kind.
        /// </summary>
        public VBEntity FindEntity(string entityName, VBEntityKind entityKind)
        {
            IEnumerator enumerator = this.GetEnumerator();
            while (enumerator.MoveNext())
            {
                VBEntity entity = (VBEntity)enumerator.Current;
                if (entity.Name.Equals(entityName) && entity.Kind == entityKind)
                    return entity;
            }
            return null;
        }

        /// <summary>
        /// After the base checks, walks up the target's owner chain and rejects it if this entity
        /// is an ancestor, e.g. project P cannot reference P.M.x.
        /// </summary>
        protected override bool ValidateReference(VBEntity reference)
        {
            if (base.ValidateReference(reference))
            {
                VBEntity owner = reference.Owner;
                while (owner != null && !this.Equals(owner))
                    owner = owner.Owner;
                return owner == null;
            }
            else
                return false;
        }

		/// <summary>
		/// Decides which entities AddMember will store; each concrete entity kind supplies its own
		/// containment rule.
		/// </summary>
		public abstract bool ValidateMember(VBEntity member);
	}
}

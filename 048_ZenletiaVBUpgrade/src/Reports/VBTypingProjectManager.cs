/*
 * Builds a project model from typing results and writes it out as XML. AddTypeableEntity creates
 * the entity through the inherited AddEntity, then parses the declared and suggested types and
 * unifies them into the final type. The nested report class adds type attributes and Declared,
 * Detected and Suggested child elements before the inherited entity content. Entities must be
 * added before SetModuleKind or WriteXML can see them.
 */
using System;
using System.Xml;
using Zenletia.VBUpgrade.Entities;
using Zenletia.VBUpgrade.Typing.Parsing;

namespace Zenletia.VBUpgrade.Reports
{
    public class VBTypingProjectManager : VBProjectManager
    {

        public VBTypingProjectManager(string projectName, string projectVersion)
            : base(projectName, projectVersion)
        { }

        /// <summary>
        /// Returns a new manager on every call; nothing is cached or shared.
        /// </summary>
        public static VBTypingProjectManager GetInstance(string projectName, string projectVersion)
        {
            return new VBTypingProjectManager(projectName, projectVersion);
        }

        /// <summary>
        /// Non-typeable entities are still added but get no type data. If a parse throws
        /// VBInvalidTypeException, the remaining steps are skipped: when the declared type parses
        /// but the suggested one fails, DeclaredType and DetectedType are set while SuggestedType
        /// and FinalType keep their earlier values.
        /// </summary>
        public void AddTypeableEntity(string entityName, string entityKind, string declaredType, string detectedType, string suggestedType)
        {
            VBEntity entity = AddEntity(Project, entityName, entityKind, false);
            if (entity is IVBTypeableEntity)
            {
               	IVBTypeableEntity tEntity = (IVBTypeableEntity)entity;
				          try {
				            tEntity.Type.DeclaredType = VBTypeParser.ParseType(declaredType);
				            tEntity.Type.DetectedType = detectedType;
				            tEntity.Type.SuggestedType = VBTypeParser.ParseType(suggestedType);
				            tEntity.Type.FinalType = tEntity.Type.DeclaredType.Unify(tEntity.Type.SuggestedType);
				          } catch(VBInvalidTypeException) {
				          }
            }
        }
        
        /// <summary>
        /// Looks up the first member with that name and does nothing if none exists; the cast
        /// throws if that member is not a VBModule.
        /// </summary>
        public void SetModuleKind(string moduleName, string moduleKind)
        {
			VBModule module = (VBModule)Project[moduleName];
			if(module!=null)
			{
				module.ModuleKind=GetVBModuleKind(moduleKind);
			}
        }
        
        #region XML Implementation

        public override void WriteXML(string filename)
        {
            new VBTypingXMLReport(Project, filename).WriteXML();
        }

        protected class VBTypingXMLReport : VBProjectManager.VBProjectXMLReport
        {
            public VBTypingXMLReport(VBProject project, string filename) : base(project, filename) { }

            protected override void WriteEntityContents(XmlTextWriter writer, VBEntity entity)
            {
                // Attributes are written before any child element, because an XmlTextWriter
                // accepts attributes only before the element's content starts.
                if(entity is IVBTypeableEntity)
                {
					VBTypeDescriptor type=((IVBTypeableEntity)entity).Type;
					writer.WriteAttributeString("type", type.FinalType!=null? type.FinalType.ToString() : "");
					// Prints True only when a suggested type exists and equals the unified final
					// type; a missing suggestion or a unification that changed it gives False.
					writer.WriteAttributeString("consistent", (type.SuggestedType!=null && type.SuggestedType.Equals(type.FinalType)).ToString());
					writer.WriteStartElement("Declared");
					writer.WriteAttributeString("type", type.DeclaredType!=null? type.DeclaredType.ToString() : "");
					writer.WriteEndElement();
					writer.WriteStartElement("Detected");
					writer.WriteAttributeString("type", type.DetectedType!=null? type.DetectedType.ToString() : "");
					writer.WriteEndElement();
					writer.WriteStartElement("Suggested");
					writer.WriteAttributeString("type", type.SuggestedType!=null? type.SuggestedType.ToString() : "");
					writer.WriteEndElement();
                }
                // The inherited content comes last, after the child elements, so it cannot add
                // attributes to this element.
                base.WriteEntityContents(writer, entity);
            }
        }

        #endregion

    }
}

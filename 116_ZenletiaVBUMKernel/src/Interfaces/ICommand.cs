/*
 * Abstract base for operations applied to a VBSolution. Each command holds an ActionType, a target
 * string and free-form info, all serialized as XML attributes. Subclasses implement Execute and
 * UnExecute, which each return a success flag. Undo maps an action to its inverse.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.Interfaces
{
    public abstract class ICommand
    {
        #region Properties
        [XmlAttribute]
        public String Info
        {
            get { return info; }
            set { info = value; }
        }
        [XmlAttribute]
        public ActionType Action
        {
            get { return action; }
            set { action = value; }
        }
        [XmlAttribute]
        public string Target
        {
            get { return target; }
            set { target = value; }
        }
        #endregion
        #region Fields
        private ActionType action;
        /// <summary>
        /// target and info start as empty strings, so a command made with the parameterless
        /// constructor never has null text here unless null is assigned later.
        /// </summary>
        private string target = "";
        private string info = "";
        #endregion

        public ICommand(ActionType action, string target)
        {
            this.Action = action;
            this.Target = target;
        }
        public ICommand() { }

        public abstract bool Execute(VBSolution solution);
        public abstract bool UnExecute(VBSolution solution);

        /// <summary>
        /// Maps the action passed in, not this instance's Action. The project and reference
        /// add/remove pairs map both ways. setBinaryName, setRefGuid, ignoreWarning,
        /// setResRefAsInternal and locateResolvedReference map one way, to their clear, notice or
        /// unset partner. Those partners and any other value give none. Examples:
        /// Undo(ActionType.AddProject) gives removeProject, because the alias shares addProject's
        /// value; Undo(clearRefGuid) gives none.
        /// </summary>
        public ActionType Undo(ActionType action)
        {
            switch (action)
            {
                case ActionType.setBinaryName:
                    return ActionType.clearBinaryName;
                case ActionType.setRefGuid:
                    return ActionType.clearRefGuid;
                case ActionType.ignoreWarning:
                    return ActionType.noticeWarning;
                case ActionType.addReferenceToProject:
                    return ActionType.removeReferenceFromProject;
                case ActionType.removeReferenceFromProject:
                    return ActionType.addReferenceToProject;
                case ActionType.addReferenceToSolution:
                    return ActionType.removeReferenceFromSolution;
                case ActionType.removeReferenceFromSolution:
                    return ActionType.addReferenceToSolution;
                case ActionType.addDynamicRefToResRef:
                    return ActionType.removeDynamicRefFromResRef;
                case ActionType.removeDynamicRefFromResRef:
                    return ActionType.addDynamicRefToResRef;
                case ActionType.setResRefAsInternal:
                    return ActionType.unSetResRefAsInternal;
                case ActionType.removeProject:
                    return ActionType.addProject;
                case ActionType.addProject:
                    return ActionType.removeProject;
                case ActionType.locateResolvedReference:
                    return ActionType.unLocateResolvedReference;
                default:
                    return ActionType.none;
            }
        }
    }
}

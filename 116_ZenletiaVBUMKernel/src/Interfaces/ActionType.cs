/*
 * Lists the actions a command can carry, numbered from 0 in declaration order up to none.
 * ICommand.Undo maps many of these actions to their opposite, and returns none when it has no
 * inverse to give. Members after none are aliases that reuse an earlier value, so for example
 * AddProject and addProject are the same value.
 */
namespace Zenletia.VBUMKernel.Interfaces
{
    public enum ActionType
    {
        /// <summary>
        /// ignoreWarning is 0, so an ICommand built with the parameterless constructor holds this
        /// action until Action is set.
        /// </summary>
        ignoreWarning,
        noticeWarning,
        setBinaryName,
        clearBinaryName,
        setRefGuid,
        clearRefGuid,
        addReferenceToProject,
        removeReferenceFromProject,
        addDynamicRefToResRef,
        removeDynamicRefFromResRef,
        addReferenceToSolution,
        removeReferenceFromSolution,
        setResRefAsInternal,
        unSetResRefAsInternal,
        removeProject,
        addProject,
        locateResolvedReference,
        unLocateResolvedReference,
        none,
        // Names the shell uses; ermbr and aoerur are taken from the arguments at their call site.
        [System.Xml.Serialization.XmlIgnore] AddProject = addProject,
        [System.Xml.Serialization.XmlIgnore] RemoveProject = removeProject,
        [System.Xml.Serialization.XmlIgnore] AddReference = addReferenceToProject,
        [System.Xml.Serialization.XmlIgnore] RemoveReference = removeReferenceFromProject,
        [System.Xml.Serialization.XmlIgnore] AddDynamicReference = addDynamicRefToResRef,
        [System.Xml.Serialization.XmlIgnore] OverrideCommandBinary = setBinaryName,
        [System.Xml.Serialization.XmlIgnore] OverrideReferenceGuid = setRefGuid,
        [System.Xml.Serialization.XmlIgnore] ReferenceMakeInternal = setResRefAsInternal,
        [System.Xml.Serialization.XmlIgnore] ermbr = removeReferenceFromSolution,
        [System.Xml.Serialization.XmlIgnore] aoerur = addReferenceToSolution,
    }
}

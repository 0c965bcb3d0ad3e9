namespace Zenletia.VBUMKernel.Interfaces
{
    /// <summary>
    /// Members are declared as action and inverse pairs. ICommand.Undo relies on this pairing.
    /// </summary>
    public enum ActionType
    {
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
        none
    }
}

/*
 * Names the operations ReportToAssessmentModel accepts, each paired with an untyped data object.
 * Members are numbered 0 to 21 in declared order, so inserting one mid-list shifts every later
 * value.
 */
namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector
{
    public enum AssessmentModelOperationType
    {
        AddFile,
        AddProject,
        AddInventory,
        AddInventoryEntry,
        AddNotification,
        AddNotificationWithArgs,
        AddLibraryElement,
        AddCustomDataset,
        AddParseErrorEntry,
        AddConversionRateEntry,
        AddElement,
        AddElementProperty,
        AddRelationship,
        AddRelationshipProperty,
        AddWordCounts,
        AddLineCounts,
        AddFileInProjectEntry,
        AddExternalLibrary,
        AddExternalLibraryReferences,
        AddCustomProperty,
        AddFingerprint,
		AddProjectReference
    }
}

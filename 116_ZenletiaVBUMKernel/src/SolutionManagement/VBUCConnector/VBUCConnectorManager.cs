/*
 * Shared facade that forwards logging, progress and assessment data to the IVBUCConnector held in
 * its public VBUCConnector field. Every reporting method has the same shape. With no connector it
 * returns false and drops the data. Otherwise it packs its arguments into one record, tags the
 * record with an operation type and returns the connector's result. The Obtains* helpers turn
 * project and file facts into the status strings those records carry. VBUCConnector must be set on
 * the shared instance before reporting, or every call does nothing.
 */
using System;
using System.Collections.Generic;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces;
using Zenletia.VBUMKernel.Types;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.AssessmentEntities;
using System.Reflection;
using Zenletia.VBUMKernel.Enums;

namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector
{
    public class VBUCConnectorManager
    {
        /// <summary>
        /// Creates the shared instance on first call and returns that same object afterwards, so a
        /// connector set on it is seen by every caller.
        /// </summary>
        public static VBUCConnectorManager getInstance()
        {
            if (Instance == null)
            {
                Instance = new VBUCConnectorManager();
            }

            return Instance;
        }

        public const string InProgressStatusName = "InProgress";
        public const string ProgressCompletedStatusName = "Completed";
        public const string LibraryKindDll = "Dll";

        /// <summary>
        /// Null disables reporting. Each method tests this field on every call, so assigning or
        /// clearing it takes effect from the next report.
        /// </summary>
        public IVBUCConnector VBUCConnector;

        private static VBUCConnectorManager Instance;

        /// <summary>
        /// Members reach the connector as their names through ToString, so renaming one changes the
        /// text sent, while reordering does not.
        /// </summary>
        public enum InventoryName
        {
            LinesByVb6Project,
            LinesByAspProject,
            LinesByVb6File,
            LinesByAspFile,
            DesignControlsSummary,
            DesignControlsDetail,
            DuplicatedFiles,
            ApiSignatureSummary,
            ApiSignatureDetail,
            UnresolvedReferences,
            DependencyReport,
            EstimatedLinesOfCodeSummary,
            EstimatedLinesOfCodeSummaryByFileType,
            SupportedEloc,
            UnsupportedEloc
        }

        /// <summary>
        /// Folds each level and its GUI_ twin into one logger operation and logs any other level as
        /// info. The result of GenerateLogReport is dropped, so callers cannot tell whether the
        /// message reached a connector.
        /// </summary>
        public void ConvertLogForGILogger(VBUCLoggingLevel level, string data)
        {
            switch (level)
            {
                case VBUCLoggingLevel.DEBUG:
                case VBUCLoggingLevel.GUI_DEBUG:
                    this.GenerateLogReport(LoggerOperationType.LogDebug, data);
                    break;
                case VBUCLoggingLevel.ERROR:
                case VBUCLoggingLevel.GUI_ERROR:
                    this.GenerateLogReport(LoggerOperationType.LogError, data);
                    break;
                case VBUCLoggingLevel.INFO:
                case VBUCLoggingLevel.GUI_INFO:
                    this.GenerateLogReport(LoggerOperationType.LogInfo, data);
                    break;
                case VBUCLoggingLevel.WARNING:
                case VBUCLoggingLevel.GUI_WARNING:
                    this.GenerateLogReport(LoggerOperationType.LogWarning, data);
                    break;
                default:
                    this.GenerateLogReport(LoggerOperationType.LogInfo, data);
                    break;
            }
        }

        /// <summary>
        /// Returns the connector's own answer, or false when none is set; details stays null unless
        /// given.
        /// </summary>
        public bool GenerateLogReport(LoggerOperationType type, object data, string details = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToLogger(type, data, details);
            }

            return false;
        }

        /// <summary>
        /// percentage is passed on as given, with no range check or clamping.
        /// </summary>
        public bool GenerateUpdateState(float percentage, string currentAction, string progressStatus)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToProgressDescriptor(ProgressDescriptorOperationType.UpdateState, percentage, currentAction, progressStatus);
            }
            return false;
        }

        /// <summary>
        /// supportedStatus and processed default to DoesNotApply, the text
        /// ObtainsProjectSupportedStatus returns when neither count has files. bytes is an int, so
        /// sizes above int.MaxValue cannot be passed.
        /// </summary>
        public bool AddFile(
            string filePath,
            string technology,
            string fileKind,
            string binaryKind,
            int bytes,
            string supportedStatus = "DoesNotApply",
            string processed = "DoesNotApply")
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddFile, new FileData
                {
                    filePath = filePath,
                    technology = technology,
                    fileKind = fileKind,
                    binaryKind = binaryKind,
                    bytes = bytes,
                    supportedStatus = supportedStatus,
                    processed = processed
                });
            }
            return false;
        }

        /// <summary>
        /// Sends the arguments unchanged as one ProjectData. The Obtains* helpers below give
        /// strings such as Executable, PartialSupport and Success for the kind, supported and
        /// processed fields.
        /// </summary>
        public bool AddProject(
            string path,
            string name,
            string projectKind,
            string supported,
            string processed)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddProject, new ProjectData
                {
                    path = path,
                    name = name,
                    projectKind = projectKind,
                    supported = supported,
                    processed = processed
                });
            }
            return false;
        }

        /// <summary>
        /// Sends the enum name as text: InventoryName.DuplicatedFiles becomes DuplicatedFiles.
        /// Called with no extra names, params passes an empty array, not null.
        /// </summary>
        public bool AddInventory(InventoryName inventoryName, params string[] additionalFieldsNames)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddInventory, new Inventory
                {
                    inventoryName = inventoryName.ToString(),
                    additionalFieldsNames = additionalFieldsNames
                });
            }
            return false;
        }

        /// <summary>
        /// Names its inventory with the same ToString text AddInventory sends, so passing the same
        /// enum member keeps entry and header matched; count and values are passed on unchecked.
        /// </summary>
        public bool AddInventoryEntry(
            InventoryName inventoryName,
            string element,
            string projectId,
            string fileId,
            int count,
            params string[] additionalFieldsValues)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddInventoryEntry, new InventoryEntry
                {
                    inventoryName = inventoryName.ToString(),
                    element = element,
                    projectId = projectId,
                    fileId = fileId,
                    count = count,
                    additionalFieldsValues = additionalFieldsValues
                });
            }
            return false;
        }

        /// <summary>
        /// Sends AddNotificationWithArgs, while the overload below sends AddNotification; the
        /// position arguments stay null when not given.
        /// </summary>
        public bool AddNotification(
            string code,
            string[] args,
            string projectId = null,
            string fileId = null,
            int? line = null,
            int? column = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(
                    AssessmentModelOperationType.AddNotificationWithArgs,
                    new NotificationWithArgs
                    {
                        code = code,
                        args = args,
                        projectId = projectId,
                        fileId = fileId,
                        line = line,
                        column = column
                    });
            }
            return false;
        }

        /// <summary>
        /// A call with only a code binds here, because args has no default in the overload above.
        /// AddNotification(code, p) with p a string also binds here, with p as projectId, because a
        /// string does not convert to string[].
        /// </summary>
        public bool AddNotification(
            string code,
            string projectId = null,
            string fileId = null,
            int? line = null,
            int? column = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(
                    AssessmentModelOperationType.AddNotification,
                    new Notification
                    {
                        code = code,
                        projectId = projectId,
                        fileId = fileId,
                        line = line,
                        column = column
                    });
            }
            return false;
        }

        /// <summary>
        /// Six arguments are required; signatureAttribute, referenceTypeId and domain stay null
        /// unless given, and all nine go into one LibraryElement.
        /// </summary>
        public bool AddLibraryElement(
            string libraryId,
            string declaringTypeId,
            string elementSignature,
            string entityKind,
            string supportByThen,
            int count,
            string signatureAttribute = null,
            string referenceTypeId = null,
            string domain = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddLibraryElement, new LibraryElement
                {
                    libraryId = libraryId,
                    declaringTypeId = declaringTypeId,
                    elementSignature = elementSignature,
                    entityKind = entityKind,
                    supportByThen = supportByThen,
                    count = count,
                    signatureAttribute = signatureAttribute,
                    referenceTypeId = referenceTypeId,
                    domain = domain
                });
            }
            return false;
        }

        /// <summary>
        /// Only the name and path text are sent; this method does not open or check sourceFile.
        /// </summary>
        public bool AddCustomDataset(
            string name,
            string sourceFile)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddCustomDataset, new CustomDataset
                {
                    name = name,
                    sourceFile = sourceFile
                });
            }
            return false;
        }

        /// <summary>
        /// Sends the error position as line, column and charCount, unchanged; nodeType stays null
        /// unless given.
        /// </summary>
        public bool AddParseErrorEntry(string errorMessage, string file, int line, int column, int charCount, string nodeType = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddParseErrorEntry, new ParseErrorEntry
                {
                    errorMessage = errorMessage,
                    file = file,
                    line = line, 
                    column = column,
                    charCount = charCount,
                    nodeType = nodeType
                });
            }
            return false;
        }

        /// <summary>
        /// With only the first three arguments, occurrences is 1 and both accumulated fields are
        /// null, so the connector receives null rather than 0 for accumulatedCharCount.
        /// </summary>
        public bool AddConversionRateEntry(string nodeType, string conversionResult, int charCount, int occurrences = 1, string accumulatedResult = null, int? accumulatedCharCount = null)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddConversionRateEntry, new ConversionRateEntry
                {
                    nodeType = nodeType,
                    conversionResult = conversionResult,
                    charCount = charCount,
                    occurrences = occurrences,
                    accumulatedResult = accumulatedResult,
                    accumulatedCharCount = accumulatedCharCount
                });
            }
            return false;
        }

        /// <summary>
        /// Properties given here travel inside the same Element record; with none, params yields an
        /// empty array.
        /// </summary>
        public bool AddElement(string id, string kind, string fileId, string projectId, params KeyValuePair<string, string>[] elementProperties)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddElement, new Element
                {
                    id = id,
                    kind = kind,
                    fileId = fileId,
                    projectId = projectId,
                    elementProperties = elementProperties
                });
            }
            return false;
        }

        /// <summary>
        /// Sends one more property for an element already named by id, separate from those passed
        /// to AddElement.
        /// </summary>
        public bool AddElementProperty(string elementId, string name, string value)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddElementProperty, new ElementProperty
                {
                    elementId = elementId,
                    name = name,
                    value = value
                });
            }
            return false;
        }

        /// <summary>
        /// Endpoints are element ids as strings. This returns only a bool, not an id for the new
        /// relationship, while AddRelationshipProperty takes an int relationship id.
        /// </summary>
        public bool AddRelationship(string elementId1, string elementId2, string relKind, params KeyValuePair<string, string>[] relationshipProperties)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddRelationship, new Relationship
                {
                    elementId1 = elementId1,
                    elementId2 = elementId2,
                    relKind = relKind,
                    relationshipProperties = relationshipProperties
                });
            }
            return false;
        }

        public bool AddRelationshipProperty(int relationshipId, string name, string value)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddRelationshipProperty, new RelationShipProperty
                {
                    relationshipId = relationshipId,
                    name = name,
                    value = value
                });
            }
            return false;
        }

        /// <summary>
        /// One record per call: a keyword's count in one file, passed on unchanged.
        /// </summary>
        public bool AddWordCounts(string fileId, string keyword, int count)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddWordCounts, new WordCount
                {
                    fileId = fileId,
                    keyword = keyword,
                    count = count
                });
            }
            return false;
        }

        /// <summary>
        /// Same shape as AddWordCounts, keyed by a line kind instead of a keyword.
        /// </summary>
        public bool AddLineCounts(string fileId, string lineKind, int count)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddLineCounts, new LineCount
                {
                    fileId = fileId,
                    lineKind = lineKind,
                    count = count
                });
            }
            return false;
        }

        /// <summary>
        /// Ties a file id to a project id as plain strings; nothing here checks that AddFile or
        /// AddProject reported those ids first.
        /// </summary>
        public bool AddFileInProjectEntry(string fileId, string projectId)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddFileInProjectEntry, new FileInProjectEntry
                {
                    fileId = fileId,
                    projectId = projectId
                });
            }
            return false;
        }

        /// <summary>
        /// The five strings go into one ExternalLibrary record unchanged.
        /// </summary>
        public bool AddExternalLibrary(string libraryId, string version, string friendlyName, string binaryName, string kind)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddExternalLibrary, new ExternalLibrary
                {
                    libraryId = libraryId,
                    version = version,
                    friendlyName = friendlyName,
                    binaryName = binaryName,
                    kind = kind
                });
            }
            return false;
        }

        /// <summary>
        /// Links a project to an external library by their ids only.
        /// </summary>
        public bool AddExternalLibraryReferences(string projectId, string externalLibraryId)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddExternalLibraryReferences, new ExternalLibraryReference
                {
                    projectId = projectId,
                    externalLibraryId = externalLibraryId
                });
            }
            return false;
        }

        /// <summary>
        /// Sends a single name/value pair that carries no file or project id.
        /// </summary>
        public bool AddCustomProperty(string name, string value)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddCustomProperty, new CustomProperty
                {
                    name = name,
                    value = value
                });
            }
            return false;
        }

        /// <summary>
        /// Records one project-to-project link by source and target ids.
        /// </summary>
        public bool AddProjectReference(string sourceId, string targetId)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddProjectReference, new ProjectReference
                {
                    sourceId = sourceId,
                    targetId = targetId
                });
            }
            return false;
        }

        /// <summary>
        /// Passes the fingerprint object as is, whereas the other Add methods wrap their arguments
        /// in a record.
        /// </summary>
        public bool AddFingerprint(object fingerprint)
        {
            if (this.VBUCConnector != null)
            {
                return this.VBUCConnector.ReportToAssessmentModel(AssessmentModelOperationType.AddFingerprint, fingerprint);
            }
            return false;
        }

        /// <summary>
        /// Decides by which counts have files: only supported gives Supported, both give
        /// PartialSupport, only unsupported gives NotSupported, and neither or null counts give
        /// DoesNotApply. For example, supported.FileCount 3 with unSupported.FileCount 2 gives
        /// PartialSupport.
        /// </summary>
        public string ObtainsProjectSupportedStatus(LOCCounts supported, LOCCounts unSupported)
        {
            if (supported != null && supported.FileCount > 0)
            {
                return unSupported != null && unSupported.FileCount > 0 ? "PartialSupport" : "Supported";
            }
            return ((unSupported != null && unSupported.FileCount > 0) ? "NotSupported" : "DoesNotApply");
        }

        /// <summary>
        /// Null, or exe in any casing such as EXE, gives Executable; any other text, including
        /// empty, gives Library. ToLower uses the current culture's casing rules.
        /// </summary>
        public string ObtainsProjectKind(string projectType)
        {
            return projectType == null || projectType.ToLower().Equals("exe") ? "Executable" : "Library";
        }
        
        /// <summary>
        /// Returns the fixed text Success and reads no state.
        /// </summary>
        public string ObtainsProjectProcessedStatus()
        {
            return "Success";
        }

        /// <summary>
        /// Removes spaces before matching, so User Control matches UserControl. Matching is
        /// case-sensitive, so class gives Other, and null gives Other.
        /// </summary>
        public string ObtainsFileKind(string fileKind)
        {
            if (fileKind == null)
            {
                return "Other";
            }
            switch (fileKind.Replace(" ", string.Empty))
            {
                case "Form":
                case "UserControl":
                case "Class":
                case "Module":
                case "ASPFile":
                case "Designer":
                case "WebClassDesigner.WebClass":
                case "DEDesignerData.Environment":
                case "CrystalReportsDesigner":
                case "UserConnection":
                case "AddInDesigner":
                case "DTCDesigner":
                case "DHTMLPage":
                case "MSDataReportLib.DataReport":
                case "Asp":
                    return "SourceCodeFile";
                case "ResourceFile":
                case "UserDocument":
                case "PropertyPageFile":
                case "PropertyPage":
                    return "ResourceFile";
                default:
                    return "Other";
            }
        }
    }
}

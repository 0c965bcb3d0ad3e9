/*
 * Plain data-holder classes with public auto-properties and no behaviour, used to carry assessment
 * records such as projects, files, inventories, notifications, library usage, parse errors,
 * conversion rates, elements and relationships. Records refer to each other through string id
 * properties (projectId, fileId, elementId and so on), not through object references. Two members
 * carry XML serialization attributes that change the shape of their XML.
 */
namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector {
	namespace AssessmentEntities {
		/// <summary>
		/// Support and processing states are kept as free strings, not as enums or booleans.
		/// </summary>
		public class ProjectData {
			public string path {get;set;}
			public string name {get;set;}
			public string projectKind {get;set;}
			public string supported {get;set;}
			public string processed {get;set;}
		}

		public class FileData {
			public string filePath {get;set;}
			public string technology {get;set;}
			public string fileKind {get;set;}
			public string binaryKind {get;set;}
			/// <summary>
			/// Size in bytes as an int, so values above int.MaxValue cannot be held.
			/// </summary>
			public int bytes {get;set;}
			public string supportedStatus {get;set;}
			public string processed {get;set;}
		}
		/// <summary>
		/// One directed link between two projects, given by their string ids.
		/// </summary>
		public class ProjectReference {
			public string sourceId {get;set;}
			public string targetId {get;set;}
		}
		public class Inventory {
			public string inventoryName {get;set;}
			/// <summary>
			/// Each array item is written as an element named "name" inside the array's element.
			/// </summary>
			[System.Xml.Serialization.XmlArrayItem("name")]
			public string[] additionalFieldsNames {get;set;}
		}
		public class InventoryEntry {
			/// <summary>
			/// Written as an XML attribute called "name" on the entry element rather than as a
			/// child element.
			/// </summary>
			[System.Xml.Serialization.XmlAttribute(AttributeName = "name")]
			public string inventoryName {get;set;}
			public string element {get;set;}
			public string projectId {get;set;}
			public string fileId {get;set;}
			public int count {get;set;}
			public string[] additionalFieldsValues {get;set;}
		}
		/// <summary>
		/// Same fields as Notification plus an args array.
		/// </summary>
		public class NotificationWithArgs {
			public string code {get;set;}
			public string[] args {get;set;}
			public string projectId {get;set;}
			public string fileId {get;set;}
			/// <summary>
			/// Nullable so that a notification can have no source position at all.
			/// </summary>
			public int? line {get;set;}
			public int? column {get;set;}
		}
		public class Notification {
			public string code {get;set;}
			public string projectId {get;set;}
			public string fileId {get;set;}
			public int? line {get;set;}
			public int? column {get;set;}
		}
		public class LibraryElement {
			public string libraryId {get;set;}
			public string declaringTypeId {get;set;}
			public string elementSignature {get;set;}
			public string entityKind {get;set;}
			public string supportByThen {get;set;}
			public int count {get;set;}
			public string  signatureAttribute {get;set;}
			public string referenceTypeId {get;set;}
			public string domain {get;set;}
		}
		public class CustomDataset	{
			public string name {get;set;}
			public string sourceFile  {get;set;}
		}
		public class ParseErrorEntry {
			public string errorMessage {get;set;}
			/// <summary>
			/// The @ prefix only escapes the identifier; the property's name is file.
			/// </summary>
			public string @file {get;set;}
			/// <summary>
			/// Unlike Notification, line and column are not nullable here, so an absent position
			/// reads as 0.
			/// </summary>
			public int line {get;set;}
			public int column {get;set;}
			public int charCount {get;set;}
			public string nodeType {get;set;}
		}
		public class ConversionRateEntry {
			public string nodeType {get;set;}
			public string conversionResult {get;set;}
			public int charCount {get;set;}
			public int occurrences {get;set;}
			public string accumulatedResult {get;set;}
			/// <summary>
			/// Nullable, so an entry can have no accumulated count, unlike charCount, which
			/// defaults to 0.
			/// </summary>
			public int? accumulatedCharCount {get;set;}
		}
		public class Element {
			public string id {get;set;}
			public string kind {get;set;}
			public string fileId {get;set;}
			public string projectId {get;set;}
			/// <summary>
			/// Properties held inline as key/value pairs; ElementProperty holds the same kind of
			/// data as flat rows keyed by elementId.
			/// </summary>
			public System.Collections.Generic.KeyValuePair<string, string>[] elementProperties {get;set;}
		}
		public class ElementProperty {
			public string elementId {get;set;}
			public string name {get;set;}
			public string value {get;set;}
		}
		public class Relationship {
			//TheID of element one.
			public string elementId1 {get;set;}	
			//The ID of element two.
			public string elementId2 {get;set;}
			public string relKind {get;set;}
			public System.Collections.Generic.KeyValuePair<string, string>[] relationshipProperties {get;set;}
		}
		public class RelationShipProperty {
			/// <summary>
			/// An int id, unlike the string ids used by every other entity shown here.
			/// </summary>
			public int relationshipId { get; set; }
			public string name { get; set; }
			public string value { get; set; }
		}
		public class WordCount {
			public string fileId {get;set;}
			public string keyword {get;set;}
			public int count {get;set;}
		}
		public class LineCount {
			public string fileId {get;set;}
			public string lineKind {get;set;}
			public int count {get;set;}
		}
		public class FileInProjectEntry {
			public string fileId {get;set;}
			public string projectId {get;set;}
		}
		public class ExternalLibrary {
			public string libraryId {get;set;}
			public string version {get;set;}
			public string friendlyName {get;set;}
			public string binaryName {get;set;}
			public string kind {get;set;}
		}
		public class ExternalLibraryReference {
			public string projectId {get;set;}
			public string externalLibraryId {get;set;}
		}
		public class CustomProperty	{
			public string name {get;set;}
			public string value {get;set;}
		}
	}
}

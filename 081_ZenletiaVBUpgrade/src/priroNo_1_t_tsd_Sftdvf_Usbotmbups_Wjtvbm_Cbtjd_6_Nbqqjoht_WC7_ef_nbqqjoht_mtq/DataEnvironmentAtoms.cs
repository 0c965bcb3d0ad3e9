/*
 * Holds one shared set of prebuilt atoms from the Kablok s-expression parser, plus sixty-eight
 * empty compound slots, all as public static fields of a single class. Each atom is created once,
 * from a literal, when the type's static fields are initialised. No initialiser reads another
 * field, so no value depends on declaration order. Most strings come in pairs: a bare member name
 * such as "CommandText", and a dotted name such as "DEDesignerObjects._DECommand.CommandText" that
 * puts an owner in front of it. Nothing in the class changes the fields after initialisation, but
 * none is readonly, so any code may reassign one and every later reader then sees the new object.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq {
	/// <summary>
	/// Runtime serialization covers only instance fields. Every field here is static, so a
	/// serialized instance carries none of the atoms or compound slots, and deserializing one
	/// neither restores nor resets them.
	/// </summary>
	[Serializable()] 
	public class DataEnvironmentAtoms	{

		/// <summary>
		/// Does nothing beyond the implicit base constructor call, and an instance holds no state.
		/// C# does not allow static fields to be read through an instance reference, so callers
		/// write DataEnvironmentAtoms.CommandKey whether or not an instance exists.
		/// </summary>
		public DataEnvironmentAtoms()
		{		
		}
		/// <summary>
		/// There is no static constructor, so these initialisers run top to bottom at some point
		/// before the first read of any static field of the class. If any atom constructor threw
		/// during that run, the type would be left unusable, and every later access would throw
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Command");

		/// <summary>
		/// The root segment here is DERuntimeObjects, unlike CommandsItemKey further down, whose
		/// text is "DEDesignerObjects.Commands.Item". The two differ only in their first segment,
		/// so they are not interchangeable even though both end in Commands.Item.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsItemTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DERuntimeObjects.Commands.Item");

		/// <summary>
		/// A singular bare name, separate from ConnectionsKey ("Connections"). Each of the singular
		/// forms Command, Connection and Recordset is declared just before its DERuntimeObjects
		/// item-type key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");

		/// <summary>
		/// Follows the same three-part shape as the other item-type keys: root, plural collection
		/// name, then Item. For example, "DERuntimeObjects." + "Connections" + ".Item" gives
		/// exactly this field's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsItemTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DERuntimeObjects.Connections.Item");

		/// <summary>
		/// Like every static field here, each read returns the same object reference for as long as
		/// the type stays loaded, unless some code assigns a new atom to the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");

		/// <summary>
		/// Completes the DERuntimeObjects trio. These three are the only dotted strings in the
		/// class whose root is not DEDesignerObjects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsItemTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DERuntimeObjects.Recordsets.Item");

		/// <summary>
		/// First of six DEDesigner keys: AboutBox, Init, Load, Commands, Connections and
		/// Recordsets. The _DataEnvironment and _HDataEnvironment groups below repeat the same six
		/// member names under their own owner segment, so each of these member names appears in
		/// three dotted forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerAboutBoxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.AboutBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerInitKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.Init");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerLoadKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.Load");

		/// <summary>
		/// The DEDesigner owner segment has no leading underscore, while _DataEnvironment,
		/// _HDataEnvironment, _DEConnection and _DECommand all start with one. The underscore is
		/// part of the literal, so "DEDesignerObjects.DataEnvironment.Commands" does not equal the
		/// text of DataEnvironmentCommandsKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerCommandsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.Commands");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerConnectionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.Connections");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEDesignerRecordsetsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.DEDesigner.Recordsets");

		/// <summary>
		/// Field names leave out both the root and the underscore of the owner.
		/// DataEnvironmentAboutBoxKey holds "DEDesignerObjects._DataEnvironment.AboutBox", so the
		/// field name alone does not show the exact text it carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentAboutBoxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.AboutBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentInitKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.Init");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentLoadKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.Load");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentCommandsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.Commands");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentConnectionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.Connections");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DataEnvironmentRecordsetsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DataEnvironment.Recordsets");

		/// <summary>
		/// From here to RecordsetsKey, each bare member name is declared directly before an
		/// _HDataEnvironment dotted name. The bare value equals the text after the last dot of the
		/// field that follows it; for example, "AboutBox" is the tail of
		/// "DEDesignerObjects._HDataEnvironment.AboutBox".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AboutBoxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentAboutBoxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.AboutBox");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  InitKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Init");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentInitKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.Init");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  LoadKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentLoadKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.Load");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commands");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentCommandsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.Commands");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentConnectionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.Connections");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordsets");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  HDataEnvironmentRecordsetsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._HDataEnvironment.Recordsets");

		/// <summary>
		/// Value, Prompt and Properties stand alone: no dotted key in this class ends in any of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ValueKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

		/// <summary>
		/// "Prompt" occurs inside RunPromptBehavior and DesignPromptBehavior, but it is not the
		/// whole last segment of either key. DesignPromptBehaviorKey is the bare field whose text
		/// matches the design-time one exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  PromptKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prompt");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  PropertiesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

		/// <summary>
		/// Starts the _DEConnection group of twenty-two dotted keys. RunPromptBehavior has no
		/// bare-name field of its own. Where a bare name does exist, it is usually declared
		/// directly before its dotted twin.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionRunPromptBehaviorKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.RunPromptBehavior");

		/// <summary>
		/// Run and Design names form parallel pairs: RunPassword/DesignPassword,
		/// RunUserName/DesignUserName, RunSaveAuthentication/DesignSaveAuthentication and
		/// RunPromptBehavior/DesignPromptBehavior. Each has its own _DEConnection dotted key, and
		/// every one except RunPromptBehavior also has a bare key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RunPasswordKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RunPassword");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionRunPasswordKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.RunPassword");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RunUserNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RunUserName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionRunUserNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.RunUserName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RunSaveAuthenticationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RunSaveAuthentication");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionRunSaveAuthenticationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.RunSaveAuthentication");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DisplayNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionDisplayNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.DisplayName");

		/// <summary>
		/// No bare key is declared beside this one. ConnectionStringKey, with text
		/// "ConnectionString", comes later, directly before DEConnectionConnectionSourceKey, whose
		/// text ends in ConnectionSource rather than ConnectionString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionConnectionStringKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.ConnectionString");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SourceOfDataKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceOfData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionSourceOfDataKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.SourceOfData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DesignSaveAuthenticationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesignSaveAuthentication");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionDesignSaveAuthenticationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.DesignSaveAuthentication");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DesignPromptBehaviorKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesignPromptBehavior");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionDesignPromptBehaviorKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.DesignPromptBehavior");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AttributesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionAttributesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.Attributes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DesignPasswordKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesignPassword");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionDesignPasswordKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.DesignPassword");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionStringKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

		/// <summary>
		/// No bare "ConnectionSource" key exists, so within _DEConnection this member, like
		/// RunPromptBehavior, has only a dotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionConnectionSourceKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.ConnectionSource");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DesignUserNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesignUserName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionDesignUserNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.DesignUserName");

		/// <summary>
		/// Its bare twin CursorLocationKey is declared later, in the _DECommand group. That one
		/// bare field matches the last segment of both the _DEConnection and the _DECommand
		/// CursorLocation keys, and CommandTimeoutKey and NameKey do the same for their members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionCursorLocationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.CursorLocation");

		/// <summary>
		/// ConnectionTimeout has a dotted key only for _DEConnection. CommandTimeout, declared just
		/// below, has one for both _DEConnection and _DECommand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionTimeoutKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionConnectionTimeoutKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.ConnectionTimeout");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionCommandTimeoutKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.CommandTimeout");

		/// <summary>
		/// Shares the last segment "Name" with DECommandNameKey. The two texts differ only in the
		/// owner segment, _DEConnection versus _DECommand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.Name");

		/// <summary>
		/// Begins five keys, Invoke, GetIDsOfNames, GetTypeInfo, GetTypeInfoCount and Release, that
		/// _DEConnection shares with _DECommand. Each of the three collections further down has
		/// those five plus AddRef, QueryInterface, _NewEnum, Item and Count, ten keys apiece.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionInvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionGetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionGetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionGetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DEConnectionReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DEConnection.Release");

		/// <summary>
		/// The field name omits the DE prefix that the value keeps: the text is
		/// "DERelationConditions". GroupingFieldsKey, AggregatesKey, FieldsKey and ParametersKey
		/// follow the same pattern, so their values start with DE even though their names do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RelationConditionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DERelationConditions");

		/// <summary>
		/// First of the thirty-six _DECommand dotted keys, the largest owner group here. Its text
		/// is the bare value with "DEDesignerObjects._DECommand." placed in front.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandRelationConditionsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DERelationConditions");

		/// <summary>
		/// GroupingName and Grouping have only dotted forms. The text ending in Grouping is a
		/// prefix of the one ending in GroupingName, so only a comparison of the full literal tells
		/// the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGroupingNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GroupingName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGroupingKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.Grouping");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GroupingFieldsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEGroupingFields");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGroupingFieldsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DEGroupingFields");

		/// <summary>
		/// EndQueryEdit is declared before BeginQueryEdit. If an initialiser were changed to read
		/// another static field declared below it, that field would still be null at that moment,
		/// because static initialisers run top to bottom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  EndQueryEditKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndQueryEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandEndQueryEditKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.EndQueryEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  BeginQueryEditKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginQueryEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandBeginQueryEditKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.BeginQueryEdit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AggregatesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEAggregates");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandAggregatesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DEAggregates");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ShapeTextKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandShapeTextKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.ShapeText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetReturningKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsetReturning");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandRecordsetReturningKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.RecordsetReturning");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GrandTotalNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrandTotalName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGrandTotalNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GrandTotalName");

		/// <summary>
		/// CommandParent and, further down, ParentCommandName are distinct members, each with its
		/// own bare and dotted keys. They use the same words in a different order, so one cannot
		/// stand in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandParentKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandParent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCommandParentKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CommandParent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DetailExpandedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DetailExpanded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandDetailExpandedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DetailExpanded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SummaryExpandedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryExpanded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandSummaryExpandedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.SummaryExpanded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SummaryCommandNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryCommandName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandSummaryCommandNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.SummaryCommandName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GroupCommandKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupCommand");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGroupCommandKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GroupCommand");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ParentCommandNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParentCommandName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandParentCommandNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.ParentCommandName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RelateToParentKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RelateToParent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandRelateToParentKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.RelateToParent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CursorLocationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCursorLocationKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CursorLocation");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandTimeoutKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCommandTimeoutKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CommandTimeout");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  FieldsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFields");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandFieldsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DEFields");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ParametersKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEParameters");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandParametersKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.DEParameters");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CallSyntaxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CallSyntax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCallSyntaxKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CallSyntax");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  PreparedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandPreparedKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.Prepared");

		/// <summary>
		/// CursorType has a dotted key only for _DECommand, whereas CursorLocation has dotted keys
		/// for both _DEConnection and _DECommand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CursorTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCursorTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CursorType");

		/// <summary>
		/// Worked pairing: "DEDesignerObjects._DECommand." (29 characters) followed by this field's
		/// "CommandText" (11) gives exactly the 40-character text of DECommandCommandTextKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandTextKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCommandTextKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CommandText");

		/// <summary>
		/// ConnectionName is a _DECommand member. Its text differs from DEConnectionNameKey's
		/// ("DEDesignerObjects._DEConnection.Name"), even though both field names contain
		/// Connection and Name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandConnectionNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.ConnectionName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  LockTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandLockTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.LockType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rs");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  MaxRecordsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandMaxRecordsKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.MaxRecords");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CacheSizeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCacheSizeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CacheSize");

		/// <summary>
		/// Built from the long literal 1L, so the IntegerAtom constructor receives a 64-bit value.
		/// The integer atoms are declared among the string keys but have no string twin.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom  IntegerOneAtom  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom  IntegerTwoAtom  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);

		/// <summary>
		/// The three strings starting with adCmd are separate atoms from the integer atoms; nothing
		/// in the class links any string to a number.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AdCmdTableKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdTable");

		/// <summary>
		/// The integer atoms cover 1, 2 and 4, each created once like the string atoms. No atom for
		/// 3 is declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom  IntegerFourAtom  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AdCmdStoredProcKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdStoredProc");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AdCmdTextKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdText");

		/// <summary>
		/// CommandTypeEnum, ADODB and CommandType are three separate bare atoms. No dotted form
		/// joins them, so a qualified text such as "ADODB.CommandTypeEnum" is not stored here and
		/// would have to be built from two of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandTypeEnumKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AdodbKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

		/// <summary>
		/// Holds the two-character text "m_". Joined in front of "CommandType", it would give
		/// "m_CommandType", 13 characters, a text no field here stores directly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  MemberPrefixKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m_");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandCommandTypeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.CommandType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  NameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandNameKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.Name");

		/// <summary>
		/// These five end the _DECommand group. Their bare counterparts, Invoke through Release,
		/// are declared later among the Connections keys, not here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandInvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandGetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DECommandReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects._DECommand.Release");

		/// <summary>
		/// Collection keys have no underscore in the owner segment: the segment is "Commands", and
		/// the underscore belongs instead to the member name, giving
		/// "DEDesignerObjects.Commands._NewEnum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsEnumKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands._NewEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsItemKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.Item");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsInvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsGetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsGetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsGetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.Release");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsAddRefKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.AddRef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CommandsQueryInterfaceKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Commands.QueryInterface");

		/// <summary>
		/// The Recordsets block repeats the Commands block member for member, in the same order,
		/// differing only in the collection segment. A member added to one block has no counterpart
		/// in the other unless it is added there too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsEnumKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets._NewEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsItemKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.Item");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsInvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsGetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsGetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsGetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.Release");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsAddRefKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.AddRef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecordsetsQueryInterfaceKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Recordsets.QueryInterface");

		/// <summary>
		/// From here on, the Connections block puts each bare member name directly before its
		/// dotted Connections form. EnumKey's text keeps the underscore, "_NewEnum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  EnumKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_NewEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsEnumKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections._NewEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ItemKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsItemKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.Item");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.Count");

		/// <summary>
		/// Invoke through QueryInterface are the final segments of keys in all three collections.
		/// For the first five, they also end the _DEConnection and _DECommand keys, so one bare
		/// atom matches the tail of up to five dotted keys; Invoke matches five, AddRef three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  InvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsInvokeKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.Invoke");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsGetIDsOfNamesKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.GetIDsOfNames");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsGetTypeInfoKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.GetTypeInfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  GetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsGetTypeInfoCountKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.GetTypeInfoCount");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Release");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsReleaseKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.Release");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AddRefKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsAddRefKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.AddRef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  QueryInterfaceKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryInterface");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ConnectionsQueryInterfaceKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEDesignerObjects.Connections.QueryInterface");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  EmptyKey  = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		/// <summary>
		/// Unlike the atom fields, the compound slots start as null. Reading one before any code
		/// assigns it yields null, and calling a member on that value throws
		/// NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound01  = null;

		/// <summary>
		/// Each slot is an independent public static field. Assigning ReservedCompound02 leaves
		/// every other slot unchanged, and the stored value stays, shared by all readers of the
		/// type, until it is overwritten.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound02  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound03  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound04  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound05  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound06  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound07  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound08  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound09  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound10  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound11  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound12  = null;

		/// <summary>
		/// The explicit null initialisers match the default that a static reference field gets
		/// anyway, so each slot's starting value would be the same without them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound13  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound14  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound15  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound16  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound17  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound18  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound19  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound20  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound21  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound22  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound23  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound24  = null;

		/// <summary>
		/// Numbering is zero-padded to two digits, so listing the names alphabetically also puts
		/// them in numeric order from 01 to 68. A slot numbered 100 or higher would not sort after
		/// 99 that way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound25  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound26  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound27  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound28  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound29  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound30  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound31  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound32  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound33  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound34  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound35  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound36  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound37  = null;

		/// <summary>
		/// This class does not synchronise assignments to the slots across threads. A reader sees
		/// either the old or the new reference, never a torn one, because reference writes are
		/// atomic in .NET.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound38  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound39  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound40  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound41  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound42  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound43  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound44  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound45  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound46  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound47  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound48  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound49  = null;

		/// <summary>
		/// The slot type is Compound from the parser's compounds namespace, whereas the keys above
		/// use types from its atoms namespace. A slot accepts a Compound or any subclass of it, and
		/// accepts an atom only if that atom's type derives from Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound50  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound51  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound52  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound53  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound54  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound55  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound56  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound57  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound58  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound59  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound60  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound61  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound62  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound63  = null;

		/// <summary>
		/// Being static, a slot keeps whatever it was last given for as long as the type stays
		/// loaded. Creating or discarding DataEnvironmentAtoms instances never clears it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound64  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound65  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound66  = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound67  = null;

		/// <summary>
		/// Last of the slots ReservedCompound01 through ReservedCompound68. The class offers no
		/// indexer or array over them, so each slot is reached only by its own field name, and
		/// adding a slot means declaring another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  ReservedCompound68  = null;
	}
}

using System.Reflection;

// The version that MapManager and ExtensibilityRulesLoader compare (Major.Minor) with every map and
// rules package; ASPMappings (010) carries 11.0.3.0.
[assembly: AssemblyVersion("11.0.3.0")]

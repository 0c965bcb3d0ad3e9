using System.Reflection;

[assembly: AssemblyVersion("10.1.0.5")]

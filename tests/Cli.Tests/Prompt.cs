using System;
using System.IO;
using System.Reflection;
using Zenletia.VBUpgrade;

namespace Cli.Tests
{
    /// <summary>
    /// The command line's PromptClass (internal to vbucCmd), driven through its own methods in the order
    /// ProcessPrompt calls them after the licence check, with the console captured.
    /// </summary>
    sealed class Prompt
    {
        static readonly Type type = Assembly.Load("vbucCmd").GetType("Zenletia.VBUMCommandLine.PromptClass", true);
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly object Instance = Activator.CreateInstance(type);
        public readonly StringWriter Output = new StringWriter();

        public object Call(string method, params object[] args)
        {
            return Capture(() => type.GetMethod(method, Flags).Invoke(Instance, args));
        }

        public T Capture<T>(Func<T> code)
        {
            TextWriter old = Console.Out;
            Console.SetOut(Output);
            try { return code(); }
            finally { Console.SetOut(old); }
        }

        public T Field<T>(string name) { return (T)type.GetField(name, Flags).GetValue(Instance); }

        /// <summary>ProcessPrompt's steps after ValidateLicenseInfo: the Standard option, then the command line.</summary>
        public bool Parse(params string[] args)
        {
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            return (bool)Call("ParseCommandLine", new object[] { args });
        }

        /// <summary>ParseCommandLine, then CreateOrLoadSolution(Path.GetFullPath(args[0])).</summary>
        public bool ParseAndCreate(params string[] args)
        {
            return Parse(args) && (bool)Call("CreateOrLoadSolution", Path.GetFullPath(args[0]));
        }

        /// <summary>
        /// A folder with two small VB6 projects: P1 (an exe with a module, referencing P2) and P2 (a dll with a
        /// class), both sharing Common.bas.
        /// </summary>
        public static string TwoProjects()
        {
            string src = Path.Combine(Path.GetTempPath(), "clitests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(src, "P1"));
            Directory.CreateDirectory(Path.Combine(src, "P2"));
            File.WriteAllText(Path.Combine(src, "P1", "P1.vbp"), "Type=Exe\r\nReference=*\\A..\\P2\\P2.vbp\r\nModule=Module1; Module1.bas\r\nModule=Common; ..\\Common.bas\r\nName=\"P1\"\r\nExeName32=\"P1.exe\"\r\n");
            File.WriteAllText(Path.Combine(src, "P1", "Module1.bas"), "Attribute VB_Name = \"Module1\"\r\nPublic Sub Main()\r\n    MsgBox \"one\"\r\nEnd Sub\r\n");
            File.WriteAllText(Path.Combine(src, "P2", "P2.vbp"), "Type=OleDll\r\nClass=Class1; Class1.cls\r\nModule=Common; ..\\Common.bas\r\nName=\"P2\"\r\nExeName32=\"P2.dll\"\r\n");
            File.WriteAllText(Path.Combine(src, "P2", "Class1.cls"), "VERSION 1.0 CLASS\r\nAttribute VB_Name = \"Class1\"\r\nPublic Function Two() As Integer\r\n    Two = 2\r\nEnd Function\r\n");
            File.WriteAllText(Path.Combine(src, "Common.bas"), "Attribute VB_Name = \"Common\"\r\n");
            return src;
        }
    }
}

using System;
using System.IO;

namespace Kernel.Tests
{
    /// <summary>
    /// A folder of two small VB6 projects: ProjA (a form, a module and a class; references ProjB and
    /// an OLE Automation type library) and ProjB (a class, and a module whose file is missing).
    /// </summary>
    public sealed class VB6Folder : IDisposable
    {
        /// <summary>
        /// Always ends with a directory separator, so a relative path can be appended to it by
        /// plain concatenation as well as by Path.Combine.
        /// </summary>
        public readonly string Root;

        public VB6Folder()
        {
            // A fresh GUID per instance gives each test its own folder, so tests running in
            // parallel never share or delete each other's files.
            Root = Path.Combine(Path.GetTempPath(), "kernel-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Write(@"ProjA/ProjA.vbp",
                "Type=Exe",
                @"Reference=*\G{00020430-0000-0000-C000-000000000046}#2.0#0#C:\Windows\System32\stdole2.tlb#OLE Automation",
                @"Reference=*\A..\ProjB\ProjB.vbp",
                "Form=Form1.frm",
                "Module=Module1; Module1.bas",
                "Class=Class1; Class1.cls",
                "HelpFile=\"\"",
                "Name=\"ProjA\"",
                "ExeName32=\"ProjA.exe\"");
            Write("ProjA/Form1.frm",
                "VERSION 5.00",
                "Begin VB.Form Form1",
                "   Caption         =   \"Form1\"",
                "   Begin VB.CommandButton Command1",
                "      Caption         =   \"Help\"",
                "   End",
                "End",
                "Attribute VB_Name = \"Form1\"",
                "Private Sub Command1_Click()",
                "    App.HelpFile = \"\"",
                "End Sub");
            Write("ProjA/Module1.bas",
                "Attribute VB_Name = \"Module1\"",
                "' Creates the worker",
                "",
                "Public Sub Main()",
                "    Dim o As Object",
                "    Set o = CreateObject(\"Some.Class\")",
                "End Sub");
            Write("ProjA/Class1.cls",
                "VERSION 1.0 CLASS",
                "BEGIN",
                "  MultiUse = -1  'True",
                "END",
                "Attribute VB_Name = \"Class1\"",
                "Public Function Twice(ByVal n As Long) As Long",
                "    Twice = n * 2",
                "End Function");
            // Missing.bas is listed here but never written, so ProjB always refers to a module
            // file that does not exist.
            Write(@"ProjB/ProjB.vbp",
                "Type=OleDll",
                "Class=Class2; Class2.cls",
                "Module=Missing; Missing.bas",
                "Name=\"ProjB\"",
                "ExeName32=\"ProjB.dll\"");
            Write("ProjB/Class2.cls",
                "VERSION 1.0 CLASS",
                "BEGIN",
                "  MultiUse = -1  'True",
                "END",
                "Attribute VB_Name = \"Class2\"",
                "Public Sub Hello()",
                "End Sub");
        }

        private void Write(string relative, params string[] lines)
        {
            string path = Path.Combine(Root, relative);
            // Creates ProjA or ProjB the first time a file in it is written; CreateDirectory does
            // nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Every line, the last included, ends with CRLF.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
        }

        public void Dispose()
        {
            // An IOException, such as a file still held open, is swallowed so Dispose does not
            // throw for it; other exceptions still propagate.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}

using System;
using System.IO;
using Zenletia.VBUpgrade;

namespace EngineHost
{
    /// <summary>
    /// The native host's part and no more: choose the upgrade option, create the Engine, send it the Kablok
    /// text of a file (or of standard input) and, when the evaluation fails, print the fatal error's code and
    /// message. What the text prints is its result.
    /// Usage: EngineHost [file|-] [upgrade option, Standard when not given]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string text = args.Length > 0 && args[0] != "-" ? File.ReadAllText(args[0]) : Console.In.ReadToEnd();
            UpgradeOptionsWrapper.Instance().SetOption(args.Length > 1 ? args[1] : "Standard");
            _Engine engine = new Engine();
            try
            {
                engine.Eval(text);
                return 0;
            }
            catch (Exception)
            {
                Console.Out.WriteLine("Fatal error " + engine.GetFatalErrorCode() + ": " + engine.GetFatalErrorString());
                return engine.GetFatalErrorCode();
            }
        }
    }
}

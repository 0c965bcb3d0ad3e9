/*
 * Command-line entry point that reads a solution path and two switches, then migrates the
 * solution's projects through the Project2015To2017 migration facility. Main parses the arguments
 * into locals and the static helpersNugetVersion. It always builds an SdkStyleTransformation, adds
 * a HelpersToNugetsTranformation when requested, and chains them after the library's Vs16
 * transformation set. The migration then runs with conversion options that depend on the SDK
 * switch and with write options that make no backups. A bad argument combination prints the usage
 * text and exits with code 1, as does any exception thrown during the migration.
 */
using Microsoft.Extensions.Logging;
using Project2015To2017;
using Project2015To2017.Analysis;
using Project2015To2017.Definition;
using Project2015To2017.Migrate2019.Library;
using Project2015To2017.Transforms;
using Project2015To2017.Writing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ProjectFiles_Updater
{
    public class Program
    {
        public const string LOG_FILE_NAME = "Upgrade_Csprojs_To_New_Format"; // key to consider the file only for logs only when the file name has this name
        public static string helpersNugetVersion;

        /// <summary>
        /// Only when the SDK switch is on does this pin the single target framework, keep
        /// AssemblyInfo and leave ForceOnUnsupportedProjects off; otherwise default options are
        /// returned.
        /// </summary>
        private static ConversionOptions GetConversionOptions(bool requiresSDKTransformation, string targetFramework)
        {
            var conversionOptions = new ConversionOptions();
            if (requiresSDKTransformation)
            {
                var targetFrameworks = new List<string> { targetFramework};
                conversionOptions.TargetFrameworks = targetFrameworks;
                conversionOptions.ForceOnUnsupportedProjects = false;
                conversionOptions.KeepAssemblyInfo = true;
            }
            return conversionOptions;
        }

        private static ProjectWriteOptions GetProjectWriteOptions()
        {
            var writeOptions = new ProjectWriteOptions()
            {
                MakeBackups = false
            };

            return writeOptions;
        }

        private static void PrintUssage()
        {
            Console.WriteLine("------------------------- ProjectFiles_Updater Help -------------------------{0}", Environment.NewLine);
            Console.WriteLine("Updates the project files of the specified solution acording to the transformations specified");
            Console.WriteLine("Incorrect use of the tool detected. Verify that at least one transformation must be true");
            Console.WriteLine(">ProjectFiles_Updater.exe solutionPath useSDKStyle? [targetFramework] changeHelpersToNugets? [nugetVersion]{0}", Environment.NewLine);
            Console.WriteLine("Where");
            Console.WriteLine("\t transformReferences?, boolean, specifies if old compatibility assemblies should be changed for respective nugets among other references tranformations ");
            Console.WriteLine("\t targetFramework, optional string (\"net6.0-windows\", \"net8.0-windows\", \"net9.0-windows\"), must be submitted if useSDKStyle? is true");
            Console.WriteLine("\t changeHelpersToNugets?, boolean");
            Console.WriteLine("\t nugetVersion, optional string, must be submitted if changeHelpersToNugets? is true. ");
            Console.WriteLine("Example: >ProjectFiles_Updater.exe \"C:\\path\\to\\mySolution.sln\" false true 10.2.0{0}", Environment.NewLine);
            Console.WriteLine("Example: >ProjectFiles_Updater.exe \"C:\\path\\to\\mySolution.sln\" true net6.0-windows false{0}", Environment.NewLine);
            Console.WriteLine("Example: >ProjectFiles_Updater.exe \"C:\\path\\to\\mySolution.sln\" true net6.0-windows true 10.2.0{0}", Environment.NewLine);
            Console.WriteLine("-----------------------------------------------------------------------------");
        }

        /// <summary>
        /// Builds the next numbered log path beside the solution: with two files already matching
        /// "*Upgrade_Csprojs_To_New_Format*.log" in that folder, it returns
        /// "...\Upgrade_Csprojs_To_New_Format-3.log".
        /// </summary>
        private static string GetLogFileName(string solutionFilePath)
        {
            //Places logs where the .sln file is
            string directory = Path.GetDirectoryName(solutionFilePath);
            int previousLogFilesCount = Directory.GetFiles(directory, "*" + LOG_FILE_NAME + "*.log").Select(x => Path.GetExtension(x).ToUpper() == ".log").Count();
            return Path.Combine(directory, string.Format("{0}-{1}.log", LOG_FILE_NAME, previousLogFilesCount + 1));
        }

        static void Main(string[] args)
        {
            string solutionFilePath = null;
            string afterTransformSupportName = null;
            bool transformsReferences = false;
            bool helpersToNugetTransform = false;
            string targetFramework = null;

            // Accepted shapes have 3 to 5 arguments, e.g. "sln false true 10.2.0" (4) or "sln true
            // net6.0-windows true 10.2.0" (5).
            if (args.Length < 3 || args.Length > 5)
            {
                PrintUssage();
                Environment.Exit(1);
            }
            else
            {
                int i = 0;
                solutionFilePath = args[i++];
                // For "C:\path\mySolution.sln" this yields "mySolutionSupport", the folder name
                // that the SDK transformation excludes from items.
                afterTransformSupportName = String.Format("{0}Support", Path.GetFileNameWithoutExtension(solutionFilePath));
                // Arguments are read through a moving index i, so the target framework is consumed
                // only when the SDK switch is true, and every later position shifts by one; an
                // unparsable boolean leaves the switch false.
                Boolean.TryParse(args[i++], out transformsReferences);
                if (transformsReferences)
                {
                    targetFramework = args[i++];
                }

                Boolean.TryParse(args[i++], out helpersToNugetTransform);
                if (helpersToNugetTransform)
                {
                    // The version must follow the helpers switch; when it is absent the tool stops
                    // with the usage text.
                    if (args.Length > i)
                    {
                        helpersNugetVersion = args[i++];
                    }
                    else
                    {
                        PrintUssage();
                        Environment.Exit(1);
                    }
                }

                // At least one of the two switches must be true, otherwise there is nothing to
                // transform.
                if (!transformsReferences && !helpersToNugetTransform)
                {
                    PrintUssage();
                    Environment.Exit(1);
                }                
            }

            ILoggerFactory loggerFactory = new LoggerFactory();

            var facility = new MigrationFacility(logger: loggerFactory.CreateLogger("TEST"));
            try
            {
                // The SDK transformation is always included and receives the SDK switch itself, so
                // with the switch off it still runs but skips reference conversion.
                var transformations = new List<ITransformation>
                {
                    new SdkStyleTransformation(transformsReferences, afterTransformSupportName, targetFramework)
                };

                if (helpersToNugetTransform)
                {
                    // The SDK switch also selects the helper package naming scheme, so new-style
                    // package ids are used only together with the SDK-style conversion.
                    transformations.Add(new HelpersToNugetsTranformation(transformsReferences, helpersNugetVersion));
                }

                var extraTransformations = new BasicTransformationSet(transformations.ToArray());

                // The library's Vs16 set comes first in the chain, and the custom transformations
                // are appended after it.
                var transformationSet = new ChainTransformationSet(Vs16TransformationSet.Instance, extraTransformations);
                facility.ExecuteMigrate(new[] { solutionFilePath }, transformationSet, GetConversionOptions(transformsReferences, targetFramework), GetProjectWriteOptions(), new AnalysisOptions());
            }
            catch (Exception ex)
            {
                // Migration failures are reported by message only and end the process with code 1,
                // so the success line below is not reached.
                Console.WriteLine("An error ocurred: {0}{1}", ex.Message, Environment.NewLine);
                Environment.Exit(1);
            }
            // This message is printed only when no exception has been caught.
            Console.WriteLine("ProjectFiles_Updater tool finished correctly");
        }
    }
}

/*
 * Command-line front end for the migration. Main lowercases switch tokens, takes the first
 * argument as the source folder and parses the rest, then checks conflicts and folder rules.
 * GetMigrationParameters then turns the parsed switches into an argument array for
 * MigrationManager.setupMigration and doMigration. Messages come from the lazily loaded
 * AspResources, and some failures end the process through Environment.Exit. Deriving from
 * MarshalByRefObject lets a host in another application domain redirect the console, hand in an
 * IStatus and run Main through AspMain; that status is stored statically and placed in the Context
 * before migration.
 */
using System;
using System.Globalization;
using System.IO;
using com.pridalin.freedom.common.migration.framework;
using com.pridalin.freedom.util;
using com.pridalin.freedom.util.argumentshelper;
using IStatus = Zenletia.VBUpgrade.IStatus;
using Zenletia.Resources.Intefaces;
using Zenletia.Resources;
using Microsoft.Win32;
using Zenletia.VBUpgrade;
using Utils = com.pridalin.freedom.util.Utils;
using System.Reflection;

namespace ZenleTia.Asp2Net
{

  /// <summary>Uses MigrationManager to migrate Asp code to .NET</summary>
  public class CommandLineMain : MarshalByRefObject
  {
		
    #region Properties and static variables
		
    /// <summary>
    /// In every AppArgument here, the fourth constructor argument is true exactly for the switches
    /// whose value Main or GetMigrationParameters later reads with getValue.
    /// </summary>
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_HELP = new com.pridalin.freedom.util.argumentshelper.AppArgument("/help", "Displays help.", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_QUESTION = new com.pridalin.freedom.util.argumentshelper.AppArgument("/?", "Displays help.", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_TARGET = new com.pridalin.freedom.util.argumentshelper.AppArgument("/out", "", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_NO_LOG = new com.pridalin.freedom.util.argumentshelper.AppArgument("/nolog", "", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_LOGFILE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/logfile", "", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_URIFILE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/urifile", "URI File", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_NO_LOGO = new com.pridalin.freedom.util.argumentshelper.AppArgument("/nologo", "", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_VERBOSE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/verbose", "", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_PROJECT_NAME = new com.pridalin.freedom.util.argumentshelper.AppArgument("/projectname", "Project Name", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_FORCE_OVERWRITE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/forceoverwrite", "", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_DEBUG = new com.pridalin.freedom.util.argumentshelper.AppArgument("/debug", "Debug", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_MIN_DEBUG = new com.pridalin.freedom.util.argumentshelper.AppArgument("/mindebug", "Debug", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_CONFIG = new com.pridalin.freedom.util.argumentshelper.AppArgument("/config", "Config file", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_GENERATECS = new com.pridalin.freedom.util.argumentshelper.AppArgument("/generatecs", "Generate CSharp", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_NOTYPER = new com.pridalin.freedom.util.argumentshelper.AppArgument("/notyper", "No Typer", null, false, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_SOLUTIONFILE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/solutionfile", "Solution File", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_UPGRADEOPTION = new com.pridalin.freedom.util.argumentshelper.AppArgument("/upgradeoption", "Upgrade Option", null, true, false);
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument ARG_INCLUDES_TO_MODULE = new com.pridalin.freedom.util.argumentshelper.AppArgument("/includestomodule", "Includes to Module", null, false, false);
    /// <summary>
    /// These are the switches registered for the second parsing pass; /help and /? are left out
    /// because Main registers them on their own for the first pass.
    /// </summary>
    private static readonly com.pridalin.freedom.util.argumentshelper.AppArgument[] ARGUMENTS = new com.pridalin.freedom.util.argumentshelper.AppArgument[] { ARG_TARGET, ARG_NO_LOG, ARG_LOGFILE, ARG_NO_LOGO, ARG_VERBOSE, ARG_PROJECT_NAME, ARG_FORCE_OVERWRITE, ARG_URIFILE, ARG_GENERATECS, ARG_NOTYPER, ARG_SOLUTIONFILE, ARG_UPGRADEOPTION, ARG_INCLUDES_TO_MODULE, ARG_DEBUG, ARG_CONFIG };
    private static IResourceManager asp2NetResources = null;
    public static IResourceManager AspResources
    {
      // Loads only while the cache is still null: the ResxManager culture is set from
      // UserSettings.UiCulture before "Asp2NetStrings" is loaded, and every later read returns the
      // cached manager.
      get
      {
        if (CommandLineMain.asp2NetResources == null)
        {
          UserSettings us = UserSettings.Instance;
          ResxManager rm = ResxManager.Instance;
          rm.Culture = new System.Globalization.CultureInfo(us.UiCulture);
          CommandLineMain.asp2NetResources = ResxManager.Instance.LoadResources("Asp2NetStrings");
        }
        return CommandLineMain.asp2NetResources;
      }
    }

    /// <summary>
    /// Set by SetStatus from a hosting domain and handed to the Context as the "STATUS" migration
    /// property; it stays null when Main is started directly.
    /// </summary>
    private static IStatus status=null;

    #endregion

    #region private methods

    /// <summary>
    /// Returns a new array of the same length. Tokens that start with "/" after leading whitespace
    /// are lowercased whole, and all other tokens keep their case. For example, { "C:\Src", "/OUT"
    /// } becomes { "C:\Src", "/out" }, so "/Help" and "/help" reach the parser alike.
    /// </summary>
    private static String[] LowerArguments(String[] args)
    {
      String[] los = new String[args.Length];

      for (int i=0;i<args.Length;i++)
      {
        if (args[i].TrimStart().StartsWith("/"))
        {
	  los[i]=args[i].ToLower();
        }
        else
        {
          los[i]=args[i];
        }
      }
      return los;
    }

    private static void PrintHelp()
    {
      string usage = AspResources.LoadString("IDS_CMDLINE_USAGE");
      Console.WriteLine(usage);
    }

    private static void PrintBanner()
    {
      string banner = AspResources.LoadString("IDS_ASPUPGRADE_BANNER", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
      Console.WriteLine(banner);
      Console.WriteLine();
    }

    /// <summary>
    /// Builds the MigrationManager argument array, mostly as "-name=value" strings, in which bools
    /// concatenate as "True" or "False". Along the way it validates the target and the URI file,
    /// may prompt the user, and may end the process: code -1 for an invalid target or a missing URI
    /// file, and code 0 when the user declines to overwrite.
    /// </summary>
    internal static String[] GetMigrationParameters(AppArgManager argManager, String sourceFolder)
    {
      System.Collections.ArrayList args = new System.Collections.ArrayList();

      // config file
      string configFileArg = argManager.getValue(CommandLineMain.ARG_CONFIG, DefaultConstants.CONFIG_FILE_PATH);
      // The config path goes in as two tokens, "-config" and then the path, unlike every other
      // entry.
      args.Add("-config");
      args.Add(configFileArg);

      // Debug
      string debug = "-debug=";
      debug += "0";
      args.Add(debug);

      // Verbose
      string verbose = "-verbose=" + argManager.hasArgument(CommandLineMain.ARG_VERBOSE);
      args.Add(verbose);

      // Generate CSharp
      string generatecs = "-generatecs=" + argManager.hasArgument(CommandLineMain.ARG_GENERATECS);
      args.Add(generatecs);

      // No typer
      if (argManager.hasArgument(CommandLineMain.ARG_NOTYPER) == true)
      {
        string notyper = "-notyper=" + argManager.hasArgument(CommandLineMain.ARG_NOTYPER);
        args.Add(notyper);
      }


      // ---------------
      // Source folder
      // ---------------
      string sourceFolderArg = "-source=" + sourceFolder;
      args.Add(sourceFolderArg);

      if (argManager.hasArgument(CommandLineMain.ARG_SOLUTIONFILE))
      {
        string solutionFileArg = "-solutionfile=" + argManager.getValue(CommandLineMain.ARG_SOLUTIONFILE).ToString();
        args.Add(solutionFileArg);
      }

      if (argManager.hasArgument(CommandLineMain.ARG_UPGRADEOPTION))
      {
        string uOption = argManager.getValue(CommandLineMain.ARG_UPGRADEOPTION).ToString();
        // An empty /upgradeoption value is dropped rather than passed on.
        if (uOption.Length > 0)
        {
          String upgradeOptionArg = "-upgradeoption=" + uOption;
          args.Add(upgradeOptionArg);

        }
      }
      // ---------------
      // Destination folder
      // ---------------
      string destinationFolderArg = "-target=";
      string destinationFolderStr = argManager.getValue(CommandLineMain.ARG_TARGET, DefaultConstants.DEFAULT_OUTPUT_DIR);
      destinationFolderArg += destinationFolderStr;
      DirectoryInfo destinationFolder;
      // On an invalid folder the process exits inside this branch, so the null assigned there is
      // never dereferenced below.
      if (Utils.IsValidFolder(destinationFolderStr))
      {
        destinationFolder = new DirectoryInfo(destinationFolderStr);
      }
      else
      {
        destinationFolder = null;
        String errMesage = AspResources.LoadString("IDS_CMDLINE_INVALID_DESTINATION_FOLDER");
        Console.WriteLine(errMesage);
        Environment.Exit(-1);
      }
      // An existing target is reused only with /forceoverwrite or a yes answer; a no ends the
      // process with code 0 before anything is migrated.
      if(destinationFolder.Exists)
      {
        if(!argManager.hasArgument(CommandLineMain.ARG_FORCE_OVERWRITE))
        {
          if(!AskForOverWrite(destinationFolder.FullName))
          {
            Environment.Exit(0);
          }
        }
      }
      args.Add(destinationFolderArg);

      // ---------------
      // Working directory
      // ---------------
      // A temporary working folder is needed to keep files in an intermediate format.
      // Every migration phase can transform those files which are attachted to the
      // Context as Documents Sets.
      string workDirArg = "-workdir=" + Utils.GenerateTempPath(DefaultConstants.TEMP_DIR_PREFIX);
      args.Add(workDirArg);

      // ---------------
      // Creating properties arguments
      // ---------------

      // Project name
      string projectNameStr = argManager.getValue(CommandLineMain.ARG_PROJECT_NAME, DefaultConstants.DEFAULT_PROJECT_NAME);
      string projectNameArg = "-projectname=" + projectNameStr;
      args.Add(projectNameArg);

      // The default log sits in the target folder. For example, target ".\OutDir" run from C:\Work
      // with project "Project1" gives "C:\Work\OutDir\Project1.log"; /logfile replaces it.
      string defaultLogFileStr = destinationFolder.FullName + "\\" + projectNameStr + ".log";
      string logFileArg = "-log-file=" + argManager.getValue(CommandLineMain.ARG_LOGFILE, defaultLogFileStr);
      args.Add(logFileArg);

      // Generate log
      string generateLogArg = "-generate-log=" + !argManager.hasArgument(CommandLineMain.ARG_NO_LOG);
      // Negated, so leaving out /nolog yields "-generate-log=True".
      args.Add(generateLogArg);

      // Use URI File
      string useUriFile = "-use-uri-file=" + argManager.hasArgument(CommandLineMain.ARG_URIFILE);
      // Always added, so the migration sees "-use-uri-file=False" when /urifile is absent.
      args.Add(useUriFile);

      // Use URI File given
      if (argManager.hasArgument(CommandLineMain.ARG_URIFILE))
      {
        bool isFileValid = true;
        // A path that FileInfo rejects throws and counts as missing, the same as a file that does
        // not exist.
        try
        {
          FileInfo uriFile = new FileInfo(argManager.getValue(CommandLineMain.ARG_URIFILE));
          isFileValid = uriFile.Exists;
        }
        catch
        {
          isFileValid = false;
        }
        if (!isFileValid)
        {
          String errMesage = AspResources.LoadString("IDS_CMDLINE_URIFILE_NOT_FOUND");
          Console.WriteLine(errMesage);
          Environment.Exit(-1);
        }
        else
        {
          string uriFileArg = "-uri-file-path=" + argManager.getValue(CommandLineMain.ARG_URIFILE);
          args.Add(uriFileArg);

        }
      }

      return (String[]) args.ToArray(typeof(System.String));
    }
		
    /// <summary>
    /// Loads four localized answers (full and short yes and no) and lowercases them. It then
    /// repeats the question until the lowercased input equals one of them, and returns true only
    /// for the full or short yes.
    /// </summary>
    private static bool AskForOverWrite(String folder)
    {
      string yes = AspResources.LoadString("IDS_CMDLINE_OVERWRITE_YES").ToLower();
      string no = AspResources.LoadString("IDS_CMDLINE_OVERWRITE_NO").ToLower();
      string yesShort = AspResources.LoadString("IDS_CMDLINE_OVERWRITE_SHORT_YES").ToLower();
      string noShort = AspResources.LoadString("IDS_CMDLINE_OVERWRITE_SHORT_NO").ToLower();

      string ans = no;
      do
      {
        Console.Write(AspResources.LoadString("IDS_CMDLINE_OVERWRITE_QUESTION",folder));
        ans = Console.ReadLine().ToLower();
      }while( !ans.Equals( yes ) && 
        !ans.Equals( no ) && 
        !ans.Equals( yesShort ) &&
        !ans.Equals( noShort ) );
      Console.WriteLine();
      return ans.Equals( yes ) || ans.Equals( yesShort );
    }

    #endregion

    #region aspuMainAppDomain

    /// <summary>
    /// Because the class derives from MarshalByRefObject, a host in another application domain can
    /// call these instance methods through a proxy to redirect this domain's console output and
    /// error, supply the status and run Main.
    /// </summary>
    public void SetOut(TextWriter textWriter)
    {
      Console.SetOut(textWriter);
    }

    public void SetError(TextWriter textWriter)
    {
      Console.SetError(textWriter);
    }

    /// <summary>
    /// The status is stored statically, so this must be called before AspMain for Main to pass it
    /// on.
    /// </summary>
    public void SetStatus(IStatus s)
    {
      CommandLineMain.status = s;
    }

    public void AspMain(String[] args)
    {
      CommandLineMain.Main(args);
    }


	#endregion


    /// <summary>Performs Migration</summary>
    /// <param name="args">Parameters: source directory</param>
    public static void Main(String[] args)
    {

      // Assembly resolution handler
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(DoResolve);

      // argument init
      AppArgManager argManager = new AppArgManager();


      // Only switch tokens change, so path values pass through as typed.
      String[] losArgs = LowerArguments(args);

      try
      {
        // First pass: only /help and /? are registered, to detect a help request before anything
        // else is checked.
        argManager.addArgument(CommandLineMain.ARG_HELP);
        argManager.addArgument(CommandLineMain.ARG_QUESTION);
        argManager.processArgs(losArgs, false, false);

        // With no arguments, or with a help switch anywhere, only the banner and usage text are
        // printed.
        if (losArgs.Length == 0 || argManager.hasArgument(ARG_HELP) || argManager.hasArgument(ARG_QUESTION))
        {
          PrintBanner();
          PrintHelp();
        }
        else
        {
          // The first argument is the source folder, and the remaining tokens are copied for the
          // second pass. For example, { "C:\Src", "/out", "C:\Dst" } gives sArgs { "/out",
          // "C:\Dst" }.
          string[] sArgs = new string[losArgs.Length-1];
          Array.Copy(losArgs,1,sArgs,0,sArgs.Length);
          DirectoryInfo sFolder = new DirectoryInfo(args[0]);
          // A missing source folder prints the banner and an error, then returns without calling
          // Environment.Exit.
          if (!sFolder.Exists)
          {
            PrintBanner();
            Console.WriteLine(AspResources.LoadString("IDS_CMDLINE_INVALID_SOURCE_ERROR"));
            return;
          }
          argManager.addArguments(ARGUMENTS);
          argManager.processArgs(sArgs, false, true);

          if (argManager.hasArgument(CommandLineMain.ARG_NO_LOG) && argManager.hasArgument(CommandLineMain.ARG_LOGFILE))
          {
            PrintBanner();
            Console.WriteLine(AspResources.LoadString("IDS_CMDLINE_NOLOG_LOGFILE_ERROR"));
            return;
          }

          // The error paths above print the banner themselves, so here it appears only on a normal
          // run without /nologo.
          if(!argManager.hasArgument(ARG_NO_LOGO))
          {
            PrintBanner();
          }

          // Source and target folder can't be alike
          if (argManager.hasArgument(ARG_TARGET))
          {
            // Source and target count as the same folder when both exist with equal creation times
            // and names that match ignoring case; full paths are not compared.
            String target = argManager.getValue(ARG_TARGET);
            DirectoryInfo destinationFolder = new DirectoryInfo(target);
            if (destinationFolder != null && destinationFolder.Exists)
            {
              if (destinationFolder.CreationTime.Equals(sFolder.CreationTime) && destinationFolder.Name.ToLower().Equals(sFolder.Name.ToLower()))
              {
                Console.WriteLine(); 
                Console.Write(AspResources.LoadString("IDS_CMDLINE_TARGET_SOURCE_EQUAL"));
                Console.WriteLine(); 
                return;
              }
            }
          }

          if (argManager.hasArgument(ARG_INCLUDES_TO_MODULE))
          {
            ZenleTia.Asp2Net.Kernel.Context.Instance().IncludesToModule = true;
          }
          MigrationManager m = new MigrationManager();
          // The hosted status, which may be null, is stored under "STATUS" before the parameters
          // are built and the migration starts.
          ZenleTia.Asp2Net.Kernel.Context.Instance().AddMigrationProperty("STATUS",status);
          // This call can prompt the user or exit the process; nothing has been migrated yet at
          // this point.
          String[] arguments = CommandLineMain.GetMigrationParameters(argManager, sFolder.FullName);
          if (! argManager.hasArgument(ARG_VERBOSE))
          {
            Console.WriteLine(); 
            Console.Write(AspResources.LoadString("IDS_CMDLINE_MIGRATION_MESSAGE"));
          }
          // setupMigration and doMigration receive the same array, and doMigration also receives
          // whether /debug was given.
          m.setupMigration(arguments);
          m.doMigration(arguments, argManager.hasArgument(CommandLineMain.ARG_DEBUG));
          Console.WriteLine(); 
        }
      }
      catch (AppArgumentException exc)
      {
        // Argument errors print the banner, then a message for the two known kinds (an invalid
        // argument, or a missing value naming the switch), then the usage text; any other kind
        // gets only the banner and the usage text.
        PrintBanner();
        if(exc.Kind.Equals(AppArgumentException.INVALID_ARGUMENT))
        {
          Console.WriteLine(AspResources.LoadString("IDS_CMDLINE_SINTAX_ERROR") + "\n");
        }
        else if(exc.Kind.Equals(AppArgumentException.MISSING_VALUE))
        {
          Console.WriteLine( AspResources.LoadString("IDS_CMDLINE_MISSING_VALUE_ERROR", exc.Parameter ) + "\n");
        }
        PrintHelp();
      }
      catch (System.Exception exc)
      {
        // Any other exception is reduced to its message on standard error, and Main then returns
        // normally.
        Console.Error.WriteLine(exc.Message);
      }
    }

    /// <summary>
    /// AssemblyResolve handler. For names starting with "vbupgrade.engine" or "vbupgrade.utils",
    /// compared lowercased, it reads InstallDir from a key under HKEY_LOCAL_MACHINE and loads the
    /// matching DLL from that folder if the file exists. Any other name, a missing key or file, or
    /// any exception gives null, so the load fails as usual.
    /// </summary>
    private static System.Reflection.Assembly DoResolve(object sender, System.ResolveEventArgs args)
    {
      try
      {
        string s = args.Name.ToLower();

        if (s.StartsWith("vbupgrade.engine") || s.StartsWith("vbupgrade.utils"))
        {
          RegistryKey r = PridalinReg.OpenRead(Registry.LocalMachine, @"Software\Miberia.Net\VBCompanion");
          if (r != null)
          {
            String installPath = (String)r.GetValue("InstallDir");
            r.Close();
            string path = System.IO.Path.Combine(installPath, s.StartsWith("vbupgrade.engine") ? "VBUpgrade.Engine.dll" : "VBUpgrade.Utils.dll");
            if (System.IO.File.Exists(path))
            {
              return System.Reflection.Assembly.LoadFile(path);
            }
          }
        }
      }
      catch
      {
        // Ignore exception
      }
      return null;
    }
  }
}

/*
 * Loads compiled extensibility rule assemblies into the Kablok runtime. LoadExtensibilityRules
 * runs three steps in order: Init captures the user environment and the load-compiled primitive,
 * InitBaseDir works out the Rules folder next to this assembly, and LoadRuleAssemblies walks the
 * active rules' binary files. Each file's version is checked, and only accepted files are passed
 * to load-compiled. Progress and per-file failures go to the RSObjects log instead of stopping the
 * run.
 */
using System;
using System.Collections;
using System.Reflection;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Resources;
using Zenletia.Resources.Intefaces;

namespace Zenletia.VBUpgrade
{
    public class ExtensibilityRulesLoader
    {
        static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m_LoadCompiledAtom;
        static Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_LoadCompiledPrimite;
        static Zenletia.Kablok.Runtime.evaluator.environments.Environment m_Env;
        static RSObjects.Globals m_RSObjects;
        static string m_BaseDir;

        const string m_RuleNameSpace = ":Zenletia.VBUpgrade.ExtensibilityRules";

        static IResourceManager _globalResx = null;
        /// <summary>
        /// Loaded lazily from ResxManager on first read. If loading fails, the field stays null, so
        /// the getter returns null and tries again on the next read.
        /// </summary>
        public static IResourceManager Resources
        {
            get
            {
                if (_globalResx == null)
                {
                    InitializeResources();
                }
                return ExtensibilityRulesLoader._globalResx;
            }
            set { ExtensibilityRulesLoader._globalResx = value; }
        }

        private static bool InitializeResources()
        {
            bool retVal = false;
            try
            {
                ResxManager resxManager = ResxManager.Instance;
                _globalResx = resxManager.LoadGlobalResources();
                retVal = _globalResx != null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                retVal = false;
            }
            return retVal;
        }

        private static void Init()
        {
            m_RSObjects = new RSObjects.Globals(1);
            m_Env = Globals.actualglobals.THE_USER_ENVIRONMENT;
            // Fetches the primitive bound to the load-compiled symbol; LoadRuleAssembly calls it
            // directly, so Init must run before any load.
            m_LoadCompiledAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-compiled");
            m_LoadCompiledPrimite = Globals.actualenv.lookupVariable(m_LoadCompiledAtom);
        }

        static void InitBaseDir()
        {
            string strPath = new ExtensibilityRulesLoader().GetType().Assembly.CodeBase;
            strPath = strPath.Substring(0, strPath.LastIndexOf("/"));
            m_BaseDir = strPath + "/Rules/";
            m_BaseDir = new Uri(m_BaseDir).LocalPath;
        }

        static bool CheckAssembly(string AsmName)
        {
            return (!AsmName.EndsWith("Kablok.Runtime.dll") && !AsmName.EndsWith("ExtensibilityUtils.dll"));
        }

        static void LoadRuleAssembly(string str)
        {
            string msg = "Loading extensibility rules library " + str + "... ";
            int loglevel = 1004;
            try
            {
                // Calls load-compiled with one string argument: the rule file path followed by the
                // rule namespace, e.g.
                // C:\App\bin\Rules\MyRules.dll:Zenletia.VBUpgrade.ExtensibilityRules. An exception
                // marks the message as failed and changes its log level instead of propagating.
                m_LoadCompiledPrimite.apply(
                    new Compound(
                        new StringAtom(m_BaseDir + str + m_RuleNameSpace),
                         Compound.nil)
                     , null, Globals.actualglobals);
                msg += "Success";
            }
            catch (Exception)
            {
                msg += "Failed ";
                loglevel = 1001;
            }

            m_RSObjects.LogMessage(msg, loglevel);
        }

		static void LoadRuleAssemblies()
		{
			m_RSObjects.LogMessage(Resources.LoadString("StartLoadingRuleAssemblies"), 1003);
			Hashtable h = new Hashtable();
			ArrayList priorities = new ArrayList();
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			AssemblyName asm_name = asm.GetName();
			
			// Setting up priorities tables.
			if (new System.IO.FileInfo(m_BaseDir + "priorities.dat").Exists)
			{
				try
				{
                    string s;
					System.IO.StreamReader sr = new System.IO.StreamReader(m_BaseDir + "priorities.dat");
					while (sr.Peek() > -1)
					{
						s = sr.ReadLine();
						System.IO.FileInfo file = new System.IO.FileInfo(m_BaseDir + s);
						if (file.Exists)
						{
							string filename = file.FullName.Replace('\\', '/');
							priorities.Add(filename);
							h[filename.ToLower()] = filename;
						}
					}
				}
				catch (Exception) { }
			}

            // Each active rule may list several binary files, and each file is handled
            // independently, so one failure does not stop the others.
            foreach (string ruleName in UpgradeOptionsWrapper.Instance().GetActiveRules())
            {
			foreach (string file in UpgradeOptionsWrapper.Instance().GetBinaryFiles(ruleName))
			{
				string full_path = m_BaseDir + file;
				
					if (System.IO.File.Exists(full_path))
					{
						try
						{
                           
							Assembly mapasm;
							// The assembly is loaded here only to read its version; registration
							// with the runtime happens through LoadRuleAssembly.
							mapasm = System.Reflection.Assembly.LoadFrom(full_path);

							AssemblyName mapasm_name;
							mapasm_name = mapasm.GetName();                            

							// Only major and minor must match the executing assembly, so 5.2.x
							// accepts a rule built as 5.2.y but rejects 5.3.0.
							if ((asm_name.Version.Major == mapasm_name.Version.Major) &&
								(asm_name.Version.Minor == mapasm_name.Version.Minor))
							{								
								LoadRuleAssembly(file);
								m_RSObjects.LogMessage("- Rule " + mapasm_name.Name.ToString() + " loaded.", 1004);
							}
							else
							{
								m_RSObjects.LogMessage("- Rule " + mapasm_name.Name.ToString() + "(" + 
									mapasm_name.Version.ToString() + ") version is incorrect.", 1001);
							}

						}
						catch (Exception e)
						{
							m_RSObjects.LogMessage("Error loading Map " + file + " " + e.ToString(), 1001);
							continue;
						}
					}
					else
					{
						m_RSObjects.LogMessage("- Assembly Map (" + file + ") doesn't exist or already loaded.", 1004);
					}

			}
            }
			m_RSObjects.LogMessage(Resources.LoadString("EndLoadingRuleAssemblies"), 1003);
		}

        public static void LoadExtensibilityRules()
        {
            Init();
            InitBaseDir();
            LoadRuleAssemblies();
        }

    }
}

/*
 * Drives one migration run: setupMigration hooks an assembly resolver, checks the licence against
 * the requested output, then builds the system configuration XML, hands it to a DefMSystem and
 * keeps its execution element. doMigration then runs that element through the system's runtime and
 * closes the system. The configuration is read from the -config file on disk or, failing that,
 * from an embedded resource of the same name. Variables taken from the command line are
 * substituted into it and include elements are expanded recursively. Task definitions and managers
 * from an embedded default system XML are merged in, and setupMigration must run first because
 * doMigration uses the fields it sets.
 */
namespace com.pridalin.freedom.common.migration.framework
{
	using Zenletia.StringResources;
	using com.pridalin.freedom.util;
	using System;
	using System.IO;
	using System.Collections;
	using System.Globalization;
	using System.Reflection;
	using Microsoft.Win32;
	using com.pridalin.xml;
	using com.pridalin.freedom.common.migration.framework.system;
	using com.pridalin.freedom.common.migration.framework.api;
	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.io;
	using com.pridalin.freedom.util.argumentshelper;

	using Zenletia.Resources;
	using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
	using LicenseValidator = Zenletia.VBUC.LicenseValidator;
	using LicenseErrors = Zenletia.VBUC.LicenseErrors;

	/// <summary> This is the entry point to the migration process</summary>
	public class MigrationManager:MarshalByRefObject
	{
		/// <summary>
		/// Acts only on failed loads whose name starts with the XML serializer prefix checked
		/// below, compared case-insensitively. For those it loads the engine DLL from the install
		/// directory stored under HKLM and returns that assembly whatever exact name was requested.
		/// It returns null, so the load fails as usual, when the name does not match, the key is
		/// absent or the file does not exist.
		/// </summary>
		private System.Reflection.Assembly DoResolve(object sender, ResolveEventArgs args)
		{
			if (args.Name.ToLower().StartsWith("vbupgrade.utils.xmlserializers"))
			{
				// Try to find the Engine Dir using the Registry
				RegistryKey rk = Zenletia.VBUpgrade.PridalinReg.OpenRead(Registry.LocalMachine, @"Software\Examplesoft\VBCompanion");
				if (rk != null)
				{
					string sInstallDir = (string) rk.GetValue("InstallDir");
					rk.Close();
					string sFilename = Path.Combine(sInstallDir,"VBUpgrade.Engine.dll");
					if (File.Exists(sFilename))
					{
						return Assembly.LoadFile(sFilename);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The execution child of the loaded system, set by setupMigration and passed to the
		/// runtime by doMigration.
		/// </summary>
		private XMLElement execution;
		/// <summary>
		/// Built and initialised by setupMigration; cancelMigration reaches its runtime to stop a
		/// run, and doMigration closes it after the run.
		/// </summary>
		private MigrationSystem mSystem;

		/// <summary> Creates a concrete instance of MigrationManager</summary>
		public MigrationManager()
		{
			// The culture is set before the resource sets are loaded, so license and shell
			// messages come in the user's UI culture.
			Zenletia.VBUpgrade.UserSettings settings = Zenletia.VBUpgrade.UserSettings.Instance;
			ResxManager resx = ResxManager.Instance;
			resx.Culture = new CultureInfo(settings.UiCulture);

			// coreIds and vbumShell are static, so each new instance reloads them for every
			// instance in the application domain.
			coreIds = resx.LoadResources("CoreIds");
			vbumShell = resx.LoadResources("VBUMShell");
		}

		/// <summary> Validates the license and creates the migration system from the configuration
		/// before the migration starts.
		/// </summary>
		/// <param name="args">Command line arguments passed tho MigrationManager</param>
		///
		public virtual void  setupMigration(string[] args)
		{
			// The resolver is registered before the licence check and configuration load, so
			// serializer lookups made during those steps can already find the engine assembly.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(DoResolve);
			// A failed licence throws here, before any configuration file is opened.
			ValidateLicense(args);

			// The execution element must exist in the loaded system, because doMigration hands it
			// straight to the runtime.
			XMLElement system = loadConfiguration(args);
			mSystem = new DefMSystem();
			mSystem.init(system);
			execution = system.getChildByNameRequired(XMLStandardNames.XML_EXECUTION);
		}

		// ARGUMENTS

        private static readonly AppArgument ARG_SYSTEM_XML = new AppArgument("-config", "XML system configuration", null, true, true);

		//                                                        name          description                                    arg default required
        private static readonly AppArgument ARG_SOURCE = new AppArgument("-source", "File(s) to migrate. Use: dir/file | dir/*.* | dir/*.ext | dir/*name.*", null, true, false);

        /// <summary>
        /// When -workdir is omitted, addSystemVariables falls back to the directory of the -source
        /// path.
        /// </summary>
        private static readonly AppArgument ARG_WORKDIR = new AppArgument("-workdir", "Intermediate files and target file will be generated here", null, true, false);
		//                                                         name          description                                    arg default required
		private static readonly AppArgument ARG_RESOURCEDIR = new AppArgument("-resourcedir", "Resources: Symbol Table, Maps, configuration files", null, true, false);

        private static readonly AppArgument ARG_GENERATECS = new AppArgument("-generateCS", "Generate CSharp", null, true, false);

        /// <summary>
        /// The set registered with AppArgManager in loadConfigurationXML; going by the column
        /// comment, only -config is marked required.
        /// </summary>
        private static readonly AppArgument[] ARGUMENTS = {ARG_SYSTEM_XML, ARG_SOURCE, ARG_WORKDIR, ARG_RESOURCEDIR, ARG_GENERATECS};

		/// <summary>
		/// Manifest resource name of the default system XML whose task definitions and managers
		/// loadConfiguration merges into the user configuration.
		/// </summary>
		private const string XML_SYSTEM = "src.com.pridalin.freedom.common.migration.framework.xml.system.xml";

		private static Zenletia.Resources.Intefaces.IResourceManager coreIds = null;
		private static Zenletia.Resources.Intefaces.IResourceManager vbumShell = null;
		// Licence features (LicenseValidator.FeatureEnabled) and the codes of a licence without them,
		// after the LicenseErrors codes.
		private const string FT_ASP = "ASP";
		private const string FT_CSHARP = "C#";
		/// <summary>
		/// These codes share the switch in ValidateLicense with the LicenseErrors cases, so they
		/// must differ from every LicenseErrors value or the duplicate case labels will not
		/// compile.
		/// </summary>
		private const int LIC_INV_FEATURE_ASP = 10;
		private const int LIC_INV_FEATURE_CSHARP = 11;
		/// <summary>
		/// Returns normally only when the licence validates, CheckValidity passes, the ASP feature
		/// is on, and the C# feature is on whenever -generateCS=true was given. Every other outcome
		/// throws an Exception whose message is chosen from num_lic.
		/// </summary>
		private static void  ValidateLicense(string[] args)
		{
			LicenseValidator lv = new LicenseValidator();
			int num_lic = 0;
			bool valid = lv.ValidateLicense(out num_lic);

			if (valid == true)
			{
				//Validate in which mode we want to use the license file, VB to AS or VB to C#
				bool generateCS = false;
				// Scans the raw arguments for -generateCS=<bool>, ignoring case. The first
				// parseable value wins and unparseable values are skipped. Example:
				// "-generateCS=True" gives Substring(12) = "True", which sets generateCS to true.
				foreach (String arg in args)
				{
					if (arg.ToLower().StartsWith("-generatecs="))
					{
						String val = arg.Substring(12);
						bool boolValue;
						if (bool.TryParse(val, out boolValue))
						{
							generateCS = boolValue;
							break;
						}
					}
				}

				// valid is reset so it turns true only after CheckValidity and both feature checks
				// pass.
				valid = false;

				// If the licence cannot be decrypted, the absolute expiry date is checked.
				// The licence of LicenseValidator always carries its absolute StartDate and EndDate,
				// which CheckValidity checks.
				bool check_validity;
				check_validity= lv.CheckValidity(out num_lic);

				if (check_validity)
				{
					bool featureASPON = lv.FeatureEnabled(FT_ASP);
					// ASP is required in every mode; C# is checked only when C# output was
					// requested.
					if (featureASPON == false)
					{
						//License without ASP feature
						num_lic = LIC_INV_FEATURE_ASP;
					}
					else
					{
						bool featureCSharpON = lv.FeatureEnabled(FT_CSHARP);
						if ((generateCS == true) && (featureCSharpON == false))
						{
							//License without C# feature when the user wants that option
							num_lic = LIC_INV_FEATURE_CSHARP;
						}
						else
						{
							valid = true;
						}
					}

				}
			}

			if (!valid)
			{
				// num_lic holds the code from the last validator call that set it, or one of the
				// two feature codes assigned above.
				switch(num_lic)
				{
					case (int)LicenseErrors.LicenseNotPresent:
						throw new Exception(CoreIds.IDS_LICENSE_NOT_PRESENT);
					case (int)LicenseErrors.LicenseInvalid:
						throw new Exception(CoreIds.IDS_LICENSE_INVALID);
					case (int)LicenseErrors.LicenseUseInvalid:
						throw new Exception(CoreIds.IDS_LICENSE_USE_INVALID);
					case (int)LicenseErrors.LicenseExpiredLines:
						throw new Exception(CoreIds.IDS_LICENSE_EXPIRED_LINES);
					case (int)LicenseErrors.LicenseExpiredDate:
						throw new Exception(CoreIds.IDS_LICENSE_EXPIRED_DATE);
					case (int)LicenseErrors.LicenseEarlyDate:
						int lic_date = 0;
						// When the validator can report how many days remain until the licence
						// starts, that number is formatted into the message; otherwise the generic
						// expired-date message is used.
						if (lv.DaysToBeValid(out lic_date))
						{
							string error = String.Format(CoreIds.IDS_LICENSE_EARLY_DATE, lic_date);
							throw new Exception(error);
						}
						else
						{
							throw new Exception(VBUMShell.E_VBU_LICENSE_EXPIRED_DATE);
						}
					case LIC_INV_FEATURE_ASP:
						throw new Exception(CoreIds.IDS_LICENSE_ASP_DISABLED);
					case LIC_INV_FEATURE_CSHARP:
						throw new Exception(CoreIds.IDS_LICENSE_CSHARP_DISABLED);
					// Any code not listed above falls back to the generic invalid-licence message.
					default:
						throw new Exception(VBUMShell.E_VBU_LICENSE_INVALID);
				}
			}
		}

		/// <summary> Do the migration</summary>
		///
		public virtual void  doMigration(string[] args)
		{
			// The one-argument overload asks for debug output.
			doMigration(args, true);
		}

		/// <summary> Do the migration</summary>
		///
		public virtual void  doMigration(string[] args, bool useDebug)
		{
			useDebug = true;
			// useDebug is set to true just above, so the banner and timing lines are written on
			// every run whatever the caller passed.
			if (useDebug)
			{
				Console.Out.WriteLine("Migration Started!!!");
				Console.Out.WriteLine("--------------------------------------------------- ");
			}

			// Ticks are 100 ns units, so dividing by 10000 gives milliseconds, and the constant
			// offset cancels in endTime - startTime. Example: a 25,000,000 tick run prints 2500ms.
			long startTime = (DateTime.Now.Ticks - 621355968000000000) / 10000;

			mSystem.MigrationRuntime.exec(execution);
			// close runs after exec returns, releasing the system, so this instance cannot run a
			// second migration.
			mSystem.close();

			long endTime = (DateTime.Now.Ticks - 621355968000000000) / 10000;

			if (useDebug)
			{
				Console.Out.WriteLine();
				Console.Out.WriteLine("--------------------------------------------------- ");
				Console.Out.WriteLine("Migration Finished. " + "Time elapsed: " + (endTime - startTime) + "ms");
			}
		}

		/// <returns> the system XML
		/// </returns>
		private XMLElement loadConfiguration(string[] args)
		{
			// The user configuration is loaded first with the command-line variables. The embedded
			// default is then loaded with an empty variables element, so only its own variables
			// apply to it.
			XMLElement system = loadConfigurationXML(args);

			Stream defSysXML = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(XML_SYSTEM);
			XMLElement defaultSystem = loadXML(new XMLElement(), defSysXML);
			defSysXML.Close();

			// When the user file has no task definitions element, the default element is attached
			// whole. Otherwise addAll adds the default definitions to the user's element.
			if (system.getChildByName(XMLStandardNames.XML_DEF_TASKS) == null)
			{
				system.addChild(defaultSystem.getChildByName(XMLStandardNames.XML_DEF_TASKS));
			}
			else
			{
				XMLElement systemTasks = system.getChildByName(XMLStandardNames.XML_DEF_TASKS);
				systemTasks.addAll(defaultSystem.getChildByName(XMLStandardNames.XML_DEF_TASKS));
			}

			prepareManagers(system, defaultSystem);

			return system;
		}

		/// <param name="system">the target system being configured</param>
		/// <param name="defaultSystem">the default system configuration</param>
		private void  prepareManagers(XMLElement system, XMLElement defaultSystem)
		{
			// The defaults are the base. Each user manager is passed to addReplaceChild on the
			// default managers element, keyed on its name attribute, so a user manager named like
			// a default stands in for it and other defaults remain. The merged default element
			// then replaces the user's managers element.
			XMLElement managers = system.getChildByName(XMLStandardNames.XML_MANAGERS);
			XMLElement defManagers = defaultSystem.getChildByName(XMLStandardNames.XML_MANAGERS);

			if (managers != null)
			{
				for (int i = 0; i < managers.ChildrenCount; i++)
				{
					string key = managers.getChild(i).getAttributeRequired(XMLStandardNames.XML_NAME);
					defManagers.addReplaceChild(managers.getChild(i), XMLStandardNames.XML_NAME, key);
				}
			}
			// The user's element is removed first, so the system ends up with a single managers
			// child.
			system.removeChild(XMLStandardNames.XML_MANAGERS);
			system.addChild(defManagers);
		}

		/// <returns> the system XML
		/// </returns>
		private XMLElement loadConfigurationXML(string[] args)
		{
			// Parses args against ARGUMENTS; the -config value read next names both the disk file
			// and the fallback resource.
			AppArgManager argManager = new AppArgManager();
			argManager.addArguments(ARGUMENTS);
			argManager.processArgs(args, true);

			string configFilename = argManager.getValue(ARG_SYSTEM_XML);

			FileInfo configFile = new FileInfo(configFilename);

			Stream sourceInput = null;
			// A disk file is tried first. Otherwise the same string is used as a manifest resource
			// name in this assembly.
			if (File.Exists(configFile.FullName))
			{
				sourceInput = new FileStream(configFile.FullName, FileMode.Open, FileAccess.Read);
			}
			else
			{
				sourceInput = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(configFilename);
			}

			if (sourceInput != null)
			{
				// System variables are added before the auto variables. addAutoVariables deletes
				// any same-named var before adding its own, so an auto argument overrides a system
				// variable of the same name.
				XMLElement variables = new XMLElement(XMLStandardNames.XML_VARIABLES);
				addSystemVariables(variables, argManager);
				addAutoVariables(variables, args);

				XMLElement system = loadXML(variables, sourceInput);

				return system;
			}
			else
			{
				Console.Out.WriteLine("Run Error...");
				Console.Out.WriteLine(" - Configuration file \"" + configFile.FullName + "\" not found!");
				Environment.Exit(1);
			}

			// Reached only formally: the compiler does not know that Environment.Exit never
			// returns.
			return null;
		}

		/// <summary>
		/// Each argument returned by processAutoArguments becomes a var named after it, replacing
		/// any existing var with that name.
		/// </summary>
		private void  addAutoVariables(XMLElement variables, string[] args)
		{
			AppArgManager argManager = new AppArgManager();
			AppArgument[] arguments = argManager.processAutoArguments(args);
			for (int i = 0; i < arguments.Length; i++)
			{
				XMLElement var = variables.getElement(XMLStandardNames.XML_NAME, arguments[i].Argument);
				if (var != null)
				{
					variables.remove(var);
				}
				addVariable(variables, arguments[i].Argument, argManager.getValue(arguments[i]), null);
			}
		}

		private void  addSystemVariables(XMLElement variables, AppArgManager argManager)
		{
			addVariable(variables, XMLStandardNames.XML_CONFIG, argManager.getValue(ARG_SYSTEM_XML), null);
			addVariable(variables, "configdir", new FileInfo(argManager.getValue(ARG_SYSTEM_XML)).DirectoryName, null);

			string source = argManager.getValue(ARG_SOURCE);
			if (source != null)
			{
				bool wildCard = source.IndexOf("*") >= 0;
				addVariable(variables, XMLStandardNames.XML_SOURCE, source, null);
				if (wildCard)
				{
					addVariable(variables, "sourcetype", XMLStandardNames.XML_DIR, null);
				}
				else
				{
					addVariable(variables, "sourcetype", XMLStandardNames.XML_FILE, null);
				}
			}

			// The source's directory is the default for workdir and resourcedir when those
			// arguments are omitted; with no source as well, the default stays null.
			string siblingDir = null;
			if (source != null)
			{
				siblingDir = new FileInfo(source).DirectoryName;
			}

			addVariable(variables, "workdir", argManager.getValue(ARG_WORKDIR), siblingDir);

			addVariable(variables, "resourcedir", argManager.getValue(ARG_RESOURCEDIR), siblingDir);
		}

		/// <summary>
		/// Always appends a new var without checking for an existing one of the same name. A null
		/// value falls back to defaultValue, which may itself be null.
		/// </summary>
		private void  addVariable(XMLElement parent, string name, string value, string defaultValue)
		{
			XMLElement var = new XMLElement(XMLStandardNames.XML_VAR);
			var.setAtribute(XMLStandardNames.XML_NAME, name);
			if (value == null)
			{
				var.setAtribute(XMLStandardNames.XML_VALUE, defaultValue);
			}
			else
			{
				var.setAtribute(XMLStandardNames.XML_VALUE, value);
			}
			parent.addChild(var);
		}

		/// <param name="variables">specific variables to be considered in the loaded XML
		/// </param>
		/// <returns> loaded XML
		/// </returns>
		private XMLElement loadXML(XMLElement variables, Stream sourceInput)
		{
			// The stream is closed as soon as it is parsed. prepareXML then substitutes variables
			// and expands includes, and processInclude calls back into this method, so included
			// files are prepared the same way recursively.
			XMLDocument xmlDocument = new XMLDocument();
			xmlDocument.loadXML(sourceInput);
			sourceInput.Close();
			return prepareXML(variables, xmlDocument.RootElement);
		}

		/// <summary>
		/// Substitutes variables into the raw text before parsing, whereas loadXML applies them to
		/// the parsed tree.
		/// </summary>
		private XMLElement loadXMLApplyVars(XMLElement variables, Stream sourceInput)
		{
			string xml = Utils.loadString(sourceInput);
			xml = XMLUtilities.applyVariables(xml, variables);
			return XMLUtilities.loadXML(new MemoryStream(SupportClass.ToByteArray(xml)));
		}

		/// <param name="variables">specific variables to be considered in the XML
		/// </param>
		/// <param name="root">the root of the XML
		/// </param>
		/// <returns> the XML with its variables unified
		/// </returns>
		private XMLElement unifyVars(XMLElement variables, XMLElement root)
		{
			// When the root declares its own variables element, the passed variables are copied
			// into it; otherwise the passed element is used alone.
			XMLElement rootVariables = root.getChildByName(XMLStandardNames.XML_VARIABLES);

			if (rootVariables == null)
			{
				rootVariables = variables;
			}
			else
			{
				rootVariables.copyChildren(variables);
			}


			// Later entries in child order replace earlier ones of the same name. Example: [x=1,
			// y=2, x=3] becomes [y=2, x=3].
			XMLElement[] rootVars = rootVariables.getChildren("var");

			XMLElement unifiedVariables = new XMLElement();
			for (int i = 0; i < rootVars.Length; i++)
			{
				XMLElement el = unifiedVariables.getChildByAttr(XMLStandardNames.XML_NAME, rootVars[i].getAttribute(XMLStandardNames.XML_NAME));
				if (el != null)
				{
					unifiedVariables.remove(el);
				}
				unifiedVariables.addChild(rootVars[i]);
			}

			// A debug attribute greater than zero on the variables element prints the final
			// name=value list.
			if (rootVariables.getAttribute(XMLStandardNames.XML_DEBUG, 0) > 0)
			{
				XMLElement[] lstVars = unifiedVariables.getChildren(XMLStandardNames.XML_VAR);
				Console.Out.WriteLine("[MigrationManager] declared variables are: ");
				for (int i = 0; i < lstVars.Length; i++)
				{
					Console.Out.WriteLine("    " + lstVars[i].getAttribute(XMLStandardNames.XML_NAME) + "=" + lstVars[i].getAttribute(XMLStandardNames.XML_VALUE));
				}
			}


			return unifiedVariables;
		}

		/// <param name="variables">the XML variables
		/// </param>
		/// <param name="root">the root of the XML
		/// </param>
		/// <returns> the XML prepared with its variables processed and the includes replaced
		/// </returns>
		private XMLElement prepareXML(XMLElement variables, XMLElement root)
		{
			XMLElement unifiedVariables = unifyVars(variables, root);

			// Variables are applied to the tree before includes are expanded. The same unified set
			// is then passed to each include, so included files see these values.
			XMLUtilities.applyVariables(root, unifiedVariables);

			// load and process all includes
			processIncludes(getIncludes(root, true), unifiedVariables);
			return root;
		}

		/// <summary>
		/// Does not descend into an include element itself. With deep set false, only direct
		/// children are examined. All includes are collected before any is replaced, so includes
		/// inside included files are handled by their own nested loadXML.
		/// </summary>
		private XMLElement[] getIncludes(XMLElement root, bool deep)
		{
			IList includes = new ArrayList();
			for (int i = 0; i < root.ChildrenCount; i++)
			{
				XMLElement child = root.getChild(i);
				if ((child.Name != null) && child.Name.Equals(XMLStandardNames.XML_INCLUDE))
				{
					includes.Add(child);
				}
				else if (deep)
				{
					Utils.copyInto(getIncludes(child, deep), includes);
				}
			}
			return (XMLElement[]) (new ArrayList(includes).ToArray(typeof(XMLElement)));
		}

		private void  processIncludes(XMLElement[] includes, XMLElement allVariables)
		{
			for (int i = 0; i < includes.Length; i++)
			{
				processInclude(includes[i], allVariables);
			}
		}

		private void  processInclude(XMLElement include, XMLElement allVariables)
		{
			FileInfo configFilename = new FileInfo(include.getAttributeRequired(XMLStandardNames.XML_URL));
			// select defaults to ".", and XMLUtilities.select picks the elements of the included
			// file that take the include's place.
			string select = include.getAttribute(XMLStandardNames.XML_SELECT, ".");

			//Try to find the file in the physical disc, then in the embedded resources:
			Stream sourceInput = null;
			if (File.Exists(configFilename.FullName))
			{
				sourceInput = new FileStream(configFilename.FullName, FileMode.Open, FileAccess.Read);
			}
			else
			{
				// The raw url attribute, not the resolved full path, is used as the manifest
				// resource name.
				string ff = include.getAttributeRequired(XMLStandardNames.XML_URL);
				//Get the stream from the embedded resources:
				sourceInput = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ff);
			}

			XMLElement includeXML = loadXML(allVariables, sourceInput);

			XMLElement parent = include.Parent;
			// The index is recorded before removal. Inserting from the last selected element to
			// the first at that same index keeps their order. Example: [A,B,C] at index 2 gives
			// A,B,C at positions 2, 3 and 4.
			int includeIndex = parent.indexOf(include);
			parent.remove(include);

			XMLElement[] selectedByInclude = XMLUtilities.select(select, includeXML);
			for (int i = selectedByInclude.Length - 1; i >= 0; i--)
			{
				parent.addChild(includeIndex, selectedByInclude[i]);
			}
		}

		/// <summary> Cancels the executing migration. It is not possible to continue another migration.
		/// A new MigrationManager must be created.
		/// </summary>
		public void  cancelMigration()
		{
			// Calling this before setupMigration has no effect.
			if (mSystem != null)
			{
				mSystem.MigrationRuntime.stop();
			}
		}

		public void SetOut(TextWriter textWriter)
		{
			// Console.SetOut redirects all Console.Out writes in the application domain hosting
			// this object, including the progress lines of doMigration.
			System.Console.SetOut(textWriter);
		}

		/// <summary> This is the principal method which is called when we execute MigrationManager from
		/// command line
		/// </summary>
		/// <param name="args">The Arguments passed using the command line
		/// </param>
		[STAThread]
        public static void Main(string[] args)
		{
			// Any exception, licence errors included, is printed to standard error and Main then
			// returns normally.
			try
			{
				MigrationManager mgr = new MigrationManager();
				mgr.setupMigration(args);
				mgr.doMigration(args);
			}
			catch (System.Exception e)
			{
                SupportClass.WriteStackTrace(e,Console.Error);
			}
		}
	}
}

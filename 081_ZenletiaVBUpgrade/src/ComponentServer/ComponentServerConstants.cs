/*
 * Holds a fixed vocabulary of parser atoms and a row of compound slots, all as public static
 * fields of one class. Most atoms are StringAtom objects holding identifier names, type names,
 * messages and doc-comment fragments. Quote and DotCharacter are CharacterAtom objects, and Zero
 * through Seven wrap long literals (0L to 7L) in IntegerAtom. Each atom is built once by a static
 * field initializer, in declaration order, before any static field of the class is first read, and
 * that single object is then shared by all readers. The Compound fields below the atoms start
 * empty. Nothing here fills them.
 */
using System;

namespace Zenletia.VBUpgrade.ComponentServer
{	
	[Serializable]
	public partial class ComponentServerConstants
	{
		/// <summary>
		/// The constructor is empty because every member shown is static, so callers reach the
		/// atoms through the class name and need no instance. Creating an instance does not copy or
		/// reset any static field. Because the class is partial, other declarations of the same
		/// class may add members alongside these. The Serializable attribute covers instance state
		/// only: static fields such as the atoms and compound slots are never written out with an
		/// instance or read back into one.
		/// </summary>
		public ComponentServerConstants()
		{
		}
        /// <summary>
        /// GetDefaultInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDefaultInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDefaultInstance");
        /// <summary>
        /// / Returns the default instance for the given type
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnsDefaultInstanceComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ Returns the default instance for the given type");
        /// <summary>
        /// RegisterInitGlobalVarsDelegate
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterInitGlobalVarsDelegate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterInitGlobalVarsDelegate");
        /// <summary>
        /// del
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Del = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("del");
        /// <summary>
        /// / Registers a delegate used to reset global var values for component server implementations that do not used AppDomains or Processes
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegistersDelegateComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ Registers a delegate used to reset global var values for component server implementations that do not used AppDomains or Processes");
        /// <summary>
        /// Empty Try/Catch is needed to catch errors when server is shuting down
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyTryCatchComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Empty Try/Catch is needed to catch errors when server is shuting down");
        /// <summary>
        /// DisposeInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisposeInstance");
        /// <summary>
        /// instance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("instance");
        /// <summary>
        /// Dispose
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dispose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
        /// <summary>
        /// / Removes an existing instances of a class of type T
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemovesInstanceComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ Removes an existing instances of a class of type T");
        /// <summary>
        /// isExternal
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsExternal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isExternal");
        /// <summary>
        /// CreateInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateInstance");
        /// <summary>
        /// oldInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OldInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("oldInstance");
        /// <summary>
        /// Create
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Create = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Create");
        /// <summary>
        /// / &lt;returns&gt;&lt;/returns&gt;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnsTagComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ <returns></returns>");
        /// <summary>
        /// &gt;&lt;/typeparam&gt;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeParamEndTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("></typeparam>");
        /// <summary>
        /// T
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("T");
        /// <summary>
        /// &quot;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Quote = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
        /// <summary>
        /// / &lt;typeparam name=
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeParamStartTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ <typeparam name=");
        /// <summary>
        /// / &lt;/summary&gt;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryEndTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ </summary>");
        /// <summary>
        /// / Creates a new instances of a class of type T
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreatesInstanceComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ Creates a new instances of a class of type T");
        /// <summary>
        /// / &lt;summary&gt;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryStartTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("/ <summary>");
        /// <summary>
        /// StaticInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StaticInstance");
        /// <summary>
        /// value
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
        /// <summary>
        /// Instance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Instance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
        /// <summary>
        /// _instance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceField = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_instance");
        /// <summary>
        /// StandAloneExecution
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandAloneExecution = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandAloneExecution");
        /// <summary>
        /// Type not supported in this factory
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNotSupportedMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type not supported in this factory");
        /// <summary>
        /// System.Exception
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemException = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        /// <summary>
        /// instanceType
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceTypeParameter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("instanceType");
        /// <summary>
        /// System.Type
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
        /// <summary>
        /// MakeNewInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MakeNewInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MakeNewInstance");
        /// <summary>
        /// ImplementationType
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImplementationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImplementationType");
        /// <summary>
        /// IComponentServerHelper
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IComponentServerHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IComponentServerHelper");
        /// <summary>
        /// ComponentServerImplementationType
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentServerImplementationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentServerImplementationType");
        /// <summary>
        /// AppDomains
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppDomains = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppDomains");
        /// <summary>
        /// NoDomains
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoDomains = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoDomains");
        /// <summary>
        /// Process
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Process = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Process");
        /// <summary>
        /// Main
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
        /// <summary>
        /// System.Windows.Forms.Application.Run
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplicationRun = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application.Run");
        /// <summary>
        /// Review main startup note emitted into generated code
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReviewMainStartupComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TODO Review main startup. If your ActiveX uses GUI elements, then you will have to create different threads and start the Application.Run method");
        /// <summary>
        /// FinishStartup
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinishStartup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FinishStartup");
        /// <summary>
        /// args
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Args = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("args");
        /// <summary>
        /// ServerMain
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServerMain = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ServerMain");
        /// <summary>
        /// typeof
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOf = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        /// <summary>
        /// GetType
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        /// <summary>
        /// _
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Underscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        /// <summary>
        /// DefaultInstance
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultInstance");
        /// <summary>
        /// TriggerClassInitialization
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TriggerClassInitialization = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TriggerClassInitialization");
        /// <summary>
        /// RegisterClientIpcChannel
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterClientIpcChannel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterClientIpcChannel");
        /// <summary>
        /// ComponentServerFactory
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentServerFactory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentServerFactory");
        /// <summary>
        /// Sub Main
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubMain = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sub Main");
        /// <summary>
        /// .Dispose
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotDispose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Dispose");
        /// <summary>
        /// .Create
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotCreate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Create");
        /// <summary>
        /// Change Create using Component Server
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeCreateDescription = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change Create using Component Server");
        /// <summary>
        /// statement
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Statement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
        /// <summary>
        /// New
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("New");
        /// <summary>
        /// .
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        /// <summary>
        /// .
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        /// <summary>
        /// InitGlobalVarsDelegate
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitGlobalVarsDelegate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitGlobalVarsDelegate");
        /// <summary>
        /// RegisterGlobalVarsDelegate
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterGlobalVarsDelegate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterGlobalVarsDelegate");
        /// <summary>
        /// InitGlobalVars
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitGlobalVars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitGlobalVars");
        /// <summary>
        /// Factory
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Factory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Factory");
        /// <summary>
        /// RegisterInitGlobalVarsDelegates
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterInitGlobalVarsDelegates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterInitGlobalVarsDelegates");
        /// <summary>
        /// ComponentSingleUseClassHelper
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentSingleUseClassHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentSingleUseClassHelper");
        /// <summary>
        /// GlbComponentSingleUseClassHelper
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlbComponentSingleUseClassHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GlbComponentSingleUseClassHelper");
        /// <summary>
        /// ComponentClassHelper
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentClassHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentClassHelper");
        /// <summary>
        /// VB_MultiUse
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMultiUse = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_MultiUse");
        /// <summary>
        /// VB_Creatable
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCreatable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_Creatable");
        /// <summary>
        /// VB_GlobalNameSpace
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbGlobalNameSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_GlobalNameSpace");
        /// <summary>
        /// VB_PredeclaredId
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPredeclaredId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_PredeclaredId");
        /// <summary>
        /// VB_Exposed
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbExposed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_Exposed");
        /// <summary>
        /// Exe
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Exe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exe");
        /// <summary>
        /// OleExe
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleExe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleExe");
        /// <summary>
        /// OleDll
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDll = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleDll");
        /// <summary>
        /// Control
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Control = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        /// <summary>
        /// ProjectType
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProjectType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProjectType");
        /// <summary>
        /// 0
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        /// <summary>
        /// 7
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Seven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
        /// <summary>
        /// 6
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Six = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
        /// <summary>
        /// 5
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Five = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        /// <summary>
        /// 4
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Four = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        /// <summary>
        /// 3
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Three = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        /// <summary>
        /// 2
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Two = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        /// <summary>
        /// 1
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// &quot;&quot;
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// Compound01 to Compound42 are typed as compound s-expressions from the compounds
        /// namespace, unlike the single-value atoms above. Each one starts as null, so reading a
        /// slot before it is assigned gives null, and any member access on that result throws
        /// NullReferenceException. Check a slot for null or make sure it has been assigned before
        /// you use it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound01 = null;
        /// <summary>
        /// None of the slots is readonly, so any code can assign one at any time. The new value
        /// replaces the old one for every reader in the same AppDomain, because a static field has
        /// exactly one storage location per type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound09 = null;
        /// <summary>
        /// The slots carry only a sequence number in their names, and nothing shown links a number
        /// to a particular atom or structure. To learn what a slot holds, look at the code that
        /// assigns it, not at its position in this list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound14 = null;
        /// <summary>
        /// The explicit null initializers change nothing at runtime, because a static reference
        /// field is already null before any initializer runs. Their order also has no effect,
        /// unlike the atom initializers above, which each build a new object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound24 = null;
        /// <summary>
        /// The slots are separate fields rather than an array, so each one is referenced by its own
        /// name. Adding or removing a slot changes the set of names that compiles, and no count or
        /// index check exists to catch a mismatch.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound41 = null;
        /// <summary>
        /// Compound42 is the last of 42 contiguous slots, numbered 01 to 42. The two-digit
        /// numbering keeps their names in numeric order when sorted as text, for example Compound09
        /// before Compound10.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound42 = null;
    }
}

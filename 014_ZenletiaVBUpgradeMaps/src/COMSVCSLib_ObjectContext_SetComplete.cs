/*
 * Defines two closures for the Kablok evaluator, plus the symbols and string atoms they share,
 * that each turn a call with exactly one argument into a generated expression. The SetComplete
 * closure ignores the value of its argument and returns the result of applying :funcall to the
 * result of :id over the string System.EnterpriseServices.ContextUtil.SetComplete. The
 * ObjectControl closure binds its argument, then returns Extend applied to two Epair results. Each
 * apply first runs a frame builder that checks the argument count, throws on any other count, and
 * only then adjoins the frame to the captured environment and looks up the helper closures there.
 * Argument lists built on first use are kept in static fields and reused by later calls.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams; 
	/// <summary>
	/// Interned symbols shared as static fields and created once when the type initializes; the
	/// casts throw InvalidCastException if SymbolTable.getSymbol returns anything other than a
	/// SymbolAtom for a name. Of these, the apply methods here read only IdKeywordSymbol and
	/// FuncallKeywordSymbol, as lookup keys.
	/// </summary>
	[Serializable()]
	public class SymbolNames
	{
		public static SymbolAtom NameSymbol = (SymbolAtom) SymbolTable.getSymbol("name");
		public static SymbolAtom ResultArrowSymbol = (SymbolAtom) SymbolTable.getSymbol("->res");
		public static SymbolAtom ObjectContextSymbol = (SymbolAtom) SymbolTable.getSymbol("objcntex");
		public static SymbolAtom RoleSymbol = (SymbolAtom) SymbolTable.getSymbol("role");
		public static SymbolAtom IdKeywordSymbol = (SymbolAtom) SymbolTable.getSymbol(":id");
		/// <summary>
		/// Used only as a key for newEnv.lookupVariable, so the closure that runs is whatever is
		/// bound to :funcall in the captured environment chain, not something stored here.
		/// </summary>
		public static SymbolAtom FuncallKeywordSymbol = (SymbolAtom) SymbolTable.getSymbol(":funcall");
		public static SymbolAtom ServerNameSymbol = (SymbolAtom) SymbolTable.getSymbol("srvname");
		public static SymbolAtom MapCreateObjectSymbol = (SymbolAtom) SymbolTable.getSymbol("map-create-object");
		public static SymbolAtom CallMarkerSymbol = (SymbolAtom) SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListMarkerSymbol = (SymbolAtom) SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ClassSymbol = (SymbolAtom) SymbolTable.getSymbol("cls");
		public static SymbolAtom DefaultValueMarkerSymbol = (SymbolAtom) SymbolTable.getSymbol("&default-value");
		public static SymbolAtom ExpressionSymbol = (SymbolAtom) SymbolTable.getSymbol("expression");
		public static SymbolAtom SegmentSymbol = (SymbolAtom) SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = (SymbolAtom) SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = (SymbolAtom) SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = (SymbolAtom) SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = (SymbolAtom) SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = (SymbolAtom) SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = (SymbolAtom) SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = (SymbolAtom) SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = (SymbolAtom) SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = (SymbolAtom) SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = (SymbolAtom) SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DefIndentationSymbol = (SymbolAtom) SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Static state shared by every closure instance: Compound slots that start null and are filled
	/// the first time a closure builds that argument list, and string atoms created once at type
	/// initialization. Static fields are not part of instance serialization, so the Serializable
	/// attribute does not carry these caches.
	/// </summary>
	[Serializable()]
	public class SharedAtoms
	{
		/// <summary>
		/// Filled by COMSVCSLib_ObjectContext_SetComplete.apply on its first successful call with
		/// the one-element list (SetCompleteName); later calls see it non-null and reuse the same
		/// Compound instead of allocating a new one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetCompleteArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsAlpha = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsBravo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsCharlie = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsDelta = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsEcho = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsFoxtrot = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsGolf = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsHotel = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsIndia = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsJuliet = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsKilo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsLima = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstructArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CreatePropertyArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsMike = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsNovember = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsOscar = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsPapa = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsQuebec = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsRomeo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsSierra = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsTango = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsUniform = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsVictor = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsWhiskey = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsXray = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsYankee = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsZulu = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsAmber = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsBirch = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsCedar = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsDune = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsElm = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsFern = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsGrove = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsHeath = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsIris = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsJuniper = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsKelp = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsLarch = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsMoss = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsNettle = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsOak = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsPine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgsReed = null;
		/// <summary>
		/// Read by the SetComplete closure: it becomes the only element of SetCompleteArgs, the
		/// list handed to the :id closure.
		/// </summary>
		public static StringAtom SetCompleteName = new StringAtom("System.EnterpriseServices.ContextUtil.SetComplete");
		public static StringAtom SetAbortName = new StringAtom("System.EnterpriseServices.ContextUtil.SetAbort");
		public static StringAtom GetNamedPropertyName = new StringAtom("System.EnterpriseServices.ContextUtil.GetNamedProperty");
		public static StringAtom IsSecurityEnabledName = new StringAtom("System.EnterpriseServices.ContextUtil.IsSecurityEnabled");
		public static StringAtom IsInTransactionName = new StringAtom("System.EnterpriseServices.ContextUtil.IsInTransaction");
		public static StringAtom IsCallerInRoleName = new StringAtom("System.EnterpriseServices.ContextUtil.IsCallerInRole");
		public static StringAtom EnableCommitName = new StringAtom("System.EnterpriseServices.ContextUtil.EnableCommit");
		public static StringAtom DisableCommitName = new StringAtom("System.EnterpriseServices.ContextUtil.DisableCommit");
		public static StringAtom StringTypeName = new StringAtom("string");
		public static StringAtom IObjectConstructStringName = new StringAtom("IObjectConstructString");
		public static StringAtom ComSvcsLibName = new StringAtom("COMSVCSLib");
		public static StringAtom ConstructName = new StringAtom("Construct");
		public static StringAtom ServicedComponentName = new StringAtom("System.EnterpriseServices.ServicedComponent");
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom CreatePropertyName = new StringAtom("CreateProperty");
		public static StringAtom SharedPropertyGroupName = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom SharedPropertyName = new StringAtom("System.EnterpriseServices.SharedProperty");
		public static StringAtom GetOriginalCreatorNameText = new StringAtom("GetOriginalCreatorName");
		public static StringAtom OriginalCallerAccountNameText = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
		public static StringAtom GetDirectCreatorNameText = new StringAtom("GetDirectCreatorName");
		public static StringAtom DirectCallerAccountNameText = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
		public static StringAtom SecurityCallContextName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static StringAtom GetSecurityCallContextName = new StringAtom("GetSecurityCallContext");
		public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
		public static StringAtom LockModesName = new StringAtom("LockModes");
		public static StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
		public static StringAtom PropertyReleaseModeStandardName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static StringAtom PropertyReleaseModeProcessName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static StringAtom PropertyReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static StringAtom PropertyLockModeSetGetName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static StringAtom PropertyLockModeMethodName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static StringAtom PropertyLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BlankText = new StringAtom("");
	}
	/// <summary>
	/// Closure for SetComplete: whatever single value it is given, it produces the same
	/// :funcall-over-:id result, because the argument is checked for count but never bound.
	/// </summary>
	[Serializable()]
	public class COMSVCSLib_ObjectContext_SetComplete : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores the defining environment in the base ClosureAtom; apply later adjoins its
		/// argument frame onto this inherited env, since apply itself takes no environment.
		/// </summary>
		public COMSVCSLib_ObjectContext_SetComplete(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Validates the argument count before any environment is built. For args = (x) this
			// returns the empty PairFrame.nil; for () or (x y) it returns the shared empty-stream
			// sentinel.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_l1 = BuildSingleFrame(args, newEnv, globals);
			// Compares by reference against the shared sentinel, so any count other than one ends
			// here with a plain Exception and nothing further is looked up or evaluated.
			if (args_l1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The frame adds no bindings, so every lookup through newEnv falls through to the
			// captured environment; it is adjoined so the later lookups run against a child scope
			// of env.
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_l1.getHead());
			// Evaluates inside-out: :id is applied to the cached list
			// ("System.EnterpriseServices.ContextUtil.SetComplete") with a null expression, that
			// result is consed onto nil to make a one-element list, and :funcall is applied to
			// that list. Its Flowable is returned unchanged as this closure's result.
			return newEnv.lookupVariable(SymbolNames.FuncallKeywordSymbol).apply(newEnv.lookupVariable(SymbolNames.IdKeywordSymbol).apply(SharedAtoms.SetCompleteArgs == null?SharedAtoms.SetCompleteArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SharedAtoms.SetCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SharedAtoms.SetCompleteArgs, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns Flowable rather than Frame so that a single return type carries both outcomes: a
		/// frame when the argument list has exactly one element, or KStream.theEmptyStream as the
		/// rejection signal that apply checks for.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads as exp != nil and exp.cdr == nil, i.e. exactly one element.
			// Short-circuiting means cdr is read only once exp is known not to be nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for ObjectControl: binds its single argument and returns the result of Extend
	/// applied to two Epair results built from the SecurityPropertyConstants and SymbolNames types
	/// qualified by priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel, not from
	/// this file's SymbolNames and SharedAtoms.
	/// </summary>
	[Serializable()]
	public class COMSVCSLib_ObjectControl : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Captures the defining environment in the base class; apply extends this env with the
		/// argument binding.
		/// </summary>
		public COMSVCSLib_ObjectControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Same one-argument rule as the SetComplete closure, but a successful result is a
			// frame holding a binding for the argument instead of an empty frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_l1 = BuildBindingFrame(args, newEnv, globals);
			// A missing argument or extra arguments make BuildBindingFrame return the sentinel,
			// and the call throws before any binding is adjoined.
			if (args_l1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// After adjoining, the argument is bound under TypeSymbol in newEnv, which is the
			// environment where Extend, Epair and Constructor are then looked up.
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_l1.getHead());
			// Traced from the inside: Constructor is applied to CachedCompoundOne =
			// (ServicedComponentTypeName) and its result is consed onto nil; TypeMapsName is
			// consed in front, giving (TypeMapsName ctorResult), which goes to Epair. Separately,
			// Epair is applied to CachedCompoundTwo = (ActiveXToIntrinsicName
			// ServicedComponentTypeName). The first Epair result is consed in front of a
			// one-element list holding the second, so Extend receives that two-element list, the
			// ActiveXToIntrinsic pair first. Both cached compounds are built on the first call and
			// reused afterwards.
			return newEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SymbolNames.ExtendSymbol).apply(newEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SymbolNames.EpairSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundTwo == null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.ActiveXToIntrinsicName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.ServicedComponentTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundTwo, null, globals).crossCons(newEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SymbolNames.EpairSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.TypeMapsName).crossCons(newEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SymbolNames.ConstructorSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundOne == null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundOne = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.ServicedComponentTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SecurityPropertyConstants.CachedCompoundOne, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Builds the argument frame for ObjectControl: starting from the empty PairFrame.nil, it
		/// adds one binding when the list has exactly one element, and otherwise returns
		/// KStream.theEmptyStream for apply to reject. For args ("X") the frame maps TypeSymbol to
		/// "X".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Equivalent to exp != nil and exp.cdr == nil; the short circuit keeps cdr from being
			// read on the empty list.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Binds exp.car, the lone element itself rather than the list. The result of
				// addBinding is assigned back to frame, so the frame returned is the one holding
				// the binding.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel.SymbolNames.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}

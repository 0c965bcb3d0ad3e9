/*
 * Defines three closure classes and three type constructors that install them as methods. When its
 * environment is not yet initialized, each constructor's execbody binds GetStr, Lprint and
 * ToResult (and SetOriginalType for two of the constructors) to closures of its paired class,
 * which differ only by closureid. A closure's apply dispatches on that id and matches the argument
 * list; most cases accept only an empty list. On a match it runs a helper in the closure's
 * environment extended by the match frame; a failed match produces theEmptyStream, which a shared
 * fallback resolves. The constructors' match methods decide which argument shapes their type
 * accepts.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
/// <summary>
/// Closure installed by SegmentTypeConstructor; closureid 0, 1 and 2 serve GetStr, Lprint and
/// ToResult respectively, as wired in SegmentTypeConstructor.execbody.
/// </summary>
[System.Serializable()]
public  class StreamForceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Used by closureid 2: looks up whatever is bound to ParamArrayKeyword in the given
	/// environment and applies it with an empty argument list and a null expression, returning that
	/// call's result unchanged.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceLookedUpValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(SymbolCatalog.ParamArrayKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	}
	/// <summary>
	/// Used by closureid 1 (Lprint); ignores env and globals and returns the fixed
	/// ParamArrayTypeName atom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return UpgradeAtoms.ParamArrayTypeName;
	}
	/// <summary>
	/// Used by closureid 0 (GetStr); ignores its arguments and returns the fixed EmptyStringAtom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return UpgradeAtoms.EmptyStringAtom;
	}
	/// <summary>
	/// Selects which switch case apply runs; set once by the constructor and carried over by
	/// getcopy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env is passed to the base; the globals argument is not stored, so apply uses the
	/// globals it receives per call.
	/// </summary>
	public StreamForceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Every case here accepts only an empty argument list: with Compound.nil the helper for this
	/// id runs, otherwise frame becomes theEmptyStream and the fallback after the switch decides
	/// the result.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// An id with no case leaves both frame and result at their default null values, so such a
		// closure returns null.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), frame = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		bool emptyCondition = false;
		switch (closureid) {
			case 2:
			{
				// Despite its name, emptyCondition is true when args is not nil, so the inner
				// branch runs only for a call with no arguments; the comparison is by reference
				// against the shared Compound.nil.
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The head of the empty match frame is adjoined to the closure's environment,
					// giving the helper a fresh scope to evaluate in.
					result = ForceLookedUpValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				// Storing the shared theEmptyStream marks the match as failed; the check after the
				// switch compares against this exact instance.
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 1:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnFirstResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 0:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnSecondResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
		}
		// Fallback for a failed match: it runs only when frame is theEmptyStream, leaving result
		// untouched on success.
		emptyCondition = !System.Object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!(emptyCondition)){
			// If the call expression is the Callxoperator symbol itself, the failure is passed up
			// as theEmptyStream rather than raised.
			emptyCondition = !System.Object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
			if(!(emptyCondition)){
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				// Any other symbol expression is returned as is; for example, a non-empty argument
				// list with exp being some other SymbolAtom yields that symbol.
				emptyCondition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if(!(emptyCondition)){
					result = exp;
				}
				else {
				// A failed match whose expression is neither Callxoperator nor a symbol is
				// reported as outside the language.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Produces a closure with the same closureid bound to the new environment; globals is passed
	/// as null because the constructor does not keep it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StreamForceClosure(this.closureid, env, null);
	}
}
/// <summary>
/// Type constructor for the AmpParamArray functor; unlike the two nil-matching constructors below,
/// its match accepts any expression.
/// </summary>
[System.Serializable()]
public class SegmentTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
	/// <summary>
	/// Creates a constructor over env and binds it to functor; the constructor also binds itself
	/// under VbParamArrayType, so one install defines two names in env.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallSegmentConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable( functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SegmentTypeConstructor(env, globals));
	}
	/// <summary>
	/// The three method bindings are made only on the first run for an environment; once env
	/// reports initialized, later runs define nothing.
	/// </summary>
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(env.IsInitialized())) {
			// Pairs GetStr with id 0 (EmptyStringAtom), Lprint with id 1 (ParamArrayTypeName) and
			// ToResult with id 2 (applies ParamArrayKeyword's value).
			env.defineMethod( SymbolCatalog.GetStr, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StreamForceClosure(0, env, globals));
			env.defineMethod( SymbolCatalog.Lprint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StreamForceClosure(1, env, globals));
			env.defineMethod( SymbolCatalog.ToResult, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StreamForceClosure(2, env, globals));
		}
	}
	/// <summary>
	/// Never reports a failed match: it always returns a frame built from the empty PairFrame by
	/// AddSegmentBinding, with the whole expression passed in.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil        ;
		return AddSegmentBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Returns a new frame binding ArrayType to a SegmentAtom wrapping exp with an empty tail; for
	/// an expression (a b) the frame holds ArrayType bound to a segment of (a b).
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayType, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )));
	}
	/// <summary>
	/// Sets the inherited env, globals and type fields, then registers itself under
	/// VbParamArrayType in e as a side effect of construction.
	/// </summary>
	public  SegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpParamArray) {
		env = e;
		globals = g;
		type = SymbolCatalog.VbParamArrayType;
		e.defineVariable(SymbolCatalog.VbParamArrayType,  this);
	}
}
/// <summary>
/// Closure installed by NilTypeConstructor; ids 0 to 3 serve SetOriginalType, GetStr, Lprint and
/// ToResult.
/// </summary>
[System.Serializable()]
public  class DefineClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Used by id 3 (ToResult): applies the value bound to VoidKeyword with an empty argument list
	/// and a null expression.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStoredProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(SymbolCatalog.VoidKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	}
	/// <summary>
	/// Used by id 2 (Lprint); returns the fixed VoidTypeName atom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyMarker(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return UpgradeAtoms.VoidTypeName;
	}
	/// <summary>
	/// Used by id 1 (GetStr); returns the same VoidTypeName atom as ReturnEmptyMarker.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNamedMarker(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return UpgradeAtoms.VoidTypeName;
	}
	/// <summary>
	/// Matches an argument list of exactly one element: the condition is true only when exp is not
	/// nil and its cdr is nil. For (x) it returns a frame binding NewType to x; for () or (x y) it
	/// returns theEmptyStream.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
		frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if(!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
		frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, exp.car));
		return frame;
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Reads NewType, which the match frame bound to the sole argument, and stores it into
	/// OriginalType; setVariable's result is what apply returns for id 0.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CopyVariableBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
	}
	public int closureid = 0;
	public DefineClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Ids 1 to 3 accept only an empty argument list; id 0 accepts exactly one argument via
	/// BindHeadIfSingle. Mismatches fall through to the shared fallback below.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), frame = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		bool emptyCondition = false;
		switch (closureid) {
			case 3:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeStoredProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 2:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnEmptyMarker(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 1:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnNamedMarker(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 0:
			{
				// Here frame comes from the one-argument matcher instead of being set directly, so
				// the same failure marker drives the fallback.
				frame = BindHeadIfSingle(args, env, globals);
				emptyCondition = !System.Object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				;
				// Here emptyCondition is true on a successful match, the opposite sense to the
				// other cases' use of the variable.
				if(emptyCondition){
					result = CopyVariableBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				break;
			}
		}
		// Same fallback as in StreamForceClosure: Callxoperator yields theEmptyStream, any other
		// symbol is returned, anything else throws.
		emptyCondition = !System.Object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!(emptyCondition)){
			emptyCondition = !System.Object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
			if(!(emptyCondition)){
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				emptyCondition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if(!(emptyCondition)){
					result = exp;
				}
				else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Copies keep the closureid and take the new environment; globals is dropped.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.DefineClosure2(this.closureid, env, null);
	}
}
/// <summary>
/// Type constructor for the AmpVoid functor whose match accepts only an empty argument list.
/// </summary>
[System.Serializable()]
public class NilTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
	/// <summary>
	/// Binds a new constructor to functor; construction also binds VbPrimitiveType to the same
	/// instance.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallNilConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable( functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NilTypeConstructor(env, globals));
	}
	/// <summary>
	/// Method bindings are made once per environment; the OriginalType definition after the guard
	/// runs on every call.
	/// </summary>
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(env.IsInitialized())) {
			// SetOriginalType uses id 0, which needs exactly one argument and copies it into
			// OriginalType.
			env.defineMethod( SymbolCatalog.SetOriginalType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.DefineClosure2(0, env, globals));
			env.defineMethod( SymbolCatalog.GetStr, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.DefineClosure2(1, env, globals));
			env.defineMethod( SymbolCatalog.Lprint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.DefineClosure2(2, env, globals));
			env.defineMethod( SymbolCatalog.ToResult, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.DefineClosure2(3, env, globals));
		}
		// Outside the initialization guard, so each execbody run resets OriginalType to
		// Compound.nil even when the methods already exist.
		env.defineVariable( SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	}
	/// <summary>
	/// Returns an empty frame only when exp is the shared Compound.nil by reference; any other
	/// expression gives theEmptyStream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil        ;
		if(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		return cframe;
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Stores env, globals and the VbPrimitiveType type, then registers itself under
	/// VbPrimitiveType in e.
	/// </summary>
	public  NilTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpVoid) {
		env = e;
		globals = g;
		type = SymbolCatalog.VbPrimitiveType;
		e.defineVariable(SymbolCatalog.VbPrimitiveType,  this);
	}
}
/// <summary>
/// Closure installed by EmptyFrameTypeConstructor; ids 0 to 3 serve SetOriginalType, GetStr, Lprint
/// and ToResult, mirroring DefineClosure2 with char-related atoms.
/// </summary>
[System.Serializable()]
public  class AssignClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Used by id 3 (ToResult): applies the value bound to CharKeyword with an empty argument list
	/// and a null expression.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeDefaultProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(SymbolCatalog.CharKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
	}
	/// <summary>
	/// Used by id 2 (Lprint); returns the fixed CharTypeName atom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSeparatorMarker(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return UpgradeAtoms.CharTypeName;
	}
	/// <summary>
	/// Used by id 1 (GetStr): picks between two atoms based on the GenerateCsharp setting in env.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectWhenTruthy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// Only the exact Globals.FALSE instance counts as false; any other head of
		// GenerateCsharp's value selects CharLowerTypeName, otherwise CharTypeName is returned.
		if(!System.Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = UpgradeAtoms.CharLowerTypeName;
			result = frame;
		}
		else result = UpgradeAtoms.CharTypeName;
		return result;
	}
	/// <summary>
	/// Same one-argument matcher as BindHeadIfSingle: (x) binds NewType to x, while an empty or
	/// longer list returns theEmptyStream.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
		frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if(!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
		frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, exp.car));
		return frame;
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Copies the matched argument from NewType into OriginalType; the setVariable result becomes
	/// apply's result for id 0.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignFromLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
	}
	public int closureid = 0;
	public AssignClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Ids 1 to 3 require no arguments, id 0 requires exactly one; failures reach the shared
	/// fallback after the switch.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), frame = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		bool emptyCondition = false;
		switch (closureid) {
			case 3:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeDefaultProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 2:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ReturnSeparatorMarker(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 1:
			{
				emptyCondition = !System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if(!(emptyCondition)){
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = SelectWhenTruthy(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				else {
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 0:
			{
				// The matcher's frame, or theEmptyStream, decides both whether the assignment runs
				// and whether the fallback applies.
				frame = BindFirstArgument(args, env, globals);
				emptyCondition = !System.Object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				;
				if(emptyCondition){
					result = AssignFromLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				break;
			}
		}
		// Fallback for a failed match: Callxoperator gives theEmptyStream, other symbols are
		// returned unchanged, anything else raises OutOfTheLanguageException.
		emptyCondition = !System.Object.ReferenceEquals(frame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!(emptyCondition)){
			emptyCondition = !System.Object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
			if(!(emptyCondition)){
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				emptyCondition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if(!(emptyCondition)){
					result = exp;
				}
				else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Recreates the closure with the same id over the new environment and a null globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.AssignClosure(this.closureid, env, null);
	}
}
/// <summary>
/// Type constructor for the AmpChar functor; like NilTypeConstructor it only matches an empty
/// argument list and shares its VbPrimitiveType type.
/// </summary>
[System.Serializable()]
public class EmptyFrameTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
	/// <summary>
	/// Binds a new constructor to functor; construction also binds VbPrimitiveType to this instance
	/// in env.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallEmptyFrameConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable( functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.EmptyFrameTypeConstructor(env, globals));
	}
	/// <summary>
	/// Installs the four AssignClosure methods only when env is not yet initialized.
	/// </summary>
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(env.IsInitialized())) {
			env.defineMethod( SymbolCatalog.SetOriginalType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.AssignClosure(0, env, globals));
			env.defineMethod( SymbolCatalog.GetStr, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.AssignClosure(1, env, globals));
			env.defineMethod( SymbolCatalog.Lprint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.AssignClosure(2, env, globals));
			env.defineMethod( SymbolCatalog.ToResult, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.AssignClosure(3, env, globals));
		}
		// Runs on every execbody call, resetting OriginalType to Compound.nil regardless of the
		// guard above.
		env.defineVariable( SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
	}
	/// <summary>
	/// Matches only the shared Compound.nil, returning an empty frame; every other expression
	/// yields theEmptyStream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil        ;
		if(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		return cframe;
		}
		else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Sets the inherited fields and registers itself under VbPrimitiveType in e, the same name
	/// NilTypeConstructor uses.
	/// </summary>
	public  EmptyFrameTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpChar) {
		env = e;
		globals = g;
		type = SymbolCatalog.VbPrimitiveType;
		e.defineVariable(SymbolCatalog.VbPrimitiveType,  this);
	}
}
}

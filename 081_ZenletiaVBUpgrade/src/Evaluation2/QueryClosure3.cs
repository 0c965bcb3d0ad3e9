/*
 * Implements a closure atom whose behaviour depends on closureid, which picks one of four rule
 * bodies. Each rule matches the argument list against a pattern, binds the matched pieces into a
 * Frame, and evaluates a result in the closure's environment adjoined with that frame. apply is
 * the single entry point. It runs the matcher for the chosen id, then either evaluates the body at
 * once or, when exp is CallXOperator, defers it through flatmap with a GenericInternalFunction
 * that calls back into call with a label and a state array. Matchers signal failure with
 * KStream.theEmptyStream, and a failed match drops into a shared fallback at the end of apply.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;


/// <summary>
/// Marked serializable; the only instance state declared here is closureid, and the environment is
/// passed to the ClosureAtom base.
/// </summary>
[System.Serializable()]
public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
	/// <summary>
	/// Selects which rule body apply runs (0 to 3); these ids are separate from the label numbers
	/// that call uses for deferred continuations.
	/// </summary>
	public int closureid = (int) (0);
	
	/// <summary>
	/// The globals argument is not stored; only the id and the environment handed to the base are
	/// kept, which is why getcopy can pass null for it.
	/// </summary>
	public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		base(env) {
		this.closureid = cid;
	}
	
	/// <summary>
	/// Matcher for rule 3: succeeds only when the argument list has exactly one element and binds
	/// nothing from it, so the result is the empty PairFrame used as a one-solution frame stream;
	/// zero or two or more arguments give the empty stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnresolvedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The negated test reads "exp is not nil and exp.cdr is nil"; for example (x) passes,
		// while () and (x y) fail.
		if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Body of rule 3: ignores the bound frame and always yields WellKnownAtoms.UnresolvedAtom.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUnresolved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return WellKnownAtoms.UnresolvedAtom;
	}
	
	/// <summary>
	/// Body of rule 2: appends the current module name and a suffix. For a sub name S the suffix is
	/// StringAppend(DotStringAtom, S). When the sub name equals EmptyStringAtom the suffix is
	/// EmptyStringAtom, so only the module name remains.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQualifiedName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp0 = env.lookupVariable(SymbolCatalog.StringAppend);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = env.lookupVariable(SymbolCatalog.CurrentModuleName);
		// exp2 is TRUE when EqualP of the current sub name and EmptyStringAtom returns FALSE, that
		// is when a sub name is present; it is kept as a Globals boolean so the next line can test
		// its head.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = ((((env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (WellKnownAtoms.EmptyStringAtom)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE: Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		// StringAppend receives a two-element list built with crossCons onto Compound.nil: the
		// module name first, then either EmptyStringAtom or the dot-prefixed sub name.
		return exp0.apply(exp1.crossCons((((exp2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? WellKnownAtoms.EmptyStringAtom: env.lookupVariable(SymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (WellKnownAtoms.DotStringAtom)).crossCons(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
    }
    
	/// <summary>
	/// Matcher for rule 1: starting from an empty frame, binds the whole argument list, of any
	/// length including none, to Params as a segment.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return this.BindParamsSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// iseg is not read; the segment spans exp up to Compound.nil, so Params holds every argument
	/// in order. The binding is added to the frame passed in, and the extended frame is returned as
	/// a one-solution stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))));
	}
	
	/// <summary>
	/// Body of rule 1: defines ResultantType as GetInnerType applied to the result of GetType over
	/// the Params elements, then returns either that type or AmpShort called with no arguments. The
	/// definition must come first because the return expression reads ResultantType, both directly
	/// and through IsAmpIntegerResult.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalResultantType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.ResultantType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.GetInnerType).apply(env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)))))).forceAllSolutions();
		// AmpShort is chosen only when both checks hold: the resultant type is an AmpInteger with
		// no arguments, and IsIntToShortForcedP run on ResultantType is not FALSE. If either head
		// is FALSE, ResultantType is returned unchanged.
		return (((((this.IsAmpIntegerResult(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsIntToShortForcedP, env.lookupVariable(SymbolCatalog.ResultantType))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.ResultantType))): ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.AmpShort).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)))));
	}
	
	/// <summary>
	/// Returns TRUE when the head of ResultantType matches the AmpInteger pattern with an empty
	/// argument list, and FALSE otherwise; the match runs against a fresh empty frame and its
	/// bindings are not kept.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsAmpIntegerResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp atom = env.lookupVariable(SymbolCatalog.ResultantType).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((!((((flow = this.MatchAmpInteger(atom, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) as bool? == true))) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {
			flow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		}
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// The match proceeds when the functor check of exp against AmpInteger returns non-null, and
	/// the checked compound's cdr must then be empty; a null check result gives the empty stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpInteger(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.AmpInteger)))))) != null))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this.MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object) (exp))).cdr, cframe, env, globals)));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Succeeds, passing cframe through unchanged, only when exp is Compound.nil; any remaining
	/// element gives the empty stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Matcher for rule 0: the argument list must hold exactly one element, by the same one-element
	/// test as rule 3, and that element must match the AmpFunType pattern.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
			return this.MatchAmpFunType(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Checks exp against the functor AmpFunType and hands its argument list, the cdr, to
	/// MatchFunTypeParts; a null check result gives the empty stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.AmpFunType)))))) != null))) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this.MatchFunTypeParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object) (exp))).cdr, cframe, env, globals)));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires at least one part: the first must be a VbType whose type symbol has an original
	/// type, and all remaining parts, possibly none, are bound to Rest. Filtering can leave several
	/// frames, so Rest is bound per frame through flatmap with label 1. The state array carries the
	/// remaining parts, env and globals in the order call reads them as state[0], state[1] and
	/// state[2].
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = this.FilterTypeSymbol(this.MatchVbType(exp.car, cframe, env, globals), env, globals);
			QueryClosure3 closure = this;
			int label = 1;
			var state = new object[]{exp.cdr, env, globals};
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (flow.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state))))));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds Rest to a segment covering all of exp, extending the frame that already holds
	/// TypeSymbol.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this.BindRestSegment(exp, exp, cframe, env, globals)));
	}
	
	/// <summary>
	/// iseg is unused here as well; the segment runs from exp to Compound.nil.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))));
	}
	
	/// <summary>
	/// Keeps a candidate frame only if HasOriginalType, evaluated in env adjoined with that frame,
	/// is not FALSE. An empty match stays empty. A single result is tested at once and returns
	/// matchresult itself or the empty stream. A result that is not a singleton stream is filtered
	/// through flatmap label 0, which maps each non-FALSE value to matchresult.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypeSymbol(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
			bool matched = (!(((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true)));
			if ((!(matched))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				{
					// Adjoining the candidate frame makes the TypeSymbol bound by MatchVbType
					// visible to HasOriginalType's lookup.
					result = this.HasOriginalType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (matchresult)))), globals);
					bool done = false;
					{
						bool check = (!((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true));
						if ((!(check))) {
							done = true;
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						if ((!(done))) {
							check = (!(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result)).isSingletonStream() as bool? == true));
							if (check) {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow2 = result;
								QueryClosure3 closure = this;
								int label = 0;
								var state = new object[]{matchresult};
								result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (flow2.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state))))));
							} else {
								// Compares the result object itself, not its head, with
								// Globals.FALSE; this works because HasOriginalType returns
								// Globals.TRUE or Globals.FALSE directly.
								check = (!((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result)) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) as bool? == true));
								if (check) {
									return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (matchresult));
								} else {
									return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
							}
						}
					}
				}
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result));
			}
		}
	}
	
	/// <summary>
	/// Returns TRUE when NullP of the OriginalType of TypeSymbol yields FALSE, meaning the bound
	/// type has a non-null original type. For example, if NullP returns TRUE this gives FALSE, and
	/// FilterTypeSymbol drops the frame.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasOriginalType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp0 = env.lookupVariable(SymbolCatalog.NullP);
		// the_sexecuting runs OriginalType on the TypeSymbol value, and the result is wrapped in a
		// one-element list so that NullP receives it as its single argument.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.TypeSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		var exp2 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp0.apply(exp1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
		return (((exp2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) as bool? == true)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE: Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
	}
	
	/// <summary>
	/// Extends the given frame with TypeSymbol bound to exp when AMHelper.isType accepts exp as a
	/// VbType in this environment; otherwise returns the empty stream.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbType, exp, env, globals)) {
			cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp))))));
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
	}
	
	/// <summary>
	/// Body of rule 0: applies AmpFunType to a list whose first element is the original type of
	/// TypeSymbol, followed by the Rest elements. So a matched (AmpFunType T a b) yields AmpFunType
	/// applied to OriginalType(T), a and b.
	/// </summary>
	public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.AmpFunType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.TypeSymbol)).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)));
	}
	
	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction: the label selects the step and state
	/// holds what the caller saved. Labels 2 and 3 adjoin arg's head, a frame, onto this closure's
	/// own env and run the rule 0 or rule 1 body with state[0] as Globals. Label 1 continues rule 0
	/// matching with arg as the frame, and label 0 is the FilterTypeSymbol test.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
		switch (label) {
			case 3: {
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before use, so that member holds whichever continuation assigned it last.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (arg.getHead()))));
				flow = this.EvalResultantType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
				break;
			}
			case 2: {
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (arg.getHead()))));
				flow = this.EvalFunType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
				break;
			}
			case 1: {
				flow = this.MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				break;
			}
			case 0: {
				// arg is one value from HasOriginalType; anything other than FALSE passes through
				// the candidate frame saved in state[0].
				if ((!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) as bool? == true))) {
					flow = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
		}
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (flow));
	}
	
	/// <summary>
	/// Entry point: args are the call's arguments, and exp decides how results are delivered. When
	/// exp is CallXOperator the body runs inside flatmap over every matched frame; otherwise only
	/// the head frame of the match is used and the body is evaluated once.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable el = null;
		switch (this.closureid) {
			// Rule 3: exactly one argument, and the result is UnresolvedAtom.
			case 3: {
				el = this.MatchUnresolvedArgs(args, env, globals);
				if ((!((el == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true))) {
					result = this.EvalUnresolved(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (el.getHead())))), globals);
				}
				break;
			}
			// Rule 2 matches only an empty argument list and binds nothing. Any argument makes el
			// the empty stream and sends the call to the fallback; this rule has no CallXOperator
			// branch.
			case 2: {
				if (((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as bool? == true)) {
					el = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this.EvalQualifiedName(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (el.getHead())))), globals);
				} else {
					el = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Rule 1: takes any arguments, binds them to Params, and yields the resultant type or
			// AmpShort.
			case 1: {
				el = this.MatchParams(args, env, globals);
				if ((!((el == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true))) {
					if ((!((exp == SymbolCatalog.CallXOperator) as bool? == true))) {
						result = this.EvalResultantType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (el.getHead())))), globals);
					} else {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = el;
						QueryClosure3 closure = this;
						int label = 3;
						var state = new object[]{globals};
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (flow.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state))))));
					}
				}
				break;
			}
			// Rule 0: takes one AmpFunType argument whose first part has an original type, and
			// yields the rewritten fun type.
			case 0: {
				el = this.MatchFunTypeArgs(args, env, globals);
				if ((!((el == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true))) {
					if ((!((exp == SymbolCatalog.CallXOperator) as bool? == true))) {
						result = this.EvalFunType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (el.getHead())))), globals);
					} else {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow2 = el;
						QueryClosure3 closure = this;
						int label = 2;
						var state = new object[]{globals};
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (flow2.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state))))));
					}
				}
				break;
			}
		}
		// Fallback after a failed match: under CallXOperator the call yields no solutions, a
		// symbol passed as exp is returned as the value, and anything else raises
		// OutOfTheLanguageException with exp.
		if (((el == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) as bool? == true)) {
			if (((exp == SymbolCatalog.CallXOperator) as bool? == true)) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) as bool? == true)) {
				result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp));
			} else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result));
	}
	
	/// <summary>
	/// Copies by closureid only and gives the new closure the supplied environment; globals is null
	/// because the constructor ignores it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new QueryClosure3(closureid, env, null);
	}
}
}

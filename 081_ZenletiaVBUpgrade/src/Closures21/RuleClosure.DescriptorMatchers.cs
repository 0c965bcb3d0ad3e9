/*
 * Pattern matchers and rule-body steps for RuleClosure that work on s-expressions with frames and
 * flowable streams. Each matcher takes an expression and a frame. It returns the frame, possibly
 * extended with bindings, or the empty stream to signal no match. Evaluate dispatches on the
 * expression bound to m67716 by trying a fixed series of matchers, adjoining the first frame of
 * the first success and running that case's step. DefineCandidate stores a value under z168195 and
 * then calls ResolveTarget, whose CheckDescriptor reads that variable back, so z168195 must be
 * defined before CheckDescriptor runs. Several steps pass env and globals to
 * GenericInternalFunction callbacks through flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures21 {

public partial class RuleClosure : ClosureAtom {
	/// <summary>
	/// Inverse of MatchUnderscore: yields cframe unchanged for any expression other than the
	/// underscore atom, and the empty stream for the underscore itself.
	/// </summary>
	public Flowable MatchNonUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(MatchUnderscore(exp,cframe,env,globals) == KStream.theEmptyStream)) {
			return KStream.theEmptyStream;
		}
		else
		return cframe;
	}
	
	/// <summary>
	/// Succeeds only on the nil compound, returning the frame without new bindings; any non-empty
	/// list fails.
	/// </summary>
	public Flowable MatchEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Compared with equalp, not reference equality; a match adds no binding and returns cframe
		// as is.
		if (!exp.equalp((Sexp)SexpConstants.UnderscoreCharAtom)) {
			return KStream.theEmptyStream;
		}
		else
		return cframe;
	}
	
	public Flowable DefineCandidate(Environment env, Globals globals) {
		Environment scope = env;
		SymbolAtom symbol;
		symbol = Symbols.z168195;
		Flowable testResult;
		// The nested condition is inverted: testResult becomes TRUE only when the outer call's
		// head is FALSE, so the stream below is built only in that case.
		if ((env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(
		Symbols.z167777).apply(env.lookupVariable(Symbols.m67780).apply(
		env.lookupVariable(Symbols.m67858).crossCons(((Sexp)SexpConstants.DotAtom)
		.crossCons(env.lookupVariable(Symbols.z167693).crossCons((
		Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(
		Symbols.m68132).crossCons((Flowable)Compound.nil)),null,globals)
		.crossCons((Flowable)Compound.nil),null,globals)).getHead() != 
		Globals.FALSE) {
			Flowable negated;
			negated = Globals.FALSE;
			testResult = negated;
		}
		else
		testResult = Globals.TRUE;
		// value decides the binding of z168195 below: FALSE binds nil, anything else binds the
		// result of the m68196 call. forceAllSolutions makes that definition happen before
		// ResolveTarget runs, because CheckDescriptor reads z168195.
		Flowable value;
		if (testResult.getHead() != Globals.FALSE) {
			Flowable flatmapping;
			flatmapping = env.lookupVariable(Symbols.z168201).apply(env.
			lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.
			m67858).crossCons((Flowable)Compound.nil),null,globals).
			crossCons((Flowable)Compound.nil),null,globals);
			// The callback captures env and globals in a two-element array together with index 12;
			// each element of the stream is passed through it.
			RuleClosure self = this;
			int index = 12;
			object[] args;
			args = new object[2];
			args[0] = env;
			args[1] = globals;
			value = flatmapping.flatmap(new GenericInternalFunction(self,index,args));
		}
		else
		value = Globals.FALSE;
		((Sexp)scope.defineVariable(symbol,(value.getHead() == Globals.FALSE) ? (Sexp)Compound
		.nil : env.lookupVariable(Symbols.m68196).apply(env.lookupVariable(
		Symbols.z168197).apply(env.lookupVariable(Symbols.z167769).crossCons((
		Flowable)Compound.nil),null,globals).crossCons((Flowable)
		Compound.nil),null,globals))).forceAllSolutions();
		return ResolveTarget(env,globals);
	}
	
	public Flowable ResolveTarget(Environment env, Globals globals) {
		// Wraps the caller's env in a new Environment before z168021 is set and forced.
		env = new Environment(env);
		env.setVariable(Symbols.z168021,MUtils.the_sexecuting(Symbols.m68092,env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(
		Symbols.z167827).apply(env.lookupVariable(Symbols.m67858).crossCons((
		Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(
		Symbols.z167769).crossCons(env.lookupVariable(Symbols.z167769).
		crossCons((Flowable)Compound.nil))),null,globals)).forceAllSolutions();
		Flowable value;
		// When this predicate on z168021 fails, z168021 itself is the result and callee is never
		// called.
		if (env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.
		z168021).crossCons((Flowable)Compound.nil),null,globals).
		getHead() != Globals.FALSE) {
			Flowable callee;
			callee = env.lookupVariable(Symbols.z167677);
			// testResult is FALSE when the prefix test fails or when the CheckDescriptor stream,
			// flatmapped with index 14, has a non-FALSE head. It is TRUE only when the prefix test
			// holds and that head is FALSE.
			Flowable testResult;
			if (env.lookupVariable(Symbols.m68220).apply(env.lookupVariable(
			Symbols.m67780).apply(((Sexp)SexpConstants.UserControlPrefixAtom).crossCons(env.
			lookupVariable(Symbols.z167693).crossCons((Flowable)Compound.
			nil)),null,globals).crossCons((Flowable)Compound.nil),null,
			globals).getHead() != Globals.FALSE) {
				Flowable flatmapping;
				flatmapping = CheckDescriptor(env,globals);
				RuleClosure self = this;
				int index = 14;
				object[] args;
				args = new object[2];
				args[0] = env;
				args[1] = globals;
				if (flatmapping.flatmap(new GenericInternalFunction(self,index,args)).
				getHead() != Globals.FALSE) {
					Flowable negated;
					negated = Globals.FALSE;
					testResult = negated;
				}
				else
				testResult = Globals.TRUE;
			}
			else
			testResult = Globals.FALSE;
			// A FALSE testResult makes callee receive m67996 after the z168071 transform, while
			// TRUE passes m67996 as is; either way it is wrapped in a one-element list.
			value = callee.apply(((testResult.getHead() == Globals.FALSE) ? MUtils.the_sexecuting(
			Symbols.z168071,env.lookupVariable(Symbols.m67768)).apply(env.
			lookupVariable(Symbols.m67996).crossCons((Flowable)Compound.nil),
			null,globals) : env.lookupVariable(Symbols.m67996)).crossCons((
			Flowable)Compound.nil),null,globals);
		}
		else
		value = env.lookupVariable(Symbols.z168021);
		return value;
	}
	
	/// <summary>
	/// Returns FALSE when the head of z168195 does not fit the descriptor shape. Otherwise it
	/// returns the negation of the lower-prefix test on m68214, the third descriptor field, with
	/// only the first matching frame adjoined.
	/// </summary>
	public Flowable CheckDescriptor(Environment env, Globals globals) {
		Sexp arg;
		arg = env.lookupVariable(Symbols.z168195).getHead();
		Flowable match;
		match = null;
		Frame cframe;
		cframe = PairFrame.nil;
		if ((match = MatchDescriptor(arg,cframe,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			Flowable testResult;
			if (env.lookupVariable(Symbols.m68220).apply(env.lookupVariable(
			Symbols.m67780).apply(((Sexp)SexpConstants.UserControlLowerPrefixAtom).crossCons(env.
			lookupVariable(Symbols.m68214).crossCons((Flowable)Compound.
			nil)),null,globals).crossCons((Flowable)Compound.nil),null,
			globals).getHead() != Globals.FALSE) {
				Flowable negated;
				negated = Globals.FALSE;
				testResult = negated;
			}
			else
			testResult = Globals.TRUE;
			return testResult;
		}
		else {
			match = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	
	public Flowable MatchDescriptor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression gives null when exp does not fit the z168219 functor;
		// otherwise the cdr, the arguments after the functor, goes to BindDescriptor.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.
			z168219)) != null) {
			return BindDescriptor(((Compound)exp).cdr,cframe,env,globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindDescriptor(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Requires exactly five arguments. For example, (a b c d e) binds m68212=a, z168213=b,
		// m68214=c, z168215=d and m68216=e, while four or six arguments yield the empty stream.
		if (exp.Length() == 5) {
			cframe = cframe.addBinding(new Binding(Symbols.m68212,(Flowable)exp.
			car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.z168213,(Flowable)exp.
			car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.m68214,(Flowable)exp.
			car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.z168215,(Flowable)exp.
			car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.m68216,(Flowable)exp.
			car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// A symbolic arg cannot be decided and throws. A FALSE arg triggers the alternative, and any
	/// other value is returned unchanged.
	/// </summary>
	public Flowable ContinueWithRenames(Sexp arg, Environment env, Globals globals) {
		bool condition;
		condition = !arg.symbolicP();
		if (!condition) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		condition = !(arg == Globals.FALSE);
		if (!condition) {
			// The z168209 test on z167769 picks between calling z168207 and m68208 with no
			// arguments. That result is listed after z168195 for m68206, and the renames call's
			// stream is flatmapped with index 13.
			Flowable flatmapping;
			flatmapping = env.lookupVariable(Symbols.z167785).apply(((Sexp)SexpConstants.
			RenamesAtom).crossCons(env.lookupVariable(Symbols.m68206).apply(env.
			lookupVariable(Symbols.z168195).crossCons(((MUtils.the_sexecuting(
			Symbols.z168209,env.lookupVariable(Symbols.m67768)).apply(env.
			lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil),
			null,globals).getHead() == Globals.FALSE) ? env.lookupVariable(
			Symbols.z168207).apply((Compound)Compound.nil,null,globals) : env.
			lookupVariable(Symbols.m68208).apply((Compound)Compound.nil,null,
			globals)).crossCons((Flowable)Compound.nil)),null,globals).
			crossCons((Flowable)Compound.nil)),null,globals);
			RuleClosure self;
			self = this;
			int index = 13;
			object[] args;
			args = new object[2];
			args[0] = env;
			args[1] = globals;
			return flatmapping.flatmap(new GenericInternalFunction(self,index,args));
		}
		else
		return arg;
	}
	
	/// <summary>
	/// After the symbolic check, returns FALSE for FALSE and arg otherwise, so the value comes back
	/// the same; only the exception changes the outcome.
	/// </summary>
	public Flowable PassCondition(Sexp arg, Environment env, Globals globals) {
		bool condition;
		condition = !arg.symbolicP();
		if (!condition) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		condition = !(arg == Globals.FALSE);
		if (!condition) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	
	/// <summary>
	/// On FALSE, every element of the m68200 stream is passed through the index 11 callback with
	/// env and globals; any other arg is returned as the result.
	/// </summary>
	public Flowable ContinueWithCandidates(Sexp arg, Environment env, Globals globals) {
		bool condition;
		condition = !arg.symbolicP();
		if (!condition) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		condition = !(arg == Globals.FALSE);
		if (!condition) {
			Flowable candidates;
			candidates = env.lookupVariable(Symbols.m68200);
			RuleClosure self;
			self = this;
			int index = 11;
			object[] args;
			args = new object[2];
			args[0] = env;
			args[1] = globals;
			return candidates.flatmap(new GenericInternalFunction(self,index,args));
		}
		else
		return arg;
	}
	
	/// <summary>
	/// Same behaviour as PassCondition: throws on a symbolic arg and otherwise returns the value it
	/// was given.
	/// </summary>
	public Flowable PassConditionAlt(Sexp arg, Environment env, Globals globals) {
		bool condition;
		condition = !arg.symbolicP();
		if (!condition) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		condition = !(arg == Globals.FALSE);
		if (!condition) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	
	/// <summary>
	/// Cases are tried in the order written, and the first non-empty match wins, so reordering
	/// changes which case handles an expression that fits several. Only the head frame of a match
	/// is adjoined. An expression that no case matches raises OutOfTheLanguageException.
	/// </summary>
	public Flowable Evaluate(Environment env, Globals globals) {
		Sexp arg;
		arg = env.lookupVariable(Symbols.m67716).getHead();
		Flowable match;
		match = null;
		Frame cframe;
		cframe = PairFrame.nil;
		if ((match = FilterMatchesAlt(BindExpression(arg,cframe,env,globals),env,globals)) != 
		KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return ExecuteSetup(env,globals);
		}
		else {
			// PairFrame.nil is passed here and for BindExpression3, where other cases pass cframe;
			// both are the empty frame at this point.
			if ((match = MatchSecondMarker(arg,PairFrame.nil,env,globals)) != KStream.
			theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return EvaluateSequence(env,globals);
			}
			else
			if ((match = ParseSecondForm(arg,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// Differs from the ParseFirstForm case only in transforming m67996 through z168071
				// before calling z167677.
				return env.lookupVariable(Symbols.z167677).apply(MUtils.the_sexecuting(
				Symbols.z168071,env.lookupVariable(Symbols.m67768)).apply(env.
				lookupVariable(Symbols.m67996).crossCons((Flowable)Compound.nil),
				null,globals).crossCons((Flowable)Compound.nil),null,globals);
			}
			else
			if ((match = ParseFirstForm(arg,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(
				Symbols.m67996).crossCons((Flowable)Compound.nil),null,globals);
			}
			else
			if ((match = FilterMatches(BindExpression2(arg,cframe,env,globals),env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return PrepareQuery(env,globals);
			}
			else
			if ((match = ResolveMatches(BindQuery(arg,cframe,env,globals),env,globals)) != 
			KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return RunPreamble(env,globals);
			}
			else
			if ((match = BindExpression3(arg,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return EvaluateFallback(env,globals);
			}
			else {
				throw new OutOfTheLanguageException((Flowable)SexpConstants.MatchCaseAtom);
			}
		}
	}
	
	public Flowable EvaluateFallback(Environment env, Globals globals) {
		((Sexp)env.defineVariable(Symbols.z168101,MUtils.the_sexecuting(Symbols.m67902,
		env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(
		Symbols.z167769).crossCons((Flowable)Compound.nil),null,globals)))
		.forceAllSolutions();
		Flowable testResult;
		// EvaluateQuery runs, forced for its effects, only when Holds returns a FALSE head. Its
		// value is discarded, and m68126 supplies the result.
		if (Holds(env,globals).getHead() != Globals.FALSE) {
			Flowable negated;
			negated = Globals.FALSE;
			testResult = negated;
		}
		else
		testResult = Globals.TRUE;
		((testResult.getHead() == Globals.FALSE) ? Compound.nil : EvaluateQuery(env,
		globals)).forceAllSolutions();
		return m68126(env,globals);
	}
}


}

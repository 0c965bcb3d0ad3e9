/*
 * Implements four pattern-matching closures for a Kablok runtime, selected by `closureid` in
 * `apply`. Each case first tests the argument list against a fixed shape. On success it builds a
 * `Frame` of bindings, adjoins it to the captured environment and evaluates a body through the
 * lookup and apply helpers. On failure it returns an empty stream, returns `exp` itself, or
 * throws, depending on `exp`. Case 3 also has a streamed path: when `exp` is the CallX operator,
 * it flatmaps over its frames and re-enters through `call` with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures26 {
[Serializable()]
public class PatternMatchClosure2 : ClosureAtom {
	/// <summary>
	/// Succeeds only for a list of exactly one element, and passes that element on to the string
	/// test with a fresh empty frame.
	/// </summary>
	public Flowable MatchSingleForm(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// The negated test is true only when the list is non-nil and its `cdr` is nil, that is,
		// the list has length one.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			return MatchStringForm(exp.car, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchStringForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			// The string is matched as a list of character atoms, so the literal check below can
			// walk it with `car` and `cdr`.
			return MatchLiteralSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Walks the character list against a fixed sequence of thirteen character atoms, consuming one
	/// character per step. Here `matched` is true on failure: when the list runs out or a character
	/// differs, the result is the empty stream. For example, a 12-character input reaches nil and
	/// fails, while a 15-character input whose first 13 characters agree passes on a 2-character
	/// remainder.
	/// </summary>
	public Flowable MatchLiteralSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.AtSignChar);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharC);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerO);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerN);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerT);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerR);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerO);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerL);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharA);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerR);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerR);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharLowerA);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		matched = exp == Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.CharY);
		if (!matched) {
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		// Whatever characters follow the fixed prefix, including none, become the remainder
		// segment.
		return BindRemainderSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds the rest symbol to a segment wrapping the remaining list, and returns the extended
	/// frame as the match result. `iseg` is not read.
	/// </summary>
	public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ReturnMatchedResult(Environment env, Globals globals) {
		return VbUpgradeNameAtoms.ControlArrayName;
	}
	/// <summary>
	/// Succeeds only for a one-element list, binding the object-type symbol to that element.
	/// </summary>
	public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ObjectTypeSymbol, exp.car));
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateSingleBinding(Environment env, Globals globals) {
		return ApplyConditionalBinding(env, globals);
	}
	/// <summary>
	/// Defines the parent-type variable in `env` as the result of the ancestor-lookup function
	/// applied to the object type. `forceAllSolutions` makes that result fully evaluated before it
	/// is read. If the null test on it yields FALSE, the symbol-table queries run; otherwise the
	/// result is the nil compound.
	/// </summary>
	public Flowable ApplyConditionalBinding(Environment env, Globals globals) {
		((Sexp)env.defineVariable(WellKnownSymbols.ParentTypeSymbol, env.lookupVariable(WellKnownSymbols.GetAncestorAllSourcesSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectTypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.ParentTypeSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? ExecuteSolutions(env, globals) : Compound.nil;
	}
	/// <summary>
	/// The info query is forced only for its effect, and its value is discarded. The complete-name
	/// query on the same parent type is what gets returned.
	/// </summary>
	public Flowable ExecuteSolutions(Environment env, Globals globals) {
		MUtils.the_sexecuting(WellKnownSymbols.GetInfoSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.ParentTypeSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.ParentTypeSymbol).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Succeeds only for exactly two arguments, binding the first to the variable-name symbol and
	/// the second to the module-name symbol.
	/// </summary>
	public Flowable BindPairOfArguments(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.VarNameSymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ModuleNameSymbol, exp.car));
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateAdjoinedBody(Environment env, Globals globals) {
		return EvaluateMatchResult(env, globals);
	}
	public Flowable EvaluateMatchResult(Environment env, Globals globals) {
		// Looks up the module name in the with-events table through the hash function and keeps
		// only the head of the result.
		Sexp initialString = env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.ModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.WithEventsTableSymbol).crossCons(Compound.nil)), null, globals).getHead();
		Flowable theframe = null;
		Frame failframe = PairFrame.nil;
		// The looked-up value must be a segment atom. Otherwise the result is FALSE and the
		// inclusion test never runs.
		if ((theframe = MatchSegmentValue(initialString, failframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)theframe.getHead());
			// With the list symbol now bound to the segment's contents, returns whether that list
			// includes the variable name.
			return env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.VarNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ListSymbol).crossCons(Compound.nil)), null, globals);
		}
		else {
			return Globals.FALSE;
		}
	}
	public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return BindSegmentOfCompound(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSegmentOfCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentToFrame(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Binds the list symbol to a segment over the whole compound. `iseg` is not read.
		return cframe = cframe.addBinding(new Binding(WellKnownSymbols.ListSymbol, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable MatchEmptyCompound(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// Succeeds only for a one-element list whose element equals the MDI form name atom. No
		// bindings are added, so the returned frame is empty.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.MdiFormName))) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable LookupResultVariable(Environment env, Globals globals) {
		return env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol);
	}
	/// <summary>
	/// Continuation used by the flatmap in case 3 of `apply`. Label 0 adjoins each streamed frame
	/// and returns the matched result. `state[0]` carries the `Globals` packed when the
	/// continuation was created.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 0:
				// The adjoined environment is stored in `InternalFunction.addjoinresult` before
				// use, and is then passed directly.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReturnMatchedResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
		}
		return result;
	}
	public int closureid = 0;
	/// <summary>
	/// The `globals` argument is not stored; only the id and the environment passed to the base are
	/// kept.
	/// </summary>
	public PatternMatchClosure2(int cid, Environment env, Globals globals) : base(env) {
		this.closureid = cid;
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable cframeHolder = null;
		Flowable dest = null;
		switch (closureid) {
			case 3:
				cframeHolder = MatchSingleForm(args, env, globals);
				if (cframeHolder != KStream.theEmptyStream) {
					// A non-CallX caller gets the single result computed from the frame's head. A
					// CallX caller gets a stream built by flatmapping the frames through `call`.
					if (exp != WellKnownSymbols.CallXOperatorSymbol) {
						dest = ReturnMatchedResult(env.adjoin((Frame)cframeHolder.getHead()), globals);
					}
					else {
						dest = cframeHolder.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
				}
				break;
			case 2:
				cframeHolder = BindSingleElement(args, env, globals);
				if (cframeHolder != KStream.theEmptyStream) {
					dest = EvaluateSingleBinding(env.adjoin((Frame)cframeHolder.getHead()), globals);
				}
				break;
			case 1:
				cframeHolder = BindPairOfArguments(args, env, globals);
				if (cframeHolder != KStream.theEmptyStream) {
					dest = EvaluateAdjoinedBody(env.adjoin((Frame)cframeHolder.getHead()), globals);
				}
				break;
			case 0:
				cframeHolder = MatchEmptyCompound(args, env, globals);
				if (cframeHolder != KStream.theEmptyStream) {
					dest = LookupResultVariable(env.adjoin((Frame)cframeHolder.getHead()), globals);
				}
				break;
		}
		// Failure handling is shared by all four cases. A CallX caller sees no solutions, a symbol
		// `exp` is returned unchanged, and any other `exp` raises `OutOfTheLanguageException`. An
		// id outside 0–3 leaves both holders null, so the method returns null.
		if (cframeHolder == KStream.theEmptyStream) {
			if (exp == WellKnownSymbols.CallXOperatorSymbol) {
				dest = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom) {
				dest = exp;
			}
			else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return dest;
	}
	/// <summary>
	/// Builds a new closure with the same id over the given environment. Passing null for globals
	/// has no effect, since the constructor ignores that argument.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new PatternMatchClosure2(closureid, env, null);
	}
}
}

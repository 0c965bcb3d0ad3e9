/*
 * Defines a generic type constructor whose pattern is a head of type RConstructorType, then zero
 * or more RType elements, then zero or more constructor parameters. match binds the head as
 * TypeSymbol. Two greedy scans follow: MatchSegment fills GenericTypes and MatchSegments fills
 * IsParam, and together they must consume the whole list. Once per environment, execbody installs
 * RunClosure 0 and 1 as GetAccessor and ResTo, and these read the three bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
/// <summary>
/// closureid selects the body in apply. Both bodies accept only an empty argument list and run in
/// the environment extended by an empty frame.
/// </summary>
[System.Serializable]
public class RunClosure : ClosureAtom {
	/// <summary>
	/// ResTo body: GenericConstructorArrow applied to TypeSymbol and GenericTypes, with the IsParam
	/// elements spliced after them.
	/// </summary>
	public Flowable RunCollected(Environment env, Globals globals) {
		return env.lookupVariable(ParserSymbols.GenericConstructorArrow).apply(env.lookupVariable(ParserSymbols.TypeSymbol).crossCons(env.lookupVariable(ParserSymbols.GenericTypes).crossCons(env.lookupVariable(ParserSymbols.IsParam).crossAppend(Compound.nil))), null, globals);
	}
	/// <summary>
	/// GetAccessor body: applies, with no arguments, what MUtils.the_sexecuting returns for
	/// GetAccessor and the bound TypeSymbol.
	/// </summary>
	public Flowable RunExecuting(Environment env, Globals globals) {
		return MUtils.the_sexecuting(ParserSymbols.GetAccessor, env.lookupVariable(ParserSymbols.TypeSymbol)).apply(Compound.nil, null, globals);
	}
	public int closureid = 0;
	public RunClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable env1 = null;
		bool TEMPCOND_0023 = !((args==Compound.nil));
		switch(closureid) {
		case 1:
			if (!TEMPCOND_0023) {
				env1 = PairFrame.nil;
				result = RunCollected(env.adjoin(env1.getHead() as Frame), globals);
			}
			else
				env1 = KStream.theEmptyStream;
			break;
		case 0:
			if (!TEMPCOND_0023) {
				env1 = PairFrame.nil;
				result = RunExecuting(env.adjoin(env1.getHead() as Frame), globals);
			}
			else
				env1 = KStream.theEmptyStream;
			break;
		}
		// On unmatched arguments, CallXOperator gives the empty stream, another symbol is returned
		// unchanged, and anything else throws OutOfTheLanguageException.
		bool TEMPCOND_0024 = !((env1==KStream.theEmptyStream));
		if ( !TEMPCOND_0024 ) {
			bool TEMPCOND_0025 = !((exp==ParserSymbols.CallXOperator));
			if ( !TEMPCOND_0025 )
				result = KStream.theEmptyStream;
			else {
				bool TEMPCOND_0026 = !((exp is SymbolAtom));
				if (!TEMPCOND_0026)
					result = exp;
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result ;
	}
	public override ClosureAtom getcopy(Environment env) {
		return new RunClosure(closureid, env, null);
	}
}

[System.Serializable]
public class SegmentPatternConstructor3 : TypeConstructor {
	public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, new SegmentPatternConstructor3(env, globals));
	}

	public override void execbody(Environment env, Globals globals) {
		if ( !(env.IsInitialized()) ) {
			env.defineMethod(ParserSymbols.GetAccessor, new RunClosure(0, env, globals));
			env.defineMethod(ParserSymbols.ResTo, new RunClosure(1, env, globals));
		}
	}
	/// <summary>
	/// The head must be of type RConstructorType, the type PairPatternConstructor registers, and
	/// becomes TypeSymbol; an empty list or any other head yields the empty stream.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		bool TEMPCOND_0027 = !((exp==Compound.nil));
		if ( TEMPCOND_0027 ) {
			bool TEMPCOND_0028 = !(AMHelper.isType(ParserSymbols.RConstructorType, exp.car, env, globals));
			if (!TEMPCOND_0028) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeSymbol, exp.car as Flowable));
			}
			else
				return KStream.theEmptyStream;
			exp = (exp.cdr as Compound);
		}
		else
			return KStream.theEmptyStream;
		return MatchSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Consumes leading RType elements into GenericTypes. Unlike MatchPairs, a failing element ends
	/// the segment rather than the match, and the remainder goes to MatchRest with the frame
	/// holding GenericTypes. For (t1 t2 p1), where only t1 and t2 are RType, GenericTypes spans t1
	/// and t2 and (p1) is passed on. An element that fits both types is taken here, and nothing
	/// backtracks.
	/// </summary>
	public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable noTailFrame = null;
		Frame fr = cframe;
		SegmentAtom segVar1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.GenericTypes, segVar1));
		while ( !((exp==Compound.nil)) ) {
			if (!((noTailFrame=RequireType(exp.car as Sexp, fr, env, globals))==KStream.theEmptyStream)) {
				exp = (exp.cdr as Compound);
				if (noTailFrame.isSingletonStream())
					fr = noTailFrame.getHead() as Frame;
				else {
					return noTailFrame.flatmap(new GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals}));
				}
			}
			else
				return MatchRest(exp, cframe, env, globals);
			segVar1.setEnd(exp);
		}
		return MatchRest(exp, cframe, env, globals);
	}
	public Flowable RequireType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return (AMHelper.isType(ParserSymbols.RType, exp, env, globals)==true) ? (Flowable)cframe : KStream.theEmptyStream;
	}
	public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Consumes the remaining elements, each of which must satisfy RConstructorParam, into IsParam.
	/// MatchEnd succeeds only on an exhausted list, so an element of neither type fails the whole
	/// match.
	/// </summary>
	public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable noTailFrame = null;
		Frame fr = cframe;
		SegmentAtom segVar1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.IsParam, segVar1));
		while ( !((exp==Compound.nil)) ) {
			if (!((noTailFrame=RequireSegmentType(exp.car as Sexp, fr, env, globals))==KStream.theEmptyStream)) {
				exp = (exp.cdr as Compound);
				if (noTailFrame.isSingletonStream())
					fr = noTailFrame.getHead() as Frame;
				else {
					return noTailFrame.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
				}
			}
			else
				return MatchEnd(exp, cframe, env, globals);
			segVar1.setEnd(exp);
		}
		return MatchEnd(exp, cframe, env, globals);
	}
	public Flowable RequireSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return (AMHelper.isType(ParserSymbols.RConstructorParam, exp, env, globals)==true) ? (Flowable)cframe : KStream.theEmptyStream;
	}
	public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		return (exp==Compound.nil)==true ? (Flowable)cframe : KStream.theEmptyStream;
	}
	/// <summary>
	/// Flatmap continuations: label 1 resumes the GenericTypes scan and label 0 the IsParam scan,
	/// each with the saved rest of the list.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
		case 1:
			result = MatchSegment((Compound)state[0], (Compound)state[1], arg as Frame, (Environment)state[2], (Globals)state[3]);
			break;
		case 0:
			result = MatchSegments((Compound)state[0], (Compound)state[1], arg as Frame, (Environment)state[2], (Globals)state[3]);
			break;
		}
		return result ;
	}
	/// <summary>
	/// Registers the instance under RType, the same type its own GenericTypes scan tests elements
	/// against.
	/// </summary>
	public SegmentPatternConstructor3(Environment e, Globals g) : base(ParserSymbols.GenericConstructor) {
		env = e;
		globals = g;
		this.type = ParserSymbols.RType;
		e.defineVariable(ParserSymbols.RType, this);
	}
}
}

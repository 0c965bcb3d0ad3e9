/*
 * Defines a type constructor whose pattern is a literal followed by zero or more constructor
 * parameters, together with the closures its instances run. match binds the literal to UserType
 * and binds the trailing parameters, as one segment, to IsParam. execbody then rewrites
 * CutNamespace from UserType and resets IsAStruct to FALSE. Once per environment it also installs
 * SolveOnceClosure 0, 1 and 2 as SetIsAStruct, GetAccessor and ResTo, which read these variables
 * through the environment they were built with.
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
/// One class serves three methods: closureid picks the body in apply, and getcopy keeps the id so
/// that a copy bound to another environment runs the same body.
/// </summary>
[System.Serializable]
public class SolveOnceClosure : ClosureAtom {
	/// <summary>
	/// Body of closure 2. NewUserType starts as UserType. If IsCurrentMigrationToNewNetPlatform
	/// returns a list headed by FALSE, the second statement yields TRUE and changes nothing;
	/// otherwise NewUserType is replaced by GetNewNetPlatformName applied to it. ConstructorArrow
	/// then receives CutNamespace, NewUserType and the IsParam elements spliced after them, so it
	/// sees the value left by the first two steps.
	/// </summary>
	public Flowable ExecuteLoop(Environment env, Globals globals) {
		(env.defineVariable(ParserSymbols.NewUserType, env.lookupVariable(ParserSymbols.UserType)) as Sexp).forceAllSolutions();
		((((object)env.lookupVariable(ParserSymbols.IsCurrentMigrationToNewNetPlatform).apply(Compound.nil, null, globals).getHead())==((object)Globals.FALSE)) ? Globals.TRUE : env.setVariable(ParserSymbols.NewUserType, env.lookupVariable(ParserSymbols.GetNewNetPlatformName).apply(env.lookupVariable(ParserSymbols.NewUserType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(ParserSymbols.ConstructorArrow).apply(env.lookupVariable(ParserSymbols.CutNamespace).crossCons(env.lookupVariable(ParserSymbols.NewUserType).crossCons(env.lookupVariable(ParserSymbols.IsParam).crossAppend(Compound.nil))), null, globals);
	}
	/// <summary>
	/// Body of closure 1: StringAppend applied to a fixed constant followed by UserType.
	/// </summary>
	public Flowable ReapplyPredicate(Environment env, Globals globals) {
		return env.lookupVariable(ParserSymbols.StringAppend).apply((MigrationConstants.z122061 as Sexp).crossCons(env.lookupVariable(ParserSymbols.UserType).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Succeeds with a frame binding Val only for exactly one argument; an empty list or two or
	/// more arguments yield the empty stream.
	/// </summary>
	public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		bool TEMPCOND_0023 = ((((exp==Compound.nil)==true) || ((exp.cdr==Compound.nil)==false)));
		if ( !TEMPCOND_0023 ) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Val, exp.car as Flowable));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
	public Flowable BindResult(Environment env, Globals globals) {
		return (env.setVariable(ParserSymbols.IsAStruct, env.lookupVariable(ParserSymbols.Val)) as Flowable);
	}
	public int closureid = 0;
	public SolveOnceClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Closures 1 and 2 accept only an empty argument list and run in the environment extended by
	/// an empty frame; closure 0 extends it with the frame holding Val.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable env1 = null;
		bool TEMPCOND_0024 = !((args==Compound.nil));
		switch(closureid) {
		case 2:
			if (!TEMPCOND_0024) {
				env1 = PairFrame.nil;
				result = ExecuteLoop(env.adjoin(env1.getHead() as Frame), globals);
			}
			else
				env1 = KStream.theEmptyStream;
			break;
		case 1:
			if (!TEMPCOND_0024) {
				env1 = PairFrame.nil;
				result = ReapplyPredicate(env.adjoin(env1.getHead() as Frame), globals);
			}
			else
				env1 = KStream.theEmptyStream;
			break;
		case 0:
			env1 = MatchSingleArg(args, env, globals);
			if (!((env1==KStream.theEmptyStream))) {
				result = BindResult(env.adjoin(env1.getHead() as Frame), globals);
			}
			break;
		}
		// On unmatched arguments, CallXOperator yields the empty stream, another symbol is
		// returned unchanged, and anything else throws. An unknown closureid leaves env1 null,
		// which skips this block and returns null.
		bool TEMPCOND_0025 = !((env1==KStream.theEmptyStream));
		if ( !TEMPCOND_0025 ) {
			bool TEMPCOND_0026 = !((exp==ParserSymbols.CallXOperator));
			if ( !TEMPCOND_0026 )
				result = KStream.theEmptyStream;
			else {
				bool TEMPCOND_0027 = !((exp is SymbolAtom));
				if (!TEMPCOND_0027)
					result = exp;
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result ;
	}
	public override ClosureAtom getcopy(Environment env) {
		return new SolveOnceClosure(closureid, env, null);
	}
}

[System.Serializable]
public class PairPatternConstructor : TypeConstructor {
	public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, new PairPatternConstructor(env, globals));
	}

	/// <summary>
	/// Method closures are defined only while the environment is uninitialized, but the two
	/// variable updates run on every call. CutNamespace becomes its previous value applied to TRUE
	/// and UserType.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if ( !(env.IsInitialized()) ) {
			env.defineMethod(ParserSymbols.SetIsAStruct, new SolveOnceClosure(0, env, globals));
			env.defineMethod(ParserSymbols.GetAccessor, new SolveOnceClosure(1, env, globals));
			env.defineMethod(ParserSymbols.ResTo, new SolveOnceClosure(2, env, globals));
		}
		env.defineVariable(ParserSymbols.CutNamespace, (env.lookupVariable(ParserSymbols.CutNamespace).apply((((Globals.TRUE).crossCons(env.lookupVariable(ParserSymbols.UserType).crossCons(Compound.nil)))), null, globals)) as Flowable);
		env.defineVariable(ParserSymbols.IsAStruct, Globals.FALSE);
	}
	/// <summary>
	/// For (L a b), with L of type RLiteral, UserType is bound to L and (a b) goes on to
	/// MatchPairs; an empty list or a non-literal head fails.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		bool TEMPCOND_0028 = !((exp==Compound.nil));
		if ( TEMPCOND_0028 ) {
			bool TEMPCOND_0029 = !(AMHelper.isType(ParserSymbols.RLiteral, exp.car, env, globals));
			if (!TEMPCOND_0029) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.UserType, exp.car as Flowable));
			}
			else
				return KStream.theEmptyStream;
			exp = (exp.cdr as Compound);
		}
		else
			return KStream.theEmptyStream;
		return MatchPairs(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Each element must satisfy RConstructorParam, and the IsParam segment's end advances past
	/// each accepted one. A check producing several frames resumes per frame through call label 0.
	/// A failing element fails the match, since MatchPairEnd accepts only an exhausted list.
	/// </summary>
	public Flowable MatchPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable noTailFrame = null;
		Frame fr = cframe;
		SegmentAtom segVar1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.IsParam, segVar1));
		while ( !((exp==Compound.nil)) ) {
			if (!((noTailFrame=RequirePairType(exp.car as Sexp, fr, env, globals))==KStream.theEmptyStream)) {
				exp = (exp.cdr as Compound);
				if (noTailFrame.isSingletonStream())
					fr = noTailFrame.getHead() as Frame;
				else {
					return noTailFrame.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
				}
			}
			else
				return MatchPairEnd(exp, cframe, env, globals);
			segVar1.setEnd(exp);
		}
		return MatchPairEnd(exp, cframe, env, globals);
	}
	public Flowable RequirePairType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return (AMHelper.isType(ParserSymbols.RConstructorParam, exp, env, globals)==true) ? (Flowable)cframe : KStream.theEmptyStream;
	}
	public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		return (exp==Compound.nil)==true ? (Flowable)cframe : KStream.theEmptyStream;
	}
	/// <summary>
	/// Flatmap continuation: label 0 resumes MatchPairs with the saved rest of the list, segment
	/// start, environment and globals, using that branch's frame.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
		case 0:
			result = MatchPairs((Compound)state[0], (Compound)state[1], arg as Frame, (Environment)state[2], (Globals)state[3]);
			break;
		}
		return result ;
	}
	/// <summary>
	/// Registers the instance under RConstructorType, the symbol SegmentPatternConstructor3.match
	/// tests its head against.
	/// </summary>
	public PairPatternConstructor(Environment e, Globals g) : base(ParserSymbols.Constructor) {
		env = e;
		globals = g;
		this.type = ParserSymbols.RConstructorType;
		e.defineVariable(ParserSymbols.RConstructorType, this);
	}
}
}

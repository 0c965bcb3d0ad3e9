/*
 * Implements a closure whose integer id selects one of four match-and-rewrite rules over an
 * argument list. apply matches the arguments into a stream of binding frames. On success it
 * adjoins a frame to the captured environment and builds its result by looking up bound functions
 * and applying them; on failure it falls back on the expression itself. Ids 0 and 2 match in two
 * stages: a leading segment whose single KwVbArg form binds Flag, Type and Argname, then a nested
 * matcher over the one remaining argument that must repeat that Argname. call carries out the
 * second stage and the per-frame rebuilds, keyed by the labels handed to GenericInternalFunction.
 * Ids 1 and 3 bind SymbolX to the second of exactly two arguments and return its value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq { 

using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

[Serializable]
public class PatternMatchClosure : ClosureAtom { 
	/// <summary>
	/// Picks the case in apply and is carried over by getcopy; an id outside 0–3 matches no case,
	/// so evargs stays null and apply returns null without reaching the failure handling.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only the environment reaches the base class.
	/// </summary>
	public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable evargs = null;
		switch(closureid) {
		// Ids 3 and 1 behave the same way: they bind SymbolX from a two-element argument list and
		// return the value it is bound to.
		case 3:
			{
				evargs = MakeBindingFrame(args, env, globals);
				if(evargs != KStream.theEmptyStream) {
					result = LookupBoundValue(env.adjoin((Frame) evargs.getHead()), globals);
				}
			}
			break;
		// Two-stage match. MatchFirstPatterns binds Flag, Type and Argname, and call's label 2
		// then runs the LiteralMatcher stage on the rest.
		case 2:
			{
				evargs = MatchFirstPatterns(args, env, globals);
				if(evargs != KStream.theEmptyStream) {
					// With Callxoperator, every matching frame is expanded through call's label 3
					// and the results are merged into one stream; any other exp uses only the
					// first frame.
					if(exp == MigrationSymbols.Callxoperator) {
						result = evargs.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					} else {
						result = BuildExpansion(env.adjoin((Frame) evargs.getHead()), globals);
					}
				}
			}
			break;
		case 1:
			{
				evargs = MakeSingleBindingFrame(args, env, globals);
				if(evargs != KStream.theEmptyStream) {
					result = LookupPrimaryValue(env.adjoin((Frame) evargs.getHead()), globals);
				}
			}
			break;
		// Same shape as case 2, but the second stage uses LiteralPatternMatcher (call label 0) and
		// the rebuild uses BuildTemplateExpansion (call label 1).
		case 0:
			{
				evargs = MatchRestPatterns(args, env, globals);
				if(evargs != KStream.theEmptyStream) {
					if(exp == MigrationSymbols.Callxoperator) {
						result = evargs.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					} else {
						result = BuildTemplateExpansion(env.adjoin((Frame) evargs.getHead()), globals);
					}
				}
			}
			break;
		}
		// A failed match yields an empty stream under Callxoperator, returns a symbol unchanged,
		// and rejects any other expression with an exception.
		if(evargs == KStream.theEmptyStream) {
			if(exp == MigrationSymbols.Callxoperator) {
				result = KStream.theEmptyStream;
			} else if(exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// Keeps the id and rebinds to the given environment; passing null globals is harmless because
	/// the constructor ignores them.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new PatternMatchClosure(closureid, env, null);
	}
	/// <summary>
	/// Applies the value bound to SymbolCaret to a two-element list: the Sch value, and the KwDot
	/// value applied to Item plus the KwId value applied to the StringAppend value's result on
	/// Argname and RenamedKey. The environment must hold all of these, including Item, which only
	/// LiteralPatternMatcher binds.
	/// </summary>
	public Flowable BuildTemplateExpansion(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.SymbolCaret).apply(env.lookupVariable(MigrationSymbols.Sch).crossCons(env.lookupVariable(MigrationSymbols.KwDot).apply(env.lookupVariable(MigrationSymbols.Item).crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.Argname).crossCons(ControlEventAtoms.RenamedKey.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// First stage for id 0. The head argument must be a segment, and the remaining arguments go
	/// through call's label 0, once for each frame that stage yields.
	/// </summary>
	public Flowable MatchRestPatterns(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		Flowable args = null;
		if(exp != Compound.nil) {
			args = MatchRestSegment(exp.car, cframe, env, globals);
			return args.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Requires exactly one remaining argument and matches it through MatchSchArgs with
	/// LiteralPatternMatcher; more or fewer arguments produce an empty stream.
	/// </summary>
	public Flowable MatchPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil && exp.cdr == Compound.nil) {
			return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatchClosure.LiteralPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(MigrationSymbols.Sch, new SchMatcherFuncList(new PatternMatchClosure.LiteralPatternMatcher(env), null), exp.car, env));
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(exp is SegmentAtom) {
			return MatchRestElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// The segment must hold exactly one element, which must be a KwVbArg functor form.
	/// </summary>
	public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchRestFunctor(exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbArg)) != null) {
			return BindRestVariables(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// For example, (KwVbArg f t n) reaches here as (f t n), binding Flag=f, Type=t and Argname=n.
	/// Any other count fails, and the extended frame itself is returned as the match result.
	/// </summary>
	public Flowable BindRestVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Argname, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// For args (a b), the first element is skipped and SymbolX is bound to b; any length other
	/// than two fails.
	/// </summary>
	public Flowable MakeSingleBindingFrame(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if(exp.Length() == 2) {
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable LookupPrimaryValue(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.SymbolX);
	}
	
	/// <summary>
	/// Builds caret(sch, dot(id(EventArgsName), id(IndexPropertyName))) from values looked up in
	/// env. Item and Argname are not read here.
	/// </summary>
	public Flowable BuildExpansion(Environment env, Globals globals) {
		Flowable caret = env.lookupVariable(MigrationSymbols.SymbolCaret);
		Flowable sch = env.lookupVariable(MigrationSymbols.Sch);
		Flowable dot = env.lookupVariable(MigrationSymbols.KwDot);
		Flowable id = env.lookupVariable(MigrationSymbols.KwId);
		// The one-element compounds are created on first use and cached in static fields of
		// ControlEventAtoms, so later calls reuse the same instances.
		Compound eventArgs = ControlEventAtoms.EventArgsIndexCompound ?? (ControlEventAtoms.EventArgsIndexCompound = new Compound(ControlEventAtoms.EventArgsName, Compound.nil));
		Flowable t1 = id.apply(eventArgs, null, globals);
		Flowable indexId = env.lookupVariable(MigrationSymbols.KwId);
		Compound index = ControlEventAtoms.IndexCompound ?? (ControlEventAtoms.IndexCompound = new Compound(ControlEventAtoms.IndexPropertyName, Compound.nil));
		return caret.apply(sch.crossCons(dot.apply(t1.crossCons(indexId.apply(index, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Same structure as MatchPatternArguments, but the nested matcher only accepts a bare KwId
	/// form.
	/// </summary>
	public Flowable MatchPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil && exp.cdr == Compound.nil) {
			return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatchClosure.LiteralMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(MigrationSymbols.Sch, new SchMatcherFuncList(new PatternMatchClosure.LiteralMatcher(env), null), exp.car, env));
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbArg)) != null) {
			return BindThreeVariables(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable BindThreeVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Argname, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchFunctorArguments(exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(exp is SegmentAtom) {
			return MatchListHead(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// First stage for id 2. It matches the head segment, then feeds each resulting frame and the
	/// tail of the arguments to call's label 2.
	/// </summary>
	public Flowable MatchFirstPatterns(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		Flowable sys = null;
		if(exp != Compound.nil) {
			sys = MatchSegmentPattern(exp.car, cframe, env, globals);
			return sys.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable LookupBoundValue(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.SymbolX);
	}
	
	public Flowable MakeBindingFrame(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if(exp.Length() == 2) {
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation entry point. Labels 0 and 2 receive a frame as arg and state holding the
	/// remaining arguments, environment and globals; labels 1 and 3 receive arg and state holding
	/// only globals.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
		case 3:
			// This adjoins to the closure's own env rather than an environment taken from state.
			// The result passes through the static InternalFunction.addjoinresult, which is shared
			// by every caller.
			InternalFunction.addjoinresult = env.adjoin((Frame)  arg.getHead());
			result = BuildExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 2:
			result = MatchPatternSequence(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), (Globals) state[2]);
			break;
		case 1:
			InternalFunction.addjoinresult = env.adjoin((Frame)  arg.getHead());
			result = BuildTemplateExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 0:
			result = MatchPatternArguments((Compound) state[0], (Frame)  arg, ((Environment) state[1]), (Globals) state[2]);
			break;
		}
		return result;
	}
	
	
	/// <summary>
	/// Nested matcher for id 2. It accepts (KwId n) only when n is equalp to the Argname that the
	/// first stage bound.
	/// </summary>
	[Serializable]
	public class LiteralMatcher : SchMatcherFunc {
	
		private Environment env = null;

		public LiteralMatcher(Environment e) {
			env = e;
		}
		
		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchLiteralArgument(exp, cframe, env, globals);
		}
		
		public Flowable MatchLiteralArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwId)) != null) {
				return CheckLiteralValue(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckLiteralValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// If the frame has no Argname binding, this line will fault. The first stage always
			// binds Argname before this matcher runs.
			if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(MigrationSymbols.Argname).firstValue().equalp(exp.car)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Nested matcher for id 0. It accepts (KwDot item (KwId n)), binds Item, and requires n to
	/// equal the bound Argname.
	/// </summary>
	[Serializable]
	public class LiteralPatternMatcher : SchMatcherFunc {
	
		private Environment env = null;

		public LiteralPatternMatcher(Environment e) {
			env = e;
		}

		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchPatternLiteral(exp, cframe, env, globals);
		}

		public Flowable MatchPatternLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwDot)) != null) {
				return MatchPatternLiteralArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// For example, (item (KwId n)) binds Item=item, and then (KwId n) goes on to the KwId
		/// check; an empty list fails at once.
		/// </summary>
		public Flowable MatchPatternLiteralArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool flag;
			flag = exp == Compound.nil;
			if(!flag) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Item, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// After Item is taken, exactly one element must remain; none or more than one yields
			// an empty stream.
			flag = exp == Compound.nil || exp.cdr != Compound.nil;
			if(!flag) {
				return MatchPatternLiteralElement(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchPatternLiteralElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwId)) != null) {
				return CheckPatternLiteralValue(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckPatternLiteralValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The frame returned here also carries Item, which BuildTemplateExpansion later looks
			// up.
			if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(MigrationSymbols.Argname).firstValue().equalp(exp.car)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
}
}

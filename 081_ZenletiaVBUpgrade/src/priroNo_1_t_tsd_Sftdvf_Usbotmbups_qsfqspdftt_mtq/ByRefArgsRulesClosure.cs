/*
 * Implements a rule closure for an s-expression runtime, where closureid picks one of four
 * pattern-and-body rules. apply runs the chosen Match method on the argument list, which returns a
 * binding Frame or the empty stream. On a match, the matching body runs in the closure environment
 * extended with that frame. When exp is z1241809, every frame is mapped through
 * GenericInternalFunction, which re-enters call with a label naming the body; otherwise only the
 * head frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	[Serializable]
	public class ByRefArgsRulesClosure: ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: a non-empty list binds its first element to z1242025 and the rest to
		/// z1242515. For example, (a b c) gives z1242025=a and a segment over (b c); an empty list
		/// yields the empty stream.
		/// </summary>
		public Flowable MatchFirstAndRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242025, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The rest is bound as a SegmentAtom even when it is nil, so the body can splice it. The
		/// frame itself is the single match result.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.z1242515, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rule 3 body: calls m242182 on UnexpectedByRefArgsMessage, the first argument and the
		/// spliced rest. It forces every solution of that call, then returns the first argument.
		/// </summary>
		public Flowable ReportUnexpectedByRefArgs(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTable2.m242182).apply(((Sexp) UpgradeConstants.UnexpectedByRefArgsMessage).crossCons(env.lookupVariable(SymbolTable2.z1242025).crossCons(env.lookupVariable(SymbolTable2.z1242515).crossAppend(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1242025);
		}
		
		/// <summary>
		/// Rule 2 pattern: exactly one argument, run through PairPatternMatcher by MatchSchArgs,
		/// with the frames continued by a SchMatcherInternalFunction keyed by z1242185.
		/// </summary>
		public Flowable MatchPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PairPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolTable2.z1242185, new SchMatcherFuncList(new PairPatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalPairWithFlagSet(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.z1242499, env.lookupVariable(SymbolTable2.m242500))).forceAllSolutions();
			env.setVariable(SymbolTable2.m242500, (Flowable)Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.z1241785, env.lookupVariable(SymbolTable2.z1242493).apply(env.lookupVariable(SymbolTable2.m242184).apply(env.lookupVariable(SymbolTable2.z1242185).crossCons(env.lookupVariable(SymbolTable2.z1242501).apply(env.lookupVariable(SymbolTable2.m242502).crossCons(env.lookupVariable(SymbolTable2.z1242495).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Puts the saved m242500 back, so the TRUE value is seen only by the evaluation above.
			env.setVariable(SymbolTable2.m242500, env.lookupVariable(SymbolTable2.z1242499)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1241785);
		}
		
		/// <summary>
		/// Rule 1 pattern: exactly one argument, bound to z1242495; the frame is the only result.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242495, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalSingleArg(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1242495);
		}
		
		/// <summary>
		/// Rule 0 pattern: binds the first argument to z1242483 and keeps the frame only if the
		/// guard holds. Label 1 then requires exactly one more argument, so (g y) can match but (g)
		/// or (g y z) cannot.
		/// </summary>
		public Flowable MatchGuardedPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return FilterByGuard(BindGuardArg(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reached through label 1 with a frame that passed the guard; the rest must be exactly one
		/// element, bound to z1242447.
		/// </summary>
		public Flowable BindSecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242447, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty guard answer or a single FALSE drops the frame, and a single other value keeps
		/// it. Several answers each go through label 0, so the frame is yielded once per non-FALSE
		/// answer.
		/// </summary>
		public Flowable FilterByGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable matched = null;
			matched = EvalGuard(env.adjoin((Frame) matchresult), globals);
			if (matched == KStream.theEmptyStream)
			{
				matched = KStream.theEmptyStream;
			}
			else if (matched.isSingletonStream())
			{
				if (matched != Globals.FALSE)
				{
					matched = matchresult;
				}
				else
				{
					matched = KStream.theEmptyStream;
				}
			}
			else
			{
				matched = matched.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
			}
			return matched;
		}
		
		/// <summary>
		/// Applies m242166 to the z1242483 value and ZeroAtom.
		/// </summary>
		public Flowable EvalGuard(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m242166).apply(env.lookupVariable(SymbolTable2.z1242483).crossCons(((Sexp) UpgradeConstants.ZeroAtom).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindGuardArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242483, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule 0 body: applies z1242475 to m242482(z1242483, OneAtom) and z1242447. It then calls
		/// m241810 with z1242447 followed by that result spliced in.
		/// </summary>
		public Flowable EvalGuardedPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m241810).apply(env.lookupVariable(SymbolTable2.z1242447).crossCons(env.lookupVariable(SymbolTable2.z1242475).apply(env.lookupVariable(SymbolTable2.m242482).apply(env.lookupVariable(SymbolTable2.z1242483).crossCons(((Sexp) UpgradeConstants.OneAtom).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.z1242447).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Labels 4, 3 and 2 extend env with the head frame of arg and run the rule 3, 2 and 0
		/// bodies, with state[0] as globals. Label 1 completes the rule 0 match, and label 0
		/// filters one guard answer.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flresult = null;
			switch (label)
			{
				
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					flresult = ReportUnexpectedByRefArgs(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					flresult = EvalPairWithFlagSet(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					flresult = EvalGuardedPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1: 
					flresult = BindSecondArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					if (arg != Globals.FALSE)
					{
						flresult = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
			}
			return flresult;
		}
		
		/// <summary>
		/// Chooses the rule used by apply; getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		public ByRefArgsRulesClosure(int cid, Environment env, Globals globals):base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// exp is both mode and fallback: the z1241809 marker asks for all solutions as a stream,
		/// while any other value gets one eager answer.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flresult = null;
			Flowable foundresult = null;
			switch (closureid)
			{
				
				case 3: 
					foundresult = MatchFirstAndRest(args, env, globals);
					if (foundresult != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.z1241809)
						{
							flresult = ReportUnexpectedByRefArgs(env.adjoin((Frame) foundresult.getHead()), globals);
						}
						else
						{
							flresult = foundresult.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					foundresult = MatchPairPattern(args, env, globals);
					if (foundresult != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.z1241809)
						{
							flresult = EvalPairWithFlagSet(env.adjoin((Frame) foundresult.getHead()), globals);
						}
						else
						{
							flresult = foundresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
				// Rule 1 uses the head frame whatever exp is, because its pattern yields a single
				// frame.
				case 1: 
					foundresult = MatchSingleArg(args, env, globals);
					if (foundresult != KStream.theEmptyStream)
					{
						flresult = EvalSingleArg(env.adjoin((Frame) foundresult.getHead()), globals);
					}
					break;
				
				case 0: 
					foundresult = MatchGuardedPair(args, env, globals);
					if (foundresult != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.z1241809)
						{
							flresult = EvalGuardedPair(env.adjoin((Frame) foundresult.getHead()), globals);
						}
						else
						{
							flresult = foundresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
				
			}
			// On no match, the marker gets the empty stream and a symbol exp is returned as is.
			// Any other exp raises OutOfTheLanguageException.
			if (foundresult == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.z1241809)
				{
					flresult = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					flresult = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return flresult;
		}
		
		/// <summary>
		/// The copy keeps the rule choice but closes over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ByRefArgsRulesClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Rule 2 matcher: accepts a z1242509 functor form with exactly two arguments, binding them
		/// to m242502 and z1242495.
		/// </summary>
		[Serializable]
		public class PairPatternMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public PairPatternMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null from wfeFunctorCheckExpression means exp is not that functor form;
				// otherwise its cdr holds the arguments.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242509)) != null)
				{
					return BindFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable BindFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// One or three arguments, for example, give no match.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolTable2.m242502, (Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolTable2.z1242495, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctor(exp, cframe, env, globals);
			}
		}
	}
}

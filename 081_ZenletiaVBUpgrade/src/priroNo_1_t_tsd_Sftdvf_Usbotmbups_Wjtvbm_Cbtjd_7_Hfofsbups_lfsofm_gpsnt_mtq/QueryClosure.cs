/*
 * Implements five closures in one class, chosen by closureid 0 to 4. Each one matches its argument
 * list against a fixed shape, binds the pieces into a frame, adjoins that frame to the captured
 * environment and evaluates a body built from variable lookups and applications. Any shape
 * mismatch yields KStream.theEmptyStream, which apply turns into the shared fallback. Matches that
 * take several steps flatmap a stream of frames through GenericInternalFunction continuations that
 * re-enter call by label. The bodies for ids 1 and 3 build fresh QueryClosure instances with ids 2
 * and 4, so these closures nest.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
	[System.Serializable]
	public class QueryClosure
		: ClosureAtom
	{
		/// <summary>
		/// Matches the id 3 shape, which needs three or more items. The first two items are bound
		/// directly. The third must pass the functor check, and its tail is bound as a segment.
		/// Label 2 then requires exactly three further items. For example, six items pass, while
		/// five items give an empty stream from BindTripleFrame.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Symbols.m10464, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Symbols.z110475, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable stream = EvaluateFunctorArgs(exp.car, frame, env, globals);
				// The items after the third go to call label 2, together with env and globals, for
				// each frame the functor check produced.
				return stream.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly three remaining items are required, bound in order to z110485, m10476 and
			// z110477.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z110485, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m10476, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z110477, ((Flowable)exp.car)));
				exp = exp.cdr;
				// The frame itself is returned as the match result; call label 2 receives it as a
				// Frame.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the helper means the third argument is not the expected functor
			// form, so nothing matches.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10484)) != null)
			{
				return EvaluateSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg is not read; the whole remaining list becomes one SegmentAtom bound to m10474.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m10474, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Body for id 3, evaluated in the adjoined environment. It applies the value of z110463 to
		/// an argument list. That list is built from the m10464 value, the z110465 function applied
		/// to an m10440 call, and two calls of the m10470 value on m10476 and z110477. The m10440
		/// call receives a fresh id 4 closure plus the m10474 segment and the z110475 value.
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z110463).apply(env.lookupVariable(Symbols.m10464).crossCons(env.lookupVariable(Symbols.z110465).apply(env.lookupVariable(Symbols.m10440).apply(new QueryClosure(4, env, globals).crossCons(env.lookupVariable(Symbols.m10474).crossCons(env.lookupVariable(Symbols.z110475).crossCons(((Flowable)Compound.nil)))), null, globals).crossAppend(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10476).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110477).crossCons(((Flowable)Compound.nil)), null, globals).crossAppend(((Flowable)Compound.nil))))), null, globals);
		}
		
		public Flowable BindPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Id 4 takes exactly two arguments; any other count is a mismatch.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.z110469, ((Flowable)exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.z110471, ((Flowable)exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 4: applies the z110467 value to the results of m10468 on z110469 and m10470
		/// on z110471.
		/// </summary>
		public Flowable BuildPairQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z110467).apply(env.lookupVariable(Symbols.m10468).apply(env.lookupVariable(Symbols.z110469).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
		}
		
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only for a list of exactly one element; empty lists and lists of two or more
			// are rejected.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSingle(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			stream = CheckExpression(exp, cframe, env, globals);
			// Each frame from CheckExpression is passed to call label 0, together with the
			// unchecked expression, which is then bound to m10452.
			return stream.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m10452, ((Flowable)exp)));
			return cframe;
		}
		
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reassigning exp here changes only this local, so label 0 still binds the expression
			// EvaluateSingle received.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty compound has no head to bind, so it fails the match.
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.z110445, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m10444, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Body for id 1. It first defines z110439 by applying the m10440 value to a new id 2
		/// closure and the m10444 segment. It then defines z110433 from the m10434 value applied to
		/// the head and the optimized environment, and applies that result to z110439's value. The
		/// first definition must come first because the second looks it up. Both are forced eagerly
		/// through forceAllSolutions.
		/// </summary>
		public Flowable DefineRuleVariable(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(Symbols.z110439, env.lookupVariable(Symbols.m10440).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.m10444).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(Symbols.z110433, env.lookupVariable(Symbols.m10434).apply(env.lookupVariable(Symbols.z110445).crossCons(((Sexp) env.optimize()).crossCons(((Flowable)Compound.nil))), null, globals).apply(env.lookupVariable(Symbols.z110439).crossAppend(((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.z110433);
		}
		
		/// <summary>
		/// Same one-argument check and binding as BindSingleOperand; id 2 uses this one and id 0
		/// the other.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(Symbols.z110435, ((Flowable)exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupSolveQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m10430).apply(env.lookupVariable(Symbols.z110435).crossCons(((Flowable)Compound.nil)), null, globals);
		}
		
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(Symbols.z110435, ((Flowable)exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 0: like the second step of DefineRuleVariable, but with the z110435 value
		/// and no further application.
		/// </summary>
		public Flowable DefineOptimizedVariable(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(Symbols.z110433, env.lookupVariable(Symbols.m10434).apply(env.lookupVariable(Symbols.z110435).crossCons(((Sexp) env.optimize()).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.z110433);
		}

		/// <summary>
		/// Labels 0 and 2 finish frame building, and labels 1 and 3 evaluate bodies for each frame.
		/// State arrays are laid out by the matching GenericInternalFunction construction.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					// The adjoined environment is also stored in the shared
					// InternalFunction.addjoinresult field before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildRuleQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result = BindTripleFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineRuleVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}

		public int closureid=0;
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{closureid=cid;}
		
		/// <summary>
		/// The exp argument selects the mode for ids 1 and 3. When it is Symbols.z110457, every
		/// matching frame is mapped through call. Otherwise only the first frame, from getHead, is
		/// used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 4:
					bindings = BindPair(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = BuildPairQuery(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = BindSingleItem(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = LookupSolveQuery(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 3:
					bindings = BindThreeArguments(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != Symbols.z110457)
						{
							result = BuildRuleQuery(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 1:
					bindings = BindSingleArgument(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != Symbols.z110457)
						{
							result = DefineRuleVariable(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					bindings = BindSingleOperand(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = DefineOptimizedVariable(env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
			}
			// The same fallback as DefaultRuleClosure: an empty stream for z110457, the symbol
			// itself for other symbols, and an exception for non-symbols. An id outside 0 to 4
			// returns null.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == Symbols.z110457)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps the id and rebinds to the given environment; globals is not stored, so null is
		/// passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}

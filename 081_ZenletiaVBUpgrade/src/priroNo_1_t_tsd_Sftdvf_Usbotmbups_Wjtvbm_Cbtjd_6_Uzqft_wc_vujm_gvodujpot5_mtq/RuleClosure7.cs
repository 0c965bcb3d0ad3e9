/*
 * Implements six rule bodies in one closure class, chosen by closureid: each body binds its
 * argument list by arity, pattern-matches either the list bound to m51252 or a computed segment,
 * and builds its result by applying procedures looked up in the environment. Closures 0 and 3 each
 * bind three arguments, install further RuleClosure7 instances (ids 1 and 2, or 4 and 5) into that
 * same environment, then try a fixed series of shape matchers, throwing OutOfTheLanguageException
 * when none fits. Multi-step matching is chained through flatmap with GenericInternalFunction
 * continuations that return through call() by numeric label. Each Define method stores and forces
 * a value under z152251 before its Solve method reads it back and destructures it, so that order
 * must hold.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Serializable closure atom whose behaviour is fixed by closureid; copies made by getcopy keep
	/// the id and take a new environment.
	/// </summary>
	[Serializable]
	public class RuleClosure7 : ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs; apply handles ids 0 to 5, and any other value leaves its
		/// result null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base, and every body resolves its names
		/// through it, so closures created inside a body see the bindings of the call that created
		/// them.
		/// </summary>
		public RuleClosure7(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds exactly three arguments, in order, to m49676, m51252 and m49948 in a fresh frame;
		/// any other length yields the empty stream, which apply reads as a non-matching call.
		/// Behaves the same as BindDisjunctTriple.
		/// </summary>
		public Flowable BindConditionTriple(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49948, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds args with the binder for this closureid and, on success, runs the matching body in
		/// the captured env extended by the new frame; the exp argument is consulted only when
		/// binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable invokeresult = null;
			Flowable cframe = null;
			// Expected arities: id 5 takes 2 args, id 4 takes 3, id 2 takes 4, id 1 takes 1, and
			// ids 3 and 0 take 3. For example, closure 5 given (a b) binds m52286=a and z152255=b;
			// given (a b c) the length check fails and control falls through to the fallback
			// below.
			switch (closureid)
			{
				case 5 : 
					 cframe = BindTwoArgs(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = SolveTwoArgGoal(env.adjoin((Frame)cframe.getHead()), globals);} break;
				case 4 : 
					 cframe = BindThreeArgsAlt(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = SolveThreeArgGoal(env.adjoin((Frame)cframe.getHead()), globals);} break;
				case 2 : 
					 cframe = BindFourThree(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = RunSimpleGoal(env.adjoin((Frame)cframe.getHead()), globals);} break;
				case 1 : 
					 cframe = BindOneArg(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = RunOneArgGoal(env.adjoin((Frame)cframe.getHead()), globals);} break;
				case 3 : 
					 cframe = BindConditionTriple(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = InitializeGoalsAndRun(env.adjoin((Frame)cframe.getHead()), globals);} break;
				case 0 : 
					 cframe = BindDisjunctTriple(args, env, globals); if (cframe != KStream.theEmptyStream) {invokeresult = DefineRecursiveGoal(env.adjoin((Frame)cframe.getHead()), globals);} break;
			}
			// Fallback for an arity mismatch: the end marker yields the empty stream, a symbol is
			// returned unchanged, and anything else is rejected.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					invokeresult = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					invokeresult = exp;
				}
				else
				{
					// Reached when the argument count did not fit and exp is neither the end
					// marker nor a symbol.
					throw new OutOfTheLanguageException(exp);
				}
			}
			// Null when closureid is outside 0 to 5, because no case assigned a result and cframe
			// stayed null rather than becoming the empty stream.
			return invokeresult;
		}
		/// <summary>
		/// Body of closure 3: installs closures 4 and 5 under z152967 in the current env, each
		/// forced at once, then dispatches on the shape of m51252.
		/// </summary>
		public Flowable InitializeGoalsAndRun(Environment env, Globals globals)
		{
			// Both definitions go under the same name z152967. The calls made later on this path
			// pass three arguments (as closure 4 expects) or two (as closure 5 expects).
			env.defineVariable(SymbolCatalog.z152967, new RuleClosure7(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.z152967, new RuleClosure7(5, env, globals)).forceAllSolutions();
			// Closures 4 and 5 captured this env, so their bodies can still reach m49676 even
			// though their own argument lists never bind it.
			return TryClauseAlternatives(env, globals);
		}
		/// <summary>
		/// Takes the head of m51252 and tries four shapes in a fixed order, adjoining the first
		/// frame found. Order matters because later patterns are looser: a value shaped like
		/// (m50608 (m52076) (m52076) (m52076) a) also fits the second pattern (rest = ((m52076)
		/// (m52076) a)) and the fourth (m52286 = (m52076)). Swapping the order would send it down a
		/// different Define path.
		/// </summary>
		public Flowable TryClauseAlternatives(Environment env, Globals globals)
		{
			// getHead takes only the first element of the stream bound to m51252.
			Sexp seg = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			// Most specific pattern first: three leading no-argument m52076 elements, with the
			// rest bound as segment m51810.
			if ((cframe = MatchFunctorGoal(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineAndSolveRest(env, globals);
			}
			else if ((cframe = MatchFunctorCall(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineSymbolAndSolve(env, globals);
			}
			else if ((cframe = MatchFunctorCdr(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineAndSolveLeft(env, globals);
			}
			else if ((cframe = MatchFunctorBody(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineConsGoal(env, globals);
			}
			else
			{
				// None of the four shapes fit the value of m51252.
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Applies m52068 to the segment m51810, to the result of z149699 on a three-element
		/// operand list, and to the result of z149699 on an empty list. The result is stored under
		/// z152251 and forced before ResolveConditionalGoal reads it.
		/// </summary>
		public Flowable DefineConsGoal(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			// Built once and cached in Keywords.m52252; DefineSymbolAndSolve shares the same
			// cache, so both see the same three-element list. ResolveConditionalGoal later accepts
			// z152251 only as a segment of exactly three elements, the same count.
			if (Keywords.m52252 != null) operand = Keywords.m52252; else {operand = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))); Keywords.m52252 = operand;}
			// The argument list is built with crossCons, ending in Compound.nil, so m52068
			// receives exactly three operands in the order shown.
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			// defineVariable returns a value that is forced here, so the definition is fully
			// evaluated before the next lookup of z152251.
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			// The env passed on is the same object that was just extended, so the new z152251
			// binding is visible there.
			return ResolveConditionalGoal(env, globals);
		}
		/// <summary>
		/// Destructures z152251 into z152811, m52276 and z152255, then tests z152811. A non-FALSE
		/// test leads into the three-way choice below; FALSE hands everything to z152889.
		/// </summary>
		public Flowable ResolveConditionalGoal(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentFrame(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				// First test: ApplySymbol applied to z152811 together with the result of calling
				// m52076 with no arguments.
				Flowable v = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				// Continuation label 10 runs EvaluateConditionalArg on each result. It throws on a
				// symbolic value and retries with SuccessFrame when the value is FALSE, so only
				// the head of the reduced stream is compared here.
				if (v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, new object[] { env, globals })).getHead() != Globals.FALSE)
				{
					// Trace: if m52222(m49948) is not FALSE, SolveComposedGoal runs. Otherwise, if
					// z150271(m49948) is not FALSE, z152967 is called with (m52286 m52276
					// z152255), the three-argument form that closure 4 binds. Only when both tests
					// are FALSE does SolveFailureGoal run.
					return env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? SolveFailureGoal(env, globals) : env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil))), null, globals) : SolveComposedGoal(env, globals);
				}
				else
				{
					// The test failed on both attempts: z152889 receives z152811, m49676, m52286,
					// z152251 and m51252, in that order.
					return env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152251).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Compound.nil))))), null, globals);
				}
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Continuation for label 10. A symbolic argument is an error. FALSE triggers a second call
		/// of ApplySymbol on z152811, now with SuccessFrame, whose results go through
		/// ReduceConditionArg. Any other value passes through unchanged. For example, if the first
		/// result is FALSE and the retry gives 7, then 7 is returned and the caller takes the
		/// non-FALSE branch.
		/// </summary>
		public Flowable EvaluateConditionalArg(Sexp arg, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = !arg.symbolicP();
			if (!tempbool)
			{
				// A condition that is still symbolic here cannot be decided, so evaluation stops
				// with this message.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			tempbool = arg != Globals.FALSE;
			if (!tempbool)
			{
				// Retry with SuccessFrame in place of the m52076 result; label 9 reduces what
				// comes back.
				Flowable v = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(Keywords.SuccessFrame.crossCons(Compound.nil)), null, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 9 after the retry: throws on a symbolic value, keeps FALSE as
		/// FALSE, and returns any other value as it is, with no further retry.
		/// </summary>
		public Flowable ReduceConditionArg(Sexp arg, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = !arg.symbolicP();
			if (!tempbool)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			tempbool = arg != Globals.FALSE;
			if (!tempbool)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Forces z152989 applied to m49676 for its effect, then builds the result by applying
		/// z152261 to four computed terms.
		/// </summary>
		public Flowable SolveComposedGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152989).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable v8 = env.lookupVariable(SymbolCatalog.z152261);
			Compound operand;
			// One-element operand list cached in Keywords.z152297; SolveSubstitutedGoal and
			// SolveFallbackGoal read and fill the same cache.
			if (Keywords.z152297 != null) operand = Keywords.z152297; else {operand = new Compound(Keywords.m52296, Compound.nil); Keywords.z152297 = operand;}
			// The four terms passed to z152261: z149927 of m49928(m49676) and m49916(the cached
			// list); m52848 of m49928(m52286) and z152139; z152781(m52276); and z149937 of
			// z150237() and z152255.
			return v8.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(Compound.nil), null, globals).crossCons(Keywords.z152139.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Forces z152987 with no arguments, then calls z152967 with the three bound values, which
		/// is closure 4's arity.
		/// </summary>
		public Flowable SolveFailureGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152987).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Accepts only a SegmentAtom whose contents MatchTripleFrame can bind; anything else,
		/// including a segment of the wrong length, yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = MatchTripleFrame(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires exactly three elements and binds them to z152811, m52276 and z152255 on top of
		/// the frame passed in.
		/// </summary>
		public Flowable MatchTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fourth and loosest pattern: after the m50608 functor check, any cdr with at least one
		/// element matches.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return MatchHeadBinding(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first element to m52286 and passes the remainder, which may be empty, on to be
		/// bound as a segment.
		/// </summary>
		public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51810 to a SegmentAtom over exp terminated by Compound.nil; only exp shapes the
		/// segment, and an empty remainder gives an empty segment rather than a failed match.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same call shape as DefineConsGoal, but with the one-element list cached in
		/// Keywords.z151491. SolveAfterDefine then accepts z152251 only as a segment with exactly
		/// one element.
		/// </summary>
		public Flowable DefineAndSolveLeft(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			// Cache shared with DefineAndSolveRest.
			if (Keywords.z151491 != null) operand = Keywords.z151491; else {operand = new Compound(Keywords.SuccessFrame, Compound.nil); Keywords.z151491 = operand;}
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			return SolveAfterDefine(env, globals);
		}
		/// <summary>
		/// Destructures z152251 as a single-element segment bound to z152255, then makes the same
		/// two-test choice as ResolveConditionalGoal, but with no test on z152811.
		/// </summary>
		public Flowable SolveAfterDefine(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentPair(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				// If m52222(m49948) is not FALSE, SolveSubstitutedGoal runs. Otherwise, if
				// z150271(m49948) is not FALSE, z152967 is called with the two arguments m52286
				// and z152255, the arity closure 5 binds. Otherwise SolveFinalGoal runs.
				return env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? SolveFinalGoal(env, globals) : env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals) : SolveSubstitutedGoal(env, globals);
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Same as SolveComposedGoal minus the z152781(m52276) term, because m52276 is not bound on
		/// this path, so z152261 receives three terms.
		/// </summary>
		public Flowable SolveSubstitutedGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152989).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable v9 = env.lookupVariable(SymbolCatalog.z152261);
			Compound operand;
			if (Keywords.z152297 != null) operand = Keywords.z152297; else {operand = new Compound(Keywords.m52296, Compound.nil); Keywords.z152297 = operand;}
			return v9.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(Compound.nil), null, globals).crossCons(Keywords.z152139.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Forces z152987, then calls z152967 with two arguments (m52286 and z152255), the arity
		/// closure 5 binds.
		/// </summary>
		public Flowable SolveFinalGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152987).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Single-element form of MatchSegmentFrame: a non-segment, or a segment whose length is
		/// not one, yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentPair(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = MatchSingleArg(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches exactly one element: the list must be non-empty and its cdr must be nil. That
		/// element is bound to z152255.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third pattern: first element bound to m52286, followed by two no-argument m52076
		/// elements, with the rest bound as a segment.
		/// </summary>
		public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return MatchArgsSequence(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty list, or a list with no second element, fails. Otherwise the second element is
		/// checked by MatchFirstArg and, through label 8, the third by SolveCarThenRest.
		/// </summary>
		public Flowable MatchArgsSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = exp == Compound.nil;
			if (!tempbool)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			tempbool = exp == Compound.nil;
			if (!tempbool)
			{
				Flowable v = MatchFirstArg(exp.car, cframe, env, globals);
				// State for label 8 is {remaining list, env, globals}; call() passes each frame
				// MatchFirstArg produced in as the frame argument.
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 8: checks the next element against the no-argument m52076 form, then label 7 binds
		/// whatever remains as segment m51810.
		/// </summary>
		public Flowable SolveCarThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchFunctorHead(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 7 target: forwards exp as both arguments; the result frame carries m51810.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentWithTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts an element passing the m52076 functor check whose cdr is nil, returning cframe
		/// unchanged; it binds nothing new.
		/// </summary>
		public Flowable MatchFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilResult(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds, with the frame unchanged, only for an empty list. CheckNilResult,
		/// CheckNilFrame, CheckEmptyFrame, CheckNilGoal, CheckNilArgs and CheckNilArgsAlt behave
		/// identically.
		/// </summary>
		public Flowable CheckNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilTail(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilResult(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call shape as DefineConsGoal, using the three-element cache m52252. SolveWithFrame
		/// then requires a three-element segment.
		/// </summary>
		public Flowable DefineSymbolAndSolve(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			if (Keywords.m52252 != null) operand = Keywords.m52252; else {operand = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))); Keywords.m52252 = operand;}
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			return SolveWithFrame(env, globals);
		}
		/// <summary>
		/// Destructures z152251 into z152811, m52276 and z152255, then applies z152261 directly,
		/// with no conditional tests.
		/// </summary>
		public Flowable SolveWithFrame(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentValue(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				Flowable v12 = env.lookupVariable(SymbolCatalog.z152261);
				Compound operand;
				// One-element list cached in Keywords.z152263 and shared with SolveWithHeadFrame
				// and SolveMatchBody.
				if (Keywords.z152263 != null) operand = Keywords.z152263; else {operand = new Compound(Keywords.m52262, Compound.nil); Keywords.z152263 = operand;}
				// z152261 receives three terms: z149927 of m49928(m49676) and m49916(cached list);
				// m49928(m52276); and z149937 of z150237() and z152255.
				return v12.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Segment guard for the three-element binder BindThreeFrame; a non-segment or a wrong
		/// length gives the empty stream.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = BindThreeFrame(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same bindings as MatchTripleFrame: exactly three elements, bound to z152811, m52276 and
		/// z152255.
		/// </summary>
		public Flowable BindThreeFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second pattern: one leading no-argument m52076 element, with everything after it bound
		/// as segment m51810.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return SolveArgList(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the first element with MatchCallHead; label 6 then binds the remainder, possibly
		/// empty, as the segment.
		/// </summary>
		public Flowable SolveArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchCallHead(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 6 target; the bound remainder becomes m51810.
		/// </summary>
		public Flowable BindSegmentCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentExpression(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentExpression(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts an element passing the m52076 functor check whose cdr is nil; the frame is
		/// passed on unchanged.
		/// </summary>
		public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilFrame(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call shape as DefineConsGoal, but with the one-element cache z151491, so
		/// SolveWithHeadFrame requires z152251 to be a one-element segment.
		/// </summary>
		public Flowable DefineAndSolveRest(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			if (Keywords.z151491 != null) operand = Keywords.z151491; else {operand = new Compound(Keywords.SuccessFrame, Compound.nil); Keywords.z151491 = operand;}
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			return SolveWithHeadFrame(env, globals);
		}
		/// <summary>
		/// Destructures z152251 as one element bound to z152255, then applies z152261 to two terms:
		/// the z149927 term built with the z152263 cache, and z149937 of z150237() and z152255.
		/// </summary>
		public Flowable SolveWithHeadFrame(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentHead(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				Flowable v12 = env.lookupVariable(SymbolCatalog.z152261);
				Compound operand;
				if (Keywords.z152263 != null) operand = Keywords.z152263; else {operand = new Compound(Keywords.m52262, Compound.nil); Keywords.z152263 = operand;}
				return v12.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Segment guard for BindSingleHead; a non-segment or a length other than one gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = BindSingleHead(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly one element: a non-empty list whose cdr is nil; that element is bound to
		/// z152255.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First and most specific pattern, tried before the looser ones in TryClauseAlternatives.
		/// </summary>
		public Flowable MatchFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return SolveGoalList(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the first of three leading elements; labels 5, 4 and 3 continue with the second,
		/// the third, and then the segment binding, in that order.
		/// </summary>
		public Flowable SolveGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = exp == Compound.nil;
			if (!tempbool)
			{
				Flowable v = MatchSegmentGoalArg(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5: the second element must be a no-argument m52076 form; a list that ends here
		/// fails.
		/// </summary>
		public Flowable MatchSecondGoalArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchFunctorArg(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 4: the third element must be a no-argument m52076 form; label 3 then binds the
		/// rest.
		/// </summary>
		public Flowable MatchThirdGoalArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchFunctorSegment(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 3 target; the elements after the three leading forms become segment m51810.
		/// </summary>
		public Flowable BindSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentHeadFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentHeadFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts an element passing the m52076 functor check with an empty cdr; the frame is
		/// returned unchanged.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckEmptyFrame(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as MatchFunctorSegment, used for the second leading element.
		/// </summary>
		public Flowable MatchFunctorArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilGoal(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check again, used for the first leading element in SolveGoalList.
		/// </summary>
		public Flowable MatchSegmentGoalArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilArgs(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binder for closure 5: exactly two arguments, bound to m52286 and z152255.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 5; delegates with the extended env.
		/// </summary>
		public Flowable SolveTwoArgGoal(Environment env, Globals globals)
		{
			return RunTwoArgSolve(env, globals);
		}
		/// <summary>
		/// Forces z152911 with no arguments, then applies z152261 to z152791(m49676, m52286,
		/// m52262, TRUE) and z149937(z150237(), z152255). m49676 comes from the env closure 5
		/// captured, not from its own arguments.
		/// </summary>
		public Flowable RunTwoArgSolve(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152911).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Keywords.m52262.crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder for closure 4: exactly three arguments, bound to m52286, m52276 and z152255.
		/// </summary>
		public Flowable BindThreeArgsAlt(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
		{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SolveThreeArgGoal(Environment env, Globals globals)
		{
			return RunThreeArgSolve(env, globals);
		}
		/// <summary>
		/// As RunTwoArgSolve, with an extra middle term m49928(m52276), so z152261 receives three
		/// terms.
		/// </summary>
		public Flowable RunThreeArgSolve(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152911).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Keywords.m52262.crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Binder for closure 0: exactly three arguments, bound to m49676, m51252 and m49948.
		/// </summary>
		public Flowable BindDisjunctTriple(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
		{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49948, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 0: defines m52960 as closure 1 and z152967 as closure 2 in one env, then
		/// defines z152647, forcing each definition in turn before dispatching.
		/// </summary>
		public Flowable DefineRecursiveGoal(Environment env, Globals globals)
		{
			// Closure 1 is later reached as m52960 with one argument, from SolveFallbackGoal,
			// SolveMatchBody and SolveSimpleGoal.
			env.defineVariable(SymbolCatalog.m52960, new RuleClosure7(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.z152967, new RuleClosure7(2, env, globals)).forceAllSolutions();
			// Binds z152647 directly to Keywords.SuccessFrame rather than to a closure.
			env.defineVariable(SymbolCatalog.z152647, Keywords.SuccessFrame).forceAllSolutions();
			return SolveTailGoal(env, globals);
		}
		/// <summary>
		/// Tries two shapes for the head of m51252: first three leading no-argument m52076 forms
		/// plus a rest, then a first element plus a rest. The looser shape is tried second.
		/// </summary>
		public Flowable SolveTailGoal(Environment env, Globals globals)
		{
			Sexp seg = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchFunctorHeader(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineMatchGoal(env, globals);
			}
			else if ((cframe = MatchFunctorArgs(seg, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return DefineCallGoal(env, globals);
			}
			else
			{
				// Neither shape fit the value of m51252.
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Same call shape as the other Define methods, with the four-element list cached in
		/// Keywords.z152273. SolveCallBody then requires z152251 to be a four-element segment.
		/// </summary>
		public Flowable DefineCallGoal(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			// Cache shared with DefineMatchGoal.
			if (Keywords.z152273 != null) operand = Keywords.z152273; else {operand = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil)))); Keywords.z152273 = operand;}
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			return SolveCallBody(env, globals);
		}
		/// <summary>
		/// Destructures z152251 into four values, including m52870, then runs the same
		/// test-and-choose logic as ResolveConditionalGoal, using continuation labels 2 and 1.
		/// </summary>
		public Flowable SolveCallBody(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentFrameAlt(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				Flowable v = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				if (v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { env, globals })).getHead() != Globals.FALSE)
				{
					// If m52222(m49948) is not FALSE, SolveFallbackGoal runs. Otherwise, if
					// z150271(m49948) is not FALSE, z152967 is called with four arguments (m52286,
					// m52276, z152255, m52870), the arity closure 2 binds. Otherwise
					// SolveFailingGoal runs.
					return env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? SolveFailingGoal(env, globals) : env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil)))), null, globals) : SolveFallbackGoal(env, globals);
				}
				else
				{
					// The z152811 test stayed FALSE after the retry; z152889 receives the same
					// five values as in ResolveConditionalGoal.
					return env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152251).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Compound.nil))))), null, globals);
				}
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Label 2: same logic as EvaluateConditionalArg, with the retry reduced by label 1.
		/// </summary>
		public Flowable ReduceTruthArg(Sexp arg, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = !arg.symbolicP();
			if (!tempbool)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			tempbool = arg != Globals.FALSE;
			if (!tempbool)
			{
				Flowable v = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(Keywords.SuccessFrame.crossCons(Compound.nil)), null, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 1: the terminal reduction; a symbolic value throws, and any other value is
		/// returned as it is.
		/// </summary>
		public Flowable ReduceFalseArg(Sexp arg, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = !arg.symbolicP();
			if (!tempbool)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			tempbool = arg != Globals.FALSE;
			if (!tempbool)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// As SolveComposedGoal, plus a fifth term that calls closure 1, through m52960, on m52870.
		/// </summary>
		public Flowable SolveFallbackGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152989).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable v5 = env.lookupVariable(SymbolCatalog.z152261);
			Compound operand;
			if (Keywords.z152297 != null) operand = Keywords.z152297; else {operand = new Compound(Keywords.m52296, Compound.nil); Keywords.z152297 = operand;}
			return v5.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(Compound.nil), null, globals).crossCons(Keywords.z152139.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52960).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Forces z152987, then calls z152967 with the four values, the arity closure 2 binds.
		/// </summary>
		public Flowable SolveFailingGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152987).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Segment guard for BindFourFrame: the value must be a SegmentAtom holding exactly four
		/// elements.
		/// </summary>
		public Flowable MatchSegmentFrameAlt(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = BindFourFrame(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly four elements, bound to z152811, m52276, z152255 and m52870.
		/// </summary>
		public Flowable BindFourFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looser pattern for closure 0: after the m50608 check, any non-empty cdr matches.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return MatchArgCons(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element goes to m52286 and the remainder to segment m51810; an empty list
		/// fails.
		/// </summary>
		public Flowable MatchArgCons(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tempbool;
			tempbool = exp == Compound.nil;
			if (!tempbool)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindArgSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindArgSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same as DefineCallGoal, using the four-element cache, and followed by SolveMatchBody.
		/// </summary>
		public Flowable DefineMatchGoal(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom key = SymbolCatalog.z152251;
			Flowable @operator = env.lookupVariable(SymbolCatalog.m52068);
			Flowable operand1 = env.lookupVariable(SymbolCatalog.m51810);
			Flowable operand2 = env.lookupVariable(SymbolCatalog.z149699);
			Compound operand;
			if (Keywords.z152273 != null) operand = Keywords.z152273; else {operand = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil)))); Keywords.z152273 = operand;}
			Flowable v = @operator.apply(operand1.crossCons(operand2.apply(operand, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			v = newenv.defineVariable(key, v);
			((Sexp) (v)).forceAllSolutions();
			return SolveMatchBody(env, globals);
		}
		/// <summary>
		/// Destructures z152251 into four values, then applies z152261 to the z149927 term,
		/// m49928(m52276), the z149937 term, and closure 1 (m52960) applied to m52870.
		/// </summary>
		public Flowable SolveMatchBody(Environment env, Globals globals)
		{
			Sexp qual = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			if ((cframe = MatchSegmentArgs(qual, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				Flowable v12 = env.lookupVariable(SymbolCatalog.z152261);
				Compound operand;
				if (Keywords.z152263 != null) operand = Keywords.z152263; else {operand = new Compound(Keywords.m52262, Compound.nil); Keywords.z152263 = operand;}
				return v12.apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(operand, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52960).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Segment guard for BindFourArgFrame, with the same four-element rule as
		/// MatchSegmentFrameAlt.
		/// </summary>
		public Flowable MatchSegmentArgs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable emptyFrame;
			bool tempbool;
			tempbool = !(expr is SegmentAtom);
			if (!tempbool)
			{
				emptyFrame = BindFourArgFrame(((SegmentAtom) (expr)).segmentValue(), cframe, env, globals);
				tempbool = emptyFrame != KStream.theEmptyStream;
				if (!tempbool)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) emptyFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly four elements, bound to z152811, m52276, z152255 and m52870.
		/// </summary>
		public Flowable BindFourArgFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Stricter pattern for closure 0: one leading no-argument m52076 form, with the rest bound
		/// through label 0.
		/// </summary>
		public Flowable MatchFunctorHeader(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return MatchGoalSequence(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty list fails. Otherwise MatchHeadArg checks the first element and label 0 binds
		/// the remainder as segment m51810.
		/// </summary>
		public Flowable MatchGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v = MatchHeadArg(exp.car, cframe, env, globals);
				return v.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 target; the remainder becomes m51810.
		/// </summary>
		public Flowable BindSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentChain(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchHeadArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return CheckNilArgsAlt(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilArgsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binder for closure 2: exactly four arguments, bound to m52286, m52276, z152255 and
		/// m52870.
		/// </summary>
		public Flowable BindFourThree(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 2; delegates with the extended env.
		/// </summary>
		public Flowable RunSimpleGoal(Environment env, Globals globals)
		{
			return SolveSimpleGoal(env, globals);
		}
		/// <summary>
		/// As RunThreeArgSolve, plus a fourth term that calls closure 1, through m52960, on m52870;
		/// m49676 and m52960 both come from the env closure 2 captured.
		/// </summary>
		public Flowable SolveSimpleGoal(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152911).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Keywords.m52262.crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52960).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Binder for closure 1: exactly one argument, bound to m52870.
		/// </summary>
		public Flowable BindOneArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52870, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunOneArgGoal(Environment env, Globals globals)
		{
			return SolveOneArgBody(env, globals);
		}
		/// <summary>
		/// Body of closure 1: applies the procedure that MUtils.the_sexecuting returns for m49784
		/// and z149785 to m52870, then branches on whether that result's head is of type m50322.
		/// </summary>
		public Flowable SolveOneArgBody(Environment env, Globals globals)
		{
			Sexp expr = MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals).getHead();
			Flowable cframe = null;
			Frame emptyFrame = PairFrame.nil;
			// Despite its name, CheckTypeNotMatched succeeds when the value is of type m50322.
			if ((cframe = CheckTypeNotMatched(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				// Type matched: m52298 is applied to the z152299 term, built from z149937 of
				// m49938() and z151857(m52870), together with z152139.
				return env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Keywords.z152139.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Type not matched: an empty frame is adjoined and the result is simply m49928
				// applied to m52870.
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Returns cframe when AMHelper.isType reports expr as type m50322, and the empty stream
		/// otherwise.
		/// </summary>
		public Flowable CheckTypeNotMatched(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(SymbolCatalog.m50322, expr, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction labels used above. Labels 0 and
		/// 3 to 8 expect state {Compound rest, Environment, Globals} with arg being the frame from
		/// the previous matcher; labels 1, 2, 9 and 10 expect {Environment, Globals} with arg being
		/// the value to reduce. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 10 : 
					 result = EvaluateConditionalArg(arg, (Environment) state[0], (Globals) state[1]); break;
				case 9 : 
					 result = ReduceConditionArg(arg, (Environment) state[0], (Globals) state[1]); break;
				case 8 : 
					 result = SolveCarThenRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 7 : 
					 result = BindSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 6 : 
					 result = BindSegmentCall((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 5 : 
					 result = MatchSecondGoalArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 4 : 
					 result = MatchThirdGoalArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 3 : 
					 result = BindSegmentGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 2 : 
					 result = ReduceTruthArg(arg, (Environment) state[0], (Globals) state[1]); break;
				case 1 : 
					 result = ReduceFalseArg(arg, (Environment) state[0], (Globals) state[1]); break;
				case 0 : 
					 result = BindSegmentArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return result;
		}
		/// <summary>
		/// Copies keep closureid and take the given env; null is passed for globals because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure7(closureid, env, null);
		}
	}
}

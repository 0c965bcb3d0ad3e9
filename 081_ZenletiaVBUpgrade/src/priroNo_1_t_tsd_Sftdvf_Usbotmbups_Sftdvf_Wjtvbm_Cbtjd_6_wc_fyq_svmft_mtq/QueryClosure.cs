/*
 * Matches a closure's argument list against fixed nested shapes, binds the matched pieces in a
 * frame, and then evaluates a fixed expression over those bindings. apply picks one of four
 * matcher chains by closureid, and each chain starts from an empty PairFrame. The chain passes the
 * growing frame through flatmap continuations, which come back through call under an integer label
 * together with the remaining list, the environment and the globals. A matching frame is adjoined
 * to the closure's environment, and a pipeline method then looks up the bound names and applies
 * environment functions to them. When exp is Symbols.m33700, every frame is processed through
 * flatmap instead of only the first.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is chosen by closureid; the matcher methods come in
	/// pairs, and call routes each continuation label back to the next step.
	/// </summary>
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Chain for closureid 3. For args (A B C), A must be (m33734 X Y) with X shaped for
		/// MatchArgumentFunctor; Y goes to m33756 and (B C) goes to m33742 as a segment.
		/// </summary>
		public Flowable StartQueryChain(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Label 10 receives the args after the first, so that ContinueQueryChain can bind
				// them once the first argument has fully matched.
				return MatchFunctorHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				// An empty args list cannot match. apply then compares the result with
				// theEmptyStream by reference.
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Any remaining argument list is accepted, including nil, because it is bound whole rather
		/// than matched element by element.
		/// </summary>
		public Flowable ContinueQueryChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wrapping the list in a SegmentAtom lets the pipeline splice it back with crossAppend
			// instead of nesting it as one element. The frame itself is returned as the
			// single-solution result.
			return cframe = cframe.addBinding(new Binding(Symbols.m33742, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not a compound headed by the
			// given symbol. In that case the branch yields the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33734)) != null)
			{
				// The functor's own arguments (X Y) are matched next, not the outer args list.
				return EvaluateGoalChain(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateGoalChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 9 carries the arguments after X, so that BindSingleArgument can require
				// exactly one of them.
				return BindGoalArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list. For (Y), m33756 is bound to Y; for nil or (Y Z) the
			// match fails.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m33756, exp.car));

				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindGoalArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// X is bound whole before its structure is checked, so the pipeline can use the
			// original expression under z133755.
			cframe = cframe.addBinding(new Binding(Symbols.z133755, exp));
			result = cframe;
			// The frame is used as a one-element stream, so label 8 runs the structural check on X
			// with the frame that already holds z133755.
			return result.flatmap(new GenericInternalFunction(this, 8, new object[] {exp, env, globals}));

		}
		
		public Flowable ProcessGoalArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// X must be headed by m33776. Its first argument is matched by MatchSegmentFunctor,
			// and any later arguments must be absent (label 7).
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33776)) != null)
			{
				return ContinueArgumentChain(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ContinueArgumentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 7 carries the arguments of m33776 after the first, which
				// FinishArgumentBinding requires to be nil.
				return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when nothing is left over. A frame is returned unchanged because this
			// step binds nothing.
			if (exp == Compound.nil)
			{
				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The m33702 form needs exactly two arguments: first (z133725 Keywords.m33766), then,
			// via label 6, (z133725 Keywords.z133769).
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33702)) != null)
			{
				return ContinueSegmentChain(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ContinueSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 6 carries the second argument list, which must hold exactly one element.
				return MatchAlternateSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplySingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchSingleSegmentFunctor(exp.car, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingleSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133725)) != null)
			{
				return CheckNilSegment(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckNilSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument that equalp Keywords.z133769; no binding is added.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && ((exp.car.equalp(Keywords.z133769))))
			{
				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternateSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133725)) != null)
			{
				return CheckAlternateSegment(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckAlternateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as CheckNilSegment but against Keywords.m33766. It is the check for the
			// first argument of the m33702 form.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && ((exp.car.equalp(Keywords.m33766))))
			{
				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RunSolutionPipeline(Environment env, Globals globals)
		{
			// This call runs z133753 on (m33754) and forces all of its solutions before the main
			// expression is built. Its return value is not used.
			env.lookupVariable(Symbols.z133753).apply(env.lookupVariable(Symbols.m33754).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable outerFunction = env.lookupVariable(Symbols.m33734);
			Flowable middleFunction = env.lookupVariable(Symbols.z133735);
			Flowable innerFunction = env.lookupVariable(Symbols.m33736);
			// Re-applies m33734 to the two bound parts, (z133755 m33756), which rebuilds the
			// matched first argument from its pieces.
			Flowable goalResult = env.lookupVariable(Symbols.m33734).apply(env.lookupVariable(Symbols.z133755).crossCons(env.lookupVariable(Symbols.m33756).crossCons(Compound.nil)), null, globals);
			Flowable emptyResult = env.lookupVariable(Symbols.m33738).apply(Compound.nil, null, globals);
			Flowable quoteFunction = env.lookupVariable(Symbols.z133757);
			Compound quotedArgs;
			// The one-element list (Keywords.m33758) is created on first use and cached in
			// Keywords.z133759. Later calls reuse the same Compound.
			if (Keywords.z133759 != null)
			{
				quotedArgs = Keywords.z133759;
			}
			else
			{
				quotedArgs = new Compound(Keywords.m33758, Compound.nil);
				Keywords.z133759 = quotedArgs;
			}
			// Builds m33734(z133735(m33736(goal, empty, quoted)), rest...), where the m33742
			// segment is spliced in as further arguments.
			return outerFunction.apply(middleFunction.apply(innerFunction.apply(goalResult.crossCons(emptyResult.crossCons(quoteFunction.apply(quotedArgs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m33742).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Chain for closureid 2. For args ((m33734 . S) R...), S is bound as segment z133737 and
		/// the remaining args as segment m33742.
		/// </summary>
		public Flowable StartBodyChain(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Label 4 binds the args after the first once the m33734 form has matched.
				return MatchBodyFunctor(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindBodySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestBody(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m33742, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33734)) != null)
			{
				return PrepareBodySegment(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable PrepareBodySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the m33734 form's whole argument list, of any length, so RunBodyPipeline can
		/// splice it into a fresh m33734 call.
		/// </summary>
		public Flowable BindBodySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z133737, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable RunBodyPipeline(Environment env, Globals globals)
		{
			Flowable outerFunction = env.lookupVariable(Symbols.m33734);
			Flowable middleFunction = env.lookupVariable(Symbols.z133735);
			Flowable innerFunction = env.lookupVariable(Symbols.m33736);
			Flowable segmentFunction = env.lookupVariable(Symbols.m33734);
			Flowable segment = env.lookupVariable(Symbols.z133737);
			Flowable emptyFunction = env.lookupVariable(Symbols.m33738);
			Flowable pairFunction = env.lookupVariable(Symbols.z133739);
			Flowable leftFunction = env.lookupVariable(Symbols.m33740);
			Flowable rightFunction = env.lookupVariable(Symbols.z133741);
			// Builds m33734(z133735(m33736(m33734(S...), m33738(), z133739(m33740(), z133741()))),
			// rest...). S and the rest are spliced as segments.
			return outerFunction.apply(middleFunction.apply(innerFunction.apply(segmentFunction.apply(segment.crossAppend(Compound.nil), null, globals).crossCons(emptyFunction.apply(Compound.nil, null, globals).crossCons(pairFunction.apply(leftFunction.apply(Compound.nil, null, globals).crossCons(rightFunction.apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m33742).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Chain for closureid 1. It requires exactly two args, ((z133721 V) W), and binds V to
		/// m33678 and W to m33706.
		/// </summary>
		public Flowable StartHeadChain(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Label 2 requires the list after the first argument to be exactly (W).
				return MatchHeadFunctor(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m33706, exp.car));

				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133721)) != null)
			{
				return BindHeadValue(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindHeadValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m33678, exp.car));

				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SelectTailGoal(Environment env, Globals globals)
		{
			Flowable goalFunction = env.lookupVariable(Symbols.m33724);
			Flowable checkFunction = env.lookupVariable(Symbols.m33726);
			// If m33726 applied to (W) yields Globals.FALSE, W itself is passed to m33724.
			// Otherwise z133725 applied to (W) is passed instead.
			return goalFunction.apply(((checkFunction.apply(env.lookupVariable(Symbols.m33706).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.m33706) : env.lookupVariable(Symbols.z133725).apply(env.lookupVariable(Symbols.m33706).crossCons(Compound.nil), null, globals))).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same two-argument shape and bindings as StartHeadChain; only the final step differs,
		/// through label 0 and SelectAlternative.
		/// </summary>
		public Flowable StartSelectionChain(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchSelectionFunctor(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSelectionArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m33706, exp.car));

				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSelectionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133721)) != null)
			{
				return BindSelectionValue(((Compound) exp).cdr, cframe, env, globals); 

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSelectionValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m33678, exp.car));

				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SelectAlternative(Environment env, Globals globals)
		{
			// Tests the head of the value bound to z133715 without applying it. FALSE gives
			// m33714(W); any other value gives m33702(V, W).
			return (env.lookupVariable(Symbols.z133715).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.m33714).apply(env.lookupVariable(Symbols.m33706).crossCons(Compound.nil), null, globals) : env.lookupVariable(Symbols.m33702).apply(env.lookupVariable(Symbols.m33678).crossCons(env.lookupVariable(Symbols.m33706).crossCons(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Continuation dispatcher: the labels that depend on closureid (11, 5, 3, 1) start
		/// pipelines, and the others resume a match. state holds the remaining list, the
		/// environment and the globals, or only the globals for the final labels.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 11:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult before the pipeline reads it. It is built
					// from the closure's own env field, not from an environment in state.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunSolutionPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 10:
					result = ContinueQueryChain((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					result = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = ProcessGoalArgument((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					result = FinishArgumentBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					result = ApplySingleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunBodyPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					result = BindBodySegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = SelectTailGoal(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result = BindHeadArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = SelectAlternative(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = BindSelectionArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects both the matcher chain and the pipeline in apply (0 to 3). getcopy carries it
		/// over into copies.
		/// </summary>
		public int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp acts as a mode flag. With Symbols.m33700 the result is a lazy stream over all
		/// matching frames; otherwise only the first frame is evaluated.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable results = null;
			Flowable callResult = null;
			// If closureid is outside 0 to 3, callResult and results both stay null and null is
			// returned.
			switch (closureid)
			{
				case 3:
					callResult = StartQueryChain(args, env, globals);
					if (callResult != KStream.theEmptyStream)
					{
						// Eager path: getHead takes only the first matching frame, and the
						// pipeline runs at once.
						if (exp != Symbols.m33700)
						{
							results = RunSolutionPipeline(env.adjoin((Frame) callResult.getHead()), globals);
						}
						else
						{
							// Lazy path: label 11 adjoins each frame in turn and runs
							// RunSolutionPipeline for it.
							results = callResult.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
						}
					}
					break;
				case 2:
					callResult = StartBodyChain(args, env, globals);
					if (callResult != KStream.theEmptyStream)
					{
						if (exp != Symbols.m33700)
						{
							results = RunBodyPipeline(env.adjoin((Frame) callResult.getHead()), globals);
						}
						else
						{
							results = callResult.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				case 1:
					callResult = StartHeadChain(args, env, globals);
					if (callResult != KStream.theEmptyStream)
					{
						if (exp != Symbols.m33700)
						{
							results = SelectTailGoal(env.adjoin((Frame) callResult.getHead()), globals);
						}
						else
						{
							results = callResult.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
						}
					}
					break;
				case 0:
					callResult = StartSelectionChain(args, env, globals);
					if (callResult != KStream.theEmptyStream)
					{
						if (exp != Symbols.m33700)
						{
							results = SelectAlternative(env.adjoin((Frame) callResult.getHead()), globals);
						}
						else
						{
							results = callResult.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						}
					}
					break;
			}
			// No match. In stream mode this yields an empty stream. Otherwise a symbol exp is
			// returned as the result, and any other exp raises OutOfTheLanguageException.
			if (callResult == KStream.theEmptyStream)
			{
				if (exp == Symbols.m33700)
				{
					results = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						results = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return results;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to another environment. The globals
		/// argument is null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}

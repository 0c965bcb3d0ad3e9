/*
 * Decides whether a value held in the environment fits a fixed nested pattern, by running it
 * through a chain of matching steps that each return either a stream of frames or
 * KStream.theEmptyStream. Each step checks the expression's functor with
 * WfeHelper.wfeFunctorCheckExpression, walks the argument list with identity tests against
 * Compound.nil, and then goes on to the next step or gives up with the empty stream. Leaf steps
 * either compare a single argument to a keyword and hand back the current frame, or add a binding
 * first. Multi-element lists feed the head's frames onward through flatmap, and two alternatives
 * are merged lazily through interleave. IsSatisfied reduces the final stream to Globals.TRUE or
 * Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher ;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Returns Globals.TRUE when the match stream built by InterleaveBody is anything other
		/// than the empty-stream singleton, and Globals.FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The value bound to m49676 is consed onto nil with crossCons and passed as the
			// argument list to apply on the object from the_sexecuting, with null as the second
			// argument; the head of the result is the expression that gets matched.
			Sexp exp = MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
			// Matching starts from PairFrame.nil, so no bindings exist yet; the binding steps in
			// this file add to whatever frame they are handed.
			Frame cframe = PairFrame.nil;
			// Failure is detected by reference identity with KStream.theEmptyStream, which every
			// failing step in this file returns, so success is decided here without forcing any
			// element of the stream.
			if (!(((object)InterleaveBody(exp, cframe, env, globals)) == ((object)KStream.theEmptyStream)))
			{
                return Globals.TRUE;
			}
            return Globals.FALSE;
		}

		/// <summary>
		/// Builds the full match stream from two alternatives over the same expression and starting
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ProcessNested is evaluated now, while the second alternative is wrapped in a
			// GenericPromise with selector 21 and the same four arguments, so it is only computed
			// when interleave asks for it; results from both sides are merged by interleave rather
			// than appended.
			return ProcessNested(exp, cframe, env, globals)
				.interleave(new GenericPromise(this, 21, new object[] { exp, cframe, env, globals }));
		}

		/// <summary>
		/// Adds no checks of its own; the match begins at ProcessSexp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessSexp(exp, cframe, env, globals);
		}

		/// <summary>
		/// First step of a chain that ends in ResolveFrame: the expression must have functor
		/// z149715, and its argument list then goes to ProcessCdrPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result means the functor did not match; otherwise the result replaces exp and
			// is cast to Compound, so only its cdr, the argument list, is passed on.
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715))))
			{
                return ProcessCdrPair(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Expects exactly two items, the keyword m53968 followed by one sub-expression: (m53968 x)
		/// sends x to ProcessFirstArg, while (m53968), (m53968 x y) or a list starting with
		/// anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCdrPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The nil test comes first, so exp.car is never read on an empty list.
			if (!((((object)exp == (object)Compound.nil) || (!exp.car.equalp(Keywords.m53968))))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}

			// b0 is true when no element or more than one element remains after the keyword, and
			// both cases are rejected.
			bool b0 = (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil));
            if (!(b0))
            {
                return ProcessFirstArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second level of the chain: the single argument must itself have functor z149715, and its
		/// arguments go to ResolveFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715))))
			{
                return ResolveFrame(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Leaf step: succeeds only when the argument list is exactly one element that equalp
		/// matches to keyword z153963, and then returns the incoming frame unchanged as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The short-circuit order, nil first, then length, then equalp, ensures car is read
			// only on a non-empty list.
			if (!(((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)) || (!exp.car.equalp(Keywords.z153963)))))
			{
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same functor as ProcessSexp (z149715) but leads into the operand branch;
		/// InterleaveBody runs it as the first alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715))))
			{
                return ProcessNestedPair(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Mirrors ProcessCdrPair: drops the leading keyword m53968, requires exactly one remaining
		/// element, and passes it to ProcessOperand instead of ProcessFirstArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNestedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((((object)exp == (object)Compound.nil) || (!exp.car.equalp(Keywords.m53968))))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}

			// As in ProcessCdrPair, b0 rejects both an empty remainder and one longer than a
			// single element.
			bool b0 = (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil));
            if (!(b0))
            {
                return ProcessOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor m49966; its argument list, of any non-empty length, goes to
		/// ProcessOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49966))))
			{
                return ProcessOperands(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches only the first operand here and leaves the remaining operands to the flatmap
		/// callback; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((((object)exp == (object)Compound.nil))))
			{
                // Each frame produced for the head goes through flatmap to GenericInternalFunction
                // selector 20, which receives the tail, env and globals in that order; no frame is
                // captured, since frames arrive from the stream. If the head yields the empty
                // stream the callback never runs.
                return ((Flowable)ProcessLeftOperand(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 20, new Object[] {
                            exp.cdr,
                            env,
                            globals
                        }));
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a list of exactly one element: (a) passes a to ProcessSingleOperand, while () or
		/// (a b) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(((((object)exp) == ((object)Compound.nil)) || ((object)exp.cdr != ((object)Compound.nil))))) {
                return ProcessSingleOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor z149749 and checks its arguments with ResolveSingleFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))))
			{
                return ResolveSingleFrame(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same test as ResolveFrame: a single argument equal to keyword z153963, returning the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)) || (!exp.car.equalp(Keywords.z153963)))))
			{
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same functor as ProcessSingleOperand (z149749), but the argument must be keyword m53960
		/// instead; this is the check applied to the head of the operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))))
			{
                return ResolveLeftFrame(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only for a one-element list equal to m53960; any other length or value
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLeftFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)) || (!exp.car.equalp(Keywords.m53960)))))
			{
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor z149757 and passes its whole argument list to ProcessListTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessListSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((null!=(exp=(Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z149757))))
			{
                return ProcessListTail(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like ProcessOperands, matches the first element with ProcessBindHead and defers the
		/// remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((((object)exp) == ((object)Compound.nil)))) {
                // Callback selector 19 receives the tail, env and globals, and is applied to each
                // frame from ProcessBindHead; those frames carry the m49676 binding added there.
                return ((Flowable)ProcessBindHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 19, new Object[] {
                            exp.cdr,
                            env,
                            globals
                        }));
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the whole given list as one segment, passing the same list for both list
		/// parameters of BindSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m49754 to a SegmentAtom running from exp to Compound.nil, so the segment covers
		/// the entire list, and returns the frame from addBinding as the result; no element of the
		/// list is inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m49754, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires functor m49768 and hands its arguments to BindHeadArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))))
			{
                return BindHeadArgs(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Expects exactly two arguments: the first is bound and the second is checked by
		/// ProcessTailArg. For example, (v t) binds m49676 to v and then matches t, while (v) or (v
		/// t u) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((((object)exp == (object)Compound.nil)))) {
				// The binding is added before the length check, so when the length is wrong the
				// extended frame is dropped and the empty stream returned; the cast requires car
				// to be a Flowable.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}

			// After the first argument is consumed, b0 rejects both zero and more than one
			// remaining element.
			bool b0 = (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil));
            if (!(b0))
            {
                return ProcessTailArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor z149749 and checks its arguments with ResolveTailFrame, carrying the
		/// frame that already holds the m49676 binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))))
			{
                return ResolveTailFrame(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a single argument equal to keyword z150599, returning the frame
		/// together with the bindings added earlier in this chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)) || (!exp.car.equalp(Keywords.z150599)))))
			{
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same functor as ProcessListSexp (z149757), but here the head is matched by
		/// ProcessSegmentHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757))))
			{
                return ProcessChainTail(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails; otherwise the head is matched here and the tail deferred.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChainTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((((object)exp == (object)Compound.nil))))
			{
                // Selector 18 receives tail, env and globals for every frame the head produces.
                return ((Flowable)ProcessSegmentHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 18, new Object[] {
                            exp.cdr,
                            env,
                            globals
                        }));
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works like ProcessSegmentEntry: binds the entire list under m49754 through
		/// BindRestSegment2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same body as BindSegment: m49754 is bound to a SegmentAtom spanning exp to nil, and the
		/// resulting frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m49754, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires functor z149749; unlike ProcessLeftOperand and ProcessTailArg, the single
		/// argument is bound rather than compared to a keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))))
			{
                return ResolveSingleBinding(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts any single argument and binds m49676 to it: (x) yields a frame with m49676 bound
		/// to x, while () or (x y) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil))))
			{
                // The frame returned by addBinding is the one handed back, so the new binding
                // reaches later steps through the result stream.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor z150509 and binds its single argument through BindAltFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150509))))
			{
                return BindAltFrame(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same rule as ResolveSingleBinding: exactly one argument, bound under m49676, with the
		/// extended frame returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil))))
			{
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
                return cframe;
			}
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor m49768, as ProcessBindHead does, but passes the argument list to
		/// EvaluateBindingPair rather than BindHeadArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null != (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))))
			{
                return EvaluateBindingPair(((Compound)exp).cdr,cframe,env,globals);
			}
            return KStream.theEmptyStream;
		}

	}

}

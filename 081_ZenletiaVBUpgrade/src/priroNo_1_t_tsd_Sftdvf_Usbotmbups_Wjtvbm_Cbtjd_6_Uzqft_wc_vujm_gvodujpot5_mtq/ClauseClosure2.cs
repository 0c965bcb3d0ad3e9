/*
 * Implements four closures, picked by closureid, that match a Kablok argument list against a fixed
 * s-expression pattern and run a small body over the bindings that result. apply tries the pattern
 * for its id. It then adjoins either the first resulting frame or, when exp is
 * SymbolCatalog.EndMarker, every frame (through flatmap) onto the captured environment, and runs
 * the body. Matchers return a Frame on success and KStream.theEmptyStream otherwise. Multi-step
 * matches chain through flatmap and interleave, using GenericInternalFunction and GenericPromise
 * objects that carry a label and saved state back into call. RunQuery builds a closure with id 2
 * over its own environment, so ApplyRuleBody, running through that closure, reads and sets the
 * z155203 and m55204 variables that RunQuery defines.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// On success a matcher returns the Frame itself as its Flowable result, and callers read it
	/// back with getHead or flatmap over it. Callers detect no match by comparing against
	/// KStream.theEmptyStream by reference.
	/// </summary>
	[Serializable()]
	public class ClauseClosure2 : ClosureAtom
	{
		/// <summary>
		/// Re-entry point for the continuations this class creates: label is the number given to
		/// GenericInternalFunction or GenericPromise and state is the array saved with it. Labels 0
		/// to 7 receive the Frame from the first half of a two-step match and finish the second
		/// half against it. Labels 9 and 10 take their Frame from arg's head. Label 8 ignores arg.
		/// An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 10: 
					// Labels 10 and 9 run once per frame when apply was asked for all solutions;
					// each frame is adjoined onto the captured env before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8: 
					// Resumes the segment scan one element past state[0], starting again from the
					// frame saved before the prefix binding, so this position gets a fresh
					// SegmentAtom for m55260.
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7: 
					result = BindRestOfExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6: 
					result = AddExpressionBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					result = BindSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4: 
					result = BindSecondElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3: 
					result = MatchHeadElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					result = BindGoalElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					result = BindSecondGoalElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0: 
					result = MatchGoalPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the pattern and body apply uses: 0 returns the first of two arguments, 1 runs
		/// RunQuery, 2 runs ExecuteRule on a single argument, 3 yields Globals.FALSE.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; every method takes Globals per call, which is why
		/// getcopy can pass null.
		/// </summary>
		public ClauseClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp does double duty. EndMarker asks for every solution, and an empty stream comes back
		/// when nothing matches. Any other value asks for one result and doubles as the fallback on
		/// no match. Example: with closureid 0 and arguments (a b), the result is a; with (a b c)
		/// and exp a SymbolAtom, exp itself is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable aresult = null;
			switch (closureid)
			{
				case 2: 
					aresult = BindSingleHead(args, env, globals);
					// The matchers for ids 0 and 2 build at most one frame, so only the head is
					// adjoined.
					if (!(aresult == KStream.theEmptyStream))
					{
						result = ExecuteRule(env.adjoin((Frame) aresult.getHead()), globals);
					}
					break;
				
				case 3: 
					aresult = BindSegment(args, env, globals);
					if (!(aresult == KStream.theEmptyStream))
					{
						// A single-result request uses only the head frame; the EndMarker request
						// maps every frame through label 10.
						if (!(exp == SymbolCatalog.EndMarker))
						{
							result = ReturnFalse(env.adjoin((Frame) aresult.getHead()), globals);
						}
						else
						{
							result = aresult.flatmap(new GenericInternalFunction(this, 10, new 
          object[]{globals}));
						}
					}
					break;
				
				case 1: 
					aresult = MatchSingleElement(args, env, globals);
					if (!(aresult == KStream.theEmptyStream))
					{
						// Label 9 re-enters call to run RunQuery per frame, so each position found
						// in the segment gets its own query result.
						if (!(exp == SymbolCatalog.EndMarker))
						{
							result = RunQuery(env.adjoin((Frame) aresult.getHead()), globals);
						}
						else
						{
							result = aresult.flatmap(new GenericInternalFunction(this, 9, new 
          object[]{globals}));
						}
					}
					break;
				
				case 0: 
					aresult = MatchTwoElementForm(args, env, globals);
					if (!(aresult == KStream.theEmptyStream))
					{
						result = LookupFirstVariable(env.adjoin((Frame) aresult.getHead()), globals);
					}
					break;
				}
			// Reached with no match: EndMarker callers get an empty stream, a symbol fallback is
			// returned as is, and any other exp throws.
			if (aresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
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
		/// closureid is the only state this class adds, so the copy keeps the pattern and swaps
		/// only the environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseClosure2(closureid, env, null);
		}
		/// <summary>
		/// Pattern for closureid 3: binds m50426 to a SegmentAtom spanning from the argument list
		/// to Compound.nil, so any argument list is accepted, including an empty one.
		/// </summary>
		public Flowable BindSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50426, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Body for closureid 3; the environment built from the match is not read.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Requires exactly two arguments: m55110 gets the first, and the second must be a
		/// SegmentAtom whose contents are scanned. For (a s) the frame holds m55110 = a before
		/// scanning; (a) and (a s t) return the empty stream without inspecting s.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55110, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSegmentValue(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// A second argument that is not a SegmentAtom does not match.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans a segment for elements accepted by MatchAnyExpression, one position at a time.
		/// m55260 spans from iseg up to the candidate, the candidate's own bindings follow, and
		/// m55228 spans what comes after it. For contents (p q r) where only q matches, p fails,
		/// the end of sa moves to (q r), and q succeeds: m55260 spans p and m55228 spans r. The
		/// promise then resumes at (r).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Holds the frame from before the prefix binding, so the label 8 continuation starts
			// from it.
			Frame result = cframe;
			Flowable matchtest = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m55260, sa));
			for (; exp != Compound.nil;)
			{
				// Stops at the first position that yields and defers later positions to a
				// GenericPromise, which interleave combines with this position's solutions.
				if ((matchtest = MatchFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matchtest.interleave(new GenericPromise(this, 8, new 
        object[]{exp, iseg, result, env, globals}));
				}
				exp = exp.cdr;
				// Keeps the prefix segment ending at the new candidate position.
				sa.setEnd(exp);
			}
			// Here exp is Compound.nil, so MatchFirstElement returns the empty stream: no position
			// matched.
			return MatchFirstElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp, then through label 7 binds m55228 to the elements after it.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchAnyExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRestOfExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// m55228 spans from exp to Compound.nil, i.e. the remainder of the segment after the
		/// matched element.
		/// </summary>
		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m55228, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// After a structural match, label 6 binds m51302 to the element exactly as passed in, not
		/// to the part MatchSubexpression narrowed.
		/// </summary>
		public Flowable MatchAnyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable aresult = null;
			aresult = MatchSubexpression(exp, cframe, env, globals);
			return aresult.flatmap(new GenericInternalFunction(this, 6, new 
      object[]{exp, env, globals}));
		}
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m51302, exp));
			return cframe;
		}
		/// <summary>
		/// Entry to a chain of nested checks against z155103, z149927, z149927, z155213 and m49916
		/// in turn, binding m49716, m51906 and m55100 on the way. Each level treats a null from
		/// WfeHelper.wfeFunctorCheckExpression as no match and continues with the cdr of the
		/// compound it returns. The nesting mirrors the form ApplyRuleBody builds for z155203.
		/// </summary>
		public Flowable MatchSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155103)) != null)
			{
				return MatchSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands: the first goes to MatchOperand, the second is bound to m55100 by
		/// label 5.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Every label continuation shares this shape: the remaining list must hold exactly one
		/// element, otherwise there is no match.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55100, exp.car));
				return cframe;
			}
		}
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
			{
				return MatchOperandSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand goes one level deeper; label 4 binds the second to m51906.
		/// </summary>
		public Flowable MatchOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSecondElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51906, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Innermost z149927 level: MatchPairRest checks its first operand, and label 3 sends its
		/// second to MatchHeadElement.
		/// </summary>
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
			{
				return MatchTailSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPairRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchHeadSubexpression(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds m49716 to the single operand that follows the m49916 check.
		/// </summary>
		public Flowable MatchHeadSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49916)) != null)
			{
				return MatchHeadRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49716, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Accepts a z155213 check only when nothing follows it.
		/// </summary>
		public Flowable MatchPairRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155213)) != null)
			{
				return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Runs in an env adjoined with MatchSingleElement's frame and one segment-scan frame, so
		/// m55110, m51302, m49716, m51906, m55100 and m55228 all come from the match. The first
		/// three steps are each forced with forceAllSolutions before the next runs. The result
		/// applies m55198 to two values: z155041 applied to (m49716 m55110 z155203), and z149699
		/// applied to the elements of m55204.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.z155203, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51302).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.m55204, env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals)).forceAllSolutions();
			// The new closure shares this env, so ApplyRuleBody, run through it, sees the z155203
			// and m55204 defined just above.
			env.lookupVariable(SymbolCatalog.z149681).apply(new ClauseClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m55228).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m55198).apply(env.lookupVariable(SymbolCatalog.z155041).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.m55110).crossCons(env.lookupVariable(SymbolCatalog.z155203).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m55204).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 2: exactly one argument, bound to m51906.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51906, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Runs ApplyRuleBody only for its effect on the environment and returns Compound.nil
		/// whatever value was set.
		/// </summary>
		public Flowable ExecuteRule(Environment env, Globals globals)
		{
			ApplyRuleBody(env, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Applies m50148 to m49716 and m51906, then classifies the head of the result. The body
		/// pattern is tried first because any term it accepts also has exactly two operands and
		/// would satisfy MatchRuleHeadPart; trying that one first would drop the m55100 binding. A
		/// term that satisfies neither pattern throws.
		/// </summary>
		public Flowable ApplyRuleBody(Environment env, Globals globals)
		{
			Sexp testatom = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.m51906).crossCons(Compound.nil)), null, globals).getHead();
			Flowable matchtest = null;
			Frame cframe = PairFrame.nil;
			if ((matchtest = MatchRuleBodyHead(testatom, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchtest.getHead());
				// Rebuilds the nested form from the matched z151677, m51906 and m55100. It then
				// sets z155203 to z149699 applied to that form followed by the elements already in
				// z155203.
				return env.setVariable(SymbolCatalog.z155203, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z155103).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z155213).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z151677).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51906).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m55100).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155203).crossAppend(Compound.nil)), null, globals));
			}
			else
			{
				if ((matchtest = MatchRuleHeadPart(testatom, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchtest.getHead());
					// Sets m55204 to z149699 applied to m51906 followed by the elements already in
					// m55204.
					return env.setVariable(SymbolCatalog.m55204, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51906).crossCons(env.lookupVariable(SymbolCatalog.m55204).crossAppend(Compound.nil)), null, globals));
				}
				else
				{
					throw new OutOfTheLanguageException(Keywords.m49734);
				}
			}
		}
		public Flowable MatchRuleHeadPart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return BindRuleHeadPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() covers the whole operand list, so three or more operands fail rather than being
		/// cut short; z151677 gets the first, m51906 the second.
		/// </summary>
		public Flowable BindRuleHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z151677, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51906, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRuleBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
			{
				return MatchRuleBodyPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// z151677 is bound before descending because CheckGroundFact, deep inside the second
		/// operand, compares against it through the frame passed along the flatmap chain.
		/// </summary>
		public Flowable MatchRuleBodyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z151677, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchRuleBodyElement(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// The second operand must pass the z155103 check; its first operand goes down
		/// MatchGoalOperand, and label 2 binds its second to m55100.
		/// </summary>
		public Flowable MatchRuleBodyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155103)) != null)
			{
				return MatchRuleBodyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRuleBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchGoalOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindGoalElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55100, exp.car));
				return cframe;
			}
		}
		public Flowable MatchGoalOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
			{
				return MatchGoalSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 binds this level's second operand to m51906.
		/// </summary>
		public Flowable MatchGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchGoalExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSecondGoalElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m51906, exp.car));
				return cframe;
			}
		}
		public Flowable MatchGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
			{
				return MatchGoalRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Innermost level: a z155213 check with nothing after it, then, through label 0, exactly
		/// one more element for MatchGoalHead.
		/// </summary>
		public Flowable MatchGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFactExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new 
      object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchGoalHead(exp.car, cframe, env, globals);
			}
		}
		public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49916)) != null)
			{
				return CheckGroundFact(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only when the single operand is equalp to the z151677 value bound earlier. For a
		/// term whose first operand is x, an inner m49916 form holding x matches, and one holding y
		/// yields the empty stream.
		/// </summary>
		public Flowable CheckGroundFact(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolCatalog.z151677).firstValue().equalp(exp.car)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Same no-operand check as MatchPairRest, used on the goal side.
		/// </summary>
		public Flowable MatchFactExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155213)) != null)
			{
				return MatchFactEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFactEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Pattern for closureid 0: exactly two arguments; only the first is bound, to m55110, and
		/// the second is accepted unchecked.
		/// </summary>
		public Flowable MatchTwoElementForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m55110, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0: the m55110 value, which is the first argument.
		/// </summary>
		public Flowable LookupFirstVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m55110);
		}
	}
}

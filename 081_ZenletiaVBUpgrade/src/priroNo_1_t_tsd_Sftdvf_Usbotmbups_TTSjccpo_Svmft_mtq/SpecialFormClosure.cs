/*
 * Implements a closure whose apply runs one of four one-argument procedures, chosen by closureid.
 * Each procedure checks that exactly one argument was passed, binds it in a fresh frame adjoined
 * to the captured environment, and then evaluates a fixed body. Id 0 creates the variable z1262205
 * and passes a new id-1 closure plus its argument to m262212, so each id-1 call can update that
 * variable. Id 1 matches its argument against a pattern through MatchFunctorClauses,
 * CollectSegmentsFrom and MatchBindingFunctor, which yield a lazy stream of frames, and uses the
 * first match to choose how z1262205 changes. Id 2 sets a variable to TRUE around a computation
 * and then restores it, id 3 picks one of two fixed calls, and call resumes matching steps that
 * were deferred as promises or flat-map functions.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq {
	[System.Serializable()]
	public class SpecialFormClosure:ClosureAtom {
		/// <summary>
		/// Succeeds only when args is a one-element list. Nil, or a list with a second element,
		/// gives theEmptyStream, which apply treats as an argument mismatch. For args (x), the
		/// returned frame binds z1262493 to x, and apply reads that frame back through getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTestArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame context = PairFrame.nil;
			if ((bool)((exp == Compound.nil) || ((exp.cdr != Compound.nil) == true)) == false) {
				context = context.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262493, (Flowable)exp.car));
				return context;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads the head of the value that BindTestArgument bound, and any value other than
		/// Globals.FALSE selects the first call. Both branches call m262282 with a one-element list
		/// whose Compound is built on first use and cached in CachedTerms, so later calls reuse the
		/// same term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if ((env.lookupVariable(ClauseSymbols.z1262493).getHead() != Globals.FALSE)) {
				result = env.lookupVariable(ClauseSymbols.m262282).apply(((CachedTerms.m262492 != null)?CachedTerms.m262492:CachedTerms.m262492=new Compound(CachedTerms.z1262491, Compound.nil)), null, globals);
			}
			else {
				result = env.lookupVariable(ClauseSymbols.m262282).apply(((CachedTerms.m262490 != null)?CachedTerms.m262490:CachedTerms.m262490=new Compound(CachedTerms.z1262489, Compound.nil)), null, globals);
			}
			return result;
		}
		/// <summary>
		/// Uses the same one-argument check as BindTestArgument, but binds the argument to m262484.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame context = PairFrame.nil;
			if ((bool)((exp == Compound.nil) || ((exp.cdr != Compound.nil) == true)) == false) {
				context = context.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262484, (Flowable)exp.car));
				return context;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Saves the current value of m262474 in z1262473, sets m262474 to TRUE, computes z1262205,
		/// and then restores m262474 from the saved copy. The restore has to follow the
		/// computation, because the result is meant to be produced while m262474 is TRUE. Each step
		/// calls forceAllSolutions so that its effect happens before the next step instead of
		/// staying pending in a lazy stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp)env.defineVariable(ClauseSymbols.z1262473, env.lookupVariable(ClauseSymbols.m262474))).forceAllSolutions();
			env.setVariable(ClauseSymbols.m262474, ((Flowable)Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply((env.lookupVariable(ClauseSymbols.m262238).apply((CachedTerms.z1262475).crossCons(env.lookupVariable(ClauseSymbols.m262476).apply(env.lookupVariable(ClauseSymbols.z1262477).apply(((CachedTerms.z1262479 != null) ? CachedTerms.z1262479 : CachedTerms.z1262479 = new Compound(CachedTerms.m262478, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals)).crossCons(env.lookupVariable(ClauseSymbols.m262238).apply(((CachedTerms.z1262481 != null) ? CachedTerms.z1262481 : CachedTerms.z1262481 = new Compound(CachedTerms.m262480, new Compound((Sexp)Globals.FALSE, new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			env.setVariable(ClauseSymbols.m262474, env.lookupVariable(ClauseSymbols.z1262473)).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		/// <summary>
		/// Uses the same one-argument check as above, binding the argument to m262468, which
		/// EvaluateSequence later passes on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame context = PairFrame.nil;
			if ((bool)((exp == Compound.nil) || ((exp.cdr != Compound.nil) == true)) == false) {
				context = context.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262468, (Flowable)exp.car));
				return context;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts z1262205 as m262230 applied to an empty list, then calls m262212 with a fresh
		/// id-1 closure and the bound argument. The new closure captures this env, so when
		/// EvaluateClauses sets z1262205 it updates the variable defined here. The value returned
		/// is read only after the m262212 call has been forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Sexp)env.defineVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(ClauseSymbols.m262212).apply(((new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.SpecialFormClosure(1,env,globals)).crossCons(env.lookupVariable(ClauseSymbols.m262468).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		/// <summary>
		/// Binds the single argument to z1262445, the term that EvaluateClauses matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame context = PairFrame.nil;
			if ((bool)((exp == Compound.nil) || ((exp.cdr != Compound.nil) == true)) == false) {
				context = context.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262445, (Flowable)exp.car));
				return context;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Matches the head of z1262445 against the pattern and adjoins only the first frame of the
		/// result stream. On a match, z1262205 becomes z1262411 applied to (z1262205, z1262445,
		/// m262418), where m262418 comes from the matched frame. Otherwise z1262205 is
		/// crossAppended with a one-element list holding z1262445, and the result is passed to
		/// m262230.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Sexp state = env.lookupVariable (ClauseSymbols.z1262445).getHead ();
			Flowable result = null;
			Frame frame0 = PairFrame.nil;
			if ((result = MatchFunctorClauses(state, frame0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame)result.getHead ());
				return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.z1262411).apply(((env.lookupVariable(ClauseSymbols.z1262205)).crossCons((env.lookupVariable(ClauseSymbols.z1262445)).crossCons((env.lookupVariable(ClauseSymbols.m262418)).crossCons(Compound.nil)))), null, globals));
			} else {
				// The empty frame adds no bindings; it keeps both branches adjoining a frame
				// before setting z1262205.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin ((Frame)result.getHead ());
				return env.setVariable(ClauseSymbols.z1262205, env.lookupVariable(ClauseSymbols.m262230).apply(((env.lookupVariable(ClauseSymbols.z1262205)).crossAppend((env.lookupVariable(ClauseSymbols.z1262445)).crossCons(Compound.nil))), null, globals));
			}
		}
		/// <summary>
		/// Accepts only a compound whose functor is m262344, since wfeFunctorCheckExpression
		/// returns null otherwise, and then searches that compound's arguments for a binding
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ClauseSymbols.m262344)) != null) {
				return CollectSegments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the search with an empty leading segment, because exp and iseg are the same list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return CollectSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp from left to right for an element that MatchBindingFunctor accepts. z1262463
		/// is bound to a SegmentAtom running from iseg up to the current position, and setEnd
		/// mutates that same atom as the scan advances, so the binding covers every skipped
		/// element. For example, with (p q r) where only q matches, the segment has grown to (p)
		/// when the match on q is returned. The first success is interleaved with a promise that
		/// later restarts the search after the matched element, so later matches appear as further
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the frame without the segment binding, so that a resumed search binds a fresh
			// SegmentAtom instead of stacking bindings.
			Frame context = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			SegmentAtom result2 = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (ClauseSymbols.z1262463, (Flowable)result2));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				if ((result = EvaluateSequenceFrom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					// The promise state order (exp, iseg, context, env, globals) must match the
					// casts in case 1 of call.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,exp,iseg,context,env,globals));
				}
				else 
				{
					exp = exp.cdr;
					result2.setEnd (exp);
				}
			}
			// Reached only once exp is nil, where EvaluateSequenceFrom yields theEmptyStream.
			return EvaluateSequenceFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// For each frame produced by matching the current element, the flat-map function runs case
		/// 0 of call, which binds z1262453 to the elements after that element. Its state order
		/// (exp.cdr, env, globals) must match the casts in that case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				return MatchBindingFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRestFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// z1262453 holds the list from exp to its end as a SegmentAtom, and the extended frame
			// is the result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262453, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a compound whose functor is m262238 and hands its argument list to
		/// BindBindingList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ClauseSymbols.m262238)) != null) {
				return BindBindingList(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The arguments must begin with a term that is equalp to CachedTerms.z1262235 and must
		/// have at least one more argument; otherwise the result is theEmptyStream. For example,
		/// with arguments (k v a b) where k matches, m262418 is bound to v and z1262449 covers (a
		/// b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Compound.nil && (exp.car.equalp(CachedTerms.z1262235) == true))) {
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262418, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262449, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Resumes deferred steps. Label 1 moves the segment search one element past the stored
		/// position, starting again from the saved frame. Label 0 receives, as arg, a frame
		/// produced by MatchBindingFunctor and adds the rest-of-list binding to it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1:
				result = CollectSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
				break;
			case 0:
				result = BindRestSegment((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the procedure that apply runs: 0 is the sequence, 1 the body/clauses, 2 the
		/// definition and 3 the branch.
		/// </summary>
		public int closureid = 0;
		public SpecialFormClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals):base(env){closureid=cid;}
		/// <summary>
		/// Each case binds the arguments in a frame and evaluates with this.env extended by that
		/// frame. When the argument check fails, the exp parameter decides the outcome: the symbol
		/// z1262229 gives theEmptyStream, any other SymbolAtom is returned unchanged, and anything
		/// else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid) {
			case 1:
				if ((((frame = BindBodyArgument(args, this.env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvaluateBody(this.env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
			case 3:
				if ((((frame = BindTestArgument(args, this.env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvaluateBranch(this.env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
			case 2:
				if ((((frame = BindDefinitionArgument(args, this.env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvaluateDefinition(this.env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
			case 0:
				if ((((frame = BindTargetArgument(args, this.env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvaluateSequence(this.env.adjoin((Frame)frame.getHead()), globals);
				}
				break;
			}

			// frame equals theEmptyStream only after one of the four cases fails its one-argument
			// check.
			if ((frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (exp == ClauseSymbols.z1262229) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// A copy keeps the closure id but is bound to the given environment. globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure(this.closureid,env,null);
		}
	}
}

/*
 * Matches a single string argument against a four-part character pattern, then computes a result
 * from the segments it bound. The characters split into Zeros, the longest leading run equal to
 * m70772, then SignificativeDigits, then ShortTag, which must run to the end of the string and
 * hold only characters equal to z170777. Each stage binds its segment in a Frame and passes the
 * rest of the list to the next stage. Alternatives are produced as streams through flatmap and
 * interleave, and their deferred steps come back through call by integer label. apply picks the
 * entry by closureid, and closureids 3 and 1 share the pattern but run different bodies over the
 * matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Rules{

        	/// <summary>
        	/// The closure's behaviour is fixed by closureid. env is not declared here, so apply
        	/// and call read it from ClosureAtom.
        	/// </summary>
        	[Serializable()]
	public class QueryClosure : ClosureAtom
    {
        
	       
		/// <summary>
		/// Entry for closureid 3. It succeeds only when args is a one-element list; an empty list
		/// or two or more arguments give the empty stream. Matching starts from the empty
		/// PairFrame.
		/// </summary>
		public Flowable EvaluateSingleArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp.cdr == nil together with exp != nil means exactly one argument.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return this.EvaluateAtomArg(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		
		/// <summary>
		/// Only a StringAtom can match. Any other atom or compound yields the empty stream rather
		/// than an error, so apply falls through to its no-match handling.
		/// </summary>
		public Flowable EvaluateAtomArg(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp is StringAtom)
			{
				return this.EvaluateCharListArg(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		
		/// <summary>
		/// The list is passed twice: once as the cursor and once as the start of the first segment,
		/// so the segment begins empty.
		/// </summary>
		public Flowable EvaluateCharListArg(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateSegmentSequence(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Greedy stage for Zeros. The segment grows one element at a time while each head equals
		/// m70772. On the first mismatch the remainder goes to the next stage, so there is no
		/// backtracking and Zeros always takes the maximal run. For example, if the first two
		/// characters equal m70772 and the third does not, Zeros spans those two and the next stage
		/// starts at the third.
		/// </summary>
		public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Flowable result = null;
			// The unbound frame is kept for the per-element matcher. cframe carries the Zeros
			// binding forward to later stages.
			Frame initialcframe = cframe;
			// A SegmentAtom spanning from iseg up to exp, empty at first. It is bound before the
			// loop and then mutated with setEnd, so the binding already in cframe sees each
			// extension.
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.Zeros, segatom));
			while (exp != Compound.nil)
			{
				// A mismatch ends the run here; the current segment end is what Zeros holds.
				if ((result = this.MatchConstantHead(exp.car, initialcframe, env, globals)) == KStream.theEmptyStream)
				{
					return this.EvaluateInterleavedTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// When the matcher yields several frames, each one restarts this stage through
				// call label 10 with the advanced list and the same segment start.
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp, iseg, env, globals}));
				}
				// The single frame returned by the matcher becomes the frame for the next
				// element's test.
				initialcframe = (Frame) result.getHead();
				segatom.setEnd(exp);
			}
			return this.EvaluateInterleavedTail(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Returns its frame unchanged when exp equals m70772, otherwise the empty stream.
		/// </summary>
		public Flowable MatchConstantHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!exp.equalp(AtomConstants.m70772))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
			
		}
		
		
		/// <summary>
		/// Starts the SignificativeDigits stage with an empty segment at the current position.
		/// </summary>
		public Flowable EvaluateInterleavedTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateInterleavedSequence(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Non-greedy stage for SignificativeDigits, trying lengths from shortest to longest. For
		/// each end position it runs the ShortTag stage. The first length that gives results is
		/// returned at once, interleaved with a promise that resumes the search one element
		/// further. Lengths that fail are skipped by extending the segment.
		/// </summary>
		public Flowable EvaluateInterleavedSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The frame without this binding is saved so the promise (label 9) can rebind
			// SignificativeDigits to a fresh segment. The segment already inside the returned
			// result is then left unchanged.
			Frame initialcframe = cframe;
			Flowable result = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.SignificativeDigits, segatom));
			while (exp != Compound.nil)
			{
				if ((result = this.EvaluateInterleavedAtom(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 9 restarts this method at exp.cdr with the same start iseg. Later,
					// longer choices are therefore produced lazily and mixed with the current
					// results.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			// Once the list is exhausted, the whole remainder is tried as the segment, which
			// leaves ShortTag empty.
			return this.EvaluateInterleavedAtom(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Starts the ShortTag stage at the position where SignificativeDigits currently ends.
		/// </summary>
		public Flowable EvaluateInterleavedAtom(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateSegmentChain(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Greedy stage for ShortTag over characters equal to z170777. It is built like
		/// EvaluateSegmentChain's Zeros counterpart, with label 8 for multi-frame results. The
		/// result is accepted only if the run reaches the end of the list.
		/// </summary>
		public Flowable EvaluateSegmentChain(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Flowable result = null;
			Frame initialcframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.ShortTag, segatom));
			while (exp != Compound.nil)
			{
				// On a mismatch exp is not nil, so CollectEmptyTail rejects it. A ShortTag that
				// stops early never matches.
				if ((result = this.MatchSegmentMarker(exp.car, initialcframe, env, globals)) == KStream.theEmptyStream)
				{
					return this.CollectEmptyTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
				}
				initialcframe = (Frame) result.getHead();
				segatom.setEnd(exp);
			}
			return this.CollectEmptyTail(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Returns its frame unchanged when exp equals z170777, otherwise the empty stream.
		/// </summary>
		public Flowable MatchSegmentMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!exp.equalp(AtomConstants.z170777))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
			
		}
		
		
		/// <summary>
		/// Final check: succeeds with the accumulated frame only when no characters are left.
		/// </summary>
		public Flowable CollectEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		
		/// <summary>
		/// Body for closureid 3. It applies the procedure bound to String to an argument list built
		/// by crossAppend from the SignificativeDigits binding and the empty list.
		/// </summary>
		public Flowable ReduceGlobalFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(CommonSymbols.String).apply(env.lookupVariable(CommonSymbols.SignificativeDigits).crossAppend(Compound.nil), null, globals);
			
		}
		
		
		/// <summary>
		/// Entry for closureid 2. It accepts exactly one argument of any kind, binds nothing and
		/// returns the empty frame. Any other count gives the empty stream.
		/// </summary>
		public Flowable EmptyFrameOrFail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		
		
		/// <summary>
		/// Body for closureid 2. It returns whatever StrValue is bound to in env; the argument
		/// itself is never inspected.
		/// </summary>
		public Flowable LookupBoundSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(CommonSymbols.StrValue);
			
		}
		
		
		/// <summary>
		/// Entry for closureid 1. Its argument checks match EvaluateSingleArg, but it leads into
		/// the definition chain of methods below.
		/// </summary>
		public Flowable EvaluateSingleDefinition(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return this.EvaluateAtomDefinition(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		
		public Flowable EvaluateAtomDefinition(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp is StringAtom)
			{
				return this.EvaluateCharListDefinition(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
			
		}
		
		
		public Flowable EvaluateCharListDefinition(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateDefinitionChain(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Same greedy Zeros stage as EvaluateSegmentSequence, with continuation label 6 and next
		/// stage EvaluateDefinitionTail.
		/// </summary>
		public Flowable EvaluateDefinitionChain(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Flowable result = null;
			Frame initialcframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.Zeros, segatom));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchDefinitionMarker(exp.car, initialcframe, env, globals)) == KStream.theEmptyStream)
				{
					return this.EvaluateDefinitionTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
				}
				initialcframe = (Frame) result.getHead();
				segatom.setEnd(exp);
			}
			return this.EvaluateDefinitionTail(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Returns its frame unchanged when exp equals m70772, otherwise the empty stream.
		/// </summary>
		public Flowable MatchDefinitionMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!exp.equalp(AtomConstants.m70772))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
			
		}
		
		
		public Flowable EvaluateDefinitionTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateInterleavedDefinition(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Same shortest-first SignificativeDigits stage as EvaluateInterleavedSequence, using
		/// promise label 5.
		/// </summary>
		public Flowable EvaluateInterleavedDefinition(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Frame initialcframe = cframe;
			Flowable result = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.SignificativeDigits, segatom));
			while (exp != Compound.nil)
			{
				if ((result = this.EvaluateDefinitionSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			return this.EvaluateDefinitionSequence(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Starts the ShortTag stage of the definition chain at the current split point.
		/// </summary>
		public Flowable EvaluateDefinitionSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.EvaluateInterleavedDefinitions(exp, exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Same greedy ShortTag stage as EvaluateSegmentChain, with continuation label 4. It
		/// accepts only when CollectDefinitionTail finds the list exhausted.
		/// </summary>
		public Flowable EvaluateInterleavedDefinitions(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Flowable result = null;
			Frame initialcframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.ShortTag, segatom));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchInterleaveMarker(exp.car, initialcframe, env, globals)) == KStream.theEmptyStream)
				{
					return this.CollectDefinitionTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals}));
				}
				initialcframe = (Frame) result.getHead();
				segatom.setEnd(exp);
			}
			return this.CollectDefinitionTail(exp, cframe, env, globals);
			
		}
		
		
		/// <summary>
		/// Returns its frame unchanged when exp equals z170777, otherwise the empty stream.
		/// </summary>
		public Flowable MatchInterleaveMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!exp.equalp(AtomConstants.z170777))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
			
		}
		
		
		/// <summary>
		/// Succeeds with the frame only when exp is the empty list.
		/// </summary>
		public Flowable CollectDefinitionTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
			
		}
		

		
		/// <summary>
		/// Body for closureid 1. It first defines Length in env as the SegmentLength of
		/// SignificativeDigits and forces all solutions, so later lookups see a value. It then
		/// tests (SegmentLength of ShortTag Less z168771), falling back through labels 3, 1, 2 and
		/// 0 to (Length Greater z170817), then (Length Equal z170817 and the first
		/// SignificativeDigits character CharCiGreater m70816).
		/// </summary>
		public Flowable EvaluateNotCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			((Sexp) env.defineVariable(CommonSymbols.Length, env.lookupVariable(CommonSymbols.SegmentLength).apply(env.lookupVariable(CommonSymbols.SignificativeDigits).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Only the first value of the combined condition is used. FALSE selects AmpInteger;
			// any other value selects AmpLong.
			if (env.lookupVariable(CommonSymbols.Less).apply(env.lookupVariable(CommonSymbols.SegmentLength).apply(env.lookupVariable(CommonSymbols.ShortTag).crossCons(Compound.nil), null, globals).crossCons(((Sexp) AtomConstants.z168771).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Both branches call their procedure with no arguments.
				return env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil, null, globals);
			}
			else
			{
				return env.lookupVariable(CommonSymbols.AmpLong).apply(Compound.nil, null, globals);
			}
			
		}
		
		
		/// <summary>
		/// Label 3 continuation. It acts as an or-step: a non-FALSE value is returned as is. FALSE
		/// evaluates (Length Greater z170817) and passes that through label 1, then label 2. A
		/// symbolic value cannot be decided and raises UnknownErrorException.
		/// </summary>
		public Flowable EvaluateAndCondition(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(CommonSymbols.Greater).apply(env.lookupVariable(CommonSymbols.Length).crossCons(((Sexp) AtomConstants.z170817).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
			
		}
		
		
		/// <summary>
		/// Label 1 continuation, also an or-step. On FALSE it yields FALSE unless Length Equal
		/// z170817 holds, in which case the result is CharCiGreater on the first
		/// SignificativeDigits character and m70816. That result is then passed through label 0.
		/// </summary>
		public Flowable EvaluateOrCondition(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Flowable condition;
				// Length Equal z170817 must hold before the character comparison is attempted, so
				// SegmentFirst runs only in that case.
				if (env.lookupVariable(CommonSymbols.Equal).apply(env.lookupVariable(CommonSymbols.Length).crossCons(((Sexp) AtomConstants.z170817).crossCons(Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					condition = env.lookupVariable(CommonSymbols.CharCiGreater).apply(env.lookupVariable(CommonSymbols.SegmentFirst).apply(env.lookupVariable(CommonSymbols.SignificativeDigits).crossCons(Compound.nil), null, globals).crossCons(((Sexp) AtomConstants.m70816).crossCons(Compound.nil)), null, globals);
				}
				return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
			
		}
		
		
		/// <summary>
		/// Label 0 continuation. It rejects a symbolic value and otherwise returns arg; FALSE stays
		/// FALSE.
		/// </summary>
		public Flowable ReturnFalseForCondition(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		
		/// <summary>
		/// Label 2 continuation, with the same behaviour as ReturnFalseForCondition.
		/// </summary>
		public Flowable ReturnFalseForReduction(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
			
		}
		
		
		/// <summary>
		/// Body for closureid 0. It returns the constant z168355 whatever the environment.
		/// </summary>
		public Flowable ReturnEmptyStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return AtomConstants.z168355;
			
		}
		

		/// <summary>
		/// Resumes deferred steps, and each label must match the state array built where it was
		/// created. Labels 10, 8, 6 and 4 take the next frame from arg with state {exp, iseg, env,
		/// globals}. Promise labels 9 and 5 ignore arg and advance exp with state {exp, iseg,
		/// frame, env, globals}. Labels 11 and 7 take state {globals}, and labels 3 to 0 take {env,
		/// globals}. An unknown label returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg){
			Flowable result = null;
			switch(label)
			{
				
					// Used by apply's Callxoperator path for closureid 3. The frame at the head of
					// arg is adjoined to the closure's env, kept in
					// InternalFunction.addjoinresult, and that environment is passed on.
					case 11:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				result = this.ReduceGlobalFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 10:
						result = this.EvaluateSegmentSequence((Compound)state[0], (Compound)state[1], ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
						break;
					// state[0] is the position that already produced results, so the search
					// resumes one element later.
					case 9:
						result = this.EvaluateInterleavedSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
						break;
					case 8:
						result = this.EvaluateSegmentChain((Compound)state[0], (Compound)state[1], ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
						break;
					case 7:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				result = this.EvaluateNotCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 6:
						result = this.EvaluateDefinitionChain((Compound)state[0], (Compound)state[1], ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
						break;
					case 5:
						result = this.EvaluateInterleavedDefinition(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
						break;
					case 4:
						result = this.EvaluateInterleavedDefinitions((Compound)state[0], (Compound)state[1], ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
						break;
					// Labels 3, 1, 2 and 0 chain the condition steps started in
					// EvaluateNotCondition and EvaluateAndCondition.
					case 3:
						result = this.EvaluateAndCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
						break;
					case 2:
						result = this.ReturnFalseForReduction(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
						break;
					case 1:
						result = this.EvaluateOrCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
						break;
					case 0:
						result = this.ReturnFalseForCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
						break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the branch in apply. It is set only by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only env reaches the base class.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}
		
		/// <summary>
		/// Entry point chosen by closureid. Cases 1 and 3 match a single string argument, case 2
		/// needs exactly one argument of any kind, and case 0 needs no arguments. If no match is
		/// found, the result is the empty stream when called through Callxoperator, another symbol
		/// itself, and otherwise OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable arg = null;
			switch(closureid)
			{
				
					// For a direct call only the first matching frame is used. Under Callxoperator
					// every match is passed to ReduceGlobalFrame through label 11, giving one
					// stream of all results.
					case 3:  
					
			arg = this.EvaluateSingleArg(args, env, globals);
			if (!(arg == KStream.theEmptyStream)) {
				
					if (!(exp == CommonSymbols.Callxoperator))
					{
						result = this.ReduceGlobalFrame(env.adjoin(((Frame)arg.getHead())), globals);
					}
					else
					{
						result = arg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));
					}
				
			}
			break;
					case 2:  
					
			// Any single argument passes. The frame adjoined to env is empty, so StrValue is
			// looked up in the closure's own environment.
			arg = this.EmptyFrameOrFail(args, env, globals);
			if (!(arg == KStream.theEmptyStream)) {
				
				result = this.LookupBoundSymbol(env.adjoin(((Frame)arg.getHead())), globals);
				
			}
			break;
					case 1:  
					
			// Same split as case 3, running EvaluateNotCondition on the first frame directly or on
			// every frame through label 7.
			arg = this.EvaluateSingleDefinition(args, env, globals);
			if (!(arg == KStream.theEmptyStream)) {
				
					if (!(exp == CommonSymbols.Callxoperator))
					{
						result = this.EvaluateNotCondition(env.adjoin(((Frame)arg.getHead())), globals);
					}
					else
					{
						result = arg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
					}
				
			}
			break;
					// With no arguments the empty PairFrame stands as the match. Any arguments set
					// arg to the empty stream so the fallback below runs.
					case 0:
						if (args == Compound.nil)
						{
							arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result = this.ReturnEmptyStream(env.adjoin(((Frame)arg.getHead())), globals);
						}
						else
						{
							arg = KStream.theEmptyStream;
						}
						break;
			}
			// For a closureid other than 0 to 3 no case runs, arg stays null, this block is
			// skipped and null is returned.
			if (arg == KStream.theEmptyStream)
			{
				
					if (exp == CommonSymbols.Callxoperator)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						// Another symbol is handed back unchanged after a failed match. Any
						// non-symbol, null included, is rejected with OutOfTheLanguageException.
						if(exp is SymbolAtom)
						{
							result = (Flowable)exp;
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
		/// The copy keeps closureid but takes the given env. Globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new QueryClosure(closureid, env, null);
		}
	}
}

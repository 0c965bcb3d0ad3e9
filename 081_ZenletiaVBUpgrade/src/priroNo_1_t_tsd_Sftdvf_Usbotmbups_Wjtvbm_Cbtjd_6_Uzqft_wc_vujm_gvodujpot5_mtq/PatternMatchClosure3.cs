/*
 * Implements four string-pattern closures, chosen by closureid, that each take a one-element
 * argument list and produce match frames binding runtime symbols before a body runs. Closure 3
 * splits a string's character list at a separator character into Segment and Rest. Closure 2 binds
 * the whole character list as Segment, closure 1 binds Argument and keeps it only if the Predicate
 * function accepts it, and closure 0 binds Argument and yields FALSE. apply runs the matcher: when
 * exp is EndMarker every frame is flat-mapped through call with a label, otherwise only the first
 * frame's body runs.
 */
using System;


using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid; env comes from the ClosureAtom
	/// base and is the environment every body adjoins its match frames onto.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure3 : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list; nil or two or more arguments yield the empty
		/// stream, so apply falls back to its no-match handling.
		/// </summary>
		public Flowable MatchLeadingSegment(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so the resulting frames hold only the bindings
			// made by this matcher.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame inputFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil))
			{
				return MatchAtomSegments(exp.car, inputFrame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only StringAtom values are split; any other atom or compound produces no matches.
		/// </summary>
		public Flowable MatchAtomSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchSegmentChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the split search with the scan position and the segment start both at the first
		/// character.
		/// </summary>
		public Flowable MatchSegmentChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans left to right for the first separator at or after exp, with accum covering iseg up
		/// to the scan position. Trace for chars [a, SEP, b]: at [a, SEP, b] the rest check fails
		/// and accum grows to [a]; at [SEP, b] it succeeds with Segment [a] and Rest [b]. That
		/// frame comes first, and a label 4 promise resumes the scan from [b] to find later
		/// separators.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The promise resumes from the frame as it was before Segment was added, so the
			// resumed search binds Segment afresh on that frame.
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom accum=new SegmentAtom(iseg, exp);
			// accum is bound as an object, so later setEnd calls change the bound Segment; the
			// loop returns as soon as a frame is produced, which leaves that frame's Segment
			// fixed.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentSymbol,accum));
			while (exp!=Compound.nil)
			{
				if ((result=MatchRemainingSequence(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[] { exp, iseg, saveframe, env, globals }));
				}
				else
				{
					// Advancing the scan also widens Segment by one character.
					exp=exp.cdr;
					accum.setEnd(exp);
				}
			}

			// exp is nil here, so this yields the empty stream; a string with no separator after
			// the scan start has no match.
			return MatchRemainingSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the character at exp equals Keywords.SeparatorChar; the separator
		/// itself belongs to neither Segment nor Rest.
		/// </summary>
		public Flowable MatchRemainingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.car.equalp(Keywords.SeparatorChar)))
			{
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the extended frame itself as the single match result; iseg is not used.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rebuilds the character list as Segment, then Keywords.ReplacementChar, then Rest, passes
		/// those characters as the arguments of the ApplyOperator value, and passes that result as
		/// the single argument of the OuterFunctionSymbol value. For Segment [a] and Rest [b] the
		/// ApplyOperator value receives a, ReplacementChar, b.
		/// </summary>
		public Flowable ExpandSegmentBindings(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.OuterFunctionSymbol).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).crossAppend(Keywords.ReplacementChar.crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-argument, string-only gate as the leading matcher, but with no separator
		/// search.
		/// </summary>
		public Flowable MatchTrailingSegment(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame inputFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil))
			{
				return MatchTrailingAtom(exp.car, inputFrame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrailingAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchTrailingChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrailingChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTrailingSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Segment to the whole character list from exp to the end, giving exactly one frame;
		/// iseg is not used.
		/// </summary>
		public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentSymbol,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Spreads the Segment characters as the arguments of the ApplyOperator value and returns
		/// its result.
		/// </summary>
		public Flowable ExpandTrailingSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).crossAppend(Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds the single argument as Argument and keeps that frame only if the Predicate value
		/// accepts it.
		/// </summary>
		public Flowable MatchSingleElementList(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame inputFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil))
			{
				return FilterMatchResults(BindSingleElement(((Sexp)((Compound)exp).car), inputFrame, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty predicate result drops the frame; a single result keeps it unless it is
		/// Globals.FALSE; a multi-valued result is flat-mapped through label 1, so the frame
		/// appears once for each non-FALSE value.
		/// </summary>
		public Flowable FilterMatchResults(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable tailInvocationResult=null;
				// The predicate is evaluated in the closure environment extended with the
				// candidate frame, so it sees the Argument binding.
				tailInvocationResult = ApplyPatternToFrame(env.adjoin(((Frame)matchresult)), globals);
				if ((tailInvocationResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					tailInvocationResult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (tailInvocationResult.isSingletonStream())
					{
						if (tailInvocationResult!=Globals.FALSE)
						{
							tailInvocationResult=matchresult;
						}
						else
						{
							tailInvocationResult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						tailInvocationResult=tailInvocationResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { matchresult }));
					}
				}
				
				return tailInvocationResult;
			}
		}
		/// <summary>
		/// Calls the Predicate value with the Argument value as its only argument.
		/// </summary>
		public Flowable ApplyPatternToFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PredicateSymbol).apply(env.lookupVariable(SymbolCatalog.ArgumentSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgumentSymbol,exp));
			return cframe;
		}
		public Flowable CheckMatchPredicate(Environment env, Globals globals)
		{
			return EvaluateMatchPredicate(env, globals);
		}
		/// <summary>
		/// Answers Globals.TRUE when the head of the Argument value is a string containing at least
		/// one separator character, else Globals.FALSE; only the emptiness of the match stream is
		/// checked, its frames are discarded.
		/// </summary>
		public Flowable EvaluateMatchPredicate(Environment env, Globals globals)
		{
			Sexp newexp = env.lookupVariable(SymbolCatalog.ArgumentSymbol).getHead();
			Flowable tailInvocationResult = null;
			Frame inputFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((tailInvocationResult=MatchAtomPattern(newexp, inputFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchAtomPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchCharPattern(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentPattern(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same separator scan as MatchSegmentSequence, but binding Prefix and Suffix and resuming
		/// through label 0 instead of 4.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom accum=new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PrefixSymbol,accum));
			while (exp!=Compound.nil)
			{
				if ((result=MatchRestOfPattern(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[] { exp, iseg, saveframe, env, globals }));
				}
				else
				{
					exp=exp.cdr;
					accum.setEnd(exp);
				}
			}

			// After a full scan exp is nil, so this yields the empty stream.
			return MatchRestOfPattern(exp, cframe, env, globals);
		}
		public Flowable MatchRestOfPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.car.equalp(Keywords.SeparatorChar)))
			{
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindPatternRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindPatternRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SuffixSymbol,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Binds the single argument as Argument without any test; the body run on this frame
		/// ignores it and yields FALSE.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame inputFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil))
			{
				inputFrame = inputFrame.addBinding(new Binding(SymbolCatalog.ArgumentSymbol,(((Sexp)((Compound)exp).car))));
				return inputFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Resumes deferred work: labels 5, 3 and 2 run the bodies of closures 3, 2 and 1 on the
		/// frame at the head of arg, with globals in state[0]; labels 4 and 0 continue a separator
		/// scan one character past the saved position; label 1 is the predicate filter's flatmap
		/// step.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable tailInvocationResult = null;
			
			switch (label)
			{
				case 5:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult field and read straight back to pass to the
					// body.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					tailInvocationResult = ExpandSegmentBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 4:
					// state holds scan position, segment start, saved frame, environment and
					// globals, in the order the label 4 promise stored them.
					tailInvocationResult = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					tailInvocationResult = ExpandTrailingSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					tailInvocationResult = CheckMatchPredicate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 1:
					// Keeps the frame held in state[0] for every predicate value other than
					// Globals.FALSE; FALSE returns the empty stream directly.
					if (arg!=Globals.FALSE)
					{
						tailInvocationResult = ((Flowable)state[0]);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					tailInvocationResult = MatchSegmentPattern(((Compound)state[0]).cdr, (Compound)state[1], ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
			}
			
			return tailInvocationResult;
		}
		/// <summary>
		/// Chooses which matcher and body apply runs; values 0 to 3 are handled, and with any other
		/// value the match result stays null and apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only the id and the environment are kept.
		/// </summary>
		public PatternMatchClosure3(Int32 cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp acts as mode and fallback: EndMarker asks for every result as a stream, while any
		/// other value asks for the first match only and is itself returned when there is no match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tailInvocationResult = null;
			Flowable matchResult = null;
			
			switch (closureid)
			{
				case 3:
					matchResult=MatchLeadingSegment(args, env, globals);
					if (!((matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// Not EndMarker: only the first frame's body runs, so later split points
						// in the lazy stream are never forced.
						if ((exp != SymbolCatalog.EndMarker))
						{
							tailInvocationResult= ExpandSegmentBindings(env.adjoin(((Frame)matchResult.getHead())), globals);
						}
						else
						{
							// EndMarker: each frame of the lazy match stream is passed to call
							// with label 5, whose body is the same expansion.
							tailInvocationResult= matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] { globals }));
						}
					}
					break;
				case 2:
					matchResult=MatchTrailingSegment(args, env, globals);
					if (!((matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if ((exp != SymbolCatalog.EndMarker))
						{
							tailInvocationResult= ExpandTrailingSegment(env.adjoin(((Frame)matchResult.getHead())), globals);
						}
						else
						{
							tailInvocationResult= matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] { globals }));
						}
					}
					break;
				case 1:
					matchResult=MatchSingleElementList(args, env, globals);
					if (!((matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if ((exp != SymbolCatalog.EndMarker))
						{
							tailInvocationResult= CheckMatchPredicate(env.adjoin(((Frame)matchResult.getHead())), globals);
						}
						else
						{
							tailInvocationResult= matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] { globals }));
						}
					}
					break;
				case 0:
					matchResult=BindFirstElement(args, env, globals);
					if (!((matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// Closure 0 has no EndMarker branch; with a one-element argument list it
						// returns FALSE in both modes.
						tailInvocationResult= ReturnFalse(env.adjoin(((Frame)matchResult.getHead())), globals);
					}
					break;
			}
			
			// No match: EndMarker gives the empty stream, a SymbolAtom exp is returned unchanged,
			// and any other exp raises OutOfTheLanguageException.
			if ((matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp==SymbolCatalog.EndMarker))
				{
					tailInvocationResult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						tailInvocationResult=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return tailInvocationResult;
		}
		/// <summary>
		/// The copy keeps closureid but runs over the given environment; null for globals has no
		/// effect because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure3(closureid, env, null);
		}
	}
}

/*
 * Matches and rewrites pairs of forms with closures whose behaviour is set by an integer id. Id 3
 * passes two lists and an id-4 closure to the MapSegmentAtom function, and id 4 merges two
 * PercentVariableAtom forms whose leading segments agree. Id 1 compares two lists by
 * SegmentLengthAtom and then through id-2 closures, leaving the verdict in AreEqualAtom. Id 0
 * recognises a PercentCallAtom shape with the nested SegmentMatcher and rebuilds it. Each matcher
 * step returns the empty stream on failure or a frame of bindings, later steps attach through
 * flatmap, and the numbered continuations resume in call by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
            
	/// <summary>
	/// apply parses the argument list into a frame for closureid and runs that id's body, while
	/// call resumes the GenericInternalFunction and GenericPromise continuations created here,
	/// keyed by label and state array.
	/// </summary>
	[System.Serializable]
	public class MatchClosure: ClosureAtom
	{
		/// <summary>
		/// Closure 3 parser: a list of exactly two, such as (p q), binds Args1Atom=p and
		/// Args2Atom=q. Any other length returns the empty stream, which apply treats as a failed
		/// parse.
		/// </summary>
		public Flowable ParsePair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.Args1Atom,(Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Args2Atom,(Flowable)exp.car));
				exp = exp.cdr ;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the MapSegmentAtom function to a fresh closure 4 over this environment, followed
		/// by the Args1Atom and Args2Atom lists, so closure 4 serves as its function argument.
		/// </summary>
		public Flowable ApplyMatchedList(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.MapSegmentAtom).apply(new MatchClosure(4,env,globals).crossCons(env.lookupVariable(Symbols.Args1Atom).crossCons(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Closure 4 parser: the same two-element rule as ParsePair, but it binds Arg1Atom and
		/// Arg2Atom, the names EvalPatternResult reads.
		/// </summary>
		public Flowable ParseSegmentPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.Arg1Atom,(Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Arg2Atom,(Flowable)exp.car));
				exp = exp.cdr ;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvalFirstPattern(Environment env,Globals globals)
		{
			return EvalPatternResult(env,globals);
		}
		
		/// <summary>
		/// Builds a value from Arg1 and Arg2 with the EpairAtom function and matches its first
		/// element. For (EpairAtom (PercentVariableAtom a b x T1) (PercentVariableAtom a b y T2)),
		/// the match binds ArgModeAtom=a b, VarNameAtom=x, ArgType1Atom=T1 and ArgType2Atom=T2.
		/// When the type checks pass, the result is PercentVariableAtom applied to (a b x T1);
		/// otherwise Arg1 comes back unchanged.
		/// </summary>
		public Flowable EvalPatternResult(Environment env,Globals globals)
		{
			Sexp examplar = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.Arg1Atom).crossCons(env.lookupVariable(Symbols.Arg2Atom).crossCons(Compound.nil)), null, globals).getHead();
			Flowable frame = null;
			Frame fr = PairFrame.nil;
			// Only the first solution frame is used; later alternatives of the lazy stream are
			// never forced.
			if((frame = MatchSegmentHead(examplar,fr,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// crossAppend splices the whole ArgModeAtom segment in front of VarNameAtom and
				// ArgType1Atom, so the second form's name and type feed only the check.
				return env.lookupVariable(Symbols.PercentVariableAtom).apply(env.lookupVariable(Symbols.ArgModeAtom).crossAppend(env.lookupVariable(Symbols.VarNameAtom).crossCons(env.lookupVariable(Symbols.ArgType1Atom).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				frame = PairFrame.nil;
				env = env.adjoin((Frame)frame.getHead());
				return env.lookupVariable(Symbols.Arg1Atom);
			}
		}
		
		/// <summary>
		/// The EpairAtom functor check must pass; its argument list then goes to MatchSegmentRest,
		/// and anything else yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
			{
				return MatchSegmentRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument may yield several frames through MatchRestHead; each frame, with the
		/// remaining arguments, goes to label 6 in call, which runs MatchSingleTail.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchRestHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must follow the first; none, or two or more, fail.
		/// </summary>
		public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchSingleHead(exp.car, cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
			{
				return MatchSingleRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The second form's arguments must begin with the equalp elements of the ArgModeAtom
		/// segment taken from the first form. With segment (a b), the list (a b y T2) leaves (y T2)
		/// for MatchSegmentTail, while (a c y T2) fails at c. A list that runs out first also
		/// fails.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound endofseq = null;
			Compound startofseq = null;
			Sexp cfbind = cframe.getBinding(Symbols.ArgModeAtom).firstValue();
			if(cfbind is SegmentAtom)
			{
				SegmentAtom cfbindseg = (SegmentAtom)cfbind;
				endofseq = cfbindseg.getEnd();
				startofseq = cfbindseg.getStart();
			}
			else
			{
				// ArgModeAtom must hold the SegmentAtom bound by MatchSegmentIteration; anything
				// else is an internal error, not a failed match.
				throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// This is a reference comparison, so the walk stops at the exact cell recorded as the
			// segment end, not at an equal value.
			while(startofseq != endofseq)
			{
				if(exp != Compound.nil)
				{
					if(! exp.car.equalp(startofseq.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				startofseq = startofseq.cdr;
				exp = exp.cdr;
			}
			return MatchSegmentTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Skips one element (the second name, left unbound) and then requires exactly one element,
		/// bound as ArgType2Atom. For example, (y T2) binds T2, while (y) or (y T2 z) fails.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return ProcessMatchResult(BindSegmentExp(exp.car,cframe,env,globals),env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame with CheckNotFalse run in the environment extended by that
		/// frame. An empty result or a single FALSE drops the frame, and a single other value keeps
		/// it. A multi-valued result keeps one copy per non-FALSE value through label 5 in call.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable callresult = null;
				callresult = CheckNotFalse(env.adjoin((Frame)matchresult),globals);
				if(callresult == KStream.theEmptyStream)
				{
					callresult = KStream.theEmptyStream;
				}
				else if(callresult.isSingletonStream())
				{
					if(callresult != Globals.FALSE)
					{
						callresult = matchresult;
					}
					else
					{
						callresult = KStream.theEmptyStream;
					}
				}
				else 
				{
					callresult = callresult.flatmap(new GenericInternalFunction(this,5,matchresult));
				}
				return callresult;
			}
		}
		
		/// <summary>
		/// Applies the IsVbNumericTypeAtom function to ArgType2Atom only when its first result for
		/// ArgType1Atom is not FALSE, so the frame needs both checks to pass.
		/// </summary>
		public Flowable CheckNotFalse(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.IsVbNumericTypeAtom).apply(env.lookupVariable(Symbols.ArgType1Atom).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.IsVbNumericTypeAtom).apply(env.lookupVariable(Symbols.ArgType2Atom).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSegmentExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ArgType2Atom,(Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// The first form must pass the PercentVariableAtom check; MatchSegmentIteration then
		/// splits its arguments.
		/// </summary>
		public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
			{
				return MatchRestBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentIteration(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits a list into a leading segment and a two-element tail, binding the segment as
		/// ArgModeAtom. For (a b x T1), lengths 4 and 3 fail, and then (x T1) binds ArgModeAtom=a
		/// b, VarNameAtom=x and ArgType1Atom=T1. Later split points come lazily through the label 4
		/// promise, which restarts from saveframe without this call's ArgModeAtom.
		/// </summary>
		public Flowable MatchSegmentIteration(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable leftsegresult = null;
			SegmentAtom segbinding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.ArgModeAtom,(Flowable) segbinding));
			while(exp != Compound.nil)
			{
				if((leftsegresult = BindPairFrame(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return leftsegresult.interleave(new GenericPromise(this,4,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				// The SegmentAtom object already sits in cframe, so moving its end here widens the
				// segment that the frame binds.
				segbinding.setEnd(exp);
			}
			return BindPairFrame(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly two elements, binding VarNameAtom to the first and
		/// ArgType1Atom to the second.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.VarNameAtom,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgType1Atom,(Flowable)exp.car));
				exp = exp.cdr ;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ParseOperandsFrame(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.Args1Atom,(Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Args2Atom,(Flowable)exp.car));
				exp = exp.cdr ;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines AreEqualAtom as TRUE, then compares the SegmentLengthAtom results of Args1 and
		/// Args2 with the EqualAtom function. Unequal lengths set AreEqualAtom to FALSE. Equal
		/// lengths hand a closure 2 over this environment, with both lists, to MapSegmentAtom.
		/// forceAllSolutions drives each stream fully, so any FALSE assignment lands before
		/// AreEqualAtom is read back.
		/// </summary>
		public Flowable DefineMatchResult(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.AreEqualAtom,(Flowable)Globals.TRUE)).forceAllSolutions();
			(env.lookupVariable(Symbols.EqualAtom).apply(env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.Args1Atom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.setVariable(Symbols.AreEqualAtom,(Flowable)Globals.FALSE) : env.lookupVariable(Symbols.MapSegmentAtom).apply(new MatchClosure(2,env,globals).crossCons(env.lookupVariable(Symbols.Args1Atom).crossCons(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.AreEqualAtom);
		}
		
		public Flowable ParseTwoArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.Arg1Atom,(Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Arg2Atom,(Flowable)exp.car));
				exp = exp.cdr ;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable SetMatchFalse(Environment env, Globals globals)
		{
			return ComputeMatchResult(env,globals);
		}
		
		/// <summary>
		/// Runs the prefix matcher chain on the EpairAtom value built from Arg1 and Arg2. A match
		/// returns an empty list and leaves AreEqualAtom alone; no match sets AreEqualAtom to
		/// FALSE, which is how closure 2 reports a differing pair to DefineMatchResult.
		/// </summary>
		public Flowable ComputeMatchResult(Environment env, Globals globals)
		{
			Sexp examplar = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.Arg1Atom).crossCons(env.lookupVariable(Symbols.Arg2Atom).crossCons(Compound.nil)), null, globals).getHead();
			Flowable frame = null;
			Frame fr = PairFrame.nil;
			if((frame = MatchPrefixHead(examplar,fr,env,globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			else
			{
				frame = PairFrame.nil;
				env = env.adjoin((Frame)frame.getHead());
				return env.setVariable(Symbols.AreEqualAtom, (Flowable)Globals.FALSE);
			}
		}
		
		public Flowable MatchPrefixHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
			{
				return MatchPrefixRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument goes through MatchSuffixHead, and each frame reaches MatchPrefixTail
		/// on the remaining arguments via label 3 in call.
		/// </summary>
		public Flowable MatchPrefixRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchSuffixHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPrefixTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchPrefixHeadExp(exp.car, cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPrefixHeadExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
			{
				return MatchPrefixBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPrefixBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPrefixSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same cell-by-cell equalp prefix walk as MatchSegmentBody, against the
		/// ArgModeAtom segment bound by MatchSuffixSegment.
		/// </summary>
		public Flowable MatchPrefixSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound endofseq = null;
			Compound startofseq = null;
			Sexp cfbind = cframe.getBinding(Symbols.ArgModeAtom).firstValue();
			if(cfbind is SegmentAtom)
			{
				SegmentAtom cfbindseg = (SegmentAtom)cfbind;
				endofseq = cfbindseg.getEnd();
				startofseq = cfbindseg.getStart();
			}
			else
			{
				throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while(startofseq != endofseq)
			{
				if(exp != Compound.nil)
				{
					if(! exp.car.equalp(startofseq.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				startofseq = startofseq.cdr;
				exp = exp.cdr;
			}
			return MatchPrefixEnd(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Skips the second form's name and binds its single remaining element as ArgType2Atom
		/// before ProcessPrefixResult filters the frame.
		/// </summary>
		public Flowable MatchPrefixEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return ProcessPrefixResult(BindPrefixExp(exp.car,cframe,env,globals),env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same filter as ProcessMatchResult, with CheckPrefixResult as the test and label
		/// 2 in call for multi-valued results.
		/// </summary>
		public Flowable ProcessPrefixResult(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable callresult = null;
				callresult = CheckPrefixResult(env.adjoin((Frame)matchresult),globals);
				if(callresult == KStream.theEmptyStream)
				{
					callresult = KStream.theEmptyStream;
				}
				else if(callresult.isSingletonStream())
				{
					if(callresult != Globals.FALSE)
					{
						callresult = matchresult;
					}
					else
					{
						callresult = KStream.theEmptyStream;
					}
				}
				else 
				{
					callresult = callresult.flatmap(new GenericInternalFunction(this,2,matchresult));
				}
				return callresult;
			}
		}
		
		/// <summary>
		/// The frame survives unless the EqualQueryAtom function, applied to ArgType1Atom and
		/// ArgType2Atom, yields FALSE or nothing.
		/// </summary>
		public Flowable CheckPrefixResult(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ArgType1Atom).crossCons(env.lookupVariable(Symbols.ArgType2Atom).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindPrefixExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ArgType2Atom,(Flowable) exp));
			return cframe;
		}
		
		public Flowable MatchSuffixHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
			{
				return MatchSuffixRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSuffixRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSuffixSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same lazy split as MatchSegmentIteration, but checks the tail with
		/// MatchSuffixTail and resumes further split points through label 1 in call.
		/// </summary>
		public Flowable MatchSuffixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable leftsegresult = null;
			SegmentAtom segbinding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.ArgModeAtom,(Flowable) segbinding));
			while(exp != Compound.nil)
			{
				if((leftsegresult = MatchSuffixTail(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return leftsegresult.interleave(new GenericPromise(this,1,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				segbinding.setEnd(exp);
			}
			return MatchSuffixTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Accepts only a two-element tail, skipping the name and binding the second element as
		/// ArgType1Atom; for example, (x T1) binds T1.
		/// </summary>
		public Flowable MatchSuffixTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgType1Atom,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0 parser. It binds VarNameAtom and ArraySizeAtom to the first two elements. The
		/// third element, which must be the last, is matched by MatchSchArgs with a SegmentMatcher,
		/// and its frames pass through a SchMatcherInternalFunction built with SchAtom, the symbol
		/// BuildJoinResult later reads.
		/// </summary>
		public Flowable ParseJoinFrame(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;

			if(exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Symbols.VarNameAtom,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(Symbols.ArraySizeAtom,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.SegmentMatcher(env),null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.SchAtom,new SchMatcherFuncList(new MatchClosure.SegmentMatcher(env),null),exp.car,env));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies RedimStructFieldArrayAtom to VarName, ArraySize and a CaretAtom form. That form
		/// holds SchAtom and PercentCallAtom(ArrayCopy, PercentParamAtom(PercentDotAtom(This,
		/// PercentIdAtom(VarName)), PercentDotAtom(Result, PercentIdAtom(VarName)), ArraySize)). It
		/// is the shape SegmentMatcher accepted, with OldArraySizeAtom replaced by ArraySizeAtom.
		/// </summary>
		public Flowable BuildJoinResult (Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.RedimStructFieldArrayAtom).apply (env.lookupVariable(Symbols.VarNameAtom).crossCons(env.lookupVariable(Symbols.ArraySizeAtom).crossCons(env.lookupVariable (Symbols.CaretAtom).apply (env.lookupVariable (Symbols.SchAtom).crossCons(env.lookupVariable (Symbols.PercentCallAtom).apply (env.lookupVariable (Symbols.ArrayCopyAtom).crossCons (env.lookupVariable (Symbols.PercentParamAtom).apply (env.lookupVariable (Symbols.PercentDotAtom).apply (env.lookupVariable (Symbols.ThisAtom).crossCons(env.lookupVariable (Symbols.PercentIdAtom).apply(env.lookupVariable (Symbols.VarNameAtom).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (Symbols.PercentDotAtom).apply (env.lookupVariable (Symbols.ResultAtom).crossCons(env.lookupVariable (Symbols.PercentIdAtom).apply(env.lookupVariable (Symbols.VarNameAtom).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (Symbols.ArraySizeAtom).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals);
		}
		/// <summary>
		/// Labels 6, 4, 3 and 1 carry a match to its next step. Labels 5 and 2 keep the frame in
		/// state[0] for a non-FALSE value and drop it on FALSE. Label 0 rebuilds one join frame.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg)
		{
			Flowable s0g0 = null;
			switch (label)
			{
				case 6: 
				s0g0 = MatchSingleTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 5: 
				if(arg != Globals.FALSE)
				{
					s0g0 = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
					break;
				case 4: 
				// Tries the split point after the one that already succeeded, starting again from
				// the saved frame.
				s0g0 = MatchSegmentIteration(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				case 3: 
				s0g0 = MatchPrefixTail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 2: 
				if(arg != Globals.FALSE)
				{
					s0g0 = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
					break;
				case 1: 
				s0g0 = MatchSuffixSegment(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				case 0: 
				// The frame's head is adjoined to this closure's own environment, and the result
				// is also stored in the static InternalFunction.addjoinresult before the rebuild.
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
				s0g0 = BuildJoinResult (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return s0g0;
		}
		
		/// <summary>
		/// On a successful parse, runs closureid's body in the closure environment extended by the
		/// first frame. On a failed parse, CallXOperatorAtom gives the empty stream, any other
		/// SymbolAtom is returned as it is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable returnstream = null;
			Flowable ifcallresult = null;
			switch (closureid)
			{
				case 4: 
				ifcallresult = ParseSegmentPair(args,env,globals);
				if(ifcallresult != KStream.theEmptyStream)
				{
					returnstream = EvalFirstPattern(env.adjoin((Frame)ifcallresult.getHead()),globals);
				}
					break;
				case 2: 
				ifcallresult = ParseTwoArgFrame(args,env,globals);
				if(ifcallresult != KStream.theEmptyStream)
				{
					returnstream = SetMatchFalse(env.adjoin((Frame)ifcallresult.getHead()),globals);
				}
					break;
				case 3: 
				ifcallresult = ParsePair(args,env,globals);
				if(ifcallresult != KStream.theEmptyStream)
				{
					returnstream = ApplyMatchedList(env.adjoin((Frame)ifcallresult.getHead()),globals);
				}
					break;
				case 1: 
				ifcallresult = ParseOperandsFrame(args,env,globals);
				if(ifcallresult != KStream.theEmptyStream)
				{
					returnstream = DefineMatchResult(env.adjoin((Frame)ifcallresult.getHead()),globals);
				}
					break;
				case 0: 
				ifcallresult = ParseJoinFrame(args,env,globals);
				if(ifcallresult != KStream.theEmptyStream)
				{
					// Outside CallXOperatorAtom, only the first frame is rebuilt; under it, every
					// frame is rebuilt lazily through label 0 in call.
					if(exp != Symbols.CallXOperatorAtom)
					{
						returnstream = BuildJoinResult(env.adjoin((Frame)ifcallresult.getHead()),globals);
					}
					else
					{
						returnstream = ifcallresult.flatmap(new GenericInternalFunction(this,0,globals));
					}
				}
					break;
			}
			if(ifcallresult == KStream.theEmptyStream)
			{
				if(exp == Symbols.CallXOperatorAtom)
				{
					returnstream = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					returnstream = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnstream;
		}
		
		/// <summary>
		/// Selects the body that apply runs: 0 for the join rebuild, 1 for the list comparison, 2
		/// for the per-pair comparison, 3 for mapping with closure 4, and 4 for the per-pair merge.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment reaches ClosureAtom.
		/// </summary>
		public MatchClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A copy keeps closureid and takes the new environment; null globals is fine because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Accepts (PercentCallAtom A (PercentParamAtom (PercentDotAtom T (PercentIdAtom N))
		/// (PercentDotAtom R (PercentIdAtom N)) S)) where both N equal the VarNameAtom bound in the
		/// frame. It binds ArrayCopyAtom, ThisAtom, ResultAtom and OldArraySizeAtom to A, T, R and
		/// S, and keeps the frame unless the DiamondAtom check returns FALSE.
		/// </summary>
		[System.Serializable]
		public class SegmentMatcher:SchMatcherFunc
		{
			private Environment env = null;
			
			public SegmentMatcher(Environment e) {env = e;}
			
			public Flowable MatchFirstSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentCallAtom)) != null)
				{
					return MatchSegmentList(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Binds ArrayCopyAtom and requires exactly one more argument, which must be the
			/// PercentParamAtom form.
			/// </summary>
			public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(Symbols.ArrayCopyAtom,(Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					return MatchSegmentTerm(exp.car, cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchSegmentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentParamAtom)) != null)
				{
					return MatchSegmentTermRest(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// The first parameter goes through MatchLiteralHead, and each frame continues into
			/// MatchSegmentStep via label 2 in call.
			/// </summary>
			public Flowable MatchSegmentTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					return MatchLiteralHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// The second parameter goes through MatchSegmentNext, and each frame continues into
			/// MatchSegmentBranch via label 1.
			/// </summary>
			public Flowable MatchSegmentStep(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					return MatchSegmentNext(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Exactly one parameter must remain; it becomes OldArraySizeAtom before
			/// CheckSegmentResult filters the frame.
			/// </summary>
			public Flowable MatchSegmentBranch(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					return ProcessSegmentResult(BindSegmentFrame(exp.car, cframe,env,globals),env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable ProcessSegmentResult(Flowable matchresult,Environment env,Globals globals)
			{
				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					Flowable callresult = null;
					callresult = CheckSegmentResult(env.adjoin((Frame)matchresult),globals);
					if(callresult == KStream.theEmptyStream)
					{
						callresult = KStream.theEmptyStream;
					}
					else if(callresult.isSingletonStream())
					{
						if(callresult != Globals.FALSE)
						{
							callresult = matchresult;
						}
						else
						{
							callresult = KStream.theEmptyStream;
						}
					}
					else 
					{
						callresult = callresult.flatmap(new GenericInternalFunction(this,0,matchresult));
					}
					return callresult;
				}
			}
			
			/// <summary>
			/// Applies the DiamondAtom function to OldArraySizeAtom and ArraySizeAtom; a FALSE or
			/// empty result drops the frame.
			/// </summary>
			public Flowable CheckSegmentResult(Environment env,Globals globals)
			{
				return env.lookupVariable(Symbols.DiamondAtom).apply(env.lookupVariable(Symbols.OldArraySizeAtom).crossCons(env.lookupVariable(Symbols.ArraySizeAtom).crossCons(Compound.nil)), null, globals);
			}
			
			public Flowable BindSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(Symbols.OldArraySizeAtom,(Flowable) exp));
				return cframe;
			}
			
			public Flowable MatchSegmentNext(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentDotAtom)) != null)
				{
					return MatchSegmentPair(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(Symbols.ResultAtom,(Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					return MatchSegmentEnd(exp.car, cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchSegmentEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentIdAtom)) != null)
				{
					return MatchLiteralTail(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Succeeds only on a single element that is equalp to the frame's VarNameAtom, and
			/// then returns the frame unchanged.
			/// </summary>
			public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(Symbols.VarNameAtom).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentDotAtom)) != null)
				{
					return MatchLiteralRest(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Binds ThisAtom and requires exactly one more argument, which MatchLiteralEnd checks
			/// as a PercentIdAtom form.
			/// </summary>
			public Flowable MatchLiteralRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(Symbols.ThisAtom,(Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					return MatchLiteralEnd(exp.car, cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchLiteralEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentIdAtom)) != null)
				{
					return MatchLiteralStop(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchLiteralStop(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(Symbols.VarNameAtom).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// These labels are separate from MatchClosure's: 2 and 1 advance through the
			/// PercentParamAtom arguments, and 0 keeps the frame in state[0] unless the value is
			/// FALSE.
			/// </summary>
			public override Flowable call(int label, object[] state,Sexp arg)
			{
				Flowable s0g0 = null;
				switch (label)
				{
					case 2: 
					s0g0 = MatchSegmentStep((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
						break;
					case 1: 
					s0g0 = MatchSegmentBranch((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
						break;
					case 0: 
					if (arg != Globals.FALSE)
					{
						s0g0 = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
						break;
				}
				return s0g0;
			}
			
			/// <summary>
			/// Overrides SchMatcherFunc.match so that the whole pattern starts at
			/// MatchFirstSegment.
			/// </summary>
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{return MatchFirstSegment(exp,cframe,env,globals);}
		}//SchMatcherFunc
	}//ClosureAtom
}//Namespace

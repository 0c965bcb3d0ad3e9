/*
 * Implements four pattern-matching closures, and closureid picks which one apply runs. apply
 * parses the argument list into a Frame of symbol bindings, adjoins that frame to the closure's
 * env, and builds its result by looking those bindings up and applying a looked-up function to
 * them. A parser signals a mismatch with KStream.theEmptyStream, and apply then returns an empty
 * stream, returns the expression itself, or throws. Case 2 splits a string's characters around an
 * element equal to ConstantSymbols.m65672, producing a lazy stream of frames. call resumes the
 * deferred steps of that search, keyed by label, with their arguments packed into state arrays.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	[System.Serializable()]
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Matches only exactly four operands, binding them in order to m66088, m65464, m66042 and
		/// z166085; any other length gives the empty stream.
		/// </summary>
		public Flowable ParseFourOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m66088, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.m65464, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.m66042, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.z166085, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyWithCombinedArgs(Environment env, Globals globals)
		{
			// Calls m65904 with a three-element list: m65464, m66042, then m65882 if the head of
			// z166085 is the very object Globals.FALSE, otherwise m65886.
			return env.lookupVariable(Symbols.m65904).apply(env.lookupVariable(Symbols.m65464).crossCons(env.lookupVariable(Symbols.m66042).crossCons((((object) env.lookupVariable(Symbols.z166085).getHead() == (object) Globals.FALSE) ? env.lookupVariable(Symbols.m65882) : env.lookupVariable(Symbols.m65886)).crossCons(Compound.nil))), null, globals);
		}
		
		public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Holds only for a one-element list, that is, a non-nil list whose cdr is nil.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return FlatMapOverResult(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FlatMapOverResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __r__ = null;
			__r__ = ExpandStringAtom(exp, cframe, env, globals);
			// Each frame found by the split goes through label 2 of call to BindSingleExpression,
			// so every result also carries the original argument under z166055.
			return __r__.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		
		public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(Symbols.z166055, (Flowable) exp));
			
			return cframe;
		}
		
		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-string argument never matches; a string is searched as its list of characters.
			if (exp is StringAtom)
			{
				return ExpandCompound(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = cframe;
			Flowable c0 = null;
			// Each call builds a fresh SegmentAtom from iseg, so a frame already returned keeps
			// its own segment end while a resumed search widens a new one.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.m65242, (Flowable) seg));
			
			// Tries each split point from left to right: the rest must start with the keyword and
			// the remainder after it must contain none. For characters a K b K c, with K equal to
			// m65672, the first K fails because another K follows. The second K succeeds, with
			// m65242 spanning a K b and m66050 spanning c.
			while (exp != Compound.nil)
			{
				if ((c0 = SkipKeywordPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The match is interleaved with a promise that resumes, through label 1 of
					// call, with the original frame, so later split points are searched lazily.
					return c0.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, origcframe, env, globals}));
				}
				exp = (Compound) exp.cdr;
				seg.setEnd(exp);
			}
			
			// exp is nil here, so this yields the empty stream.
			return SkipKeywordPrefix(exp, cframe, env, globals);
		}
		
		public Flowable SkipKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exp is non-nil and its first element equals
			// ConstantSymbols.m65672; that element is dropped before the suffix is scanned.
			if (!(exp == Compound.nil || !exp.car.equalp(ConstantSymbols.m65672)))
			{
				exp = (Compound) exp.cdr;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable c0 = null;
			Frame origcframe = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			// m66050 is bound to a segment that starts right after the keyword; setEnd below
			// widens it as each element is accepted.
			cframe = cframe.addBinding(new Binding(Symbols.m66050, (Flowable) seg));
			
			while (exp != Compound.nil)
			{
				// ExpectEmptyOutcome accepts any element that is not the keyword. The first
				// keyword ends the scan, and CheckListEnd then fails because the list is not
				// exhausted.
				if ((c0 = ExpectEmptyOutcome(exp.car, origcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					
					if (c0.isSingletonStream())
					{
						origcframe = (Frame) c0.getHead();
					}
					else
					{
						// A result holding more than one frame is continued per frame through
						// label 0 of call, which restarts the scan at the next element with that
						// frame.
						return c0.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return CheckListEnd(exp, cframe, env, globals);
				}
				
				seg.setEnd(exp);
			}
			
			return CheckListEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchesKeyword: the frame passes only when exp is not the keyword.
		/// </summary>
		public Flowable ExpectEmptyOutcome(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchesKeyword(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable CheckListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable MatchesKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConstantSymbols.m65672))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable BuildLetApplication(Environment env, Globals globals)
		{
			// Applies m65436 to a three-element list. First comes m66048 applied to m66054 of the
			// prefix segment m65242, then ConstantSymbols.m65438. Last comes m65904 applied to the
			// original argument z166055 and m66054 of the suffix segment m66050.
			return env.lookupVariable(Symbols.m65436).apply(env.lookupVariable(Symbols.m66048).apply(env.lookupVariable(Symbols.m66054).apply(env.lookupVariable(Symbols.m65242).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ConstantSymbols.m65438).crossCons(env.lookupVariable(Symbols.m65904).apply(env.lookupVariable(Symbols.z166055).crossCons(env.lookupVariable(Symbols.m66054).apply(env.lookupVariable(Symbols.m66050).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m66050, (Flowable) exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildDoubledApplication(Environment env, Globals globals)
		{
			// Passes the single bound argument m66050 twice to m65904.
			return env.lookupVariable(Symbols.m65904).apply(env.lookupVariable(Symbols.m66050).crossCons(env.lookupVariable(Symbols.m66050).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches only exactly two operands, bound in order to m65464 and m66042.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m65464, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.m66042, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildTripleApplication(Environment env, Globals globals)
		{
			// Calls m65904 with m65464, m66042 and the value of z165859.
			return env.lookupVariable(Symbols.m65904).apply(env.lookupVariable(Symbols.m65464).crossCons(env.lookupVariable(Symbols.m66042).crossCons(env.lookupVariable(Symbols.z165859).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Resumes deferred steps; each label reads state in the order its creator packed it. Label
		/// 3 comes from apply, 2 from FlatMapOverResult, 1 from InterleaveSegments and 0 from
		/// EvaluateSequence.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable __r__ = null;
			switch (label)
			{
				
				case 3: 
					// Stores the environment extended by this frame in the shared static
					// InternalFunction.addjoinresult, then builds the result from it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					__r__ = BuildLetApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					__r__ = BindSingleExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// Resumes at the cdr so that the split point which already produced a match is
					// not tried again.
					__r__ = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 0: 
					__r__ = EvaluateSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
			}
			return __r__;
		}
		public int closureid = 0;
		/// <summary>
		/// Only env is passed on to ClosureAtom; closureid selects the case that apply runs.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable __r__ = null, c0 = null;
			switch (closureid)
			{
				
				case 3: 
					c0 = ParseFourOperands(args, env, globals);
					if (c0 != KStream.theEmptyStream)
					{
						__r__ = ApplyWithCombinedArgs(env.adjoin((Frame) c0.getHead()), globals);
					}
					
					break;
				
				case 2: 
					c0 = ParseSingleArgument(args, env, globals);
					if (c0 != KStream.theEmptyStream)
					{
						// Unless exp is Symbols.z165195, only the first frame of the match stream
						// is used. With z165195, every frame becomes a result through label 3 of
						// call.
						if (exp != Symbols.z165195)
						{
							__r__ = BuildLetApplication(env.adjoin((Frame) c0.getHead()), globals);
						}
						else
						{
							__r__ = c0.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					
					break;
				
				case 1: 
					c0 = ParseSingleBinding(args, env, globals);
					if (c0 != KStream.theEmptyStream)
					{
						__r__ = BuildDoubledApplication(env.adjoin((Frame) c0.getHead()), globals);
					}
					
					break;
				
				case 0: 
					c0 = ParseTwoArguments(args, env, globals);
					if (c0 != KStream.theEmptyStream)
					{
						__r__ = BuildTripleApplication(env.adjoin((Frame) c0.getHead()), globals);
					}
					
					break;
				
			}
			// On a mismatch, z165195 yields the empty stream, a SymbolAtom expression is returned
			// unchanged, and anything else raises OutOfTheLanguageException. With a closureid
			// outside 0 to 3, c0 stays null and null is returned.
			if (c0 == KStream.theEmptyStream)
			{
				if (exp == Symbols.z165195)
				{
					__r__ = KStream.theEmptyStream;
				}
				else
				if (exp is SymbolAtom)
				{
					__r__ = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return __r__;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the given environment as its own.
			return new SpecialFormClosure(closureid, env, null);
		}
		
	}
	
	
}

/*
 * Rewrites a one-element argument list in one of four forms. A byte-type or void-type atom calls
 * the matching keyword closure with no arguments, and a blank-text atom gives the empty list. A
 * string atom is split into characters and searched for a prefix followed by the open and close
 * bracket atoms. That prefix is bound to S1 and fed to JoinCrossProduct. Match methods return a
 * frame on success and the shared empty stream on failure, and apply tests for that stream by
 * reference.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[System.Serializable()]
	public class JoinRuleClosure:ClosureAtom
	{
		/// <summary>
		/// Succeeds with an empty frame only when exp has exactly one element and it equals the
		/// byte-type atom; an empty list, extra elements or another atom give the empty stream.
		/// </summary>
		public Flowable MatchFormThree(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.ByteTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormThree(Environment env,Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.ByteKeyword).apply(Compound.nil,null,globals);
		}

		/// <summary>
		/// Same one-element test as MatchFormThree, against the void-type atom.
		/// </summary>
		public Flowable MatchFormTwo(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.VoidTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormTwo(Environment env,Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.VoidKeyword).apply(Compound.nil,null,globals);
		}

		/// <summary>
		/// Accepts any one-element list; ExpandStringAtom then rejects anything but a string.
		/// </summary>
		public Flowable MatchFormOne(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return ExpandStringAtom(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
				return ExpandCompoundForm(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandCompoundForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// iseg stays at the list head while exp walks forward, so seg spans the characters already
		/// passed.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame frame = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// seg is bound before the loop and moved in place by setEnd, so the bound value
			// follows the scan; on a hit it ends right before the two marker elements.
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.S1, seg));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				if (!ReferenceEquals(result = MatchJoinMarker(exp, cframe, env, globals), KStream.theEmptyStream))
				{
					// The rest of the scan is deferred as label 0, which resumes at exp.cdr with
					// the original frame and a new SegmentAtom, so the segment already returned is
					// not moved.
					return result.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Here exp is the empty list of length 0, so this fails; e.g. for (a b O C), with O
			// and C the bracket atoms, tail (O C) matches with S1 = (a b), and the resumed scan
			// over (C) finds nothing.
			return MatchJoinMarker(exp, cframe, env, globals);
		}

		public Flowable MatchJoinMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only one tail of a list has length two, so a whole search yields at most one frame.
			if (exp.Length() == 2)
			{
				if (! exp.car.equalp(SyntaxAtoms.OpenBracketAtom))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (! exp.car.equalp(SyntaxAtoms.CloseBracketAtom))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable JoinCrossProduct(Environment env,Globals globals)
		{
			// Evaluated inside out: S1's characters go to the string closure, that result to
			// StringToTypeRescue, and the array closure gets the dimensions value and that type.
			// env must hold the S1 binding from the match.
			return env.lookupVariable(CustomMappingSymbols.ArrayKeyword).apply(env.lookupVariable(CustomMappingSymbols.DimensionsKeyword).apply(Compound.nil,null,globals).crossCons(
                                                                 env.lookupVariable(CustomMappingSymbols.StringToTypeRescue).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.S1).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}

		public Flowable MatchFormZero(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.BlankTextAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnNil(Environment env,Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Label 1 is apply's flatmap step and label 0 resumes InterleaveSegments; other labels
		/// return null.
		/// </summary>
		public override Flowable call(int label,System.Object[] state,Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1: 
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult, so each later label 1 call overwrites it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = JoinCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0: 
					result = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
			}
			return result;
		}

		public int closureid = 0;

		public JoinRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable result1 = null;
			switch (closureid)
			{
				case 3: 
					result1 = MatchFormThree(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormThree(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				case 2: 
					result1 = MatchFormTwo(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormTwo(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				case 1: 
					result1 = MatchFormOne(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						// Without CallXOperator only the head frame is used; with it, every frame
						// goes through call label 1.
						if (! ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
						{
							result = JoinCrossProduct(env.adjoin((Frame) result1.getHead()), globals);
						}
						else
						{
							result = result1.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0: 
					result1 = MatchFormZero(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = ReturnNil(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
			}
			// A failed match gives the empty stream under CallXOperator, returns exp when it is
			// another symbol, and throws otherwise; a closureid outside 0–3 leaves result1 null
			// and returns null.
			if (ReferenceEquals(result1, KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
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

		public override ClosureAtom getcopy(Environment env)
		{
			// globals is passed as null because the constructor does not store it.
			return new JoinRuleClosure(closureid, env, null);
		}
	}
}

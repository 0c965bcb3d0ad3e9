/*
 * Runs one of four closure bodies, chosen by closureid, and each body first matches its argument
 * list into a frame and then evaluates a result in the environment extended by that frame. Body 2
 * needs a single AmpId call whose single argument is a string, and it splits that string at an
 * underscore into CompName (the prefix) and EventName (a suffix with no underscore) before
 * querying IsAUsercontrol. Bodies 3 and 1 take exactly one argument and return MeKeyword or FALSE,
 * and body 0 takes three and chooses between a cast and ForceType. Alternative splits and
 * multi-frame results are deferred through call, whose labels resume the matchers.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.Closures20
{
   [Serializable()]
	public class MatchClosure3: ClosureAtom
	{
		/// <summary>
		/// Succeeds with an empty frame only when exp holds exactly one element (non-nil with a nil
		/// tail), so zero or two or more arguments give the empty stream.
		/// </summary>
		public Flowable ArgsEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame testcondition = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return testcondition;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return VbNameTable.MeKeyword;
		}
		/// <summary>
		/// Applies the same one-element test as ArgsEmptyFrame, then matches that single argument
		/// further, starting from an empty frame.
		/// </summary>
		public Flowable MatchFirstArg(Compound exp, Environment env, Globals globals)
		{
			Frame testcondition = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchFunctorCall(exp.car, testcondition, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null helper result is cast to Compound and its cdr is used as the call's
			// argument list, while null fails the match.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpId)) != null)
			{
				return MatchArgList(((Compound)exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The AmpId call must have exactly one argument.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchStringAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				// The string is matched as a list of characters, and any argument that is not a
				// string fails.
				return MatchCharList(((StringAtom)exp).toCharList(),cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The prefix segment starts and ends at the first character, so CompName begins empty.
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame label_cframe_0 = cframe;
			Flowable intensor = null;
			// The SegmentAtom is bound once and then widened in place by setEnd, so the binding
			// seen by MatchTail covers the characters skipped so far.
			SegmentAtom _iseg_0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, _iseg_0));
			while(exp != Compound.nil)
			{
				// The first split whose rest starts with an underscore is returned together with a
				// promise (label 1 of call), and that promise resumes from the next character with
				// the frame from before the CompName binding. For "a_b_c", the split at the first
				// underscore fails because "b_c" still holds one, and the split at the second
				// gives CompName "a_b" and EventName "c".
				if((intensor = MatchTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return intensor.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, label_cframe_0, env, globals }));
				}
				exp=exp.cdr;
				_iseg_0.setEnd(exp);
			}
			// Here exp is nil and MatchTail fails, so a string with no usable underscore yields
			// the empty stream.
			return MatchTail(exp, cframe, env, globals);
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Consumes exactly one underscore, and an empty list or any other character fails.
			if(!(exp == Compound.nil || !exp.car.equalp(VbNameTable.CharUnderscore)))
			{
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable intensor = null;
			Frame label_cframe_0 = cframe;
			SegmentAtom _iseg_0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, _iseg_0));
			while(exp != Compound.nil)
			{
				// Each character is tested against label_cframe_0, the frame without the EventName
				// binding, and MatchOne returns that frame for any character other than an
				// underscore.
				if((intensor = MatchOne(exp.car, label_cframe_0, env, globals)) != KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(intensor.isSingletonStream())
					{
						label_cframe_0 = (Frame)intensor.getHead();
					}
					else
					{
						// A result holding more than one frame continues with the remaining
						// characters for each frame through label 0 of call.
						return intensor.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp, iseg, env, globals } ));
					}
				}
				else
				{
					// An underscore stops the loop early, and MatchEnd then fails because exp is
					// not nil, so the suffix can hold no underscore.
					return MatchEnd(exp, cframe, env, globals);
				}
				_iseg_0.setEnd(exp);
			}
			return MatchEnd(exp, cframe, env, globals);
		}
		public Flowable MatchOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inverts MatchAtom, so an underscore gives the empty stream and any other character
			// passes the frame through unchanged.
			if(MatchAtom(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only once every character has been consumed, and the returned frame still
			// carries both segment bindings.
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbNameTable.CharUnderscore))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable RunAppendSearch(Environment env, Globals globals)
		{
			// Builds String over CompName, passes that to AmpId, and returns IsAUsercontrol
			// applied to the result.
			return env.lookupVariable(UpgradeSymbols.IsAUsercontrol).apply(env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable SingleArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame testcondition = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return testcondition;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame accumframe = PairFrame.nil;
			// Requires exactly three arguments, bound in order to Expr, Vb6Type and ResType, and
			// any other count fails.
			if(exp.Length()==3)
			{
				accumframe = accumframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
				exp = exp.cdr;
				accumframe = accumframe.addBinding(new Binding(UpgradeSymbols.Vb6Type, exp.car));
				exp = exp.cdr;
				accumframe = accumframe.addBinding(new Binding(UpgradeSymbols.ResType, exp.car));
				exp = exp.cdr;
				return accumframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Vb6CompleteName is defined from GetCompleteName, run against SymbolTableStar for
		/// Vb6Type, and it is forced with forceAllSolutions before the comparison below reads it.
		/// </summary>
		public Flowable EvalCondition(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.Vb6CompleteName, MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Vb6Type).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable h_17500;
			// A complete name equal to -1 (a VB6 type the symbol table does not know) casts the
			// converted expression to ResType. Any other name sends it to ForceType with the VB6
			// type. The -1 test sets the flag FALSE, and FALSE selects the cast branch.
			if(env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Vb6CompleteName).crossCons(VbNameTable.IntegerMinusOne.crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE)
			{
				h_17500 = Globals.FALSE;
			}
			else
			{
				h_17500 = Globals.TRUE;
			}
			if(h_17500.getHead() == Globals.FALSE)
			{
				// On the cast path, ToRes is applied to Expr, and KeywordCast receives that result
				// along with ResType.
				return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResType).crossCons(Compound.nil)), null, globals);
			}
			// Otherwise ForceType receives Vb6Type followed by Expr.
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Vb6Type).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Resumes deferred work: label 2 comes from apply's Callxoperator path, label 1 from
		/// MatchSegmentRest's promise, and label 0 from MatchSequence's flatmap, where arg is the
		/// next frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable disjunct = null;
			switch(label)
			{
			case 2:
				// The adjoined environment is stored in the shared static
				// InternalFunction.addjoinresult before it is passed on.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				disjunct = RunAppendSearch(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				// state[0] is the position just tried, so its cdr moves the split one character to
				// the right.
				disjunct = MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 0:
				disjunct = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return disjunct;
		}
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, and closureid alone selects the body in apply.
		/// </summary>
		public MatchClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable disjunct = null;
			Flowable testcondition = null;
			switch(closureid)
			{
				case 3: 
					if((testcondition = ArgsEmptyFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						disjunct=EmptyResult(env.adjoin((Frame)testcondition.getHead()), globals);
					}
					break;
				case 2: 
					if((testcondition = MatchFirstArg(args, env, globals)) != KStream.theEmptyStream)
					{
						// Under Callxoperator every matched frame is run lazily through label 2 of
						// call, not just the head frame.
						if(exp != UpgradeSymbols.Callxoperator)
						{
							disjunct=RunAppendSearch(env.adjoin((Frame)testcondition.getHead()), globals);
						}
						else
						{
							return testcondition.flatmap(new GenericInternalFunction(
								this, 2, new Object[] { globals } ));
						}
					}
					break;
				case 1: 
					if((testcondition = SingleArgFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						disjunct=ReturnFalse(env.adjoin((Frame)testcondition.getHead()), globals);
					}
					break;
				case 0: 
					if((testcondition = BindThreeArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						disjunct=EvalCondition(env.adjoin((Frame)testcondition.getHead()), globals);
					}
					break;
			}
			// A failed match returns the empty stream under Callxoperator, returns exp itself when
			// it is a symbol, and throws otherwise. A closureid outside 0 to 3 leaves
			// testcondition null, so this block is skipped and null is returned.
			if(testcondition == KStream.theEmptyStream)
			{
				if(exp == UpgradeSymbols.Callxoperator)
				{
					disjunct=KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					disjunct=exp;
				}
				else
				{
					throw new OutOfTheLanguageException (exp);
				}
			}
			return disjunct;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the new environment, and globals is passed as
			// null because the constructor does not use it.
			return new MatchClosure3(closureid, env, null);
		}
	}
}

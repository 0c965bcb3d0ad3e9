/*
 * Implements four pattern-rewrite rules in one closure, with closureid choosing the rule that
 * apply runs. Each rule first matches the argument list into frames of variable bindings and
 * returns KStream.theEmptyStream on failure. It then evaluates a body in the closure environment
 * extended by a matching frame. The matchers are small steps that take a frame and either extend
 * it or fail. Where a match can go on in more than one way, GenericInternalFunction and
 * GenericPromise objects carry the remaining work and call back into call with a numeric label.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	#pragma warning disable 1591
	
	/// <summary>
	/// Closure whose body is chosen by closureid; getcopy carries over the id and the captured
	/// environment.
	/// </summary>
	[System.Serializable] 
	public class PatternClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 0 splits around a RefParam item, 1 takes two arguments, 2 splits a
		/// string, and 3 matches an Array form and then a New form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected rule on args. If exp is CallXOperator, the result is a stream built
		/// from every match; for any other exp it is the result of the first match only. When
		/// nothing matches, CallXOperator yields the empty stream, a symbol exp is returned
		/// unchanged, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable tmprst = null;
			
			switch (closureid)
			{
				// Array-then-New rule; for CallXOperator, call label 9 builds the result for each
				// frame.
				case 3:
					if ((tmprst = MatchSequence(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							// Only the head frame is used, so later matches in the stream are
							// never forced.
							retval = RunAppendPattern(env.adjoin((Frame) tmprst.getHead()), globals);
						}
						else
						{
							retval = tmprst.flatmap(new GenericInternalFunction(this, 9, globals));
						}
					}
					break;
				// String-split rule; call label 5 builds the result for each frame.
				case 2:
					if ((tmprst = StartSegmentMatch(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							retval = BuildStringMatch(env.adjoin((Frame) tmprst.getHead()), globals);
						}
						else
						{
							retval = tmprst.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				// Exactly two arguments; this rule's body is always Globals.FALSE, and it takes
				// only the head frame whatever exp is.
				case 1:
					if ((tmprst = MatchPairPattern(args, env, globals)) != KStream.theEmptyStream)
					{
						retval = MatchFailure(env.adjoin((Frame) tmprst.getHead()), globals);
					}
					break;
				// RefParam-split rule; call label 2 builds the result for each frame.
				case 0:
					if ((tmprst = StartTripleMatch(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							retval = BuildRepeatJoin(env.adjoin((Frame) tmprst.getHead()), globals);
						}
						else
						{
							retval = tmprst.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				
			}
			// tmprst still holds the value from the case that ran, so this catches a failed match
			// in any rule.
			if (tmprst == KStream.theEmptyStream)
			{
				if (exp == TransformationSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return retval;
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects made
		/// in this class. label picks the step, and state holds the values captured when the object
		/// was made, in the order they were passed. arg is the frame or stream produced by the
		/// previous step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;

			switch (label)
			{
				case 9:
					// InternalFunction.addjoinresult is a static field that every such call
					// overwrites; its value is read right away.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = RunAppendPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Continues matching after a frame was produced: label 8 for the New form, 7 for
				// the Init segment and 0 for the Params2 segment.
				case 8:
					retval = MatchRestOfSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					retval = MatchWithBindings((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filter for a guard with many values: each value other than FALSE yields the
				// frame stored in state[0], so a frame can appear once per true value.
				case 6:
					if (arg != Globals.FALSE)
					{
						retval = (Flowable) state[0];
					}
					else
					{
						retval = KStream.theEmptyStream;
					}
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = BuildStringMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Promises that resume a segment loop at state[0].cdr, one element past the split
				// just tried, using the frame from before that loop's own binding.
				case 4:
					retval = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					retval = MatchSegmentLoopWithHead(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = BuildRepeatJoin(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					retval = MatchRepeatLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					retval = MatchRepeatStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}

			return retval;
		}
		/// <summary>
		/// Copies the rule id into a closure bound to env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure2(closureid, env, null);
		}
		/// <summary>
		/// Rule 3 matcher. The first argument must be an Array form, and every frame it yields is
		/// matched against the remaining arguments through call label 8. Example: (Array d e) (New
		/// (UserType s) a b) binds Dims to d, StrType to s and Init to the segment a b, with
		/// TypeKeyword taken from e, provided the type guard holds.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable tmpval;
				return (tmpval = MatchHead(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchRestOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must be left: the New form.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				return MatchExpression(exp.car,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is a form headed by New; its
			// operands are matched next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New)) != null)
			{
				
				return MatchTail(((Compound)exp).cdr,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmpval;
				// The first operand must be a UserType form; the remaining operands go to call
				// label 7, which binds all of them as Init.
				return (tmpval = MatchOperand(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchWithBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
			
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds Init to a segment from exp through the end of the list. The segment may be
			// empty, so this step never fails.
			return (cframe = cframe.addBinding(new Binding(TransformationSymbols.Init, new SegmentAtom(exp,Compound.nil))));
		}
		
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.UserType)) != null)
			{
				
				return MatchPairOperands(((Compound)exp).cdr,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// UserType must have exactly one operand; it is bound as StrType and then checked by
			// the guard.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				Flowable tmpval;
				return (tmpval = CombineMatchResults(tmpval = BindItem(exp.car,cframe,env,globals),env,globals));
				
			}
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Applies the type guard to a candidate frame, evaluating it in env extended by that
		/// frame. An empty result drops the frame, and a single result keeps the frame unless it is
		/// FALSE. A longer stream is filtered value by value through call label 6.
		/// </summary>
		public Flowable CombineMatchResults(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult != KStream.theEmptyStream)
			{
				Flowable arg = null;
				if ((arg = JoinMatchResults(env.adjoin((Frame) matchresult), globals)) != KStream.theEmptyStream)
				{
					if (arg.isSingletonStream())
					{
						if (arg != Globals.FALSE)
						{
							arg = matchresult;
						}
						else
						{
							arg = KStream.theEmptyStream;
						}
					}
					else
					{
						arg = arg.flatmap(new GenericInternalFunction(this, 6, matchresult));
					}
				}
				else
				{
					arg = KStream.theEmptyStream;
				}
				return arg;
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable JoinMatchResults(Environment env, Globals globals)
		{
			
			// Guard: CastSameTypeP applied to SymbolToString of TypeKeyword and to StrType, each
			// looked up in the environment extended by the frame.
			return env.lookupVariable(TransformationSymbols.CastSameTypeP).apply(env.lookupVariable(TransformationSymbols.SymbolToString).apply(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(TransformationSymbols.StrType).crossCons(Compound.nil)),null,globals);
		}
		
		public Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.StrType, exp));
			return cframe;
			
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array)) != null)
			{
				
				return MatchPairElements(((Compound)exp).cdr,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first Array operand is bound as Dims, and exactly one more operand must
				// follow.
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Dims, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				return MatchCheckedElement(exp.car,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchCheckedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression must accept the element, and its result must be a one-element
			// list whose sole item becomes TypeKeyword.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				
				return BindSingleElement((Compound) exp,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, exp.car));
				return cframe;
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable RunAppendPattern(Environment env, Globals globals)
		{
			Flowable tmp_right;
			// Rule 3 body: applies New to the UserType result for StrType, followed by the
			// elements of the Init segment.
			return (tmp_right = env.lookupVariable(TransformationSymbols.New)).apply(env.lookupVariable(TransformationSymbols.UserType).apply(env.lookupVariable(TransformationSymbols.StrType).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(TransformationSymbols.Init).crossAppend(Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Rule 2 matcher: exactly two arguments. The first is bound as StrType1, and the second
		/// must be a string whose characters are split.
		/// </summary>
		public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.StrType1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				return MatchStringAtom(exp.car,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				
				return MatchCharSequence(((StringAtom)exp).toCharList(),cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp,exp,cframe,env,globals);
			
		}
		
		/// <summary>
		/// Tries every split of the list into a prefix bound as StrType2 and a remainder that
		/// starts with OpenBracketChar. The segment atom starts empty, and each time a position
		/// fails its end moves forward, so the frame already holding it sees the longer prefix. On
		/// the first success the result is interleaved with a promise that resumes one position
		/// later. The promise starts from startframe, which lacks this binding, so each split gets
		/// its own segment atom.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable tmp_left = null;
			SegmentAtom atm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.StrType2, atm));
			while (exp != Compound.nil)
			{
				if ((tmp_left = MatchAfterSeparator(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmp_left.interleave(new GenericPromise(this, 4, exp, iseg, startframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
					atm.setEnd(exp);
				}
			}
			// Reached with exp nil, where MatchAfterSeparator always fails, so a string with no
			// usable OpenBracketChar yields the empty stream.
			return MatchAfterSeparator(exp, cframe, env, globals);
			
		}
		
		public Flowable MatchAfterSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The current character must be OpenBracketChar; it is skipped and belongs to neither
			// segment.
			if (!(exp == Compound.nil || !exp.car.equalp(KnownAtoms.OpenBracketChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchSegmentLoopWithHead(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same search as MatchSegmentLoop for the text after OpenBracketChar, bound as SSymbol.
		/// CheckSegmentEnd only accepts the final character, so for a given start at most one
		/// position succeeds. Example: characters x o y z c, with o the open and c the close
		/// character, give StrType2 = x and SSymbol = y z.
		/// </summary>
		public Flowable MatchSegmentLoopWithHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable tmp_left = null;
			SegmentAtom atm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, atm));
			while (exp != Compound.nil)
			{
				if ((tmp_left = CheckSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmp_left.interleave(new GenericPromise(this, 3, exp, iseg, startframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
					atm.setEnd(exp);
				}
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
			
		}
		
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exp is exactly one character equal to CloseBracketChar, meaning
			// the closing character ends the string.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil && exp.car.equalp(KnownAtoms.CloseBracketChar))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildStringMatch(Environment env, Globals globals)
		{
			Flowable tmp_right;
			// Rule 2 body: EqualP of StrType1 and the result of StringAppend on PercentString and
			// on StringKeyword applied to the StrType2 characters.
			return (tmp_right = env.lookupVariable(TransformationSymbols.EqualP)).apply(env.lookupVariable(TransformationSymbols.StrType1).crossCons(env.lookupVariable(TransformationSymbols.StringAppend).apply(KnownAtoms.PercentString.crossCons(env.lookupVariable(TransformationSymbols.StringKeyword).apply(env.lookupVariable(TransformationSymbols.StrType2).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}
		
		public Flowable MatchPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The length must be exactly two; each argument is bound in order.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.StrType1, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.StrType2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1 body ignores its bindings.
		/// </summary>
		public Flowable MatchFailure(Environment env, Globals globals)
		{
			
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Rule 0 matcher: binds the first argument as ArrayRef and searches the rest for a
		/// RefParam item.
		/// </summary>
		public Flowable StartTripleMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.ArrayRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchRepeatLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the list before each position whose item is a RefParam form with one operand,
		/// binding the prefix as Params1. The growing segment and the resuming promise (call label
		/// 1) work as in MatchSegmentLoop, so every such position yields a frame. Example: args a p
		/// (RefParam x) q give ArrayRef = a, Params1 = p, Param = x and Params2 = q.
		/// </summary>
		public Flowable MatchRepeatLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable tmp_left = null;
			SegmentAtom atm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Params1, atm));
			while (exp != Compound.nil)
			{
				if ((tmp_left = MatchRepeatItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmp_left.interleave(new GenericPromise(this, 1, exp, iseg, startframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
					atm.setEnd(exp);
				}
			}
			// At the end of the list MatchRepeatItems fails on nil.
			return MatchRepeatItems(exp, cframe, env, globals);
		}
		
		public Flowable MatchRepeatItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmpval;
				// Items after the RefParam form go to call label 0, which binds them all as
				// Params2.
				return (tmpval = MatchRepeatOperator(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchRepeatStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRepeatSegment(exp,exp,cframe,env,globals);
			
		}
		
		public Flowable BindRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return (cframe = cframe.addBinding(new Binding(TransformationSymbols.Params2, new SegmentAtom(exp,Compound.nil))));
		}
		
		public Flowable MatchRepeatOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.RefParam)) != null)
			{
				
				return BindRepeatItem(((Compound)exp).cdr,cframe,env,globals);
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable BindRepeatItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// RefParam needs exactly one operand, which is bound as Param.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Param, exp.car));
				return cframe;
				
			}
			return KStream.theEmptyStream;
			
		}
		
		public Flowable BuildRepeatJoin(Environment env, Globals globals)
		{
			Flowable tmp_right;
			// Rule 0 body: ValInArray applied to ArrayRef, the Params1 elements, Param and the
			// Params2 elements, so the example above yields ValInArray of a, p, x, q.
			return (tmp_right = env.lookupVariable(TransformationSymbols.ValInArray)).apply(env.lookupVariable(TransformationSymbols.ArrayRef).crossCons(env.lookupVariable(TransformationSymbols.Params1).crossAppend(env.lookupVariable(TransformationSymbols.Param).crossCons(env.lookupVariable(TransformationSymbols.Params2).crossAppend(Compound.nil)))),null,globals);
		}
		
	}
}
#pragma warning restore 1591

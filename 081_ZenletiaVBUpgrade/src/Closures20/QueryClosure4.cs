/*
 * Rewrites an argument list by pattern. closureid picks one of four shapes that apply matches
 * against args. The bindings of a successful match are adjoined to the closure's environment and
 * used to build a call to a function looked up there. Matchers return either a single Frame or a
 * stream of frames, with KStream.theEmptyStream meaning failure, and they chain through flatmap or
 * lazy interleave. Each lazy step is a GenericInternalFunction or GenericPromise carrying this
 * closure, an integer label and an object[] of saved values, and call switches on that label to
 * resume the right method. A label number and the order of its state array must stay in step
 * between where it is created and its case in call.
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
namespace Zenletia.VBUpgrade.Closures20 {
		
	[System.Serializable]
	public class QueryClosure4 : ClosureAtom {
		/// <summary>
		/// Selects the rule that apply uses. Case 0 takes three plain arguments, case 1 needs an
		/// AmpFixString item between two segments, case 2 needs a numeric type, an AmpString item
		/// and an AmpCall item, and case 3 needs an AmpArray item. getcopy carries the id over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. apply and call receive it on every use, which is why getcopy can
		/// pass null.
		/// </summary>
		public QueryClosure4 (int cid, Environment env,  Globals globals) : base (env)
 		{
			closureid = cid;
		}
		/// <summary>
		/// Gives the same rule, with the same closureid, bound to the environment passed in.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure4(closureid, env, null);
		}
		/// <summary>
		/// When exp is not UpgradeSymbols.Callxoperator, only the first frame of the match
		/// (getHead) is used and the built call is returned directly. When it is, every matched
		/// frame is processed lazily through flatmap and the result is a stream. An id outside 0 to
		/// 3 matches nothing, so both newargs and retres stay null and null is returned.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable retres = null, newargs = null;
			switch (closureid)
			{
				case 3:
				newargs = EvaluateConjunction(args, env, globals);
				if (newargs != KStream.theEmptyStream)
				{
					if (exp != UpgradeSymbols.Callxoperator)
						retres = ApplyResultRelation(env.adjoin((Frame)newargs.getHead()), globals);
					else
					{
						// Label 12 makes call adjoin each frame and run ApplyResultRelation.
						// globals must sit at index 0, as that case reads it.
						Flowable streamdummyvbsoft20;
						streamdummyvbsoft20 = (newargs);
						QueryClosure4 zfinal0vbsoft20 = this; 
						int mylabelvbsoft20 = 12; 
						object[] mystatevbsoft20 = new object[1];
						mystatevbsoft20[0] = globals;
						retres = streamdummyvbsoft20.flatmap (new GenericInternalFunction (zfinal0vbsoft20, mylabelvbsoft20, mystatevbsoft20));
					}
				}
				break;
				case 2:
				newargs = CheckTypedPair(args, env, globals);
				if (newargs != KStream.theEmptyStream)
				{
					if (exp != UpgradeSymbols.Callxoperator)
						retres = ComposeRelation(env.adjoin((Frame)newargs.getHead()), globals);
					else
					{
						// Label 7 resumes in ComposeRelation, with globals at index 0.
						Flowable streamdummyvbsoft14;
						streamdummyvbsoft14 = (newargs);
						QueryClosure4 zfinal0vbsoft14 = this; 
						int mylabelvbsoft14 = 7; 
						object[] mystatevbsoft14 = new object[1];
						mystatevbsoft14[0] = globals;
						retres = streamdummyvbsoft14.flatmap (new GenericInternalFunction (zfinal0vbsoft14, mylabelvbsoft14, mystatevbsoft14));
					}
				}
				break;
				case 1:
				newargs = EvaluateGoal(args, env, globals);
				if (newargs != KStream.theEmptyStream)
				{
					if (exp != UpgradeSymbols.Callxoperator)
						retres = ComposeSubgoals(env.adjoin((Frame)newargs.getHead()), globals);
					else
					{
						// Label 3 resumes in ComposeSubgoals, with globals at index 0.
						Flowable streamdummyvbsoft16;
						streamdummyvbsoft16 = (newargs);
						QueryClosure4 zfinal0vbsoft16 = this; 
						int mylabelvbsoft16 = 3; 
						object[] mystatevbsoft16 = new object[1];
						mystatevbsoft16[0] = globals;
						retres = streamdummyvbsoft16.flatmap (new GenericInternalFunction (zfinal0vbsoft16, mylabelvbsoft16, mystatevbsoft16));
					}
				}
				break;
				// Case 0 uses the head frame even for Callxoperator, since MatchTripleArguments
				// yields either one frame or none.
				case 0:
				newargs = MatchTripleArguments(args, env, globals);
				if (newargs != KStream.theEmptyStream)
					retres = ComposeTriple(env.adjoin((Frame)newargs.getHead()), globals);
				break;
			}
			// On a failed match, a symbol that is not Callxoperator is returned unchanged and any
			// other non-Callxoperator expression throws OutOfTheLanguageException. A Callxoperator
			// request yields the empty stream instead.
			if (newargs == KStream.theEmptyStream)
				if (exp != UpgradeSymbols.Callxoperator)
					if (exp is SymbolAtom)
						retres = exp; 
					else
						throw new OutOfTheLanguageException(exp);
				else
					retres = KStream.theEmptyStream;
			return retres;
		}
		/// <summary>
		/// label names the method that created the suspended step, and state holds what that method
		/// saved, in the same order. Labels 12, 7 and 3 take their frame from arg.getHead(), most
		/// other labels cast arg itself to a Frame, and the promise labels 9, 2 and 0 ignore arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp  arg)
		{
			Flowable retres = null;
			switch (label)
			{
				// Labels 12, 7 and 3 finish cases 3, 2 and 1 of apply for one matched frame. The
				// adjoined environment passes through the static InternalFunction.addjoinresult.
				case 12:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retres = ApplyResultRelation(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
				// Labels 11, 10, 8, 6, 5, 4 and 1 continue a match with each frame produced by the
				// step before.
				case 11:
				retres = BindSingleConjunct(((Compound)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				case 10:
				retres = MatchBoundValue(((Sexp)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				// Labels 9, 2 and 0 resume a segment loop. state[0].cdr makes the segment one item
				// longer, starting again from the frame saved before the segment was bound.
				case 9:
				retres = ProcessSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)(((object[])state)[2])), ((Environment)(((object[])state)[3])), ((Globals)(((object[])state)[4])));
                break;
				case 8:
				retres = ScanItems(((Compound)state[0]), ((Compound)(((object[])state)[1])), ((Frame)arg), ((Environment)(((object[])state)[2])), ((Globals)(((object[])state)[3])));
                break;
				case 7:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retres = ComposeRelation(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
				case 6:
				retres = DispatchFirstPair(((Compound)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				case 5:
				retres = BindSymbol(((Sexp)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				case 4:
				retres = ProcessSingleton(((Compound)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retres = ComposeSubgoals(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
				case 2:
				retres = ScanGoals(((Compound)state[0]).cdr, ((Compound)(((object[])state)[1])), ((Frame)(((object[])state)[2])), ((Environment)(((object[])state)[3])), ((Globals)(((object[])state)[4])));
                break;
				case 1:
				retres = StartGoalScan(((Compound)state[0]), ((Frame)arg), ((Environment)(((object[])state)[1])), ((Globals)(((object[])state)[2])));
                break;
				case 0:
				retres = ScanGoalSegments(((Compound)state[0]).cdr, ((Compound)(((object[])state)[1])), ((Frame)(((object[])state)[2])), ((Environment)(((object[])state)[3])), ((Globals)(((object[])state)[4])));
                break;
			}
			return retres;
		}
		/// <summary>
		/// Case 3 matcher. args must be exactly (Type1 X Expression), where X passes
		/// EvaluateHeadGoal. Type1 is bound first, and label 11 hands the items after X to
		/// BindSingleConjunct for each frame X produces. A list of one or no items gives the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable virtualCons = EvaluateHeadGoal(exp.car, cframe, env, globals);
				QueryClosure4 zfinal0vbsoft13 = this; 
				int mylabelvbsoft13 = 11; 
				object[] mystatevbsoft13 = new object[3];
				mystatevbsoft13[0] = exp.cdr;
				mystatevbsoft13[1] = env;
				mystatevbsoft13[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft13, mylabelvbsoft13, mystatevbsoft13));
				
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-item list and binds that item to Expression. For example, (e) binds
		/// e, while () or (e f) fail.
		/// </summary>
		public Flowable BindSingleConjunct(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression,((Flowable)(exp.car))));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// X is saved in the state before CheckFunctorArguments narrows its own copy. Label 10 then
		/// tests each frame against the whole X.
		/// </summary>
		public Flowable EvaluateHeadGoal(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			Flowable streamdummyvbsoft15 = null;
			streamdummyvbsoft15 = (CheckFunctorArguments(exp, cframe, env, globals));
			Flowable virtualCons = streamdummyvbsoft15;
				QueryClosure4 zfinal0vbsoft15 = this; 
				int mylabelvbsoft15 = 10; 
				object[] mystatevbsoft15 = new object[3];
				mystatevbsoft15[0] = exp;
				mystatevbsoft15[1] = env;
				mystatevbsoft15[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft15, mylabelvbsoft15, mystatevbsoft15));
				
			
		}
		/// <summary>
		/// Keeps the frame only when the value bound to Type2 is equalp to exp.
		/// </summary>
		public Flowable MatchBoundValue(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((cframe.getBinding(UpgradeSymbols.Type2).firstValue().equalp(exp)) == false)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null to reject exp. Otherwise the cdr of the value it
		/// returns, meaning the items after the head, is matched by BindFirstArgument. The other
		/// Check methods follow this pattern with their own symbol.
		/// </summary>
		public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpArray)) != null)
				return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument is bound to Type2. The remainder then starts a Size segment of length
		/// zero, with both iseg and exp pointing at it.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return ProcessSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split of the list into a leading Size segment and a tail matched by
		/// ScanRemainingItems, shortest segment first. At the first split that matches, it returns
		/// those frames interleaved with a label 9 promise, so longer splits are only explored on
		/// demand. For (a b) the splits are Size () with tail (a b), then (a) with (b), then (a b)
		/// with ().
		/// </summary>
		public Flowable ProcessSegments(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			// bframe is the frame without Size, saved for the promise so the resumed call can bind
			// a fresh segment.
			Frame bframe = cframe;
			Flowable res = null;
			SegmentAtom zvar = 
				(SegmentAtom)new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Size,((Flowable)(zvar))));
			while(exp != Compound.nil)
			{
				if ((res = ScanRemainingItems(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					Flowable streamdummyvbsoft17 = res;
				QueryClosure4 zfinal0vbsoft17 = this; 
				int mylabelvbsoft17 = 9; 
				object[] mystatevbsoft17 = new object[5];
				mystatevbsoft17[0] = exp;
				mystatevbsoft17[1] = iseg;
				mystatevbsoft17[2] = bframe;
				mystatevbsoft17[3] = env;
				mystatevbsoft17[4] = globals;
					return streamdummyvbsoft17.interleave(new GenericPromise(zfinal0vbsoft17, mylabelvbsoft17, mystatevbsoft17));
				
					
				}
				else
				{
					exp = exp.cdr;
				// zvar is the same object already bound in cframe, so moving its end widens the
				// Size binding in place.
				zvar.setEnd(exp);
				}
			}
			// With the whole list in the segment, the tail is empty, and ScanItems accepts an
			// empty list, so this last attempt always yields cframe.
			return ScanRemainingItems(exp, cframe, env, globals);
		}
		public Flowable ScanRemainingItems(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			return ScanItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Every item of exp must pass ScanItem. bframe threads bindings from one item to the next,
		/// so each later item is compared against the P bound by an earlier one. A single-frame
		/// result stays in the loop, while a result with several frames suspends through label 8,
		/// which restarts on the remaining items for each frame.
		/// </summary>
		public Flowable ScanItems(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			Flowable res = null;
			Frame bframe = cframe;
			while(exp != Compound.nil)
			{
				if ((res = ScanItem(exp.car, bframe, env, globals))!= KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						bframe = (Frame) res.getHead();
					}
					else
					{
						Flowable streamdummyvbsoft18 = res;
				QueryClosure4 zfinal0vbsoft18 = this; 
				int mylabelvbsoft18 = 8; 
				object[] mystatevbsoft18 = new object[4];
				mystatevbsoft18[0] = exp;
				mystatevbsoft18[1] = iseg;
				mystatevbsoft18[2] = env;
				mystatevbsoft18[3] = globals;
				return streamdummyvbsoft18.flatmap(new GenericInternalFunction(zfinal0vbsoft18, mylabelvbsoft18, mystatevbsoft18));
					}
				}
				else
					return FinishScan(exp, cframe, env, globals);
			}
			return FinishScan(exp, cframe, env, globals);
		}
		public Flowable ScanItem(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			return CheckScanFunctor(exp, cframe, env, globals);
		}
		public Flowable FinishScan(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckScanFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpRedim)) != null)
				return BindOrMatchKey(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The AmpRedim form must carry exactly one argument. The first one seen binds P, and later
		/// ones must be equalp to it, so (AmpRedim x) followed by (AmpRedim y) fails unless x
		/// equals y.
		/// </summary>
		public Flowable BindOrMatchKey(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			if (cframe.getValue(UpgradeSymbols.P) == null)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.P,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				if (cframe.getBinding(UpgradeSymbols.P).firstValue().equalp(exp.car) == false)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			return cframe;
		}
		/// <summary>
		/// Applies the function bound to ApplyTypeConversionFunction in env to the values of Type1,
		/// Type2 and Expression, in that order.
		/// </summary>
		public Flowable ApplyResultRelation(Environment env,  Globals globals)
		{
			return ((Flowable)(env.lookupVariable(UpgradeSymbols.ApplyTypeConversionFunction))).apply(((Flowable)(env.lookupVariable(UpgradeSymbols.Type1))).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.Type2))).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons((Flowable)Compound.nil))), null, globals);
		}
		/// <summary>
		/// Case 2 matcher. args must be (T S C), where T is accepted by AMHelper.isType as
		/// VbNumericType and bound to Type1, and S is an AmpString form with no arguments. Label 6
		/// then hands the single remaining item C to DispatchFirstPair.
		/// </summary>
		public Flowable CheckTypedPair(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals) == false)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable virtualCons = CheckPairFunctor(exp.car, cframe, env, globals);
				QueryClosure4 zfinal0vbsoft13 = this; 
				int mylabelvbsoft13 = 6; 
				object[] mystatevbsoft13 = new object[3];
				mystatevbsoft13[0] = exp.cdr;
				mystatevbsoft13[1] = env;
				mystatevbsoft13[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft13, mylabelvbsoft13, mystatevbsoft13));
				
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The rest must hold exactly one item, which EvaluateSegment then matches.
		/// </summary>
		public Flowable DispatchFirstPair(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSegment(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The item must be an AmpCall form. Label 5 binds the whole item, saved before
		/// CheckSymbolFunctor narrows its copy, to Exp in each resulting frame.
		/// </summary>
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			Flowable streamdummyvbsoft10 = null;
			streamdummyvbsoft10 = (CheckSymbolFunctor(exp, cframe, env, globals));
			Flowable virtualCons = streamdummyvbsoft10;
				QueryClosure4 zfinal0vbsoft10 = this; 
				int mylabelvbsoft10 = 5; 
				object[] mystatevbsoft10 = new object[3];
				mystatevbsoft10[0] = exp;
				mystatevbsoft10[1] = env;
				mystatevbsoft10[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft10, mylabelvbsoft10, mystatevbsoft10));
				
			
		}
		public Flowable BindSymbol(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp,((Flowable)(exp))));
			return cframe;
		}
		public Flowable CheckSymbolFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpCall)) != null)
				return ProcessTail(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first AmpCall argument must pass CheckListFunctor. Label 4 then sends the remaining
		/// arguments to ProcessSingleton, which requires exactly one AmpParamList form. An AmpCall
		/// with no arguments fails.
		/// </summary>
		public Flowable ProcessTail(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable virtualCons = CheckListFunctor(exp.car, cframe, env, globals);
				QueryClosure4 zfinal0vbsoft13 = this; 
				int mylabelvbsoft13 = 4; 
				object[] mystatevbsoft13 = new object[3];
				mystatevbsoft13[0] = exp.cdr;
				mystatevbsoft13[1] = env;
				mystatevbsoft13[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft13, mylabelvbsoft13, mystatevbsoft13));
				
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessSingleton(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ProcessExpression(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The last AmpCall argument must be an AmpParamList form, and its arguments become the
		/// Params segment.
		/// </summary>
		public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpParamList)) != null)
				return CollectRemainder(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable CollectRemainder(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			// Params captures every argument of the &paramlist, an empty segment if there are
			// none.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params,((Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
		}
		public Flowable CheckListFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpId)) != null)
				return ValidateEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts the AmpId form only when it has exactly one argument equalp to
		/// VbNameTable.ChrWName. No binding is added.
		/// </summary>
		public Flowable ValidateEmptyTail(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil||
				! exp.car.equalp((Sexp)VbNameTable.ChrWName)))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckPairFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpString)) != null)
				return FinishPair(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The AmpString form must have no arguments.
		/// </summary>
		public Flowable FinishPair(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies KeywordFuncall to a two-item list: KeywordId applied to (ValName), then ToRes
		/// applied to (Exp). Exp is the whole matched AmpCall item.
		/// </summary>
		public Flowable ComposeRelation(Environment env,  Globals globals)
		{
			Compound nameArgs;
			// The one-item argument list is built once and cached in VbNameTable.CompoundSlot56,
			// so later calls reuse the same Compound.
			if (VbNameTable.CompoundSlot56 != null)
				nameArgs = VbNameTable.CompoundSlot56;
			else
			{
				nameArgs = new Compound((Sexp)VbNameTable.ValName, (Compound)Compound.nil);
				VbNameTable.CompoundSlot56 = nameArgs;
			}
			return ((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordFuncall))).apply(((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordId))).apply(nameArgs, null, globals).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.ToRes))).apply(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Case 1 matcher. args split into a T1 segment, one AmpFixString form whose arguments fill
		/// SizeOpt, a T2 segment, and a single last item bound to Expression. T1 is searched
		/// shortest-first as in ProcessSegments, here with label 2 for the promise.
		/// </summary>
		public Flowable EvaluateGoal(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			return ScanGoals(exp, exp, cframe, env, globals);
		}
		public Flowable ScanGoals(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			Frame bframe = cframe;
			Flowable res = null;
			SegmentAtom zvar = 
				(SegmentAtom)new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.T1,((Flowable)(zvar))));
			while(exp != Compound.nil)
			{
				if ((res = ProcessGoalTail(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					Flowable streamdummyvbsoft11 = res;
				QueryClosure4 zfinal0vbsoft11 = this; 
				int mylabelvbsoft11 = 2; 
				object[] mystatevbsoft11 = new object[5];
				mystatevbsoft11[0] = exp;
				mystatevbsoft11[1] = iseg;
				mystatevbsoft11[2] = bframe;
				mystatevbsoft11[3] = env;
				mystatevbsoft11[4] = globals;
					return streamdummyvbsoft11.interleave(new GenericPromise(zfinal0vbsoft11, mylabelvbsoft11, mystatevbsoft11));
				
					
				}
				else
				{
					exp = exp.cdr;
				zvar.setEnd(exp);
				}
			}
			return ProcessGoalTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// The split point needs at least one item. Label 1 scans the items after the AmpFixString
		/// form with StartGoalScan.
		/// </summary>
		public Flowable ProcessGoalTail(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable virtualCons = CheckGoalFunctor(exp.car, cframe, env, globals);
				QueryClosure4 zfinal0vbsoft13 = this; 
				int mylabelvbsoft13 = 1; 
				object[] mystatevbsoft13 = new object[3];
				mystatevbsoft13[0] = exp.cdr;
				mystatevbsoft13[1] = env;
				mystatevbsoft13[2] = globals;
				return virtualCons.flatmap(new GenericInternalFunction(zfinal0vbsoft13, mylabelvbsoft13, mystatevbsoft13));
				
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable StartGoalScan(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			return ScanGoalSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same lazy segment search with T2 and a tail of exactly one item. For (x y e),
		/// the split () with (x y e) fails, (x) with (y e) fails, and (x y) with (e) binds
		/// Expression to e. The label 0 promise then tries (x y e) with an empty tail, which fails.
		/// </summary>
		public Flowable ScanGoalSegments(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			Frame bframe = cframe;
			Flowable res = null;
			SegmentAtom zvar = 
				(SegmentAtom)new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.T2,((Flowable)(zvar))));
			while(exp != Compound.nil)
			{
				if ((res = BindLastGoal(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					Flowable streamdummyvbsoft12 = res;
				QueryClosure4 zfinal0vbsoft12 = this; 
				int mylabelvbsoft12 = 0; 
				object[] mystatevbsoft12 = new object[5];
				mystatevbsoft12[0] = exp;
				mystatevbsoft12[1] = iseg;
				mystatevbsoft12[2] = bframe;
				mystatevbsoft12[3] = env;
				mystatevbsoft12[4] = globals;
					return streamdummyvbsoft12.interleave(new GenericPromise(zfinal0vbsoft12, mylabelvbsoft12, mystatevbsoft12));
				
					
				}
				else
				{
					exp = exp.cdr;
				zvar.setEnd(exp);
				}
			}
			return BindLastGoal(exp, cframe, env, globals);
		}
		public Flowable BindLastGoal(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression,((Flowable)(exp.car))));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckGoalFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpFixString)) != null)
				return CollectGoalRemainder(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable CollectGoalRemainder(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// SizeOpt holds every argument of the AmpFixString form, and is an empty segment when
		/// there are none.
		/// </summary>
		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env,  Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.SizeOpt,((Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
		}
		/// <summary>
		/// Passes ForceType a list built in this order: T1's items, then the env's AmpString value
		/// applied to no arguments, then T2's items and Expression. The AmpFixString item is
		/// therefore not among them.
		/// </summary>
		public Flowable ComposeSubgoals(Environment env,  Globals globals)
		{
			return ((Flowable)(env.lookupVariable(UpgradeSymbols.ForceType))).apply(((Flowable)(env.lookupVariable(UpgradeSymbols.T1))).crossAppend(((Flowable)(env.lookupVariable(UpgradeSymbols.AmpString))).apply((Compound)Compound.nil, null, globals).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.T2))).crossAppend(((Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons((Flowable)Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Only a list of exactly three items matches, bound in order to Type1, Type2 and
		/// Expression, and it yields a single frame.
		/// </summary>
		public Flowable MatchTripleArguments(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1,((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2,((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression,((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies StrictForceType2 to the values of Type1, Type2 and Expression, in that order.
		/// </summary>
		public Flowable ComposeTriple(Environment env,  Globals globals)
		{
			return ((Flowable)(env.lookupVariable(UpgradeSymbols.StrictForceType2))).apply(((Flowable)(env.lookupVariable(UpgradeSymbols.Type1))).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.Type2))).crossCons(((Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons((Flowable)Compound.nil))), null, globals);
		}
	}
}

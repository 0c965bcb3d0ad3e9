/*
 * Implements three pattern-matching rules for one closure, and apply picks one by closureid. Each
 * rule accepts exactly one argument. It matches that argument against alternative patterns,
 * combining their frames lazily with interleave and GenericPromise continuations, and then binds
 * the argument into each matching frame. Every promise or flatmap function is created with an
 * integer label, and call maps that label back to the method to run. On a match, the body runs in
 * the environment extended by the first frame, or by every frame for CallXOperator; with no match,
 * the result is the empty stream, the symbol itself, or an OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation2
{
	[Serializable]
	public class RuleClosure6 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 0, 1 or 2. getcopy carries it into the copy.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public RuleClosure6(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		#region Apply
		/// <summary>
		/// Any closureid other than 0, 1 or 2 leaves validate and result null, so apply returns
		/// null without raising.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable validate = null;
			switch (closureid)
			{
				case 2:
					validate = MatchFirstElement (args, env, globals);
					// An ordinary call uses only the first frame (getHead). With CallXOperator the
					// body runs once per frame through label 7 of call, giving a stream of all
					// results.
					if (validate != KStream.theEmptyStream) {
					  if (exp != SymbolCatalog.CallXOperator) {
					     result = ExecuteSexpCall (env.adjoin (validate.getHead ()), globals);
					  } else
					  {
					    result = validate.flatmap(new GenericInternalFunction(this, 7, globals));}
					}
					break;
				case 1:
					validate = MatchFirstOperand(args, env, globals);
					if (validate != KStream.theEmptyStream) {
					  if (exp != SymbolCatalog.CallXOperator) {
					     result = ExecuteAmbiguousCall (env.adjoin (validate.getHead ()), globals);
					  } else
					  {
					    result = validate.flatmap(new GenericInternalFunction(this, 3, globals));}
					}
					break;
				// Rule 0 has no pattern alternatives: any single argument matches, and the result
				// is a constant atom.
				case 0:
					validate = BindSingleOperand(args, env, globals);
					if (validate != KStream.theEmptyStream) {
						result = GetDefaultResult (env.adjoin (validate.getHead ()), globals);
					}
					break;

			}
			// Reached when the chosen rule fails. A symbol expression is returned unevaluated,
			// while any other expression that is not CallXOperator is rejected by exception.
			if (validate == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		#endregion
		/// <summary>
		/// Example: args (x) goes on to ApplyTemplate with x, while args () and (x y) both give the
		/// empty stream, since the list must have exactly one element.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
		    Frame inputframe = PairFrame.nil;
		
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
		        //Only one param
		        return ApplyTemplate(exp.car, inputframe, env, globals);
		    }
		    return KStream.theEmptyStream;                         
		}
		public Flowable ApplyTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jtest = null;

			// Each frame produced by the pattern alternatives then gets Ref bound to the whole
			// argument by label 6 of call.
			jtest = MatchWithFrame(exp, cframe, env, globals);
			return jtest.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));;

		}
		public Flowable BindMatchedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		  // addBinding returns the extended frame, which is handed back directly as the result of
		  // this flatmap step.
		  cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, exp));
		
		  return cframe;
		}
		public Flowable MatchWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame currentframe = cframe;
			Flowable jmax = null;
			// Alternatives come in order: the VbIdReference type test, then JokerDot via label 5,
			// which itself defers the AmpCall pattern to label 4. The promise keeps the later
			// patterns unmatched until interleave needs them.
			jmax = CheckIsType(exp, cframe, env, globals);
			return jmax.interleave(new GenericPromise(this, 5, exp, currentframe, env, globals));
		}
		public Flowable ForwardToWfeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckFunctorExpression(exp, cframe, env, globals);
		}
		public Flowable ForwardToSecondWfeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckSecondFunctor(exp, cframe, env, globals);
		}
		public Flowable CheckIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (AMHelper.isType(SymbolCatalog.VbIdReference, exp, env, globals)) {
		         return cframe;
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    // The checked expression replaces exp, and its cdr, the elements after its first,
		    // becomes the Rest segment.
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
		        return BindSegmentFromCdr(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable BindSegmentFromCdr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    // Rest is bound to a SegmentAtom spanning the list from exp to its end (Compound.nil).
		    // For example, (a b) binds Rest to the segment a b.
		    return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.JokerDot)) != null) {
		        return CheckLengthTwo(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable CheckLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Example: a cdr (a b) has length 2 and yields the unchanged frame, while (a) or (a b
		    // c) yields the empty stream. No bindings are added here.
		    if (exp.Length()==2) {
		        exp=exp.cdr;
		        exp=exp.cdr;
		        return cframe;   
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable ExecuteSexpCall(Environment env, Globals globals)
		{
		    // Inner call: the GetType executor over the global symbol table is applied to the
		    // one-element list (Ref). Its result, wrapped in a one-element list, is passed to the
		    // function bound to GetLibraryName.
		    return env.lookupVariable(SymbolCatalog.GetLibraryName).apply(
				MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(
				env.lookupVariable(SymbolCatalog.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchFirstOperand(Compound exp, Environment env, Globals globals)
		{
		    Frame inputframe = PairFrame.nil;
		
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
		        //Only one param
		        return MatchOperandSequence(exp.car, inputframe, env, globals);
		    }
		    return KStream.theEmptyStream;  
		}
		public Flowable MatchOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jtest = null;

		    jtest = MatchRestSequence(exp, cframe, env, globals);
			// Each matched frame gets TypeSymbol bound to the whole argument by label 2 of call.
			return jtest.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));;

		}
		public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		  cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp));
		
		  return cframe;
		}
		public Flowable MatchRestSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame currentframe = cframe;
		    Flowable jmax = null;

		    // Order of alternatives: AmpTypeDot with two elements after the head, then AmpType
		    // with one via label 1, then AmpFunType via label 0.
		    jmax = CheckTerminalFunctor(exp, cframe, env, globals);
			return jmax.interleave(new GenericPromise(this, 1, exp, currentframe, env, globals));
		}
		public Flowable MatchHeadDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return CheckRestFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchTailDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return CheckTailFunctor(exp, cframe, env, globals);
		}
		public Flowable CheckRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null) {
		        return SkipFirstOperand(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;                  
		}
		public Flowable SkipFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Example: a cdr (t a b) drops t and binds Rest to a b, while a cdr () fails. So
		    // AmpFunType needs at least one element after its head.
		    if (!(exp==Compound.nil)) {
		        exp=exp.cdr;
		    } else {
		        return KStream.theEmptyStream;
		    }
		    return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable CheckTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null) {
		        return ReturnFrameIfSingle(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Same one-element test as MatchFirstOperand: (a) keeps the frame, while () and (a b)
		    // fail.
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
		        return cframe;
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable CheckTerminalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot)) != null) {
		        return CheckTerminalLengthTwo(((Compound)exp).cdr, cframe, env, globals);

		    }
		    return KStream.theEmptyStream;
		}
		public Flowable CheckTerminalLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp.Length()==2) {
		        exp=exp.cdr;
		        exp=exp.cdr;
		        return cframe;  
		    }
		    return KStream.theEmptyStream; 
		}
		public Flowable ExecuteAmbiguousCall(Environment env, Globals globals)
		{
		    // Same shape as ExecuteSexpCall, but GetCompleteNameSafe is applied to the TypeSymbol
		    // binding, and its result goes to the function bound to GetLeftSide.
		    return env.lookupVariable(SymbolCatalog.GetLeftSide).apply(
				MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(
				env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
		    Frame inputframe = PairFrame.nil;
		      
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
		      // Ref is bound directly to the argument with no pattern test, so the single frame is
		      // the only match.
		      inputframe = inputframe.addBinding(new Binding(SymbolCatalog.Ref, exp.car));  
		      return inputframe;
		    } 
		    return KStream.theEmptyStream; 
		}
		public Flowable GetDefaultResult(Environment env, Globals globals)
		{
		    // Ignores the environment, so the Ref binding made by BindSingleOperand is never read
		    // here.
		    return WellKnownAtoms.UnresolvedLibraryAtom;
		}
		/// <summary>
		/// Dispatches continuations by label. Labels 7 and 3 run a rule body for one frame, 6 and 2
		/// add the argument binding to a matched frame, and 5, 4, 1 and 0 match deferred pattern
		/// alternatives. Each state array holds the arguments captured when its promise or function
		/// was created, in the same order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 7:
					// The extended environment is stored in the shared static
					// InternalFunction.addjoinresult before use. As in apply, env is the closure's
					// own environment.
					InternalFunction.addjoinresult = env.adjoin (arg.getHead ());
					result = ExecuteSexpCall(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = BindMatchedSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					// The JokerDot result is interleaved with a further promise for label 4, so
					// the AmpCall pattern is deferred until the interleaved stream needs it.
					result = ForwardToSecondWfeMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
						.interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
					break;
				case 4:
					result = ForwardToWfeMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin (arg.getHead ());
					result = ExecuteAmbiguousCall(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					result = BindOperand((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchTailDelegate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
						.interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3]));
					break;
				case 0:
					result = MatchHeadDelegate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but takes the given environment. The constructor does not keep
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure6(closureid, env, null);
		}

	}
}

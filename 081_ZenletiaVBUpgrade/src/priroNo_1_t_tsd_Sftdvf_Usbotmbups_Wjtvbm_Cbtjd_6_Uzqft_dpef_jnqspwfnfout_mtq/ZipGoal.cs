/*
 * Implements four pattern-matching rules over parsed expression trees, chosen by closureid: one
 * for a sub declaration shaped like the form-load handler, one each for &EqEq and &LtGt
 * comparisons whose operands are calls, dotted names or anything else, and one for any &Call.
 * apply matches its single argument into a stream of binding frames, then runs the rule's action
 * in the closure environment extended with a frame. Matching is written in continuation-passing
 * style: each step flatmaps or interleaves a stream with a GenericInternalFunction or
 * GenericPromise that carries a label and a state array, and call dispatches that label to the
 * next step. The actions return TRUE or FALSE, mostly by looking names up in the symbol table and
 * in mapping tables held in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	/// <summary>
	/// A closure whose behaviour is picked by closureid rather than by subclass, so one type serves
	/// all four rules. The inherited env field is the environment the rule was closed over, and
	/// every action runs in it extended with a matched frame.
	/// </summary>
	[Serializable()]
	public class ZipGoal:ClosureAtom
	{
        /// <summary>
        /// Selects the rule in apply: 0 is the mapped call, 1 is &amp;LtGt, 2 is &amp;EqEq and 3 is
        /// the form-load declaration. Any other value matches none of the switch cases.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; getcopy passes null for it for that reason.
		/// </summary>
		public ZipGoal(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Returns the action's answer when args match the selected pattern. When exp is
		/// CallxOperator, the action runs once per matching frame and the results are flatmapped
		/// together; otherwise only the first frame is used. When nothing matches, the result
		/// depends on exp (see below). For a closureid outside 0–3 no case runs, temp stays null
		/// and the method returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable temp = null;
			// Each case follows the same shape: match, then either take the head frame or flatmap
			// through the label that adjoins each frame and runs the same action (42, 36, 19 and 2
			// respectively).
			switch(closureid)
			{
				case 3: 
					temp = MatchFormLoad(args, env, globals);
					// The empty stream is a shared instance, so reference comparison is how "no
					// match" is detected throughout this class.
					if (!(temp == KStream.theEmptyStream))
					{
						// A non-Callx caller wants a single answer, so only temp.getHead() is used
						// and any further frames in the stream are never forced.
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = FormLoadAction(env.adjoin((Frame) temp.getHead()), globals);
						}
						else
						{
							// The state array carries only globals; label 42 takes the environment
							// from the closure's own env field.
							result = temp.flatmap(new GenericInternalFunction((ZipGoal)this, 42, new object[]{globals}));
						}
					}
					break;
				
				// Same flow as case 3, but for &EqEq with continuation label 36.
				case 2: 
					temp = MatchEqEq(args, env, globals);
					if (!(temp == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = EqEqAction(env.adjoin((Frame) temp.getHead()), globals);
						}
						else
						{
							result = temp.flatmap(new GenericInternalFunction((ZipGoal)this, 36, new object[]{globals}));
						}
					}
					break;
				
				// Same flow for &LtGt with continuation label 19.
				case 1: 
					temp = MatchLtGt(args, env, globals);
					if (!(temp == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = LtGtAction(env.adjoin((Frame) temp.getHead()), globals);
						}
						else
						{
							result = temp.flatmap(new GenericInternalFunction((ZipGoal)this, 19, new object[]{globals}));
						}
					}
					break;
				
				// Same flow for the mapped call with continuation label 2.
				case 0: 
					temp = MatchMappedCall(args, env, globals);
					if (!(temp == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = MappedCallAction(env.adjoin((Frame) temp.getHead()), globals);
						}
						else
						{
							result = temp.flatmap(new GenericInternalFunction((ZipGoal)this, 2, new object[]{globals}));
						}
					}
					break;
				
			}
			// Fallback when the pattern failed: a Callx caller gets an empty stream of solutions,
			// a symbol is handed back unchanged, and any other expression is rejected with an
			// exception.
			if (temp == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A SymbolAtom that did not match is returned as is, so the caller sees the
					// unevaluated symbol instead of an error.
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment; closureid is the only per-instance state
		/// besides env, so copying it is enough.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ZipGoal(closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatcher: every GenericInternalFunction or GenericPromise built in this
		/// class names one label here, and state is the object array given when it was built. For
		/// most labels arg is the stream element being flatmapped (usually a Frame), while promise
		/// labels (33, 29, 27, 16, 12, 10) read everything from state.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable temp;
			switch(label)
			{
				
				// Label 42 finishes the form-load rule for one frame when called through
				// CallxOperator. The adjoined environment is stored in the static
				// InternalFunction.addjoinresult slot, which is shared and overwritten by each
				// such label (36, 19 and 2 too).
				case 42:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = FormLoadAction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Label 41 filters each form-load frame through CheckCustomerRules; state holds
				// the outer environment and globals from MatchFormLoad, so the frame is adjoined
				// to that environment before the check.
				case 41:  
					temp = null;
					// temp is either Globals.FALSE or the current value of the customer-rules
					// variable, as built by CheckCustomerRules.
					temp = CheckCustomerRules(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (temp != KStream.theEmptyStream)
					{
						// A single TRUE-like answer keeps the frame and a FALSE answer drops it. A
						// multi-valued answer is fanned out through label 40, which yields the
						// frame arg for each non-FALSE element.
						if (temp.isSingletonStream())
						{
							if (temp != Globals.FALSE)
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
						else
						{
							result = temp.flatmap(new GenericInternalFunction(this, 40, new object[]{arg}));
						}
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					break;
				
				case 40:  
					// Any element other than FALSE lets the frame through once, so a rules stream
					// with three non-FALSE elements yields the same frame three times.
					if (arg != Globals.FALSE)
					{
						// state[0] is the frame arg captured at label 41, not the rules stream.
						result = (Flowable) state[0];
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					break;
				
				// Labels 39, 38 and 37 chain the form-load sequence: after &Private comes the
				// return type, after &Void comes the handler name and arguments, and after
				// &ArgList comes the body. Each one gets the unmatched tail in state[0] and the
				// frame built so far in arg.
				case 39:  
					result = MatchFormLoadReturnType((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 38:  
					result = MatchFormLoadName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 37:  
					result = MatchFormLoadBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 36 finishes the &EqEq rule for one frame, like label 42 does for
				// form-load.
				case 36:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = EqEqAction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Label 35 runs after the whole &EqEq pattern matched and binds C to the entire
				// comparison expression kept in state[0].
				case 35:  
					result = BindEqEqExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 34 continues from the left operand to the right one, with state[0] holding
				// the operand list after the left operand.
				case 34:  
					result = MatchEqEqRight((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 33 is the promise for the right-hand fallback; it takes the frame saved
				// before the call attempt, so the fallback never sees the call's bindings.
				case 33:  
					result = MatchEqEqRightOther((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 32 binds Op2 to the element flatmapped out of Globals.FALSE, marking the
				// right operand as not a call.
				case 32:  
					result = BindEqEqRightOther(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 31 and 30 finish the right-hand call alternative by binding Op2 to the
				// element of Globals.TRUE.
				case 31:  
					result = MatchEqEqRightCallResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 30:  
					result = BindEqEqRightCall(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 29 and 28 are the left-hand fallback: the promise uses the saved frame,
				// and Op1 is bound from Globals.FALSE.
				case 29:  
					result = MatchEqEqLeftOther((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 28:  
					result = BindEqEqLeftOther(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 27 is the promise that tries the dotted form when the left operand is not
				// matched only as a call.
				case 27:  
					result = MatchEqEqLeftDotAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 26 binds FunctionId1 to the whole dotted expression and then continues to
				// label 25. Its new state takes the closure's env field rather than state[1].
				case 26:  
					result = BindEqEqLeftDotName((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]).flatmap(new GenericInternalFunction(this, 25, new object[]{((Sexp) state[0]), env, ((Globals) state[2])}));
					break;
				
				// Labels 25 and 24 finish the dotted alternative by binding Op1 from Globals.TRUE.
				case 25:  
					result = MatchEqEqLeftDotResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 24:  
					result = BindEqEqLeftDot(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 23 and 22 finish the left-hand call alternative by binding Op1 from
				// Globals.TRUE.
				case 23:  
					result = MatchEqEqLeftCallResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22:  
					result = BindEqEqLeftCall(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 21 and 20 are the action chain: 21 tests the right operand when the left
				// test gave FALSE, and 20 checks the final answer.
				case 21:  
					result = EqEqActionRight(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 20:  
					result = EqEqActionResult(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				// Labels 19 down to 3 mirror labels 36 down to 20 one for one, but drive the &LtGt
				// methods and their CiMappingsForAmpLtGt table.
				case 19:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = LtGtAction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 18:  
					result = BindLtGtExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 17:  
					result = MatchLtGtRight((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16:  
					result = MatchLtGtRightOther((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 15:  
					result = BindLtGtRightOther(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14:  
					result = MatchLtGtRightCallResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 13:  
					result = BindLtGtRightCall(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 12:  
					result = MatchLtGtLeftOther((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 11:  
					result = BindLtGtLeftOther(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10:  
					result = MatchLtGtLeftDotAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 9:  
					result = BindLtGtLeftDotName((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]).flatmap(new GenericInternalFunction(this, 8, new object[]{((Sexp) state[0]), env, ((Globals) state[2])}));
					break;
				
				case 8:  
					result = MatchLtGtLeftDotResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7:  
					result = BindLtGtLeftDot(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6:  
					result = MatchLtGtLeftCallResult((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5:  
					result = BindLtGtLeftCall(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4:  
					result = LtGtActionRight(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 3:  
					result = LtGtActionResult(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				// Label 2 finishes the mapped-call rule for one frame.
				case 2:  
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = MappedCallAction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Label 1 binds C to the whole &Call expression once its name and arguments have
				// matched.
				case 1:  
					result = BindMappedCallExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 0 resumes the argument loop for each frame when an argument match produced
				// more than one frame; state carries the remaining arguments and the original
				// list.
				case 0:  
					result = MatchMappedCallArguments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Matches exactly one argument that must be an &amp;SubDecl, starting from an empty frame.
		/// Example: ((&amp;SubDecl (&amp;Private) (&amp;Void) name (&amp;ArgList) (&amp;Seq s1
		/// s2))), where name equals the form-load handler text, gives one frame with FormLoadBody
		/// bound to the segment (s1 s2). Zero or two arguments give the empty stream.
		/// </summary>
		public Flowable MatchFormLoad(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				// Every frame from the declaration match then goes through label 41, which keeps
				// or drops it based on the customer-rules variable.
				return MatchFormLoadDeclaration(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 41, new object[]{env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies SymbolQ to the value of the customer-rules variable. If that value is a symbol,
		/// the result is Globals.FALSE and label 41 drops the frame; otherwise the rules value
		/// itself is returned for label 41 to inspect.
		/// </summary>
		public Flowable CheckCustomerRules(Environment env, Globals globals)
		{
			// The inner call yields a non-FALSE head when the rules value is a symbol, which this
			// line inverts into tmp = FALSE.
			Flowable tmp = ((env.lookupVariable(SymbolCatalog.SymbolQ).apply(env.lookupVariable(SymbolCatalog.StarCyneroCustomerRules).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				? Globals.FALSE
				: Globals.TRUE);
			// tmp is a Flowable; its head is compared with FALSE to choose between FALSE and a
			// fresh lookup of the rules variable.
			return (tmp.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.StarCyneroCustomerRules);
		}
		public Flowable MatchFormLoadDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFormLoadSubDecl(exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the operand list after the &amp;SubDecl functor; the first operand must be
		/// &amp;Private.
		/// </summary>
		public Flowable MatchFormLoadSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSubDecl)) != null)
			{
				return MatchFormLoadModifier(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The modifier is the first operand; the rest of the list goes through label 39 to the
		/// return-type check.
		/// </summary>
		public Flowable MatchFormLoadModifier(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPrivate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The next operand must be a bare &amp;Void; the list after it goes through label 38.
		/// </summary>
		public Flowable MatchFormLoadReturnType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchVoid(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The name must equal VbNameMappings.FormLoadHandlerText by equalp; no binding is made for
		/// it, and a missing or different name fails the match.
		/// </summary>
		public Flowable MatchFormLoadName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(VbNameMappings.FormLoadHandlerText)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the name comes the argument list, which must be an &ArgList with no operands;
			// the tail goes through label 37 to the body check.
			if (exp != Compound.nil)
			{
				return MatchEmptyArgList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body must be the last element: one element left, and nothing after it.
		/// </summary>
		public Flowable MatchFormLoadBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchFormLoadSequence(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body must be an &amp;Seq; its operands are the statements.
		/// </summary>
		public Flowable MatchFormLoadSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) != null)
			{
				return MatchFormLoadStatements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormLoadStatements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFormLoadStatements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the statements as a segment from exp up to nil, so FormLoadBody covers the whole
		/// statement list. An empty &amp;Seq gives an empty segment and still matches. The iseg
		/// parameter is unused.
		/// </summary>
		public Flowable BindFormLoadStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.FormLoadBody, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Succeeds only for an &amp;ArgList with no operands, returning the frame unchanged.
		/// </summary>
		public Flowable MatchEmptyArgList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArgList)) != null)
			{
				return MatchEmptyArgListEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyArgListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Succeeds only for an &amp;Void with no operands; no binding is added.
		/// </summary>
		public Flowable MatchVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) != null)
			{
				return MatchVoidEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchVoidEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Succeeds only for an &amp;Private with no operands; no binding is added.
		/// </summary>
		public Flowable MatchPrivate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)) != null)
			{
				return MatchPrivateEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPrivateEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Every frame that gets this far has already passed the customer-rules filter in label 41,
		/// so the action itself always answers TRUE.
		/// </summary>
		public Flowable FormLoadAction(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Matches exactly one argument of the form (&amp;EqEq left right). The resulting frames
		/// bind C to the whole expression, Op1 and Op2 to a TRUE/FALSE flag per operand, and
		/// FunctionId1, FunctionId2, X, Y and S according to which alternative each operand
		/// matched.
		/// </summary>
		public Flowable MatchEqEq(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchEqEqExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The functor match yields frames for the operands; label 35 then adds C for the full
		/// expression in each frame.
		/// </summary>
		public Flowable MatchEqEqExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchEqEqFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 35, new object[]{exp, env, globals}));
		}
		public Flowable BindEqEqExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C, exp));
			return cframe;
		}
		public Flowable MatchEqEqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEqEq)) != null)
			{
				return MatchEqEqLeft(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An &amp;EqEq with no operands fails here; the first operand is matched, then label 34
		/// requires exactly one more.
		/// </summary>
		public Flowable MatchEqEqLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchEqEqLeftOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining operand, so (&amp;EqEq a) and (&amp;EqEq a b c) both
		/// fail.
		/// </summary>
		public Flowable MatchEqEqRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchEqEqRightOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two alternatives for the right operand: a call, and a fallback that accepts anything.
		/// The frame is saved before the call attempt because the fallback must start from the
		/// bindings as they were before it.
		/// </summary>
		public Flowable MatchEqEqRightOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchEqEqRightCall(exp, cframe, env, globals);
			// Because the fallback always succeeds, a call operand produces both its call frame
			// and an Op2 = FALSE frame; interleave joins the two streams, and the promise builds
			// the fallback only when it is reached.
			return result.interleave(new GenericPromise(this, 33, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchEqEqRightOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEqEqRightOther(cframe, env, globals);
		}
		/// <summary>
		/// The adjoined env is passed along in the state but is not read by BindEqEqRightOther.
		/// </summary>
		public Flowable EvalEqEqRightOther(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			// Flatmapping over Globals.FALSE runs label 32 with FALSE as arg, so Op2 records that
			// the right operand is not treated as a call.
			return Globals.FALSE.flatmap(new GenericInternalFunction(this, 32, new object[]{cframe, env, globals}));
		}
		public Flowable BindEqEqRightOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		/// <summary>
		/// After a successful &amp;Call match, label 31 turns each frame into one with Op2 set.
		/// </summary>
		public Flowable MatchEqEqRightCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchEqEqRightCallFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 31, new object[]{exp, env, globals}));
		}
		public Flowable MatchEqEqRightCallResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEqEqRightCall(cframe, env, globals);
		}
		/// <summary>
		/// Flatmapping over Globals.TRUE runs label 30 with TRUE as arg, marking Op2 as a call
		/// operand.
		/// </summary>
		public Flowable EvalEqEqRightCall(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 30, new object[]{cframe, env, globals}));
		}
		public Flowable BindEqEqRightCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		/// <summary>
		/// The right call must be an &amp;Call; its name and arguments follow the functor.
		/// </summary>
		public Flowable MatchEqEqRightCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchEqEqRightCallName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An &amp;Call with no name fails. Otherwise FunctionId2 is the name and the rest are
		/// arguments.
		/// </summary>
		public Flowable MatchEqEqRightCallName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindEqEqRightCallArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S holds every argument as one segment; the left call path binds the same symbol S.
		/// </summary>
		public Flowable BindEqEqRightCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Left operand alternatives, in the order they are joined: a call, then a dotted pair,
		/// then a fallback that accepts anything and sets Op1 to FALSE.
		/// </summary>
		public Flowable MatchEqEqLeftOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchEqEqLeftCallOrDot(exp, cframe, env, globals);
			// As on the right side, the fallback always contributes a frame, so even a matched
			// call or dotted operand gives at least two frames.
			return result.interleave(new GenericPromise(this, 29, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchEqEqLeftOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEqEqLeftOther(cframe, env, globals);
		}
		public Flowable EvalEqEqLeftOther(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			// Label 28 binds Op1 to FALSE from the saved frame, so this frame has no FunctionId1.
			return Globals.FALSE.flatmap(new GenericInternalFunction(this, 28, new object[]{cframe, env, globals}));
		}
		public Flowable BindEqEqLeftOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		/// <summary>
		/// Joins the call alternative with the dotted alternative; label 27 builds the dotted one
		/// lazily from the saved frame.
		/// </summary>
		public Flowable MatchEqEqLeftCallOrDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchEqEqLeftCall(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 27, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchEqEqLeftDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEqEqLeftDot(exp, cframe, env, globals);
		}
		/// <summary>
		/// A dotted match binds X and Y first, then label 26 adds FunctionId1 as the whole
		/// expression and continues to label 25 for Op1.
		/// </summary>
		public Flowable MatchEqEqLeftDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchEqEqLeftDotFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 26, new object[]{exp, env, globals}));
		}
		public Flowable MatchEqEqLeftDotResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEqEqLeftDot(cframe, env, globals);
		}
		/// <summary>
		/// For a dotted operand, the whole &amp;Dot expression serves as FunctionId1, and
		/// EqEqAction looks up its complete name.
		/// </summary>
		public Flowable BindEqEqLeftDotName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId1, exp));
			return cframe;
		}
		/// <summary>
		/// Label 24 binds Op1 from Globals.TRUE, so dotted operands are treated like calls in
		/// EqEqAction.
		/// </summary>
		public Flowable EvalEqEqLeftDot(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 24, new object[]{cframe, env, globals}));
		}
		public Flowable BindEqEqLeftDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		public Flowable MatchEqEqLeftDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return MatchEqEqLeftDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands are required. Example: (&amp;Dot a b) binds X to a and Y to b,
		/// while (&amp;Dot a b c) fails. The two exp = exp.cdr steps only walk the list.
		/// </summary>
		public Flowable MatchEqEqLeftDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A left call match is followed by label 23, which sets Op1 from Globals.TRUE through
		/// label 22.
		/// </summary>
		public Flowable MatchEqEqLeftCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchEqEqLeftCallFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 23, new object[]{exp, env, globals}));
		}
		public Flowable MatchEqEqLeftCallResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEqEqLeftCall(cframe, env, globals);
		}
		public Flowable EvalEqEqLeftCall(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 22, new object[]{cframe, env, globals}));
		}
		public Flowable BindEqEqLeftCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		public Flowable MatchEqEqLeftCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchEqEqLeftCallName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An &amp;Call with no name fails. Otherwise FunctionId1 is the name and the remaining
		/// operands become the S segment.
		/// </summary>
		public Flowable MatchEqEqLeftCallName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindEqEqLeftCallArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindEqEqLeftCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Tests the left operand first. If Op1 is not FALSE, the complete name of FunctionId1 is
		/// resolved against the symbol table and looked up in CiMappingsForAmpEqEq; a missing entry
		/// (NullQ true) gives FALSE and a found one gives TRUE. A non-call left operand gives FALSE
		/// straight away. Label 21 then decides whether to check the right side.
		/// </summary>
		public Flowable EqEqAction(Environment env, Globals globals)
		{
			// Read inside out: GetCompleteName(FunctionId1) over the symbol table, then
			// GetHash(name, CiMappingsForAmpEqEq), then NullQ on the result. A non-FALSE NullQ
			// head means no mapping, so the answer is FALSE.
			Flowable tmp = ((env.lookupVariable(SymbolCatalog.Op1).getHead() != Globals.FALSE)
				? ((env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE
					: Globals.TRUE)
				: Globals.FALSE);
				// The TRUE/FALSE answer goes through label 21 as arg, with the action environment
				// and globals in the state.
				return tmp.flatmap(new GenericInternalFunction(this, 21, new object[]{env, globals}));
		}
		/// <summary>
		/// A TRUE from the left side ends the check. A FALSE leads to the same lookup for
		/// FunctionId2 and Op2. Example: left is a call with no mapping (FALSE) and right is a
		/// mapped call (TRUE), so the result is TRUE.
		/// </summary>
		public Flowable EqEqActionRight(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic answer means the condition could not be reduced to a constant, and that
			// is treated as an error, not as FALSE.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable tmp = ((env.lookupVariable(SymbolCatalog.Op2).getHead() != Globals.FALSE)
					? ((env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
						? Globals.FALSE
						: Globals.TRUE)
					: Globals.FALSE);
				return tmp.flatmap(new GenericInternalFunction(this, 20, new object[]{env, globals}));
			}
			else
			{
				// arg is the non-FALSE answer from the left-side lookup, returned unchanged.
				return arg;
			}
		}
		/// <summary>
		/// Final check of the right-side answer: FALSE or the non-FALSE value is returned, and a
		/// symbolic value throws as in EqEqActionRight.
		/// </summary>
		public Flowable EqEqActionResult(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same matching as MatchEqEq, but the functor must be &amp;LtGt; the resulting frames
		/// carry the same bindings (C, Op1, Op2, FunctionId1, FunctionId2, X, Y, S).
		/// </summary>
		public Flowable MatchLtGt(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchLtGtExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchLtGtFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 18, new object[]{exp, env, globals}));
		}
		public Flowable BindLtGtExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C, exp));
			return cframe;
		}
		public Flowable MatchLtGtFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLtGt)) != null)
			{
				return MatchLtGtLeft(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchLtGtLeftOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtRight(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchLtGtRightOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Right operand alternatives are a call and an anything fallback; see
		/// MatchEqEqRightOperand for why the frame is saved.
		/// </summary>
		public Flowable MatchLtGtRightOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchLtGtRightCall(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 16, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchLtGtRightOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalLtGtRightOther(cframe, env, globals);
		}
		public Flowable EvalLtGtRightOther(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.FALSE.flatmap(new GenericInternalFunction(this, 15, new object[]{cframe, env, globals}));
		}
		public Flowable BindLtGtRightOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		public Flowable MatchLtGtRightCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchLtGtRightCallFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 14, new object[]{exp, env, globals}));
		}
		public Flowable MatchLtGtRightCallResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalLtGtRightCall(cframe, env, globals);
		}
		public Flowable EvalLtGtRightCall(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 13, new object[]{cframe, env, globals}));
		}
		public Flowable BindLtGtRightCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		public Flowable MatchLtGtRightCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchLtGtRightCallName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtRightCallName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindLtGtRightCallArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindLtGtRightCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Left operand alternatives are a call, a dotted pair and an anything fallback, in that
		/// order of joining, with the fallback's Op1 set to FALSE.
		/// </summary>
		public Flowable MatchLtGtLeftOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchLtGtLeftCallOrDot(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 12, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchLtGtLeftOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalLtGtLeftOther(cframe, env, globals);
		}
		public Flowable EvalLtGtLeftOther(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.FALSE.flatmap(new GenericInternalFunction(this, 11, new object[]{cframe, env, globals}));
		}
		public Flowable BindLtGtLeftOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		public Flowable MatchLtGtLeftCallOrDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = MatchLtGtLeftCall(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 10, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchLtGtLeftDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLtGtLeftDot(exp, cframe, env, globals);
		}
		public Flowable MatchLtGtLeftDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchLtGtLeftDotFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
		}
		public Flowable MatchLtGtLeftDotResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalLtGtLeftDot(cframe, env, globals);
		}
		public Flowable BindLtGtLeftDotName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId1, exp));
			return cframe;
		}
		public Flowable EvalLtGtLeftDot(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 7, new object[]{cframe, env, globals}));
		}
		public Flowable BindLtGtLeftDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		public Flowable MatchLtGtLeftDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return MatchLtGtLeftDotParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands bind X and Y; any other count fails.
		/// </summary>
		public Flowable MatchLtGtLeftDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtLeftCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchLtGtLeftCallFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, env, globals}));
		}
		public Flowable MatchLtGtLeftCallResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalLtGtLeftCall(cframe, env, globals);
		}
		public Flowable EvalLtGtLeftCall(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return Globals.TRUE.flatmap(new GenericInternalFunction(this, 5, new object[]{cframe, env, globals}));
		}
		public Flowable BindLtGtLeftCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		public Flowable MatchLtGtLeftCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchLtGtLeftCallName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLtGtLeftCallName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindLtGtLeftCallArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindLtGtLeftCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same decision as EqEqAction, but the lookup table is CiMappingsForAmpLtGt: TRUE when the
		/// left call or dotted operand has a mapping, otherwise the check falls through to the
		/// right operand via label 4.
		/// </summary>
		public Flowable LtGtAction(Environment env, Globals globals)
		{
			Flowable tmp = ((env.lookupVariable(SymbolCatalog.Op1).getHead() != Globals.FALSE)
				? ((env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE
					: Globals.TRUE)
				: Globals.FALSE);
				return tmp.flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
		}
		/// <summary>
		/// Checks the right operand only when the left answer was FALSE, then finishes at label 3;
		/// a symbolic answer throws.
		/// </summary>
		public Flowable LtGtActionRight(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable tmp = ((env.lookupVariable(SymbolCatalog.Op2).getHead() != Globals.FALSE)
					? ((env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
						? Globals.FALSE
						: Globals.TRUE)
					: Globals.FALSE);
				return tmp.flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// A FALSE answer becomes Globals.FALSE; any other non-symbolic answer is returned as is.
		/// </summary>
		public Flowable LtGtActionResult(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches exactly one argument of the form (&amp;Call name args...) with any number of
		/// arguments. The frame binds FunctionId to the name and, through label 1, C to the whole
		/// call. The arguments themselves get no bindings.
		/// </summary>
		public Flowable MatchMappedCall(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchMappedCallExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMappedCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchMappedCallFunctor(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		public Flowable BindMappedCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C, exp));
			return cframe;
		}
		public Flowable MatchMappedCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchMappedCallName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An &amp;Call with no name fails; otherwise the name is bound and the argument loop
		/// starts with the whole remaining list as both exp and iseg.
		/// </summary>
		public Flowable MatchMappedCallName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionId, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchMappedCallArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the arguments one at a time, matching each against the current frame. A
		/// single-frame result continues the loop without recursion; a multi-frame result hands the
		/// rest of the list to label 0 for each frame. A failed argument ends the match through
		/// MatchMappedCallEnd with a non-empty list, which gives the empty stream.
		/// </summary>
		public Flowable MatchMappedCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame fr = cframe;
			while (exp != Compound.nil)
			{
				// MatchAnyArgument returns the frame it was given, so every argument matches and
				// fr remains the same frame as cframe.
				if ((result = MatchAnyArgument(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						fr = (Frame) result.getHead();
						continue;
					}
					else
					{
						// exp has already moved past the current argument, so label 0 restarts the
						// loop at the next one.
						return result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchMappedCallEnd(exp, cframe, env, globals);
				}
			}
			// After the loop exp is nil, so the end check returns the frame. Example: (&Call f a
			// b) loops twice and returns the frame with FunctionId = f.
			return MatchMappedCallEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any argument without adding bindings.
		/// </summary>
		public Flowable MatchAnyArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when every argument was consumed; any leftover list means the match
		/// failed.
		/// </summary>
		public Flowable MatchMappedCallEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// <summary>
		/// Defines CompleteName in the action environment as GetCompleteName(FunctionId) over the
		/// symbol table, forcing all solutions. It then replaces that value with the result of
		/// CheckEndDollar and answers TRUE only if the result has an entry in CiMappedFunctions.
		/// The steps must run in this order, because each reads the CompleteName written by the one
		/// before.
		/// </summary>
		public Flowable MappedCallAction(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// setVariable overwrites the CompleteName just defined, so the hash lookup below sees
			// the CheckEndDollar result instead of the raw complete name.
			env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// NullQ on the GetHash result: a missing mapping (non-FALSE head) gives FALSE, and a
			// present one gives TRUE.
			Flowable tmp = ((env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				? Globals.FALSE
				: Globals.TRUE);
				return tmp;
		}
	}
}

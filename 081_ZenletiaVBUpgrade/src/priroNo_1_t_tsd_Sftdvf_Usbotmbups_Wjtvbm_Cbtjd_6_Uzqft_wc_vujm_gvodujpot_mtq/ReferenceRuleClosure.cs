/*
 * Runs four pattern-matching rules over s-expressions as one closure, with closureid picking the
 * rule: library reference (3), user reference (2), optional parameter (1) and plain expression
 * (0). apply first matches the single argument against the rule's pattern, which gives a lazy
 * stream of binding frames. It then runs the rule body in the closure environment extended by a
 * matched frame. Matching is written in continuation style: each step returns a Flowable of frames
 * and passes later steps to flatmap or interleave through GenericInternalFunction and
 * GenericPromise objects. Those objects come back into call with an integer label and a state
 * array, so each label's state layout must agree with the array built where that label is created.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime;
using System.Reflection;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Marks the closure as serializable. closureid is the only state this class adds; the
	/// environment belongs to the base ClosureAtom, which the constructor builds from env.
	/// </summary>
	[Serializable]
	public class ReferenceRuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs the rule chosen by closureid on args. The exp parameter works as a mode switch.
		/// When it is Symbols.CallXOperator, every matched frame is evaluated through flatmap and
		/// the results are merged into one stream. Otherwise only the first frame, taken with
		/// getHead, is evaluated, and any later alternative matches are ignored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
			// Each case starts from an empty frame inside its Match*Args method. joinresult is
			// compared by reference with KStream.theEmptyStream, so a failed match must return
			// that exact shared object, and every matcher below does.
			switch (this.closureid)
			{
				
				case 3: 
					// Library rule. The argument list must hold exactly one list whose head is a
					// dot, id, type-dot or type symbol (bare or typed). A successful frame binds
					// Ref to that whole list and Res to its tail.
					joinresult = MatchLibraryReferenceArgs(args, this.env, globals);
					if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// env.adjoin puts the matched frame in front of the closure
							// environment, so lookupVariable(Symbols.Ref) inside
							// EvaluateLibraryReference finds the bound reference.
							results = EvaluateLibraryReference(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) joinresult.getHead()), globals);
						}
						else
						{
							// Label 23 sends each frame back through call, which adjoins and
							// evaluates it, so a CallXOperator caller gets one result for each
							// alternative match rather than only the first.
							results = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					// User rule. It accepts the same argument shapes as the library rule; only the
					// evaluation that follows differs.
					joinresult = MatchUserReferenceArgs(args, this.env, globals);
					if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							results = EvaluateUserReference(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) joinresult.getHead()), globals);
						}
						else
						{
							// Label 14 is the per-frame counterpart of the line above, used for
							// every match.
							results = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					// Parameter rule. The single argument must be an IdSymbol form with exactly
					// one operand, which is bound as ParamName.
					joinresult = MatchParamArgs(args, this.env, globals);
					if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							results = EvaluateOptionalParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) joinresult.getHead()), globals);
						}
						else
						{
							// Label 8 evaluates each frame in turn, as labels 23 and 14 do for the
							// reference rules.
							results = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					// Catch-all rule. Any single argument matches and is bound to Expr. There is
					// no CallXOperator branch here, so even in that mode only the first frame is
					// evaluated, and EvaluateExpr gives FALSE whatever the frame holds.
					joinresult = MatchExprArgs(args, this.env, globals);
					if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						results = EvaluateExpr(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) joinresult.getHead()), globals);
					}
					;
					break;
				
			}
			// Handles the no-match case. With CallXOperator the caller gets the empty stream,
			// meaning no solutions. A bare symbol is returned unchanged and stays symbolic. Any
			// other expression raises OutOfTheLanguageException. Example: closure 0 called with
			// two arguments, with exp a SymbolAtom, returns exp itself.
			if (joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					results = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return results;
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction (flatmap) and GenericPromise
		/// (interleave) objects created in this class. label selects the step, and state holds the
		/// values captured when the object was built. arg is the element produced upstream: usually
		/// a Frame of bindings, or a condition value for labels 2, 15, 16 and 17. Each label is
		/// created at exactly one place in this class, so its state indexes must match that
		/// creation site.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			switch (label)
			{
				
				case 23: 
					// The adjoined environment is written to InternalFunction.addjoinresult, a
					// static field shared by every instance, and then read straight back as the
					// argument. Labels 14 and 8 do the same, so the field is overwritten on each
					// frame evaluated.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					results = EvaluateLibraryReference(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 22: 
					// state is {exp, env, globals} from MatchLibraryReference. arg is a frame that
					// already passed the list pattern, and Ref is added to it as the whole matched
					// expression.
					results = BindLibraryReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 21: 
					// state is {rest of list, env, globals} from MatchLibraryReferenceElements.
					// Once the functor has matched, the remaining elements are bound as Res.
					results = MatchLibraryReferenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 20: 
					// The other functor alternatives are tried as a lazy chain. This id test is
					// interleaved with a promise for label 19 (type-dot), which in turn defers
					// label 18 (type). The four-item state {exp, startFrame, env, globals} is
					// passed along unchanged, so each alternative starts from the original frame.
					results = IsLibraryIdSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 19: 
					// This is the second deferred alternative. It forwards the same four-item
					// state to label 18.
					results = IsLibraryTypeDotSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 18: 
					// This is the last functor alternative. No further promise is attached, so the
					// chain ends here.
					results = IsLibraryTypeSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 17: 
					// arg is one value produced by IsFromUserLibrary. state is {env, globals} from
					// EvaluateLibraryReference.
					results = CheckUserLibraryResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 16: 
					// arg is one value of the current-project branch built in
					// CheckUserLibraryResult. state is {env, globals}.
					results = CheckCurrentProjectResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 15: 
					// Keeps matchresult (state[0]) for each value that is not FALSE and drops it
					// otherwise. A multi-valued not-shared test therefore yields matchresult once
					// for each non-FALSE value.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						results = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 14: 
					// This is the user-rule counterpart of label 23, including the write to the
					// shared static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					results = EvaluateUserReference(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 13: 
					// state is {exp, env, globals} from MatchUserReference. Ref is bound to the
					// whole argument.
					results = BindUserReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 12: 
					// state is {rest, env, globals} from MatchUserReferenceElements. The tail is
					// bound as Res.
					results = MatchUserReferenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 11: 
					// This is the user counterpart of label 20: the id test now, then type-dot
					// (label 10), then type (label 9).
					results = IsUserIdSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 10: 
					// Second deferred user alternative. It forwards the same state to label 9.
					results = IsUserTypeDotSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 9: 
					// Last user alternative, with no promise after it.
					results = IsUserTypeSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 8: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					// Evaluates a frame holding ParamName from MatchParamArgs, in the same way as
					// label 23.
					results = EvaluateOptionalParam(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 7: 
					// Backtracking for the sub-declaration split. state is {exp, iseg, startFrame,
					// env, globals} at the position that matched. Restarting at its cdr searches
					// for the next arg-list element further right. S1 is rebound from startFrame,
					// not from the frame that already holds an S1 binding.
					results = MatchSubDeclSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 6: 
					// state is {rest, env, globals} from MatchArgList. Everything after the
					// arg-list element becomes S2.
					results = MatchSubDeclTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 5: 
					// Same backtracking for the argument list. The search restarts one element
					// past the last accepted argument, with Args1 rebound from startFrame.
					results = MatchArgListSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 4: 
					// state is {rest, env, globals} from MatchParamArg. The arguments after the
					// accepted one become Args2.
					results = MatchArgListTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3: 
					
					// Guard on one argument candidate. state is {env, globals} from MatchParamArg,
					// and arg is the frame holding Arg and Rest. IsParamWithoutDefault runs in env
					// extended by that frame, so it sees Arg and Rest from the frame and ParamName
					// from env.
					var condition = IsParamWithoutDefault(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (condition != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// A single condition value is compared with Globals.FALSE directly: any
						// other value returns the frame, and FALSE drops it. A stream of several
						// values is filtered value by value through label 2, which yields the
						// frame once for each non-FALSE value.
						if (condition.isSingletonStream())
						{
							if (condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								return arg;
							}
							results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							;
						}
						else
						{
							return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{arg}));
						}
					}
					else
					{
						results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2: 
					// Filter step for label 3. state is {frame}, and the frame is yielded unless
					// arg is FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						results = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					// state is {exp, env, globals} from MatchOptionalArgPattern. Arg is bound to
					// the whole argument expression after its inner parts matched.
					results = BindArg((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0: 
					// state is {rest, env, globals} from MatchArgElements. The operands after the
					// leading Optional form become Rest.
					results = MatchArgTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return results;
		}
		
		/// <summary>
		/// Rule selector read by apply: 3 library reference, 2 user reference, 1 optional
		/// parameter, 0 expression. The constructor sets it and getcopy copies it.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env is passed to the base ClosureAtom and is later read as this.env when matched frames
		/// are adjoined. cid selects the rule.
		/// </summary>
		public ReferenceRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		
		/// <summary>
		/// Accepts only an argument list of exactly one element. A nil args, or a cdr that is not
		/// nil, gives the empty stream. Example: (x) goes on to match x, while () and (x y) both
		/// fail. Matching starts from PairFrame.nil, a frame with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReferenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchLibraryReference(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the list pattern first. For each resulting frame, label 22 then adds Ref bound
		/// to the whole argument, so Ref and Res always come from the same match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchLibraryReferenceList(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// addBinding returns the extended frame, and that frame is returned directly as the match
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLibraryReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp));
			return cframe;
		}
		
		/// <summary>
		/// WfeHelper.wfeCheckExpression decides whether exp can be walked as a list, and null means
		/// no match. The value it returns, not the original exp, is what gets walked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReferenceList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchLibraryReferenceElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list must be non-empty, so () fails. Its head goes to MatchLibraryReferenceFunctor,
		/// and for each way the head matches, label 21 binds the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReferenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLibraryReferenceFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tail step that always succeeds. It binds Res to all remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReferenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLibraryReferenceTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SegmentAtom(exp, nil) covers exp up to the end of the list. For a list (f a b) with an
		/// accepted functor f, Res covers a b. An empty tail gives an empty segment, which still
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLibraryReferenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Res, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tries the four functor symbols in the order dot, id, type-dot, type. Only the dot test
		/// runs at once. The others wait in a GenericPromise (label 20) and are produced only when
		/// interleave asks for them. startFrame keeps the incoming frame for those later
		/// alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryReferenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = IsLibraryDotSymbol(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[]{exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// Succeeds when exp is TypeSymbol itself, or a typed expression whose inner expression is
		/// TypeSymbol. On success the frame is returned unchanged, because the functor binds
		/// nothing. The three tests below follow the same rule, each for its own symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLibraryTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.TypeSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Type-dot alternative, reached only through label 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLibraryTypeDotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.TypeDotSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDotSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Id alternative, reached only through label 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLibraryIdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.IdSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Dot alternative, the one tried first by MatchLibraryReferenceFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLibraryDotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.DotSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Applies IsFromUserLibrary, looked up in the extended environment, to the one-element
		/// list (Ref). Each result goes through CheckUserLibraryResult via label 17. Overall the
		/// value is non-FALSE when Ref comes from a user library, or when it comes from the current
		/// project and its module is not shared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLibraryReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsFromUserLibrary).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{env, globals}));
		}
		
		/// <summary>
		/// Requires a constant: a symbolic value throws UnknownErrorException. A non-FALSE value is
		/// returned as it is. On FALSE the second test runs, and each of its results passes through
		/// label 16, which applies the same constant check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckUserLibraryResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Only the first value of IsFromCurrentProject(Ref) is checked. If it is FALSE,
				// the answer is FALSE without calling IsUnsharedModule. Otherwise IsUnsharedModule
				// decides. Globals.FALSE is itself a Flowable, so flatmap can be applied to either
				// branch.
				return (env.lookupVariable(Symbols.IsFromCurrentProject).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:IsUnsharedModule(env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Returns TRUE when the module of Ref passes both MatchModuleName and
		/// FilterUnsharedModule, and FALSE otherwise. Example: a string name that does not start
		/// with the tilde character, and whose GetHash lookup in SharedFileModules IsNull reports
		/// as null, gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUnsharedModule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Finds the module name of Ref: GetModule is executed on the SymbolTable value and
			// applied to (Ref), and GetLastLeftSide is then applied to that result. Only the first
			// value is kept.
			var moduleName = env.lookupVariable(Symbols.GetLastLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The name is matched from a fresh frame. The whole nested match then reduces to TRUE
			// if any frame survives and FALSE if none does.
			if ((result = FilterUnsharedModule(MatchModuleName(moduleName, cframe, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Keeps matchresult only where IsModuleNotShared holds in env extended by it. Empty input
		/// stays empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterUnsharedModule(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			// matchresult is adjoined as a frame so that IsModuleNotShared can look up the Module
			// bound by MatchModuleName.
			results = IsModuleNotShared(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matchresult), globals);
			if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				;
			}
			else if (results.isSingletonStream())
			{
				// A single value is compared with FALSE directly, and anything else keeps the
				// frame. Example: a FALSE result turns a frame holding Module into the empty
				// stream.
				if (results != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					results = matchresult;
					;
				}
				else
				{
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				// Several values are filtered one by one through label 15, so matchresult can be
				// yielded more than once.
				results = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{matchresult}));
			}
			return results;
		}
		
		/// <summary>
		/// Applies GetHash to (Module SharedFileModules) and then IsNull to the result. Module must
		/// already be bound, which MatchModuleName does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsModuleNotShared(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.SharedFileModules).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Negative match on names. A string that begins with the tilde character is rejected, and
		/// so is any value that AMHelper.isType does not accept as RString. Any other name gets
		/// Module bound to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The tilde test inverts its result: a successful tilde match means this name fails.
			if (MatchTildeName(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RString, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// Module is bound only after both checks pass, so IsModuleNotShared never sees a
			// rejected name.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Module, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom is checked for the tilde prefix. Any other value fails here, which
		/// MatchModuleName treats as having no tilde prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTildeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchTildeChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the first character of the character list against UpgradeSymbols.TildeChar. An
		/// empty string, or any other first character, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTildeChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the check passes, exp moves past the tilde so the binding covers only the
			// characters after it.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.TildeChar)))
			{
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindNameRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S to the remaining characters. MatchModuleName looks only at whether this
		/// succeeded, not at S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same constant check as CheckUserLibraryResult: a symbolic value throws, and any
		/// constant, FALSE included, is returned as it stands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCurrentProjectResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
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
		/// Same one-argument check as MatchLibraryReferenceArgs, so the user rule accepts exactly
		/// the same argument shapes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReferenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchUserReference(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same as MatchLibraryReference: match the list, then bind Ref through label 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchUserReferenceList(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Adds Ref for the whole argument to a frame that already matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUserReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same list check as MatchLibraryReferenceList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReferenceList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchUserReferenceElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-empty list is needed. The head is matched as a functor, and label 12 binds the
		/// tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReferenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchUserReferenceFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Always succeeds and binds Res to the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReferenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindUserReferenceTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUserReferenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Res, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same four-way functor choice as the library version: dot first, then id, type-dot and
		/// type deferred through label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserReferenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = IsUserDotSymbol(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// Type alternative for the user rule, reached through label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.TypeSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Type-dot alternative for the user rule, reached through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserTypeDotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.TypeDotSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDotSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Id alternative for the user rule, reached through label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserIdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.IdSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Dot alternative for the user rule, tried first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserDotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.DotSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Returns TRUE only when IsFromUser(Ref) is not FALSE and the module of Ref is present in
		/// SharedFileModules. Each test reads only its first value and no constant check is made,
		/// so a symbolic first value counts as not FALSE. Unlike the library path, the module name
		/// is not checked for a tilde prefix or a string type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUserReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(Symbols.IsFromUser).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The module is found by executing GetModuleSafe on SymbolTable and applying
				// GetLastLeftSide to the result. It is then looked up with GetHash in
				// SharedFileModules. IsNull coming back non-FALSE means the lookup gave null, and
				// the answer is FALSE.
				if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.GetLastLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModuleSafe, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.SharedFileModules).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Exactly one argument is allowed, and MatchIdParam must accept it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchIdParam(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression is given IdSymbol. Its non-null result is used as a compound
		/// whose cdr holds the operands, and null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return BindParamName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one operand is allowed: a single operand n binds ParamName to n, while zero or
		/// two operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in env extended by the ParamName frame, which IsParamWithoutDefault later reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return IsOptionalParamWithoutDefault(env, globals);
		}
		
		/// <summary>
		/// Answers a yes/no question: does the current sub declaration have an argument with an
		/// Optional marker, named ParamName, with an empty default? It returns TRUE if any frame
		/// survives the nested search and FALSE if none does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsOptionalParamWithoutDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of CurrentSub is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp currentSub = env.lookupVariable(Symbols.CurrentSub).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = MatchSubDecl(currentSub, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts CurrentSub as a SubDeclSymbol form, then searches its operands for an arg-list
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SubDeclSymbol)) != null)
			{
				return MatchSubDeclBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment search starts with the segment start and the current position both at the
		/// first operand, so S1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSubDeclSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the operand list into S1, one arg-list element, and S2. At the first position
		/// where MatchArgList succeeds, the later positions are deferred to label 7. Example: for
		/// operands (a L b) with L an arg list, a fails, S1 widens to a, L matches, and S2 becomes
		/// b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// S1 is a SegmentAtom from iseg to exp. It is bound once, and setEnd below widens it
			// in place, so the frame that already holds S1 sees the new end.
			var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = MatchArgList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise keeps startFrame, not cframe, so a later split binds S1 again
					// rather than on top of this one.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, startFrame, env, globals}));
				}
				
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				// exp has already moved one step, so the segment now ends just before the next
				// candidate.
				segment.setEnd(exp);
			}
			
			// After the loop exp is nil, and MatchArgList on nil always fails, so a list with no
			// arg-list element gives the empty stream.
			return MatchArgList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one candidate position. The head must be an ArgListSymbol form, and for each match
		/// label 6 binds the rest as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchArgListSymbol(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Always succeeds and binds S2 to everything after the arg-list element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubDeclTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDeclTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts an ArgListSymbol form, then searches its operands for an argument that passes
		/// the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgListSymbol)) != null)
			{
				return MatchArgListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the argument search with an empty Args1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchArgListSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split as MatchSubDeclSegment, one level down. Args1 is the widening prefix,
		/// followed by one argument that passes MatchParamArg, followed by Args2. Each candidate is
		/// checked against the guard, so arguments with another name or a non-empty default are
		/// skipped and the search moves right. Label 5 resumes after a success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args1, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Args1 is widened in place by setEnd below, just as S1 is.
				if ((result = MatchParamArg(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, startFrame, env, globals}));
				}
				
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				segment.setEnd(exp);
			}
			
			return MatchParamArg(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Processes the head argument of the remaining list. Its shape is matched by
		/// MatchOptionalArg, only frames that pass the guard are kept (label 3), and then the
		/// remaining arguments are bound as Args2 (label 4).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard is placed before the Args2 flatmap, so Args2 is bound only on frames
				// that passed it.
				return MatchOptionalArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Always succeeds and binds Args2 to the arguments after the accepted one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgListTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Guard run in env extended by an argument frame. It is FALSE when Equal, reading only its
		/// first value, says the ArgName of Arg differs from ParamName. Otherwise it returns
		/// IsEmptySegment applied to the IsDefaultValue of Arg, as a stream that label 3 inspects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsParamWithoutDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.Arg)).crossCons(env.lookupVariable(Symbols.ParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(Symbols.IsEmptySegment).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsDefaultValue, env.lookupVariable(Symbols.Arg)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Argument shape check, passed on to MatchOptionalArgPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalArgPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the inner ArgSymbol form, then binds the whole argument as Arg through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalArgPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchArgSymbol(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Adds Arg for the whole argument. The guard in IsParamWithoutDefault reads this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Arg, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts an ArgSymbol form. Its operands must begin with an Optional form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchArgElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Operands must be non-empty: the first must be an Optional form with no operands, and
		/// label 0 binds the operands after it as Rest. An empty operand list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOptionalSymbol(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Always succeeds and binds Rest to the operands after the Optional form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts an OptionalSymbol form. MatchOptionalEnd then requires that it has no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchOptionalEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on nil, returning the frame unchanged. Any operand after the functor makes
		/// the form fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument is allowed, and it is bound to Expr with no further check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Value of the expression rule: FALSE for every matched frame. Expr is bound but not read
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Builds a new closure over env with the same closureid. closureid is the only state this
		/// class adds.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ReferenceRuleClosure(this.closureid, env, null);
		}
	}
}

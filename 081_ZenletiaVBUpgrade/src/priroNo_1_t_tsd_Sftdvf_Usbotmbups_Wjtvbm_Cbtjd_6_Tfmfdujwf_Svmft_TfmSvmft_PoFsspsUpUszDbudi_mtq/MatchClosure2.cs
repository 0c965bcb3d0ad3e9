/*
 * Rewrites Kablok s-expressions with four rules, chosen by closureid: each rule matches its
 * argument list into frames of bindings, adjoins a frame to the closure environment and builds the
 * result from the bound variables, mostly through StraightenOutCode. Rule 1 uses the nested
 * PatternMatcher to take apart a Seq body around a VbOnErrorGoto handler label, a VbGoto to a
 * second label, both LabelKeyword marks and a finalizer item. Matching is lazy: each segment grows
 * one element at a time, the first success is returned and the remaining choices wait in a
 * promise, with integer labels routing every continuation back through call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid; apply runs the matching rule, getcopy
	/// rebuilds it with the same id over another environment, and call is where the
	/// GenericInternalFunction continuations created here re-enter, each label naming one step.
	/// </summary>
	[global::System.Serializable]
	public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0 binds a type and code pair, 1 rewrites a Seq body, 2
		/// pairs a single code item with the result of Void, 3 handles a VbSubDecl form. Any other
		/// value matches no case, leaves both locals in apply null and makes apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule for closureid against args. exp selects the mode: CallXOperator asks for a
		/// stream of every result, anything else takes only the first frame of the match. If the
		/// rule's matcher yields theEmptyStream, the fallback after the switch decides the result;
		/// rules 0 and 2 use the head frame even under CallXOperator.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// flg holds the result; matchfrmlist holds the matcher's frame stream and is tested
			// against the shared theEmptyStream object to detect failure, so a matcher must return
			// that object when nothing matches.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flg = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchfrmlist = null;
			switch (closureid)
			{
				// Rule 3: args must be a one-element list holding a VbSubDecl form with at least
				// modifiers and a type; for example args ((VbSubDecl m t a b)) yields one frame
				// with Modifiers m, TypeName t, Rest (a b) and Code the whole form.
				case 3:
					matchfrmlist = EvaluateSingle(args, env, globals);
					if (matchfrmlist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallXOperator mode only the first frame is expanded; further
						// frames in the stream are not used.
						if (exp != RuleSymbols.CallXOperator)
						{
							flg = ExpandWithEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchfrmlist.getHead()), globals);
						}
						else
						{
							// Label 2 of call repeats the adjoin-and-expand step for each frame,
							// so the result collects the expansions of every match.
							flg = matchfrmlist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object [] { globals }));
						}

					}

					break;
				// Rule 2: exactly one argument, bound to Code; (x) matches, while () and (x y)
				// give theEmptyStream.
				case 2:
					matchfrmlist = BindFirstArg(args, env, globals);
					if (matchfrmlist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Even under CallXOperator this rule expands just the head frame, as its
						// matcher yields a single frame.
						flg = ApplyDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchfrmlist.getHead()), globals);
					}

					break;
				// Rule 1: a type followed by exactly one Seq body. For a body Seq(p,
				// VbOnErrorGoto(E), f, VbGoto(L), d1, LabelKeyword(E), e, FIN, d2,
				// LabelKeyword(L), s) with no gotos or labels inside p, f, d1, e, d2 or s, the
				// frame binds PreCode (p), FirstCode (f), DeadCode1 (d1), ErrorCode (e), Finalizer
				// FIN, DeadCode2 (d2), SecondCode (s), and ExpandCaseClause builds Seq(p,
				// VbOnErrorGoto(E), f, s, exit, d1, LabelKeyword(E), e, FIN, d2).
				case 1:
					matchfrmlist = MatchSchArgsRule(args, env, globals);
					if (matchfrmlist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperator)
						{
							// Only the first accepted decomposition is rewritten here.
							flg = ExpandCaseClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchfrmlist.getHead()), globals);
						}
						else
						{
							// Label 0 of call rewrites every accepted decomposition, yielding one
							// result per frame.
							flg = matchfrmlist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] { globals }));
						}
					}

					break;
				// Rule 0: exactly two arguments, bound to TypeName and Code; the result is the
				// Code value.
				case 0:
					matchfrmlist = BindPairArgs(args, env, globals);
					if (matchfrmlist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						flg = GetFirstValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchfrmlist.getHead()), globals);
					}

					break;
			}

			// Failure path: in CallXOperator mode it yields no results, a symbol is returned
			// unchanged, and any other expression raises OutOfTheLanguageException. When
			// matchfrmlist is null (an unknown closureid) this block is skipped.
			if (matchfrmlist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					flg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					flg = exp;
				}
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}

			return flg;
		}

		/// <summary>
		/// Makes a fresh closure with the same rule over env; globals is null because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure2(closureid, env, null);
		}

		/// <summary>
		/// Continuation entry for the internal functions created in apply and EvaluateAndExpand;
		/// state carries the values captured when they were created, and arg is the current stream
		/// element.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flg = null;
			switch (label)
			{
				case 2:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult and read back on the next line, so after this
					// step that static holds the environment of the latest expansion made here.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					flg = ExpandWithEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					// Captured state is {exp, env, globals} from EvaluateAndExpand; arg is a frame
					// produced by MatchFunctorArgs, to which Code is added.
					flg = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					// Same pattern as label 2 but rewrites through ExpandCaseClause; used by rule
					// 1 in CallXOperator mode.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					flg = ExpandCaseClause(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}

			return flg;
		}

		/// <summary>
		/// Accepts only a one-element list and starts matching its element with an empty PairFrame;
		/// an empty list or one with two or more elements gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateAndExpand(exp.car, cframe_0, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches exp against the VbSubDecl pattern, then for each resulting frame adds a Code
		/// binding holding exp itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist = MatchFunctorArgs(exp, cframe, env, globals);
			// Label 1 captures exp, env and globals, so BindValue binds Code to the complete
			// expression rather than to a part of it.
			return subfrmlist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] { exp, env, globals }));
		}

		/// <summary>
		/// Adds Code bound to exp to cframe and returns the extended frame as the result stream;
		/// env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, exp));
				return cframe;
				
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is accepted as a VbSubDecl form; on a
		/// match its arguments (cdr) go to BindTwoArgs, otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null)
			{
				return BindTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first argument to Modifiers and the second to TypeName, then the remainder to
		/// Rest; fewer than two arguments give theEmptyStream. Example: (m t) yields Rest as an
		/// empty segment, (m t a b) yields Rest covering (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, exp.car));
					exp = exp.cdr; 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeName, exp.car));
				exp = exp.cdr; 
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// exp now points just past the type, so the Rest segment starts there.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom from exp to the list end, so this step always succeeds,
		/// including when nothing remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
		}

		/// <summary>
		/// Rewrite for rule 3: records the matched type in OnErrorToTryCatchCurrentType, then
		/// applies StraightenOutCode to the two-element list (TypeName Code).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// forceAllSolutions is called on the assignment's result so it is evaluated here,
				// before StraightenOutCode is applied on the next line.
				env.setVariable(RuleSymbols.OnErrorToTryCatchCurrentType, env.lookupVariable(RuleSymbols.TypeName)).forceAllSolutions();
				// crossCons builds the argument list; with TypeName t and Code c the call is
				// StraightenOutCode applied to (t c).
				return env.lookupVariable(RuleSymbols.StraightenOutCode).apply(env.lookupVariable(RuleSymbols.TypeName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				
		}

		/// <summary>
		/// Rule 2 matcher: exactly one argument, bound to Code in a new frame; returns that frame
		/// or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe_1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, exp.car));
				return cframe_1;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rewrite for rule 2: like ExpandWithEnvironment, but the type is the result of applying
		/// Void to no arguments, used both for OnErrorToTryCatchCurrentType and as the first
		/// argument of StraightenOutCode.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				env.setVariable(RuleSymbols.OnErrorToTryCatchCurrentType, env.lookupVariable(RuleSymbols.Void).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
				// Void is applied again here; the value stored on the previous line is not read
				// back.
				return env.lookupVariable(RuleSymbols.StraightenOutCode).apply(env.lookupVariable(RuleSymbols.Void).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				
		}

		/// <summary>
		/// Rule 1 matcher: binds the first argument to TypeName, then requires exactly one more
		/// argument, the body. Example: (t body) proceeds; (t), (t a b) and () give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchArgsRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe_2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe_2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchSchArgs tries the body with PatternMatcher, and SchMatcherInternalFunction
				// then processes each frame with RuleSymbols.Sch and a second PatternMatcher over
				// the same env; ExpandCaseClause later reads Sch, PreCode and the other segment
				// variables from the adjoined frame.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure2.PatternMatcher(env), null), (exp.car), cframe_2, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure2.PatternMatcher(env), null), (exp.car), env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rewrite for rule 1. It rebuilds the body as Seq of PreCode,
		/// VbOnErrorGoto(ErrorLabelName), FirstCode, SecondCode, an exit item, DeadCode1,
		/// LabelKeyword(ErrorLabelName), ErrorCode, Finalizer, DeadCode2. The VbGoto and its
		/// LabelKeyword target are dropped and SecondCode moves up to follow FirstCode. The Seq is
		/// passed through Caret together with Sch, and StraightenOutCode receives (TypeName
		/// caretResult).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCaseClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The exit item: if the match captured a trailing finalizer (CodeExitPredicate not
			// FALSE) that CodeExit item is reused; otherwise a TypeName that is a bare Void form
			// gives ExitSub() and any other type gives the exit built by ExecuteDefinition.
			// Segments are joined with crossAppend and single forms with crossCons.
			return env.lookupVariable(RuleSymbols.StraightenOutCode).apply(env.lookupVariable(RuleSymbols.TypeName).crossCons(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.PreCode).crossAppend(env.lookupVariable(RuleSymbols.VbOnErrorGoto).apply(env.lookupVariable(RuleSymbols.ErrorLabelName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.FirstCode).crossAppend(env.lookupVariable(RuleSymbols.SecondCode).crossAppend((env.lookupVariable(RuleSymbols.CodeExitPredicate).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? TestPatternMatch(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ExecuteDefinition(env, globals) : env.lookupVariable(RuleSymbols.ExitSub).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(RuleSymbols.CodeExit)).crossCons(env.lookupVariable(RuleSymbols.DeadCode1).crossAppend(env.lookupVariable(RuleSymbols.LabelKeyword).apply(env.lookupVariable(RuleSymbols.ErrorLabelName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.ErrorCode).crossAppend(env.lookupVariable(RuleSymbols.Finalizer).crossCons(env.lookupVariable(RuleSymbols.DeadCode2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			
		}

		/// <summary>
		/// Returns Globals.TRUE when the head of TypeName is a Void form with no arguments, for
		/// example (Void), and Globals.FALSE otherwise, including (Void x).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_1 = env.lookupVariable(RuleSymbols.TypeName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchfrmlist_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the emptiness of the match is checked; the frame it returns is discarded.
			if ((matchfrmlist_1 = MatchPattern(exp_1, cframe_3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// wfeFunctorCheckExpression must accept exp as a Void form; its argument list then has to
		/// be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Void)) != null)
			{
				return RequireEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with cframe unchanged only for an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Defines ExitFun in env, the rule's adjoined environment, as the result of
		/// ExitFunction(), then applies SetReturnType through MUtils.the_sexecuting to ExitFun with
		/// (TypeName), forcing both steps, and returns ExitFun as looked up after both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ExitFun, env.lookupVariable(RuleSymbols.ExitFunction).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
				// Forced so SetReturnType has run before ExitFun is looked up and returned below.
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.SetReturnType, env.lookupVariable(RuleSymbols.ExitFun)).apply(env.lookupVariable(RuleSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				return env.lookupVariable(RuleSymbols.ExitFun);
				
		}

		/// <summary>
		/// Rule 0 matcher: a list of length exactly 2 binds TypeName to the first item and Code to
		/// the second; (t c) gives one frame, any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe_4 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe_4.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeName, exp.car));
				exp = exp.cdr;
				cframe_4 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe_4.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, exp.car));
				return cframe_4;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result of rule 0: the Code value from the adjoined frame, returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Code);
		}

		/// <summary>
		/// Matcher for rule 1's body. It accepts Seq(PreCode..., VbOnErrorGoto(E), FirstCode...,
		/// VbGoto(L), DeadCode1..., LabelKeyword(E), ErrorCode..., finalizer, DeadCode2...,
		/// LabelKeyword(L), SecondCode..., optional trailing finalizer), where E and L must repeat
		/// exactly and each finalizer must pass AMHelper.isType for RBlockFinalizerRecursive. Each
		/// segment is a SegmentAtom over the body list, and each structural match is then screened
		/// by IsMatchAllowed.
		/// </summary>
		[global::System.Serializable]
		public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Environment captured at construction; the matching methods receive their own env
			/// parameter, which shadows this field inside them.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			/// <summary>
			/// Post-match filter run on every candidate frame. It rejects the frame if label L is
			/// referenced anywhere in the six collected segments. It also rejects the frame if
			/// FirstCode, DeadCode1, ErrorCode or SecondCode contains a goto or a label.
			/// The checks run in that order and stop at the first failure.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMatchAllowed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Each check yields Globals.TRUE or Globals.FALSE; a FALSE result is carried down
				// the nested ifs so later checks are skipped.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flg;
				// ReferencesLabel gets (CodeLabel, Bag(...)), where the bag collects PreCode,
				// FirstCode, DeadCode1, ErrorCode, DeadCode2 and SecondCode; any answer other than
				// Globals.FALSE rejects the frame.
				if (env.lookupVariable(RuleSymbols.ReferencesLabel).apply(env.lookupVariable(RuleSymbols.CodeLabel).crossCons(env.lookupVariable(RuleSymbols.Bag).apply(env.lookupVariable(RuleSymbols.PreCode).crossCons(env.lookupVariable(RuleSymbols.FirstCode).crossCons(env.lookupVariable(RuleSymbols.DeadCode1).crossCons(env.lookupVariable(RuleSymbols.ErrorCode).crossCons(env.lookupVariable(RuleSymbols.DeadCode2).crossCons(env.lookupVariable(RuleSymbols.SecondCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					flg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else flg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;


				// Final verdict handed back to call label 11: Globals.TRUE only when all five
				// checks pass.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchfrmlist;
				if (flg.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					if (env.lookupVariable(RuleSymbols.HasGotoOrLabel).apply(env.lookupVariable(RuleSymbols.FirstCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						flg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else flg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;


					if (flg.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						if (env.lookupVariable(RuleSymbols.HasGotoOrLabel).apply(env.lookupVariable(RuleSymbols.DeadCode1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							flg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
						else flg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;


						if (flg.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							if (env.lookupVariable(RuleSymbols.HasGotoOrLabel).apply(env.lookupVariable(RuleSymbols.ErrorCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								flg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							}
							else flg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;


							if (flg.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								if (env.lookupVariable(RuleSymbols.HasGotoOrLabel).apply(env.lookupVariable(RuleSymbols.SecondCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								{
									flg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
								}
								else flg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
								matchfrmlist = flg;
							}
							else matchfrmlist = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
						else matchfrmlist = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else matchfrmlist = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else matchfrmlist = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return matchfrmlist;

			}

			/// <summary>
			/// Entry used by match: the body must be a Seq form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchFunctorExpression(exp, cframe, env, globals);
			}

			/// <summary>
			/// Seq's arguments go on to MatchFunctorTail; any other expression gives
			/// theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
				{
					return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the PreCode segment at the first body item with iseg and exp equal, so the
			/// segment is initially empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSegmentPrefix(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Search shape shared by every segment variable: bind the segment from iseg up to exp,
			/// then try the rest of the pattern at exp. At the first position that succeeds, return
			/// those frames interleaved with a promise that resumes one item later from the unbound
			/// frame; on failure extend the segment by one item and retry. Example: over (a,
			/// VbOnErrorGoto(E), b), PreCode is tried as (), then (a), where the tail can match
			/// VbOnErrorGoto(E).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Frame before PreCode is bound; the resumed search starts from it so the next
				// attempt binds a fresh segment instead of adding a second PreCode binding.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_5 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_3 = null;
				// segment_0 is moved by setEnd while the loop runs; since the loop returns as soon
				// as a position succeeds and the resumed search makes a new SegmentAtom, frames
				// already returned keep their segment end.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PreCode, segment_0));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_3 = MatchSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Label 9 in call restarts MatchSegmentPrefix at exp.cdr with the same
						// iseg and org_5; interleave merges those later solutions with the current
						// ones.
						return subfrmlist_3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object [] { exp, iseg, org_5, env, globals }));
					}

					exp = exp.cdr;
					segment_0.setEnd(exp);
				}

				// With exp at the list end MatchSegmentTail returns theEmptyStream, so running off
				// the end means no VbOnErrorGoto position led to a full match.
				return MatchSegmentTail(exp, cframe, env, globals);
				
			}

			/// <summary>
			/// Matches the VbOnErrorGoto(E) item at exp, then through label 8 continues, for each
			/// frame, with FirstCode over the items after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchPrefixedGroup(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object [] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Starts the FirstCode segment empty at the item after VbOnErrorGoto.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchRightSegmentPrefix(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Same segment search as MatchSegmentPrefix, binding FirstCode; label 7 resumes one
			/// item further.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_6 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_4 = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FirstCode, segment_1));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_4 = MatchRightSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return subfrmlist_4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object [] { exp, iseg, org_6, env, globals }));
					}

					exp = exp.cdr;
					segment_1.setEnd(exp);
				}

				// Reached only at the list end, where MatchRightSegmentTail gives theEmptyStream.
				return MatchRightSegmentTail(exp, cframe, env, globals);
				
			}

			/// <summary>
			/// Expects VbGoto(L) at exp, binding CodeLabel, then continues through label 6 into
			/// DeadCode1 after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchKeywordHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object [] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// DeadCode1 starts empty right after the VbGoto item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchMiddleSegmentPrefix(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Segment search binding DeadCode1; label 5 resumes one item further.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_7 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_5 = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DeadCode1, segment_2));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_5 = MatchMiddleSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return subfrmlist_5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object [] { exp, iseg, org_7, env, globals }));
					}

					exp = exp.cdr;
					segment_2.setEnd(exp);
				}

				return MatchMiddleSegmentTail(exp, cframe, env, globals);
				
			}

			/// <summary>
			/// Expects a LabelKeyword whose one argument equals the ErrorLabelName already bound by
			/// MatchPrefixedItem, then continues through label 4 into ErrorCode.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchQuotedHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object [] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// ErrorCode starts empty right after LabelKeyword(E).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchOuterSegmentPrefix(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Segment search binding ErrorCode; the tail tried at each position is
			/// MatchTypedPrefix, and label 3 resumes one item further.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_8 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_6 = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ErrorCode, segment_3));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_6 = MatchTypedPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return subfrmlist_6.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object [] { exp, iseg, org_8, env, globals }));
					}

					exp = exp.cdr;
					segment_3.setEnd(exp);
				}

				// At the list end MatchTypedPrefix gives theEmptyStream.
				return MatchTypedPrefix(exp, cframe, env, globals);
				
			}

			/// <summary>
			/// The item at exp must pass AMHelper.isType for RBlockFinalizerRecursive; it is bound
			/// to Finalizer and DeadCode2 starts empty right after it. A non-finalizer item fails
			/// at once, so the ErrorCode loop moves on to the next position.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals))
					{
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Finalizer, exp.car));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				return MatchTypedSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Segment search binding DeadCode2; label 2 resumes one item further.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_9 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_7 = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DeadCode2, segment_4));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_7 = MatchTypedSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return subfrmlist_7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object [] { exp, iseg, org_9, env, globals }));
					}

					exp = exp.cdr;
					segment_4.setEnd(exp);
				}

				return MatchTypedSegmentTail(exp, cframe, env, globals);
				
			}

			/// <summary>
			/// Expects a LabelKeyword whose argument equals CodeLabel from the VbGoto, then
			/// continues through label 1 into SecondCode after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchWrapped(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// SecondCode starts empty right after LabelKeyword(L).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchLeadingSegmentPrefix(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Segment search binding SecondCode; label 0 resumes one item further. Unlike the
			/// other segments, the final call at the list end can succeed, because
			/// MatchAlternatives accepts an empty rest.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame org_10 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subfrmlist_8 = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment_5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SecondCode, segment_5));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((subfrmlist_8 = MatchLeadingSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return subfrmlist_8.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object [] { exp, iseg, org_10, env, globals }));
					}

					exp = exp.cdr;
					segment_5.setEnd(exp);
				}

				return MatchLeadingSegmentTail(exp, cframe, env, globals);
				
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchAlternatives(exp, cframe, env, globals);
			}

			/// <summary>
			/// Handles the optional trailing finalizer after SecondCode. Empty rest: one frame with
			/// CodeExitPredicate FALSE. Non-empty rest: succeeds only if its first item passes the
			/// finalizer type test and is the last item, binding CodeExit and CodeExitPredicate
			/// TRUE. Example: SecondCode (s) with rest (FIN) gives CodeExit FIN and TRUE; the
			/// resumed SecondCode search then reaches the end and adds a frame with SecondCode (s,
			/// FIN) and FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rf;
				if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
				{
					// A (FALSE) pair whose cdr is empty, so MatchAlternativeTail accepts it.
					return MatchAlternativeTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
				else
				{
					rf = MatchAlternativeHead(exp.car, cframe, env, globals);
					if (rf != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The TRUE pair carries the items after the finalizer, so it holds only
						// when the finalizer is last. The FALSE pair wraps the non-empty exp and
						// fails MatchAlternativeTail's length check, so the second interleave
						// operand is theEmptyStream.
						return MatchAlternativeTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)rf, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)MatchAlternativeTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
					}
					else
					{
						// Head is not a finalizer; the FALSE pair again wraps a non-empty exp, so
						// this yields theEmptyStream and the segment search moves on.
						return MatchAlternativeTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
					}
				}
			}

			/// <summary>
			/// Binds CodeExit to exp when it passes the RBlockFinalizerRecursive type test; returns
			/// the extended frame, or theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp, env, globals))
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeExit, exp));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Takes a two-cell list (flag . rest) and succeeds only when rest is empty, binding
			/// CodeExitPredicate to the flag.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeExitPredicate, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Expects a LabelKeyword form; its arguments go to MatchWrappedTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null)
				{
					return MatchWrappedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one argument, equal by equalp to the first value of the CodeLabel
				// binding made earlier in this frame by MatchKeywordTail; the frame is returned
				// unchanged.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.CodeLabel).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same shape as MatchWrapped, for the handler label.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null)
				{
					return MatchQuotedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one argument, equal by equalp to ErrorLabelName, which MatchPrefixedItem
				// bound earlier; the frame is returned unchanged.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.ErrorLabelName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Expects a VbGoto form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbGoto)) != null)
				{
					return MatchKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A single argument becomes CodeLabel, later required at the LabelKeyword after
				// DeadCode2 and passed to ReferencesLabel.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeLabel, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Expects a VbOnErrorGoto form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGoto)) != null)
				{
					return MatchPrefixedItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A single argument becomes ErrorLabelName, later required at the LabelKeyword
				// after DeadCode1.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ErrorLabelName, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Continuation dispatch. Labels 8, 6, 4 and 1 receive a frame in arg and start the
			/// next segment on the list saved in state[0]; labels 9, 7, 5, 3, 2 and 0 resume a
			/// segment search one item past the saved position from the saved original frame; 11
			/// applies IsMatchAllowed; 10 maps each non-FALSE verdict back to the frame.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flg = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchfrmlist = null;
				switch (label)
				{
					case 11:
						// The candidate frame is adjoined to the saved environment so
						// IsMatchAllowed can look up the segment bindings by name.
						matchfrmlist = IsMatchAllowed(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						if (matchfrmlist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							flg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// A one-item verdict is decided directly: any value other than
							// Globals.FALSE keeps the frame.
							if (matchfrmlist.isSingletonStream())
							{
								if (matchfrmlist != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								{
									return arg;
								}
								else
								{
									flg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
							}
							else
							{
								// A verdict stream with several values is flat-mapped with label
								// 10, which yields the frame once for each non-FALSE value.
								return matchfrmlist.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object [] { arg }));
							}
						}

						break;
					case 10:
						// state[0] is the frame saved by label 11.
						if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							flg = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}

						break;
					case 9:
						// Resume PreCode one item past the last success, from the frame saved
						// before PreCode was bound.
						flg = MatchSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 8:
						flg = MatchRightSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 7:
						flg = MatchRightSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 6:
						flg = MatchMiddleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 5:
						flg = MatchMiddleSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 4:
						flg = MatchOuterSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 3:
						flg = MatchOuterSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 2:
						flg = MatchTypedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 1:
						flg = MatchLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 0:
						flg = MatchLeadingSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
				}

				return flg;
			}

			/// <summary>
			/// Entry called by the MatchSchArgs machinery: every frame from the structural match
			/// goes through label 11, so only frames passing IsMatchAllowed are kept.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchExpressionFrame(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object [] { env, globals }));
			}
		}
	}
}

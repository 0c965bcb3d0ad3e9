/*
 * Implements closures whose behaviour is chosen by an integer id, for an evaluator that passes
 * results around as streams and frames. Every id first checks that the argument list holds exactly
 * one element and binds it into a fresh frame. That frame is layered over the captured
 * environment, and the body for that id runs against the result. Ids 0 and 4 look up a value for
 * the bound name and test its shape against a fixed sequence of patterns. On a match they return
 * nil, return a new closure with id 1–3 or 5–7 holding the extended environment, call an
 * environment procedure, or report or return an unmatched value. The new closures later call
 * environment procedures with their own argument plus the bindings captured at creation.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[Serializable()]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch that apply takes, and getcopy carries it over. DispatchDefinition
		/// creates ids 1 to 3 and ExpandClausesCore creates ids 5 to 7, while ids 0 and 4 are the
		/// bodies that produce them.
		/// </summary>
		public int closureid = (int) 0;
	
		/// <summary>
		/// The globals argument is not stored; the object keeps only cid and the environment handed
		/// to the base class.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
	
		/// <summary>
		/// Each case pairs a binder with a body. The binder returns either a frame or the empty
		/// stream, and only a frame lets the body run. When the binder rejects the arguments, the
		/// result depends on exp: CallXOperator yields the empty stream, any other SymbolAtom is
		/// returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			// With an id outside 0 to 7, no case runs and this stays null rather than the empty
			// stream. The fallback below is then skipped and null is returned.
			Flowable smgl_fc_expr_result = null;
			switch (closureid)
			{
				case 7: 
					smgl_fc_expr_result = BindHeadSymbol(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						// The binder's frame is cast back from the stream head and adjoined to the
						// captured environment. The body can then read X next to bindings saved at
						// creation, such as CompleteName.
						retval = ApplyPairProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 6: 
					smgl_fc_expr_result = BindHeadVariable(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						retval = ApplyUnaryProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 5: 
					smgl_fc_expr_result = BindPrimarySymbol(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						retval = ApplyBinaryProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 3: 
					smgl_fc_expr_result = BindPrimaryOperand(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						retval = ApplyPrimaryProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 2: 
					smgl_fc_expr_result = BindPrimaryArgument(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						retval = ApplyOperandProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 1: 
					smgl_fc_expr_result = BindLeadSymbol(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						retval = ApplyLeadProcedure(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 4: 
					smgl_fc_expr_result = BindSingleArgument(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						// Id 4 entry point: CompleteName is bound to the single argument, and
						// ExpandClauses classifies the value found for it.
						retval = ExpandClauses(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
				case 0: 
					smgl_fc_expr_result = BindFirstOperand(args, env, globals);
					if (!(smgl_fc_expr_result == KStream.theEmptyStream))
					{
						// Id 0 entry point: CompleteName is bound to the single argument, and
						// ExpandDefinition classifies the value found for it.
						retval = ExpandDefinition(env.adjoin((Frame) smgl_fc_expr_result.getHead()), globals);
					}
					break;
			}
			// Reached when the binder saw zero arguments or more than one, for example () or (a
			// b).
			if (smgl_fc_expr_result == KStream.theEmptyStream)
			{
				// Compared by reference, so only that exact symbol object yields the empty stream.
				if (exp == CustomMappingSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
	
		/// <summary>
		/// The copy keeps the id but is bound to the supplied environment. Passing null globals is
		/// harmless because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom ca = new SpecialFormClosure(closureid, env, null);
			return ca;
		}

		/// <summary>
		/// Accepts exactly one argument. For args (a) it returns a frame binding CompleteName to a,
		/// while () or (a b) give the empty stream so that apply falls back.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.CompleteName, exp.car));
			return frame;
		}
	
		public Flowable ExpandClauses(Environment env, Globals globals)
		{
			return ExpandClausesCore(env, globals);
		}
	
		public Flowable ExpandClausesCore(Environment env, Globals globals)
		{
			// Calls the GetHash procedure found in the environment with two arguments: the bound
			// CompleteName and the SpecificMapsVar value. No binder here sets SpecificMapsVar, so
			// it must already be bound in the captured environment. The head of the returned
			// stream is the value classified below.
			Sexp pattern = env.lookupVariable(CustomMappingSymbols.GetHash).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.SpecificMapsVar).crossCons((Flowable) Compound.nil)), null, globals).getHead();
			Flowable solutionstream;
			Frame frame = PairFrame.nil;
			// Tests run in a fixed order and the first match wins. Each form with a nil second
			// element is tried before the form that binds TargetName, because that form would also
			// accept nil and bind it.
			if ((solutionstream = RequireEmptyList(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// An empty value short-circuits to nil before any shape test.
				return Compound.nil;
			}
			if ((solutionstream = MatchKeywordFormFour(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// (TypeAtom nil) gives a closure with id 5, whose environment still holds
				// CompleteName for its later call.
				return new SpecialFormClosure(5, env, globals);
			}
			if ((solutionstream = MatchKeywordFormThree(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// (TypeAtom target) gives a closure with id 6, whose environment now also holds
				// TargetName.
				return new SpecialFormClosure(6, env, globals);
			}
			if ((solutionstream = MatchSecondaryKeyword(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// (MemberAtom nil) gives a closure with id 7.
				return new SpecialFormClosure(7, env, globals);
			}
			if ((solutionstream = MatchKeywordForm(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// (MemberAtom target) does not create a closure. ChangeModuleCallOptions is called
				// with TargetName as its only argument, and that call's result is returned
				// directly.
				return env.lookupVariable(CustomMappingSymbols.ChangeModuleCallOptions).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons((Flowable) Compound.nil), null, globals);
			}
			if ((solutionstream = BindExpressionFrame(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// Catch-all: OtherSymbol is bound to the whole unmatched value, and that same
				// value is returned.
				return env.lookupVariable(CustomMappingSymbols.OtherSymbol);
			}
			throw new OutOfTheLanguageException((Flowable) SyntaxAtoms.MatchCaseAtom);
		}
	
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, expr));
			return cframe;
		}

		public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null helper result means the value is a Bag form, and its cdr is taken as that
			// form's argument list. A null result fails the match with the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return BindKeywordArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Requires exactly two elements with MemberAtom first, compared with equalp, and binds
		/// TargetName to the second. For (MemberAtom foo) it returns the incoming frame plus
		/// TargetName = foo.
		/// </summary>
		public Flowable BindKeywordArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.MemberAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument rule as the other binders, but it binds X, the name the id 1, 3, 5 and
		/// 7 bodies read.
		/// </summary>
		public Flowable BindHeadSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		/// <summary>
		/// Body for id 7: calls RemoveCurrentStatement with X from this call and the CompleteName
		/// captured when ExpandClausesCore created the closure.
		/// </summary>
		public Flowable ApplyPairProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.RemoveCurrentStatement).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)), null, globals);
		}
	
		public Flowable MatchSecondaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return ValidateEmptyArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (MemberAtom nil). The second element is compared by reference to Compound.nil,
		/// and on success the incoming frame comes back with no new bindings.
		/// </summary>
		public Flowable ValidateEmptyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.MemberAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (! (exp.car == Compound.nil) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable BindHeadVariable(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		/// <summary>
		/// Body for id 6: calls IdKeyword with the TargetName bound when ExpandClausesCore matched
		/// a (TypeAtom target) value.
		/// </summary>
		public Flowable ApplyUnaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons((Flowable) Compound.nil), null, globals);
		}
	
		public Flowable MatchKeywordFormThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return BindKeywordOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (TypeAtom target) and binds TargetName to target; any other length or first
		/// element gives the empty stream.
		/// </summary>
		public Flowable BindKeywordOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.TypeAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindPrimarySymbol(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		/// <summary>
		/// Body for id 5: the same RemoveCurrentStatement call as id 7, with X and the captured
		/// CompleteName.
		/// </summary>
		public Flowable ApplyBinaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.RemoveCurrentStatement).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)), null, globals);
		}
	
		public Flowable MatchKeywordFormFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return ValidateNilKeyword(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (TypeAtom nil), checking nil by reference, and adds no bindings.
		/// </summary>
		public Flowable ValidateNilKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.TypeAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (! (exp.car == Compound.nil) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Succeeds only when the value is the empty list itself, returning the given frame
		/// unchanged.
		/// </summary>
		public Flowable RequireEmptyList(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (((expr == Compound.nil)))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.CompleteName, exp.car));
			return frame;
		}
	
		public Flowable ExpandDefinition(Environment env, Globals globals)
		{
			return DispatchDefinition(env, globals);
		}
	
		public Flowable DispatchDefinition(Environment env, Globals globals)
		{
			// Calls InvokeGetMapForReference with the bound CompleteName and classifies the head
			// of its result much as ExpandClausesCore does. Here a match creates ids 1 to 3, and
			// unmatched values are reported instead of returned.
			Sexp pattern = env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil), null, globals).getHead();
			Flowable solutionstream;
			Frame frame = PairFrame.nil;
			// The same ordering rule applies: the nil-valued Type and Member forms are tried
			// before the forms that bind TargetName.
			if ((solutionstream = RequireEmptyExpression(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			if ((solutionstream = MatchKeywordFormEight(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				return new SpecialFormClosure(1, env, globals);
			}
			if ((solutionstream = MatchKeywordFormSeven(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				return new SpecialFormClosure(2, env, globals);
			}
			if ((solutionstream = MatchKeywordFormSix(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				return new SpecialFormClosure(3, env, globals);
			}
			if ((solutionstream = MatchKeywordFormFive(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// (MemberAtom target) calls ChangeModuleCallOptions with TargetName and returns
				// that call's result directly.
				return env.lookupVariable(CustomMappingSymbols.ChangeModuleCallOptions).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons((Flowable) Compound.nil), null, globals);
			}
			if ((solutionstream = BindTailExpression(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutionstream.getHead());
				// An unmatched value goes to RunAllSolutions, which reports it and returns nil.
				return RunAllSolutions(env, globals);
			}
			throw new OutOfTheLanguageException((Flowable) SyntaxAtoms.MatchCaseAtom);
		}
	
		public Flowable RunAllSolutions(Environment env, Globals globals)
		{
			// Builds the argument list (WrongMapResultAtom, CompleteName, OtherSymbol) for
			// ReportErrorToConsole. It then forces all solutions of the returned stream before
			// returning nil; the stream's values are not used.
			env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(((Sexp) SyntaxAtoms.WrongMapResultAtom).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.OtherSymbol).crossCons((Flowable) Compound.nil))), null, globals).forceAllSolutions();
			return Compound.nil;
		}
	
		public Flowable BindTailExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Always binds OtherSymbol to the whole value, so it serves as the last-resort match.
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, expr));
			return cframe;
		}

		public Flowable MatchKeywordFormFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				// On a Bag form, the argument list is handed to BindKeywordSubject; otherwise the
				// match fails.
				return BindKeywordSubject(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (MemberAtom target) and binds TargetName. For (MemberAtom foo), the environment
		/// passed to ChangeModuleCallOptions sees TargetName = foo.
		/// </summary>
		public Flowable BindKeywordSubject(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.MemberAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds X for a closure with id 3, accepting exactly one argument.
		/// </summary>
		public Flowable BindPrimaryOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		/// <summary>
		/// Body for id 3: calls RemoveCurrentStatement with X and the CompleteName captured by
		/// DispatchDefinition.
		/// </summary>
		public Flowable ApplyPrimaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.RemoveCurrentStatement).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)), null, globals);
		}
	
		public Flowable MatchKeywordFormSix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return ValidateNilOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (MemberAtom nil); the nil check is by reference.
		/// </summary>
		public Flowable ValidateNilOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.MemberAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (! (exp.car == Compound.nil) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Binds X for a closure with id 2, accepting exactly one argument.
		/// </summary>
		public Flowable BindPrimaryArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		/// <summary>
		/// Body for id 2: calls IdKeyword with the TargetName captured when DispatchDefinition
		/// matched (TypeAtom target).
		/// </summary>
		public Flowable ApplyOperandProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons((Flowable) Compound.nil), null, globals);
		}
	
		public Flowable MatchKeywordFormSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return BindOperandSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (TypeAtom target) and binds TargetName to target.
		/// </summary>
		public Flowable BindOperandSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.TypeAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds X for a closure with id 1, accepting exactly one argument.
		/// </summary>
		public Flowable BindLeadSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
			return frame;
		}
	
		public Flowable ApplyLeadProcedure(Environment env, Globals globals)
		{
			// Body for id 1: calls RemoveCurrentStatement with X and the captured CompleteName.
			return env.lookupVariable(CustomMappingSymbols.RemoveCurrentStatement).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable) Compound.nil)), null, globals);
		}
	
		public Flowable MatchKeywordFormEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CustomMappingSymbols.Bag)) != null)
			{
				return ValidateLeadNil(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches (TypeAtom nil), which DispatchDefinition tests first among the Bag forms.
		/// </summary>
		public Flowable ValidateLeadNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! (exp.car.equalp((Sexp) SyntaxAtoms.TypeAtom)) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (! (exp.car == Compound.nil) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Succeeds only for the empty list, which DispatchDefinition maps straight to nil.
		/// </summary>
		public Flowable RequireEmptyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (((expr == Compound.nil)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	}
}

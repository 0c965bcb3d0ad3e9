/*
 * Runs four argument-matching query bodies for a Kablok closure, with closureid choosing the body
 * inside apply. Each body first builds a one-binding frame from the call's arguments, which works
 * only for exactly one argument. It then evaluates in the closure's environment extended by that
 * frame. Case 3 tests a type with VbUserTypeSymbol and then with symbol-table lookups; cases 2 and
 * 1 resolve a component's type and check its control-array element type; case 0 defines Result
 * through a TypeExtends query. When no frame can be built, apply falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.Closures26
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using DirectoryInfo = System.IO.DirectoryInfo;
	using Directory = System.IO.Directory;
	using MException = System.Exception;
	using RuntimeException = System.Exception;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	
	[Serializable]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Binds TypeSymbol to the single argument for case 3; for args (x) the frame is
		/// {TypeSymbol: x}, while () or (x y) yields KStream.theEmptyStream so apply takes its
		/// fallback path.
		/// </summary>
		public Flowable MakeSingleArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, i.e. the argument list holds
			// exactly one element.
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				newframe = newframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable) exp.car));
				return newframe; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Acts as a guard and not as a negation: FALSE when EvaluateTruth reports FALSE, otherwise
		/// the result of EvaluateBranches.
		/// </summary>
		public Flowable EvaluateNot(Environment env, Globals globals)
		{
			return ((object) EvaluateTruth(env, globals).getHead() == (object) Globals.FALSE)?Globals.FALSE:EvaluateBranches(env, globals); 
		}
		/// <summary>
		/// Yields TRUE when the bound type passes the VbUserTypeSymbol check, FALSE when only the
		/// catch-all BindExpression matches, and throws if neither produces a frame.
		/// </summary>
		public Flowable EvaluateTruth(Environment env, Globals globals)
		{
			Sexp tag498505 = env.lookupVariable(WellKnownSymbols.TypeSymbol).getHead();Flowable tst512 = null;Frame newframe = PairFrame.nil;
			// Both tests start from an empty frame, so the frames they return are used only to
			// tell a match from KStream.theEmptyStream.
			if (!((object) (tst512 = CheckType(tag498505, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else if (!((object) (tst512 = BindExpression(tag498505, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream))
			{
				return Globals.FALSE;
			}
			else
			{
				// Reached only if BindExpression returns KStream.theEmptyStream.
				throw new OutOfTheLanguageException(VbUpgradeNameAtoms.MatchCaseMarker);
			}; 
		}
		/// <summary>
		/// Catch-all pattern: binds ElseWordSymbol to the expression and returns the extended frame
		/// without testing anything.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ElseWordSymbol, (Flowable) expr));
			return cframe; 
		}
		/// <summary>
		/// Returns the frame unchanged on success, so a match adds no bindings.
		/// </summary>
		public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Order matters: TypeSymbol is replaced by its ReduceTypeDots result first, so
		/// CompNameSymbol and every later lookup use the reduced type.
		/// </summary>
		public Flowable EvaluateBranches(Environment env, Globals globals)
		{
			// forceAllSolutions is called on each assignment so the lazy results are fully
			// evaluated before the conditions read them. TRUE needs IsActiveX FALSE, a non-FALSE
			// Null result for the name's hash in UserTypes, and IsIntrinsic FALSE. Because of &&,
			// later calls are skipped after the first failing test.
			env.setVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();((Sexp) env.defineVariable(WellKnownSymbols.CompNameSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();return ((object) env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) && ((object) env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.NameSymbol, env.lookupVariable(WellKnownSymbols.TypeSymbol)).crossCons(env.lookupVariable(WellKnownSymbols.UserTypesSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE) && ((object) env.lookupVariable(WellKnownSymbols.IsIntrinsicSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) ? Globals.TRUE : Globals.FALSE; 
		}
		/// <summary>
		/// Same single-argument rule as MakeSingleArgFrame, but binds ComponentNameSymbol for case
		/// 2.
		/// </summary>
		public Flowable MakeOperandFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				newframe = newframe.addBinding(new Binding(WellKnownSymbols.ComponentNameSymbol, (Flowable) exp.car));
				return newframe; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Forwards unchanged to RunClause.
		/// </summary>
		public Flowable RunFirstClause(Environment env, Globals globals)
		{
			return this.RunClause(env, globals); 
		}
		public Flowable RunClause(Environment env, Globals globals)
		{
			// Asks the symbol table's GetDotType2 for the head result of the list
			// (TypeAmp(CurrentModuleName) IdAmp(ComponentName) FALSE).
			Sexp tag380497 = MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals).getHead();Flowable tst514 = null;Frame newframe = PairFrame.nil;
			// On a match, the returned frame's head supplies TypeSymbol for the IsUserControl
			// call; a non-matching resolved type makes the query FALSE instead of failing.
			if (!((object) (tst514 = MatchFunctorTail(tag380497, newframe, env, globals)) == (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) tst514.getHead());
				return env.lookupVariable(WellKnownSymbols.IsUserControlSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
			}
			else
			{
				tst514 = PairFrame.nil;
				return Globals.FALSE;
			}; 
		}
		/// <summary>
		/// A null result from WfeHelper.wfeFunctorCheckExpression for the TypeAmpSymbol functor
		/// means no match; otherwise the expression's arguments after the functor are passed on.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) == null))
			{
				return BindCheckedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Accepts exactly two arguments whose first equals ControlArrayName, binding TypeSymbol to
		/// the second. For example (ControlArrayName T) binds T, while (Other T) or a three-element
		/// list gives KStream.theEmptyStream.
		/// </summary>
		public Flowable BindCheckedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(VbUpgradeNameAtoms.ControlArrayName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable) exp.car));exp = exp.cdr;return cframe;
				}; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Single-argument frame binding ComponentNameSymbol for case 1.
		/// </summary>
		public Flowable MakeNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				newframe = newframe.addBinding(new Binding(WellKnownSymbols.ComponentNameSymbol, (Flowable) exp.car));
				return newframe; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		public Flowable RunSecondClause(Environment env, Globals globals)
		{
			return this.RunSecondBody(env, globals); 
		}
		/// <summary>
		/// Same symbol-table resolution as RunClause, but a match ends with IsFromActiveX applied
		/// to the element type.
		/// </summary>
		public Flowable RunSecondBody(Environment env, Globals globals)
		{
			Sexp tag380497 = MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals).getHead();Flowable tst514 = null;Frame newframe = PairFrame.nil;
			if (!((object) (tst514 = MatchFunctorHead(tag380497, newframe, env, globals)) == (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) tst514.getHead());
				return env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
			}
			else
			{
				tst514 = PairFrame.nil;
				return Globals.FALSE;
			}; 
		}
		/// <summary>
		/// Same functor test as MatchFunctorTail, continuing to BindSecondPair.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) == null))
			{
				return BindSecondPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Same shape rule as BindCheckedPair: two arguments, the first equal to ControlArrayName,
		/// binding TypeSymbol to the second.
		/// </summary>
		public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(VbUpgradeNameAtoms.ControlArrayName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable) exp.car));exp = exp.cdr;return cframe;
				}; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Single-argument frame binding TypeNameSymbol for case 0.
		/// </summary>
		public Flowable MakeValueFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				newframe = newframe.addBinding(new Binding(WellKnownSymbols.TypeNameSymbol, (Flowable) exp.car));
				return newframe; 
			}
			else
			{
				return KStream.theEmptyStream;
			}; 
		}
		/// <summary>
		/// Defines ResultSymbol as the symbol table's TypeExtends of TypeName against
		/// VbVbControlExtenderTypeName, forces every solution, then returns the newly defined
		/// variable.
		/// </summary>
		public Flowable DefineResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(WellKnownSymbols.ResultSymbol, MUtils.the_sexecuting(WellKnownSymbols.TypeExtendsSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeNameSymbol).crossCons(VbUpgradeNameAtoms.VbVbControlExtenderTypeName.crossCons(Compound.nil)), null, globals))).forceAllSolutions();return env.lookupVariable(WellKnownSymbols.ResultSymbol);
		}
		/// <summary>
		/// Chooses the body that apply runs: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base class.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case extends the closure's env with the head of the frame it built and evaluates
		/// there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable evaled = null;Flowable tst536 = null;switch (closureid)
			{
				case 3: tst536 = MakeSingleArgFrame(args, env, globals);if (!((object) tst536 == (object) KStream.theEmptyStream))
					{
						evaled = EvaluateNot(env.adjoin((Frame) (object) tst536.getHead()), globals);
					} break;
				case 2: tst536 = MakeOperandFrame(args, env, globals);if (!((object) tst536 == (object) KStream.theEmptyStream))
					{
						evaled = RunFirstClause(env.adjoin((Frame) (object) tst536.getHead()), globals);
					} break;
				case 1: tst536 = MakeNameFrame(args, env, globals);if (!((object) tst536 == (object) KStream.theEmptyStream))
					{
						evaled = RunSecondClause(env.adjoin((Frame) (object) tst536.getHead()), globals);
					} break;
				case 0: tst536 = MakeValueFrame(args, env, globals);if (!((object) tst536 == (object) KStream.theEmptyStream))
					{
						evaled = DefineResult(env.adjoin((Frame) (object) tst536.getHead()), globals);
					} break;
			};
			// Fallback when the chosen frame builder rejected the arguments.
			if (((object) tst536 == (object) KStream.theEmptyStream))
			{
				// Reference comparison: only the CallXOperatorSymbol atom itself makes the result
				// the empty stream.
				if (((object) exp == (object) WellKnownSymbols.CallXOperatorSymbol))
				{
					evaled = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol is returned as the result unchanged.
					evaled = exp;
				}
				else
				{
					// Non-symbol values cannot be returned this way and raise
					// OutOfTheLanguageException carrying exp.
					throw new OutOfTheLanguageException(exp);
				}; 
			}; 
			return evaled;
		}
		/// <summary>
		/// Makes a copy with the same closureid bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
	}
}

/*
 * Implements a Kablok closure whose behaviour is picked by an integer id. apply matches the
 * argument list against the pattern for that id, binds the matched parts in a new frame, adjoins
 * that frame to the closure's env and runs the matching body. Each pattern helper signals success
 * by returning the extended Frame as a Flowable, and failure by returning KStream.theEmptyStream;
 * callers compare against that sentinel by reference. Lazy steps continue through
 * GenericInternalFunction objects, whose label and state array come back into call. Bodies reach
 * runtime functions and bound values only by environment lookups on SymbolCatalog symbols, so a
 * name must be bound or defined before a later step looks it up.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Serializable; getcopy rebuilds an instance from closureid and a new environment.
	/// </summary>
	[Serializable()]
	public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the pattern and body used by apply, one of 0 to 3. Any other value matches no
		/// case: exprResult stays null, the failure block after the switch is skipped, and apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept. Only env goes to the base constructor, and the bodies
		/// later read it as env.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Pattern for id 3: succeeds only for a one-element list. (X) gives a frame binding
		/// OtherExpression to X, while nil or (X Y) gives the empty stream. The nil test runs
		/// before cdr is read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame k = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				k = k.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				return k;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3: reports the unexpected expression, then yields the unresolved-type value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndFinish(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The stream returned by the report call is discarded, so forceAllSolutions is what
			// makes the report run before the return.
			env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WellKnownAtoms.GetTypeUnexpectedExpressionAtom).crossCons(env.lookupVariable(SymbolCatalog.OtherExpression).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// AmpUnresolvedType is called with an empty argument list.
			return env.lookupVariable(SymbolCatalog.AmpUnresolvedType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// First half of the id-2 pattern. The list must be non-empty; its car goes through
		/// MatchFunctor, and the rest is matched lazily by label 2 (BindPairArguments) on each
		/// frame MatchFunctor yields. For ((AmpFunType-form T X) F P), the result binds
		/// TypeSymbol=T, Field=F and IsTypeP=P.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// k starts as the empty frame, and MatchFunctor adds TypeSymbol to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame k = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = MatchFunctor(exp.car, k, env, globals);
				
				// The state order {rest, env, globals} must match the casts in call case 2.
				return g.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two elements, binding Field to the first and IsTypeP to the second on
		/// top of the frame from MatchFunctor. Three elements, such as (F P Q), fail with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Field, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsTypeP, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression with AmpFunType returns non-null. That
		/// returned value, not the original exp, is cast to Compound, and its cdr (the operands) is
		/// passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
			{
				
				return BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two operands. It binds TypeSymbol to the first and skips the second, so (T
		/// X) binds only T.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 2: calls GetDotType with the bound values in the order TypeSymbol, Field,
		/// IsTypeP. Reordering the crossCons chain changes the argument order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.GetDotType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(env.lookupVariable(SymbolCatalog.IsTypeP).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Pattern for id 1: exactly two elements, where the first passes isType for
		/// Vb6RefToCurrentProject. Only the second is bound, as Id, so (R N) binds Id=N. A failed
		/// type test or any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty, so a match carries only Id.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6RefToCurrentProject, exp.car, env, globals))
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					return cframe;
				}
				else
				{
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 1: GetType applied to the single value bound to Id.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for id 0: exactly three elements whose first passes isType for VbUserType. It
		/// binds TypeSymbol, Field and IsTypeP in that order, so (T F P) binds T, F and P.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 3))
			{
				// A failed type test returns before any binding is added.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Field, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsTypeP, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0. It first defines TypeReduced as ReduceTypeDots(TypeSymbol), then DotType
		/// from EvaluateConsequent, forcing each at once; TypeReduced must come first because
		/// EvaluateConsequent and ApplyAlternative look it up. It then decides whether DotType
		/// passes through ForceIntToShort.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TypeReduced, env.lookupVariable(SymbolCatalog.ReduceTypeDots).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.DotType, EvaluateConsequent(env, globals))).forceAllSolutions();
			// condition follows an or-chain: IncVarSize and CheckHasSolution must both be
			// non-FALSE, then IsAStructP or, failing that, the ActiveX name test decides.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// && keeps CheckHasSolution from running when IncVarSize is FALSE. Both tests compare
			// the stream head by reference with Globals.FALSE, so any other head counts as true.
			if (((object)env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && ((object)CheckHasSolution(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Label 1 receives IsAStructP's result. When that result is FALSE, label 1 moves
				// on to the ActiveX test through label 0.
				condition = env.lookupVariable(SymbolCatalog.IsAStructP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				// When either gate fails, IsAStructP is never called.
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
			// A FALSE condition returns DotType as defined; any other value wraps DotType with
			// ForceIntToShort.
			return ((object)condition.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.DotType) : env.lookupVariable(SymbolCatalog.ForceIntToShort).apply(env.lookupVariable(SymbolCatalog.DotType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns Globals.TRUE when RequireNotTypeMatch accepts TypeSymbol's head, and
		/// Globals.FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of TypeSymbol's stream is tested.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame foundFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)(result = RequireNotTypeMatch(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Succeeds, returning cframe unchanged, when expr is a VbUserType by isType. When it is
		/// not, it fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNotTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Continuation label 1 on IsAStructP's result. A symbolic value cannot be decided and
		/// throws. FALSE leads to IsTypeCompleteNameToActiveXP on GetCompleteName(TypeSymbol),
		/// whose result is reduced by label 0. Any other constant is returned as the condition, so
		/// a non-FALSE IsAStructP skips the second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return env.lookupVariable(SymbolCatalog.IsTypeCompleteNameToActiveXP).apply(env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				
				return arg;
			}
		}
		/// <summary>
		/// Label 0, the last operand of the or. It throws on a symbolic value and otherwise returns
		/// the constant, with FALSE mapped to Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				
				return arg;
			}
		}
		/// <summary>
		/// Computes DotType from the head of GetDotType2(TypeReduced, Field, IsTypeP), trying three
		/// cases in order. Nil goes to ApplyAlternative; an Epair form with two operands yields
		/// AmpFunType(FunctorType, ArgTypes); anything else is bound as AType and returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConsequent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of GetDotType2's result is matched; later solutions are not looked at.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.GetDotType2).apply(env.lookupVariable(SymbolCatalog.TypeReduced).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(env.lookupVariable(SymbolCatalog.IsTypeP).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The order matters because the last case binds any value; moved earlier, it would
			// hide the nil and Epair cases.
			if ((((object)(result = RequireEmptyFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				
				return ApplyAlternative(env, globals);
			}
			else
			{
				if ((((object)(result = MatchWithFunctor(expr, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					
					// Rebuilds the value through AmpFunType, using the two operands bound by
					// BindTwoArguments.
					return env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.FunctorType).crossCons(env.lookupVariable(SymbolCatalog.ArgTypes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					if ((((object)(result = BindExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
						
						return env.lookupVariable(SymbolCatalog.AType);
					}
					else
					{
						// Raised with MatchCaseBangAtom when none of the cases yields a frame.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) WellKnownAtoms.MatchCaseBangAtom);
					}
				}
			}
		}
		/// <summary>
		/// Catch-all pattern: unconditionally adds AType bound to expr and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			
			return cframe;
		}
		/// <summary>
		/// Accepts an Epair form through wfeFunctorCheckExpression and hands its operands to
		/// BindTwoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands: FunctorType, then ArgTypes. Operands (F A) lead to AmpFunType
		/// applied to F and A in EvaluateConsequent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctorType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgTypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Handles a nil result from GetDotType2 by calling GetDefaultPropForDot with TypeReduced,
		/// MinusOneAtom, Field and IsTypeP, in that order. Nil then yields AmpUnresolvedType with
		/// no arguments, an Epair with two operands yields its second operand, and anything else
		/// throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of GetDefaultPropForDot's result is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.GetDefaultPropForDot).apply(env.lookupVariable(SymbolCatalog.TypeReduced).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WellKnownAtoms.MinusOneAtom).crossCons(env.lookupVariable(SymbolCatalog.Field).crossCons(env.lookupVariable(SymbolCatalog.IsTypeP).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)(result = RequireNilFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				
				return env.lookupVariable(SymbolCatalog.AmpUnresolvedType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
			{
				// MatchAlternativeFunctor binds both Exp and AType, but only AType is returned
				// here.
				if ((((object)(result = MatchAlternativeFunctor(expr, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					
					return env.lookupVariable(SymbolCatalog.AType);
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) WellKnownAtoms.MatchCaseBangAtom);
				}
			}
		}
		/// <summary>
		/// Same Epair test as MatchWithFunctor, but it binds through BindAlternativeArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				
				return BindAlternativeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands: Exp, then AType. (E T) returns a frame whose AType is T.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds, returning cframe unchanged, only when expr is Compound.nil by reference.
		/// ApplyAlternative uses it for its first case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)expr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Same test as RequireNilFrame, used for the first case of EvaluateConsequent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)expr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created in this class.
		/// Each label's state layout must match its creation site: 3 holds {globals}, 2 holds
		/// {rest, env, globals}, and 1 and 0 hold {env, globals}. arg is the stream element being
		/// flatmapped, and an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			switch (label)
			{
				case 3 :
					// Label 3 adjoins the matched frame onto the closure's env and stores the
					// result in the static InternalFunction.addjoinresult before passing it on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					flow = ApplyCollectedArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2 :
					// Label 2 receives a frame from MatchFunctor as arg and extends it with the
					// two remaining arguments.
					flow = BindPairArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1 :
					flow = ReduceTrueCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 0 :
					flow = ReduceFalseCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			
			return flow;
		}
		/// <summary>
		/// Runs the pattern for closureid and, when it matches, adjoins the head frame to env and
		/// runs the body. exp decides how a failed match is handled and, for id 2, whether every
		/// frame is streamed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exprResult = null;
			switch (closureid)
			{
				case 3 :
					exprResult = BindSingleArgument(args, env, globals);
					if ((((object)exprResult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// RunAndFinish finds OtherExpression through the adjoined frame.
						result = RunAndFinish(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprResult.getHead()), globals);
					}
					break;
				case 2 :
					exprResult = EvaluateHead(args, env, globals);
					if ((((object)exprResult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// For any exp other than CallXOperator, only the first frame is used. For
						// CallXOperator, every frame is streamed through label 3 instead.
						if ((((object)exp != (object)SymbolCatalog.CallXOperator)))
						{
							result = ApplyCollectedArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprResult.getHead()), globals);
						}
						else
						{
							result = exprResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 1 :
					exprResult = BindTypedArgument(args, env, globals);
					if ((((object)exprResult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = ApplyWithArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprResult.getHead()), globals);
					}
					break;
				case 0 :
					exprResult = BindThreeArguments(args, env, globals);
					if ((((object)exprResult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = DefineAndEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) exprResult.getHead()), globals);
					}
					break;
			}
			// No match: with CallXOperator the result is the empty stream, a symbol exp is
			// returned itself, and any other exp throws OutOfTheLanguageException.
			if ((((object)exprResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				if ((((object)exp == (object)SymbolCatalog.CallXOperator)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		/// <summary>
		/// Builds a new closure with the same closureid over the given env. globals is passed as
		/// null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			return new Zenletia.VBUpgrade.Evaluation2.ConditionalClosure(closureid, env, null);
		}
	}
}

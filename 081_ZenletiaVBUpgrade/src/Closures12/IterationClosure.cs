/*
 * Implements a closure whose behaviour is picked by an integer id. apply matches the argument list
 * against a one-argument pattern, binds that argument into a fresh frame, and evaluates a fixed
 * expression built from keyword closures found in the environment. Each id pairs one Match method
 * with one Evaluate method, and the matched frame is adjoined to the captured environment before
 * evaluation. The expression parts are Compound lists cached in static VbFunctionMap slots on
 * first use. When matching fails, apply uses the caller-supplied exp instead of evaluating.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Closures12;

namespace Zenletia.VBUpgrade.Closures12
{
	
	
	[System.SerializableAttribute()]
	public class IterationClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (a), the car a is bound to
		/// Expression in a new frame and that frame is returned. For nil or (a b), the empty stream
		/// is returned, which apply treats as no match.
		/// </summary>
		public Flowable MatchTimerArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTimer(Environment env, Globals globals)
		{
			return EvaluateTimerBody(env, globals);
		}
		
		public Flowable EvaluateTimerBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchResult = null;
			#region step 2
			// MatchEmptyPattern hands back the frame it is given, so this match yields
			// PairFrame.nil itself. The test below compares that result with the empty stream.
			matchResult = MatchEmptyPattern(expression, PairFrame.nil, env, globals);
			#endregion
			
			if (matchResult != KStream.theEmptyStream)
			{
				// The matched frame is adjoined so its bindings are visible while the keyword
				// closures are looked up.
				env = env.adjoin((Frame)matchResult.getHead());
				// Builds a one-element list from the Id result for TimerFunc by crossCons onto
				// nil, and passes that list to the Funcall closure.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						VbFunctionMap.CompoundSlot030 ?? (VbFunctionMap.CompoundSlot030 = new Compound(VbFunctionMap.TimerFunc, Compound.nil)),
						null,
						globals).crossCons(Compound.nil),
					null,
					globals);
			}
			return Compound.nil;
		}
		
		public Flowable MatchEmptyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same one-argument rule as MatchTimerArgs, but the argument is bound to XSymbol.
		/// </summary>
		public Flowable MatchTotalSecondsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTotalSeconds(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot031 ?? (VbFunctionMap.CompoundSlot031 = new Compound(VbFunctionMap.TotalSecondsName, Compound.nil)), null, globals);
		}
		
		public Flowable MatchTimeStringArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTimeString(Environment env, Globals globals)
		{
			// The Dot closure receives the list (Id result for DateTimeNowName, Id result for
			// ToStringName). Its result and TimeFormatString form the two-element list passed to
			// the Call closure.
			return env.lookupVariable(SymbolCatalog.CallKeyword)
				.apply(
					env.lookupVariable(SymbolCatalog.DotKeyword)
					.apply(
						env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot033 ?? (VbFunctionMap.CompoundSlot033 = new Compound(VbFunctionMap.DateTimeNowName, Compound.nil)), null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot032 ?? (VbFunctionMap.CompoundSlot032 = new Compound(VbFunctionMap.ToStringName, Compound.nil)), null, globals).crossCons(
							Compound.nil)),
						null,
						globals).crossCons(
						VbFunctionMap.TimeFormatString.crossCons(Compound.nil)),
					null,
					globals);
		}
		
		public Flowable MatchTimeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTime(Environment env, Globals globals)
		{
			// Applies what the_sexecuting returns for FieldRef and the Helpers binding to the list
			// (DateTimeHelperName TimeName), which is cached in its static slot.
			return MUtils.the_sexecuting(SymbolCatalog.FieldRef, env.lookupVariable(SymbolCatalog.Helpers))
						.apply(VbFunctionMap.CompoundSlot034 ?? (VbFunctionMap.CompoundSlot034 = new Compound(VbFunctionMap.DateTimeHelperName,
							new Compound(VbFunctionMap.TimeName, Compound.nil))),
						null, globals);
		}
		
		/// <summary>
		/// Chooses the Match/Evaluate pair used in apply: 3 is Timer, 2 is TotalSeconds, 1 is
		/// TimeString and 0 is Time.
		/// </summary>
		public int closureid = 0;
		public IterationClosure(int cid, Environment env, Globals globals)
			: 
				base(env)
		{
			// Only the id is stored; globals is not kept, which is why getcopy can pass null.
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			switch (closureid)
			{
				case (int)3:
					cframe = MatchTimerArgs(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						result = EvaluateTimer(env.adjoin((Frame)cframe.getHead()), globals);
					}
					break;
				case (int)2:
					cframe = MatchTotalSecondsArgs(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						result = EvaluateTotalSeconds(env.adjoin((Frame)cframe.getHead()), globals);
					}
					break;
				case (int)1:
					cframe = MatchTimeStringArgs(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						result = EvaluateTimeString(env.adjoin((Frame)cframe.getHead()), globals);
					}
					break;
				case (int)0:
					cframe = MatchTimeArgs(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						result = EvaluateTime(env.adjoin((Frame)cframe.getHead()), globals);
					}
					break;
			}
			// On a failed match, the caller's exp decides the result. The CallXOperator symbol
			// yields the empty stream, any other symbol atom is returned as is, and anything else
			// raises OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same id but captures the given environment, so the copy dispatches the
			// same way over new bindings.
			return new IterationClosure(this.closureid, env, null);
		}
	}
}

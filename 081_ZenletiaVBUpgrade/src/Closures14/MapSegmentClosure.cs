/*
 * Implements several rule-style closures for an S-expression evaluator, and closureid picks which
 * one apply runs. Each branch first matches the argument list into a Frame of bindings, or gets
 * KStream.theEmptyStream when matching fails. On a match it evaluates a body in the closure's env
 * adjoined with that frame. Id 1 checks that a call expression is well formed, binds functor, rest
 * and original-structure, maps a closure of id 2 over rest with map-segment, and applies the
 * evaluated functor to the mapped segment. Ids 0, 2 and 3 each take one argument, x, and
 * continuation steps come back through call keyed by a GenericInternalFunction label.
 */
#pragma warning disable 109
using Object = System.Object;

namespace Zenletia.VBUpgrade.Closures14
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	[System.Serializable]
	public class MapSegmentClosure:ClosureAtom
	{
		public int closureid = 0;
		/// <summary>
		/// This is the continuation entry for GenericInternalFunction. Label 0 is the flatmap step
		/// of MatchExpression, with state holding exp, env and globals. Label 1 is the per-solution
		/// step of id 1 when exp is callxoperator, with state holding globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1: 
					// arg is a stream here, and only its first frame is adjoined to the closure's
					// env. The resulting environment is kept in the shared static
					// InternalFunction.addjoinresult before it is used.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MapRestAndEval(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0: 
					// arg is one frame produced by CheckWellFormed, and state[0] is the expression
					// as it was passed to MatchExpression, before WfeHelper's check.
					result = BindOriginalStructure((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// globals is not stored, and env is handed to the base ClosureAtom, which the methods
		/// below read as env.
		/// </summary>
		public MapSegmentClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp is not what gets matched; the arguments are. exp decides how id 1 treats its
		/// solutions and what is returned when matching fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable res = null;
			bool tmpBoolean;
			switch (closureid)
			{
				
				// Id 2 is the per-element function that MapRestAndEval passes to map-segment:
				// given one argument x, it returns eval-depth-first applied to (x).
				case 2: 
					res = MatchSingleArgForDepthFirst(args, env, globals);
					tmpBoolean = res != KStream.theEmptyStream;
					if (tmpBoolean)
					{
						result = EvalDepthFirstOfX(env.adjoin((Frame) res.getHead()), globals);
					}
					break;
				
				// Id 3 takes one argument and returns :id applied to a string built from the
				// helpers class reference string and UpgradeMarker.DotAdd.
				case 3: 
					res = MatchSingleArgForId(args, env, globals);
					tmpBoolean = res != KStream.theEmptyStream;
					if (tmpBoolean)
					{
						result = BuildHelperIdReference(env.adjoin((Frame) res.getHead()), globals);
					}
					break;
				
				case 1: 
					res = MatchCallExpression(args, env, globals);
					tmpBoolean = res != KStream.theEmptyStream;
					if (tmpBoolean)
					{
						// For any exp other than callxoperator only the first match is evaluated.
						// For callxoperator every frame in res goes through call label 1, and
						// flatmap joins the results.
						tmpBoolean = exp != WellKnownSymbols.CallXOperator;
						if (tmpBoolean)
						{
							result = MapRestAndEval(env.adjoin((Frame) res.getHead()), globals);
						}
						else
						{
							result = res.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				
				// Id 0 takes one argument x and evaluates it in the optimized environment.
				case 0: 
					res = MatchSingleArgForEval(args, env, globals);
					tmpBoolean = res != KStream.theEmptyStream;
					if (tmpBoolean)
					{
						result = EvalX(env.adjoin((Frame) res.getHead()), globals);
					}
					break;
				}
			// When nothing matched, callxoperator yields the empty stream as a plain failure, a
			// symbol exp is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			tmpBoolean = res != KStream.theEmptyStream;
			if (!tmpBoolean)
			{
				tmpBoolean = exp != WellKnownSymbols.CallXOperator;
				if (!tmpBoolean)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					tmpBoolean = exp is SymbolAtom;
					if (tmpBoolean)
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
		/// Copies keep the behaviour id but bind to the given environment; globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MapSegmentClosure(closureid, env, null);
		}
		/// <summary>
		/// Succeeds only for exactly one argument. For example, (a) gives a frame binding x to a,
		/// while () or (a b) give the empty stream.
		/// </summary>
		public Flowable MatchSingleArgForId(Compound exp, Environment env, Globals globals)
		{
			
			
			Frame frame = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(WellKnownSymbols.X, (Flowable) exp.car));
				
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable BuildHelperIdReference(Environment env, Globals globals)
		{
			// The one-element argument list holding EofActionEnum is built on first use and cached
			// in the static UpgradeMarker.PendingCompound325, so later calls reuse the same
			// Compound.
			Compound idArgs = UpgradeMarker.PendingCompound325;
			if (idArgs == null)
			{
				idArgs = new Compound((Sexp) UpgradeMarker.EofActionEnum, Compound.nil);
				UpgradeMarker.PendingCompound325 = idArgs;
			}
			
			// Read it inside out: the value MUtils.the_sexecuting gives for sc+class-ref-str and
			// *helpers* is applied to idArgs, and that result is consed in front of (DotAdd).
			// string-append then joins that two-element list, and :id is applied to a list holding
			// the joined string.
			return env.lookupVariable(WellKnownSymbols.Id).apply(env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.ScClassRefStr, env.lookupVariable(WellKnownSymbols.Helpers)).apply(idArgs, null, globals).crossCons((Flowable) ((Sexp) UpgradeMarker.DotAdd).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument, the expression to match, and starts from an empty frame.
		/// </summary>
		public Flowable MatchCallExpression(Compound exp, Environment env, Globals globals)
		{
			
			
			Frame frame = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchExpression(exp.car, frame, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = CheckWellFormed(exp, cframe, env, globals);
			// Each frame from the well-formedness check is extended through call label 0 with
			// original-structure bound to exp. A failed check leaves no frames to extend.
			return result.flatmap(new GenericInternalFunction(this, 0, new object[]{	exp, 	env, 	globals}));
		}
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.OriginalStructure, (Flowable) (exp)));
			
			return cframe;
		}
		public Flowable CheckWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// exp is replaced by WfeHelper's checked form, and that form, not the input, is split
			// into functor and rest. A null result means the expression is not well formed.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor((Compound) exp, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// For example, (f a b) binds functor to f and passes (a b) on as rest, while an empty list
		/// fails.
		/// </summary>
		public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.Functor, (Flowable) exp.car));
				
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			return BindRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is not read. Rest is bound to a SegmentAtom that runs from exp to Compound.nil,
		/// that is, to the end of the list.
		/// </summary>
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Needs functor and rest bound in env. new-rest becomes map-segment applied to a closure
		/// of id 2 and rest, so each element goes through eval-depth-first. result is eval of
		/// functor in env.optimize(), applied to new-rest appended with nil. forceAllSolutions is
		/// called on each defineVariable result before the next step reads the variable.
		/// </summary>
		public Flowable MapRestAndEval(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(WellKnownSymbols.NewRest, env.lookupVariable(WellKnownSymbols.MapSegment).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(WellKnownSymbols.Result, env.lookupVariable(WellKnownSymbols.Eval).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(WellKnownSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			
			return env.lookupVariable(WellKnownSymbols.Result);
		}
		/// <summary>
		/// Uses the same one-argument rule as MatchSingleArgForId, binding x.
		/// </summary>
		public Flowable MatchSingleArgForDepthFirst(Compound exp, Environment env, Globals globals)
		{
			
			
			Frame frame = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(WellKnownSymbols.X, (Flowable) exp.car));
				
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs x bound by MatchSingleArgForDepthFirst, and passes (x) to eval-depth-first.
		/// </summary>
		public Flowable EvalDepthFirstOfX(Environment env, Globals globals)
		{
			
			return env.lookupVariable(WellKnownSymbols.EvalDepthFirst).apply(env.lookupVariable(WellKnownSymbols.X).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Uses the same one-argument rule as MatchSingleArgForId, binding x.
		/// </summary>
		public Flowable MatchSingleArgForEval(Compound exp, Environment env, Globals globals)
		{
			
			
			Frame frame = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(WellKnownSymbols.X, (Flowable) exp.car));
				
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Evaluates x against env.optimize(), defines the value as result in env, and returns that
		/// variable's value.
		/// </summary>
		public Flowable EvalX(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(WellKnownSymbols.Result, env.lookupVariable(WellKnownSymbols.Eval).apply(env.lookupVariable(WellKnownSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			
			return env.lookupVariable(WellKnownSymbols.Result);
		}
	}
	[System.Serializable]
	public partial class WellKnownSymbols
	{
		/// <summary>
		/// Each symbol is fetched by name from SymbolTable once, when the class is initialized. The
		/// closures above bind variables and compare exp against these shared fields.
		/// </summary>
		public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
		public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom ScFieldRef = SymbolTable.getSymbol("sc+field-ref");
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom Id = SymbolTable.getSymbol(":id");
		public static SymbolAtom LogConstNotUpgradedFunc = SymbolTable.getSymbol("log-const-not-upgraded-func");
		public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
		public static SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");
		public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}

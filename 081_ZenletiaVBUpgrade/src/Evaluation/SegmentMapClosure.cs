/*
 * Implements the Kablok closures that evaluate an expression by first mapping evaluation over its
 * argument segment and then applying its evaluated functor, plus a closure that opens a segment
 * scope. A single class serves four behaviours: the integer closure id picks one in apply. Each
 * behaviour first matches the argument list into a frame of bindings, then adjoins that frame's
 * head to the captured environment and runs a body that reads those bindings back by symbol.
 * Callbacks from stream flatmaps come back through call with a label and a state array. The
 * interned symbols and string atoms these bodies use are declared alongside.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation
{
	/// <summary>
	/// Closure whose behaviour is chosen by closureid: 0 evaluates one argument, 1 evaluates a call
	/// expression, 2 evaluates one argument depth first, and 3 begins a segment scope when given no
	/// arguments.
	/// </summary>
	[Serializable()]
	public class SegmentMapClosure:ClosureAtom
	{
		/// <summary>
		/// Kept by getcopy, so a copied closure keeps the same behaviour. EvaluateCall creates id 2
		/// closures at run time.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored, so getcopy can pass null.
		/// </summary>
		public SegmentMapClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the selected behaviour, then runs its body in the captured environment
		/// extended with the first matching frame. If matching yields the empty stream, the result
		/// depends on exp: callxoperator gives the empty stream, any other symbol is returned
		/// unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable disjunction = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0 = null;
			switch (this.closureid)
			{
				case 2: 
					// Every matcher's test accepts exactly one argument. For example, (a) matches,
					// while () and (a b) give the empty stream.
					tmp0 = this.MatchMapArgument(args, this.env, globals); 
					if (tmp0 != KStream.theEmptyStream)
					{
						disjunction = this.EvaluateDepthFirst(env.adjoin(tmp0.getHead()), globals); 
					}
 break; 
				case 3: 
					if (args == Compound.nil)
					{
						tmp0 = PairFrame.nil;
						disjunction = BeginSegmentScope(env.adjoin(tmp0.getHead()), globals);
					}
					else
					{
						tmp0 = KStream.theEmptyStream;
					}
 break; 
				case 1: 
					tmp0 = this.MatchCallPattern(args, this.env, globals); 
					if (tmp0 != KStream.theEmptyStream)
					{
						// In normal mode only the first match frame is evaluated. Under
						// callxoperator every frame is flatmapped through call with label 1, so
						// all matches produce results.
						if (exp != Symbols.CallxOperator)
						{
							disjunction = EvaluateCall(env.adjoin(tmp0.getHead()), globals);
						}
						else
						{
							Flowable tmp1 = tmp0;
							SegmentMapClosure tmpAnonymous0 = this;
							int tmpInt0 = 1;
							// The state array carries globals to call, where label 1 reads it back
							// as state[0].
							object[] tmpObj1 = new object[]{globals};
							disjunction = tmp1.flatmap(new GenericInternalFunction(tmpAnonymous0, tmpInt0, tmpObj1));
						}
					}
 break; 
				case 0: 
					tmp0 = this.MatchEvalArgument(args, this.env, globals); 
					if (tmp0 != KStream.theEmptyStream)
					{
						disjunction = EvaluateArgument(env.adjoin(tmp0.getHead()), globals);
					}
 break; 
			}
			if (tmp0 == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallxOperator)
				{
					disjunction = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						disjunction = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return disjunction;
			}
			return disjunction;
		}

		
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Label 1 runs EvaluateCall for one
		/// matched frame, and label 0 adds the original-structure binding for
		/// MatchExpressionPattern. The layout of state must match what each caller packed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable disjunction = null;
			switch (label)
			{
				case 1: 
					// The adjoined environment is also left in the static
					// InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead()); 
					disjunction = EvaluateCall(InternalFunction.addjoinresult, (Globals) state[0]);
					 break;
				case 0: 
					disjunction = BindOriginalStructure((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					 break;
			}
			return disjunction;
			
		}
		
		/// <summary>
		/// Rebinds the same behaviour to a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentMapClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Runs only for an empty argument list. The steps run in order: first *symbol-table* is
		/// set to the result of calling segment, then begin-scope runs, then segment is called
		/// again and its stream is returned. forceAllSolutions makes each step finish before the
		/// next one starts.
		/// </summary>
		public Flowable BeginSegmentScope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Symbols.SymbolTableVariable, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();			
			env.lookupVariable(Symbols.BeginScope).apply(Compound.nil, null, globals).forceAllSolutions();			
			return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Accepts one argument that is a well-formed expression. The result is a stream of frames
		/// binding functor, rest and original-structure.
		/// </summary>
		public Flowable MatchCallPattern(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (! (exp == Compound.nil || (exp != Compound.nil && exp.cdr != Compound.nil)))
			{
				return MatchExpressionPattern(exp.car, a, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchExpressionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable oconts = null;
			oconts = MatchWellFormedExpression(exp, cframe, env, globals);
			// Each frame from the structural match is extended by call with label 0, using the
			// unmodified exp, env and globals packed here.
			return oconts.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole expression, so that (f a b) gives original-structure (f a b) next to
			// its functor and rest.
			cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, exp));
			return cframe;
		}
		
		public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable r_deconxp = null;
			// The result is only null-checked; a non-null result is then treated as a Compound by
			// BindFunctor.
			exp = WfeHelper.wfeCheckExpression(exp);
			if ((r_deconxp = exp) != null)
			{
				return BindFunctor((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty compound cannot supply a functor and yields no frames. For (f a b), functor is
		/// bound to f and the tail (a b) is passed on.
		/// </summary>
		public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The remaining arguments are wrapped as a SegmentAtom ending in nil. For (f a b) this
			// binds rest to the segment (a b), and for (f) to an empty segment.
			cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Two forced steps, run in this order. First, new-rest is set to map-segment applied to a
		/// fresh id 2 closure and rest, so each argument is evaluated depth first. Second, result
		/// is set to eval of the functor in the optimized environment, applied to new-rest as the
		/// argument list. The second step reads new-rest, so it must run after the first.
		/// </summary>
		public Flowable EvaluateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			((Sexp) env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new SegmentMapClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();			
			((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();			
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Same single-argument test as the others; binds that argument to x for
		/// EvaluateDepthFirst.
		/// </summary>
		public Flowable MatchMapArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (! (exp == Compound.nil || (exp != Compound.nil && exp.cdr != Compound.nil)))
			{
				a = a.addBinding(new Binding(Symbols.X, exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateDepthFirst(Environment env, Globals globals)
		{
			// Passes x as the only argument to eval-depth-first and returns that stream without
			// forcing it.
			return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the single argument to x for EvaluateArgument; other argument counts give the
		/// empty stream.
		/// </summary>
		public Flowable MatchEvalArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (! (exp == Compound.nil || (exp != Compound.nil && exp.cdr != Compound.nil)))
			{
				a = a.addBinding(new Binding(Symbols.X, exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateArgument(Environment env, Globals globals)
		{			
			((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();			
			// Returns the variable read back from the environment, not the stream that eval
			// produced directly.
			return env.lookupVariable(Symbols.Result);
		}
	}
	[Serializable]
	public partial class Symbols
	{
		/// <summary>
		/// Interned once when the class is initialized, so each field holds the symbol that
		/// SymbolTable.getSymbol returns for that name.
		/// </summary>
		public static SymbolAtom DefPredicate = SymbolTable.getSymbol("def?");
		public static SymbolAtom SymbolDefinedPredicate = SymbolTable.getSymbol("symbol-defined?");
		public static SymbolAtom EmptySegmentPredicate = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom EqPredicate = SymbolTable.getSymbol("eq?");
		public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
		public static SymbolAtom SqlLike = SymbolTable.getSymbol(":sql+like");
		public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom ClassDef = SymbolTable.getSymbol(":class-def");
		public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
		public static SymbolAtom Def = SymbolTable.getSymbol(":def");
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom Get = SymbolTable.getSymbol("get");
		public static SymbolAtom S6 = SymbolTable.getSymbol("s6");
		public static SymbolAtom S5 = SymbolTable.getSymbol("s5");
		public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom Sym = SymbolTable.getSymbol("sym");
		public static SymbolAtom S4 = SymbolTable.getSymbol("s4");
		public static SymbolAtom S = SymbolTable.getSymbol("s");
		public static SymbolAtom GetSymbolFromTable = SymbolTable.getSymbol("get-symbol-from-table");
		public static SymbolAtom GetSymbol = SymbolTable.getSymbol("get-symbol");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		public static SymbolAtom Symbol = SymbolTable.getSymbol("symbol");
		public static SymbolAtom At = SymbolTable.getSymbol("@");
		public static SymbolAtom Add = SymbolTable.getSymbol("add");
		public static SymbolAtom AddSymbol = SymbolTable.getSymbol("add-symbol");
		public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom DeleteScope = SymbolTable.getSymbol("delete-scope");
		public static SymbolAtom EndScope = SymbolTable.getSymbol("end-scope");
		public static SymbolAtom BeginScope = SymbolTable.getSymbol("begin-scope");
		public static SymbolAtom ClearSymbolTable = SymbolTable.getSymbol("clear-symbol-table");
		public static SymbolAtom SymbolTableVariable = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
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
	[Serializable]
	public partial class Literals
	{
		/// <summary>
		/// Shared string atoms created once at class initialization.
		/// </summary>
		public static StringAtom Let = new StringAtom("let");
		public static StringAtom EmptyString = new StringAtom("");
	}
}

/*
 * Implements closures and type constructors for a Lisp-style rule evaluator. Each closure class
 * picks one of several rule bodies by its numeric closureid, and each type constructor matches an
 * argument list of fixed length into a frame of named bindings. A closure's apply first matches
 * its arguments into a frame, or gets theEmptyStream on a mismatch. On a match it adjoins the
 * frame's head to the closure's environment and runs a body that looks variables up and applies
 * them; on a mismatch a shared fallback decides from the exp marker what to return. RuleClosure
 * evaluates one compound expression by binding its functor and rest, mapping an id-2 instance of
 * itself over the rest, and then applying the evaluated functor to the results. The two type
 * constructors install ThunkClosure2 and TripleClosure instances as methods, and the names their
 * match methods bind are the same names those closures look up.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
	/// <summary>
	/// Closure with three rule bodies chosen by closureid. Id 0 evaluates its sole argument with
	/// Eval in an optimized environment, id 1 evaluates a single compound expression by functor and
	/// arguments, and id 2 evaluates its sole argument with EvalDepthFirst; id 1 creates id-2
	/// instances to evaluate each argument.
	/// </summary>
	[Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts an argument list of exactly one element. For (e) it goes on to FlatMapResult on
		/// e, starting from an empty PairFrame; nil or a list of two or more elements yields
		/// theEmptyStream, which apply treats as a mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return FlatMapResult(exp.car, frame, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the match frames for one expression. CheckAndEvaluate binds Functor and Rest,
		/// then each resulting frame is passed through call with label 0, which adds
		/// OriginalStructure. The state array order exp, env, globals is the order call case 0
		/// reads back from state[0], state[1] and state[2].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			flowable = CheckAndEvaluate(exp, cframe, env, globals);
			return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]
			{
				exp, 
				env, 
				globals
			}));
		}
		/// <summary>
		/// Label-0 continuation: extends the frame with OriginalStructure bound to the expression
		/// exactly as it was given to FlatMapResult, before wfeCheckExpression ran on it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.OriginalStructure, exp));
			return cframe;
		}
		/// <summary>
		/// Passes exp through WfeHelper.wfeCheckExpression, where a null result means the
		/// expression is rejected and yields theEmptyStream. Otherwise the checked value is cast to
		/// Compound, and the cast throws InvalidCastException if it is not one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits a compound into head and tail: for (f a b), Functor is bound to f and exp moves
		/// on to (a b). An empty compound yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom spanning the remaining list from exp up to Compound.nil, so
		/// for (f a b) Rest holds the segment a b. The extended frame itself is returned as the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of id 1, run in an environment holding Functor, Rest and OriginalStructure. It maps
		/// a fresh id-2 RuleClosure over Rest with MapSegment and stores the result as NewRest. It
		/// then evaluates Functor with Eval in the optimized environment, applies that value to
		/// NewRest, and stores the outcome as ResultSymbol. NewRest has to be defined and forced
		/// before the second statement looks it up. Example: for (f a b), a and b are each
		/// evaluated by EvalDepthFirst, and the value of f is applied to those results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.NewRest, env.lookupVariable(ReportSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(ReportSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.ResultSymbol, env.lookupVariable(ReportSymbols.Eval).apply(env.lookupVariable(ReportSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(ReportSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(ReportSymbols.ResultSymbol);
		}
		/// <summary>
		/// Binds the one argument to XSymbol in a new frame; nil or two or more arguments yield
		/// theEmptyStream. MakeArgFrame does the same for id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of id 2: applies the value bound to EvalDepthFirst to the one-element list (X),
		/// passing null as the exp argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.EvalDepthFirst).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of id 0: evaluates X with Eval against the optimized environment, defines
		/// ResultSymbol with the forced result and returns that binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.ResultSymbol, env.lookupVariable(ReportSymbols.Eval).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(ReportSymbols.ResultSymbol);
		}
		/// <summary>
		/// Continuation entry point used through GenericInternalFunction. Label 0 is the
		/// frame-extending step from FlatMapResult, and label 1 runs SolveRule for a frame produced
		/// on the CallXOperator path. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label)
			{

				case 1: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, so that field holds it until the next
					// assignment. state[0] carries the globals captured by apply.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = SolveRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;

				// state holds exp, env and globals in that order, as packed by FlatMapResult; arg
				// is the frame produced by BindSegment.
				case 0: 
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the rule body in apply and is carried over by getcopy. apply handles 0, 1 and 2,
		/// and any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Keeps the id and hands env to ClosureAtom; apply and call work with the globals passed
		/// to them.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args for the selected id, runs the body in env adjoined with the matched frame's
		/// head, and falls back when the match yields theEmptyStream. Here exp is not an expression
		/// to evaluate but a marker for that fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			switch (closureid)
			{

				// Id 2, created by SolveRule for the elements of Rest: a one-element list (x)
				// binds X and evaluates it through ApplyLookup.
				case 2: 
					arg = MakeHeadFrame(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					
					break;

				// Id 1: args must be a one-element list holding an expression, e.g. ((f a b)).
				case 1: 
					arg = EvaluateFirst(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// A caller that passes CallXOperator gets the frames kept as a stream and
						// solved per frame through flatmap and call label 1. Any other caller gets
						// SolveRule run on the head of the frame stream, taken by getHead.
						if (!(exp == ReportSymbols.CallXOperator))
						{
							result = SolveRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
						}
						else
						{
							result = arg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;

				// Id 0: a one-element list (x) binds X and runs SolveOptimized.
				case 0: 
					arg = MakeArgFrame(args, env, globals);
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = SolveOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					
					break;
			}
			// Fallback after a failed match, shared by every closure class here. With
			// CallXOperator the result is theEmptyStream, so the caller sees no solutions; with a
			// SymbolAtom that symbol itself is returned. Anything that is neither raises
			// OutOfTheLanguageException. Example: id 0 applied to (a b) with exp set to a symbol s
			// returns s.
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
			}
			else if (!(exp == ReportSymbols.CallXOperator))
			{
				if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				else
				{
					result = exp;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule body to another environment by creating an instance with the same
		/// closureid.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Zero-argument closures installed as methods by BinaryTypeConstructor. Id 0 (ExpressionType)
	/// applies the BooleanKeyword value to no arguments, and id 1 (ResTo) applies
	/// RptIsCurrentGroupOut to the ReportName and GroupName values.
	/// </summary>
	[Serializable]
	public class ThunkClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up ReportName and GroupName, the names BinaryTypeConstructor.match binds, and
		/// passes them as a two-element list with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptIsCurrentGroupOut).apply(env.lookupVariable(ReportSymbols.ReportName).crossCons(env.lookupVariable(ReportSymbols.GroupName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.BooleanKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 and 1 are handled; any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		public ThunkClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			switch (closureid)
			{

				case 1: 
					// Only an empty argument list matches. The frame is the empty PairFrame, so
					// the body relies only on names already visible from the closure's
					// environment.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyAppendRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					else
					{
						// Any argument makes this a mismatch, which the fallback below handles.
						arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;

				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyEmptyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					else
					{
						arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
			}
			// Same fallback as RuleClosure.apply: theEmptyStream for CallXOperator, the symbol
			// itself for a SymbolAtom, otherwise OutOfTheLanguageException.
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
			}
			else if (!(exp == ReportSymbols.CallXOperator))
			{
				if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				else
				{
					result = exp;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid, so ExpressionType and ResTo keep their bodies in the new
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ThunkClosure2(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for RptIsCurrentGroup terms with type RLogicExpression. Its match accepts
	/// exactly two arguments, and execbody installs the ThunkClosure2 methods that read them.
	/// </summary>
	[Serializable]
	public class BinaryTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor in env. The constructor also binds RLogicExpression
		/// to the same instance, so one call defines two names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBinary(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new BinaryTypeConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Methods are installed only when env reports that it is not initialized, so calling
			// execbody on an initialized environment adds nothing.
			if (!env.IsInitialized())
			{
				// The ids have to line up with ThunkClosure2.apply: 0 for ExpressionType and 1 for
				// ResTo.
				env.defineMethod(ReportSymbols.ExpressionType, new ThunkClosure2(0, env, globals));
				env.defineMethod(ReportSymbols.ResTo, new ThunkClosure2(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Arity check: (r g) binds ReportName to r and GroupName to g, while one or three
			// arguments yield theEmptyStream.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.ReportName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.GroupName, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// base receives RptIsCurrentGroup. The constructor stores e and g and, as a side effect,
		/// registers itself under RLogicExpression in e.
		/// </summary>
		public BinaryTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptIsCurrentGroup)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RLogicExpression;
			e.defineVariable(ReportSymbols.RLogicExpression, this);
		}
	}
	/// <summary>
	/// Single-body zero-argument closure installed as ResTo by TernaryTypeConstructor. It applies
	/// RptFetchParameterValueOut to the Report, VarKeyword and ParamName values, in that order.
	/// </summary>
	[Serializable]
	public class TripleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the argument list (Report VarKeyword ParamName) from lookups of the same names
		/// TernaryTypeConstructor.match binds, and passes a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTripleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptFetchParameterValueOut).apply(env.lookupVariable(ReportSymbols.Report).crossCons(env.lookupVariable(ReportSymbols.VarKeyword).crossCons(env.lookupVariable(ReportSymbols.ParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		public int closureid = 0;
		public TripleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Only id 0 exists. An empty args list runs ApplyTripleRule, non-empty args go to the
		/// fallback, and any other id returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			switch (closureid)
			{

				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyTripleRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					else
					{
						arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
			}
			// Mismatch fallback, identical to the one in the other closures.
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
			}
			else if (!(exp == ReportSymbols.CallXOperator))
			{
				if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				else
				{
					result = exp;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TripleClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for RptFetchParameterValue terms with type RStatement. It takes exactly
	/// three arguments and installs a single ResTo method.
	/// </summary>
	[Serializable]
	public class TernaryTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Works like DefineBinary: it defines functor, and the constructor also defines
		/// RStatement, both bound to the same instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTernary(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TernaryTypeConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Only ResTo is installed here, as TripleClosure id 0; this constructor defines no
				// ExpressionType method.
				env.defineMethod(ReportSymbols.ResTo, new TripleClosure(0, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (rep v p) binds Report to rep, VarKeyword to v and ParamName to p; any
			// other length yields theEmptyStream.
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.VarKeyword, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.ParamName, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Registers itself under RStatement in e, so constructing an instance changes e.
		/// </summary>
		public TernaryTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptFetchParameterValue)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RStatement;
			e.defineVariable(ReportSymbols.RStatement, this);
		}
	}
	/// <summary>
	/// Zero-argument closures: id 0 applies the IntegerKeyword value to no arguments, and id 1
	/// applies RptCurrentPageNumberOut to the one-element list (X).
	/// </summary>
	[Serializable]
	public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// X is looked up here, not matched. apply adds only an empty frame, so XSymbol has to be
		/// bound in the closure's environment before id 1 is applied.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelationRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptCurrentPageNumberOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBaseRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReportSymbols.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Same shape as ThunkClosure2.apply: ids 0 and 1 accept only an empty argument list, any
		/// argument goes to the fallback, and other ids return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			switch (closureid)
			{

				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyRelationRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					else
					{
						arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;

				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						arg = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyBaseRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					else
					{
						arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
			}
			// Fallback for a non-empty argument list, as in the other closures.
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
			}
			else if (!(exp == ReportSymbols.CallXOperator))
			{
				if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				else
				{
					result = exp;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid, so the same rule runs in the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RelationClosure(closureid, env, null);
		}
	}
}

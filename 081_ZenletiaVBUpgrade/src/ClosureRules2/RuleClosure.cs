/*
 * Defines rule closures for the Kablok evaluator, where the integer closureid picks one of the
 * behaviours in apply. Each behaviour first matches the argument list into a fresh frame, or into
 * the empty stream when the shape is wrong. It then adjoins that frame to the captured environment
 * and runs a body that looks up, applies and defines variables through SymbolRegistry symbols. Id
 * 1 splits its single argument into a functor and a rest segment, maps an id-2 closure over the
 * segment, and applies the evaluated functor to the mapped values. Ids 0 and 2 each evaluate one
 * argument, and id 3 either constructs a type or returns the value given. When a match fails,
 * apply falls back on its exp parameter.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.ClosureRules2;



namespace Zenletia.VBUpgrade.ClosureRules2
{
	/// <summary>
	/// Beyond the base environment, an instance holds only closureid, so getcopy can rebuild the
	/// same behaviour for another environment.
	/// </summary>
	[Serializable()]
	public class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly two arguments: for args (A B) the frame binds PackTypeNameSymbol to A
		/// and OptionalTypeSymbol to B. Any other length yields theEmptyStream, which apply treats
		/// as a failed match.
		/// </summary>
		public Flowable ParseBindings(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp.Length() != 2) 
			{
				return KStream.theEmptyStream;
			}
			bindings = bindings.addBinding(new Binding(SymbolRegistry.PackTypeNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			bindings = bindings.addBinding(new Binding(SymbolRegistry.OptionalTypeSymbol, (Flowable) exp.car));
			return bindings;
		}

		/// <summary>
		/// Runs in the environment extended by ParseBindings. If the GlobalShapeMap variable's head
		/// is anything but FALSE, the RunAndContinue path is taken. Otherwise the optional-type
		/// value is tested with the IsString procedure: it is returned unchanged when the test
		/// yields FALSE, and is passed to the constructor keyword procedure when it does not.
		/// </summary>
		public Flowable ChooseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolRegistry.GlobalShapeMapSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
			{
				return this.RunAndContinue(env, globals);
			}
			var isStringArgs = env.lookupVariable(SymbolRegistry.OptionalTypeSymbol).crossCons((Flowable) Compound.nil);
			if (env.lookupVariable(SymbolRegistry.IsStringSymbol).apply(isStringArgs, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
			{
				return env.lookupVariable(SymbolRegistry.OptionalTypeSymbol);
			}
			var constructorArgs = env.lookupVariable(SymbolRegistry.OptionalTypeSymbol).crossCons((Flowable) Compound.nil);
			return env.lookupVariable(SymbolRegistry.ConstructorKeywordSymbol).apply(constructorArgs, null, globals);
		}

		/// <summary>
		/// Both setup calls are forced with forceAllSolutions before the constructor runs, so their
		/// effects happen now rather than when a stream is consumed; their results are discarded.
		/// The constructor then gets the pack type name, not the optional type.
		/// </summary>
		public Flowable RunAndContinue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable addProjectReference = env.lookupVariable(SymbolRegistry.AddProjectReferenceSymbol);
			// The one-element argument list is built on first use and stored back into
			// CachedConstants, so later calls reuse the same Compound.
			Compound referenceArgs = CachedConstants.AddProjectReferenceArgs;
			if (referenceArgs == null) 
			{
				referenceArgs = new Compound((Sexp) CachedConstants.AddProjectReferenceArgument, (Compound) Compound.nil);
				CachedConstants.AddProjectReferenceArgs = referenceArgs;
			}
			addProjectReference.apply(referenceArgs, null, globals).forceAllSolutions();

			Flowable addNamespaceToCut = env.lookupVariable(SymbolRegistry.AddNamespaceToCutSymbol);
			// Cached the same way as the project-reference arguments above.
			Compound namespaceArgs = CachedConstants.AddNamespaceToCutArgs;
			if (namespaceArgs == null) 
			{
				namespaceArgs = new Compound((Sexp) CachedConstants.AddNamespaceToCutArgument, (Compound) Compound.nil);
				CachedConstants.AddNamespaceToCutArgs = namespaceArgs;
			}
			addNamespaceToCut.apply(namespaceArgs, null, globals).forceAllSolutions();

			var constructorArgs = env.lookupVariable(SymbolRegistry.PackTypeNameSymbol).crossCons((Flowable) Compound.nil);
			return env.lookupVariable(SymbolRegistry.ConstructorKeywordSymbol).apply(constructorArgs, null, globals);
		}

		/// <summary>
		/// Matches a list of exactly one element, such as ((f a b)); an empty list or a longer one
		/// yields theEmptyStream. The element is analysed starting from an empty frame.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				return this.EvaluateArgument(exp.car, bindings, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The unchecked expression is captured in the callback state before CheckExpression runs.
		/// Each frame the check produces is then passed to BindValue through call label 0, which
		/// binds that original form.
		/// </summary>
		public Flowable EvaluateArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable checkedFrames = this.CheckExpression(exp, cframe, env, globals);
			int LABEL_FOR_CALLBACK_00 = 0;
			return checkedFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, LABEL_FOR_CALLBACK_00, new object [] {exp, env, globals}));
		}

		/// <summary>
		/// Binds OriginalStructureSymbol to the expression as received, not to the form returned by
		/// wfeCheckExpression.
		/// </summary>
		public Flowable BindValue(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.OriginalStructureSymbol, (Flowable) exp));
		}

		/// <summary>
		/// A null result from wfeCheckExpression ends the match with theEmptyStream; any other
		/// result is treated as a Compound.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (exp != null) 
			{
				return this.BindHeadAndRest((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// For (f a b) this binds FunctorSymbol to f and passes (a b) on as the rest; an empty
		/// compound fails the match.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil) 
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctorSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return this.BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Only exp affects the result: the remaining arguments are wrapped in a SegmentAtom with a
		/// nil tail and bound to RestSymbol, while iseg, env and globals go unused.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		/// <summary>
		/// First maps a fresh id-2 closure over the Rest segment with the MapSegment procedure, so
		/// each remaining element goes through EvalDepthFirst, and defines NewRest with the result.
		/// Then the functor is passed to Eval along with the optimized environment, and the
		/// procedure that comes back is applied to NewRest. Both definitions are forced at once,
		/// and Result is looked up again for the return value.
		/// </summary>
		public Flowable DefineResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var mapArgs = new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossCons((Flowable) Compound.nil));
			((Sexp) env.defineVariable(SymbolRegistry.NewRestSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(mapArgs, null, globals))).forceAllSolutions();

			var evalArgs = env.lookupVariable(SymbolRegistry.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil));
			var evaluated = env.lookupVariable(SymbolRegistry.EvalSymbol).apply(evalArgs, null, globals);
			// crossAppend with nil makes the mapped values the argument list itself, rather than
			// one list argument.
			var results = evaluated.apply(env.lookupVariable(SymbolRegistry.NewRestSymbol).crossAppend((Flowable) Compound.nil), null, globals);
			((Sexp) env.defineVariable(SymbolRegistry.ResultSymbol, results)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}

		/// <summary>
		/// Used by closure id 2, for example by the closures DefineResults maps over a segment;
		/// exactly one argument binds XCoordSymbol, anything else fails.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				bindings = bindings.addBinding(new Binding(SymbolRegistry.XCoordSymbol, (Flowable) exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the bound element with the EvalDepthFirst procedure.
		/// </summary>
		public Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var args = env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons((Flowable) Compound.nil);
			return env.lookupVariable(SymbolRegistry.EvalDepthFirstSymbol).apply(args, null, globals);
		}

		/// <summary>
		/// Used by closure id 0, with the same one-argument rule as BindOneArgument.
		/// </summary>
		public Flowable BindOneOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				bindings = bindings.addBinding(new Binding(SymbolRegistry.XCoordSymbol, (Flowable) exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the bound operand with Eval in the optimized environment, forces the Result
		/// definition, then returns Result as looked up.
		/// </summary>
		public Flowable DefineOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var evalArgs = env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil));
			((Sexp) env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(evalArgs, null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}

		/// <summary>
		/// Callback entry for GenericInternalFunction, keyed by the label set when the callback was
		/// made. Label 0 comes from EvaluateArgument with state {exp, env, globals} and takes arg
		/// itself as the frame. Label 1 comes from apply's CallX branch with state {globals} and
		/// takes the frame from arg's head. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable tempResult = null;
			switch (label) 
			{
				case 1: 
				{
					// The environment adjoined to this closure's own env is also stored in the
					// shared InternalFunction.addjoinresult field before DefineResults uses it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					tempResult = this.DefineResults(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				case 0: 
				{
					tempResult = this.BindValue((Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			}
			return tempResult;
		}

		/// <summary>
		/// Selects the branch in apply; DefineResults creates closures with id 2, and getcopy keeps
		/// the id.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base class.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Each case matches args into a frame and, on success, runs its body in the environment
		/// extended with the matched frame. The exp argument is compared by reference with
		/// CallXOperatorSymbol and also serves as the fallback result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable input = null;
			switch (closureid) 
			{
				case 2: 
				{
					input = this.BindOneArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						tempResult = this.ApplyCollected(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
					}
					
					break;
				}
				case 3: 
				{
					input = this.ParseBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						tempResult = this.ChooseBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
					}
					
					break;
				}
				case 1: 
				{
					input = this.MatchSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						// Outside CallX only the first matched frame is used; under CallX the body
						// runs for every frame in the stream through callback label 1.
						if (exp != SymbolRegistry.CallXOperatorSymbol) 
						{
							tempResult = this.DefineResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
						}
						else
						{
							int LABEL_FOR_CALLBACK_00 = 1;
							tempResult = input.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, LABEL_FOR_CALLBACK_00, new object [] {globals}));
						}
					}
					
					break;
				}
				case 0: 
				{
					input = this.BindOneOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
					if (input != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						tempResult = this.DefineOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
					}
					
					break;
				}
			}
			// A failed match raises only in one case: under CallX it yields the empty stream, a
			// SymbolAtom exp is returned as it is, and anything else throws
			// OutOfTheLanguageException. With a closureid outside 0 to 3, input stays null, so
			// this block is skipped and null is returned.
			if (input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol) 
				{
					tempResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
					{
						tempResult = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return tempResult;
		}

		/// <summary>
		/// Copies keep the behaviour but bind a new environment; passing null globals has no effect
		/// because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}

/*
 * Implements several evaluator special forms in one closure class, with closureid choosing the
 * behaviour inside apply. Each form first matches its argument list into a Frame of bindings, then
 * adjoins that frame to the closure's environment. It then runs a body that finds runtime
 * functions such as PutHash, IterSegment, MapSegment and Eval by symbol lookup. When exp is
 * CallXOperator, the match result is treated as a stream and continued through
 * GenericInternalFunction, which calls back into call with a label; otherwise the first frame is
 * used directly. Form 3 drives form 4 over VbSpecificMaps, and form 1 maps form 2 over an
 * expression's arguments before applying its functor.
 */
using System;

namespace Zenletia.VBUpgrade.AmbClosures
{
	[Serializable]
	public class SpecialFormClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body of form 3: optionally stores every pending entry of VbSpecificMaps, then clears
		/// VbSpecificMaps and returns the result of that assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWhileLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
			// The flag is inverted into test: a non-FALSE GenerateCSharp gives test = FALSE, so no
			// entries are stored; only a FALSE GenerateCSharp makes test TRUE.
			if ((System.Object) env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != (System.Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				test = falseValue;
			}
			else
				test = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((System.Object) test.getHead() == (System.Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(LispSymbols.IterSegment).apply(new SpecialFormClosure(4, env, globals).crossCons(env.lookupVariable(LispSymbols.VbSpecificMaps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The reset happens whether or not entries were stored, so entries left in
			// VbSpecificMaps while GenerateCSharp is not FALSE are discarded.
			return env.setVariable(LispSymbols.VbSpecificMaps, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Form 4's matcher: the argument list must hold exactly one element. Both nil and a list
		/// of two or more yield the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (System.Object) exp.cdr != (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return ParseBindingExpression(exp.car, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Only a ListAtom can match; its expanded content is then split into key and remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return CollectBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
		}
		/// <summary>
		/// Builds the two bindings from the list content. For (a b c), KVariable is bound to a and
		/// VVariable to the remainder (b c) after withEndingAtomToKons; a one-element list like (a)
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Frames are extended by reassignment, because addBinding returns the new frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.KVariable, exp.car));
			exp = exp.cdr;
			// A key with nothing after it is not a valid entry, so the match fails here rather
			// than binding an empty value.
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRemainder(exp.withEndingAtomToKons(), cframe, env, globals);
		}
		/// <summary>
		/// Ends the match by returning the frame itself as the Flowable result; callers read it
		/// back through getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VVariable, exp));
			return cframe;
		}
		/// <summary>
		/// Body of form 4: calls PutHash with the argument order (key, MapsTable, value), taking
		/// all three from the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPrimitiveCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.PutHash).apply(env.lookupVariable(LispSymbols.KVariable).crossCons(env.lookupVariable(LispSymbols.MapsTable).crossCons(env.lookupVariable(LispSymbols.VVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Form 1's matcher: exactly one argument, the expression to evaluate; any other count
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (System.Object) exp.cdr != (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return ExpandSolutions(exp.car, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
		}
		/// <summary>
		/// Matches the expression into Functor and Rest, then flatmaps each resulting frame through
		/// label 0 of call. That step adds OriginalStructure, so every frame produced also carries
		/// the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			flowable = ResolveExpression(exp, cframe, env, globals);
			// The state array order {exp, env, globals} must match how case 0 of call unpacks
			// state[0..2].
			return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Continuation step for label 0: records the unmatched expression under OriginalStructure
		/// in the frame it is given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalStructure, exp));
			return cframe;
		}
		/// <summary>
		/// The expression must pass wfeCheckExpression. A null result means it does not match;
		/// otherwise the checked value is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checked value, so the cast below applies to
			// what wfeCheckExpression returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindHeadAndTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		/// <summary>
		/// An empty compound has no functor and fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// For (f x y), Functor is bound to f and exp moves on to (x y).
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Functor, exp.car));
			exp = exp.cdr;
			// The same tail is passed as both exp and iseg; only exp is used to build the segment.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom over the argument tail ending at nil, and returns the frame
		/// as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of form 1. NewRest is defined by applying MapSegment to a fresh form-2 closure and
		/// Rest, so each argument is evaluated depth-first. Result is then defined as Eval(Functor,
		/// optimized env) applied to the NewRest list. Both defineVariable calls are forced so that
		/// Result exists before the lookup below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLoopVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).apply(new SpecialFormClosure(2, env, globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			(env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Returns the value just defined, not the stream from the application.
			return env.lookupVariable(LispSymbols.Result);
		}
		/// <summary>
		/// Form 2's matcher: binds the single argument to XVariable; zero or several arguments give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (System.Object) exp.cdr != (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, exp.car));
			return frame;
		}
		/// <summary>
		/// Body of form 2: applies EvalDepthFirst to the one-element list holding XVariable's
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.EvalDepthFirst).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Form 0's matcher, the same as form 2's: exactly one argument, bound to XVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (System.Object) exp.cdr != (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, exp.car));
			return frame;
		}
		/// <summary>
		/// Body of form 0: defines Result as Eval of XVariable's value in the optimized
		/// environment, forces it, and returns the defined value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.XVariable).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Result);
		}
		/// <summary>
		/// Continuation entry used by GenericInternalFunction; label selects the step, and state
		/// holds the values captured when the flatmap was built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 2: 
					// Labels 2 and 1 get a matched frame as the head of arg and adjoin it to the
					// closure's env. The result is written to the static
					// InternalFunction.addjoinresult and then passed to the body immediately.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyPrimitiveCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
					break;
				
				case 1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = DefineLoopVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
					break;
				
				case 0: 
					// Label 0 receives the frame itself as arg, not a stream whose head is a
					// frame.
					result = BindWholeExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects which special form apply runs. It is copied by getcopy, and it is set when
		/// RunWhileLoop and DefineLoopVariable build closures 4 and 2.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; every method receives globals again as a parameter.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the form chosen by closureid on args. bindings tracks the match: the empty stream
		/// means the pattern did not fit, and the shared check after the switch then decides the
		/// result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				
				case 4: 
					bindings = ParseBindings(args, env, globals);
					if ((System.Object) bindings != (System.Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// When exp is not CallXOperator, only the first matching frame is used and
						// the body runs at once. With CallXOperator, every frame goes through
						// label 2 of call.
						if ((System.Object) exp != (System.Object) (LispSymbols.CallXOperator))
							result = ApplyPrimitiveCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						else
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{globals}));
					}
					break;
				
				case 2: 
					bindings = ExtractFirstArgument(args, env, globals);
					if ((System.Object) bindings != (System.Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ReturnFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					break;
				
				case 3: 
					// Form 3 takes no arguments; any argument makes the match fail.
					if ((System.Object) args == (System.Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// An empty PairFrame is adjoined so the loop body runs in its own new
						// scope.
						result = RunWhileLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case 1: 
					bindings = ParseArguments(args, env, globals);
					if ((System.Object) bindings != (System.Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The same split as form 4. The direct path evaluates the first frame,
						// while the CallXOperator path continues through label 1 for each frame.
						if ((System.Object) exp != (System.Object) (LispSymbols.CallXOperator))
							result = DefineLoopVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						else
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{globals}));
					}
					break;
				
				case 0: 
					bindings = ExtractFirstArgumentAlt(args, env, globals);
					if ((System.Object) bindings != (System.Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = DefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					break;
				
			}
			// On a failed match, CallXOperator gets an empty stream meaning no solutions. A
			// SymbolAtom exp is returned as the result. Any other exp raises
			// OutOfTheLanguageException.
			if ((System.Object) bindings == (System.Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((System.Object) exp == (System.Object) (LispSymbols.CallXOperator))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same form to another environment; passing null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
}

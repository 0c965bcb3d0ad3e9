/*
 * Implements one closure type whose integer id picks one of four parallel pipelines in apply: ids
 * 3, 2, 1 and 0 run the Head, Tail, Middle and Last methods. Each pipeline first requires exactly
 * one call argument and binds it under SymbolRegistry.z1237703 in a fresh frame. Its stage method
 * then reads that value back, matches it against a one-argument form (functor z1237841) or a
 * two-argument form (functor z1237707), and binds the parts. Finally it applies whatever m237710
 * names to a lazily cached one-element compound. The pipelines differ only in which cached
 * compound they pass.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

 
namespace Zenletia.VBUpgrade.Closures8 {
	/// <summary>
	/// Closure whose behaviour is fixed by closureid rather than by a stored body; instances keep
	/// only the environment passed to the base constructor and the id.
	/// </summary>
	[System.Serializable]
	public class BindingClosure : ClosureAtom {
		/// <summary>
		/// Selects the pipeline in apply; values outside 0 to 3 match no case, so apply returns
		/// null.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// The globals parameter is not used here, which is why getcopy can pass null.
		/// </summary>
		public BindingClosure(int cid, Environment env,Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Returns the stage result when the argument list has exactly one element; otherwise the
		/// result is decided by exp in the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		    Flowable result = null;
			Flowable bindings = null;
			// Every case has the same shape: build a one-binding frame from args, and only if that
			// succeeded, extend env with it and run the matching stage.
			switch (closureid) {
				case 3:
					bindings = ReadHeadBinding(args,env, globals);
					// Read methods return the frame itself on success, so getHead on it yields
					// that frame for adjoin; the empty stream signals a wrong argument count.
					if (bindings != KStream.theEmptyStream) {
						result = EvaluateHeadStage(env.adjoin((Frame) bindings.getHead()), globals);
					}
				break;
				case 2:
					bindings = ReadTailBinding(args,env, globals);
					if (bindings != KStream.theEmptyStream) {
						result = EvaluateTailStage(env.adjoin((Frame) bindings.getHead()), globals);
					}
				break;
				case 1:
					bindings = ReadMiddleBinding(args,env, globals);
					if (bindings != KStream.theEmptyStream) {
						result = EvaluateMiddleStage(env.adjoin((Frame) bindings.getHead()), globals);
					}
				break;
				case 0:
					bindings = ReadLastBinding(args,env, globals);
					if (bindings != KStream.theEmptyStream) {
						result = EvaluateLastStage(env.adjoin((Frame) bindings.getHead()), globals);
					}
				break;
			}

			// Reached with the empty stream only when args did not have exactly one element, for
			// example () or (a b); an unknown closureid leaves bindings null and skips this.
			if (bindings == KStream.theEmptyStream) {
				// Reference comparison against the registry symbol: that one symbol turns a failed
				// match into the empty stream.
				if (exp == SymbolRegistry.m237692) {
					result = KStream.theEmptyStream;
				} else {
					// Any other symbol is returned unchanged; a non-symbol exp is rejected with an
					// exception.
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}



			return result;
			}

		/// <summary>
		/// Copies keep the pipeline id but take the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new BindingClosure(closureid, env,null);
			}

		/// <summary>
		/// Succeeds only for a one-element list: (x) binds z1237703 to x, while () and (x y) both
		/// return the empty stream.
		/// </summary>
		public Flowable ReadHeadBinding( Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
			return frame;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Thin wrapper kept separate from the core so the two can be called independently; it adds no
	/// behaviour.
	/// </summary>
	public Flowable EvaluateHeadStage( Environment env,Globals globals) {
		return EvaluateHeadStageCore(env, globals);
	}

	/// <summary>
	/// A target matching neither form returns Compound.nil, not the empty stream, so apply returns
	/// nil without reaching its fallback.
	/// </summary>
	public Flowable EvaluateHeadStageCore(Environment env,Globals globals) {
		// The lookup result is itself treated as a stream, and its head is the value
		// ReadHeadBinding stored.
		Sexp target = env.lookupVariable(SymbolRegistry.z1237703).getHead();
		Flowable res1 = null;
		Frame frame = PairFrame.nil;
		// The single-argument form is tried before the pair form; each uses its own functor, so
		// the order only decides which check runs first.
		if ((res1 = ReadSingleArgument(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			// The compound is created once on first use, stored in the shared static field, and
			// reused by every later call; exp is passed as null.
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound37=WebClassNames.UnsetCompound37??new Compound(WebClassNames.SessionAtom, Compound.nil), null, globals);
		}

		else if ((res1 = ReadPairArguments(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound37=WebClassNames.UnsetCompound37??new Compound(WebClassNames.SessionAtom, Compound.nil), null, globals);
		}

		else {
		return Compound.nil;
		}

	}


	/// <summary>
	/// A non-null result from the functor check is cast to Compound, and its cdr, the arguments
	/// after the functor, goes to the binder.
	/// </summary>
	public Flowable ReadPairArguments(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707))!= null) {
			return BindPairArguments(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// For arguments (a b), binds m237670 to a and m237704 to b; a list of any other length returns
	/// the empty stream.
	/// </summary>
	public Flowable BindPairArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}


	/// <summary>
	/// Same as ReadPairArguments but for the one-argument functor z1237841.
	/// </summary>
	public Flowable ReadSingleArgument(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237841))!= null) {
			return BindSingleArgument(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// For arguments (a), binds m237670 to a; () or (a b) return the empty stream, and m237704
	/// stays unbound.
	/// </summary>
	public Flowable BindSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Identical check to ReadHeadBinding, used by closureid 2.
	/// </summary>
	public Flowable ReadTailBinding( Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
			return frame;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	public Flowable EvaluateTailStage( Environment env,Globals globals) {
		return EvaluateTailStageCore(env, globals);
	}

	/// <summary>
	/// Same flow as EvaluateHeadStageCore; only the cached compound passed to m237710 differs.
	/// </summary>
	public Flowable EvaluateTailStageCore(Environment env,Globals globals) {
		Sexp target = env.lookupVariable(SymbolRegistry.z1237703).getHead();
		Flowable res1 = null;
		Frame frame = PairFrame.nil;
		if ((res1 = ReadTailSingleArgument(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			// UnsetCompound38 is built once from ServerAtom and shared across calls.
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound38=WebClassNames.UnsetCompound38??new Compound(WebClassNames.ServerAtom, Compound.nil), null, globals);
		}

		else if ((res1 = ReadTailPairArguments(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound38=WebClassNames.UnsetCompound38??new Compound(WebClassNames.ServerAtom, Compound.nil), null, globals);
		}

		else {
		return Compound.nil;
		}

	}


	/// <summary>
	/// Pair-form match for the Tail pipeline; fails with the empty stream when the functor is not
	/// z1237707.
	/// </summary>
	public Flowable ReadTailPairArguments(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707))!= null) {
			return BindTailPairArguments(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Requires exactly two arguments, binding them in order to m237670 and m237704.
	/// </summary>
	public Flowable BindTailPairArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}


	/// <summary>
	/// Single-argument match for the Tail pipeline via functor z1237841.
	/// </summary>
	public Flowable ReadTailSingleArgument(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237841))!= null) {
			return BindTailSingleArgument(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	public Flowable BindTailSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Identical check to ReadHeadBinding, used by closureid 1.
	/// </summary>
	public Flowable ReadMiddleBinding( Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
			return frame;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	public Flowable EvaluateMiddleStage( Environment env,Globals globals) {
		return EvaluateMiddleStageCore(env, globals);
	}

	/// <summary>
	/// Same flow as EvaluateHeadStageCore, passing the compound cached in UnsetCompound47.
	/// </summary>
	public Flowable EvaluateMiddleStageCore(Environment env,Globals globals) {
		Sexp target = env.lookupVariable(SymbolRegistry.z1237703).getHead();
		Flowable res1 = null;
		Frame frame = PairFrame.nil;
		if ((res1 = ReadMiddleSingleArgument(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			// UnsetCompound47 is built once from ResponseAtom on first use.
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound47=WebClassNames.UnsetCompound47??new Compound(WebClassNames.ResponseAtom, Compound.nil), null, globals);
		}

		else if ((res1 = ReadMiddlePairArguments(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound47=WebClassNames.UnsetCompound47??new Compound(WebClassNames.ResponseAtom, Compound.nil), null, globals);
		}

		else {
		return Compound.nil;
		}

	}


	/// <summary>
	/// Pair-form match for the Middle pipeline; a non-matching functor returns the empty stream.
	/// </summary>
	public Flowable ReadMiddlePairArguments(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707))!= null) {
			return BindMiddlePairArguments(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// For (a b), binds m237670 to a and m237704 to b; other lengths fail.
	/// </summary>
	public Flowable BindMiddlePairArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}


	/// <summary>
	/// Single-argument match for the Middle pipeline via functor z1237841.
	/// </summary>
	public Flowable ReadMiddleSingleArgument(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237841))!= null) {
			return BindMiddleSingleArgument(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Binds m237670 only when exactly one argument follows the functor.
	/// </summary>
	public Flowable BindMiddleSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Identical check to ReadHeadBinding, used by closureid 0.
	/// </summary>
	public Flowable ReadLastBinding( Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
			return frame;
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	public Flowable EvaluateLastStage( Environment env,Globals globals) {
		return EvaluateLastStageCore(env, globals);
	}

	/// <summary>
	/// Same flow as EvaluateHeadStageCore, passing the compound cached in UnsetCompound39.
	/// </summary>
	public Flowable EvaluateLastStageCore(Environment env,Globals globals) {
		Sexp target = env.lookupVariable(SymbolRegistry.z1237703).getHead();
		Flowable res1 = null;
		Frame frame = PairFrame.nil;
		if ((res1 = ReadLastSingleArgument(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			// UnsetCompound39 is built once from RequestAtom and reused by both branches.
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound39=WebClassNames.UnsetCompound39??new Compound(WebClassNames.RequestAtom, Compound.nil), null, globals);
		}

		else if ((res1 = ReadLastPairArguments(target,frame,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) res1.getHead());
			return env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound39=WebClassNames.UnsetCompound39??new Compound(WebClassNames.RequestAtom, Compound.nil), null, globals);
		}

		else {
		return Compound.nil;
		}

	}


	/// <summary>
	/// Pair-form match for the Last pipeline; fails with the empty stream on a different functor.
	/// </summary>
	public Flowable ReadLastPairArguments(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707))!= null) {
			return BindLastPairArguments(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Two arguments go to m237670 and m237704 in order; any other count fails.
	/// </summary>
	public Flowable BindLastPairArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}


	/// <summary>
	/// Single-argument match for the Last pipeline via functor z1237841.
	/// </summary>
	public Flowable ReadLastSingleArgument(Sexp exp,Frame cframe, Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237841))!= null) {
			return BindLastSingleArgument(((Compound)exp).cdr, cframe, env,globals);
		}

		else {
			return KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Binds m237670 when exactly one argument is present, otherwise returns the empty stream.
	/// </summary>
	public Flowable BindLastSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
			return cframe;
		}

		else {
			return KStream.theEmptyStream;
		}

	}
	}
}

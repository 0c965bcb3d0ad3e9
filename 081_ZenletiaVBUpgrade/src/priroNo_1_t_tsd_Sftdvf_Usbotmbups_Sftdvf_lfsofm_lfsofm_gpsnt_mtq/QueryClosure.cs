/*
 * Implements three closures selected by closureid, each taking exactly one argument. Id 0
 * evaluates the argument with Eval against an optimized environment, and id 2 runs EvalDepthFirst
 * on it. Id 1 splits a well-formed compound argument into Functor and Rest, maps an id-2 closure
 * over Rest, then evaluates the functor and applies it to those mapped values. Frames are threaded
 * through streams: each binding step returns a frame or the empty stream, and flatmap
 * continuations come back through call with a numeric label and a state array. A failed binding
 * falls back on the caller form.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	[System.Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Returns the stream of frames from EvaluateAndFlatten for a one-element argument list; ()
		/// or a list of two or more elements gives the empty stream.
		/// </summary>
		public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return this.EvaluateAndFlatten(exp.car, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable ret0 = null;
			// Ids outside 0 to 2 match no case, leave ret0 null and return null.
			switch (this.closureid)
			{
				case 2:
					ret0 = BindHeadFrame(args, this.env, globals);
					if (!object.ReferenceEquals(ret0, KStream.theEmptyStream))
					{
						ret = ApplyCollected(this.env.adjoin((Frame) ret0.getHead()), globals);
					}

					break;
				case 1:
					ret0 = EvaluateSingleArgument(args, this.env, globals);
					if (!object.ReferenceEquals(ret0, KStream.theEmptyStream))
					{
						// Without CallxOperator only the head frame is used; with it, every frame
						// goes through call label 1, which runs ComputeSolutions for each one.
						if (!object.ReferenceEquals(exp, FormSymbols.CallxOperator))
						{
							ret = ComputeSolutions(this.env.adjoin((Frame) ret0.getHead()), globals);
						} else
						{
							Flowable stream = ret0;
							QueryClosure closure_temp = this;
							int temp_int = 1;
							// State index 0 is read back as Globals in call label 1.
							object[] state_temp = new object[] {globals};
							ret = stream.flatmap(new GenericInternalFunction(closure_temp, temp_int, state_temp));
						}
					}

					break;
				case 0:
					ret0 = BindFirstItem(args, this.env, globals);
					if (!object.ReferenceEquals(ret0, KStream.theEmptyStream))
					{
						ret = OptimizeAndStore(this.env.adjoin((Frame) ret0.getHead()), globals);
					}

					break;
			}

			if (object.ReferenceEquals(ret0, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, FormSymbols.CallxOperator))
				{
					ret = KStream.theEmptyStream;
				} else if (exp is SymbolAtom)
				{
					ret = exp;
				} else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return ret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Chains the structural check with BindArgument: each frame from CheckAndEvaluate is
		/// extended through call label 0. The state array holds this method's exp, which the
		/// reassignment inside CheckAndEvaluate does not change, so OriginalStructure is bound to
		/// the form as it was passed in.
		/// </summary>
		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable sexpr = null;
			sexpr = this.CheckAndEvaluate(exp, cframe, env, globals);
			Flowable s0 = sexpr;
			QueryClosure closure_temp = this;
			int temp_int = 0;
			object[] state_temp = new object[] {exp, env, globals};
			return s0.flatmap(new GenericInternalFunction(closure_temp, temp_int, state_temp));
		}

		public Flowable BindArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.OriginalStructure, exp));
			return cframe;
		}

		public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeCheckExpression rejects the form; a non-null result is cast to
			// Compound, so it must be one.
			if (!object.ReferenceEquals(exp = WfeHelper.wfeCheckExpression(exp), null))
			{
				return this.BindFirstAndRest((Compound) exp, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Functor to the head and moves past it; an empty compound gives the empty stream.
		/// Example: (f a b) binds Functor to f and leaves (a b) for BindRemainingSegment.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Functor, exp.car));
				exp = exp.cdr;
			} else
			{
				return KStream.theEmptyStream;
			}

			return this.BindRemainingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list; iseg is not read here.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The steps must run in this order. NewRest is first defined from MapSegment applied to an
		/// id-2 closure and Rest. Result then evaluates Functor with Eval in the optimized
		/// environment and applies that value to the NewRest elements. forceAllSolutions is called
		/// on what each defineVariable returns before the next step reads it.
		/// </summary>
		public Flowable ComputeSolutions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(FormSymbols.NewRest, env.lookupVariable(FormSymbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(FormSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(FormSymbols.Result, env.lookupVariable(FormSymbols.Eval).apply(env.lookupVariable(FormSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(FormSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(FormSymbols.Result);
		}

		/// <summary>
		/// Uses the same one-argument test as the other binders and binds X; this is the binder for
		/// id 2.
		/// </summary>
		public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.X, exp.car));
			} else
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Applies EvalDepthFirst to the single X value, with null as the caller form.
		/// </summary>
		public Flowable ApplyCollected(Environment env, Globals globals)
		{
			return env.lookupVariable(FormSymbols.EvalDepthFirst).apply(env.lookupVariable(FormSymbols.X).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Same test and binding as BindHeadFrame, but this one feeds id 0.
		/// </summary>
		public Flowable BindFirstItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.X, exp.car));
			} else
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Evaluates X with Eval in the optimized environment, forces all its solutions, and
		/// returns Result.
		/// </summary>
		public Flowable OptimizeAndStore(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(FormSymbols.Result, env.lookupVariable(FormSymbols.Eval).apply(env.lookupVariable(FormSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(FormSymbols.Result);
		}

		/// <summary>
		/// Flatmap continuation entry. Label 1 comes from apply's id-1 CallxOperator path with
		/// state {globals}, and label 0 from EvaluateAndFlatten with state {exp, env, globals}. arg
		/// is the element being continued, and other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 1:
					// addjoinresult is a static field on InternalFunction; it is assigned right
					// before it is read.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					ret = this.ComputeSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					ret = this.BindArgument((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				default:
			break;
			}

			return ret;
		}
		public int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
	}

}

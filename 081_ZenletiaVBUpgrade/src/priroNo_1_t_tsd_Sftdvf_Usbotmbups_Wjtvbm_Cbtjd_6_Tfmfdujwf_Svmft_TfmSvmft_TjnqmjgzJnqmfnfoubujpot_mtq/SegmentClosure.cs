/*
 * Runs a native closure for an s-expression evaluator, with the work picked by an integer id. Id 0
 * evaluates its one argument in the captured environment. Id 2 passes its one argument to whatever
 * is bound to eval-depth-first. Id 1 splits a form into functor and rest, maps over the rest, and
 * then applies the evaluated functor to the mapped elements. apply first captures the arguments
 * into a frame, adjoins that frame onto the environment, and then runs the chosen step. Steps that
 * extend frames through flatmap come back into this object through call, using a label and a state
 * array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	[Serializable]
	public class SegmentClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply (0, 1 or 2). Any other value leaves sigma null, so apply
		/// returns null. getcopy carries this id to the copy.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// Only env reaches the base constructor. globals is neither stored nor passed on, so the
		/// id and env together fully set up the closure.
		/// </summary>
		public  SegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list. exp is the form being evaluated, and it is compared by
		/// reference with the callxoperator symbol. Each branch first builds sigma, which is a
		/// frame or a stream of frames. The branch runs its step only when sigma is not the shared
		/// KStream.theEmptyStream instance.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sigma = null;
			switch (closureid)
			{
				case 2:
					// Id 2: for args (a), x is bound to a in a fresh frame, and eval-depth-first
					// is then applied to (a) in the extended environment.
					sigma = this.CaptureXForMap(args, env, globals);
					if (sigma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The first element of sigma is cast to Frame and adjoined as a new layer
						// over the captured environment, so a lookup of x finds the argument.
						retval = this.ApplyEvalDepthFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sigma.getHead()), globals);
					}
					break;

				case 1:
					// Id 1: the single argument is checked and split, giving frames that hold
					// functor, rest and original-structure.
					sigma = this.EvaluateHead(args, env, globals);
					if (sigma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// If exp is anything other than the callxoperator symbol, only the first
						// frame of sigma is used. When exp is that symbol, every frame is sent
						// through call label 1 to RunMapSegment, and flatmap joins the results.
						if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.CallXOperatorSymbol)
						{
							retval = this.RunMapSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sigma.getHead()), globals);
						}
						else
						{
							retval = sigma.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;

				case 0:
					// Id 0: same one-element capture as id 2, but the argument is handed to eval
					// together with the optimized environment.
					sigma = this.CaptureXForEval(args, env, globals);
					if (sigma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retval = this.RunEvalResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sigma.getHead()), globals);
					}
					break;

				default:
					break;
			}
			// This block runs when the argument list was not exactly one element long or the
			// expression check failed. The empty check compares references only.
			if (sigma == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Outside callxoperator, a bare symbol is returned unchanged and any other form
				// raises OutOfTheLanguageException. Calls made in this file pass null for exp, so
				// a failure there reaches the throw.
				if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.CallXOperatorSymbol)
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				else
				{
					// Under callxoperator, a failed match gives the empty stream instead of an
					// error.
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return retval;
		}

		/// <summary>
		/// Final step of the id 1 chain. It adds original-structure, bound to the checked form, to
		/// a frame that already holds functor and rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.OriginalStructureSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Passes exp through WfeHelper.wfeCheckExpression. A null result means the check failed
		/// and gives the empty stream. Otherwise the returned form is cast to Compound and split by
		/// BindFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// For (f a b), functor is bound to f and (a b) is passed on. The nil list gives the empty
		/// stream, so a form needs at least one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Wraps the remaining list in a SegmentAtom with nil and binds that to rest. For (f a b),
		/// rest holds a segment over (a b). The extended frame is both the new frame and the
		/// Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Has two effects on env, each forced before the next starts. First, new-rest is set to
		/// the result of applying map-segment to the list (an id 2 closure over env, the rest
		/// value). Second, eval is applied to (functor, env.optimize()), the value it returns is
		/// applied to new-rest appended to nil, and the outcome is stored as result. The order
		/// matters because the second step reads new-rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMapSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.NewRestSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.MapSegmentSymbol).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentClosure(2, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.ResultSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.EvalSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// The value is read back from env rather than taken from the calls, so it is whatever
			// the last define of result left in this environment.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.ResultSymbol);
		}

		/// <summary>
		/// Accepts only a one-element list. (a) gives a fresh frame with x bound to a. Nil or a
		/// longer list gives the empty stream. Used by id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureXForMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape check and binding as CaptureXForMap, used by id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureXForEval(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies eval to (x, env.optimize()), so the argument bound to x is evaluated against
		/// this environment. The define is forced so result exists before the lookup below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEvalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.ResultSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.EvalSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Read back through a lookup, as in RunMapSegment.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.ResultSymbol);
		}

		/// <summary>
		/// Entry point for id 1. A one-element list (e) is passed on with an empty frame, where e
		/// is the form to split. Any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateThenFlatMap(exp.car, newframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the frames holding functor and rest, then flatmaps each one through call label 0.
		/// The state array holds exp, env and globals in that order so call can add
		/// original-structure. Any change to that order must be matched in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sigma = EvaluateChecked(exp, cframe, env, globals);
			return sigma.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// eval-depth-first is looked up in env at call time, not at construction. It is applied to
		/// a one-element list holding x's value, with a null expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEvalDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq.SegmentSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Callback for the GenericInternalFunction objects built in this class. label chooses the
		/// step and state holds the objects captured when that function was built. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				case 1:
					// Label 1 adjoins the frame onto this closure's own env, not one taken from
					// state. The result goes into the static InternalFunction.addjoinresult field,
					// which every instance shares and each call overwrites, and is then passed to
					// RunMapSegment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = RunMapSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;

				case 0:
					// Label 0: state is {exp, env, globals}, as set in EvaluateThenFlatMap, and
					// arg is a frame produced by EvaluateChecked.
					retval = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return retval;
		}

		/// <summary>
		/// Returns a closure with the same id bound to a different environment. Passing null for
		/// globals loses nothing, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentClosure(closureid, env, null);
		}
	}
}

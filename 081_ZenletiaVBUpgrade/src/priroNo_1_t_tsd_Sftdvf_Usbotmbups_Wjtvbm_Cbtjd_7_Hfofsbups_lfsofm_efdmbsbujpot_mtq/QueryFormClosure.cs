/*
 * Implements two closure kinds whose behaviour is picked by the integer id stored at construction,
 * each handled in its own switch branch of apply. Each branch first matches the argument list by
 * building a binding frame, or returns KStream.theEmptyStream when the shape does not match. On a
 * match it adjoins that frame's head to the captured environment and runs a body method that reads
 * the bound symbols back out of the environment. In QueryFormClosure id 1, a form is split into
 * Functor, Rest and OriginalStructure, each Rest element is evaluated through an id 2 instance,
 * and the evaluated functor is then applied to the results. When matching fails, both apply
 * methods fall back on the exp argument: empty stream for CallXOperator, the symbol itself for any
 * other SymbolAtom, otherwise an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	// QueryFormClosure
	[System.Serializable]
	public class QueryFormClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher used by id 3. The test accepts exactly one argument: args (a) give a frame
		/// binding XSymbol to a, while () or (a b) give the empty stream. It is the same test as
		/// FrameFromFirst and FirstArgumentFrame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads as not (empty list or more than one element), so it holds only when
			// exp is non-nil and its cdr is nil.
			if (!((((object) exp) == ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object) exp.cdr) != ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				fr = fr.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				return fr;
			}
			// The empty stream is the no-match signal that apply compares against by reference.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3 returns whatever XSymbol is bound to, so a one-argument call yields its
		/// argument unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveVariable(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol);
		}
		/// <summary>
		/// Matcher for id 1. It uses the same one-argument test but, instead of binding XSymbol, it
		/// takes the single argument apart into a stream of frames.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((object) exp) == ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object) exp.cdr) != ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// Starts from the empty frame, so each resulting frame holds only the bindings
				// added by EvaluateExpression and AddBindingFrame.
				return this.EvaluateAndFlatten(exp.car, fr, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Produces frames holding Functor and Rest from EvaluateExpression. It then extends every
		/// one of those frames with OriginalStructure through call label 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable hierElOpt = null;
			hierElOpt = this.EvaluateExpression(exp, cframe, env, globals);
			// The state array order {exp, env, globals} must match the indexes read in call's case
			// 0.
			return hierElOpt.flatmap((new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals})));
		}
		/// <summary>
		/// Continuation for call label 0: it adds OriginalStructure, bound to the whole unsplit
		/// expression, on top of a frame that already holds Functor and Rest.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.OriginalStructure, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)))));
			return cframe;
		}
		/// <summary>
		/// The expression is first passed through WfeHelper.wfeCheckExpression. A null result from
		/// that check means no match and gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The checked value replaces exp, and it is this replaced value that is cast to
			// Compound and split.
			if ((((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) != null))
			{
				return this.BindLeadingTerm(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits a non-empty list into head and tail. For (f a b), Functor is bound to f and the
		/// tail (a b) is handed on to BindSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingTerm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list cannot supply a functor, so it gives the empty stream and apply takes
			// its fallback path.
			if (!(((object) exp) == ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Functor, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The tail is passed twice; BindSegment only wraps its first argument.
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom built from the tail and Compound.nil, then returns the
		/// extended frame as the match result.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Rest, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		/// <summary>
		/// Body for id 1, run in an environment where Functor and Rest are bound. First it defines
		/// NewRest: MapSegment's value is applied to the list (new id 2 closure, Rest), and the id
		/// 2 closure evaluates one element through EvalDepthFirst. Next it defines Result: Eval is
		/// applied to (Functor, env.optimize()), and the value it returns is applied to NewRest
		/// appended with nil. NewRest must be defined before the second step, which reads it. Each
		/// definition is forced with forceAllSolutions.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.NewRest, (((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.MapSegment))).apply(((new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.QueryFormClosure(2, env, globals)).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Rest).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))))).forceAllSolutions();
			((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Result, ((((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Eval))).apply(((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Functor).crossCons((((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)).apply(((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.NewRest)).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))))).forceAllSolutions();
			// The result is read back from the environment rather than taken from the
			// defineVariable call.
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Result);
		}
		/// <summary>
		/// Matcher for id 2, the per-element closure that DefineResult hands to MapSegment. It
		/// binds XSymbol when given exactly one argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameFromFirst(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((object) exp) == ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object) exp.cdr) != ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				fr = fr.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				return fr;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2: looks up EvalDepthFirst and applies it to the one-element list (X). It
		/// returns that stream directly, without defining anything.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.EvalDepthFirst)).apply(((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}
		/// <summary>
		/// Matcher for id 0, with the same one-argument test, binding XSymbol to the sole argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstArgumentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((((object) exp) == ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object) exp.cdr) != ((object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				fr = fr.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)))));
				return fr;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 0: evaluates the bound X with Eval against env.optimize(), forces every
		/// solution into Result, and returns Result's binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Result, (((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Eval))).apply(((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.XSymbol).crossCons((((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))))).forceAllSolutions();
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Result);
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects this class builds,
		/// which pass their label, their saved state array and the current stream element.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) 
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1:
				{
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so its value is shared by every
					// closure that writes that field.
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin ( ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() ) ) ;
					// Label 1 comes from apply's CallXOperator branch. state[0] holds globals, and
					// arg's head is the frame produced for one match.
					result = this.DefineResult ( global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,  ((global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0])  ) ;
					break;
				}
				case 0:
				{
					// Label 0 comes from EvaluateAndFlatten. Here arg is a frame holding Functor
					// and Rest, and state is {exp, env, globals}.
					result = this.AddBindingFrame ( ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0])  ,  ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg )  ,  ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1])  ,  ((global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2])  ) ;
					break;
				}
			}
			return result;
		}
		#region Methods

		/// <summary>
		/// Selects the switch branch in apply. getcopy carries it over, so a copy keeps the same
		/// behaviour.
		/// </summary>
		public int closureid = 0 ;




		/// <summary>
		/// Only env is kept, through the base class. The body runs in env adjoined with the match
		/// frame.
		/// </summary>
		public QueryFormClosure( int cid , global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// args is the argument list. exp is either the CallXOperator marker or the form being
		/// evaluated, and it is also used to decide what happens when matching fails.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (this.closureid)
			{
				case 2:
					res = this.FrameFromFirst(args, this.env, globals);
					if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Only the head of the matcher's result is adjoined, which for these
						// matchers is the single frame they build.
						result = this.ApplyFirstArgument(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					}
					break;
				case 3:
					res = this.BindHead(args, this.env, globals);
					if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Identity: the sole argument is returned as the result.
						result = this.ResolveVariable(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					}
					break;
				case 1:
					res = this.EvaluateHead(args, this.env, globals);
					if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without CallXOperator, only the first matched frame is evaluated. With
						// CallXOperator, every frame in the stream is evaluated through call label
						// 1.
						if (exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.CallXOperator)
						{
							result = this.DefineResult(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
						}
						else
						{
							// flatmap concatenates the Result streams of all matched frames into
							// one stream.
							result = res.flatmap((new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals})));
						}
					}
					break;
				case 0:
					res = this.FirstArgumentFrame(args, this.env, globals);
					if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.DefineOptimized(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					}
					break;
			}
			// Also reached for any id whose matcher returned the empty stream, for example a call
			// with zero or two arguments.
			if (res == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under CallXOperator a failed match simply yields no solutions.
				if (exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.CallXOperator)
				{
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator, a bare symbol whose match failed is returned as it
					// stands, not evaluated.
					if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other unmatched expression is reported as not part of the language.
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same closure id to a new environment. globals is passed as null, and the
		/// constructor does not keep it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.QueryFormClosure(this.closureid, env, null);
		}

		#endregion





	}


	// ConjunctionClosure
	[System.Serializable]
	public class ConjunctionClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for id 0. It looks up six values (Ident, TypesList, ArgsQuery, Declarations, Body,
		/// Modifiers) in that order and applies ClassDestructorResult's value to them as one list.
		/// Reordering the crossCons chain changes which value sits in which position.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.ClassDestructorResult)).apply(((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Ident)).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.TypesList).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.ArgsQuery).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Declarations).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Body).crossCons((env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.Modifiers).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}
		#region Methods

		/// <summary>
		/// Only id 0 has a branch in apply.
		/// </summary>
		public int closureid = 0 ;




		public ConjunctionClosure( int cid , global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (this.closureid)
			{
				case 0:
					// Id 0 takes no arguments: it matches only when args is exactly Compound.nil.
					if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// PairFrame.nil serves as the match result, so its head is what gets
						// adjoined before the six lookups run.
						result = this.ApplyCombinedRule(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					}
					else
					{
						// Any argument makes the call fail, which sends it to the fallback below.
						res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Same fallback rules as QueryFormClosure.apply: empty stream under CallXOperator, the
			// symbol for a SymbolAtom, otherwise OutOfTheLanguageException.
			if (res == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.KeywordSymbols.CallXOperator)
				{
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Copies keep the closure id and take the new environment.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq.ConjunctionClosure(this.closureid, env, null);
		}

		#endregion





	}


} // - namespace

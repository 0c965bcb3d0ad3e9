/*
 * Matches the query term stored under SymbolCatalog.Expression against a few term shapes and, on a
 * match, builds and evaluates a result call. BindSingleArgument or BindSingleArgumentFrame put a
 * lone argument into a fresh frame. EvaluateQuery reads it back, trying a two-argument DotType
 * term first and then a CallType term whose first argument is such a DotType term. Each matcher
 * returns either a frame binding SymbolX and SymbolY or KStream.theEmptyStream, and callers test
 * that sentinel by reference to choose a branch. The matched frame is adjoined to the environment
 * so that the result call, built from DotMarker, ArrowRes and IdMarker, can look up SymbolX.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	[System.Serializable()]public partial class LogicQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Turns an argument list into a one-binding frame under SymbolCatalog.Expression, which
		/// EvaluateQuery later reads back with lookupVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated OR holds only for a list of exactly one element: (e) passes, while ()
			// and (e f) both fall through to the empty stream.
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the extended frame, so the result must be reassigned.
				// Starting from PairFrame.nil means the frame holds only this binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				// An argument count other than one yields no solutions rather than an error.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point that takes an environment already holding the Expression binding and defers
		/// to EvaluateQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateQuery(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first value bound to Expression, so any later values in that
			// stream are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the match result in pos. Any result other
			// than the empty-stream sentinel means the term was DotType with two arguments.
			if (!System.Object.ReferenceEquals(pos = this.CheckAssertFunctor(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The head of the match is the frame holding SymbolX and SymbolY. Adjoining it
				// lets RunQueryStream resolve SymbolX through env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos.getHead());
				// RunQueryStream sees the adjoined env, not the caller's original one.
				return this.RunQueryStream(env, globals);
			}
			else
			{
				// Reached only when the DotType shape failed, so the CallType form is tried on the
				// same term with the same empty starting frame.
				if (!System.Object.ReferenceEquals(pos = this.TryAlternativeRule(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Only the first solution of the conjunction expansion is used; any further
					// frames in pos are not visited here.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pos.getHead());
					// From here the result call matches RunQueryStream's, minus the ParamListType
					// forcing step. A change to the result shape has to be made in both places.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_0 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_2 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker);
					// The one-element list holding VbRuntimeNames.Count is created on first use
					// and cached in a static field, so later calls reuse the same Compound
					// instance.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound variable = global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound100 ?? (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Count, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// The call is DotMarker applied to a two-element list: the ArrowRes result
					// over SymbolX, then the IdMarker result over the cached list.
					return pos_0.apply(pos_1.crossCons(pos_2.apply(variable, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					// When neither shape matches, this returns Compound.nil, not
					// KStream.theEmptyStream as the matchers do.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Accepts only a term whose functor is CallType and hands its argument list to
		/// ExpandConjunction. Any other term yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternativeRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the functor did not match. A non-null result is cast to
			// Compound, and its cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.CallType)) != null)
			{
				// Every argument of the CallType term is treated as one conjunct, processed left
				// to right.
				return this.ExpandConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first conjunct and then chains the remaining ones through a flatmap
		/// continuation, so each frame from the first conjunct feeds the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list produces no solutions. A CallType term with no arguments
			// therefore never matches.
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The first conjunct must be a two-argument DotType term, which yields a frame
				// with SymbolX and SymbolY.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_0 = this.CheckFirstFunctor(exp.car, cframe, env, globals);
				// The integer selects which internal routine of this object
				// GenericInternalFunction invokes as the continuation.
				int tmp_1 = 55;
				// The array carries the remaining conjuncts, env and globals, so the continuation
				// can go on with the same context as this call.
				object[] tmp_2 = new object[3];
				tmp_2[0] = exp.cdr;
				tmp_2[1] = env;
				tmp_2[2] = globals;
				// flatmap runs the continuation once per frame from the first conjunct; an empty
				// first match gives an empty overall result.
				return tmp_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, tmp_1, tmp_2));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a one-element list whose single item is a ParamListType term with no arguments,
		/// and returns the unchanged starting frame on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same exactly-one-element test as BindSingleArgument: (p) passes, while () and (p
			// q) give the empty stream.
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.CheckOperandFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Strips a ParamListType functor and passes its arguments to ReturnFrameIfEmpty. Any other
		/// functor yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ParamListType)) != null)
			{
				// The cdr is the argument list of the matched term, which must be empty for a
				// match.
				return this.ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for an empty argument list. It adds no bindings, so the caller's frame
		/// passes through as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the first conjunct of a CallType term and accepts the same DotType shape as
		/// CheckAssertFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return this.BindPairArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two arguments of a DotType term to SymbolX and SymbolY in that order. For (a
		/// b) the frame gets X = a and Y = b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any count other than two, such as (a) or (a b c), is rejected with the empty stream,
			// so exp.cdr.car below is always present.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp to its cdr makes the next car the second argument.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates the result of a DotType query against an env in which SymbolX is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the ParamListType value to an empty argument list and forces all its
			// solutions before the result is built. The returned stream is discarded, so only the
			// effects of that evaluation matter.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ParamListType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_0 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker);
			// SymbolX comes from the frame adjoined in EvaluateQuery. Without that adjoin, this
			// lookup would not see the matched argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pos_2 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker);
			// The same lazily cached list as in EvaluateQuery, shared through the static field.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound variable = global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound100 ?? (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Count, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// The result is whatever DotMarker returns when given the ArrowRes result and the
			// IdMarker result as its two arguments.
			return pos_0.apply(pos_1.crossCons(pos_2.apply(variable, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts a DotType term with exactly two arguments. This is the first shape EvaluateQuery
		/// tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				// On a match, the returned frame holds SymbolX and SymbolY bound to the two
				// arguments.
				return this.BindAssertArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds SymbolX to the first argument and SymbolY to the second. A list whose length is
		/// not two gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length is checked first so that both car reads below have an element to read.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Has the same logic as BindSingleArgument: a one-element list gives a fresh frame binding
		/// Expression, and any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the environment and globals straight on to Evaluate and returns its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDelegate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.Evaluate(env, globals);
		}
	}
}

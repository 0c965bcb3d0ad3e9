/*
 * Implements four rule closures for a stream-based matching runtime; closureid picks which one
 * apply runs. Each entry tries to destructure its argument list into a Frame of symbol bindings.
 * It then evaluates a follow-up query in the closure's environment extended with that frame.
 * Matching helpers return either a Frame or KStream.theEmptyStream, and the caller tests for the
 * empty stream by reference. Multi-solution steps go through flatmap with a
 * GenericInternalFunction, which calls back into call with an integer label and a saved state
 * array. Several argument lists are built on first use and cached in static Literals fields that
 * every instance shares.
 */
using System;
using System.Resources;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	/// <summary>
	/// Serializable closure atom whose behaviour depends only on closureid and the environment it
	/// captures. getcopy rebinds the same behaviour to another environment.
	/// </summary>
	[System.Serializable()]
	public class QueryFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closure 3. It accepts exactly one argument and binds SubDecl to that
		/// argument without checking its shape. For example, (x) yields a frame {SubDecl = x},
		/// while () or (x y) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeVariableFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame; addBinding returns a new frame, so the result must be
			// reassigned.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Rejects an empty list and any list with more than one element, so only
			// single-element argument lists go on.
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			// The cast assumes the argument is itself a Flowable, as every Sexp bound in this file
			// is.
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;

		}
		/// <summary>
		/// Body of closure 3: calls the function bound to DefaultChangeRubyEventParamsToWfcEvent
		/// with the one-element list (SubDecl). Its stream is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTailQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// SubDecl resolves only because apply adjoined the frame from MakeVariableFrame before
			// calling here.
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.DefaultChangeRubyEventParamsToWfcEvent).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

		}

		/// <summary>
		/// Entry matcher for closure 2. Its single argument must match the VbSubDecl shape checked
		/// in ProcessFlatMapped; otherwise the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			// exp.car is the lone argument; cframe is still empty at this point.
			return ProcessFlatMapped(exp.car, cframe, env, globals);

		}
		/// <summary>
		/// Matches the seven-field VbSubDecl pattern and then, for each resulting frame, also binds
		/// SubDecl to the whole matched expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFlatMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowable = null;

			// Produces either the seven-binding frame or the empty stream.
			theFlowable = CheckFunctorExpression(exp, cframe, env, globals);
			// Label 3 routes each frame back through call to AddVariableBinding. The state array
			// must keep the order exp, env, globals because call reads it by index.
			return theFlowable.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[3]
			{
			exp,env,globals
			}));
		}
		/// <summary>
		/// Continuation for label 3: adds SubDecl, bound to the whole original expression, on top
		/// of the seven field bindings already in cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddVariableBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));

			return cframe;

		}
		/// <summary>
		/// Checks that exp has the VbSubDecl functor, then hands the remaining fields to
		/// BindSevenArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// wfeFunctorCheckExpression returns null when exp does not match the functor. On a
			// match it returns a Compound, which the next line casts and strips of its head.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.VbSubDecl)) != null)
			{
				// Example: (vbSubDecl m t n a i b h) gives cdr (m t n a i b h), which has the
				// seven elements needed next.
				return BindSevenArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Binds the seven positional fields in a fixed order: Modifiers, Type, MethodName, Args,
		/// Imps, Body, HandlesName. Any other length, such as a six-element list, gives the empty
		/// stream with no partial frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The length is checked up front, so the car and cdr steps below never run past the
			// end of the list.
			if (exp.Length() == 7)
			{
				// Each step binds the current head and then advances exp by one, so the order of
				// these lines fixes which field gets which symbol.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2 once its frame is adjoined. It first runs LogDifferentBehaviorEwi for
		/// its side effects, then returns GeneralEventCorrection applied to
		/// (TListEventItemQueryDataParameterCorrection SubDecl).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutionsThenCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable theResult;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ewiArgs;

			// The function is looked up before the argument list is built; both are only used on
			// the forcing step below.
			theResult = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.LogDifferentBehaviorEwi);
			// The argument list is built once and cached in a static field, so every instance and
			// call reuses the same Compound.
			ewiArgs = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemQueryDataEwiArgs;
			if (ewiArgs == null)
			{
				// The list holds ItemQueryDataEwiSymbol twice, giving (s s) where s is that
				// symbol.
				ewiArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemQueryDataEwiSymbol, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemQueryDataEwiSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemQueryDataEwiArgs = ewiArgs;
			}
			// forceAllSolutions evaluates the whole stream eagerly. Its result is discarded, so
			// only its effects matter before the correction query runs.
			theResult.apply(ewiArgs, null, globals).forceAllSolutions();

			// Builds the two-element list (TListEventItemQueryDataParameterCorrection SubDecl).
			// SubDecl comes from the adjoined frame, and the first symbol is resolved in env.
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GeneralEventCorrection).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TListEventItemQueryDataParameterCorrection).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for closure 1. It requires exactly two arguments and binds the first to
		/// EventParamName and the second to Args. For example, (p s) yields {EventParamName = p,
		/// Args = s}, while a one- or three-element list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			}
			// Unlike the single-argument matchers, this one does no functor check; only the count
			// matters.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 1; it delegates without change.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAdjoinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateCompoundQuery(env, globals);
		}

		/// <summary>
		/// Destructures the Args value as a segment of exactly two VbArg entries, using the first
		/// matching frame. It then calls Segment with two Def results built from the matched item
		/// and sibling indices. If the segment does not match, it calls Segment with no arguments
		/// instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Args was bound by BindTwoArguments; getHead takes the expression at the head of that
			// binding.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Args).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowable = null;
			// The segment match starts from an empty frame, so the bindings it yields are only
			// ItemIndex, ItemIndexType, F3, SiblingIndex, SiblingIndexType and F2.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The reference comparison with theEmptyStream decides between the two-argument and
			// zero-argument calls to Segment.
			if ((theFlowable = ProcessSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head, that is the first solution, of the segment match is adjoined; any
				// later solutions are ignored.
				env = env.adjoin(theFlowable.getHead());
				// Segment is not bound by any frame built in this class, so it must resolve from
				// an enclosing scope of env.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Segment);

				// Cached one-element list (ItemIndexIdSymbol), built on first use and then shared
				// through a static field.
				global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemIndexIdArgs = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemIndexIdArgs;
				if (itemIndexIdArgs == null)
				{
					itemIndexIdArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemIndexIdSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.ItemIndexIdArgs = itemIndexIdArgs;
				}
				// Builds Def(ItemIndex, Integer(), Dot(Id(EventParamName),
				// Id(ItemIndexIdSymbol))). ItemIndex comes from the segment frame adjoined above,
				// and EventParamName comes from closure 1's own frame further out in env.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemIndexDef = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Def).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ItemIndex).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Integer).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Dot).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventParamName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id).apply(itemIndexIdArgs, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

				// Same lazy caching as for the item index, here for the list
				// (SiblingIndexIdSymbol).
				global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound siblingIndexIdArgs = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.SiblingIndexIdArgs;
				if (siblingIndexIdArgs == null)
				{
					siblingIndexIdArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.SiblingIndexIdSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.SiblingIndexIdArgs = siblingIndexIdArgs;
				}
				// Mirrors the item-index definition but uses SiblingIndex and
				// SiblingIndexIdSymbol: Def(SiblingIndex, Integer(), Dot(Id(EventParamName),
				// Id(SiblingIndexIdSymbol))).
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable siblingIndexDef = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Def).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SiblingIndex).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Integer).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Dot).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventParamName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id).apply(siblingIndexIdArgs, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

				// Passes the two definitions as a list in the order item first, sibling second.
				return segment.apply(itemIndexDef.crossCons(siblingIndexDef.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			}
			else
			{
				// On a failed match, the empty frame is adjoined so that Segment is looked up
				// through an environment shaped like the one used on success.
				theFlowable = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(theFlowable.getHead());
				// Segment is called with the empty list when the Args value is not a matching
				// segment.
				return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Segment).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}

		/// <summary>
		/// Accepts only a SegmentAtom; any other expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A type test, not a pattern match; the segment's contents are checked in
			// ProcessSegmentList.
			if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessSegmentList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first segment element with ProcessFunctorArguments. For each resulting
		/// frame, it matches the rest with ProcessFirstElement through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// An empty segment gives the empty stream, so the segment needs at least one element.
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// state holds exp.cdr, env and globals in that order. call passes each frame from
				// the first match as the starting frame for the second, so bindings from both
				// entries end up in one frame.
				return ProcessFunctorArguments(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[3]
				{
				exp.cdr,env,globals
				}));

			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}

		/// <summary>
		/// Continuation for label 2: the remainder of the segment must contain exactly one element.
		/// Together with the step above, a segment matches only when it has exactly two entries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Example: a remainder of (b) passes, while () or (b c) gives the empty stream, so
			// segments of one or three entries fail.
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			// cframe already carries the item-index bindings from the first entry.
			return ProcessFunctorTail(exp.car, cframe, env, globals);

		}
		/// <summary>
		/// Matches the second segment entry against the VbArg functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A null result from wfeFunctorCheckExpression means no match; on a match, its cdr
			// holds the fields.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.VbArg)) != null)
			{
				return BindThreeArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Binds the three fields of the second VbArg entry to F2, SiblingIndexType and
		/// SiblingIndex, adding them to the frame carried over from the first entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly three fields are required; any other count drops the whole combined frame.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SiblingIndexType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SiblingIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first segment entry against the VbArg functor, using the same check as
		/// ProcessFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.VbArg)) != null)
			{
				return BindThreeArgumentsAlternate(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Binds the three fields of the first VbArg entry to F3, ItemIndexType and ItemIndex.
		/// Example: (vbArg a t i) gives {F3 = a, ItemIndexType = t, ItemIndex = i}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgumentsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ItemIndexType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ItemIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry matcher for closure 0. It takes exactly one argument, which must have the
		/// VbSubDecl shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// Starts the match from the empty frame created above.
			return ProcessHeadWithFlatmap(exp.car, cframe, env, globals);

		}
		/// <summary>
		/// Same pipeline as ProcessFlatMapped, but its continuation goes through label 0 instead of
		/// label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadWithFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowable = null;

			theFlowable = CheckFunctorHead(exp, cframe, env, globals);
			// Label 0 sends each frame to AddSingleBinding. The state array order exp, env,
			// globals is relied on by call.
			return theFlowable.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[3]
			{
			exp,env,globals
			}));

		}
		/// <summary>
		/// Continuation for label 0: binds SubDecl to the whole matched expression, on top of the
		/// seven field bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));

			return cframe;

		}
		/// <summary>
		/// Functor check for closure 0's argument; it has the same shape rule as
		/// CheckFunctorExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.VbSubDecl)) != null)
			{
				return BindSevenArgumentsTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Seven-field binder for closure 0, with the same field order and length rule as
		/// BindSevenArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArgumentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0 once its frame is adjoined. It follows the same two-step pattern as
		/// ForceSolutionsThenCollect but uses the HScroll argument list and
		/// TListEventHScrollParameterCorrection.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutionsThenCollectAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable theResult;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ewiArgs;

			theResult = env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.LogDifferentBehaviorEwi);
			// HScrollEwiArgs is built lazily and cached statically, like ItemQueryDataEwiArgs.
			ewiArgs = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.HScrollEwiArgs;
			if (ewiArgs == null)
			{
				// The cached list is (h h), where h is HScrollEwiSymbol.
				ewiArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.HScrollEwiSymbol, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.HScrollEwiSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.HScrollEwiArgs = ewiArgs;
			}
			// The logging stream is fully forced for its effects before the correction call; its
			// result is not used.
			theResult.apply(ewiArgs, null, globals).forceAllSolutions();

			// The returned stream is GeneralEventCorrection applied to
			// (TListEventHScrollParameterCorrection SubDecl).
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GeneralEventCorrection).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TListEventHScrollParameterCorrection).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SubDecl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

		}
		/// <summary>
		/// Dispatch target for every GenericInternalFunction created here. label selects the
		/// continuation, state holds the values captured when flatmap was set up, and arg is the
		/// current stream element, normally a Frame. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFlowable = null;

			switch (label)
			{

				// Label 4 comes from closure 2 when CallXOperator is passed. Each frame is
				// adjoined to this closure's own environment, and state[0] is globals. The static
				// addjoinresult only carries the new environment into the next call.
				case 4: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead()); theFlowable = ForceSolutionsThenCollect(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				// Label 3 comes from ProcessFlatMapped. state is exp, env, globals, and arg is the
				// seven-binding frame to extend.
				case 3: theFlowable = AddVariableBinding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
				// Label 2 comes from ProcessSegmentList. state[0] is the remainder of the segment,
				// and arg is the frame built from the first entry.
				case 2: theFlowable = ProcessFirstElement(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
				// Label 1 comes from closure 0 when CallXOperator is passed. It works like label 4
				// but runs the HScroll variant.
				case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead()); theFlowable = ForceSolutionsThenCollectAlternate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				// Label 0 comes from ProcessHeadWithFlatmap and adds SubDecl to the seven-binding
				// frame.
				case 0: theFlowable = AddSingleBinding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
				default: break;
			}
			return theFlowable;
		}


		/// <summary>
		/// Runs the closure selected by closureid on args. exp acts as a mode flag: CallXOperator
		/// requests every solution as a stream, while any other value uses only the first match
		/// and, on failure, is returned or rejected.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// retexp stays null on the success paths of cases 3 and 1 only if the matcher fails;
			// otherwise it is replaced below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retexp = null;

			// flwexp stays null for a closureid outside 0–3. It is then neither a match nor
			// theEmptyStream, so the method returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwexp = null;
			switch (this.closureid)
			{
				// Case 3 does not look at the mode flag; on a match it always runs
				// ExecuteTailQuery.
				case 3:
					flwexp = MakeVariableFrame(args, env, globals);
					if (flwexp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retexp = ExecuteTailQuery(env.adjoin(flwexp.getHead()), globals);

					}
					break;
				// Case 2 matches a single VbSubDecl argument and then runs the ItemQueryData
				// correction.
				case 2:
					flwexp = ProcessSingleArgument(args, env, globals);
					if (flwexp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without CallXOperator, only the first frame's bindings are used, and the
						// query runs once.
						if (exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.CallXOperator)
						{
							retexp = ForceSolutionsThenCollect(env.adjoin(flwexp.getHead()), globals);
						}
						else
						{
							// With CallXOperator, label 4 runs the query once per matching frame
							// and merges the resulting streams.
							retexp = flwexp.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[1]
							{
							globals
							}));

						}
					}
					break;
				// Case 1 matches a two-element argument list and then evaluates the segment query.
				// Like case 3, it ignores the mode flag.
				case 1:
					flwexp = BindTwoArguments(args, env, globals);
					if (flwexp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retexp = EvaluateAdjoinedQuery(env.adjoin(flwexp.getHead()), globals);

					}
					break;
				// Case 0 is the HScroll counterpart of case 2 and uses the same first-frame or
				// all-frames choice.
				case 0:
					flwexp = ProcessFirstArgument(args, env, globals);
					if (flwexp != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.CallXOperator)
						{
							retexp = ForceSolutionsThenCollectAlternate(env.adjoin(flwexp.getHead()), globals);
						}
						else
						{
							// Label 1 is the per-frame continuation for the HScroll path.
							retexp = flwexp.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[1]
							{
							globals
							}));

						}
					}

					break;


			}

			// Shared failure handling for every case whose matcher returned theEmptyStream.
			if (flwexp == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				// In CallXOperator mode, a failed match is reported as no solutions rather than as
				// an error.
				if (exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.CallXOperator)
				{
					retexp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a symbol passed as exp is returned unchanged, and any other value
					// raises OutOfTheLanguageException.
					if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retexp = exp;

					}
					else
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retexp;

		}
		/// <summary>
		/// Selects which of the four entries apply runs; only the values 0 to 3 have behaviour.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env is passed to the base class, and globals is not stored; methods here receive globals
		/// through each call instead.
		/// </summary>
		public QueryFormClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Copies keep closureid but capture the given environment. Passing null for globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryFormClosure(closureid, env, null);
		}
	}
}

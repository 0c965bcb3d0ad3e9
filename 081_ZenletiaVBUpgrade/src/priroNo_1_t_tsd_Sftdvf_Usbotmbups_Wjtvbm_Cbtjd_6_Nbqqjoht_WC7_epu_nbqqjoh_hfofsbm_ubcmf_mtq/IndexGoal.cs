namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	/// <summary>
	/// Marks the class for .NET runtime serialization, which covers the closureid field, plus the
	/// state inherited from ClosureAtom if that base type is also serializable.
	/// </summary>
	[System.Serializable]
	public class IndexGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument check for closure id 4. It succeeds only on a list of exactly one element,
		/// returning a fresh frame that binds Expression to that element. For nil, or for a list of
		/// two or more, it returns the empty stream, which apply treats as no match and sends to
		/// its fallback. For example, args (e) gives {Expression = e}, while (e f) gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the binding made below is the only one in the
			// returned frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True exactly when exp is non-nil and its cdr is nil, that is, a one-element list.
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The element is cast to Flowable without a check; an element that is not a
				// Flowable throws InvalidCastException here.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame itself is returned as the Flowable; apply casts its head back to a
				// Frame and adjoins it to the closure environment.
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for closure id 4, called by apply once Expression is bound; it forwards the
		/// environment that holds that binding to the rule body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFirstRuleBody(  env,   globals);
		}
		
		/// <summary>
		/// Tries two shapes on the Expression value, in order: a DotType node with two arguments
		/// (X, Y), then an AmpersandEqualsMarker node whose first argument is such a DotType node
		/// and whose second argument is Z. Only the head frame of the first shape that yields any
		/// frame is used. When neither shape matches, the result is Compound.nil rather than the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstRuleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			// getHead takes the first value of the Expression binding, and both patterns below
			// read that same value.
			sexp = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression).getHead();
			result = null;
			// Pattern matchers start from an empty frame, so a successful match frame holds only
			// the pattern's own variables.
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// The assignment inside the condition keeps the match stream in result so the
				// branch can take its first frame; the test is a reference comparison with the
				// shared empty-stream object.
				if ((result = MatchAmbForm(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Adjoining the match frame lets the lookups of SymbolX and the others resolve
					// to the parts just matched; this branch binds Y but never reads it.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Builds DotMarker(ArrowRes(X), IdMarker(CurrentPath)). Each operator is
					// looked up in the environment and applied to an argument list made with
					// crossCons and ended by Compound.nil. For input DotType(a, b), the output
					// keeps a, drops b, and puts the CurrentPath identifier on the right of the
					// dot. PendingCompound74 is built once as the list (CurrentPath) and reused on
					// later calls.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.CurrentPath, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if ((result = MatchSecondRule(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached only when the bare DotType shape failed; here the match frame binds
					// X and Y from the inner DotType node and Z from the second argument.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Builds AssignOperator(DotMarker(ArrowRes(X), IdMarker(CurrentPath)),
					// ArrowRes(Z)). The left side is the same as in the first branch, and Z is
					// converted by ArrowRes to form the assigned value.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.CurrentPath, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// With no shape matched, the body returns Compound.nil, an empty list, instead
					// of the empty stream that the matchers use for failure.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Matches AmpersandEqualsMarker(first, rest...) and hands the argument list to
		/// ApplySecondRule. wfeFunctorCheckExpression returns null when exp lacks that functor; a
		/// non-null result is treated as a compound whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AmpersandEqualsMarker)) != null)
			{
				// The cast relies on a non-null functor check result being a Compound; cdr drops
				// the functor, so only the arguments are passed on.
				return ApplySecondRule(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the argument list as DotType(X, Y) followed by exactly one more element, Z. The
		/// first argument goes through MatchAssertForm, and flatmap passes each frame it yields to
		/// call with label 8, which runs BindSingleArgument on the remaining list with that frame.
		/// An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondRule (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// state carries the remaining arguments, env and globals in the order that call's
				// label 8 reads them as state[0], state[1] and state[2]; the frame from the first
				// step arrives as call's arg.
				return MatchAssertForm(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8,  new System.Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step of the AmpersandEqualsMarker pattern: the remaining arguments must be exactly
		/// one element, which is bound to SymbolZ in the frame built so far. For arguments
		/// (DotType(a, b), c), the rest is (c), giving {X = a, Y = b, Z = c}. With (DotType(a, b))
		/// or (DotType(a, b), c, d), it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding's return value is reassigned and returned, so the frame received from
				// the previous step is the base the new binding is added to.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that a node has the DotType functor and passes its arguments to BindTwoArguments;
		/// any other node gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return BindTwoArguments(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds the first to SymbolX and the second to SymbolY
		/// on top of cframe. For DotType(a, b), the frame gains X = a and Y = b; one or three
		/// arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Steps to the second element before Y is bound.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The same DotType check as MatchAssertForm, used for the first pattern of
		/// EvaluateFirstRuleBody, where the node must be the whole expression rather than its first
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmbForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return BindAmbArguments(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the two DotType arguments to SymbolX and SymbolY in the same way as
		/// BindTwoArguments; any length other than two fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAmbArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument check for closure id 1. It accepts only one argument, bound to Expression in a
		/// fresh frame; otherwise the empty stream sends apply to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAmbFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for closure id 1; it forwards the environment that holds Expression to the rule
		/// body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateAmbRuleBody(  env,   globals);
		}
		
		/// <summary>
		/// Handles the same two shapes as the first rule body, DotType(X, Y) and
		/// AmpersandEqualsMarker(DotType(X, Y), Z), but each branch also reads IsDesignMode.
		/// Depending on that flag, a branch either builds a rewritten expression at once or calls
		/// LogWasNotUpgraded. That call receives Appearance, a rebuilt copy of the matched node,
		/// and a new IndexGoal closure over the current environment that yields the rewrite when
		/// applied later with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbRuleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			sexp = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression).getHead();
			result = null;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// MatchNegatedPair requires the whole expression to be DotType with exactly two
				// arguments.
				if ((result = MatchNegatedPair(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// After this adjoin, X and Y resolve to the two DotType arguments for the
					// lookups in the return expression.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// If the head of IsDesignMode is anything but FALSE, this returns
					// DotMarker(ArrowRes(X), IdMarker(BorderStyle)). When it is FALSE, it returns
					// LogWasNotUpgraded applied to (Appearance, DotType(X, Y), closure), where
					// closure is an IndexGoal with id 2 built on this env. Applying that closure
					// with no arguments runs EvaluateNegatedQuery and yields
					// DotMarker(ArrowRes(X), IdMarker(Appearance)). The DotType node is rebuilt
					// from X and Y rather than passed through.
					return (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.BorderStyle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.LogWasNotUpgraded).apply(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Appearance).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.IndexGoal(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
				}
				else if ((result = MatchNegatedRule(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached when the expression is AmpersandEqualsMarker(DotType(X, Y), Z); the
					// adjoined frame binds all three.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// The flag test is reversed here. When IsDesignMode is FALSE,
					// LogWasNotUpgraded receives (Appearance, AmpersandEqualsMarker(DotType(X, Y),
					// Z), closure), where the closure has id 3 and runs EvaluateDefinedAlternate
					// when applied with no arguments. Otherwise, EvaluateDefinedQuery builds the
					// assignment at once in this environment.
					return (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsDesignMode).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.LogWasNotUpgraded).apply(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Appearance).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.IndexGoal(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateDefinedQuery(  env,   globals));
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No shape matched, so Compound.nil is returned, as in the first rule body.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Used when IsDesignMode is not FALSE for AmpersandEqualsMarker(DotType(X, Y), Z). It
		/// defines Style in env as the value BuildNestedQuery makes from Z, then returns
		/// AssignOperator(DotMarker(ArrowRes(X), IdMarker(BorderStyle)), Style). The definition has
		/// to come first, because the returned expression looks Style up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinedQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Style, BuildNestedQuery(  env,   globals))).forceAllSolutions();
			// Style was defined just above, with forceAllSolutions called on what defineVariable
			// returned; the lookup at the end of this expression reads that definition from env.
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.BorderStyle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Style).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Maps the value bound to Z onto a qualified name. If Z equals ZeroAtomValue or is
		/// IdType(TransparentConstant), the result is the dot chain SystemNamespace . WindowsForms
		/// . BorderStyle . FixedSingle. If Z equals TextClipboardFormatId or is
		/// IdType(SolidBorderStyleConstant), the chain ends in Fixed3D instead. Any other Z gives
		/// ArrowRes(Z). Literals are compared with equalp, and the first group is tested before the
		/// second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			// Z must already be bound in env; EvaluateDefinedQuery runs only after the
			// AmpersandEqualsMarker match has adjoined it.
			sexp = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).getHead();
			result = null;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// MatchAlternateRule offers both accepted forms of Z, the literal and the IdType
				// node; only the first frame is used, so either form selects this branch.
				if ((result = MatchAlternateRule(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// The nesting leans right: DotMarker(IdMarker(SystemNamespace),
					// DotMarker(IdMarker(WindowsForms), DotMarker(IdMarker(BorderStyle),
					// IdMarker(FixedSingle)))). PendingCompound92, 91, 93 and 90 each hold one of
					// these names as a one-element list, built on first use and reused afterwards.
					// PendingCompound93 is also used by the other methods here that refer to
					// BorderStyle.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.WindowsForms, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.BorderStyle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound90 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound90 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound90 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.FixedSingle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if ((result = MatchInterleavedRule(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// The same right-leaning chain as the branch above, except that the last
					// identifier comes from PendingCompound89, the list (Fixed3D), instead of
					// FixedSingle.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound92 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound91 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.WindowsForms, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.BorderStyle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound89 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound89 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound89 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Fixed3D, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The empty frame adds no bindings, so Z below still resolves to the value the
					// caller bound.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// A Z that matches neither group is wrapped as ArrowRes(Z).
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
			}
		}
		
		/// <summary>
		/// Accepts Z in either of two forms: a literal equal to TextClipboardFormatId, checked now,
		/// or IdType(SolidBorderStyleConstant), deferred in a GenericPromise with label 7.
		/// interleave combines the frames of both alternatives into one stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame keeps the incoming cframe for the deferred alternative, so both alternatives
			// start from the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			flowable = MatchLiteralSymbol(exp, cframe, env, globals);
			// The promise state [exp, frame, env, globals] is read by position in call's label 7,
			// which does not use its arg.
			return flowable.interleave(
				new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,  new System.Object[] { exp, frame, env, globals}));
		}
		
		/// <summary>
		/// Target of call label 7, the deferred second alternative of MatchInterleavedRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLiteralHead(  exp,   cframe,   env,   globals);
		}
		
		/// <summary>
		/// Succeeds with cframe unchanged, adding no bindings, when exp is equalp to
		/// TextClipboardFormatId; any other value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This test uses equalp, while the stream and FALSE checks elsewhere in the class
			// compare references with == and !=.
			if (! exp.equalp(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.TextClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an IdType node and checks its argument list with CheckSingleLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdType)) != null)
			{
				return CheckSingleLiteral(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The argument list must have exactly one element, equalp to SolidBorderStyleConstant, and
		/// the frame is returned unchanged. For example, IdType(SolidBorderStyleConstant) passes,
		/// while IdType with no arguments or with two arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The order of the && tests matters: car is read only after the list is known to be
			// non-nil with a single element.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.SolidBorderStyleConstant))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same structure as MatchInterleavedRule for the other group of Z values: a literal equal
		/// to ZeroAtomValue is checked now, and IdType(TransparentConstant) is deferred under call
		/// label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			flowable = MatchAlternateLiteral(exp, cframe, env, globals);
			// The promise state [exp, frame, env, globals] is read by position in call's label 6.
			return flowable.interleave(
				new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6,  new System.Object[] { exp, frame, env, globals}));
		}
		
		/// <summary>
		/// Target of call label 6, the deferred alternative of MatchAlternateRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAlternateHead(  exp,   cframe,   env,   globals);
		}
		
		/// <summary>
		/// Succeeds with no new bindings when exp is equalp to ZeroAtomValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! exp.equalp(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.ZeroAtomValue))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// IdType check for the deferred alternative of MatchAlternateRule; its argument list goes
		/// to CheckAlternateLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdType)) != null)
			{
				return CheckAlternateLiteral(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a one-element argument list equalp to TransparentConstant and returns cframe
		/// without adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.TransparentConstant))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of an IndexGoal with id 3, created in EvaluateAmbRuleBody when IsDesignMode is
		/// FALSE. The closure's env already binds X and Z from the AmpersandEqualsMarker match, and
		/// this returns AssignOperator(DotMarker(ArrowRes(X), IdMarker(Appearance)), ArrowRes(Z)).
		/// PendingCompound94 holds the list (Appearance), built once and also used by
		/// EvaluateNegatedQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinedAlternate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Appearance, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Top-level AmpersandEqualsMarker check for the second pattern of EvaluateAmbRuleBody; its
		/// argument list goes to NegatedRuleArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AmpersandEqualsMarker)) != null)
			{
				return NegatedRuleArguments(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument as DotType(X, Y) through MatchNegatedHead, then flatmap
		/// passes each resulting frame to call label 5, which binds the single remaining argument
		/// to Z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegatedRuleArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// state holds [remaining arguments, env, globals] for call label 5; the DotType
				// frame arrives as its arg.
				return MatchNegatedHead(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,  new System.Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of call label 5: exactly one remaining argument is required, and it is bound to
		/// SymbolZ on the frame from the DotType step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check on the first argument of AmpersandEqualsMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return BindNegatedPair(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound to SymbolX and then SymbolY; any other length
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of an IndexGoal with id 2, created in EvaluateAmbRuleBody for a bare DotType(X, Y)
		/// when IsDesignMode is FALSE. It reads X from the closure's env and returns
		/// DotMarker(ArrowRes(X), IdMarker(Appearance)); Y is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Appearance, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Whole-expression DotType check for the first pattern of EvaluateAmbRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedPair (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return BindNegatedPairArgs(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the pair to SymbolX and SymbolY; lengths other than two fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedPairArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument check for closure id 0. It accepts only one argument, bound to Expression;
		/// otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNegatedFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for closure id 0; it forwards the environment that holds Expression to the rule
		/// body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateJoinRuleBody(  env,   globals);
		}
		
		/// <summary>
		/// Tries three patterns on Expression, in order. DotType(X, Y) and
		/// AmpersandEqualsMarker(DotType(X, Y), Z) succeed only while IsCurrentMigrationToNetCore
		/// yields FALSE, because their X step is filtered on that call. The third pattern puts no
		/// condition on the expression. So when the flag is not FALSE, inputs of the first two
		/// shapes reach the LogWasNotUpgraded branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinRuleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			sexp = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression).getHead();
			result = null;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// MatchJoinHead matches DotType(X, Y), with the migration filter applied after X
				// is bound.
				if ((result = MatchJoinHead(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Returns DotMarker(ArrowRes(X), IdMarker(Source)). PendingCompound75 is the
					// list (Source), built on first use and reused by the next branch.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Source, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if ((result = MatchJoinRule(sexp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached for AmpersandEqualsMarker(DotType(X, Y), Z) when the filter accepted
					// X; the frame binds X, Y and Z.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Returns AssignOperator(DotMarker(ArrowRes(X), IdMarker(Source)),
					// ForceType(StringType(), Z)). StringType is applied to an empty argument
					// list, and its result becomes the first argument of ForceType, with Z as the
					// second.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 != null ? global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 : (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.PendingCompound75 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Source, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ForceType).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if ((result = BindJoinExpression(sexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Reached when neither shape matched or when the migration filter rejected
					// them; the frame binds only Expr, to the whole expression.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Passes (Source, Expr) to LogWasNotUpgraded, so the expression is reported as
					// it came in, together with the Source name. Unlike the LogWasNotUpgraded
					// calls in EvaluateAmbRuleBody, no closure for a later rewrite is included.
					return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Mappings.VbRuntimeNames.Source).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Reached only if BindJoinExpression yields the empty stream; the result is
					// Compound.nil, as in the other rule bodies.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Binds the whole expression to Expr on top of cframe without inspecting it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Top-level AmpersandEqualsMarker check for the second pattern of EvaluateJoinRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AmpersandEqualsMarker)) != null)
			{
				return JoinRuleArguments(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must match DotType through MatchJoinSymbol; each frame then goes to
		/// call label 4, which binds the one remaining argument to Z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRuleArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchJoinSymbol(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4,  new System.Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of call label 4: exactly one remaining argument, bound to SymbolZ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotType check on the first argument; its own arguments are handled by
		/// JoinArgumentsChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return JoinArgumentsChain(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first DotType argument to X and keeps the frame only if FilterJoinResults
		/// accepts it. Each kept frame then goes to call label 3, which binds the one remaining
		/// argument to Y. With no arguments at all, the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinArgumentsChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindFirstJoinOperand puts no condition on the element, so whether the step
				// succeeds depends only on the filter.
				return FilterJoinResults(BindFirstJoinOperand(exp.car, cframe, env, globals), env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3,  new System.Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of call label 3: exactly one element must be left, and it is bound to SymbolY. So
		/// DotType(a) or DotType(a, b, c) fails here after X was already bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps or drops a candidate frame by evaluating CheckEmptyJoinTail in env extended with
		/// that frame. An empty guard result drops the frame. A single-valued result keeps the
		/// frame unless that value is Globals.FALSE. A multi-valued result is mapped through call
		/// label 2, which returns the frame once for each non-FALSE value. With the current guard,
		/// TRUE keeps the frame and FALSE drops it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterJoinResults (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_or_1_6;
			{
				// A match that has already failed is passed on without running the guard.
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result_or_1_6 = null;
					
					// The frame itself is adjoined as the new innermost frame, so the guard can
					// see X; the cast expects matchresult to be the Frame that
					// BindFirstJoinOperand returns.
					result_or_1_6 = CheckEmptyJoinTail( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),  globals);
					if (result_or_1_6 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_or_1_6 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (result_or_1_6.isSingletonStream())
					{
						// Reference comparison with the shared FALSE object; any other single
						// value counts as true.
						if (result_or_1_6 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// On success, the original frame, not the guard value, is what
							// continues down the chain.
							result_or_1_6 = matchresult;
						}
						else
						{
							result_or_1_6 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// state [matchresult] lets label 2 return the frame once for each
						// non-FALSE guard value.
						result_or_1_6 = result_or_1_6.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,  new System.Object[] { matchresult}));
					}
					
					return result_or_1_6;
				}
			}
		}
		
		/// <summary>
		/// Guard for the Join patterns. It calls IsCurrentMigrationToNetCore with no arguments and
		/// returns FALSE when the head of the result is anything but FALSE, and TRUE otherwise. So
		/// a FALSE flag gives TRUE and keeps the frame, while any other flag value drops it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyJoinTail (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_or_1_6;
			if (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsCurrentMigrationToNetCore).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				temp_or_1_6 = falseValue;
			}
			else
			{
				temp_or_1_6 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return temp_or_1_6;
		}
		
		/// <summary>
		/// Binds the first DotType argument to SymbolX, with no check on its form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstJoinOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Whole-expression DotType check for the first pattern of EvaluateJoinRuleBody; its
		/// arguments are handled by AlternateArgumentsChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)) != null)
			{
				return AlternateArgumentsChain(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same chain as JoinArgumentsChain: X is bound and filtered by FilterAlternateResults,
		/// then call label 1 binds the single remaining element to Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlternateArgumentsChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// state holds [remaining arguments, env, globals] for call label 1; the filtered
				// frame arrives as its arg.
				return FilterAlternateResults(BindFirstAlternateOperand(exp.car, cframe, env, globals), env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  new System.Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of call label 1: exactly one remaining element, bound to SymbolY.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filter logic as FilterJoinResults, using CheckAlternateEmpty as the guard and call
		/// label 0 for a multi-valued guard result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterAlternateResults (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_or_1_6;
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result_or_1_6 = null;
					
					// The frame is adjoined so that the guard runs in an environment that includes
					// X.
					result_or_1_6 = CheckAlternateEmpty( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),  globals);
					if (result_or_1_6 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_or_1_6 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (result_or_1_6.isSingletonStream())
					{
						if (result_or_1_6 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result_or_1_6 = matchresult;
						}
						else
						{
							result_or_1_6 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// state [matchresult] lets label 0 return the frame for each non-FALSE
						// guard value.
						result_or_1_6 = result_or_1_6.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,  new System.Object[] { matchresult}));
					}
					
					return result_or_1_6;
				}
			}
		}
		
		/// <summary>
		/// Guard with the same logic as CheckEmptyJoinTail: it returns TRUE only when
		/// IsCurrentMigrationToNetCore yields FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateEmpty (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_or_1_6;
			if (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsCurrentMigrationToNetCore).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				temp_or_1_6 = falseValue;
			}
			else
			{
				temp_or_1_6 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return temp_or_1_6;
		}
		
		/// <summary>
		/// Binds the first DotType argument to SymbolX, with no check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAlternateOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label selects the method, state holds the values captured when the object
		/// was made, and arg is the value the stream passes in. Labels 8, 5, 4, 3 and 1 take arg as
		/// the frame from the previous match step and finish the pattern on the captured remaining
		/// arguments. Labels 7 and 6 run deferred alternatives and ignore arg, and labels 2 and 0
		/// are filter steps.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 8:
					result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7:
					// Deferred alternative of MatchInterleavedRule; state[1] is the frame captured
					// before the literal check.
					result = MatchInterleavedSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 6:
					result = MatchAlternateSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 5:
					result = BindNegatedArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 4:
					result = BindJoinSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					result = BindJoinLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					// Filter continuation for FilterJoinResults: a non-FALSE guard value passes
					// the captured frame on, and FALSE ends this branch with the empty stream.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					result = BindAlternateLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					// Same as label 2, for FilterAlternateResults.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				default:
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Chooses which rule body apply runs; the constructor sets it, and getcopy carries it
		/// over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, and apply later reads env as the environment the rule
		/// bodies extend. globals is not stored, so each apply uses the globals it is given.
		/// </summary>
		public IndexGoal (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		 : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the body chosen by closureid. Ids 0, 1 and 4 need exactly one argument, which is
		/// bound to Expression; ids 2 and 3 need an empty argument list and adjoin an empty frame.
		/// When the arguments do not fit, temp is the empty stream and the fallback below decides
		/// the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch (this.closureid)
			{
				case 3:
					// Ids 2 and 3 are the deferred closures passed to LogWasNotUpgraded, so they
					// take no arguments; their env already holds the matched variables.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is adjoined, which puts an empty frame over
						// the captured env before EvaluateDefinedAlternate reads X and Z.
						result = EvaluateDefinedAlternate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					else
					{
						temp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Same as id 3, with EvaluateNegatedQuery reading only X from the captured
						// env.
						result = EvaluateNegatedQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					else
					{
						temp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 4:
					// temp keeps the result of the build so that the fallback test below can see a
					// failed argument check.
					if (((temp = BuildSingleFrame(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Only reached when BuildSingleFrame yielded a frame; that frame's head is
						// adjoined to the captured env so the body can read Expression.
						result = EvaluateFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					break;
				case 1:
					if (((temp = BuildAmbFrame(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateAmbRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					break;
				case 0:
					if (((temp = BuildNegatedFrame(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateJoinRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					break;
				default:
					break;
			}
			// Fallback for argument lists that do not fit the chosen body. For example, id 4
			// applied to (a, b) fails BuildSingleFrame. Then, if exp is CallXOperator, the result
			// is the empty stream; a SymbolAtom exp is returned as it is; and any other exp raises
			// OutOfTheLanguageException.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A reference comparison with the catalog's CallXOperator object.
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.CallXOperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// When a body ran, its rewrite is returned as it is; Compound.nil here means the body
			// found no matching shape.
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid over a different environment. globals is passed
		/// as null, which the constructor does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.IndexGoal(this.closureid, env, null);
		}
	}
}

/*
 * Rewrites a matched expression whose functor is DotRef with exactly two arguments into calls
 * built from operators looked up in the environment. apply matches the incoming arguments against
 * the Expression pattern. BindAndEvaluate then checks functor and arity through MatchFunctor and
 * AddPairBindings, binding X and Y in a fresh frame, and runs RunProcedure in the extended
 * environment. RunProcedure first forces the IsDesignMode stream through labels 46 and 45, then
 * builds a nested AndAssignOperator call whose last argument is that stream routed through labels
 * 48 and 47; ifmethod supplies the code for all four labels.
 */
namespace Zenletia.VBUpgrade.Maps {



	/// <summary>
	/// Closure with no fields of its own; apply matches against the env inherited from the base
	/// class, which is the one passed to the constructor.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBCombo_Font : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_SSDBCombo_Font(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {

		}

		/// <summary>
		/// The argument list is matched against the Expression pattern, and the resulting
		/// environment, which carries the Expression binding, is handed on unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment L_1;
			L_1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolAtoms.Expression, args, env);
			return BindAndEvaluate(L_1, globals);
		}
		/// <summary>
		/// Takes the head of the Expression binding as the term to inspect, and starts from the
		/// empty PairFrame so the new frame holds only X and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp L_2;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_3;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame L_4;
			L_2 = env.lookupVariable(SymbolAtoms.Expression).getHead();
			L_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchFunctor signals failure with theEmptyStream, compared by reference; any other
			// result is the filled frame. Example: (DotRef a b) gives a frame with X=a and Y=b,
			// while (DotRef a b c) or any other functor fails, and Compound.nil is returned
			// without running the procedure.
			if (!((L_3 = MatchFunctor(L_2, L_4, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The frame is read back as the head of the returned Flowable and adjoined to env,
				// so X and Y are visible to RunProcedure; Z is not bound here and must already be
				// in env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)L_3.getHead());
				return RunProcedure(env, globals);
			} else {
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Runs two steps in a fixed order: first it forces the 46/45 stream for its effects, then
		/// it builds and returns the value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_1;
			L_1 = env.lookupVariable(SymbolAtoms.IsDesignMode);
			// forceAllSolutions drives every solution of the flatmapped stream, but its result is
			// discarded, so only the effects of the label 45/46 bodies matter. This happens before
			// the return expression below is built.
			L_1.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(46, 45, this, env, globals)).forceAllSolutions();
			// Read inside out: DotRef is applied to (X Y), and AndAssignOperator to that result
			// and Z. The value returned is then applied again to a one-element list holding
			// IsDesignMode flatmapped through labels 48 and 47. Each argument list is built with
			// crossCons ending in Compound.nil, and null is passed as the exp argument of every
			// apply.
			return env.lookupVariable(SymbolAtoms.AndAssignOperator).apply(env.lookupVariable(SymbolAtoms.DotRef).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.YSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(48, 47, this, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Treats the checker's non-null result as a Compound whose cdr is the argument list, and
		/// returns theEmptyStream when exp does not have DotRef as its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp L_1;
			if ((L_1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.DotRef)) != null) {
				return AddPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)L_1).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Arity must be exactly two; this check guards both car reads below, so a shorter or
			// longer list never reaches them.
			if (exp.Length() == 2) {
				// The second binding is added to the frame returned by the first addBinding, so
				// the final frame carries both X and Y.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame itself is the success value, which BindAndEvaluate reads back through
				// getHead.
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatch target for the ifinternalfunction objects created in RunProcedure; a label
		/// outside 45 to 48 leaves ret null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label) {
				// Label 47 applies AssignOperator to two arguments: DotSymbol applied to (ArrowRes
				// of X, IdSymbol applied to the cached Id argument list), and ArrowRes of Z.
				case 47:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_1;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_2;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_3;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_4;
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound L_5;
					L_1 = env.lookupVariable(SymbolAtoms.AssignOperator);
					L_2 = env.lookupVariable(SymbolAtoms.DotSymbol);
					L_3 = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					L_4 = env.lookupVariable(SymbolAtoms.IdSymbol);
					// The one-element list holding IdArgument is built on first use and stored in
					// CompoundCache, so later calls here and in label 45 reuse the same Compound.
					if (CompoundCache.IdArgumentList != null) L_5 = CompoundCache.IdArgumentList; else {
						L_5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.IdArgument, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						CompoundCache.IdArgumentList = L_5;
					}
					ret = L_1.apply(L_2.apply(L_3.crossCons(L_4.apply(L_5, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 48:
					// Labels 48 and 46 both call NopSymbol with an empty argument list.
					ret = env.lookupVariable(SymbolAtoms.NopSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				// Label 45 builds the same DotSymbol call that label 47 uses as its first
				// argument, but returns it on its own, without AssignOperator around it.
				case 45:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_6;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_7;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_8;
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound L_10;
					L_6 = env.lookupVariable(SymbolAtoms.DotSymbol);
					L_7 = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					L_8 = env.lookupVariable(SymbolAtoms.IdSymbol);
					if (CompoundCache.IdArgumentList != null) L_10 = CompoundCache.IdArgumentList; else {
						L_10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.IdArgument, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						CompoundCache.IdArgumentList = L_10;
					}
					ret = L_6.apply(L_7.crossCons(L_8.apply(L_10, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 46:
					ret = env.lookupVariable(SymbolAtoms.NopSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
			}
			return ret;
		}
	}
}

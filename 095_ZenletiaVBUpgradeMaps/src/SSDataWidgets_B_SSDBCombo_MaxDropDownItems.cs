/*
 * Two closure atoms rewrite a matched call into a new expression tree built from functions looked
 * up in the environment. The first treats its arguments as one expression and tries two shapes in
 * order. One is a DotRef pair, rewritten as Dot of ArrowRes(X) and Id on a cached argument list.
 * The other is an AndAssign whose first operand is such a pair and whose second is a single value,
 * rewritten as an assignment to that member of Z forced to integer plus an offset atom. Pattern
 * helpers return a frame of bindings, or KStream.theEmptyStream when nothing matches, and the
 * second shape continues through call with label 0.
 */
namespace Zenletia.VBUpgrade.Maps {
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.matcher;

    [System.Serializable()]
	public class SSDataWidgets_B_SSDBCombo_MaxDropDownItems : ClosureAtom {

        public SSDataWidgets_B_SSDBCombo_MaxDropDownItems(Environment env) 
          :base(env){
        }
        
		/// <summary>
		/// Binds the whole argument list to the Expression variable in a new environment, which
		/// EvaluateMaxDropDown reads back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
             Environment matchEnv = null;
               matchEnv = MUtils.mmpat(SymbolAtoms.Expression, args, env);
               return EvaluateMaxDropDown(matchEnv, globals);
		}
		/// <summary>
		/// Returns Compound.nil when neither shape matches, rather than throwing. For example,
		/// DotRef(a, b) binds X=a and Y=b and yields Dot applied to ArrowRes(a) and Id on the
		/// cached arguments.
		/// </summary>
		public Flowable EvaluateMaxDropDown(Environment env, Globals globals) {
			Sexp exp = (env.lookupVariable(SymbolAtoms.Expression)).getHead();
			Flowable fm = null;
			Frame cframe = PairFrame.nil;
			// The empty stream is the no-match signal. Any other result is a frame whose head is
			// adjoined, so X and Y resolve by lookup.
			if (!(((object)(fm = ResolveBindingExpression(exp, cframe, env, globals))) == KStream.theEmptyStream)) {
env = env.adjoin((Frame)fm.getHead());
// The cached argument compound is built on first use and reused by every later call, in both
// branches.
return env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply((env.lookupVariable(SymbolAtoms.XSymbol)).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(SymbolAtoms.IdSymbol)).apply(((CompoundCache.MaxDropDownArgs) != null ? CompoundCache.MaxDropDownArgs : (CompoundCache.MaxDropDownArgs = new Compound(CompoundCache.MaxDropDownArgAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
} else if (!(((object)(fm = ExpandRestArguments(exp, cframe, env, globals))) == KStream.theEmptyStream)) {
env = env.adjoin((Frame)fm.getHead());
// For AndAssign(DotRef(a, b), c), X=a and Z=c. The result assigns to the same member expression as
// the first branch the value of c forced to integer plus OffsetAtom.
return env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(((env.lookupVariable(SymbolAtoms.ArrowRes)).apply((env.lookupVariable(SymbolAtoms.XSymbol)).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolAtoms.IdSymbol)).apply(((CompoundCache.MaxDropDownArgs) != null ? CompoundCache.MaxDropDownArgs : (CompoundCache.MaxDropDownArgs = new Compound(CompoundCache.MaxDropDownArgAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PlusOperator).apply((env.lookupVariable(SymbolAtoms.ForceType)).apply((env.lookupVariable(SymbolAtoms.IntegerTypeRef)).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(SymbolAtoms.ZSymbol)).crossCons(Compound.nil)), null, globals).crossCons((CompoundCache.OffsetAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
} else { return Compound.nil; }

		}
		
		public Flowable ExpandRestArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Strips the AndAssign functor and passes on its operand list; any other functor
			// yields the empty stream.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AndAssignOperator)) != null)) { return FlatMapArguments(((Compound)exp).cdr, cframe, env, globals);} else { return KStream.theEmptyStream;}

		}
		
		public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Matches the first operand as a DotRef pair, then flatmaps each resulting frame
			// through call label 0, which carries the remaining operands, environment and globals
			// as state.
			if (!((object)exp == (object)Compound.nil)) { return ResolveFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));} else { return KStream.theEmptyStream;}

		}
		
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when exactly one operand remains: for operands (c), Z binds to c,
			// while zero or two or more operands give the empty stream.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) { cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, ((Flowable)(exp.car))));
return cframe;} else { return KStream.theEmptyStream;}

		}
		
		public Flowable ResolveFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)) { return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);} else { return KStream.theEmptyStream;}

		}
		
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly two operands, binding the first to X and the second to Y; any other
			// count fails with the empty stream.
			if ((exp.Length() == 2)) { cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car)))); exp = exp.cdr; cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)(exp.car))));
return cframe;} else { return KStream.theEmptyStream;}

		}
		
		public Flowable ResolveBindingExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Makes the same DotRef check as ResolveFunctorArguments, but the first branch calls
			// it on the whole expression, with no enclosing AndAssign.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)) { return BindPairOfLocals(((Compound)exp).cdr, cframe, env, globals);} else { return KStream.theEmptyStream;}

		}
		
		public Flowable BindPairOfLocals(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)) { cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car)))); exp = exp.cdr; cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)(exp.car))));
return cframe;} else { return KStream.theEmptyStream;}

		}
		
		
		/// <summary>
		/// Continuation dispatch for flatmap: label 0 receives a frame as arg, and any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable output = null;
			switch (label) {
				case 0: output = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
			}
			return output;
		}
		
	} //end of class SSDataWidgets_B_SSDBCombo_MaxDropDownItems
	
    [System.Serializable()]
	public class SSDataWidgets_B_SSDBCombo_MinDropDownItems : ClosureAtom {

        public SSDataWidgets_B_SSDBCombo_MinDropDownItems(Environment env) 
          :base(env){
        }
        
		/// <summary>
		/// Unlike the first class, a failed match throws an exception instead of returning nil.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
             Environment matchEnv = null;
             // matchEnv is still null here; BuildSingleFrame does not read its env parameter.
             Flowable f_1419 = BuildSingleFrame(args, matchEnv, globals);
               if (f_1419 == KStream.theEmptyStream) {
                  throw new System.Exception("Map out the language");
               }
               matchEnv = env.adjoin((Frame)f_1419.getHead());
               // Segment applied to the lazily cached MinDropDownArgs gives a list that is passed
               // to StandardFieldOptions, and the value that returns is then applied to the bound
               // E.
               return matchEnv.lookupVariable(SymbolAtoms.StandardFieldOptions).apply(matchEnv.lookupVariable(SymbolAtoms.Segment).apply(((CompoundCache.MinDropDownArgs) != null ? CompoundCache.MinDropDownArgs : (CompoundCache.MinDropDownArgs = new Compound(CompoundCache.MinDropDownArgAtom, Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(matchEnv.lookupVariable(SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
		}
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument and binds it to E; an empty list or two or more
			// arguments give the empty stream.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) { cframe = cframe.addBinding(new Binding(SymbolAtoms.EAtom, ((Flowable)(exp.car))));
return cframe;} else { return KStream.theEmptyStream;}

		}
		
		
	} //end of class SSDataWidgets_B_SSDBCombo_MinDropDownItems
	

} // end of namespace Zenletia.VBUpgrade.Maps

/*
 * Implements four pattern rules over s-expression argument lists, and closureid picks which one
 * apply runs. Each rule first builds a Frame that binds RuleSymbols keys to parts of the
 * arguments, or returns KStream.theEmptyStream when the shape does not fit. apply then adjoins
 * that frame to the closure's env and runs a rule body that reads the same keys back. Rule 1
 * matches in two stages joined by flatmap, and call continues that work under labels 0 and 1,
 * using the state arrays packed into each GenericInternalFunction. When no shape fits, the block
 * at the end of apply chooses between an empty stream, returning exp, or throwing.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq {
    /// <summary>
    /// Serializable closure whose only field of its own is closureid. The environment it works in
    /// comes through the ClosureAtom base.
    /// </summary>
    [System.SerializableAttribute()]
    public class ComponentServerRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Rule 3's matcher accepts only a one-element list, because the test rejects nil and any
        /// list whose cdr is not nil. For args (x) the frame binds create-stat to x. For () or (x
        /// y) it returns the empty stream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildStatBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CreateStatSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Rule 3's body runs with env already extended by the BuildStatBinding frame, so the
        /// lookup yields the value bound there, which is the sole argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupCreateStat( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return env.lookupVariable(RuleSymbols.CreateStatSymbol);
        }
        
        /// <summary>
        /// Rule 2's matcher needs exactly two elements, as counted by Length(). For (a t) it binds
        /// assign to a and class-type to t, and any other length gives the empty stream. Its shape
        /// is the same as BuildAssignFrame, which rule 0 uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildAssignPairFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
             // Each addBinding result is kept by reassigning cframe, and the last frame is
             // returned as the Flowable result.
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AssignSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ClassTypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Rule 2's body builds the list (assign class-type) with crossCons, ending in
        /// Compound.nil. It applies whatever env binds to ChangeDisposeSymbol at the moment of the
        /// call; the loader defines that symbol with closures 0 and 1. In this class's apply, a
        /// null exp with no match leads to the OutOfTheLanguageException branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyAssignCall( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return env.lookupVariable(RuleSymbols.ChangeDisposeSymbol).apply(env.lookupVariable(RuleSymbols.AssignSymbol).crossCons(env
                        .lookupVariable(RuleSymbols.ClassTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        null, globals);
        }
        
        /// <summary>
        /// Rule 1's matcher works in two stages. MatchFunctorBody checks the first argument against
        /// the := pattern, and flatmap hands each frame it produces to call with label 0, which
        /// runs BindClassTypeArgument on the remaining arguments. The state array {exp.cdr, env,
        /// globals} must stay in the order that call's case 0 reads it. An empty argument list
        /// gives the empty stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAndFlatmapArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, 
                             new object[] { exp.cdr, env, globals }));
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Second stage of rule 1: the remaining arguments must be exactly one element, which is
        /// added as class-type to the frame from the first stage, so the result holds both
        /// class-ref and class-type. A rest of (t) adds class-type = t, while () or (t u) returns
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindClassTypeArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ClassTypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Passes the expression to WfeHelper.wfeFunctorCheckExpression with the := symbol, and a
        /// null result means no match. exp is reassigned inside the condition, so the cast and cdr
        /// act on the helper's result, not the original argument. That cdr, the part after the
        /// head, goes on to BindClassRefAndRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorBody( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOperatorSymbol)) != null) {
                return BindClassRefAndRest(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)
                                .cdr, cframe, env, globals);
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Expects two operands: the first is bound to class-ref, and what remains must be exactly
        /// one element, which goes to MatchNothingFunctor. For (r n), class-ref becomes r and n is
        /// checked next. For (), (r) or (r n m) the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindClassRefAndRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
             bool condition = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ClassRefSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
            condition = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!condition) { 
                return MatchNothingFunctor(exp.car, cframe, env, globals);
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Runs the same helper check with the :nothing symbol, and CheckEmptyTail then requires
        /// that nothing follows the head. The element therefore matches only when the helper
        /// accepts it and its cdr is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNothingFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingSymbol)) != null) {
                return CheckEmptyTail(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)
                                .cdr, cframe, env, globals);
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Last step of rule 1's first stage: it returns the frame built so far, which holds
        /// class-ref, when the tail is empty, and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckEmptyTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
                return cframe;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Rule 1's body looks up *activex-components-manager* in env and hands it, with
        /// GenerateDisposeSymbol, to MUtils.the_sexecuting. It then applies the result to the list
        /// (class-type class-ref). Both keys must be bound, so it runs only on an environment
        /// adjoined from a full two-stage match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyDisposeRule( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.GenerateDisposeSymbol, env
                            .lookupVariable(RuleSymbols.ActiveXComponentsManagerSymbol)).apply(env.lookupVariable(RuleSymbols.ClassTypeSymbol).crossCons(env.lookupVariable(RuleSymbols.ClassRefSymbol)
                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                    globals);
        }
        
        /// <summary>
        /// Rule 0's matcher has the same shape as BuildAssignPairFrame: a two-element list binds
        /// assign and class-type, and any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildAssignFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AssignSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ClassTypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            
        }
        
        /// <summary>
        /// Rule 0's body returns the first argument, read back as assign from the adjoined frame.
        /// class-type is also bound but is not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupAssignVariable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return env.lookupVariable(RuleSymbols.AssignSymbol);
        }
        
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects this class creates. label
        /// picks the step, state is the array packed when the function was made, and arg is the
        /// current element of the stream being flatmapped. Label 0 comes from MatchAndFlatmapArgs
        /// with {rest, env, globals}, and label 1 from rule 1 in apply with {globals}. Any other
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            
            
            switch (label) {
                case 1:
                    // Adjoins the head of the incoming element to the closure's env and stores the
                    // result in the static InternalFunction.addjoinresult, which ApplyDisposeRule
                    // then receives.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    retval = ApplyDisposeRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 0:
                    // Here arg is a frame produced by MatchFunctorBody, so class-type is added on
                    // top of the class-ref binding already in it.
                    retval = BindClassTypeArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }    

            return retval;
        }
        
        /// <summary>
        /// Selects the rule that apply runs. Rules 0 and 2 take two arguments, rule 1 takes the :=
        /// form followed by a class type, and rule 3 takes one argument. getcopy carries the value
        /// over to copies.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// env is handed to the ClosureAtom base constructor. globals is not kept, since every
        /// method here receives globals on each call.
        /// </summary>
        public ComponentServerRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
            : 
                    base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid. Each case builds resultframe with its matcher and,
        /// when that is not the empty stream, adjoins the frame's head to env and runs the rule
        /// body. exp is used only by the fallback block after the switch and by rule 1's mode
        /// choice.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultframe = null;
        	
            bool condition;
            switch (closureid)
            {
                case 3: 
                    resultframe = BuildStatBinding(args, env, globals);
                    condition = resultframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (condition) {
                        retval = LookupCreateStat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultframe.getHead()), 
                                    globals);
                    }
                    break;
                case 2: 
                    resultframe = BuildAssignPairFrame(args, env, globals);
                    condition = resultframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (condition) {
                        retval = ApplyAssignCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultframe.getHead()), 
                                    globals);
                    }
                    break;
                case 1: 
                    resultframe = MatchAndFlatmapArgs(args, env, globals);
                    condition = resultframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (condition) {
                        // Rule 1 has two modes. When exp is anything other than the callxoperator
                        // symbol, only the first frame from the matcher is used. When exp is
                        // callxoperator, every frame is mapped through call with label 1, so each
                        // match produces its own dispose call.
                        condition = exp != RuleSymbols.CallXOperatorSymbol;
                        if (condition) {
                            retval = ApplyDisposeRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultframe
                                        .getHead()), globals);
                        } else { 
                            retval = resultframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));}
                        
                    }
                    break;
                case 0: 
                    resultframe = BuildAssignFrame(args, env, globals);
                    condition = resultframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (condition) {
                        retval = LookupAssignVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultframe.getHead()), 
                                    globals);
                    }
                    break;
            }

          // Fallback when the matcher returned the empty stream. If exp is callxoperator the
          // result is the empty stream, a symbol exp is returned as it is, and any other exp,
          // including null, throws OutOfTheLanguageException. An id outside 0 to 3 leaves
          // resultframe null, which is not the empty stream, so apply returns null.
          condition = resultframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!condition) {
              condition = exp != RuleSymbols.CallXOperatorSymbol;
              if (!condition) {
                  retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
              else {
                  condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                  if (!condition) { 
                      retval = exp;
                  } else { 
                      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                      }
                  }
              }

            return retval;
        }
            
        /// <summary>
        /// Rebuilds the closure with the same closureid over the given env. Passing null for
        /// globals has no effect, because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
            return new ComponentServerRuleClosure(this.closureid, env, null);
        }
    }
}

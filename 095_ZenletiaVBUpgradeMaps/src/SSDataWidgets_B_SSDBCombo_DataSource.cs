/*
 * Rewrites one kind of expression passed to this closure: apply binds the argument to Expression,
 * and ResolveMatch tries two shapes in turn. A DotRef form with exactly two operands is rewritten
 * at once into a DotSymbol call built from X. An AndAssignOperator form whose first operand is
 * such a DotRef and which has exactly one more operand goes through DefineMatchResults, which
 * stores derived values in the environment and then branches on IsDesignMode. Each small matcher
 * returns a frame on success or the empty stream on failure, and flatmap, interleave and the label
 * dispatch in call and ifmethod chain them; input fitting neither shape yields the empty compound.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Pattern-matching closure whose deferred matching steps and conditional branches are resumed
    /// through call and ifmethod by integer label.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBCombo_DataSource : ClosureAtom {

        public SSDataWidgets_B_SSDBCombo_DataSource(Environment env): base(env){
            }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // The whole argument list is bound to Expression in a new environment, which
            // ResolveMatch then reads back.
            Environment newenv = MUtils.mmpat(SymbolAtoms.Expression, args, env);
            return ResolveMatch(newenv, globals);
        }


        public Flowable ResolveMatch(Environment env, Globals globals){
            // Only the first value of the Expression binding is matched.
            Sexp expression = ((Sexp)env.lookupVariable(SymbolAtoms.Expression).getHead());

            Flowable level = null;
            Frame cframe = PairFrame.nil;
            
            // The two-operand DotRef shape is tried first, so the AndAssignOperator shape is only
            // attempted when it fails.
            if ((level = MatchArgumentList(expression,  cframe, env, globals)) !=  KStream.theEmptyStream) {
 
                env = env.adjoin((Frame)level.getHead());
                // Builds DotSymbol applied to the list (ArrowRes(X), IdSymbol(cached one-element
                // list)); the cached list is created on first use and shared with label 29.
                return env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.z1421) ?? (CompoundCache.z1421 = new Compound(((Sexp)CompoundCache.m420), ((Compound)Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else if ((level = MatchPattern(expression,  cframe, env, globals)) !=  KStream.theEmptyStream) {
 
                // Only the first matching frame is adjoined, so any later alternatives from the
                // stream are ignored.
                env = env.adjoin((Frame)level.getHead());
                return DefineMatchResults(env, globals);
            }
            level = PairFrame.nil;
            return Compound.nil;

        }
        /// <summary>
        /// Defines DataModeValue from GetDesignPropertyValue on X and ValueString as Z forced to
        /// the string type, then branches on IsDesignMode; labels 32 and 31 read these bindings, so
        /// both definitions must come first.
        /// </summary>
        public Flowable DefineMatchResults(Environment env, Globals globals){ 

                ((Sexp)env.defineVariable(SymbolAtoms.DataModeValue, env.lookupVariable(SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(((Sexp)CompoundCache.z1561).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();

                ((Sexp)env.defineVariable(SymbolAtoms.ValueString, env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.StringTypeRef).apply(((Compound)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();

                // The IsDesignMode stream is flatmapped into an ifinternalfunction that continues
                // at ifmethod label 32 or 31.
                return env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap(new ifinternalfunction(32, 31, this, env, globals));
        }

        /// <summary>
        /// Yields TRUE when the value bound to DataModeValue matches either of two cached
        /// constants, otherwise FALSE.
        /// </summary>
        public Flowable TryMatch(Environment env, Globals globals){
            Sexp expression = ((Sexp)env.lookupVariable(SymbolAtoms.DataModeValue).getHead());

            Flowable level = null;
            Frame cframe = PairFrame.nil;

            if ((level = MatchExpression(expression,  cframe, env, globals)) !=  KStream.theEmptyStream) {
 
                return Globals.TRUE;
            }
            level = PairFrame.nil;
            return Globals.FALSE;

        }
		
		/// <summary>
		/// Both constant checks run as alternatives: the first is evaluated now, the second is
		/// deferred in a promise that call resumes as label 2, and interleave merges their frames.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
            Frame retval = cframe;
	        Flowable level = null;

            level = CheckSymbolAbsent(exp, cframe, env, globals);

			return level.interleave(
            new GenericPromise(
               this , 2, new Object[] {
				exp , retval , env , globals }
           )			 		 
		) ;
		}
		
		
        /// <summary>
        /// Succeeds with the unchanged frame only when exp equals the cached constant z1567.
        /// </summary>
        public Flowable CheckKeywordAbsent(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (!(exp.equalp(((Sexp)CompoundCache.z1567))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same check as CheckKeywordAbsent, against the cached constant m502.
        /// </summary>
        public Flowable CheckSymbolAbsent(Sexp exp, Frame cframe, Environment env, Globals globals){

            if (!(exp.equalp(((Sexp)CompoundCache.m502))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Matches the AndAssignOperator shape, then binds the whole expression into each resulting
        /// frame through call label 1.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
            Flowable level = null;


            level = MatchSequence(exp,  cframe, env, globals);
			
			return level.flatmap(
            new GenericInternalFunction(
               this , 1, new Object[] {exp , env , globals }
           )			 		 
		) ;
		}
		
		
		
		
        /// <summary>
        /// Records the full matched expression as Expression so label 30 can pass it on.
        /// </summary>
        public Flowable BindWholeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Expression, ((Flowable)exp)));
            return cframe;
        }

		/// <summary>
		/// For (AndAssignOperator (DotRef a b) c), the operands after the functor, ((DotRef a b)
		/// c), go to MatchList.
		/// </summary>
		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolAtoms.AndAssignOperator))) !=  null)
                return MatchList(((Compound)exp).cdr,  cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first operand must match MatchPair; the remainder is checked in call label 0 against
        /// the frame MatchPair produced, and an empty list fails.
        /// </summary>
        public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp !=  Compound.nil)
                return MatchPair(exp.car,  cframe, env, globals).flatmap(
                      new GenericInternalFunction(
                        (DelayedCallInterface)this, 0, new Object[] { exp.cdr, env, globals }
                    )
                  );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a one-element remainder: (c) binds Z to c, while (c d) or () fails, so the
        /// assignment must have exactly two operands.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp !=  Compound.nil) && (exp.cdr ==  Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the first operand of the assignment to be a DotRef form.
        /// </summary>
        public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolAtoms.DotRef))) !=  null)
                return MatchTwoElements(((Compound)exp).cdr,  cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// (a b) binds X to a and Y to b; any other operand count fails.
        /// </summary>
        public Flowable MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same DotRef test as MatchPair, used by ResolveMatch for the standalone form.
        /// </summary>
        public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolAtoms.DotRef))) !=  null)
                return BindPairValues(((Compound)exp).cdr,  cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds X and Y exactly as MatchTwoElements does.
        /// </summary>
        public Flowable BindPairValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes deferred steps: label 2 runs entirely from saved state, while labels 1 and 0
        /// take the frame from arg, the output of the preceding match step.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg){
        Flowable retval = null;
        
        switch(label){
        
                case 2:	retval = 
                                 CheckKeywordAbsent((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]) ;
	                            break;
                case 1:	retval = 
                                 BindWholeExpression((Sexp)state[0],			(Frame)arg,(Environment)state[1],(Globals)state[2]) ;
	                            break;
                case 0:	retval = 
                                 BindSingleElement((Compound)state[0],			(Frame)arg,(Environment)state[1],(Globals)state[2]) ;
	                            break;
        
        }
        
        return retval;
        }
                /// <summary>
                /// Resumes the conditional branches built in DefineMatchResults and label 32.
                /// </summary>
                public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable retval = null;
            
            switch (label) {
            
                    // Label 31 ends with TRUE and produces no rewrite.
                    case 31: retval = 
                                     Globals.TRUE;
                    break;
                    // Label 32 runs TryMatch and branches again on its result into label 30 or 29.
                    case 32: retval = 
                                     TryMatch(env,globals).flatmap(
                                     new ifinternalfunction(30, 29, this, env, globals)
                                     );
                    break;
                    // Label 29 builds an AssignOperator call whose target is the same DotSymbol
                    // form as the standalone rewrite and whose value is a DotSymbol form built
                    // from ValueString and the cached list m564.
                    case 29: retval = 
                                     env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.z1421) ?? (CompoundCache.z1421 = new Compound(((Sexp)CompoundCache.m420), ((Compound)Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.ValueString).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.m564) ?? (CompoundCache.m564 = new Compound(((Sexp)CompoundCache.z1563), ((Compound)Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                    break;
                    // Label 30 logs the cached constant m420 together with the original Expression
                    // through LogWasNotUpgraded.
                    case 30: retval = 
                                     env.lookupVariable(SymbolAtoms.LogWasNotUpgraded).apply(((Sexp)CompoundCache.m420).crossCons(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
                }
            return retval;
        }
    }
}

/*
 * Runs the rule bodies for a small group of closures compiled from a Kablok rule language, one
 * class serving four closures chosen by closureid. For closureids 1–3, apply binds the single
 * argument and runs a two-step mapping that first applies m236746 to a cached CompatibilityDataKey
 * list, then returns z1236293 applied to a cached per-closure key list. For closureid 0, apply
 * binds the argument and pattern-matches it against two password assignment shapes: a direct
 * z1236285 assignment, or an m236306 pair whose first element is such an assignment. The matched
 * parts are rebuilt through environment functions. The cached argument lists are static fields on
 * SstabConstantMappings, built on first use and then shared by every instance.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid. Its captured environment (env from the
    /// base) is where every lookupVariable call resolves, and call serves as the continuation
    /// target for the flatmap in MatchPairArgs.
    /// </summary>
    [Serializable]
    public class SlotLiteral : ClosureAtom
    {
        /// <summary>
        /// Binds the argument list for closureid 3. The negated test passes only when exp has
        /// exactly one element. For example, (a) binds m236248 to a, while () or (a b) yields the
        /// empty stream, which apply treats as "no match".
        /// </summary>
        public Flowable BindRowChangesArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    // The binding is added to a fresh frame, and the frame itself is returned as
                    // the Flowable; apply reads it back with getHead.
                    cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)(((Compound)(exp)).car)));
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Body for closureid 3, run in an environment that already holds the m236248 binding. It
        /// runs m236746 for its effect, then returns z1236293 applied to the row-changes key.
        /// </summary>
        public Flowable ApplyRowChangesMapping(Environment env, Globals globals)
        {
            Flowable result = (env.lookupVariable(PreludeNames.m236746));
            // PendingCompound092 is built lazily and stored back, so later calls from this method
            // and the two sibling mappings reuse the same one-element list (CompatibilityDataKey).
            Compound arg0 = SstabConstantMappings.PendingCompound092;
            if (arg0 == null) {
                arg0 = new Compound((Sexp)(SstabConstantMappings.CompatibilityDataKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound092 = arg0;
            }
            // The result is discarded; the call is made only for the evaluation that
            // forceAllSolutions drives, and it completes before the z1236293 lookup below.
            result.apply(arg0, null, globals).forceAllSolutions();
            // Same lazy caching, but PendingCompound089 belongs to the row-changes key only.
            Compound arg1 = SstabConstantMappings.PendingCompound089;
            if (arg1 == null) {
                arg1 = new Compound((Sexp)(SstabConstantMappings.VbUpdateWhenRowChangesKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound089 = arg1;
            }
            // The returned Flowable is passed back unforced, so the caller decides how far to
            // evaluate it.
            return ((env.lookupVariable(PreludeNames.z1236293)).apply(arg1, null, globals));
            
        }
        
        
        /// <summary>
        /// Binds the argument list for closureid 2 with the same exactly-one-element rule, under
        /// m236248.
        /// </summary>
        public Flowable BindPropertyAttributesArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)(((Compound)(exp)).car)));
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Body for closureid 2. It matches the row-changes body except that the final z1236293
        /// call gets the property-attributes key list.
        /// </summary>
        public Flowable ApplyPropertyAttributesMapping(Environment env, Globals globals)
        {
            Flowable result = (env.lookupVariable(PreludeNames.m236746));
            Compound arg0 = SstabConstantMappings.PendingCompound092;
            if (arg0 == null) {
                arg0 = new Compound((Sexp)(SstabConstantMappings.CompatibilityDataKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound092 = arg0;
            }
            result.apply(arg0, null, globals).forceAllSolutions();
            // PendingCompound090 is cached separately from the 089 and 091 lists so that each
            // mapping keeps its own key.
            Compound arg1 = SstabConstantMappings.PendingCompound090;
            if (arg1 == null) {
                arg1 = new Compound((Sexp)(SstabConstantMappings.VbUsePropertyAttributesKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound090 = arg1;
            }
            return ((env.lookupVariable(PreludeNames.z1236293)).apply(arg1, null, globals));
            
        }
        
        
        /// <summary>
        /// Binds the argument list for closureid 1 with the same exactly-one-element rule, under
        /// m236248.
        /// </summary>
        public Flowable BindPropertyChangesArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)(((Compound)(exp)).car)));
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Body for closureid 1. It first forces m236746 on the shared CompatibilityDataKey list,
        /// then returns z1236293 on the property-changes key list.
        /// </summary>
        public Flowable ApplyPropertyChangesMapping(Environment env, Globals globals)
        {
            Flowable result = (env.lookupVariable(PreludeNames.m236746));
            Compound arg0 = SstabConstantMappings.PendingCompound092;
            if (arg0 == null) {
                arg0 = new Compound((Sexp)(SstabConstantMappings.CompatibilityDataKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound092 = arg0;
            }
            result.apply(arg0, null, globals).forceAllSolutions();
            Compound arg1 = SstabConstantMappings.PendingCompound091;
            if (arg1 == null) {
                arg1 = new Compound((Sexp)(SstabConstantMappings.VbUpdateWhenPropertyChangesKey), (Compound)Compound.nil);
                SstabConstantMappings.PendingCompound091 = arg1;
            }
            return ((env.lookupVariable(PreludeNames.z1236293)).apply(arg1, null, globals));
            
        }
        
        
        /// <summary>
        /// Binds the argument list for closureid 0. Unlike the other binders, the single element
        /// goes under z1236281, which MatchPasswordForms reads.
        /// </summary>
        public Flowable BindPasswordArgs(Compound exp, Environment env, Globals globals)
        {

            Frame cframe = PairFrame.nil;
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)(((Compound)(exp)).car)));
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Body for closureid 0, delegating all work to the pattern matcher.
        /// </summary>
        public Flowable ApplyPasswordMapping(Environment env, Globals globals)
        {
            
            return (MatchPasswordForms(env, globals));
        }
        
        
        /// <summary>
        /// Tries two shapes in order, the direct assignment first and then the pair form. Each
        /// successful match adds a frame to env and builds a result; if neither shape matches, it
        /// returns Compound.nil.
        /// </summary>
        public Flowable MatchPasswordForms(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, so any later elements of a stream bound
            // to z1236281 are ignored.
            Sexp exp = (env.lookupVariable(PreludeNames.z1236281).getHead());
            Flowable arg;
            Frame cenv = PairFrame.nil;

            
            // Matches (z1236285 X (z1236287 PasswordKey)), binding X to m236248 in cenv.
            if ((arg=(MatchDirectAssignment(exp, cenv, env, globals))) != KStream.theEmptyStream) {
                {
                    
                    // Only the first frame of the match is adjoined; any alternative frames are
                    // not explored.
                    env = env.adjoin((Frame)(arg.getHead()));
                    
                    // When z1236731 is anything other than FALSE, the result is z1236729 applied
                    // to (m236730 PasswordKey) and the normal mapping is skipped.
                    if (((env.lookupVariable(PreludeNames.z1236731)).getHead()) != Globals.FALSE) {
                        return ((env.lookupVariable(PreludeNames.z1236729)).apply((env.lookupVariable(PreludeNames.m236730)).crossCons(((Sexp)(SstabConstantMappings.PasswordKey)).crossCons((Flowable)(Compound.nil))), null, globals));
                    }
                    // PendingCompound094 is the shared one-element PasswordKey list, cached on
                    // first use like the other argument lists.
                    Compound passwordArgs = SstabConstantMappings.PendingCompound094;
                    if (passwordArgs == null) {
                        passwordArgs = new Compound((Sexp)(SstabConstantMappings.PasswordKey), (Compound)Compound.nil);
                        SstabConstantMappings.PendingCompound094 = passwordArgs;
                    }
                    // Builds z1236291 applied to a two-element list: m236292 applied to (X), then
                    // z1236293 applied to (PasswordKey).
                    return ((env.lookupVariable(PreludeNames.z1236291)).apply((env.lookupVariable(PreludeNames.m236292)).apply((env.lookupVariable(PreludeNames.m236248)).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((env.lookupVariable(PreludeNames.z1236293)).apply(passwordArgs, null, globals).crossCons((Flowable)(Compound.nil))), null, globals));
                    
                }
            }
            else
            {
                
                // Falls back to (m236306 (z1236285 X (z1236287 PasswordKey)) Y), which binds X to
                // m236248 and Y to z1236481.
                if ((arg=(MatchPairFunctor(exp, cenv, env, globals))) != KStream.theEmptyStream) {
                    {
                        
                        env = env.adjoin((Frame)(arg.getHead()));
                        
                        if (((env.lookupVariable(PreludeNames.z1236731)).getHead()) != Globals.FALSE) {
                            return ((env.lookupVariable(PreludeNames.z1236729)).apply((env.lookupVariable(PreludeNames.m236730)).crossCons(((Sexp)(SstabConstantMappings.PasswordKey)).crossCons((Flowable)(Compound.nil))), null, globals));
                        }
                        Compound passwordArgs = SstabConstantMappings.PendingCompound094;
                        if (passwordArgs == null) {
                            passwordArgs = new Compound((Sexp)(SstabConstantMappings.PasswordKey), (Compound)Compound.nil);
                            SstabConstantMappings.PendingCompound094 = passwordArgs;
                        }
                        // Wraps the direct-form result in z1236307 together with m236292 applied
                        // to (Y). The result is z1236307 applied to (z1236291(m236292(X),
                        // z1236293(PasswordKey)), m236292(Y)).
                        return ((env.lookupVariable(PreludeNames.z1236307)).apply((env.lookupVariable(PreludeNames.z1236291)).apply((env.lookupVariable(PreludeNames.m236292)).apply((env.lookupVariable(PreludeNames.m236248)).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((env.lookupVariable(PreludeNames.z1236293)).apply(passwordArgs, null, globals).crossCons((Flowable)(Compound.nil))), null, globals).crossCons((env.lookupVariable(PreludeNames.m236292)).apply((env.lookupVariable(PreludeNames.z1236481)).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))), null, globals));
                        
                    }
                }
                else
                {
                    
                    // Compound.nil is not the empty stream, so apply returns it as the result
                    // instead of taking the symbol or exception fallback.
                    return (Compound.nil);
                        
                    
                    }
                }
            
        }
        
        
        /// <summary>
        /// Checks that exp is an m236306 form. wfeFunctorCheckExpression returns null on mismatch;
        /// on a match, the cdr of its result holds the arguments.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306))) != null )) {
                
                return (MatchPairArgs(((Compound)(exp)).cdr, cframe, env, globals));
                    
            }
            else
            {
                return (KStream.theEmptyStream);
                }

        }
        
        
        /// <summary>
        /// Matches the first argument as an assignment, then continues with the remaining arguments
        /// through flatmap. An empty argument list fails.
        /// </summary>
        public Flowable MatchPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((Compound)(exp)) != Compound.nil)) {
                {
                    // The GenericInternalFunction sends each frame produced by MatchAssignment to
                    // call with label 0, with state holding [rest of args, env, globals]; call
                    // then invokes BindSecondArg with that frame.
                    return (MatchAssignment(((Compound)(exp)).car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)(this), (int)0, new object[]{(Compound)(((Compound)(exp)).cdr), (Environment)(env), (Globals)(globals)})));
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
                
        }
        
        
        /// <summary>
        /// Continuation step for the pair form. The rest of the argument list must have exactly one
        /// element, which is bound to z1236481 in the frame passed in. For example, after (A Y),
        /// rest is (Y), so Y is bound; after (A Y Z), rest is (Y Z) and the match fails.
        /// </summary>
        public Flowable BindSecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)(((Compound)(exp)).car)));
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
            
        }
        
        
        /// <summary>
        /// Checks for a z1236285 form, using the same test as MatchDirectAssignment, but this one
        /// is reached from the pair path.
        /// </summary>
        public Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285))) != null )) {
                
                return (MatchAssignmentArgs(((Compound)(exp)).cdr, cframe, env, globals));
                    
            }
            else
            {
                return (KStream.theEmptyStream);
                }
        }
        
        
        /// <summary>
        /// Requires exactly two arguments. The first is bound to m236248, and the second must match
        /// the password slot.
        /// </summary>
        public Flowable MatchAssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (( ((Compound)(exp)) != Compound.nil )) {
                {
                    // The frame grows by returning a new Frame value, so cframe is reassigned
                    // rather than mutated.
                    cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)(((Compound)(exp)).car)));
                    exp = ((Compound)(((Compound)(exp)).cdr));
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
            // After the first argument is consumed, exp must hold exactly one more element. For
            // example, (X S) passes with S as the slot, while (X) or (X S T) fails.
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    return (MatchPasswordSlot(((Compound)(exp)).car, cframe, env, globals));
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Checks that the second assignment argument is a z1236287 form.
        /// </summary>
        public Flowable MatchPasswordSlot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287))) != null )) {
                
                return (MatchPasswordSlotArgs(((Compound)(exp)).cdr, cframe, env, globals));
                    
            }
            else
            {
                return (KStream.theEmptyStream);
                }
        }
        
        
        /// <summary>
        /// Succeeds only when the slot form has exactly one argument and that argument equals
        /// PasswordKey under equalp. It returns the frame unchanged because this step adds no
        /// binding.
        /// </summary>
        public Flowable MatchPasswordSlotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The three failure cases are: an empty list, more than one argument, or an argument
            // that is not PasswordKey.
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(exp.cdr)) != Compound.nil || !exp.car.equalp((Sexp)(SstabConstantMappings.PasswordKey)) )) {
                {
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
                }
        }
        
        
        /// <summary>
        /// Entry point for the direct form, used first by MatchPasswordForms on the head of the
        /// z1236281 value.
        /// </summary>
        public Flowable MatchDirectAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285))) != null )) {
                
                return (MatchDirectAssignmentArgs(((Compound)(exp)).cdr, cframe, env, globals));
                    
            }
            else
            {
                return (KStream.theEmptyStream);
                }
        }
        
        
        /// <summary>
        /// Requires exactly two arguments, binding the first to m236248 and passing the second to
        /// the slot check, as in MatchAssignmentArgs.
        /// </summary>
        public Flowable MatchDirectAssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (( ((Compound)(exp)) != Compound.nil )) {
                {
                    cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)(((Compound)(exp)).car)));
                    exp = ((Compound)(((Compound)(exp)).cdr));
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
            // A second argument is required and must be the last one; otherwise the match fails
            // with the empty stream.
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(((Compound)(exp)).cdr)) != Compound.nil )) {
                {
                    return (MatchDirectPasswordSlot(((Compound)(exp)).car, cframe, env, globals));
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
            }
        }
        
        
        /// <summary>
        /// Checks that the second argument is a z1236287 form for the direct path.
        /// </summary>
        public Flowable MatchDirectPasswordSlot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (( (exp = (WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236287))) != null )) {
                
                return (MatchDirectPasswordSlotArgs(((Compound)(exp)).cdr, cframe, env, globals));
                    
            }
            else
            {
                return (KStream.theEmptyStream);
                }
        }
        
        
        /// <summary>
        /// Accepts only (z1236287 PasswordKey) and returns the frame unchanged.
        /// </summary>
        public Flowable MatchDirectPasswordSlotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! ( ((Compound)(exp)) == Compound.nil || ((Compound)(exp.cdr)) != Compound.nil || !exp.car.equalp((Sexp)(SstabConstantMappings.PasswordKey)) )) {
                {
                    return (cframe);
                }
            }
            else
            {
                {
                    return (KStream.theEmptyStream);
                }
                }
        }
        
        /// <summary>
        /// Selects the branch taken in apply: 0 is the password matcher, 1 is property changes, 2
        /// is property attributes, and 3 is row changes.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env, kept by the base, and cid are kept.
        /// </summary>
        public SlotLiteral(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Continuation dispatcher used by flatmap. Label 0 resumes the pair match with arg as the
        /// frame built so far; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch ((int)label)
            {
                
                
                case (int)0:
                {
                    return (BindSecondArg((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2])));
                    
                    
                    
                }
                default:
                break;
            }
            return (result);
        }
        /// <summary>
        /// Binds args for the branch picked by closureid, runs its body in the captured env
        /// extended with the bound frame, and falls back on a failed bind. If closureid has no
        /// case, args_ stays null, the fallback test is false, and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable args_ = null;
            // Each binder returns either a Frame or the empty stream; only a Frame leads to
            // running the body.
            switch ((int)closureid)
            {
                
                
                case (int)3:
                {
                    args_ = BindRowChangesArgs(args, env, globals);
                    if (args_ != KStream.theEmptyStream)
                    {
                        result = ApplyRowChangesMapping(env.adjoin((Frame)(args_.getHead())), globals);
                    }
                    
                    
                    
                    break;
                }
                
                
                case (int)2:
                {
                    args_ = BindPropertyAttributesArgs(args, env, globals);
                    if (args_ != KStream.theEmptyStream)
                    {
                        result = ApplyPropertyAttributesMapping(env.adjoin((Frame)(args_.getHead())), globals);
                    }
                    
                    
                    
                    break;
                }
                
                
                case (int)1:
                {
                    args_ = BindPropertyChangesArgs(args, env, globals);
                    if (args_ != KStream.theEmptyStream)
                    {
                        result = ApplyPropertyChangesMapping(env.adjoin((Frame)(args_.getHead())), globals);
                    }
                    
                    
                    
                    break;
                }
                
                
                case (int)0:
                {
                    args_ = BindPasswordArgs(args, env, globals);
                    if (args_ != KStream.theEmptyStream)
                    {
                        result = ApplyPasswordMapping(env.adjoin((Frame)(args_.getHead())), globals);
                    }
                    break;
                }
                
                default:
                    break;
            }
            // Fallback runs only when binding failed. Its outcome depends on exp, the value
            // supplied by the caller.
            if ( (args_ == KStream.theEmptyStream) == ((true)) )
            {
                // An exp equal to m236270 turns the failure into the empty stream, meaning no
                // solutions.
                if ( (exp == PreludeNames.m236270) == ((true)))
                {
                    result = (KStream.theEmptyStream);
                }
                else
                {
                    // A symbol exp is returned as it is in place of a result.
                    if ( (exp is SymbolAtom) == ((true)))
                    {
                        result = (exp);
                    }
                    else
                    {
                        // Any other exp on a failed bind is reported as outside the language.
                        throw new OutOfTheLanguageException((Flowable)(exp));
                    }
                }
            }
            return (result);
        }
        /// <summary>
        /// Produces the same closure, with the same closureid, over a different environment.
        /// Globals is passed as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SlotLiteral(closureid, env, null);
        }
        
    }
}

/*
 * Implements four one-parameter closures in one class, chosen by closureid. apply first asks the
 * matching BuildFrame method to check the argument list. A list of exactly one element yields a
 * frame binding PreludeNames.m236248 to that element; anything else yields KStream.theEmptyStream
 * as a no-match signal. On a match the frame is adjoined to the captured environment, and the
 * matching ApplyCachedArgs method calls the procedure bound to PreludeNames.z1236293 with a fixed
 * one-element list. The four bodies differ only in the SstabConstantMappings key they pass and the
 * static slot that caches that list.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    
    [System.Serializable()]
    public class ArgumentClosure : ClosureAtom {
        
        /// <summary>
        /// Picks which BuildFrame/ApplyCachedArgs pair apply runs; ids 0 to 3 have bodies, and
        /// getcopy carries the id over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the environment is passed on to the base class.
        /// </summary>
        public ArgumentClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// For example, with closureid 2 and args (x), BuildFrame2 binds m236248 to x and
        /// ApplyCachedArgs2 runs in the extended environment. With args () or (x y), the result
        /// depends only on exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable evaluated_exp = null;
            Flowable aux = null;
            bool expr887 = false;
            // Each case pairs BuildFrameN with ApplyCachedArgsN of the same number. The body runs
            // only when a frame was built, so a rejected argument list never reaches the procedure
            // lookup.
            switch (this.closureid) {
                case 3:
                    aux = this.BuildFrame3(args, env, globals);
                    expr887 = object.ReferenceEquals(aux, KStream.theEmptyStream);
                    if ((expr887 == false)) {
                        // The frame is read back through getHead and adjoined onto env. The lookup
                        // inside the body then sees the new binding as well as the closure's
                        // captured names.
                        evaluated_exp = this.ApplyCachedArgs3(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
                case 2:
                    aux = this.BuildFrame2(args, env, globals);
                    expr887 = object.ReferenceEquals(aux, KStream.theEmptyStream);
                    if ((expr887 == false)) {
                        evaluated_exp = this.ApplyCachedArgs2(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
                case 1:
                    aux = this.BuildFrame1(args, env, globals);
                    expr887 = object.ReferenceEquals(aux, KStream.theEmptyStream);
                    if ((expr887 == false)) {
                        evaluated_exp = this.ApplyCachedArgs1(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
                case 0:
                    aux = this.BuildFrame0(args, env, globals);
                    expr887 = object.ReferenceEquals(aux, KStream.theEmptyStream);
                    if ((expr887 == false)) {
                        evaluated_exp = this.ApplyCachedArgs0(env.adjoin(((Frame)(aux.getHead()))), globals);
                    }
                    break;
            }
            // Tested again after the switch so that all four cases share one no-match path.
            expr887 = object.ReferenceEquals(aux, KStream.theEmptyStream);
            if ((expr887 == true)) {
                // On no match, the expression decides the result: the m236270 sentinel gives the
                // empty stream, a symbol is returned as it stands, and anything else raises
                // OutOfTheLanguageException.
                expr887 = object.ReferenceEquals(exp, PreludeNames.m236270);
                if ((expr887 == true)) {
                    evaluated_exp = KStream.theEmptyStream;
                }
                else {
                    expr887 = (exp is SymbolAtom);
                    if ((expr887 == true)) {
                        evaluated_exp = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return evaluated_exp;
        }
        
        /// <summary>
        /// The copy keeps the same id but captures the given environment. It passes null for
        /// globals, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ArgumentClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Accepts only a one-element list. For example, (x) gives a frame with m236248 bound to x,
        /// while () and (x y) both give theEmptyStream.
        /// </summary>
        public Flowable BuildFrame3(Compound exp, Environment env, Globals globals) {
            Frame _countFrame = PairFrame.nil;
            // The flag ends true for an empty list or for a list of two or more elements. The cdr
            // is read only after the list is known to be non-empty.
            bool expr889 = object.ReferenceEquals(exp, Compound.nil);
            if ((expr889 == false)) {
                expr889 = !object.ReferenceEquals(exp.cdr, Compound.nil);
            }
            if ((expr889 == false)) {
                _countFrame = _countFrame.addBinding(new Binding(PreludeNames.m236248, ((Flowable)(exp.car))));
                return _countFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up the procedure bound to z1236293 at call time, so it resolves through whatever
        /// environment apply adjoined.
        /// </summary>
        public Flowable ApplyCachedArgs3(Environment env, Globals globals) {
            Flowable _procedure = env.lookupVariable(PreludeNames.z1236293);
            // The argument list is built on the first call and stored in a static slot. Every
            // later call, from any instance, reuses that same object.
            Compound _arg_list = SstabConstantMappings.PendingCompound038;
            if ((_arg_list != null)) {
            }
            else {
                _arg_list = new Compound(SstabConstantMappings.CursorIBeamKey, Compound.nil);
                SstabConstantMappings.PendingCompound038 = _arg_list;
            }
            // Any change the callee made to the cached list would be seen by every later call.
            return _procedure.apply(_arg_list, null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BuildFrame3.
        /// </summary>
        public Flowable BuildFrame2(Compound exp, Environment env, Globals globals) {
            Frame _countFrame = PairFrame.nil;
            bool expr891 = object.ReferenceEquals(exp, Compound.nil);
            if ((expr891 == false)) {
                expr891 = !object.ReferenceEquals(exp.cdr, Compound.nil);
            }
            if ((expr891 == false)) {
                _countFrame = _countFrame.addBinding(new Binding(PreludeNames.m236248, ((Flowable)(exp.car))));
                return _countFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same as ApplyCachedArgs3, but passes CursorDefaultKey and caches the list in
        /// PendingCompound039.
        /// </summary>
        public Flowable ApplyCachedArgs2(Environment env, Globals globals) {
            Flowable _procedure = env.lookupVariable(PreludeNames.z1236293);
            Compound _arg_list = SstabConstantMappings.PendingCompound039;
            if ((_arg_list != null)) {
            }
            else {
                _arg_list = new Compound(SstabConstantMappings.CursorDefaultKey, Compound.nil);
                SstabConstantMappings.PendingCompound039 = _arg_list;
            }
            return _procedure.apply(_arg_list, null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BuildFrame3.
        /// </summary>
        public Flowable BuildFrame1(Compound exp, Environment env, Globals globals) {
            Frame _countFrame = PairFrame.nil;
            bool expr893 = object.ReferenceEquals(exp, Compound.nil);
            if ((expr893 == false)) {
                expr893 = !object.ReferenceEquals(exp.cdr, Compound.nil);
            }
            if ((expr893 == false)) {
                _countFrame = _countFrame.addBinding(new Binding(PreludeNames.m236248, ((Flowable)(exp.car))));
                return _countFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same as ApplyCachedArgs3, but passes CursorCrossKey and caches the list in
        /// PendingCompound040.
        /// </summary>
        public Flowable ApplyCachedArgs1(Environment env, Globals globals) {
            Flowable _procedure = env.lookupVariable(PreludeNames.z1236293);
            Compound _arg_list = SstabConstantMappings.PendingCompound040;
            if ((_arg_list != null)) {
            }
            else {
                _arg_list = new Compound(SstabConstantMappings.CursorCrossKey, Compound.nil);
                SstabConstantMappings.PendingCompound040 = _arg_list;
            }
            return _procedure.apply(_arg_list, null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BuildFrame3.
        /// </summary>
        public Flowable BuildFrame0(Compound exp, Environment env, Globals globals) {
            Frame _countFrame = PairFrame.nil;
            bool expr895 = object.ReferenceEquals(exp, Compound.nil);
            if ((expr895 == false)) {
                expr895 = !object.ReferenceEquals(exp.cdr, Compound.nil);
            }
            if ((expr895 == false)) {
                _countFrame = _countFrame.addBinding(new Binding(PreludeNames.m236248, ((Flowable)(exp.car))));
                return _countFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same as ApplyCachedArgs3, but passes CursorWaitCursorKey and caches the list in
        /// PendingCompound041.
        /// </summary>
        public Flowable ApplyCachedArgs0(Environment env, Globals globals) {
            Flowable _procedure = env.lookupVariable(PreludeNames.z1236293);
            Compound _arg_list = SstabConstantMappings.PendingCompound041;
            if ((_arg_list != null)) {
            }
            else {
                _arg_list = new Compound(SstabConstantMappings.CursorWaitCursorKey, Compound.nil);
                SstabConstantMappings.PendingCompound041 = _arg_list;
            }
            return _procedure.apply(_arg_list, null, globals);
        }
    }
}

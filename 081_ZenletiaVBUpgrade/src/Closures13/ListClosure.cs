/*
 * Defines two closure atoms, and each one uses an integer closure id to pick one of four fixed
 * bodies that take one argument. On a call, apply first has the builder for that id check that
 * exactly one argument was given and bind it to a single symbol. If that works, the new frame is
 * adjoined to the closure's environment. The matching body then looks up a function there and
 * applies it to a constant argument list, which is built on first use and kept in static
 * ClosureCache fields shared by every instance. If the argument count is wrong, apply falls back
 * on its exp parameter, and getcopy rebinds a closure to another environment while keeping its id.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13 {
    /// <summary>
    /// Marked serializable, so an instance carries its closureid. The cached argument lists live in
    /// static ClosureCache fields, not in the instance.
    /// </summary>
    [Serializable()]
    public class ListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts only an argument list of exactly one element. For (a) it returns a frame that
        /// binds symbol z1238677 to a. For the empty list or for (a b) it returns the empty stream,
        /// which apply treats as an arity mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = PairFrame.nil;
            // The nil check must come first, because reading cdr on the empty list is not what is
            // meant here. Both conditions together mean a length of exactly one.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    // The element is cast to Flowable, so an element of any other type throws an
                    // InvalidCastException here rather than being bound.
                    r = r.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return r;
            }
            else{
                // The shared empty-stream instance is returned so that apply can detect failure
                // with a reference comparison.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the body for closure id 3. Here env is the adjoined environment built by apply, so
        /// the lookup of m238708 can see the binding made by BuildFrame1. The body never reads the
        /// argument directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached1 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            // Builds the one-element list (z1239775) on the first call only. Later calls, from any
            // ListClosure instance, pass the same Compound object to the callee.
            if (ClosureCache.m239776 == null) ClosureCache.m239776  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.z1239775,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // The callee gets null as its exp. So if its own arguments do not match, it gets no
            // symbol to fall back on.
            return  fn.apply(ClosureCache.m239776
                 , (Flowable) null, 
                 globals
            );
        }
        /// <summary>
        /// Same single-argument check and binding as BuildFrame1, used for closure id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    r = r.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return r;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 2. It differs from ApplyCached1 only in the cached list it passes,
        /// which is built from z1239767 into m239768.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached2 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            if (ClosureCache.m239768 == null) ClosureCache.m239768  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.z1239767,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.m239768
                 , (Flowable) null, 
                 globals
            );
        }
        /// <summary>
        /// Same single-argument check and binding, used for closure id 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    r = r.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return r;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 1. Unlike the other bodies, it does not apply a plain variable
        /// lookup directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedPair (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The value of z1239759 is first passed, together with symbol m239758, through
            // MUtils.the_sexecuting, and whatever that returns is the function that gets applied.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (ClosureSymbols.m239758, env.lookupVariable (ClosureSymbols.z1239759));
            // The cached argument list here has two elements, (m239760 z1239761), and is also
            // built only once and then shared.
            if (ClosureCache.m239762 == null) ClosureCache.m239762  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239760,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.z1239761,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return  fn.apply(ClosureCache.m239762
                 , (Flowable) null, 
                 globals
            );
        }
        /// <summary>
        /// Same single-argument check and binding, used for closure id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame4 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    r = r.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return r;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0. It applies the function bound to m238708 to the cached
        /// one-element list built from m239752.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached4 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            if (ClosureCache.z1239753 == null) ClosureCache.z1239753  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239752,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.z1239753
                 , (Flowable) null, 
                 globals
            );
        }
        /// <summary>
        /// Selects which builder and body pair apply runs. Ids 3, 2, 1 and 0 map to the first,
        /// second, third and fourth pair in source order.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. getcopy passes null for it.
        /// </summary>
        public ListClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env){
            closureid = cid;
        }
        /// <summary>
        /// Returns the body's result when the argument count matches. Otherwise it returns a result
        /// decided by exp alone, and args is ignored on that path.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            // For an id outside 0 to 3 no case runs, temp1 and results both stay null, and the
            // fallback below runs only if null equals the empty stream.
            switch (closureid){
               // Example: for id 3 and args (x), BuildFrame1 returns a frame binding z1238677 to
               // x, and ApplyCached1 runs in the environment extended by that frame.
               case 3:
                    temp1 = BuildFrame1( args, env, globals); 
                    // The body runs only after a successful match, so a failed arity check never
                    // evaluates the body.
                    if (temp1 != KStream.theEmptyStream) {
                        // getHead is taken on the returned frame and cast back to Frame before
                        // being adjoined to the inherited environment, which is then passed to the
                        // body.
                        results = ApplyCached1(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 2:
                    temp1 = BuildFrame2( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyCached2(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 1:
                    temp1 = BuildFrame3( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyCachedPair(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 0:
                    temp1 = BuildFrame4( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyCached4(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
            }	
            // Reached only when the chosen builder rejected the argument count. A successful body
            // result is never replaced here, even if that result is the empty stream.
            if (temp1 == KStream.theEmptyStream) {
                // The symbol test is by reference, so exp must be that exact symbol instance for
                // the call to yield no results.
                if (exp == ClosureSymbols.z1238699)
                {
                    results = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // Any other symbol is passed back unchanged as the result instead of raising
                    // an error.
                    results = exp;
                }
                else{
                    // A non-symbol exp, including null, ends the call with
                    // OutOfTheLanguageException carrying that exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }   
            }
            return results;
        }
        /// <summary>
        /// The copy keeps the same id but is bound to the given environment. Because the cached
        /// lists are static, the copy shares them with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new ListClosure(closureid, env, null); }
    }
    /// <summary>
    /// Same structure and dispatch as ListClosure, with its own four bodies. Every one of them
    /// applies the function bound to m238708 to a one-element cached list.
    /// </summary>
    [Serializable()]
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument and binds it to z1238677, the same symbol the ListClosure
        /// builders use. Any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame1 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    frame = frame.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return frame;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 3. It uses the cached list built from m239746 into z1239747.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPair1 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            // Built on first use and then reused for every call from every PairClosure instance.
            if (ClosureCache.z1239747 == null) ClosureCache.z1239747  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239746,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.z1239747
                 , (Flowable) null, 
                 globals
            );
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame2 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    frame = frame.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return frame;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 2. It uses the cached list built from m239738.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPair2 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            if (ClosureCache.z1239739 == null) ClosureCache.z1239739  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239738,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.z1239739
                 , (Flowable) null, 
                 globals
            );
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame3 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    frame = frame.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return frame;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 1. Unlike ListClosure's id 1, it does a plain variable lookup with
        /// no the_sexecuting step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPair3 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            if (ClosureCache.z1239733 == null) ClosureCache.z1239733  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239732,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.z1239733
                 , (Flowable) null, 
                 globals
            );
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame4 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
                    frame = frame.addBinding (new Binding (ClosureSymbols.z1238677, (Flowable) exp.car));
                return frame;
            }
            else{
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0. It uses the cached list built from m239726.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPair4 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fn = env.lookupVariable (ClosureSymbols.m238708);
            if (ClosureCache.z1239727 == null) ClosureCache.z1239727  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureCache.m239726,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return  fn.apply(ClosureCache.z1239727
                 , (Flowable) null, 
                 globals
            );
        }
        /// <summary>
        /// Chooses the body in apply the same way as in ListClosure: ids 3, 2, 1 and 0 run the
        /// first through fourth pair.
        /// </summary>
        public int closureid = 0;
        public PairClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env){
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected pair, or falls back on exp when the argument count is wrong.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
            // Any id outside 0 to 3 leaves results null, exactly as in ListClosure.
            switch (closureid){
               case 3:
                    temp1 = BuildPairFrame1( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyPair1(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 2:
                    temp1 = BuildPairFrame2( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyPair2(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 1:
                    temp1 = BuildPairFrame3( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyPair3(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
               case 0:
                    temp1 = BuildPairFrame4( args, env, globals); 
                    if (temp1 != KStream.theEmptyStream) {
                        results = ApplyPair4(env.adjoin((Frame) temp1.getHead()), globals);
                    }
                    break;
            }	
            // Runs only when the builder rejected the arguments. The matched symbol yields the
            // empty stream, another symbol is returned as is, and anything else throws.
            if (temp1 == KStream.theEmptyStream) {
                if (exp == ClosureSymbols.z1238699)
                {
                    results = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    results = exp;
                }
                else{
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }   
            }
            return results;
        }
        /// <summary>
        /// Produces a PairClosure with the same id in the given environment, passing null globals
        /// as ListClosure's getcopy does.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new PairClosure(closureid, env, null); }
    }
}

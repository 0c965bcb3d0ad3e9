/*
 * Two closure atoms share one call pattern. apply takes an argument list and accepts only a list
 * with exactly one element. On a match it binds that element in a new frame and adjoins the frame
 * to the closure's environment. It then calls the value found there under _ruleHandler, passing a
 * fixed one-element argument list that is built once and cached. closureid picks one of four
 * bind/apply pairs, and the two classes differ only in the cache slots they use. When the match
 * fails, exp decides the result: the false symbol gives the empty stream, a symbol is returned
 * unchanged, and anything else throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
    /// <summary>
    /// The only field this class adds is closureid, so getcopy can rebuild an instance from that id
    /// and a new environment.
    /// </summary>
    [System.Serializable]
    public class StreamClosureAtom : ClosureAtom
    {
        public Flowable BindArgumentOne(Compound exp, Environment env, Globals globals)
        {
            // Succeeds only for a non-nil list whose cdr is nil. Example: (x) yields a frame,
            // built from PairFrame.nil, that binds _SchemeSymbol1 to x. Both () and (x y) return
            // KStream.theEmptyStream, which apply treats as a failed match. The cast of exp.car to
            // Flowable throws if the element is not a Flowable.
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsOne(Environment env, Globals globals)
        {
            // env is not the closure's own environment but the one apply built by adjoining the
            // argument frame, so the lookup runs against the extended environment.
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            Compound args = ClosureCache.CachedArgsOne;
            // The first call builds the list from ClosureCache.ArgOne and stores it in
            // CachedArgsOne. Later calls that find the slot filled reuse that same Compound
            // instead of allocating a new one.
            if(args == null) { args = new Compound(ClosureCache.ArgOne, Compound.nil); ClosureCache.CachedArgsOne = args; }
            // The handler gets null for exp, the value that decides the fallback in apply when a
            // match fails.
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentTwo(Compound exp, Environment env, Globals globals)
        {
            // Same one-element match as BindArgumentOne, binding the same symbol.
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsTwo(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            // Uses its own slot, CachedArgsTwo, filled from ArgTwo, so each pair keeps a separate
            // cached list.
            Compound args = ClosureCache.CachedArgsTwo;
            if(args == null) { args = new Compound(ClosureCache.ArgTwo, Compound.nil); ClosureCache.CachedArgsTwo = args; }
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentThree(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsThree(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            // Cached from ArgThree on first use, like the One and Two variants.
            Compound args = ClosureCache.CachedArgsThree;
            if(args == null) { args = new Compound(ClosureCache.ArgThree, Compound.nil); ClosureCache.CachedArgsThree = args; }
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentFour(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsFour(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            // Cached from ArgFour on first use; this is the pair chosen when closureid is 0.
            Compound args = ClosureCache.CachedArgsFour;
            if(args == null) { args = new Compound(ClosureCache.ArgFour, Compound.nil); ClosureCache.CachedArgsFour = args; }
            return val.apply(args, null, globals);
        }
        /// <summary>
        /// apply handles only the values 0 to 3, and maps them to the method names in reverse
        /// order.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base constructor.
        /// </summary>
        public StreamClosureAtom(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable temp = null;
            // Example: closureid 3 runs BindArgumentOne and ApplyCachedArgsOne, while closureid 0
            // runs the Four pair.
            if(closureid == 3)
            {
                temp = BindArgumentOne(args, env, globals);
                // The bind step returns its frame typed as a Flowable. Its head is cast back to
                // Frame and adjoined to env before the handler lookup.
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsOne(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 2)
            {
                temp = BindArgumentTwo(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsTwo(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 1)
            {
                temp = BindArgumentThree(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsThree(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 0)
            {
                temp = BindArgumentFour(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsFour(env.adjoin((Frame)temp.getHead()), globals); }
            }
            // For a closureid outside 0 to 3 no branch runs and temp stays null, so this block is
            // skipped and apply returns null. The block runs only after a failed match.
            if(temp == KStream.theEmptyStream)
            {
                // Compares by reference with the false symbol. The empty stream returned here is
                // the same sentinel the bind step returns on failure.
                if(exp == ClosureSymbols._FALSE) { returnValue = KStream.theEmptyStream; }
                else if(exp is SymbolAtom) { returnValue = exp; }
                else { throw new OutOfTheLanguageException(exp); }
            }
            // Holds the handler's result after a match, or the fallback value chosen above.
            return returnValue;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Passes null for globals, which the constructor ignores. The copy keeps closureid but
            // uses the environment supplied to getcopy.
            return new StreamClosureAtom(closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure as StreamClosureAtom, but the four pairs are Five to Eight and use their own
    /// cache slots.
    /// </summary>
    [System.Serializable]
    public class PairClosureAtom : ClosureAtom
    {
        public Flowable BindArgumentFive(Compound exp, Environment env, Globals globals)
        {
            // Same one-element match as the binders above, binding _SchemeSymbol1.
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsFive(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            Compound args = ClosureCache.CachedArgsFive;
            // Fills CachedArgsFive from ArgFive on the first call, separately from the slots
            // StreamClosureAtom uses.
            if(args == null) { args = new Compound(ClosureCache.ArgFive, Compound.nil); ClosureCache.CachedArgsFive = args; }
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentSix(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsSix(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            Compound args = ClosureCache.CachedArgsSix;
            // Fills CachedArgsSix from ArgSix on first use; later calls reuse that list.
            if(args == null) { args = new Compound(ClosureCache.ArgSix, Compound.nil); ClosureCache.CachedArgsSix = args; }
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentSeven(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsSeven(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            Compound args = ClosureCache.CachedArgsSeven;
            // Fills CachedArgsSeven from ArgSeven on first use.
            if(args == null) { args = new Compound(ClosureCache.ArgSeven, Compound.nil); ClosureCache.CachedArgsSeven = args; }
            return val.apply(args, null, globals);
        }
        public Flowable BindArgumentEight(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { newframe = newframe.addBinding(new Binding(ClosureSymbols._SchemeSymbol1, ((Flowable)exp.car))); return newframe;} else return KStream.theEmptyStream;
        }
        public Flowable ApplyCachedArgsEight(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(ClosureSymbols._ruleHandler);
            Compound args = ClosureCache.CachedArgsEight;
            // Fills CachedArgsEight from ArgEight on first use; this pair runs when closureid is
            // 0.
            if(args == null) { args = new Compound(ClosureCache.ArgEight, Compound.nil); ClosureCache.CachedArgsEight = args; }
            return val.apply(args, null, globals);
        }
        /// <summary>
        /// Only the values 0 to 3 select a pair in apply below.
        /// </summary>
        public int closureid = 0;
        public PairClosureAtom(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Dispatch and fallback behave exactly as in StreamClosureAtom.apply.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable temp = null;
            // Example: closureid 3 runs the Five pair, 2 runs Six, 1 runs Seven and 0 runs Eight.
            if(closureid == 3)
            {
                temp = BindArgumentFive(args, env, globals);
                // The matched frame is taken from the head of the bind result and adjoined before
                // the handler lookup.
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsFive(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 2)
            {
                temp = BindArgumentSix(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsSix(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 1)
            {
                temp = BindArgumentSeven(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsSeven(env.adjoin((Frame)temp.getHead()), globals); }
            }
            else if(closureid == 0)
            {
                temp = BindArgumentEight(args, env, globals);
                if(temp != KStream.theEmptyStream) { returnValue = ApplyCachedArgsEight(env.adjoin((Frame)temp.getHead()), globals); }
            }
            // Runs only after a failed match. An unmatched closureid leaves temp null and apply
            // returns null.
            if(temp == KStream.theEmptyStream)
            {
                // exp decides the result: the false symbol gives the empty stream, another symbol
                // is returned unchanged, and any other value throws OutOfTheLanguageException.
                if(exp == ClosureSymbols._FALSE) { returnValue = KStream.theEmptyStream; }
                else if(exp is SymbolAtom) { returnValue = exp; }
                else { throw new OutOfTheLanguageException(exp); }
            }
            return returnValue;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Builds a copy with the same closureid bound to the supplied environment, passing
            // null for the unused globals.
            return new PairClosureAtom(closureid, env, null);
        }
    }
}

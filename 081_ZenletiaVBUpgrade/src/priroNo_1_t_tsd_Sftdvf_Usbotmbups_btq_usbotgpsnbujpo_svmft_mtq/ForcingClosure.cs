/*
 * Two closure types, each holding an id whose values 0 to 3 each pick one of four fixed behaviours
 * when the closure is applied. Applying one first checks that the argument list holds exactly one
 * element. If it does, that element is bound to XSymbol in a new frame and the closure's
 * environment is extended with it. A log closure looked up there is then called and forced, and
 * the result of calling the IdKeyword closure on a one-element constant list is returned. With any
 * other argument count, the outcome depends on exp: the empty stream, exp itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    /// <summary>
    /// Dispatches on closureid in apply: ids 3, 2, 1 and 0 run the First, Second, Third and Fourth
    /// method pairs respectively, so the numbering runs opposite to the method names.
    /// </summary>
    [Serializable]
    public class ForcingClosure: ClosureAtom {
        /// <summary>
        /// Set at construction and carried over by getcopy; apply reads it on every call to choose
        /// the branch.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored; only the id and, through the base
        /// constructor, the environment are kept.
        /// </summary>
        public ForcingClosure(int cid, Environment env, Globals globals): base(env) {
                closureid = cid;
            }
        /// <summary>
        /// Matches the argument list against a single-parameter pattern: (a) yields a frame binding
        /// XSymbol to a, while nil or (a b) yields KStream.theEmptyStream, which apply treats as
        /// the no-match signal. The env and globals parameters are not read.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Receives the environment that apply extended with the matched frame; all three lookups
        /// below run against that environment.
        /// </summary>
        public Flowable ChainFirst(Environment env, Globals globals) {
            // Calls the EwiLog closure with the list (value of UndeclaredConstantLog, z1244953,
            // z1244567) and forces all its solutions. The forced result is discarded, so this step
            // runs only for what the call does, and it completes before the IdKeyword call below.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244953.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // The one-element list (z1244953) is built on the first call, stored in the static
            // field m244954 and reused on later calls; the IdKeyword closure's result is returned
            // without forcing.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244954 == null ? MigrationConstants.m244954 = new Compound(MigrationConstants.z1244953, Compound.nil) : MigrationConstants.m244954, null, globals);
        }
        /// <summary>
        /// Same single-element match as BindFirstArgument; apply uses it for id 2.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Same shape as ChainFirst, but logs and returns with z1244945 and caches its list in
        /// m244946.
        /// </summary>
        public Flowable ChainSecond(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244945.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244946 == null ? MigrationConstants.m244946 = new Compound(MigrationConstants.z1244945, Compound.nil) : MigrationConstants.m244946, null, globals);
        }
        /// <summary>
        /// Same single-element match; used for id 1.
        /// </summary>
        public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Here the logged value is m244938 and the cached list lives in z1244939, so the m and z
        /// prefixes swap roles compared with the first two chains.
        /// </summary>
        public Flowable ChainThird(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244938.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244939 == null ? MigrationConstants.z1244939 = new Compound(MigrationConstants.m244938, Compound.nil) : MigrationConstants.z1244939, null, globals);
        }
        /// <summary>
        /// Same single-element match; used for id 0.
        /// </summary>
        public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Logs m244932 and caches the list (m244932) in z1244933.
        /// </summary>
        public Flowable ChainFourth(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244932.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244933 == null ? MigrationConstants.z1244933 = new Compound(MigrationConstants.m244932, Compound.nil) : MigrationConstants.z1244933, null, globals);
        }
        /// <summary>
        /// args is the call's argument list and exp the expression passed with it; the closure's
        /// own env, not the caller's, is the one extended with the bound frame. For args (a) with
        /// closureid 3, BindFirstArgument returns the frame X→a, ChainFirst runs in env plus that
        /// frame, and its value is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable matcheradd = null;
            // Ids are tested from 3 down to 0, each paired with one bind/chain pair; only the
            // chosen branch's match result lands in matcheradd.
            switch(closureid) {
            case 3:
                matcheradd = BindFirstArgument(args, env, globals);
                // Compared by reference against the single shared empty-stream instance, so only
                // that sentinel counts as a failed match.
                if(matcheradd != KStream.theEmptyStream) {
                    // The match result is read through getHead and cast to Frame before adjoin
                    // extends the closure's environment with it.
                    result = ChainFirst(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 2:
                matcheradd = BindSecondArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ChainSecond(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 1:
                matcheradd = BindThirdArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ChainThird(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 0:
                matcheradd = BindFourthArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ChainFourth(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            }
            // Entered only when the chosen bind method rejected the argument count; a successful
            // match skips this block and keeps the chain's result.
            if(matcheradd == KStream.theEmptyStream) {
                // When exp is the CallXOperatorSymbol instance, the result is the empty stream
                // instead of an error.
                if(exp == SymbolCatalog.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                }
                else if(exp is SymbolAtom) {
                    // Any other symbol is returned unchanged, so a mismatched call whose exp is a
                    // symbol evaluates to that symbol.
                    result = exp;
                }
                else {
                    // Anything that is neither that operator symbol nor a symbol, for example a
                    // compound, aborts the call with OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a fresh closure with the same id over the given environment; globals is passed
        /// as null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ForcingClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Same structure as ForcingClosure with Resolve-named methods and its own constants: ids 3, 2,
    /// 1 and 0 log m244926, m244918, m244912 and m244906, with cached lists in z1244927, z1244919,
    /// z1244913 and z1244907.
    /// </summary>
    [Serializable]
    public class ResolvingClosure: ClosureAtom {
        /// <summary>
        /// Selects the branch in apply and is kept across getcopy.
        /// </summary>
        public int closureid = 0;
        public ResolvingClosure(int cid, Environment env, Globals globals): base(env) {
                closureid = cid;
            }
        /// <summary>
        /// Accepts only a one-element argument list, binding XSymbol to its element; otherwise
        /// returns the empty-stream sentinel.
        /// </summary>
        public Flowable ResolveFirstArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Forces the EwiLog call on (UndeclaredConstantLog's value, m244926, z1244567) first, then
        /// returns IdKeyword applied to the cached list (m244926).
        /// </summary>
        public Flowable ResolveChainFirst(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244926.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244927 == null ? MigrationConstants.z1244927 = new Compound(MigrationConstants.m244926, Compound.nil) : MigrationConstants.z1244927, null, globals);
        }
        public Flowable ResolveSecondArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Logs m244918 and caches the list (m244918) in z1244919.
        /// </summary>
        public Flowable ResolveChainSecond(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244918.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244919 == null ? MigrationConstants.z1244919 = new Compound(MigrationConstants.m244918, Compound.nil) : MigrationConstants.z1244919, null, globals);
        }
        public Flowable ResolveThirdArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Logs m244912 and caches the list (m244912) in z1244913.
        /// </summary>
        public Flowable ResolveChainThird(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244912.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244913 == null ? MigrationConstants.z1244913 = new Compound(MigrationConstants.m244912, Compound.nil) : MigrationConstants.z1244913, null, globals);
        }
        public Flowable ResolveFourthArgument(Compound exp, Environment env, Globals globals) {
            {
                Frame frame = PairFrame.nil;
                if(exp != Compound.nil && exp.cdr == Compound.nil) {
                    frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                    return frame;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Logs m244906 and caches the list (m244906) in z1244907.
        /// </summary>
        public Flowable ResolveChainFourth(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244906.crossCons(MigrationConstants.z1244567.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244907 == null ? MigrationConstants.z1244907 = new Compound(MigrationConstants.m244906, Compound.nil) : MigrationConstants.z1244907, null, globals);
        }
        /// <summary>
        /// Same dispatch as ForcingClosure.apply: the id selects a match/chain pair, and a rejected
        /// argument list falls through to the exp test below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable matcheradd = null;
            switch(closureid) {
            case 3:
                matcheradd = ResolveFirstArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ResolveChainFirst(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 2:
                matcheradd = ResolveSecondArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ResolveChainSecond(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 1:
                matcheradd = ResolveThirdArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ResolveChainThird(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            case 0:
                matcheradd = ResolveFourthArgument(args, env, globals);
                if(matcheradd != KStream.theEmptyStream) {
                    result = ResolveChainFourth(env.adjoin((Frame)matcheradd.getHead()), globals);
                }
                break;
            }
            // Holds the empty stream only when the argument list was not exactly one element; the
            // three outcomes below match ForcingClosure's.
            if(matcheradd == KStream.theEmptyStream) {
                if(exp == SymbolCatalog.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                }
                else if(exp is SymbolAtom) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Copies only the id; the new closure uses the passed environment rather than this one's.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ResolvingClosure(closureid, env, null);
        }
    }
}

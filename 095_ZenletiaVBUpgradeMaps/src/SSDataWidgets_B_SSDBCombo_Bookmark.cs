/*
 * Rewrites a bookmark expression into one of two target forms by matching it against two patterns
 * in turn. A DotRef with two arguments becomes a Dot of ArrowRes(X) with an Id. An
 * AndAssignOperator whose arguments are such a DotRef followed by one value z becomes an Assign
 * whose value is ValInArray over ForceType(LongTypeRef, z). Matchers bind X, Y and Z into frames
 * passed around as Flowables, and the empty stream means no match. The multi-argument match
 * continues through flatmap, which re-enters the class through call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_Bookmark : ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_Bookmark(Environment env) : 
                base(env)
        {
            return ;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __cenv;
            __cenv = null;
            // ApplyBookmarkRules reads the Expression variable from the environment that
            // MUtils.mmpat returns, so the two calls must stay in this order.
            __cenv = MUtils.mmpat(SymbolAtoms.Expression, args, env);
            return ApplyBookmarkRules(__cenv, globals);
        }
        
        public Flowable ApplyBookmarkRules(Environment env, Globals globals)
        {
            Sexp lastmatch;
            Flowable match = default(Flowable);
            Frame frame = default(Frame);
            // Both patterns are tested against this one expression.
            lastmatch = env.lookupVariable(SymbolAtoms.Expression).getHead();
            // The DotRef rule is tried first and resets frame to the empty PairFrame, which the
            // second rule then reuses. An AndAssignOperator expression fails this test because its
            // functor differs.
            if ((match = BindOptionalPair(lastmatch, frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // For DotRef(a, b) this yields Dot(ArrowRes(a), Id(BookmarkIdArgs)), with the Id
                // argument list cached on first use.
                return env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.BookmarkIdArgs != null)) ? CompoundCache.BookmarkIdArgs : ((CompoundCache.BookmarkIdArgs = new Compound(CompoundCache.BookmarkIdAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else if ((match = BindArgumentList(lastmatch, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // For AndAssignOperator(DotRef(a, b), 5) this yields Assign(Dot(ArrowRes(a),
                // Id(AssignId)), ValInArray(Dot(ArrowRes(a), Id(ValueId)),
                // ForceType(LongTypeRef(), 5))). Each Id argument list is cached separately.
                return env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.AssignIdArgs != null)) ? CompoundCache.AssignIdArgs : ((CompoundCache.AssignIdArgs = new Compound(CompoundCache.AssignIdAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ValInArray).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(((CompoundCache.ValueIdArgs != null)) ? CompoundCache.ValueIdArgs : ((CompoundCache.ValueIdArgs = new Compound(CompoundCache.ValueIdAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.LongTypeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // An expression that matches neither pattern becomes nil rather than an error.
                return Compound.nil;
            }
        }
        
        public Flowable BindArgumentList(Sexp _exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exp = default(Sexp);
            if ((exp = WfeHelper.wfeFunctorCheckExpression(_exp, SymbolAtoms.AndAssignOperator)) != null)
            {
                // Only the operator's arguments are passed on; the functor itself is dropped.
                return MapOverArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MapOverArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp head;
            Flowable stream;
            // An operator with no arguments cannot match, so it yields the empty stream.
            if (exp != Compound.nil)
            {
                head = exp.car;
                stream = BindListElements(head, cframe, env, globals);
                // Each frame produced for the first argument is passed as arg to call with label
                // 0, which takes the remaining arguments, env and globals from this state array in
                // that order.
                return stream.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This accepts exactly one remaining argument, so (5) binds Z to 5 while nil or (5 6)
            // returns the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindListElements(Sexp _exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exp = default(Sexp);
            if ((exp = WfeHelper.wfeFunctorCheckExpression(_exp, SymbolAtoms.DotRef)) != null)
            {
                return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. The first element is bound to X and the second to Y.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindOptionalPair(Sexp _exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp exp = default(Sexp);
            if ((exp = WfeHelper.wfeFunctorCheckExpression(_exp, SymbolAtoms.DotRef)) != null)
            {
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This holds the same two-element rule as BindPairArguments, binding X and then Y, for
            // use by the first pattern.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            switch (label)
            {
                case 0:
                    // The state slots must match the array built in MapOverArguments: remaining
                    // arguments, then env, then globals. The frame passed in arg is the one bound
                    // so far.
                    return BindHeadArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                default:
                    // Any label other than 0 returns null instead of a stream.
                    return null;

            }
        }
    }
}

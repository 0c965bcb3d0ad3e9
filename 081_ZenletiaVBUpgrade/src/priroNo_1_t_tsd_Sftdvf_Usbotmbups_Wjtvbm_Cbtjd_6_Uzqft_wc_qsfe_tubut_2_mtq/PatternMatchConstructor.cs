/*
 * Defines a statement type whose matcher accepts a form headed by a PointAmp call, binding that
 * call's arguments to S1 and the elements after it to Args. It also defines two closure classes
 * that return an empty text, the line text, or a ResArrow call built from those bindings. Define
 * registers the constructor, and the constructor also registers itself under
 * PredefinedStatementSymbol. Once per environment, execbody installs three PatternClosure2
 * instances as the GetStr, Lprint and ToRes methods, and each instance picks its behaviour by
 * closure id. TemplateClosure differs from PatternClosure2 only in its ResArrow body, which wraps
 * S1 and S2 in PointAmp and combines them through ToGs.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    /// <summary>
    /// A zero-argument closure whose behaviour is chosen by closureid: 0 returns the empty text, 1
    /// applies the line text, and 2 builds a ResArrow call from the S1 and Args bindings in the
    /// closure's environment.
    /// </summary>
    [Serializable]
    public class PatternClosure2 : ClosureAtom
    {
        public Flowable EvalResArrow(Environment env, Globals globals)
        {
            // The one-element list holding LineText is built on first use and kept in
            // Literals.LineCache. Later calls from either closure class reuse the same list
            // instead of allocating a new one.
            Compound lineArgs = Literals.LineCache;
            if (lineArgs == null)
            {
                lineArgs = new Compound(Literals.LineText, Compound.nil);
                Literals.LineCache = lineArgs;
            }
            // The nested call is evaluated innermost first. Me is called with no arguments and Id
            // with the cached line list, and both results feed Dot. PointGs receives the spliced
            // S1 segment, and its result goes with the spliced Args segment into ParamList.
            // CallAmp combines the Dot and ParamList results, and ResArrow receives that as its
            // only argument. Every function is looked up in env, so S1 and Args must already be
            // bound there by a match.
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.MeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(lineArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.S1Symbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable EvalLine(Environment env, Globals globals)
        {
            return Literals.LineText.apply(Compound.nil, null, globals);
        }
        
        public Flowable EvalEmptyText(Environment env, Globals globals)
        {
            return Literals.EmptyText;
        }
        
        /// <summary>
        /// Selects the branch in apply. execbody assigns 0 to GetStr, 1 to Lprint and 2 to ToRes.
        /// </summary>
        public int closureid = 0;

        public PatternClosure2(int cid,
            Environment env,
            Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Each branch accepts only an empty argument list. It then runs its body in env adjoined
        /// with the head frame of PairFrame.nil, because the closure has no parameters to bind. A
        /// non-empty argument list sets tempFlow to the empty stream, and the code after the switch
        /// handles that case.
        /// </summary>
        public override Flowable apply(Compound args,
            Flowable exp,
            Globals globals)
        {
            Flowable resultFlow = null;
            Flowable tempFlow = null;
            switch (closureid)
            {
                
                case 0:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalEmptyText(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalLine(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalResArrow(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                
            }
            // Handles an argument mismatch according to the calling expression.
            // CallXOperatorSymbol yields the empty stream, any other symbol is returned unchanged,
            // and anything else raises OutOfTheLanguageException.
            if (tempFlow == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                    resultFlow = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    resultFlow = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return resultFlow;
        }
        
        /// <summary>
        /// Keeps the closure id but binds the copy to the given environment. Passing null globals
        /// has no effect, because the constructor does not read globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure2(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the statement. Its matcher produces frames binding S1 and Args, and
    /// these are the bindings the ToRes closure reads.
    /// </summary>
    [Serializable]
    public class PatternMatchConstructor : TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance. The constructor separately binds
        /// PredefinedStatementSymbol to the same instance.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PatternMatchConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // The IsInitialized guard keeps repeated execbody calls from redefining the three
            // methods.
            if (!env.IsInitialized())
            {
                env.defineMethod(Symbols.GetStrSymbol, new PatternClosure2(0, env, globals));
                env.defineMethod(Symbols.LprintSymbol, new PatternClosure2(1, env, globals));
                env.defineMethod(Symbols.ToResSymbol, new PatternClosure2(2, env, globals));
            }
        }

        /// <summary>
        /// Matching starts from the frame PairFrame.nil. The first element must be a PointAmp form;
        /// a failure there, or an empty expression, gives the empty stream. For each frame the
        /// PointAmp match produces, flatmap calls back into call with label 0, which matches the
        /// remaining elements as Args. For example, ((PointAmp a b) c d) gives S1 = (a b) and Args
        /// = (c d).
        /// </summary>
        public override Flowable match(Compound exp,
            Environment env,
            Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable resultFlow000 = MatchPointAmp(exp.car, cframe, env, globals);
                PatternMatchConstructor refObj000 = this;
                int label000 = 0;
                // The tail, environment and globals are packed here because the continuation runs
                // later through call, which receives only the label, this array and the frame.
                object[] state000 = { exp.cdr, env, globals };
                return resultFlow000.flatmap(new GenericInternalFunction(refObj000, label000, state000));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Args takes every remaining element, so this step cannot fail. An empty tail binds Args
        /// to an empty segment.
        /// </summary>
        public Flowable MatchArgs(Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            return BindArgs(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindArgs(Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // The binding is added to the incoming frame, and that frame is returned directly as
            // the one-element flow of results.
            cframe = cframe.addBinding(new Binding(Symbols.ArgsSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// WfeHelper returns null unless exp is a form with the PointAmp functor. On success, its
        /// cdr, the argument list, is matched as S1.
        /// </summary>
        public Flowable MatchPointAmp(Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null)
                return MatchS1(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchS1(Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            return BindS1(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindS1(Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // Like Args, S1 absorbs the whole argument list, so any PointAmp form matches,
            // including one with no arguments.
            cframe = cframe.addBinding(new Binding(Symbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Continuation dispatcher used by the GenericInternalFunction created in match. Label 0
        /// unpacks the state as tail, environment and globals, and the flatmapped frame arrives as
        /// arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable resultFlow = null;
            switch (label)
            {
                
                case 0:
                    resultFlow = MatchArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return resultFlow;
        }
        
        /// <summary>
        /// LineSymbol is passed to the base constructor. The type is set to
        /// PredefinedStatementSymbol, and the instance registers itself under that symbol in the
        /// given environment.
        /// </summary>
        public PatternMatchConstructor(Environment e, Globals g)
            : base(Symbols.LineSymbol)
        {
            env = e;
            globals = g;
            type = Symbols.PredefinedStatementSymbol;
            e.defineVariable(Symbols.PredefinedStatementSymbol, this);
        }
    }
    
    /// <summary>
    /// Same dispatch and argument rules as PatternClosure2. Only the ResArrow body differs, because
    /// it reads S1, S2 and Args.
    /// </summary>
    [Serializable]
    public class TemplateClosure : ClosureAtom
    {
        public Flowable EvalResArrow(Environment env, Globals globals)
        {
            Compound lineArgs = Literals.LineCache;
            if (lineArgs == null)
            {
                lineArgs = new Compound(Literals.LineText, Compound.nil);
                Literals.LineCache = lineArgs;
            }
            // Same nesting as the PatternClosure2 version, except for the first ParamList
            // argument. There the spliced S1 and S2 segments are each passed to PointAmp, and the
            // two results go to ToGs. S2 must therefore be bound in env as well as S1 and Args.
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.MeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(lineArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.ToGsSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.S1Symbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.S2Symbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable EvalLine(Environment env, Globals globals)
        {
            return Literals.LineText.apply(Compound.nil, null, globals);
        }
        
        public Flowable EvalEmptyText(Environment env, Globals globals)
        {
            return Literals.EmptyText;
        }
        
        public int closureid = 0;

        public TemplateClosure(int cid,
            Environment env,
            Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Zero-argument dispatch on closureid, with the same mismatch handling as
        /// PatternClosure2.apply.
        /// </summary>
        public override Flowable apply(Compound args,
            Flowable exp,
            Globals globals)
        {
            Flowable resultFlow = null;
            Flowable tempFlow = null;
            switch (closureid)
            {
                
                case 0:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalEmptyText(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalLine(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        tempFlow = PairFrame.nil;
                        resultFlow = EvalResArrow(env.adjoin((Frame)tempFlow.getHead()), globals);
                    }
                    else
                        tempFlow = KStream.theEmptyStream;
                    break;
                
            }
            if (tempFlow == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                    resultFlow = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    resultFlow = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return resultFlow;
        }
        
        /// <summary>
        /// Copies the closure id into a closure bound to the new environment, and globals are again
        /// unused.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TemplateClosure(this.closureid, env, null);
        }
    }
    
}

/*
 * Rewrites an argument list into a call of the StubAddMethod variable (closureid 0 to 2) or into
 * the value bound to Result (closureid 3). apply first matches the arguments into a Frame of
 * symbol bindings. It then adjoins that frame to the closure's environment and builds the output
 * from variable lookups made there. Steps that produce streams are chained with flatmap through
 * GenericInternalFunction objects, each carrying a numeric label and a state array, and call()
 * dispatches those labels back to the methods here. Id 3 also gates each match on a chain of
 * constant conditions read from the environment, and id 2 uses the nested SingleElementMatcher to
 * accept its first argument.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    [System.Serializable]
    public class MacroExpansionClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the expansion in apply: 0 takes three arguments, 1 takes two, 2 is pattern
        /// based, 3 is sequence based with a gate.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only the id is kept here; the environment goes to the base ClosureAtom, whose env field
        /// both call and apply read.
        /// </summary>
        public MacroExpansionClosure(int cid, Environment env, Globals globals)
            : base(env)
        { 
            closureid = cid;
        }
        
        /// <summary>
        /// Binds the first argument to Vb6Expr, filters that frame through ExpandMatchResult, and
        /// continues each surviving frame with label 6 (BindArgumentList) on the remaining
        /// arguments. An empty argument list yields the empty stream, so apply falls through to its
        /// no-match handling.
        /// </summary>
        public Flowable ExpandSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return ExpandMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Extends the frame from ExpandSequence. For the original arguments (a b c d) the frame
        /// ends with Vb6Expr=a, Result=b and Rest holding (c d). With only (a), exp is nil here and
        /// the empty stream rejects the match.
        /// </summary>
        public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Result, exp.car));
            exp = exp.cdr;
            }
            else
            { return KStream.theEmptyStream; }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the whole remaining list in a SegmentAtom bound to Rest; a nil list still binds
        /// Rest, so two-argument input also matches.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Gates a candidate frame by adjoining it to env and evaluating the condition chain from
        /// ResolveEnvironmentBinding there. The frame passes through unchanged only when the
        /// condition is not FALSE; an empty condition stream or FALSE drops it. When the condition
        /// yields several values, label 5 maps each non-FALSE value to the same frame, so one frame
        /// may be returned more than once.
        /// </summary>
        public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            bool flag;
            Flowable temp;

            flag = matchresult != KStream.theEmptyStream;
            if (!flag)
            {
                return KStream.theEmptyStream;
            }

            temp = null;

            temp = ResolveEnvironmentBinding(env.adjoin((Frame)matchresult), globals);

            flag = temp != KStream.theEmptyStream;
            if (!flag)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                flag = temp.isSingletonStream();

                if (!flag)
                {
                    return temp.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
                }
                else
                {
                    flag = temp != Globals.FALSE;

                    if (!flag)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        return matchresult;
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts the condition chain by passing the value of IsDesignMode to ReduceConditional
        /// through label 4. Labels 4, 3 and 2 together take IsDesignMode, or else the result of
        /// calling Asp with no arguments, or else the negation of IsFeatureOn for
        /// SwFeatureStubsGeneration; the first non-FALSE value wins.
        /// </summary>
        public Flowable ResolveEnvironmentBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap(new GenericInternalFunction(this, 4, new object[] {env, globals}));
        }
        
        /// <summary>
        /// Begins the sequence match by binding the first argument to Vb6Expr; the frame itself is
        /// returned as the match stream.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Vb6Expr, exp));
            return cframe;
        }
        
        public Flowable ReduceConditional(Sexp arg, Environment env, Globals globals)
        {
            bool flag;
            // A symbolic value throws here and in the next two reducers, because the gate needs a
            // constant.
            flag = arg.symbolicP(); 
            if (flag)
            { throw new UnknownErrorException("Condition not reducible to constant"); }
            flag = arg != Globals.FALSE;
            if (!flag)
            {
                // Only when IsDesignMode is FALSE is Asp called, and its result goes on to
                // ReduceAndForm.
                return env.lookupVariable(SymbolAtoms.Asp).apply(Compound.nil, null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            }
            
            return arg;
        }
        
        public Flowable ReduceAndForm(Sexp arg, Environment env, Globals globals)
        {
            bool flag;
            flag = arg.symbolicP();
            if (flag)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            flag = arg != Globals.FALSE;
            if (!flag)
            {
                // Calls IsFeatureOn, obtained from SwitchableFeatureManager through
                // MUtils.the_sexecuting, with SwFeatureStubsGeneration as its single argument. It
                // then inverts the head of the result: a non-FALSE head gives FALSE, otherwise
                // TRUE.
                return (MUtils.the_sexecuting(SymbolAtoms.IsFeatureOn, env.lookupVariable(SymbolAtoms.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolAtoms.SwFeatureStubsGeneration).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            }

            return arg;
        }
        
        /// <summary>
        /// Last link in the chain: FALSE stays FALSE, so the whole gate fails, and any other value
        /// becomes the gate's value.
        /// </summary>
        public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            bool flag;
            flag = arg.symbolicP();
            if (flag)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            flag = arg != Globals.FALSE;
            if (!flag)
            {
                return Globals.FALSE;
            }
            
            return arg;
        }
        
        /// <summary>
        /// Output of id 3 once the gate has accepted the frame: the value bound to Result, which is
        /// the second argument.
        /// </summary>
        public Flowable LookupEnvironmentRoot(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.Result);
        }
        
        /// <summary>
        /// Matches the first argument with MatchSchArgs using a SingleElementMatcher and runs each
        /// result through SchMatcherInternalFunction for Sch. Label 0 then binds the remaining
        /// arguments to Rest. Empty arguments give the empty stream.
        /// </summary>
        public Flowable MatchPatternClauses(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SingleElementMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Sch, new SchMatcherFuncList(new SingleElementMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 0; exp here is every argument after the first.
        /// </summary>
        public Flowable BindMatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFrameSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds the output of id 2. StubAddMethod is applied to a list whose first element is
        /// Caret applied to Sch and to AmpDot. AmpDot in turn is applied to AmpWithJoker, called on
        /// the result of GetFirstElementFromWithExpressionStack() with no arguments, and to
        /// LeftSide. The elements of Rest are appended after that first element through
        /// crossAppend.
        /// </summary>
        public Flowable BuildCallForm(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StubAddMethod).apply(env.lookupVariable(SymbolAtoms.Caret).apply(env.lookupVariable(SymbolAtoms.Sch).crossCons(env.lookupVariable(SymbolAtoms.AmpDot).apply(env.lookupVariable(SymbolAtoms.AmpWithJoker).apply(env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.LeftSide).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Id 1 matches exactly two arguments, bound to Vb6Expr and Result; any other count yields
        /// the empty stream.
        /// </summary>
        public Flowable ParseBindingPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Vb6Expr, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Result, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes both bound arguments to StubAddMethod, plus the value of StubDefaultMethodBody as
        /// a third argument.
        /// </summary>
        public Flowable BuildPairForm(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StubAddMethod).apply(env.lookupVariable(SymbolAtoms.Vb6Expr).crossCons(env.lookupVariable(SymbolAtoms.Result).crossCons(env.lookupVariable(SymbolAtoms.StubDefaultMethodBody).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Id 0 matches exactly three arguments; the third one is bound to MethodBodyLambda.
        /// </summary>
        public Flowable ParseTripleForm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Vb6Expr, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Result, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodBodyLambda, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }

        public Flowable BuildTripleForm(Environment env, Globals globals)
        {
            // Passes the three bound arguments to StubAddMethod, followed by nil as a fourth
            // argument.
            return env.lookupVariable(SymbolAtoms.StubAddMethod).apply(env.lookupVariable(SymbolAtoms.Vb6Expr).crossCons(env.lookupVariable(SymbolAtoms.Result).crossCons(env.lookupVariable(SymbolAtoms.MethodBodyLambda).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Dispatches continuations for GenericInternalFunction: the label picks the step, and
        /// state holds the values captured when the continuation was created, in that order. Labels
        /// 7 and 1 adjoin the head frame of arg to this closure's own env. They store that result
        /// in the static InternalFunction.addjoinresult before using it, so every closure writes
        /// the same field. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retval = null;
            switch (label)
            {
                case 7: { InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); retval = LookupEnvironmentRoot(InternalFunction.addjoinresult, (Globals)state[0]); }
                    break;
                case 6: { retval = BindArgumentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); }
                    break;
                // Label 5 passes the captured frame only for condition values that are not FALSE.
                case 5: if (arg != Globals.FALSE) { retval = (Flowable)state[0]; } else { return KStream.theEmptyStream; } 
                    break;
                case 4: { retval = ReduceConditional(arg, (Environment)state[0], (Globals)state[1]); }
                    break;
                case 3: { retval = ReduceAndForm(arg, (Environment)state[0], (Globals)state[1]); }
                    break;
                case 2: { retval = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]); }
                    break;
                case 1: { InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); retval = BuildCallForm(InternalFunction.addjoinresult, (Globals)state[0]); }
                    break;
                case 0: { retval = BindMatchSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); }
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Runs the expansion chosen by closureid; ids 0 and 1 use only the first match. For ids 2
        /// and 3, when exp is not CallXOperator only the head frame is expanded; when it is, every
        /// frame in the match stream is expanded through label 1 or 7.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable startstream = null;
            bool boolean;
            switch (closureid) {
                case 0: { startstream = ParseTripleForm(args, env, globals); boolean = startstream != KStream.theEmptyStream;
                    if (boolean) {  retval = BuildTripleForm(env.adjoin((Frame)startstream.getHead()), globals); } } 
                    break;
                case 1: { startstream = ParseBindingPair(args, env, globals); boolean = startstream != KStream.theEmptyStream;
                    if (boolean) {  retval = BuildPairForm(env.adjoin((Frame)startstream.getHead()), globals); } } 
                    break;
                case 2: { startstream = MatchPatternClauses(args, env, globals); boolean = startstream != KStream.theEmptyStream;
                    if (boolean) { boolean = exp != SymbolAtoms.CallXOperator;
                    if (boolean) { retval = BuildCallForm(env.adjoin((Frame)startstream.getHead()), globals); } else { retval = startstream.flatmap(new GenericInternalFunction(this, 1, new object[] { globals })); } } }
                    break;
                case 3: { startstream = ExpandSequence(args, env, globals); boolean = startstream != KStream.theEmptyStream;
                    if (boolean) { boolean = exp != SymbolAtoms.CallXOperator;
                    if (boolean) { retval = LookupEnvironmentRoot(env.adjoin((Frame)startstream.getHead()), globals); } else { retval = startstream.flatmap(new GenericInternalFunction(this, 7, new object[] { globals })); } } }
                    break;
            }
            // On no match, an exp equal to CallXOperator gives the empty stream. Any other symbol
            // exp is returned as is, and any other exp throws OutOfTheLanguageException.
            boolean = startstream != KStream.theEmptyStream;
            if (!boolean) { boolean = exp != SymbolAtoms.CallXOperator;
            if (!boolean) { retval = KStream.theEmptyStream; }
            else { boolean = exp is SymbolAtom;
            if (boolean) { retval = exp; } else { throw new OutOfTheLanguageException(exp); } } }
            return retval;
        }
        
        /// <summary>
        /// Copies the closure into another environment and keeps closureid, so the same expansion
        /// runs there.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MacroExpansionClosure(closureid, env, null);
        }
        
        #region Inner Class : SingleElementMatcher
        /// <summary>
        /// Matches the first argument for id 2. It accepts an expression for which
        /// WfeHelper.wfeFunctorCheckExpression with AmpDotWith returns non-null and whose cdr holds
        /// exactly one element, and it binds that element to LeftSide.
        /// </summary>
        [System.Serializable]
        public class SingleElementMatcher : SchMatcherFunc
        {
            private Environment env = null;
            
            public SingleElementMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDotWith)) != null)
                { return BindSingleElement(((Compound)exp).cdr, cframe, env, globals); }
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// For the list (x), LeftSide is bound to x; nil or (x y) yields the empty stream.
            /// </summary>
            public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.LeftSide, exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFormHead(exp, cframe, env, globals);
            }
        }
        #endregion
    }
}

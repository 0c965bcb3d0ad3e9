/*
 * Two statement type constructors match argument lists against fixed shapes and bind the matched
 * parts in a frame, and ClauseClosure supplies one of them with its GetStr, Lprint and ToRes
 * methods. PrefixSegmentType accepts a list whose first element is a To compound holding two
 * PointAmp compounds. It binds their operands to S1 and S2 and the remaining elements to Args.
 * HeadSegmentType binds the first element to Exp1 and requires every later element to pass the
 * VbExpression type test, binding them together as the segment Args. Both pass streams of frames
 * between steps; where a step may yield several frames, flatmap resumes matching through call with
 * a numeric label and the state array captured at that point.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
    namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
    {
		    [System.Serializable]
            public class PrefixSegmentType : TypeConstructor
            {
                
				
                /// <summary>
                /// Binds a new instance to functor in env; the constructor also binds
                /// PredefinedStatementSymbol to the same instance.
                /// </summary>
                new public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
                {
				
                    return  env.defineVariable(functor, new PrefixSegmentType(env, globals));
                }
                public override void execbody(Environment env, Globals globals)
                {
                    // Skipped when env already reports itself initialized, so existing method
                    // definitions are left alone.
                    if (!env.IsInitialized())
                    {
                        env.defineMethod(Symbols.GetStrSymbol, new TemplateClosure(0, env, globals));
                        env.defineMethod(Symbols.LprintSymbol, new TemplateClosure(1, env, globals));
                        env.defineMethod(Symbols.ToResSymbol, new TemplateClosure(2, env, globals));
                    }
                }

                /// <summary>
                /// Starts from the empty frame, and an empty list yields no frames. Each frame
                /// match2 yields for the first element goes to call with label 1 and state {rest,
                /// env, globals}, which runs match3 on the rest.
                /// </summary>
                public override Flowable match(Compound exp, Environment env, Globals globals)
                {
                    Frame cframe = PairFrame.nil;
                    if (exp != Compound.nil)
                    {
                        return match2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match3(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                    return match4(exp, exp, cframe, env, globals);
                }
                public Flowable match4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
                // SE 
                // createAndBind: iseg of Variable value to cframe
                
                
                {
                    // The segment runs from exp to the end of the list, so a rest of (x y) binds
                    // Args to x y, and an empty rest binds an empty segment.
                    return cframe = cframe.addBinding(new Binding(Symbols.ArgsSymbol, new SegmentAtom(exp, Compound.nil)));
                }
                public Flowable match2(Sexp exp, Frame cframe, Environment env, Globals globals)
                // EL atom|iseg-flexible Constant
                
                
                {
                    // wfeFunctorCheckExpression gives null unless exp is headed by To; on success
                    // the operands after the functor go to match22.
                    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ToSymbol)) != null)
                    {
                        return match22(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match22(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                    
                    if (exp != Compound.nil)
                    {
                        // Needs at least one operand, which match01 checks and binds to S1. Each
                        // resulting frame continues through call label 0, passing the remaining
                        // operands to match0.
                        return match01(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match0(Compound exp, Frame cframe, Environment env, Globals globals)
                // EF atom|iseg-flexible Constant
                
                
                {
                    // Exactly one operand must remain, so To takes exactly two. For example, (To
                    // (PointAmp p q) (PointAmp r)) binds S1 to p q and S2 to r, while a third
                    // operand gives no frames.
                    if (exp != Compound.nil && exp.cdr == Compound.nil)
                    {
                        return match1(exp.car, cframe, env, globals);
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match1(Sexp exp, Frame cframe, Environment env, Globals globals)
                // CA atom|iseg-flexible singleton
                
                
                {
                    // The second operand must be headed by PointAmp; all of its operands, however
                    // many, become S2.
                    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null)
                    {
                        return match11(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match11(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                    return match10(exp, exp, cframe, env, globals);
                }
                public Flowable match10(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
                // SE 
                // createAndBind: iseg of Variable value to cframe
                
                
                {
                    return cframe = cframe.addBinding(new Binding(Symbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));
                }

                public Flowable match01(Sexp exp, Frame cframe, Environment env, Globals globals)
                // CA atom|iseg-flexible singleton
                
                
                {
                    // Mirrors match1 for the first operand, but feeds match011 so the operands are
                    // bound to S1.
                    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null)
                    {
                        return match011(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else { return KStream.theEmptyStream; }
                }
                public Flowable match011(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                    return match0110(exp, exp, cframe, env, globals);
                }
                public Flowable match0110(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
                // SE 
                // createAndBind: iseg of Variable value to cframe
                
                
                {
                    return cframe = cframe.addBinding(new Binding(Symbols.S1Symbol, new SegmentAtom(exp, Compound.nil)));
                }

                /// <summary>
                /// Used by flatmap: arg is the frame from the previous step. Label 1 resumes after
                /// the first list element, and label 0 resumes after the first To operand; any
                /// other label returns null.
                /// </summary>
                public override Flowable call(int label, object[]state,Sexp arg)
                {
                    Flowable res = null;
                    switch(label)
                    {
                        case 1: res = match3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                        case 0: res = match0((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                    }
                    return res;
                }
                /// <summary>
                /// Passes LineSymbol to the base constructor and keeps env and globals on the
                /// instance.
                /// </summary>
                public PrefixSegmentType(Environment e,Globals g):base(Symbols.LineSymbol){
                    env = e;
                    globals = g;
                    type = Symbols.PredefinedStatementSymbol;
                    e.defineVariable(Symbols.PredefinedStatementSymbol,this);
                }

            }

        [System.Serializable]
        public class ClauseClosure : ClosureAtom
        {
            /// <summary>
            /// Applies the looked-up functions from the inside out. Dot gets Me, applied with no
            /// arguments, and Id applied to the line text. ParamList gets Exp1 consed before the
            /// crossAppend of Args. CallAmp gets both results, and ResArrow wraps that single
            /// value.
            /// </summary>
            public Flowable ToResMethod(Environment env, Globals globals)
            {
                Flowable resArrow = env.lookupVariable(Symbols.ResArrowSymbol), callAmp = env.lookupVariable(Symbols.CallAmpSymbol), dot = env.lookupVariable(Symbols.DotSymbol), me = env.lookupVariable(Symbols.MeSymbol).apply(Compound.nil,null,globals), id = env.lookupVariable(Symbols.IdSymbol);
                Compound lineArgs;
                // The one-element list holding Literals.LineText is built on first use and kept in
                // the static Literals.LineCache, so later calls reuse it.
                if (Literals.LineCache != null)
                {
                    lineArgs = Literals.LineCache;
                }
                else
                {
                    lineArgs = new Compound(Literals.LineText, Compound.nil);
                    Literals.LineCache = lineArgs;
                }
                return resArrow.apply(callAmp.apply(dot.apply(me.crossCons(id.apply(lineArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.Exp1Symbol).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
            }
            public Flowable LprintMethod(Environment env, Globals globals)
            {
                // Applies the line text with no arguments and returns that result.
                return Literals.LineText.apply(Compound.nil,null,globals);
            }
            public Flowable GetStrMethod(Environment env, Globals globals)
            {
                // Returns the stored Literals.EmptyText value itself without applying it.
                return Literals.EmptyText;
            }
            /// <summary>
            /// Chooses the method in apply: 0 for GetStr, 1 for Lprint, 2 for ToRes, matching the
            /// ids that HeadSegmentType.execbody assigns.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// globals is accepted but not stored; only env reaches the base class.
            /// </summary>
            public ClauseClosure(int cid, Environment env, Globals globals):base(env)
            {
                closureid = cid;
            }
            /// <summary>
            /// Each method takes no arguments. A call without arguments runs the method in env
            /// adjoined with the head of PairFrame.nil, and a call with any arguments sets r to the
            /// empty stream.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                Flowable res = null,r=null;
                switch (closureid)
                {
                    case 2:if (args == Compound.nil) { r = PairFrame.nil; res = ToResMethod(env.adjoin((Frame)r.getHead()), globals); } else { r = KStream.theEmptyStream; } break;
                    case 1:if (args == Compound.nil) { r = PairFrame.nil; res = LprintMethod(env.adjoin((Frame)r.getHead()), globals); } else { r = KStream.theEmptyStream; } break;
                    case 0:if (args == Compound.nil) { r = PairFrame.nil; res = GetStrMethod(env.adjoin((Frame)r.getHead()), globals); } else { r = KStream.theEmptyStream; } break;
                }
                // On an argument mismatch, exp decides the result: CallXOperatorSymbol gives no
                // results, any other symbol is returned unchanged, and a non-symbol throws
                // OutOfTheLanguageException. If closureid is outside 0 to 2, the result is null.
                if (r == KStream.theEmptyStream)
                {
                    if (exp == Symbols.CallXOperatorSymbol)
                    {
                        res = KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is SymbolAtom)
                        {
                            res = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return res;
            }
            /// <summary>
            /// A copy keeps closureid and takes the new env; the null globals makes no difference
            /// because the constructor ignores it.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new ClauseClosure(closureid, env, null);
            }
        }

        [System.Serializable]
        public class HeadSegmentType : TypeConstructor
        {

            new public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
            {
                return  env.defineVariable(functor, new HeadSegmentType(env, globals));
            }
            public override void execbody(Environment env, Globals globals)
            {
                if (!env.IsInitialized())
                {
                    env.defineMethod(Symbols.GetStrSymbol, new ClauseClosure(0, env, globals));
                    env.defineMethod(Symbols.LprintSymbol, new ClauseClosure(1, env, globals));
                    env.defineMethod(Symbols.ToResSymbol, new ClauseClosure(2, env, globals));
                }
            }

            /// <summary>
            /// An empty list gives no frames. Otherwise the head becomes Exp1, and the rest is both
            /// the list to scan and the segment start iseg.
            /// </summary>
            public override Flowable match(Compound exp, Environment env, Globals globals)
            {
                Frame cframe = PairFrame.nil;
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Exp1Symbol, exp.car));
                    exp = exp.cdr;
                }else
                {
                    return KStream.theEmptyStream;
                }
                // assert: No segment variable segment-variable constraint list
                
                return match2(exp, exp, cframe, env, globals);
            }
            public Flowable match2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            //  Collects into the returned SFrame all of
            // the k successive elements of pattern are of the form (Constraint
            // kleene (Content (Constraint type VariableType))) with no list of segment
            // variable constraints. Returns a SFrame of all possible continuations in
            // which this constraint is unified in the given frame.
            {
                Flowable res = null;
                // cfram is the frame handed to each element test. cframe holds the Args binding
                // and is the one returned; match1 adds no bindings, so nothing from cfram is lost.
                Frame cfram = cframe;
                // Starts at iseg and ends at exp, covering the elements already consumed. setEnd
                // widens it after each accepted element.
                SegmentAtom sub0 = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.ArgsSymbol, sub0));
                while (exp != Compound.nil)
                {
                    if ((res = match1(exp.car, cfram,env,globals)) != KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        // When the test yields more than one frame, the rest is matched once per
                        // frame through call label 0. That restarts match2 with the same iseg, so
                        // Args still begins right after Exp1.
                        if(res.isSingletonStream())
                        cfram = (Frame)res.getHead();
                        else return res.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        // A failing element ends the scan: match3 on a non-empty rest yields no
                        // frames, so one non-VbExpression element rejects the whole list.
                        return match3(exp, cframe,env,globals);
                    }
                    sub0.setEnd(exp);
                }
                // For (e a b c) with a, b and c all VbExpressions, the end moves to (b c), (c) and
                // then nil. Exp1 is bound to e and Args to a b c. For (e) the loop is skipped and
                // Args is empty.
                return match3(exp, cframe,env,globals);
            }
            public Flowable match1(Sexp exp, Frame cframe, Environment env, Globals globals)
            // EL atom|iseg-flexible Constant
            {
                // Accepts any element that AMHelper.isType classifies as VbExpression and returns
                // the frame unchanged.
                if(AMHelper.isType(Symbols.VbExpressionSymbol, exp,env,globals)){
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            public Flowable match3(Compound exp, Frame cframe, Environment env, Globals globals)
            // EF atom|iseg-flexible Constant
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else { return KStream.theEmptyStream; }
            }

            /// <summary>
            /// state holds {rest, iseg, env, globals} from match2, and arg is the frame to continue
            /// from; any label other than 0 gives null.
            /// </summary>
            public override Flowable call(int label, object[]state,Sexp arg)
            {
                Flowable res = null;
                switch(label)
                {
                    case 0:res = match2((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2], (Globals)state[3]); break;
                }
                return res;
            }
            /// <summary>
            /// Built the same way as PrefixSegmentType, including binding PredefinedStatementSymbol
            /// to itself in e.
            /// </summary>
            public HeadSegmentType(Environment e,Globals g):base(Symbols.LineSymbol){
                env = e;
                globals = g;
                type = Symbols.PredefinedStatementSymbol;
                e.defineVariable(Symbols.PredefinedStatementSymbol,this);
            }

        }
    }

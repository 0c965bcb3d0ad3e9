/*
 * Implements a closure with four behaviours, chosen by closureid, that rewrite one argument
 * expression by matching its shape and applying functions looked up in the environment. apply
 * binds the single argument to the Expression symbol in a new frame, adjoins that frame to the
 * captured environment and calls one Process method. Each Process method reads Expression back,
 * tries one or two patterns over DotAmp or AssignAmp forms, adjoins the bindings of X, Y, Expr or
 * Z, and builds its result from looked-up values such as DotKeyword, ResArrow and IdKeyword.
 * Matchers return KStream.theEmptyStream on failure and a Frame on success; the AssignAmp patterns
 * chain matchers through flatmap, which calls back into call with a numeric label. Argument lists
 * held on CachedLists are built on first use and then reused.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    /// <summary>
    /// Closure atom whose apply dispatches on closureid: 3 runs ProcessInput, 2 ProcessOperands, 1
    /// ProcessTail and 0 ProcessHead, each after a one-argument arity check.
    /// </summary>
    [Serializable]
    public class ExpressionClosure : ClosureAtom {
        /// <summary>
        /// Selects the behaviour in apply and call-free dispatch; getcopy carries it over to
        /// copies, so a copy keeps the same behaviour with a new environment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom; globals is not stored, so getcopy can pass
        /// null for it.
        /// </summary>
        public ExpressionClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Arity check for closureid 3: exactly one argument gives a fresh frame binding Expression
        /// to it; an empty list or two or more arguments give the empty stream, which apply treats
        /// as a failed match.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame fr = PairFrame.nil;
            // exp.cdr == Compound.nil means the list has exactly one element, e.g. (a) passes
            // while (a b) fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                fr = fr.addBinding(new Binding((SymbolAtom) LispSymbols.Expression, (Flowable) exp.car));
                return fr;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessInput(Environment env, Globals globals) {
            return ProcessInputWithEnv(env, globals);
        }
        public Flowable ProcessInputWithEnv(Environment env, Globals globals) {
            // Expression was bound by apply; getHead takes the bound value out of what
            // lookupVariable returns.
            Sexp input = (Sexp) env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable matched = null;
            Frame emptyFrame = PairFrame.nil;
            // Succeeds only for a DotAmp form with two operands; the returned frame holds X and Y.
            if ((matched = MatchFunctorFrame(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the match frame makes X and Y visible to the lookups below; Y is bound
                // but only X is used on this path.
                env = env.adjoin((Frame) matched.getHead());
                Flowable funcall = (Flowable) env.lookupVariable(LispSymbols.FuncallKeyword);
                Flowable dot = (Flowable) env.lookupVariable(LispSymbols.DotKeyword);
                Flowable resArrow = (Flowable) env.lookupVariable(LispSymbols.ResArrow);
                Flowable x = (Flowable) env.lookupVariable(LispSymbols.X);
                // Applies ResArrow to the one-element list (X); crossCons onto Compound.nil builds
                // a one-element argument list.
                Flowable resolved = resArrow.apply(((Flowable) x.crossCons(Compound.nil)), null, globals);
                Flowable id = (Flowable) env.lookupVariable(LispSymbols.IdKeyword);
                // Both branches make the same call; the else branch first builds the shared
                // one-element list holding InputIdAtom so later calls reuse it.
                if (CachedLists.InputIdArgs != null) {
                    // Result is funcall(dot(ResArrow(X), id(InputIdAtom))): the id result and the
                    // resolved X form dot's two arguments, and dot's result is funcall's only
                    // argument.
                    return funcall.apply(((Flowable) dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.InputIdArgs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
                } else {
                    CachedLists.InputIdArgs = new Compound((Sexp) CachedLists.InputIdAtom,Compound.nil);
                    return funcall.apply(((Flowable) dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.InputIdArgs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
                }
            } else {    
                matched = PairFrame.nil;
                // A non-matching input yields the empty list rather than the empty stream, so
                // apply returns Compound.nil as a normal result.
                return (Flowable) (Compound.nil);
            }
        }
        public Flowable MatchFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result counts as a match; it is cast to Compound and its cdr holds the
            // operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two operands are required, e.g. operands (a b) bind X=a and Y=b, while (a)
            // or (a b c) give the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 2, same rule as BindSingleArgument: one argument binds
        /// Expression, anything else gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgumentStream(Compound exp, Environment env, Globals globals) {
            Frame fr = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                fr = fr.addBinding(new Binding((SymbolAtom) LispSymbols.Expression, (Flowable) exp.car));
                return fr;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessOperands(Environment env, Globals globals) {
            return ProcessOperandsWithEnv(env, globals);
        }
        /// <summary>
        /// Tries the DotAmp pattern first and the AssignAmp pattern second; if neither matches the
        /// result is Compound.nil.
        /// </summary>
        public Flowable ProcessOperandsWithEnv(Environment env, Globals globals) {
            Sexp input = (Sexp) env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable matched = null;
            Frame emptyFrame = PairFrame.nil;
            if ((matched = MatchExpressionFrame(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) matched.getHead());
                Flowable coordConv = (Flowable) env.lookupVariable(LispSymbols.CoordConv);
                Flowable dotAmp = (Flowable) env.lookupVariable(LispSymbols.DotAmp);
                Flowable dotAmpX = (Flowable) env.lookupVariable(LispSymbols.X);
                Flowable dotAmpY = (Flowable) env.lookupVariable(LispSymbols.Y);
                // Re-applies the DotAmp value to (X Y); the same application is evaluated again
                // inside the GetScaleMode argument below, so it runs twice per call.
                Flowable dotAmpResult = dotAmp.apply(((Flowable) dotAmpX.crossCons(dotAmpY.crossCons(Compound.nil))), null, globals);
                Flowable dot = (Flowable) env.lookupVariable(LispSymbols.DotKeyword);
                Flowable resArrow = (Flowable) env.lookupVariable(LispSymbols.ResArrow);
                Flowable arrowX = (Flowable) env.lookupVariable(LispSymbols.X);
                Flowable resolved = resArrow.apply(((Flowable) arrowX.crossCons(Compound.nil)), null, globals);
                Flowable id = (Flowable) env.lookupVariable(LispSymbols.IdKeyword);
                if (CachedLists.OperandIdArgs != null) {
                    // coordConv gets six arguments in this order: the DotAmp result,
                    // dot(ResArrow(X), id(OperandIdAtom)), the CoordPixel value, GetScaleMode
                    // applied to DotAmp(X Y), nil, and the AxisY value. Each crossCons puts its
                    // receiver in front of the list built to its right.
                    return coordConv.apply(((Flowable) dotAmpResult.crossCons(dot.apply(resolved.crossCons(id.apply(CachedLists.OperandIdArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(((Flowable) env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(LispSymbols.AxisY).crossCons(Compound.nil))))))), null, globals);
                } else {
                    // First use builds the shared one-element list holding OperandIdAtom; the call
                    // that follows is the same as in the cached branch.
                    CachedLists.OperandIdArgs = new Compound((Sexp) CachedLists.OperandIdAtom,Compound.nil);
                    return coordConv.apply(((Flowable) dotAmpResult.crossCons(dot.apply(resolved.crossCons(id.apply(CachedLists.OperandIdArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(((Flowable) env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(LispSymbols.AxisY).crossCons(Compound.nil))))))), null, globals);
                }
            } else if ((matched = MatchOperatorFrame(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                // Only the first frame of the matcher's stream is used, so if the AssignAmp form
                // yields several frames, the later ones are ignored.
                env = env.adjoin((Frame) matched.getHead());
                Flowable convertToPixel = (Flowable) env.lookupVariable(LispSymbols.ConvertBasicBoundPropertyToPixel);
                Flowable expr = (Flowable) env.lookupVariable(LispSymbols.Expr);
                Flowable z = (Flowable) env.lookupVariable(LispSymbols.Z);
                Flowable axisY = (Flowable) env.lookupVariable(LispSymbols.AxisY);
                Flowable x = (Flowable) env.lookupVariable(LispSymbols.X);
                // Calls ConvertBasicBoundPropertyToPixel with five arguments: OperandIdAtom itself
                // (not the cached list), X, Expr, Z and AxisY. For input (AssignAmp (DotAmp a b)
                // c), X=a, Expr is the whole (DotAmp a b) form and Z=c.
                return convertToPixel.apply(((Flowable) ((Sexp)CachedLists.OperandIdAtom).crossCons(x.crossCons(expr.crossCons(z.crossCons(axisY.crossCons(Compound.nil)))))), null, globals);
            } else {    
                matched = PairFrame.nil;
                return (Flowable) (Compound.nil);
            }
        }
        /// <summary>
        /// Matches an AssignAmp form and hands its operand list to CollectOperandFrames.
        /// </summary>
        public Flowable MatchOperatorFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignAmp)) != null) {
                return CollectOperandFrames(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must match the DotAmp pattern; each resulting frame is then passed
        /// through label 2 (BindOperand) with the remaining operands. An empty operand list fails
        /// with the empty stream.
        /// </summary>
        public Flowable CollectOperandFrames(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // The state array order [rest, env, globals] must match the casts in call for
                // label 2.
                return ApplyOperandCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr, env, globals}));
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one operand after the DotAmp form and binds it to Z, so (AssignAmp
        /// (DotAmp a b) c) matches but (AssignAmp (DotAmp a b)) or (AssignAmp (DotAmp a b) c d)
        /// does not.
        /// </summary>
        public Flowable BindOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Z, (Flowable) exp.car));
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exp as a DotAmp pair, then binds Expr to that same exp in every resulting frame
        /// through label 1.
        /// </summary>
        public Flowable ApplyOperandCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            matches = MatchOperandFrame(exp, cframe, env, globals);
            // exp here is the operand as received, not the value wfeFunctorCheckExpression
            // returned inside MatchOperandFrame, so Expr holds the whole operand form.
            return matches.flatmap(new GenericInternalFunction(this,1,new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Always succeeds; it adds the Expr binding to the incoming frame.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Expr, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Same DotAmp check as MatchFunctorFrame, but it extends the caller's frame cframe.
        /// </summary>
        public Flowable MatchOperandFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two-operand rule as in BindTwoArguments: binds X and Y onto cframe or fails with the
        /// empty stream.
        /// </summary>
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotAmp matcher used as the first pattern of ProcessOperands.
        /// </summary>
        public Flowable MatchExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindOperandPairValues(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y when exactly two operands are present; otherwise gives the empty stream.
        /// </summary>
        public Flowable BindOperandPairValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 1: one argument binds Expression; anything else gives the
        /// empty stream.
        /// </summary>
        public Flowable BindTailArgument(Compound exp, Environment env, Globals globals) {
            Frame fr = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                fr = fr.addBinding(new Binding((SymbolAtom) LispSymbols.Expression, (Flowable) exp.car));
                return fr;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessTail(Environment env, Globals globals) {
            return ProcessTailWithEnv(env, globals);
        }
        /// <summary>
        /// Handles only the DotAmp pattern; other inputs give Compound.nil.
        /// </summary>
        public Flowable ProcessTailWithEnv(Environment env, Globals globals) {
            Sexp input = (Sexp) env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable matched = null;
            Frame emptyFrame = PairFrame.nil;
            if ((matched = MatchTailFrame(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) matched.getHead());
                Flowable getHdc = (Flowable) env.lookupVariable(LispSymbols.GetGraphicsHdc);
                Flowable x = (Flowable) env.lookupVariable(LispSymbols.X);
                // Result is GetGraphicsHdc applied to (X); Y is matched but unused.
                Flowable hdc = getHdc.apply(((Flowable) x.crossCons(Compound.nil)), null, globals);
                return hdc;
            } else {    
                matched = PairFrame.nil;
                return (Flowable) (Compound.nil);
            }
        }
        /// <summary>
        /// DotAmp matcher for ProcessTail; the two-operand rule is applied by BindTailPair.
        /// </summary>
        public Flowable MatchTailFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindTailPair(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y onto cframe for exactly two operands, otherwise gives the empty stream.
        /// </summary>
        public Flowable BindTailPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 0: one argument binds Expression; anything else gives the
        /// empty stream.
        /// </summary>
        public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
            Frame fr = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                fr = fr.addBinding(new Binding((SymbolAtom) LispSymbols.Expression, (Flowable) exp.car));
                return fr;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessHead(Environment env, Globals globals) {
            return ProcessHeadWithEnv(env, globals);
        }
        /// <summary>
        /// Tries a plain DotAmp form first, then an AssignAmp form whose first operand is a DotAmp
        /// pair; other inputs give Compound.nil.
        /// </summary>
        public Flowable ProcessHeadWithEnv(Environment env, Globals globals) {
            Sexp input = (Sexp) env.lookupVariable(LispSymbols.Expression).getHead();
            Flowable matched = null;
            Frame emptyFrame = PairFrame.nil;
            if ((matched = MatchHeadFrame(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) matched.getHead());
                Flowable dot = (Flowable) env.lookupVariable(LispSymbols.DotKeyword);
                Flowable resArrow = (Flowable) env.lookupVariable(LispSymbols.ResArrow);
                Flowable x = (Flowable) env.lookupVariable(LispSymbols.X);
                Flowable resolved = resArrow.apply(((Flowable) x.crossCons(Compound.nil)), null, globals);
                Flowable id = (Flowable) env.lookupVariable(LispSymbols.IdKeyword);
                if (CachedLists.HeadIdArgs != null) {
                    // Result is dot(ResArrow(X), id(HeadIdAtom)), using the shared HeadIdArgs list
                    // that is built on first use in the else branch.
                    return dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.HeadIdArgs, null, globals).crossCons(Compound.nil))), null, globals);
                } else {
                    CachedLists.HeadIdArgs = new Compound((Sexp) CachedLists.HeadIdAtom,Compound.nil);
                    return dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.HeadIdArgs, null, globals).crossCons(Compound.nil))), null, globals);
                }
            } else if ((matched = MatchHeadAlternate(input, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                // Only the first frame from MatchHeadAlternate is used; it binds X, Y and Z, but
                // not Expr, unlike the operand path.
                env = env.adjoin((Frame) matched.getHead());
                Flowable assign = (Flowable) env.lookupVariable(LispSymbols.AssignKeyword);
                Flowable dot = (Flowable) env.lookupVariable(LispSymbols.DotKeyword);
                Flowable resArrow = (Flowable) env.lookupVariable(LispSymbols.ResArrow);
                Flowable x = (Flowable) env.lookupVariable(LispSymbols.X);
                Flowable resolved = resArrow.apply(((Flowable) x.crossCons(Compound.nil)), null, globals);
                Flowable id = (Flowable) env.lookupVariable(LispSymbols.IdKeyword);
                Flowable returnColor = (Flowable) env.lookupVariable(LispSymbols.ReturnColorValue);
                Flowable z = (Flowable) env.lookupVariable(LispSymbols.Z);
                if (CachedLists.HeadIdArgs != null) {
                    // Result is assign(dot(ResArrow(X), id(HeadIdAtom)), ReturnColorValue(Z)): the
                    // dot result is the target and the converted Z is the value.
                    return assign.apply(((Flowable) dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.HeadIdArgs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(returnColor.apply(((Flowable) z.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                } else {
                    CachedLists.HeadIdArgs = new Compound((Sexp) CachedLists.HeadIdAtom,Compound.nil);
                    return assign.apply(((Flowable) dot.apply(((Flowable) resolved.crossCons(id.apply(CachedLists.HeadIdArgs, null, globals).crossCons(Compound.nil))), null, globals).crossCons(returnColor.apply(((Flowable) z.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                }
            } else {    
                matched = PairFrame.nil;
                return (Flowable) (Compound.nil);
            }
        }
        /// <summary>
        /// Matches an AssignAmp form and passes its operands to CollectHeadFrames.
        /// </summary>
        public Flowable MatchHeadAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignAmp)) != null) {
                return CollectHeadFrames(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand as a DotAmp pair, then passes each frame through label 0
        /// (BindHeadOperand) with the remaining operands. An empty list fails.
        /// </summary>
        public Flowable CollectHeadFrames(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchHeadExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one remaining operand and binds it to Z; zero or two or more give the
        /// empty stream.
        /// </summary>
        public Flowable BindHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Z, (Flowable) exp.car));
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotAmp matcher for the first operand of the AssignAmp head pattern.
        /// </summary>
        public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindHeadPairValues(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y onto cframe for exactly two operands, otherwise gives the empty stream.
        /// </summary>
        public Flowable BindHeadPairValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotAmp matcher used as the first pattern of ProcessHead.
        /// </summary>
        public Flowable MatchHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotAmp)) != null) {
                return BindHeadPair(((Compound) exp).cdr, cframe, env, globals);
            } else {    
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y onto cframe for exactly two operands, otherwise gives the empty stream.
        /// </summary>
        public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.X, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((SymbolAtom) LispSymbols.Y, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {    
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Callback reached through flatmap: label selects the continuation and state is the array
        /// given to GenericInternalFunction, with arg being the frame produced so far. Labels 2, 1
        /// and 0 belong to CollectOperandFrames, ApplyOperandCall and CollectHeadFrames; any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 2: ret = BindOperand((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break;
                // Label 1 casts state[0] to Sexp rather than Compound, because ApplyOperandCall
                // stores a single operand form rather than a list.
                case 1: ret = BindExpression((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break;
                case 0: ret = BindHeadOperand((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]); break;
            }
            return ret;
        }
        /// <summary>
        /// Runs the behaviour chosen by closureid on args; exp is used only when the arity check
        /// fails, to decide the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable frame = null;
            switch (closureid) {
                // The Process method runs in the captured environment extended with the Expression
                // binding, so each call gets its own frame without changing env.
                case 3: if ((frame = BindSingleArgument(args,env,globals)) != KStream.theEmptyStream) ret = ProcessInput(env.adjoin((Frame) frame.getHead()),globals); break;
                case 2: if ((frame = BindSingleArgumentStream(args,env,globals)) != KStream.theEmptyStream) ret = ProcessOperands(env.adjoin((Frame) frame.getHead()),globals); break;
                case 1: if ((frame = BindTailArgument(args,env,globals)) != KStream.theEmptyStream) ret = ProcessTail(env.adjoin((Frame) frame.getHead()),globals); break;
                case 0: if ((frame = BindHeadArgument(args,env,globals)) != KStream.theEmptyStream) ret = ProcessHead(env.adjoin((Frame) frame.getHead()),globals); break;
            }
            // Reached only when the arity check failed. A closureid outside 0 to 3 leaves frame
            // null, skips this block and returns null.
            if (frame == KStream.theEmptyStream) {
                // CallXOperator yields the empty stream; any other symbol is returned unchanged;
                // any other value raises OutOfTheLanguageException.
                if (exp == LispSymbols.CallXOperator) ret = KStream.theEmptyStream;
                else if (exp is SymbolAtom) ret = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return ret;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and captures the given environment; null is passed for
            // globals because the constructor does not use it.
            return new ExpressionClosure(closureid, env, null);
        }
    }
}
